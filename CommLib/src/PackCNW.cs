using System;

namespace CommLib
{
    /// <summary>
    /// CNW
    /// </summary>
    public class PackCNW : Packet
    {
        /// <summary>
        /// CNW
        /// </summary>
        /// <param name="nfcId">NfcTagId</param>
        public PackCNW(string nfcId)
        {
            // Cmd
            Cmd = CNW;

            // Cmd Type
            CmdType = eCmdType.Write;

            // Data
            Data = nfcId;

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
