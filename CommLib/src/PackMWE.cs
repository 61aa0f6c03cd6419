using System;

namespace CommLib
{
    /// <summary>
    /// MWE
    /// </summary>
    public class PackMWE : Packet
    {
        /// <summary>
        /// MWE送信用
        /// </summary>
        public PackMWE()
        {
            // Cmd
            Cmd = MWE;

            // Cmd Type
            CmdType = eCmdType.Other;

            // Data
            Data = "";
        }

        /// <summary>
        /// This is a send-only end marker with empty data. Only MER is awaited.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
