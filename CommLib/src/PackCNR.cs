using System;

namespace CommLib
{
    /// <summary>
    /// CNR
    /// </summary>
    public class PackCNR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackCNR()
        {
            // Cmd
            Cmd = CNR;

            // Cmd Type
            CmdType = eCmdType.Read;

            // Data
            Data = "";

            // Timeout
            Timeout = WAIT_TIME_READ;

            // Read type with a read timeout. CNA, NOT and MER are awaited.
            RecvWaitPacks.Add(CNA);
        }

        /// <summary>
        /// Nothing needs parsing here, because this is a request packet.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
