namespace CommLib
{
    /// <summary>
    /// 内部異常コード送信コマンド (Ter -> Sys)
    /// </summary>
    public class PackNOT : Packet
    {
        public PackNOT() : base()
        {
            // NOT is only received and carries no fields to parse.
            Cmd = NOT;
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
