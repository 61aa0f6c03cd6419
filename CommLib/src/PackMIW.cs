using System;

namespace CommLib
{
    /// <summary>
    /// MIW
    /// </summary>
    public class PackMIW : Packet
    {
        /// <summary>
        /// MIW送信用
        /// </summary>
        /// <param name="buildid">棟ID</param>
        /// <param name="guardId">GuardID</param>
        /// <param name="no">No</param>
        /// <param name="name">Name</param>
        public PackMIW(int buildid, int guardId, string no, string name)
        {
            // Cmd
            Cmd = MIW;

            // Cmd Type
            CmdType = eCmdType.Write;

            // Data
            Data = buildid.ToString();

            // Fields are joined with ';'. Order is building ID, guard ID, No, Name.
            Data += Packet.SEPALATER;

            Data += guardId.ToString();

            Data += Packet.SEPALATER;

            Data += no;

            Data += Packet.SEPALATER;

            Data += name;

            // 読込待ち時間
            Timeout = WAIT_TIME_WRITE;
        }

        /// <summary>
        /// Write type, so EOK, EER, ERR and MER are awaited.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
