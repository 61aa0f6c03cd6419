using System;

namespace CommLib
{
    /// <summary>
    /// タイマ設定情報要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackTMR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="timerNum">タイマ項目</param>
        public PackTMR(eTimerNum timerNum)
            : base()
        {
            Cmd = TMR;
            CmdType = eCmdType.Read;
            // The timer is sent by enum member name; the reply comes back as TMA.
            Data = Enum.GetName(typeof(eTimerNum), timerNum);
            Timeout = WAIT_TIME_READ;

            RecvWaitPacks.Add(TMA);
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {

        }
    }
}
