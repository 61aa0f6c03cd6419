/*
 * Answer object made for each received BCX frame; it keeps only Data and Raw and parses no fields.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// BCX
    /// </summary>
    public class PackBCX : Packet
    {
        public PackBCX()
        {
            // Cmd
            Cmd = BCX;

            // Cmd Type
            CmdType = eCmdType.Ans;
        }

        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
