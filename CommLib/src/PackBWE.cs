using System;

namespace CommLib
{
    /// <summary>
    /// BWE
    /// </summary>
    public class PackBWE : Packet
    {
        /// <summary>
        /// BWE送信用
        /// </summary>
        public PackBWE()
        {
            // Cmd
            Cmd = BWE;

            // Cmd Type
            CmdType = eCmdType.Other;

            // Data
            Data = "";
        }

        /// <summary>
        /// This is a send-only marker frame with empty data. Type Other means only MER is awaited.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }


}
