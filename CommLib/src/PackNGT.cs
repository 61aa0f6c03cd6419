using System;

namespace CommLib
{
    /// <summary>
    /// バージョン情報送信コマンド (Ter -> Sys)
    /// </summary>
    public class PackNGT : Packet
    {
        /// <summary>
        /// システム名
        /// </summary>
        public string UnitName { get; private set; }

        /// <summary>
        /// システムＰＧバージョン
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// ８８９Ｃ変換テーブルバージョン
        /// </summary>
        public string NsVersion { get; private set; }

        /// <summary>
        /// パソコン変換テーブルバージョン
        /// </summary>
        public string VbVersion { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackNGT()
            : base()
        {
            Cmd = NGT;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            string[] split = data.Split(';');

            // The first two fields are required; the table versions follow only on some terminals.
            UnitName = split[0];
            Version = split[1];
            // When more than two fields arrive, field 2 is read; field 3 is read only when it
            // is present.
            if (split.Length > 2)
            {
                // Blank or whitespace-only table versions become string.Empty; with two fields
                // both stay null.
                NsVersion = (string.IsNullOrEmpty(split[2]) || string.IsNullOrWhiteSpace(split[2])) ? string.Empty : split[2];
                if (split.Length > 3)
                    VbVersion = (string.IsNullOrEmpty(split[3]) || string.IsNullOrWhiteSpace(split[3])) ? string.Empty : split[3];
            }
        }
    }
}
