namespace CommLib
{
    /// <summary>
    /// 管理者ＩＤｍ書込コマンド (Sys -> Ter)
    /// </summary>
    public class PackMNW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackMNW(string nfcId)
            : base()
        {
            Cmd = MNW;
            CmdType = eCmdType.Write;
            // The card ID string is sent as given, with no padding or format check.
            Data = nfcId;
            Timeout = WAIT_TIME_WRITE;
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
