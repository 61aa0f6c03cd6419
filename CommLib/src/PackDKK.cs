/*
 * Builds the DKK request with an empty payload and the read wait, expecting DKX back.
 */
using System;

namespace CommLib
{
    public class PackDKK : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackDKK()
        {
            // Cmd
            Cmd = DKK;

            // Cmd Type
            CmdType = eCmdType.Other;

            // Data
            Data = "";
            // CmdType is already Other here, so the RecvWaitPacks access below adds only MER
            // beside DKX.
            Timeout = WAIT_TIME_READ;
            // 情報連続配信応答をレスポンス待受リストに登録 
            RecvWaitPacks.Add(DKX);
        }

        protected override void SetPropertyFromData(string data)
        {
        }
    }

}
