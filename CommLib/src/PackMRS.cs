using System;

namespace CommLib
{
    /// <summary>
    /// MRS
    /// </summary>
    public class PackMRS : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackMRS()
        {
            // Cmd
            Cmd = MRS;

            // Cmd Type
            CmdType = eCmdType.Read;

            // Data
            Data = "";

            // 情報連続配信応答をレスポンス待受リストに登録 
            RecvWaitPacks.Add(MIA);
        }

        /// <summary>
        /// Read type, so MIA replies or NOT are awaited.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
