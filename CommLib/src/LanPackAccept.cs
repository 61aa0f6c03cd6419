/*
 * Represents an outgoing accept command whose command text comes from the caller. Only Cmd and
 * SessionId carry values, and every other field is set to empty. RcvCmd is left null instead of
 * being looked up. The log text is built from the command and session id alone.
 */
namespace CommLib
{
    /// <summary>
    /// 要求応答受付コマンドのパケットクラス
    /// </summary>
    public class LanPackAccept : LanPacket
    {
        #region コンストラクタ
        /// <summary>
        /// 要求応答受付コマンド送信
        /// (protocol:Out_6-1)
        /// </summary>
        /// <param name="cmd">Command</param>
        /// <param name="sessionId">Session id</param>
        public LanPackAccept(string cmd, int sessionId)
        {
            Cmd = cmd;
            SessionId = sessionId;
            Data = string.Empty;
            Code = string.Empty;
            UserType = string.Empty;
            // RcvCmd stays null here, while the search and request packets fill it from
            // GetReciveCmd using their command text.
            RcvCmd = null;
        }
        #endregion

        #region Methods

        /// <summary>
        /// 未使用
        /// </summary>
        /// <param name="parmData">Data</param>
        protected override void SetPropertyFromData(string[] parmData)
        {
        }

        /// <summary>
        /// LOG用(Info level)
        /// </summary>
        /// <returns>log</returns>
        public override string GetPacketLog()
        {
            string text = string.Format("[Get Command ] {0} \n", Cmd);
            text += string.Format("\t<SessionId : {0}>", SessionId.ToString());
            text += "---------------------------------------------------";
            return text;
        }
        #endregion
    }
}
