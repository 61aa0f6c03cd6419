namespace CommLib
{
    /// <summary>
    /// 情報獲得要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackWS2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackWS2() : base()
        {
            // WS2 has no payload and no awaited reply.
            Cmd = WS2;
            CmdType = eCmdType.Other;
            Data = "";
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
