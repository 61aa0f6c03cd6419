/*
 * Builds the outgoing device search command. The command is fixed to DEVICE_SEARCH and the reply
 * command is looked up from it. The only variable part is the session id, which is also all the
 * log shows besides the command.
 */
namespace CommLib
{
    /// <summary>
    /// デバイス検索コマンドのパケットクラス
    /// </summary>
    public class LanPackDeviceSearch : LanPacket
    {
        #region コンストラクタ
        /// <summary>
        /// デバイス検索コマンド送信
        /// (Protocol: Out_6)
        /// </summary>
        /// <param name="sessionId">Session id</param>
        public LanPackDeviceSearch(int sessionId)
        {
            Cmd = DEVICE_SEARCH;
            SessionId = sessionId;
            // Cmd must be assigned before this line because the reply command is derived from it.
            // If this line were moved above that assignment, GetReciveCmd would be passed null.
            RcvCmd = GetReciveCmd(Cmd);
            UserType = string.Empty;
            Code = string.Empty;
            Data = string.Empty;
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
            string text = string.Format("[Send Command] {0} \n", Cmd);
            text += string.Format("\t<SessionId : {0}>\n ", SessionId.ToString());
            text += "---------------------------------------------------";
            return text;
        }
        #endregion
    }
}
