/*
 * Defines the text format shared by request and reply packets. Each packet is ASCII text made of
 * Key:Value lines separated by newlines, starting with CommandKind and SessionID. CreateRawPacket
 * builds outgoing bytes from a command, a session ID and an optional user type, code and
 * preformatted data lines. CreateFromReceivePacket decodes received bytes, picks a subclass by the
 * CommandKind value and passes it the remaining lines through SetPropertyFromData. GetReciveCmd
 * lists the reply commands that belong to each request, and subclasses fill the parsed fields
 * through protected setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CommLib
{
    /// <summary>
    /// ﾊﾟｹｯﾄの宣言
    /// </summary>
    public abstract class LanPacket
    {
        /// <summary>通信サイズ</summary>
        public const int MAX_RCV_LENGTH = 512;
        public const int MIN_RCV_LENGTH = 35;

        /// <summary>ﾊﾟﾗﾒｰﾀ同士を区切る文字</summary>
        public const char H_SEPALATER = ':';
        /// <summary>改行コード</summary>
        public const char P_SEPALATER = '\n';

        /// <summary>ｺﾏﾝﾄﾞ識別ﾍｯﾀﾞ</summary>
        protected const string HEADER_CMD_KIND = "CommandKind";
        /// <summary>ｾｯｼｮﾝIDﾍｯﾀﾞ</summary>
        protected const string HEADER_SESSION_ID = "SessionID";
        /// <summary>ﾕｰｻﾞﾀｲﾌﾟﾍｯﾀﾞ</summary>
        protected const string HEADER_USER_TYPE = "UserType";
        /// <summary>ｺｰﾄﾞﾍｯﾀﾞ</summary>
        protected const string HEADER_CODE = "Code";
        /// <summary>拒否理由ﾍｯﾀﾞ</summary>
        protected const string HEADER_DENY_REAZON = "DenyReazon";
        /// <summary>進捗ﾍｯﾀﾞ</summary>
        protected const string HEADER_PROGRESS = "Progress";
        /// <summary>完了見込みﾍｯﾀﾞ</summary>
        protected const string HEADER_REQUIRED_TIME = "RequiredTime";
        /// <summary>処理ﾀｰｹﾞｯﾄMCX</summary>
        protected const string HEADER_TARGET_MCX = "MCX";
        /// <summary>処理結果MCX</summary>
        protected const string HEADER_RESULT_MCX = "MCXResult";
        ///<summary>BlockID</summary>
        protected const string HEADER_BLOCK_ID = "BlockID";
        /// <summary>IPアドレス</summary>
        protected const string HEADER_IPADDR_ID = "IPAddress";
        /// <summary>MACアドレス</summary>
        protected const string HEADER_MACADDR_ID = "MACAddress";
        /// <summary>ﾊﾞｰｼﾞｮﾝ情報</summary>
        protected const string HEADER_FIRM_VER = "Version";
        /// <summary>ﾊﾞｰｼﾞｮﾝ情報</summary>
        protected const string HEADER_SYSINFO_Bcxb = "BCX";
        ///<summary>時刻</summary>
        protected const string HEADER_DATETIME = "Time";
        ///<summary>NTP接続結果</summary>
        protected const string HEADER_NTP_RESULT = "NTPConnectionResult";

        /// <summary>設定ファイル送信要求ｺﾏﾝﾄﾞ</summary>
        public const string SETTING_FILE_SEND_REQUEST = "SettingFileSendRequest";
        /// <summary>設定ファイル送信許可ｺﾏﾝﾄﾞ</summary>
        public const string SETTING_FILE_SEND_ACCEPT = "SettingFileSendAccept";
        /// <summary>設定ファイル送信拒否ｺﾏﾝﾄﾞ</summary>
        public const string SETTING_FILE_SEND_DENY = "SettingFileSendDeny";
        /// <summary>設定ファイル取得要求ｺﾏﾝﾄﾞ</summary>
        public const string SETTING_FILE_GET_REQUEST = "SettingFileGetRequest";
        /// <summary>設定ファイル取得許可ｺﾏﾝﾄﾞ</summary>
        public const string SETTING_FILE_GET_ACCEPT = "SettingFileGetAccept";
        /// <summary>設定ファイル取得拒否ｺﾏﾝﾄﾞ</summary>
        public const string SETTING_FILE_GET_DENY = "SettingFileGetDeny";
        /// <summary>ﾌｧｰﾑｳｪｱﾌｧｲﾙ送信要求ｺﾏﾝﾄﾞ</summary>
        public const string FIRMWARE_SEND_REQUEST = "FirmwareFileSendRequest";
        /// <summary>ﾌｧｰﾑｳｪｱﾌｧｲﾙ送信許可ｺﾏﾝﾄﾞ</summary>
        public const string FIRMWARE_SEND_ACCEPT = "FirmwareFileSendAccept";
        /// <summary>ﾌｧｰﾑｳｪｱﾌｧｲﾙ送信拒否ｺﾏﾝﾄﾞ</summary>
        public const string FIRMWARE_SEND_DENY = "FirmwareFileSendDeny";
        /// <summary>ﾛｸﾞﾌｧｲﾙ取得要求ｺﾏﾝﾄﾞ</summary>
        public const string LOG_FILE_GET_REQUEST = "LogFileGetRequest";
        /// <summary>ﾛｸﾞﾌｧｲﾙ取得許可ｺﾏﾝﾄﾞ</summary>
        public const string LOG_FILE_GET_ACCEPT = "LogFileGetAccept";
        /// <summary>ﾛｸﾞﾌｧｲﾙ取得拒否ｺﾏﾝﾄﾞ</summary>
        public const string LOG_FILE_GET_DENY = "LogFileGetDeny";
        /// <summary>設定ﾌｧｲﾙ書込み要求ｺﾏﾝﾄﾞ</summary>
        public const string SETTING_WRITE_REQUEST = "SettingWriteRequest";
        /// <summary>設定ﾌｧｲﾙ書き込み受理ｺﾏﾝﾄﾞ</summary>
        public const string SETTING_WRITE_ACCEPT = "SettingWriteAccept";
        /// <summary>設定ﾌｧｲﾙ書き込み拒否ｺﾏﾝﾄﾞ</summary>
        public const string SETTING_WRITE_DENY = "SettingWriteDeny";
        /// <summary>ﾌｧｰﾑｳｴｱ書込み要求ｺﾏﾝﾄﾞ</summary>
        public const string FIRMWARE_WRITE_REQUEST = "FirmwareWriteRequest";
        /// <summary>ﾌｧｰﾑｳｪｱ書き込み受理ｺﾏﾝﾄﾞ</summary>
        public const string FIRMWARE_WRITE_ACCEPT = "FirmwareWriteAccept";
        /// <summary>ﾌｧｰﾑｳｪｱ書き込み拒否ｺﾏﾝﾄﾞ</summary>
        public const string FIRMWARE_WRITE_DENY = "FirmwareWriteDeny";
        /// <summary>進捗確認ｺﾏﾝﾄﾞ</summary>
        public const string PROGRESS_CHECK = "ProgressCheck";
        /// <summary>進捗通知ｺﾏﾝﾄﾞ</summary>
        public const string PROGRESS_NOTIFY = "ProgressNotify";
        /// <summary>完了見込み確認ｺﾏﾝﾄﾞ</summary>
        public const string REQUIRED_TIMECHECK = "RequiredTimeCheck";
        /// <summary>完了見込み通知ｺﾏﾝﾄﾞ</summary>
        public const string REQUIRED_TIMENOTIFY = "RequiredTimeNotify";
        /// <summary>完了ｺﾏﾝﾄﾞ</summary>
        public const string FINISH = "Finish";
        /// <summary>完了回答ｺﾏﾝﾄﾞ</summary>
        public const string FINISH_ANSWER = "FinishAnswer";
        /// <summary>機器検索ｺﾏﾝﾄﾞ</summary>
        public const string DEVICE_SEARCH = "DeviceSearch";
        /// <summary>機器検索回答ｺﾏﾝﾄﾞ</summary>
        public const string DEVICE_SEARCH_ANSWER = "DeviceSearchAnswer";

        ///<summary>時刻設定要求ｺﾏﾝﾄﾞ</summary>
        public const string DATETIME_SET_REQUEST = "TimeSettingRequest";
        ///<summary>時刻設定受理ｺﾏﾝﾄﾞ</summary>
        public const string DATETIME_SET_ACCEPT = "TimeSettingAccept";
        ///<summary>時刻設定拒否ｺﾏﾝﾄﾞ</summary>
        public const string DATETIME_SET_DENY = "TimeSettingDeny";
        ///<summary>時刻確認要求ｺﾏﾝﾄﾞ</summary>
        public const string DATETIME_CHECK_REQUEST = "TimeCheckRequest";
        ///<summary>時刻確認回答ｺﾏﾝﾄﾞ</summary>
        public const string DATETIME_CHECK_ANSWER = "TimeCheckAnswer";
        ///<summary>時刻確認拒否ｺﾏﾝﾄﾞ</summary>
        public const string DATETIME_CHECK_DENY = "TimeCheckDeny";
        ///<summary>NTP接続確認ｺﾏﾝﾄﾞ</summary>
        public const string NTP_CONNECTION_REQUEST = "NTPConnectionCheck";
        ///<summary>NTP接続確認回答ｺﾏﾝﾄﾞ</summary>
        public const string NTP_CONNECTION_ANSWER = "NTPConnectionAnswer";
        ///<summary>NTP接続確認拒否ｺﾏﾝﾄﾞ</summary>
        public const string NTP_CONNECTION_DENY = "NTPConnectionDeny";

        /// <summary>ﾕｰｻﾞﾀｲﾌﾟ：管理者</summary>
        public const string USER_TYPE_MANAGER = "Manager";
        /// <summary>ﾕｰｻﾞﾀｲﾌﾟ：施工者</summary>
        public const string USER_TYPE_CONTACTOR = "Installer";

        /// <summary>ﾀｰｹﾞｯﾄ：on</summary>
        public const string TARGET_ON = "on";
        /// <summary>ﾀｰｹﾞｯﾄ：off</summary>
        public const string TARGET_OFF = "off";

        /// <summary>拒否理由：未認証</summary>
        public const string DENY_UNAUTHORIZED = "Unauthorized";
        /// <summary>拒否理由：BUSY</summary>
        public const string DENY_BUSY = "Busy";
        /// <summary>拒否理由：BlockID違反</summary>
        public const string DENY_INVALID_BLOCKID = "InvalidBlockID";
        /// <summary>拒否理由：ｼｽﾃﾑｴﾗｰ</summary>
        public const string DENY_SYSERR = "SystemError";
        /// <summary>進捗：未完了</summary>
        public const string PROGRESS_NOTIFY_UNCOMPLETED = "0";
        /// <summary>進捗：完了</summary>
        public const string PROGRESS_NOTIFY_COMPLETED = "100";
        /// <summary>残り時間計算</summary>
        public const int REQUIREDTIME_CALC = 0;
        /// <summary>残り時間ｴﾗｰ</summary>
        public const int REQUIREDTIME_ERR = -1;

        /// <summary>処理結果：正常終了</summary>
        public const string RESULT_SUCCESS = "Success";
        /// <summary>処理結果：異常終了</summary>
        public const string RESULT_FAILURE = "Failure";
        /// <summary>処理結果：中断</summary>
        public const string RESULT_INTERRUPTED = "Interrupted";
        /// <summary>処理結果：処理中</summary>
        public const string RESULT_PROCESSING = "Processing";
        /// <summary>処理結果：未処理</summary>
        public const string RESULT_UNPROCESSED = "Unprocessed";

        /// <summary>NTP処理結果：Success</summary>
        public const string NTP_RESULT_SUCCESS = "Success";
        ///<summary>NTPServer設定なし</summary>
        public const string NTP_RESULT_NO_NTP_SETTINGS = "NoNTPSettings";
        ///<summary>DNSServer設定なし</summary>
        public const string NTP_RESULT_NO_DNS_SETTINGS = "NoDNSSettings";
        ///<summary>DNSServer到達不能</summary>
        public const string NTP_RESULT_DNS_UNREACHABLE = "DNSUnreachable";
        ///<summary>NTPServer到達不能</summary>
        public const string NTP_RESULT_NTP_UNREACHABLE = "NTPUnreachable";
        ///<summary>NTP拒否</summary>
        public const string NTP_RESULT_SERVERREJECT = "ServerReject";

        #region  field
        /// <summary>
        /// Starts at 0. CreateFromReceivePacket hands the parsed ID to each subclass constructor,
        /// and it also yields 0 when the ID fails to parse.
        /// </summary>
        private int m_SessionId;
        /// <summary>
        /// Null until a subclass uses the protected RcvCmd setter; GetReciveCmd produces arrays of
        /// reply command names of this shape.
        /// </summary>
        private string[] m_RcvCmd;
        #endregion

        /// <summary>ﾊﾟﾗﾒｰﾀｾｯﾄ</summary>
        protected abstract void SetPropertyFromData(string[] parmData);
        /// <summary>ﾛｸﾞ</summary>
        public abstract string GetPacketLog();
        /// <summary>送信ﾊﾟｹｯﾄ作成</summary>
        internal static byte[] CreateRawPacket(string cmd, int id)
        {
            // Shortcut with no user type, code or data. Example: cmd FINISH with id 7 gives the
            // text CommandKind:Finish, a newline, then SessionID:7.
            return CreateRawPacket(cmd, id, string.Empty, string.Empty, string.Empty);
        }
        /// <summary>
        /// Lines are written in a fixed order: CommandKind, SessionID, then UserType, Code and data
        /// only when they are non-empty. Each line after the first is preceded by a newline, and
        /// the packet has no trailing newline.
        /// </summary>
        internal static byte[] CreateRawPacket(string cmd, int id, string userType, string code, string data)
        {
            string rawData = string.Empty;

            // A string plus a char concatenates as text, so ':' and the newline appear as
            // characters in the packet, not as numbers.
            rawData += HEADER_CMD_KIND + H_SEPALATER + cmd;
            rawData += P_SEPALATER;
            // The id is written as decimal text, which GetSessionID parses back when a packet is
            // received.
            rawData += HEADER_SESSION_ID + H_SEPALATER + id;

            // Null and empty both skip the line, so an empty UserType value is never sent.
            if (!string.IsNullOrEmpty(userType))
            {
                rawData += P_SEPALATER;
                rawData += HEADER_USER_TYPE + H_SEPALATER + userType;
            }

            if (!string.IsNullOrEmpty(code))
            {
                rawData += P_SEPALATER;
                rawData += HEADER_CODE + H_SEPALATER + code;
            }

            if (!string.IsNullOrEmpty(data))
            {
                rawData += P_SEPALATER;
                // Data is appended as is, without a key, so callers pass already formatted
                // Key:Value lines. Any newlines inside it become separate lines for the receiver.
                rawData += data;
            }

            // Encoding.ASCII replaces any non-ASCII character with '?', so every value must stay
            // within ASCII to arrive intact.
            return ENCODE.GetBytes(rawData);
        }
        /// <summary>受信ﾊﾟｹｯﾄ作成</summary>
        internal static LanPacket CreateFromReceivePacket(byte[] rawPacket, int size)
        {
            // Only the first size bytes are decoded, so a larger reused buffer works as long as
            // size is the received count.
            string rawPacketStr = ENCODE.GetString(rawPacket, 0, size);

            // A trailing newline yields a final empty element, which reaches SetPropertyFromData
            // along with the other parameter lines.
            string[] splitData = rawPacketStr.Split(P_SEPALATER);

            // The CommandKind and SessionID lines are both required; with fewer lines this throws
            // before any parsing.
            if (splitData.Length < 2)
            {
                throw new Exception("Parameters are missing.");
            }

            // cmdKind[1] is the text between the first and second ':', and the key in front of it
            // is not checked. A first line without ':' throws IndexOutOfRangeException at the
            // switch below.
            string[] cmdKind = splitData[0].Split(H_SEPALATER);
            // The second line is taken as the session line by its position, whatever its key.
            int iSessionID = GetSessionID(splitData[1]);

            List<string> paramData = new List<string>();
            paramData.AddRange(splitData);
            // Drops the two header lines; every later line goes to the subclass as a parameter, in
            // the order received.
            paramData.RemoveRange(0, 2);


            //ﾊﾟｹｯﾄ作成
            LanPacket resultPacket = null;
            // Picks the packet class by command name. Example: FinishAnswer builds a LanPackAccept
            // and DeviceSearchAnswer builds a LanPackDeviceSearchAns. Request names and any
            // unknown name leave resultPacket null.
            switch (cmdKind[1])
            {
                case SETTING_FILE_SEND_ACCEPT:
                case SETTING_FILE_GET_ACCEPT:
                case FIRMWARE_SEND_ACCEPT:
                case LOG_FILE_GET_ACCEPT:
                case SETTING_WRITE_ACCEPT:
                case FIRMWARE_WRITE_ACCEPT:
                case DATETIME_SET_ACCEPT:
                case FINISH_ANSWER:
                    // One class covers every acceptance reply plus FINISH_ANSWER, and its
                    // constructor receives the command name.
                    resultPacket = new LanPackAccept(cmdKind[1], iSessionID);
                    break;
                case SETTING_FILE_SEND_DENY:
                case SETTING_FILE_GET_DENY:
                case FIRMWARE_SEND_DENY:
                case LOG_FILE_GET_DENY:
                case SETTING_WRITE_DENY:
                case FIRMWARE_WRITE_DENY:
                case DATETIME_SET_DENY:
                case DATETIME_CHECK_DENY:
                case NTP_CONNECTION_DENY:
                    // One class covers every deny reply, including the time-check and NTP denials,
                    // and its constructor receives the command name.
                    resultPacket = new LanPackDeny(cmdKind[1], iSessionID);
                    break;
                case PROGRESS_NOTIFY:
                    resultPacket = new LanPackProgressNotify(iSessionID);
                    break;
                case REQUIRED_TIMENOTIFY:
                    resultPacket = new LanPackRqdTimeNotify(iSessionID);
                    break;
                case DEVICE_SEARCH_ANSWER:
                    resultPacket = new LanPackDeviceSearchAns(iSessionID);
                    break;
                case DATETIME_CHECK_ANSWER:
                    resultPacket = new LanPackTimeCheckAns(iSessionID);
                    break;
                case NTP_CONNECTION_ANSWER:
                    resultPacket = new LanPackNtpConnectAns(iSessionID);
                    break;
                default:
                    break;
            }

            // A null resultPacket from an unknown command throws here too, so unknown commands and
            // bad parameters end in the same exception.
            try
            {
                //ﾊﾟﾗﾒｰﾀ解析
                resultPacket.SetPropertyFromData(paramData.ToArray());
            }
            catch
            {
                // The original exception is dropped, and the message carries the whole decoded
                // text for logging.
                throw new Exception(string.Format("Command analysis failure\n<<RcvData>>\n{0}", rawPacketStr));
            }

            return resultPacket;
        }
        /// <summary>SesionIDのｾｯﾄ</summary>
        private static int GetSessionID(string tmp)
        {
            // Splits on every ':', so index 1 is the text between the first and second ':'. A line
            // without ':' throws IndexOutOfRangeException.
            string[] sessionData = tmp.Split(H_SEPALATER);
            int iSessionID = 0;
            // TryParse leaves 0 on failure, so a non-numeric ID becomes session 0 without an
            // error.
            int.TryParse(sessionData[1], out iSessionID);
            return iSessionID;
        }
        /// <summary>受信ｺﾏﾝﾄﾞ取得</summary>
        protected string[] GetReciveCmd(string cmd)
        {
            // Maps a request command to the reply commands that may answer it, in the order the
            // cases add them.
            List<string> ansCmdList = new List<string>();

            // A command without a case, including any reply name, gives an empty array rather than
            // null.
            switch (cmd)
            {
                case SETTING_FILE_SEND_REQUEST:
                    ansCmdList.Add(SETTING_FILE_SEND_ACCEPT);
                    ansCmdList.Add(SETTING_FILE_SEND_DENY);
                    break;
                case SETTING_FILE_GET_REQUEST:
                    ansCmdList.Add(SETTING_FILE_GET_ACCEPT);
                    ansCmdList.Add(SETTING_FILE_GET_DENY);
                    break;
                case FIRMWARE_SEND_REQUEST:
                    ansCmdList.Add(FIRMWARE_SEND_ACCEPT);
                    ansCmdList.Add(FIRMWARE_SEND_DENY);
                    break;
                case LOG_FILE_GET_REQUEST:
                    ansCmdList.Add(LOG_FILE_GET_ACCEPT);
                    ansCmdList.Add(LOG_FILE_GET_DENY);
                    break;
                case SETTING_WRITE_REQUEST:
                    ansCmdList.Add(SETTING_WRITE_ACCEPT);
                    ansCmdList.Add(SETTING_WRITE_DENY);
                    break;
                case FIRMWARE_WRITE_REQUEST:
                    ansCmdList.Add(FIRMWARE_WRITE_ACCEPT);
                    ansCmdList.Add(FIRMWARE_WRITE_DENY);
                    break;
                // PROGRESS_CHECK, REQUIRED_TIMECHECK, FINISH and DEVICE_SEARCH have no deny reply,
                // so each expects exactly one reply name.
                case PROGRESS_CHECK:
                    ansCmdList.Add(PROGRESS_NOTIFY);
                    break;
                case REQUIRED_TIMECHECK:
                    ansCmdList.Add(REQUIRED_TIMENOTIFY);
                    break;
                case FINISH:
                    ansCmdList.Add(FINISH_ANSWER);
                    break;
                case DEVICE_SEARCH:
                    ansCmdList.Add(DEVICE_SEARCH_ANSWER);
                    break;
                case DATETIME_SET_REQUEST:
                    ansCmdList.Add(DATETIME_SET_ACCEPT);
                    ansCmdList.Add(DATETIME_SET_DENY);
                    break;
                case DATETIME_CHECK_REQUEST:
                    ansCmdList.Add(DATETIME_CHECK_ANSWER);
                    ansCmdList.Add(DATETIME_CHECK_DENY);
                    break;
                case NTP_CONNECTION_REQUEST:
                    ansCmdList.Add(NTP_CONNECTION_ANSWER);
                    ansCmdList.Add(NTP_CONNECTION_DENY);
                    break;
            }

            return ansCmdList.ToArray();
        }
        #region ﾌﾟﾛﾊﾟﾃｨ
        /// <summary>ｺﾏﾝﾄﾞ</summary>
        public string Cmd
        {
            // The setters here are protected, so only subclasses can fill these fields.
            get { return m_Cmd; }
            protected set { m_Cmd = value; }
        }
        /// <summary>SesionID</summary>
        public int SessionId
        {
            // Holds 0 until a subclass sets it.
            get { return m_SessionId; }
            protected set { m_SessionId = value; }
        }
        /// <summary>ﾕｰｻﾞﾀｲﾌﾟ</summary>
        public string UserType
        {
            get { return m_UserType; }
            protected set { m_UserType = value; }
        }
        /// <summary>ｺｰﾄﾞ</summary>
        public string Code
        {
            get { return m_Code; }
            protected set { m_Code = value; }
        }
        /// <summary>ﾃﾞｰﾀ</summary>
        public string Data
        {
            get { return m_Data; }
            protected set { m_Data = value; }
        }
        /// <summary>受信ｺﾏﾝﾄﾞ群</summary>
        public string[] RcvCmd
        {
            // Returns the stored array itself, so a caller who changes its elements changes this
            // packet's list too.
            get { return m_RcvCmd; }
            protected set { m_RcvCmd = value; }
        }
        #endregion

        #region ﾒﾝﾊﾞ変数
        /// <summary>
        /// The string fields start empty rather than null, so reading Cmd, UserType, Code or Data
        /// on a new packet gives an empty string.
        /// </summary>
        private string m_Cmd = "";
        private string m_UserType = "";
        private string m_Code = "";
        private string m_Data = "";
        #endregion
        #region 共通項目

        /// <summary>ﾀｰｹﾞｯﾄmkb</summary>
        protected readonly string[] HEADER_TARGET_MKB = { "MK2", "MK3", "MK4" };
        /// <summary>ﾀｰｹﾞｯﾄdmb</summary>
        protected readonly string[] HEADER_TARGET_DMB = { "DM2", "DM3", "DM4", "DM5", "DM6", "DM7", "DM8",
                                                        "DM9", "DM10", "DM11", "DM12", "DM13", "DM14", "DM15", "DM16" };
        /// <summary>処理結果mkb</summary>
        protected readonly string[] HEADER_RESULT_MKB = { "MK2Result", "MK3Result", "MK4Result" };
        /// <summary>処理結果dmb</summary>
        protected readonly string[] HEADER_RESULT_DMB = { "DM2Result", "DM3Result", "DM4Result", "DM5Result", "DM6Result", "DM7Result", 
                                                      "DM8Result", "DM9Result", "DM10Result", "DM11Result", "DM12Result", "DM13Result",
                                                      "DM14Result", "DM15Result", "DM16Result" };
        /// <summary>ﾊﾞｰｼﾞｮﾝ情報mkb</summary>
        protected readonly string[] HEADER_SYSINFO_MKB = { "MK2", "MK3", "MK4" };
        /// <summary>ﾊﾞｰｼﾞｮﾝ情報dmb</summary>
        protected readonly string[] HEADER_SYSINFO_DMB = { "DM2", "DM3", "DM4", "DM5", "DM6", "DM7", "DM8",
                                                        "DM9", "DM10", "DM11", "DM12", "DM13", "DM14", "DM15", "DM16" };

        #endregion
        #region ﾌｨｰﾙﾄﾞ
        /// <summary>文字ｺｰﾄﾞ</summary>
        protected static readonly System.Text.Encoding ENCODE = System.Text.Encoding.ASCII;
        #endregion
    }
}
