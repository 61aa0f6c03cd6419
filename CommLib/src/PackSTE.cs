namespace CommLib
{
    /// <summary>
    /// 端末設定エラー応答コマンド
    /// </summary>
    public class PackSTE : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackSTE()
            : base()
        {
            // STE is only received; STR accepts it as the error reply.
            Cmd = STE;
            CmdType = eCmdType.Ans;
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
