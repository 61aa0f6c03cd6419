/*
 * Builds an outgoing request or check command for whatever command text the caller passes,
 * carrying the user type and code. The expected reply command is derived from that same text. Data
 * stays empty, and SetPropertyFromData reads nothing.
 */
namespace CommLib
{
    /// <summary>
    /// 要求・チェック送信コマンドパケットクラス
    /// </summary>
    public class LanPackRquestOrCheck : LanPacket
    {
        #region コンストラクタ

        /// <summary>
        /// 要求・チェック送信コマンド送信パケット作成
        /// </summary>
        /// <param name="cmd">コマンド</param>
        /// <param name="sessionId">セッションID</param>
        /// <param name="type">認証種別</param>
        /// <param name="code">認証コード</param>
        public LanPackRquestOrCheck(string cmd, int sessionId, string type, string code)
        {
            Cmd = cmd;
            SessionId = sessionId;
            UserType = type;
            Code = code;
            // GetReciveCmd receives the cmd argument directly, so the result does not depend on
            // the order of the assignments above it.
            RcvCmd = GetReciveCmd(cmd);
            Data = string.Empty;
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
            // Asterisks are written in place of Code, so the code value itself does not appear in
            // the log text; only UserType is shown.
            text += string.Format("\t<Code : *****> ");
            text += "---------------------------------------------------";

            return text;
        }
        #endregion Methods
    }
}
