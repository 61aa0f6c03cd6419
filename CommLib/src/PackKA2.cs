using System;

namespace CommLib
{
    /// <summary>
    /// 鍵情報返信コマンド (Ter -> Sys)
    /// </summary>
    public class PackKA2 : Packet
    {
        /// <summary>
        /// 鍵登録コード
        /// </summary>
        public int RegCode { get; private set; }

        /// <summary>
        /// 照合用データ
        /// </summary>
        public string KeyPassword { get; private set; }

        /// <summary>
        /// 鍵の種類
        /// </summary>
        public int KeyKind { get; private set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string Note { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackKA2() : base()
        {
            Cmd = KA2;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            // XXは鍵登録装置番号
            // YYは鍵の種類
            // 照合データパターン : ZZZZZZ
            // 備考欄パターン : NNNNNNNNNN (10文字以下、半角スペース)

            // 鍵登録装置番号;鍵の種別;照合データパターン;;備考
            // e.g. "00;1;ABC123;;"
            string[] split = data.Split(';');

            // Fields are register number;kind;pattern;;note, e.g. "00;1;ABC123;;" gives RegCode 0,
            // KeyKind 1, KeyPassword "ABC123".
            RegCode = int.Parse(split[0]);
            KeyKind = int.Parse(split[1]);
            KeyPassword = split[2];

            // The offset skips three fields, the empty fourth field and four separators; for
            // "00;1;ABC123;;" n is 2+1+6+4=13, so the note starts after the fourth ';', giving "" here.
            int n = split[0].Length + split[1].Length + split[2].Length + 4;
            // Everything after the offset is taken verbatim, so a note that itself contains ';' is
            // kept whole instead of being split.
            if (string.IsNullOrEmpty(data.Substring(n)))
                Note = string.Empty;
            else
                Note = data.Substring(n);
        }
    }
}
