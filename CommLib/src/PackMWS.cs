using System;

namespace CommLib
{
    /// <summary>
    /// MWS
    /// </summary>
    public class PackMWS : Packet
    {
        /// <summary>
        /// MWS送信用
        /// </summary>
        public PackMWS()
        {
            // Cmd
            Cmd = MWS;

            // Cmd Type
            CmdType = eCmdType.Other;

            // Data
            Data = "";
        }

        /// <summary>
        /// This is a send-only start marker with empty data. Only MER is awaited.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
