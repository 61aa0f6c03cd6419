namespace CommLib
{
    /// <summary>
    /// 日時設定要求コマンドパケットクラス
    /// </summary>
    public class LanPackTimeSettingRq : LanPacket
    {
        #region コンストラクタ
        /// <summary>
        /// 日時設定要求コマンド送信パケット作成
        /// </summary>
        /// <param name="id">セッションID</param>
        /// <param name="type">認証種別</param>
        /// <param name="code">認証コード</param>
        /// <param name="dateTime">設定時刻</param>
        public LanPackTimeSettingRq(int id, string type, string code, string dateTime)
        {

            Cmd = DATETIME_SET_REQUEST;
            SessionId = id;
            UserType = type;
            Code = code;
            // The date string is sent exactly as given, after the header and delimiter, with no
            // format check here.
            Data = HEADER_DATETIME + H_SEPALATER + dateTime;
            // The reply is looked up from DATETIME_SET_REQUEST itself rather than from a cmd
            // parameter.
            RcvCmd = GetReciveCmd(DATETIME_SET_REQUEST);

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
            // The code is masked, and Data is split on P_SEPALATER even though it holds a single
            // pair, so one parameter line is logged.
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
