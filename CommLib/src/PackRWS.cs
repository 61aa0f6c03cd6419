namespace CommLib
{
    /// <summary>
    /// 部屋情報書込要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackRWS : Packet
    {
        public PackRWS()
            : base()
        {
            // RWS has no payload and no awaited reply.
            Cmd = RWS;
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
