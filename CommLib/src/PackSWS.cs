namespace CommLib
{
    /// <summary>
    /// 端末設定開始コマンド (Sys -> Ter)
    /// </summary>
    public class PackSWS : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackSWS() : base()
        {
            // SWS has no payload and no awaited reply.
            Cmd = SWS;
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
