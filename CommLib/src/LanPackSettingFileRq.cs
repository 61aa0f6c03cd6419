namespace CommLib
{
    /// <summary>
    /// バージョンアップ要求コマンド送信パケットクラス
    /// </summary>
    public class LanPackSettingFileRq : LanPacket
    {
        #region コンストラクタ

        /// <summary>
        /// バージョンアップ要求コマンド送信パケット作成
        /// </summary>
        /// <param name="cmd">コマンド</param>
        /// <param name="id">セッションID</param>
        /// <param name="type">認証種別</param>
        /// <param name="code">認証コード</param>
        /// <param name="mcx">バージョンアップ対象装置（MCX-E240装置/ true:対象 false：対象外）</param>
        /// <param name="mkb">バージョンアップ対象装置（MKB / true:対象 false：対象外 / index:0 => mkb2, 1 => mkb3, 2 => mkb4, 3 => mkb5, 4 => mkb6）</param>
        /// <param name="dmb">バージョンアップ対象装置（DMB / true:対象 false：対象外 / index:0 => dmb2, 1 => dmb3, 2 => dmb4, 3 => dmb5, 4 => dmb6）</param>
        public LanPackSettingFileRq(string cmd, int id, string type, string code, bool mcx, bool[] mkb, bool[] dmb)
        {
            Cmd = cmd;
            SessionId = id;
            UserType = type;
            Code = code;
            // The reply to wait for is derived from cmd, so callers choose which request this
            // becomes.
            RcvCmd = GetReciveCmd(cmd);

            // Data is built as delimiter-joined header/value pairs separated by P_SEPALATER: MCX
            // first, then each MKB, then each DMB, for example MCX, MKB2 to MKB6 and DMB2 to DMB6.
            string text = HEADER_TARGET_MCX + H_SEPALATER;
            text += mcx ? TARGET_ON : TARGET_OFF;

            // The loop runs over the header count, not mkb.Length, so a shorter mkb array throws
            // IndexOutOfRangeException.
            for (int i = 0; i < HEADER_TARGET_MKB.Length; i++)
            {
                text += P_SEPALATER;
                text += HEADER_TARGET_MKB[i] + H_SEPALATER;
                text += mkb[i] ? TARGET_ON : TARGET_OFF;
            }

            // Like mkb, dmb must have at least as many entries as HEADER_TARGET_DMB.
            for (int i = 0; i < HEADER_TARGET_DMB.Length; i++)
            {
                text += P_SEPALATER;
                text += HEADER_TARGET_DMB[i] + H_SEPALATER;
                text += dmb[i] ? TARGET_ON : TARGET_OFF;
            }

            Data = text;
        }
        #endregion コンストラクタ

        #region Methods

        /// <summary>
        /// 未実装
        /// </summary>
        /// <param name="parmData"></param>
        protected override void SetPropertyFromData(string[] parmData)
        {
        }

        /// <summary>
        /// LOG用(Info level)
        /// </summary>
        /// <returns>log</returns>
        public override string GetPacketLog()
        {
            string text = string.Format("[Send Command] {0} \n", Cmd);
            text += string.Format("\t<SessionId : {0}>\n ", SessionId.ToString());
            text += string.Format("\t<UserType : {0}> \n", UserType);
            // The code is masked in the log; the target pairs below are listed one per line by
            // splitting Data on P_SEPALATER.
            text += string.Format("\t<Code : *****> ");
            text += string.Format("\t<Parm> \n");
            var val_temp = Data.Split(P_SEPALATER);
            foreach (var item in val_temp)
            {
                text += string.Format("\t\t{0} \n", item);
            }
            text += "---------------------------------------------------";

            return text;
        }
        #endregion Methods
    }
}
