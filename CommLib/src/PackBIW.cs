using System;

namespace CommLib
{
    /// <summary>
    /// BIW
    /// </summary>
    public class PackBIW : Packet
    {
        /// <summary>
        /// BIW送信用
        /// </summary>
        /// <param name="id">棟ID</param>
        /// <param name="no">No</param>
        /// <param name="name">棟名</param>
        public PackBIW(int id, string no, string name)
        {
            // Cmd
            Cmd = BIW;

            // Cmd Type
            CmdType = eCmdType.Write;

            // Data
            Data = id.ToString();

            // Fields are joined with ';'. Order is ID, No, Name. No escaping is done.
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
