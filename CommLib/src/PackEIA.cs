/*
 * Parses an EIA answer into typed properties: a ';'-separated record of building ID, entrance ID,
 * No and Name. CreateFromReceivePacket calls this once per received EIA frame.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// EIA
    /// </summary>
    public class PackEIA : Packet
    {
        public PackEIA()
        {
            // Cmd
            Cmd = EIA;

            // Cmd Type
            CmdType = eCmdType.Ans;
        }

        protected override void SetPropertyFromData(string data)
        {
            // E.g. "3;12;A01;Lobby" gives BuildId 3, EntranceId 12, No "A01", Name "Lobby"; with
            // fewer than four fields or a non-numeric ID the exception is swallowed by the caller,
            // leaving later properties unset.
            string[] parts = data.Split(Packet.SEPALATER);

            // 棟ID
            this.BuildId = int.Parse(parts[0]);

            // 玄関ID
            this.EntranceId = int.Parse(parts[1]);

            // No
            this.No = parts[2];

            // Name
            if (!string.IsNullOrEmpty(parts[3]))
            {
                this.Name = parts[3];
            }
            else
            {
                // Split returns "" rather than null for an empty field, so "3;12;A01;" lands here.
                this.Name = string.Empty;
            }
        }

        /// <summary>
        /// 棟ID
        /// </summary>
        public int BuildId { get; private set; }

        /// <summary>
        /// 玄関ID
        /// </summary>
        public int EntranceId { get; private set; }

        /// <summary>
        /// No
        /// </summary>
        public string No { get; private set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; private set; }
    }
}
