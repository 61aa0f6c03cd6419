/*
 * Parses an MIA answer into read-only properties: a ';'-separated record of building ID, guard ID,
 * No and Name. Only this parse sets those properties.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// MIA
    /// </summary>
    public class PackMIA : Packet
    {
        public PackMIA()
        {
            // Cmd
            Cmd = MIA;

            // Cmd Type
            CmdType = eCmdType.Ans;
        }

        protected override void SetPropertyFromData(string data)
        {
            // E.g. "2;5;G1;" gives BuildId 2, GuardId 5, No "G1" and an empty Name. For "2;x;G1;N"
            // the parse throws at GuardId and the caller swallows it, so BuildId is 2 and the rest
            // keep their defaults.
            string[] parts = data.Split(Packet.SEPALATER);

            // BuildID
            this.BuildId = int.Parse(parts[0]);

            // GuardID
            this.GuardId = int.Parse(parts[1]);

            // No
            this.No = parts[2];

            // Name
            if (!string.IsNullOrEmpty(parts[3]))
            {
                this.Name = parts[3];
            }
            else
            {
                this.Name = string.Empty;
            }
        }

        /// <summary>
        /// BuildID
        /// </summary>
        public int BuildId
        {
            get;
            private set;
        }

        /// <summary>
        /// GuardID
        /// </summary>
        public int GuardId
        {
            get;
            private set;
        }

        /// <summary>
        /// No
        /// </summary>
        public string No
        {
            get;
            private set;
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get;
            private set;
        }
    }
}
