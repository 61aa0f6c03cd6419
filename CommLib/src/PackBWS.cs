using System;

namespace CommLib
{
    /// <summary>
    /// BWS
    /// </summary>
    public class PackBWS : Packet
    {
        /// <summary>
        /// BWS送信用
        /// </summary>
        public PackBWS()
        {
            // Cmd
            Cmd = BWS;

            // Cmd Type
            CmdType = eCmdType.Other;

            // Data
            Data = "";
        }

        /// <summary>
        /// This is a send-only marker frame with empty data. Only MER is awaited.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }

  
    }
}
