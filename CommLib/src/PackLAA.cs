using System;

namespace CommLib
{
    /// <summary>
    /// 多言語切替応答コマンド
    /// </summary>
    public class PackLAA : Packet
    {
        /// <summary>
        /// 言語モード
        /// </summary>
        public eLangMode LangMode { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackLAA() : base()
        {
            Cmd = LAA;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            // The payload must be a member name of eLangMode; Enum.Parse throws on any other text.
            LangMode = (eLangMode)Enum.Parse(typeof(eLangMode), data);
        }
    }
}
