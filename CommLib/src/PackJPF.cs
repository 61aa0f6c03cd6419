namespace CommLib
{
    /// <summary>
    /// 放送画像受信エラー(Ter -> Sys)
    /// </summary>
    public class PackJPF : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackJPF() : base()
        {
            // JPF is only received; JPE accepts it as the failure reply.
            Cmd = JPF;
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
