namespace CommLib
{
    /// <summary>
    /// 報知情報読み込みコマンド (Sys -> Ter)
    /// </summary>
    public class PackELR : Packet
    {
        /// <summary>
        /// 出力番号
        /// </summary>
        private int m_Num;
        /// <summary>
        /// 出力番号
        /// </summary>
        public int Num
        {
            get { return m_Num; }

            private set { m_Num = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackELR(int num)
            : base()
        {
            Cmd = ELR;
            CmdType = eCmdType.Read;
            // The output number is sent as at least two digits, e.g. 5 becomes "05", matching the
            // "01;" form that ELA returns.
            Data = num.ToString("00");
            Timeout = WAIT_TIME_READ;

            Num = num;

            // The terminal answers ELR with ELA, so that is the only reply awaited.
            RecvWaitPacks.Add(ELA);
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
