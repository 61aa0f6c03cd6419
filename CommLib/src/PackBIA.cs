using System;

namespace CommLib
{
    /// <summary>
    /// BIA
    /// </summary>
    public class PackBIA : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackBIA()
        {
            // Cmd
            Cmd = BIA;

            // Cmd Type
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Expects "ID;No;Name". A missing field or a non-numeric ID throws, and the caller then
        /// swallows the exception.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
            string[] parts = data.Split(Packet.SEPALATER);

            // 棟ID
            this.BuildId = int.Parse(parts[0]);

            // No
            this.No = parts[1];

            // Name
            if (!string.IsNullOrEmpty(parts[2]))
            {
                // An empty name is normalised to string.Empty.
                this.Name = parts[2];
            }
            else
            {
                this.Name = string.Empty;
            }
        }

        /// <summary>
        /// 棟ID
        /// </summary>
        public int BuildId { get; private set; }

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
