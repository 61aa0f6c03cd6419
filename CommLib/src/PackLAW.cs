using System;

namespace CommLib
{
    /// <summary>
    /// 多言語切替設定コマンド
    /// </summary>
    public class PackLAW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="langMode">言語モード</param>
        public PackLAW(eLangMode langMode)
            : base()
        {
            Cmd = LAW;
            CmdType = eCmdType.Write;
            // The language is sent by enum member name, the same form LAA parses back.
            Data = Enum.GetName(typeof(eLangMode), langMode);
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
