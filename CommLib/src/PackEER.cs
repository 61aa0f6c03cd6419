namespace CommLib
{
    /// <summary>
    /// 緊急情報応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackEER : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackEER()
            : base()
        {
            // EER is only received; it has no payload fields to parse, so SetPropertyFromData is
            // left empty.
            Cmd = EER;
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
