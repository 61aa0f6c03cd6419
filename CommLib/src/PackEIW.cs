using System;

namespace CommLib
{
    /// <summary>
    /// EIW
    /// </summary>
    public class PackEIW : Packet
    {
        /// <summary>
        /// EIW送信用
        /// </summary>
        /// <param name="buildid">棟ID</param>
        /// <param name="entId">エントランスID</param>
        /// <param name="no">No</param>
        /// <param name="name">Name</param>
        public PackEIW(int buildid, int entId, string no, string name)
        {
            // Cmd
            Cmd = EIW;

            // Cmd Type
            CmdType = eCmdType.Write;

            // Data
            Data = buildid.ToString();

            // Fields are joined with ';'. Order is building ID, entrance ID, No, Name. Values
            // containing ';' would shift the fields.
            Data += Packet.SEPALATER;

            Data += entId.ToString();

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
