namespace CommLib
{
    /// <summary>
    /// 部屋情報書込終了コマンド (Sys -> Ter)
    /// </summary>
    public class PackRWE : Packet
    {
        public PackRWE()
            : base()
        {
            // RWE has no payload and no awaited reply.
            Cmd = RWE;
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
