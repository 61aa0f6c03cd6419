namespace CommLib
{
    /// <summary>
    /// 放送画像データコマンド (Sys -> Ter)
    /// </summary>
    public class PackJPD : Packet
    {
        /// <summary>
        /// バイトデータ
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="img">画像データ</param>
        public PackJPD(byte[] img)
            : base()
        {
            // The image is sent as raw bytes through a Data property of type byte[], which hides
            // the string Data of the base class within this type.
            Cmd = JPD;
            CmdType = eCmdType.Write;
            Data = img;
            Timeout = WAIT_TIME_WRITE;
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
