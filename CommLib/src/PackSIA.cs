namespace CommLib
{
    /// <summary>
    /// 表示機ＩＤ応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackSIA : Packet
    {
        /// <summary>
        /// 表示機ID
        /// </summary>
        public int Id { get; private set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackSIA() : base()
        {
            Cmd = SIA;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            // An empty payload gives display ID 1, not 0; any other text must be an integer.
            Id = string.IsNullOrEmpty(data) ? 1 : int.Parse(data);
        }
    }
}
