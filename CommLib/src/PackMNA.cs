namespace CommLib
{
    /// <summary>
    /// 管理者ＩＤｍ応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackMNA : Packet
    {
        /// <summary>
        /// 管理者Felica IDｍ
        /// </summary>
        public string ManagerNfcId { get; private set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackMNA() : base()
        {
            Cmd = MNA;
            CmdType = eCmdType.Ans;
        }

        protected override void SetPropertyFromData(string data)
        {
            // A null or empty payload becomes string.Empty, so ManagerNfcId is never null after
            // parsing.
            ManagerNfcId = string.IsNullOrEmpty(data) ? string.Empty : data;
        }
    }
}
