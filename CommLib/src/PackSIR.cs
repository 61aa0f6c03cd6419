namespace CommLib
{
    /// <summary>
    /// 表示機ＩＤ読込コマンド (Sys -> Ter)
    /// </summary>
    public class PackSIR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackSIR()
            : base()
        {
            Cmd = SIR;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // The terminal answers SIR with SIA, so that is the only reply awaited.
            RecvWaitPacks.Add(SIA);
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
