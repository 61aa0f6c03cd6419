using System;

namespace CommLib
{
    /// <summary>
    /// EWS
    /// </summary>
    public class PackEWS : Packet
    {
        /// <summary>
        /// EWS送信用
        /// </summary>
        public PackEWS()
        {
            // Cmd
            Cmd = EWS;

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
