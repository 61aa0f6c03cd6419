namespace CommLib
{
    /// <summary>
    /// 放送画像状態応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackJPT : Packet
    {
        public PackJPT()
            : base()
        {
            // JPT is only received; JPE waits for it as the success reply to an image transfer.
            Cmd = JPT;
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
