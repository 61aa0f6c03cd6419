namespace CommLib
{
    /// <summary>
    /// 管理者暗証番号応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackMA2 : Packet
    {
        /// <summary>
        /// 管理者暗証番号
        /// </summary>
        public string ManagerCode { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackMA2() : base()
        {
            Cmd = MA2;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            // The PIN is kept as raw text, so leading zeros and spacing survive.
            ManagerCode = data;
        }
    }
}
