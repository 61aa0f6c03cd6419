using System;

namespace CommLib
{
    /// <summary>
    /// BRS
    /// </summary>
    public class PackBRS : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackBRS()
        {
            // Cmd
            Cmd = BRS;

            // Cmd Type
            CmdType = eCmdType.Read;

            // Data
            Data = "";

            // 情報連続配信応答をレスポンス待受リストに登録 
            RecvWaitPacks.Add(BIA);
        }

        /// <summary>
        /// Read type, so BIA replies or a final NOT are awaited.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
