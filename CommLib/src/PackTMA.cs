using System;

namespace CommLib
{
    /// <summary>
    /// タイマ設定情報応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackTMA : Packet
    {
        /// <summary>
        /// タイマ項目
        /// </summary>
        public eTimerNum TimerNum { get; private set; }

        /// <summary>
        /// 設定値
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackTMA() : base()
        {
            // CmdType is not set here, unlike the other reply packets.
            Cmd = TMA;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            // タイマ項目;設定値
            // e.g. "TM9;60"
            string[] split = data.Split(';');

            // The timer name must be a member of eTimerNum, e.g. "TM9;60" gives the TM9 value 60.
            TimerNum = (eTimerNum)Enum.Parse(typeof(eTimerNum), split[0]);
            Value = int.Parse(split[1]);
        }
    }
}
