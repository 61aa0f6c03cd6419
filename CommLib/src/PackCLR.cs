/*
 * Builds the CLR write request with an empty payload and the long write wait; reading its wait
 * list yields EOK, EER, ERR and MER.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// CLR
    /// </summary>
    public class PackCLR : Packet
    {
        public PackCLR()
        {
            // Cmd
            Cmd = CLR;

            // Cmd Type
            CmdType = eCmdType.Write;

            // Data
            Data = "";
            // 書込み待ち時間
            Timeout = WAIT_TIME_WRITE;
        }

        protected override void SetPropertyFromData(string data)
        {

        }
    }
}
