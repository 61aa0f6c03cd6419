using System;

namespace CommLib
{
    /// <summary>
    /// EWE
    /// </summary>
    public class PackEWE : Packet
    {
        /// <summary>
        /// EWE送信用
        /// </summary>
        public PackEWE()
        {
            // Cmd
            Cmd = EWE;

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
