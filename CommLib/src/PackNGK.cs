/*
 * Builds a read request with an empty payload and adds NGT to RecvWaitPacks. It uses WAIT_TIME_NGK
 * rather than WAIT_TIME_READ, unlike the other read requests here.
 */
namespace CommLib
{
    /// <summary>
    /// バージョン情報読出コマンド (Sys -> Ter)
    /// </summary>
    public class PackNGK : Packet
    {
        public PackNGK()
            : base()
        {
            Cmd = NGK;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_NGK;

            RecvWaitPacks.Add(NGT);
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
