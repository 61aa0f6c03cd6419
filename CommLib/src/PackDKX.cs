/*
 * Answer object made for each received DKX frame; its payload stays in Data untouched, with no
 * fields parsed.
 */
using System;

namespace CommLib
{
    public class PackDKX : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackDKX()
        {
            // Cmd
            Cmd = DKX;

            // Cmd Type
            CmdType = eCmdType.Ans;
        }

        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
