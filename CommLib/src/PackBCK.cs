using System;

namespace CommLib
{
    /// <summary>
    /// BCK
    /// </summary>
    public class PackBCK : Packet
    {
      /// <summary>
        /// BCK送信用
        /// </summary>
        public PackBCK()
        {
            // Cmd
            Cmd = BCK;

            // Cmd Type
            CmdType = eCmdType.Other;

            // Data
            Data = "";

            // 読込待ち時間
            Timeout = WAIT_TIME_READ;

            // BCXの追加
            this.RecvWaitPacks.Add(BCX);
        }

        /// <summary>
        /// Other type with a read timeout. BCX is awaited along with the common MER.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
