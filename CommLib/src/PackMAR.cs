namespace CommLib
{
    /// <summary>
    /// 管理者暗証番号送信要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackMAR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackMAR()
            : base()
        {
            Cmd = MAR;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // MAR is answered with MAA, whereas MR2 is answered with MA2.
            RecvWaitPacks.Add(MAA);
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
