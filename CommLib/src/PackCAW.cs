using System;

namespace CommLib
{
    /// <summary>
    /// CAW
    /// </summary>
    public class PackCAW : Packet
    {

        /// <summary>
        /// CAW
        /// </summary>
        /// <param name="idCode">業者PIN</param>
        public PackCAW(string idCode)
        {
            // Cmd
            Cmd = CAW;

            // Cmd Type
            CmdType = eCmdType.Write;

            // Data
            Data = idCode;

            // 書込み待ち時間
            Timeout = WAIT_TIME_WRITE;
        }

        /// <summary>
        /// Write type, so EOK, EER, ERR and MER are awaited. The data is sent as given.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
