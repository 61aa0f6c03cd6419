namespace CommLib
{
    /// <summary>
    /// 放送画像データ完了コマンド (Sys -> Ter)
    /// </summary>
    public class PackJPE : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackJPE() : base()
        {
            Cmd = JPE;
            CmdType = eCmdType.Write;
            Data = "";
            Timeout = WAIT_TIME_WRITE;
            // Either JPT as the status or JPF as the receive error ends the wait after an image
            // transfer.
            RecvWaitPacks.Add(JPT);
            RecvWaitPacks.Add(JPF);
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
