using System;

namespace CommLib
{
    /// <summary>
    /// QLR
    /// </summary>
    public class PackQLR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackQLR()
        {
            // Cmd
            Cmd = QLR;

            // Cmd Type
            CmdType = eCmdType.Read;

            // Data
            Data = "";

            // Read type, so QLA, NOT and MER are awaited.
            Timeout = WAIT_TIME_READ;
            // 情報連続配信応答をレスポンス待受リストに登録 
            RecvWaitPacks.Add(PackQLA.QLA);
        }

        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
