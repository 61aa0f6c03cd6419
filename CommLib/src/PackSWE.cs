namespace CommLib
{
    /// <summary>
    /// 端末設定完了コマンド (Sys -> Ter)
    /// </summary>
    public class PackSWE : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackSWE() : base()
        {
            // SWE has no payload and no awaited reply.
            Cmd = SWE;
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
