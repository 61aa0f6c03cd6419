namespace CommLib
{
    /// <summary>
    /// メッセージ送信要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackMGR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackMGR()
            : base()
        {
            Cmd = MGR;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // The terminal answers MGR with MGA, so that is the only reply awaited.
            RecvWaitPacks.Add(MGA);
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
