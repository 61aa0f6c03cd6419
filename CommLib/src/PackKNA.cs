namespace CommLib
{
    /// <summary>
    /// 鍵照合一致応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackKNA : Packet
    {
        /// <summary>
        /// 鍵照合データ
        /// </summary>
        public int Figure { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackKNA() : base()
        {
            Cmd = KNA;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            // The whole payload must be a single integer; any other text throws a FormatException.
            Figure = int.Parse(data);
        }
    }
}
