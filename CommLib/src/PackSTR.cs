/*
 * Builds a read request with an empty payload and the read timeout, and adds two reply commands to
 * RecvWaitPacks.
 */
namespace CommLib
{
    /// <summary>
    /// 端末設定読込要求コマンド
    /// </summary>
    public class PackSTR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackSTR()
            : base()
        {
            Cmd = STR;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // STA carries the parameter name and its value. STE is the setting-error reply, so
            // both are listed.
            RecvWaitPacks.Add(STA);
            RecvWaitPacks.Add(STE);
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
