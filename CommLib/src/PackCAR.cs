using System;

namespace CommLib
{
    /// <summary>
    /// CAR
    /// </summary>
    public class PackCAR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackCAR()
        {
            // Cmd
            Cmd = CAR;

            // Cmd Type
            CmdType = eCmdType.Read;

            // Data
            Data = "";

            // Timeout
            Timeout = WAIT_TIME_READ;

            // Read type with a read timeout. CAA, NOT and MER are awaited.
            RecvWaitPacks.Add(PackCAA.CAA);
        }

        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
