/*
 * Builds a terminal-setting write packet whose Data is the eTerminalParam member name, then ';',
 * then the value. The STA parser reads this same layout back.
 */
using System;
namespace CommLib
{
    /// <summary>
    /// 端末設定書込要求コマンド
    /// </summary>
    public class PackSTW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tp">端末設定項目</param>
        /// <param name="val">端末設定値</param>
        public PackSTW(eTerminalParam tp, int val)
            : base()
        {
            Cmd = STW;
            CmdType = eCmdType.Write;
            Timeout = WAIT_TIME_WRITE;

            Data = "";
            // Enum.GetName gives the member name, so a member X with val 5 yields "X;5". A tp
            // value that is not defined gives null, which concatenates as empty text.
            Data += Enum.GetName(typeof(eTerminalParam), tp);
            Data += ";".ToString();
            Data += val;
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
