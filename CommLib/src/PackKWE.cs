/*
 * Builds the KWE packet that ends an access-code settings send: typed Other, empty payload,
 * Timeout left at 0.
 */
using System;

namespace CommLib
{
    public class PackKWE : Packet
    {
        /// <summary>
        /// KWE送信用
        /// </summary>
        public PackKWE()
        {
            // Cmd
            Cmd = KWE;

            // Cmd Type
            CmdType = eCmdType.Other;

            // Data
            Data = "";
        }

        protected override void SetPropertyFromData(string data)
        {
        }


    }

}
