namespace CommLib
{
    /// <summary>
    /// 放送画像状態読み込みコマンド (Sys -> Ter)
    /// </summary>
    public class PackJPS : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackJPS()
            : base()
        {
            // JPS always sends the fixed payload "00" and registers no awaited reply.
            Cmd = JPS;
            Data = "00";
            CmdType = eCmdType.Write;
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
