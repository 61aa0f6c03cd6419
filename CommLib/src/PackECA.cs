/*
 * Turns an ECA answer payload into sixteen flags, one per leading character, each true only for
 * '1'.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// エレベータ制御応答
    /// </summary>
    public class PackECA : Packet
    {
        public PackECA()
        {
            // Cmd
            Cmd = ECA;

            // Cmd Type
            CmdType = eCmdType.Ans;
        }

        protected override void SetPropertyFromData(string data)
        {
            // The array is allocated before the loop, so if a payload under 16 characters makes
            // Substring throw, the flags already read stay and the rest are false.
            this.ElevatorConnect = new bool[16];
            for (int cnt = 0; cnt < ElevatorConnect.Length; cnt++)
            {
                ElevatorConnect[cnt] = data.Substring(cnt,1).Equals("1") ? true : false;
            }
        }

        public Boolean[] ElevatorConnect
        {
            get;
            private set;
        }

    }
}
