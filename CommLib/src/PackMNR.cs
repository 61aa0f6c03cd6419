namespace CommLib
{
    /// <summary>
    /// 管理者ＩＤｍ送信要求コマンド(Sys -> Ter)
    /// </summary>
    public class PackMNR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackMNR()
            : base()
        {
            Cmd = MNR;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // The terminal answers MNR with MNA, so that is the only reply awaited.
            RecvWaitPacks.Add(MNA);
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
