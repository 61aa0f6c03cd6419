using System;

namespace CommLib
{
    /// <summary>
    /// タイマ設定書込要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackTMW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="timerNum">タイマ項目</param>
        /// <param name="val">設定値</param>
        public PackTMW(eTimerNum timerNum, int val)
            : base()
        {
            Cmd = TMW;
            CmdType = eCmdType.Write;

            Data = Enum.GetName(typeof(eTimerNum), timerNum);
            Data += ";".ToString();
            // The value is padded to at least two digits, e.g. 5 becomes "05"; larger values are
            // not cut.
            Data += val.ToString("00");

            Timeout = WAIT_TIME_WRITE;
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
