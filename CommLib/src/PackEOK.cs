namespace CommLib
{
    /// <summary>
    /// 緊急情報OK受信コマンド (Ter -> Sys)
    /// </summary>
    public class PackEOK : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackEOK()
            : base()
        {
            // EOK is only received and carries no fields to parse.
            Cmd = EOK;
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
