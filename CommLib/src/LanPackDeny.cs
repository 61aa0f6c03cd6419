/*
 * Holds a received deny command. The constructor fills in the command and session id and blanks
 * the rest. SetPropertyFromData then takes the reason from the first data line into Deny, and
 * GetPacketLog prints the three values.
 */
namespace CommLib
{
    /// <summary>
    /// 拒否コマンド受信パケットクラス
    /// </summary>
    public class LanPackDeny : LanPacket
    {
        #region プロパティ
        /// <summary>
        /// 拒否理由
        /// </summary>
        public string Deny { get; private set; }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// 拒否受信パケット作成
        /// </summary>
        /// <param name="cmd">コマンド</param>
        /// <param name="sessionId">セッションID</param>
        public LanPackDeny(string cmd, int sessionId)
        {
            Cmd = cmd;
            SessionId = sessionId;
            Code = string.Empty;
            UserType = string.Empty;
            Data = string.Empty;
            RcvCmd = null;
        }
        #endregion コンストラクタ

        #region Methods
        /// <summary>
        /// 拒否理由取得
        /// </summary>
        /// <param name="data">拒否理由取得</param>
        protected override void SetPropertyFromData(string[] data)
        {
            //拒否理由取得
            string[] deny = data[0].Split(H_SEPALATER);
            // Only the second field of the first line is kept, meaning the text after the first
            // H_SEPALATER and before any later one. A first line with no separator makes deny[1]
            // throw IndexOutOfRangeException, and an empty data array fails earlier at data[0].
            Deny = deny[1];
        }

        /// <summary>
        /// LOG用(Info level)
        /// </summary>
        /// <returns>log</returns>
        public override string GetPacketLog()
        {
            string text = string.Format("[Rcv Command ] {0} \n", Cmd);
            text += string.Format("\t<SessionId : {0}>\n ", SessionId.ToString());
            text += string.Format("\t<DenyReazon : {0}> \n", Deny);
            text += "---------------------------------------------------";
            return text;
        }
        #endregion Methods
    }
}
