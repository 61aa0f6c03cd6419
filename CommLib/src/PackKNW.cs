namespace CommLib
{
    /// <summary>
    /// 鍵照合要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackKNW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="figure">鍵照合データ</param>
        public PackKNW(int figure)
            : base()
        {
            Cmd = KNW;
            CmdType = eCmdType.Write;
            // The value is sent unpadded, and KNA reads it back with int.Parse, so leading zeros
            // are not kept.
            Data = figure.ToString();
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
