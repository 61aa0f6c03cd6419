/*
 * Builds a read request with an empty payload and the read timeout, and adds LAA to RecvWaitPacks.
 * The LAA parser reads the reply data as an eLangMode member name.
 */
namespace CommLib
{
    /// <summary>
    /// 多言語切替要求コマンド
    /// </summary>
    public class PackLAR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackLAR() : base()
        {
            Cmd = LAR;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            RecvWaitPacks.Add(LAA);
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
