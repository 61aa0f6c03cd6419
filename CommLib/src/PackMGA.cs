namespace CommLib
{
    /// <summary>
    /// メッセージテキスト応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackMGA : Packet
    {
        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackMGA() : base()
        {
            Cmd = MGA;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            // A null or empty payload becomes string.Empty, so Message is never null after
            // parsing.
            Message = string.IsNullOrEmpty(data) ? string.Empty : data;
        }
    }
}
