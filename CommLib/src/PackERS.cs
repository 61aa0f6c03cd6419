using System;

namespace CommLib
{
    /// <summary>
    /// ERS
    /// </summary>
    public class PackERS : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackERS()
        {
            // Cmd
            Cmd = ERS;

            // Cmd Type
            CmdType = eCmdType.Read;

            // Data
            Data = "";

            // 情報連続配信応答をレスポンス待受リストに登録 
            RecvWaitPacks.Add(EIA);
        }

        /// <summary>
        /// Read type, so EIA replies or NOT ending the sequence are awaited.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
