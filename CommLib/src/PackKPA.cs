using System;

namespace CommLib
{
    /// <summary>
    /// 鍵パターン返信コマンド (Ter -> Sys)
    /// </summary>
    public class PackKPA : Packet
    {
        /// <summary>
        /// 鍵取込装置への鍵登録番号
        /// </summary>
        public int RegCode { get; private set; }

        /// <summary>
        /// 鍵パターンデータ
        /// </summary>
        public string KeyPassword { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackKPA()
            : base()
        {
            Cmd = KPA;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            // XX : 鍵登録装置への鍵登録番号
            // 送信パターン : XX;YYYYYY

            // 鍵登録装置への鍵登録番号;鍵パターンデータ
            string[] split = data.Split(';');

            // Payload is "XX;YYYYYY": the register number, then the pattern data, kept as a
            // string.
            RegCode = int.Parse(split[0]);
            // Only the second field is kept; anything after a further ';' is dropped.
            KeyPassword = split[1];
        }
    }
}
