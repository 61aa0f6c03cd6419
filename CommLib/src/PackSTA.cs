using System;

namespace CommLib
{
    /// <summary>
    /// 端末設定情報応答コマンド (Ter -> Sys)
    /// 端末設定読込要求コマンドで端末から読み込んだ端末の設定値を返信する
    /// </summary>
    public class PackSTA : Packet
    {
        /// <summary>
        /// 応答端末設定項目
        /// </summary>
        public eTerminalParam TerminalParam { get; private set; }

        /// <summary>
        /// 応答端末設定値
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackSTA() : base()
        {
            Cmd = STA;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            string[] split = data.Split(';');
            // The first field must be a member name of eTerminalParam, and the value an integer
            // after ';'.
            TerminalParam = (eTerminalParam)Enum.Parse(typeof(eTerminalParam), split[0]);
            Value = int.Parse(split[1]);
        }
    }
}
