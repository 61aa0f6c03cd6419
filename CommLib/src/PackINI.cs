using System;

namespace CommLib
{
    /// <summary>
    /// システム開始コマンド (Sys -> Ter)
    /// </summary>
    public class PackINI : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackINI(eDiscriminateCode code)
            : base()
        {
            Cmd = INI;
            CmdType = eCmdType.Other;
            // The payload is the enum member's name, not its number; renaming a member of
            // eDiscriminateCode changes what goes on the wire.
            Data = Enum.GetName(typeof(eDiscriminateCode), code);
            // INI uses its own wait time rather than the read or write one.
            Timeout = WAIT_TIME_INI;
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
