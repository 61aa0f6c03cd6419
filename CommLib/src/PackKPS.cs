namespace CommLib
{
    /// <summary>
    /// 鍵送信要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackKPS : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackKPS()
            : base()
        {
            Cmd = KPS;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // KPS shares KPA as its reply with KPR, so both parse the same "XX;YYYYYY" layout.
            RecvWaitPacks.Add(KPA);
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {

        }
    }
}
