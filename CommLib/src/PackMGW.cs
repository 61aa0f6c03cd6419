/*
 * Builds a write packet whose Data is the given message, sent with the write timeout.
 */
namespace CommLib
{
    /// <summary>
    /// メッセージ書き込みコマンド
    /// </summary>
    public class PackMGW : Packet
    {
        public PackMGW(string message)
            : base()
        {
            Cmd = MGW;
            CmdType = eCmdType.Write;
            // The message goes in unchanged, with no padding, length limit or separator added.
            Data = message;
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
