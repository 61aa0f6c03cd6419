namespace CommLib
{
    /// <summary>
    /// 放送画像受信コマンド(Ter -> Sys)
    /// </summary>
    public class PackJPR : Packet
    {
        public PackJPR()
            : base()
        {
            // JPR is only received and carries no fields to parse.
            Cmd = JPR;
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
