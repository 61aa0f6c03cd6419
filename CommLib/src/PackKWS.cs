/*
 * Builds the KWS packet that starts an access-code settings send: empty payload, typed Other,
 * Timeout left at 0.
 */
using System;

namespace CommLib
{
    public class PackKWS : Packet
    {
        public PackKWS()
        {
            // Cmd
            Cmd = KWS;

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
