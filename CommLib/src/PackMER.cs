namespace CommLib
{
    /// <summary>
    /// メンテ解除応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackMER : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackMER() : base()
        {
            // MER is only received and carries no fields to parse.
            Cmd = MER;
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
