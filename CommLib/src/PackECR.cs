namespace CommLib
{
    /// <summary>
    /// 火警リセットコマンド (Sys -> Ter)
    /// </summary>
    public class PackECR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackECR()
            : base()
        {
            // ECR carries no payload; the terminal acknowledges a fire reset with ECA, which is
            // registered below as the awaited reply.
            Cmd = ECR;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // Without ECA in the wait list the read would end only by timeout.
            RecvWaitPacks.Add(ECA);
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
