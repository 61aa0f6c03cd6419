/*
 * Defines the frame format and the base class for all packets. A frame is STX, a three-character
 * command, optional data, ETX and a one-byte BCC. CreateRawPacket builds a frame;
 * CreateFromReceivePacket checks a frame's length, picks a subclass by command and lets that
 * subclass fill properties from the data. Subclass constructors set Cmd, CmdType, Data and Timeout
 * and add expected replies through RecvWaitPacks, which also appends codes common to the CmdType,
 * so CmdType must be set first. Helpers map bytes to characters one to one, compute CRC-32
 * trailers and render frames as hex for logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;

namespace CommLib
{
    /// <summary>
    /// 電文処理 クラス 
    /// ※ベースクラス
    /// </summary>
    public abstract class Packet
    {
        #region 定数群

        #region パケット定数
	    /// <summary>
	    /// Frame delimiters: every built frame starts with STX (0x02) and ends with ETX (0x03)
	    /// followed by the BCC byte.
	    /// </summary>
	    internal const byte STX = 0x02;
	    internal const byte ETX	= 0x03;
	    /// <summary>
	    /// ACK and NAK are single-byte replies outside the framed format; SettingCmd_Other maps
	    /// them to log text.
	    /// </summary>
	    internal const byte ACK = 0x06;
	    internal const byte NAK = 0x15;
        #endregion

        #region 管理電文定数

	    /// <summary>
	    /// Neither INI nor END has a case in CreateFromReceivePacket, so a received frame with
	    /// either command gives null.
	    /// </summary>
	    public const string INI				= "INI";
        public const string END             = "END";

        #endregion

        #region 系統定数

	    /// <summary>
	    /// Only LAA, the reply code, has a case in CreateFromReceivePacket; SettingCmd lists LAR
	    /// and LAW as outgoing.
	    /// </summary>
	    public const string LAR	= "LAR";
	    public const string LAW	= "LAW";
	    public const string LAA	= "LAA";

        #endregion

        #region 管理人定数

	    /// <summary>
	    /// Of these three, only MAA has a case in CreateFromReceivePacket, producing PackMAA.
	    /// </summary>
	    public const string MAR	= "MAR";
	    public const string MAW	= "MAW";
	    public const string MAA	= "MAA";

        #endregion

        #region アクセスコード定数

	    /// <summary>
	    /// KPA is the one code in this group that CreateFromReceivePacket turns into a packet.
	    /// </summary>
	    public const string KPR	= "KPR";
	    public const string KPW	= "KPW";
	    public const string KPD	= "KPD";
	    public const string KPA	= "KPA";

        #endregion

        #region 居住者情報定数

	    /// <summary>
	    /// RSA is the one code in this group that CreateFromReceivePacket turns into a packet.
	    /// </summary>
	    public const string RSR	= "RSR";
	    public const string RSW = "RSW";
        public const string RSD = "RSD";
        public const string RSA = "RSA";

        #endregion

        #region タイマー定数

	    public const string TMR	= "TMR";
        public const string TMW = "TMW";
        public const string TMA = "TMA";
	    
        #endregion

        #region 表示内容設定定数

	    public const string MGR	= "MGR";
	    public const string MGW = "MGW";
        public const string MGA = "MGA";
	    
        #endregion

        #region 情報連続要求定数

	    public const string RLS	= "RLS";
	    public const string RSS	= "RSS";
	    public const string KPS	= "KPS";

        #endregion

        #region 居住者情報連続書込定数

	    public const string RWS	= "RWS";
	    public const string RWE	= "RWE";

        #endregion

        #region その他、応答系定数

	    /// <summary>
	    /// MER, NOT and ERR are received replies; RecvWaitCommonPacks adds NOT to Read waits, ERR
	    /// to Write waits and MER to every wait.
	    /// </summary>
	    public const string CLR	= "CLR";
	    public const string MER	= "MER";
	    public const string NOT	= "NOT";
	    public const string ERR	= "ERR";

        #endregion

        #region 書込み開始電文

        /// <summary>
        /// EOK and EER are the received write outcomes that RecvWaitCommonPacks adds to every Write
        /// wait list; BCX is the reply PackBCK waits for.
        /// </summary>
        public const string EOK	= "EOK";
	    public const string EER	= "EER";
	    public const string BCK	= "BCK";
	    public const string BCX	= "BCX";
	    public const string RER	= "RER";
	    public const string REW	= "REW";
	    public const string REA	= "REA";
	    public const string ELR	= "ELR";
	    public const string ELW	= "ELW";
        public const string ELA	= "ELA";

        #endregion

        #region エレベータ制御要求定数

	    /// <summary>
	    /// A received ECA frame becomes PackECA, whose payload is read as sixteen 0/1 flags.
	    /// </summary>
	    public const string ECR	= "ECR";
	    public const string ECA	= "ECA";

        #endregion

        #region 暗証番号禁則コード定数

	    /// <summary>
	    /// PackDKK sends DKK and waits for DKX, which is parsed into PackDKX.
	    /// </summary>
	    public const string DKK	= "DKK";
	    public const string DKX	= "DKX";
	    
        #endregion

        #region アクセスコード桁数設定定数

	    public const string KNR	= "KNR";
	    public const string KNW	= "KNW";
        public const string KNA = "KNA";

        #endregion

        #region 廊下管理人定数
        /// <summary>
        /// SettingCmd lists MR2 and MW2 as outgoing; MA2 is parsed into PackMA2.
        /// </summary>
        public const string MR2 = "MR2";
        public const string MW2 = "MW2";
        public const string MA2 = "MA2";
        #endregion

        #region アクセスコード桁数設定定数(アクセスコード連続配信用)
	    public const string KR2	= "KR2";
	    public const string KW2	= "KW2";
	    public const string KD2	= "KD2";
	    public const string KA2	= "KA2";
        #endregion

        #region アクセスコード連続配信用定数(アクセスコード連続配信用)
        /// <summary>
        /// RA2 is parsed into PackRA2; SettingCmd lists RW2 as an outgoing write.
        /// </summary>
        public const string RR2 = "RR2";
        public const string RW2 = "RW2";
        public const string RD2 = "RD2";
        public const string RA2 = "RA2";
        #endregion

        #region アクセスコード連続配信用定数
	    /// <summary>
	    /// SettingCmd lists PS2 as a request for consecutive AccessCode reads, and SS2 and LS2 for
	    /// ResidenceInfo without and with LinkID.
	    /// </summary>
	    public const string LS2	= "LS2";
	    public const string SS2	= "SS2";
	    public const string PS2	= "PS2";
        #endregion

        #region 居住者情報連続配信定数(新)
        public const string WS2 = "WS2";
        public const string WE2 = "WE2";
        #endregion

        #region 待受画面画像設定定数
	    /// <summary>
	    /// Of the picture codes, JPR, JPT and JPF are received and parsed; CreateRawPacket sends
	    /// JPD data ASCII-encoded, and ToHexArrayStrting shows it as "(Image data)".
	    /// </summary>
	    public const string JPS	= "JPS";
	    public const string JPD	= "JPD";
	    public const string JPR	= "JPR";
	    public const string JPE	= "JPE";
	    public const string JPT	= "JPT";
        public const string JPF = "JPF";

        #endregion

	    /// <summary>
	    /// STA and STE are parsed when received; STR is the outgoing request.
	    /// </summary>
	    public const string STR = "STR";
	    public const string STW = "STW";
	    public const string STA = "STA";
	    public const string STE = "STE";
        /// <summary>
        /// PackAUT sends AUT with the caller's code as data.
        /// </summary>
        public const string AUT = "AUT";

        /// <summary>
        /// In SettingCmd, SWS and SWE bracket the station setting writes.
        /// </summary>
        public const string SWS = "SWS";
        public const string SWE = "SWE";

        /// <summary>
        /// NGK is sent; NGT is received and parsed into PackNGT.
        /// </summary>
        public const string NGK = "NGK";
        public const string NGT = "NGT";

        public const string MNW = "MNW";
        public const string MNR = "MNR";
        public const string MNA = "MNA";

        public const string CAW = "CAW";
        public const string CAR = "CAR";
        public const string CAA = "CAA";

        public const string CNW = "CNW";
        public const string CNR = "CNR";
        public const string CNA = "CNA";


        #region KeyTypeUnit操作用定数

        /// <summary>
        /// KWS and KWE bracket access-code writes; QLW writes the quick list, and QLR reads it back
        /// as QLA, parsed into four integers.
        /// </summary>
        public const string KWS = "KWS";
        public const string KWE = "KWE";

        public const string QLW = "QLW";
        public const string QLR = "QLR";
        public const string QLA = "QLA";


        /// <summary>
        /// Each of the BWS, EWS and MWS groups has start and end packets around the writes (BIW,
        /// EIW, MIW). Each also has a read (BRS, ERS, MRS) whose constructor waits for BIA, EIA or
        /// MIA.
        /// </summary>
        public const string BWS = "BWS";
        public const string BWE = "BWE";
        public const string BIW = "BIW";
        public const string BRS = "BRS";
        public const string BIA = "BIA";

        public const string EWS = "EWS";
        public const string EWE = "EWE";
        public const string EIW = "EIW";
        public const string ERS = "ERS";
        public const string EIA = "EIA";

        public const string MWS = "MWS";
        public const string MWE = "MWE";
        public const string MIW = "MIW";
        public const string MRS = "MRS";
        public const string MIA = "MIA";

        /// <summary>
        /// SIA is parsed into PackSIA; SettingCmd lists SIW and SIR as outgoing.
        /// </summary>
        public const string SIW = "SIW";
        public const string SIR = "SIR";
        public const string SIA = "SIA";


        #endregion



        /// <summary>
        /// 電文送信時の区切り文字
        /// </summary>
        /// <remarks>
        /// 複数宛先を指定する時に使用
        /// </remarks>
        public const char SEPALATER = ';';

        // パケットサイズ取得用定数
        private const int CMD_SIZE = 3;
        /// <summary>
        /// MIN_SIZE 6 is STX + three command bytes + ETX + BCC, a frame with no data; MAX_SIZE 166
        /// therefore allows up to 160 data bytes.
        /// </summary>
        private const int MIN_SIZE = 6;
        private const int MAX_SIZE = 166;

        /// <summary>
        /// Subclass constructors copy these wait values into Timeout; e.g. reads use 1500 and
        /// writes 20000, and packets that set none keep 0.
        /// </summary>
        internal const int WAIT_TIME_WRITE = 20000;
        internal const int WAIT_TIME_READ = 1500;
        internal const int WAIT_TIME_NGK = 2000;
        internal const int WAIT_TIME_INI = 3000;

        #endregion

        #region 列挙体群

        /// <summary>
        /// Response列挙体
        /// </summary>
        public enum eRes
        {
            /// <summary>
            /// 正常受信
            /// </summary>
            OK,

            /// <summary>
            /// 異常受信
            /// </summary>
            NG,

            /// <summary>
            /// 受信タイムアウト
            /// </summary>
            Timeout,

            DataErr,

            Disconnect,

            /// <summary>
            /// 内容不明
            /// </summary>
            Unknown,
        }


        /// <summary>
        /// Decides which shared replies RecvWaitCommonPacks adds: NOT for Read; EOK, EER and ERR
        /// for Write; only MER for Ans and Other.
        /// </summary>
        public enum eCmdType
        {
            /// <summary>
            /// As the first member, Ans is the value m_CmdType holds until a constructor sets
            /// CmdType.
            /// </summary>
            Ans,

            Read,

            Write,

            Other,
        }

        /// <summary>
        /// 弁別符号
        /// </summary>
        public enum eDiscriminateCode
        {
            /// <summary>
            /// 掲示用
            /// </summary>
            WGH = 0,
        }

        /// <summary>
        /// 言語モード
        /// </summary>
        public enum eLangMode
        {
            /// <summary>
            /// ENG
            /// </summary>
            ENG = 0,

            /// <summary>
            /// FRA
            /// </summary>
            FRA,

            /// <summary>
            /// DUT
            /// </summary>
            DUT,

            /// <summary>
            /// SPA
            /// </summary>
            SPA,

            /// <summary>
            /// GER
            /// </summary>
            GER,

            /// <summary>
            /// NOR
            /// </summary>
            NOR,

            /// <summary>
            /// ITA
            /// </summary>
            ITA,

            /// <summary>
            /// TUR
            /// </summary>
            TUR,

            /// <summary>
            /// FIN
            /// </summary>
            FIN,
        }

        /// <summary>
        /// タイマー番号
        /// </summary>
        public enum eTimerNum
        {
            /// <summary>
            /// KEYタイマー
            /// </summary>
            KEY = 0,

            /// <summary>
            /// PRGタイマー
            /// </summary>
            PRG,

            /// <summary>
            /// CALタイマー
            /// </summary>
            CAL,

            /// <summary>
            /// SCLタイマー
            /// </summary>
            SCL,

        }

        /// <summary>
        /// 表示文計パラメーター("SDN,SDYはDefaultのみ使用")
        /// </summary>
        public enum eTerminalParam
        {

            /// <summary>
            /// Values count up from 0 in declaration order, so SMR is 6, SDN 7, SDY 8 and SDP 22.
            /// </summary>
            SMY  = 0,	// 5 文字   #
            SMH,		// 5 文字   #
            SMS,		// 5 文字   #
            SMK,		// 5 文字   #
            SMC,		// 5 文字   #
            SMO,		// 5 文字   #
            SMR,		// 5 文字   #

            SDN,	    // 5 文字    # Default
            SDY,	    // 5 文字    # Default

            SDR,	    // 2 文字
            SDD,	    // 2 文字
            SDG,	    // 2 文字
            SDM,	    // 3 文字
            SDC,	    // 2 文字
            SDL,	    // 2 文字
            SDK,	    // 2 文字
            SDZ,	    // 2 文字
            SDV,	    // 2 文字
            SDB,	    // 2 文字
            SNB,	    // 2 文字
            SDE,	    // 2 文字
            SDS,	    // 2 文字
            SDP,	    // 2 文字

        }

        #endregion


        #region メンバ変数
        /// <summary>
        /// Defaults: empty Cmd and Data, an empty Raw array, and Timeout 0, since new int() is 0.
        /// </summary>
        private string m_Cmd = "";
        private string m_Data = "";
        private byte[] m_Raw = new byte[] { };

        private int m_Timeout = new int();

        /// <summary>
        /// Per-instance list of expected reply codes; it only grows, both through subclass Add
        /// calls and through the RecvWaitPacks getter.
        /// </summary>
        private List<string> m_RecvWaitPacks = new List<string>();
        private Packet.eCmdType m_CmdType;	

        #endregion


        /// <summary>
        /// 文字エンコーディング
        /// </summary>
        protected static readonly Encoding ENCODE = Encoding.GetEncoding(932);


        /// <summary>
        /// コマンド一覧辞書
        /// </summary>
        public static readonly Dictionary<string, string> SettingCmd = new Dictionary<string, string>()
                                          {	{INI, "[OUT][REQUEST :Initialize]"},
                                            {NGK, "[OUT][REQUEST :Station Info]"},
                                            {NGT, "[IN ][RESPONSE:Station Info]"},

                                            {AUT, "[OUT][REQUEST :Authentication]"},

				                            {END, "[OUT][[[End the communication]]]"},

				                            {SWS, "[OUT][SEND START:Station settings]"},
				                            {SIW, "[OUT][WRITE:Self Building Info]"},
				                            {LAW, "[OUT][WRITE:Lang Mode]"},
				                            {MW2, "[OUT][WRITE:PinCode of Manager]"},
				                            {MNW, "[OUT][WRITE:NfcTagId of Manager]"},
				                            {CAW, "[OUT][WRITE:PinCode of Contractor]"},
				                            {CNW, "[OUT][WRITE:NfcTagId of Contractor]"},
				                            {TMW, "[OUT][WRITE:Timer]"},
				                            {MGW, "[OUT][WRITE:Greeting Message]"},
				                            {KNW, "[OUT][WRITE:AccessCode(PinCode) Digit]"},
				                            {QLW, "[OUT][WRITE:QuickList]"},
				                            {STW, "[OUT][WRITE:StationSetting]"},
				                            {SWE, "[OUT][SEND END  :Station settings]"},

				                            {KWS, "[OUT][SEND START:AccessCode settings]"},
				                            {KW2, "[OUT][WRITE:AccessCode]"},
				                            {KWE, "[OUT][SEND END  :AccessCode settings]"},

				                            {WS2, "[OUT][SEND START:ResidenceInfo settings]"},
				                            {RW2, "[OUT][WRITE:Residence Info]"},
				                            {WE2, "[OUT][SEND END  :ResidenceInfo settings]"},

				                            {BWS, "[OUT][SEND START:BuildingInfo settings]"},
				                            {BIW, "[OUT][WRITE:Building Info]"},
				                            {BWE, "[OUT][SEND END  :Station settings]"},

				                            {EWS, "[OUT][SEND START:EntranceInfo settings]"},
				                            {EIW, "[OUT][WRITE:Entrance Info]"},
				                            {EWE, "[OUT][SEND END  :EntranceInfo settings]"},

				                            {MWS, "[OUT][SEND START:GuardStation settings]"},
				                            {MIW, "[OUT][WRITE:GuardStaion Info]"},
				                            {MWE, "[OUT][SEND END  :GuardStation settings]"},

				                            {REW, "[OUT][WRITE:Lift2(Elevator-Residence)]"},
				                            {ELW, "[OUT][WRITE:Lift1(ElevatorSetting)]"},

				                            {JPS, "[OUT][SEND START:Send Pictuer of Stand by Screen]"},
				                            {JPD, "[OUT][WRITE:Part of the picture]"},
				                            {JPR, "[IN ][RESPONSE:Part of the picture Reception end] "},
				                            {JPE, "[OUT][SEND END  :Send Pictuer of Stand by Screen]"},
				                            {JPT, "[IN ][RESPONSE:Picture transmission success]"},
				                            {JPF, "[IN ][RESPONSE:Picture transmission failure]"},

				                            {LAR, "[OUT][REQUEST :Lang Mode] "},
				                            {LAA, "[IN ][RESPONSE:Lang Mode] "},
				                            {MR2, "[OUT][REQUEST :PinCode of Manager] "},
				                            {MA2, "[IN ][RESPONSE:PinCode of Manager] "},
				                            {MNR, "[OUT][REQUEST :NfcTagId of Manager] "},
				                            {MNA, "[IN ][RESPONSE:NfcTagId of Manager] "},
				                            {CAR, "[OUT][REQUEST :PinCode of Contractor] "},
				                            {CAA, "[IN ][RESPONSE:PinCode of Contractor] "},
				                            {CNR, "[REQUEST  :NfcTagId of Contractor] "},
				                            {CNA, "[IN ][RESPONSE:NfcTagId of Contractor] "},
				                            {TMR, "[OUT][REQUEST :Timer]"},
				                            {TMA, "[IN ][RESPONSE:Timer] "},
				                            {MGR, "[OUT][REQUEST :Greeting Message]"},
				                            {MGA, "[IN ][RESPONSE:Greeting Message] "},
                                            {KNR, "[OUT][REQUEST :AccessCode(PinCode) Digit]"},
				                            {KNA, "[IN ][RESPONSE:AccessCode(PinCode) Digit] "},
				                            {PS2, "[OUT][REQUEST :Consecutive reading of AccessCode]"},
				                            {KA2, "[IN ][RESPONSE:AccessCode]"},
				                            {SS2, "[OUT][REQUEST :Consecutive reading of ResidenceInfo(No LinkID)]"},
				                            {LS2, "[OUT][REQUEST :Consecutive reading of ResidenceInfo(With LinkID)]"},
				                            {RA2, "[IN ][RESPONSE:ResidenceInfo]"},
                                            {QLR, "[OUT][REQUEST :Quick List]"},
				                            {QLA, "[IN ][RESPONSE:Quick List]"},


				                            {STR, "[OUT][REQUEST :Consecutive reading of StationSetting]"},
				                            {STA, "[IN ][RESPONSE:StationSetting]"},
				                            {STE, "[IN ][RESPONSE: End Consecutive reading of StationSetting]"},

				                            {BRS, "[OUT][REQUEST :Consecutive reading of BuildingInfo]"},
				                            {BIA, "[IN ][RESPONSE:BuildingInfo]"},

				                            {ERS, "[OUT][REQUEST :Consecutive reading of EntranceInfo]"},
				                            {EIA, "[IN ][RESPONSE:EntranceInfo]"},

				                            {MRS, "[OUT][REQUEST :Consecutive reading of GuardStationInfo]"},
				                            {MIA, "[IN ][RESPONSE:EntranceInfo]"},

				                            {SIR, "[OUT][REQUEST :Own building ID]"},
				                            {SIA, "[IN ][RESPONSE:Own building ID]"},


				                            {RER, "[OUT][REQUEST :Lift2(Elevator-Residence)]"},
				                            {REA, "[IN ][RESPONSE:Lift2(Elevator-Residence)]"},

				                            {ELR, "[OUT][REQUEST :Lift1(ElevatorSetting)]"},
				                            {ELA, "[IN ][RESPONSE:Lift1(ElevatorSetting)]"},

				                            {EOK, "[IN ][RESPONSE:Writing in completion]"},
				                            {NOT, "[IN ][RESPONSE:No Data Available(End of Data)]"},
				                            {MER, "[IN ][RESPONSE:Mode abnormality]"},
				                            {ERR, "[IN ][RESPONSE:Registration data abnormality]"},
				                            {EER, "[IN ][RESPONSE:Write anomaly]"}
			                            };

        /// <summary>
        /// その他コマンド一覧辞書
        /// </summary>
        public static readonly Dictionary<byte, string> SettingCmd_Other = new Dictionary<byte, string>()
                                                {	{ACK, "[RESPONSE:ACK]"},
                                                    {NAK, "[RESPONSE:NAK]"}
                                                };

        /// <summary>
        /// データ
        /// </summary>
        internal string Data
        {
            // For received packets this is the payload with trailing NULs trimmed; for outgoing
            // ones it is the text the subclass constructor built, fields joined by SEPALATER.
            get { return m_Data; }
            set { m_Data = value; }
        }

        /// <summary>
        /// 生電文
        /// </summary>
        internal byte[] Raw
        {
            // For received packets, the complete frame from STX to BCC, stored as received.
            get { return m_Raw; }
            set { m_Raw = value; }
        }

        /// <summary>
        /// 応答待ち時間
        /// </summary>
        public int Timeout
        {
            // Subclasses set this in their constructors; any that never set it report 0.
            get { return m_Timeout; }
            protected set { m_Timeout = value; }
        }

        /// <summary>
        /// コマンド
        /// </summary>
        public string Cmd
        {
            get { return m_Cmd; }
            protected set { m_Cmd = value; }
        }

        /// <summary>
        /// 待受パケット
        /// </summary>
        /// <remarks>
        /// 取得時に共通の待受パケットを追加する
        /// 　Readの時：NOT
        /// 　Write時：EOK、EER、ERR
        /// 　共通：MER
        /// </remarks>
        public List<string> RecvWaitPacks
        {
            // Each get appends the common codes for the current CmdType and then returns the same
            // list, so CmdType must already be set, and repeated reads add those codes again. E.g.
            // PackAUT's two Add calls leave NOT, MER, EOK, NOT, MER, NOT.
            get
            {
                m_RecvWaitPacks.AddRange(RecvWaitCommonPacks());
                return m_RecvWaitPacks;
            }
        }

        /// <summary>
        /// 受信待機パケットのリストを取得する
        /// </summary>
        /// <returns>返却するパケットのリスト</returns>
        private List<string> RecvWaitCommonPacks()
        {
            // A fresh list on each call, so these common codes are not shared between packets.
            List<string> packet = new List<string>();

            if (CmdType == eCmdType.Read)
            {
                packet.Add(NOT);
            }
            else if (CmdType == eCmdType.Write)
            {
                packet.Add(EOK);
                packet.Add(EER);
                packet.Add(ERR);
            }

            // MER is added for every CmdType, including Ans and Other.
            packet.Add(MER);

            return packet;
        }

        /// <summary>
        /// コマンド種別
        /// </summary>
        public Packet.eCmdType CmdType
        {
            // The value set here before the first RecvWaitPacks access decides which shared codes
            // that access appends.
            get { return m_CmdType; }
            protected set { m_CmdType = value; }
        }


        #region コンストラクタ群

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected Packet()
        {
        }
        #endregion

        #region データ解析パブリックメソッド

        /// <summary>
        /// 受信電文から応答パケット作成
        /// </summary>
        /// <param name="rawPacket">受信電文</param>
        /// <returns>応答パケット(未知のコマンドはnull)</returns>
        internal static Packet CreateFromReceivePacket(byte[] rawPacket)
	    {
		    //**********************************
		    // 電文から、ステータスコードと送信データを取得
		    //**********************************
		    if ((rawPacket.Length < MIN_SIZE) || (rawPacket.Length > MAX_SIZE))
            {
                // E.g. a 5-byte frame, shorter than STX + command + ETX + BCC, or a 167-byte one
                // lands here; a null array throws on Length before this check.
                throw new Exception(string.Format("パケットのサイズ[{0}]は、小さ過ぎか、大き過ぎです。", rawPacket.Length));
            }

		    // コマンド取得
		    string cmd		= GetString(rawPacket, 1, CMD_SIZE);

            // データ取得
		    string data		= String.Empty;
		    // Data starts at offset 4 and excludes ETX and BCC; e.g. a 10-byte frame has 4 data
		    // bytes at offsets 4 to 7.
		    int dataSize	= rawPacket.Length - MIN_SIZE;
		    if(0 < dataSize) data = GetString(rawPacket, CMD_SIZE + 1, dataSize);
		    else data = String.Empty;

            Packet retPackage = null;
            //**********************************
		    // 返信パケット作成
		    //**********************************
		    switch(cmd)
		    {
			    // 系統モード読出応答
		    case LAA:			retPackage = new PackLAA();		break;
			    // 管理人PIN読出応答
			    // 管理人IDm読出応答
		    case MAA:			retPackage = new PackMAA();		break;
			    // アクセスコード読出応答
		    case KPA:			retPackage = new PackKPA();		break;
			    // 居住者情報読出応答
		    case RSA:			retPackage = new PackRSA();		break;
			    // タイマー読出応答
		    case TMA:			retPackage = new PackTMA();		break;
			    // 表示内容読出応答
		    case MGA:			retPackage = new PackMGA();		break;
			    // モード異常
		    case MER:			retPackage = new PackMER();		break;
                // データなし
		    case NOT:			retPackage = new PackNOT();		break;
			    // 登録データ異常
		    case ERR:			retPackage = new PackERR();		break;
			    // 書込み完了応答
		    case EOK:			retPackage = new PackEOK();		break;
			    // 書込み異常
		    case EER:			retPackage = new PackEER();		break;
			    // ブロードキャストクエスチョン
		    case BCX:			retPackage = new PackBCX();		break;
                // Lift2(エレベータ-居住者)読出応答
		    case REA:			retPackage = new PackREA();		break;
			    // Lift1(エレベータ設定)読出応答
		    case ELA:			retPackage = new PackELA();		break;
                // エレベータ制御応答
		    case ECA:			retPackage = new PackECA();		break;
			    // 暗証番号禁則文字応答
		    case DKX:			retPackage = new PackDKX();		break;
                // アクセスコード桁数設定応答
		    case KNA:			retPackage = new PackKNA();		break;
                // 管理人PIN読出応答
		    case MA2:			retPackage = new PackMA2();		break;
                // アクセスコード設定応答
		    case KA2:			retPackage = new PackKA2();		break;
			    // 居住者情報応答
		    case RA2:			retPackage = new PackRA2();		break;
			    // 待受画面画像設定応答（単独）
		    case JPR:			retPackage = new PackJPR();		break;
		    case JPT:			retPackage = new PackJPT();		break;
		    case JPF:			retPackage = new PackJPF();		break;

		    case STA:			retPackage = new PackSTA();		break;
		    case STE:			retPackage = new PackSTE();		break;


		    case NGT:			retPackage = new PackNGT();		break;

		    case CAA:			retPackage = new PackCAA();		break;
		    case CNA:			retPackage = new PackCNA();		break;

                // KeyTypeUnit操作用応答
		    case MNA:			retPackage = new PackMNA();		break;
		    case QLA:			retPackage = new PackQLA();		break;
		    case BIA:			retPackage = new PackBIA();		break;
		    case EIA:			retPackage = new PackEIA();		break;
		    case MIA:			retPackage = new PackMIA();		break;
		    case SIA:			retPackage = new PackSIA();		break;


		    // An unknown command returns null before Data and Raw are set, so callers must check
		    // for null.
		    default: return null;
		    }

		    // Data中の無効文字をトリム
		    data = data.TrimEnd('\0');
		    // トリムしたDataを設定
		    retPackage.Data = data;
		    retPackage.Raw = rawPacket;

            // DataからPropertyを自動セット
            try
            {
                // Any exception from a subclass parse is swallowed, so a malformed payload still
                // returns a packet whose properties are only partly set; Data and Raw are filled
                // by then.
                retPackage.SetPropertyFromData(data);
            }
            catch
            {
                // DataからPropertyを自動セット失敗時は
                // どうしようもないので無視
            }

		    return retPackage;
	    }

        /// <summary>
        /// DataからPropertyを自動セット
        /// </summary>
        /// <remarks>
        /// 各応答クラス用にオーバーライドして使用する
        /// 無い場合は何もしない
        /// </remarks>
        /// <param name="data">応答のData文字列</param>
        protected abstract void SetPropertyFromData(string data);

        /// <summary>
        /// 生電文作成
        /// </summary>
        /// <returns>電文</returns>
        internal static byte[] CreateRawPacket(string cmd, string data)
	    {
		    // 電文作成

            List<byte> packetList = new List<byte>();

            // Frame: STX, command bytes, data, ETX, then BCC over all preceding bytes including
            // STX and ETX. E.g. "CLR" with empty data gives 02 43 4C 52 03 E6, since
            // 0x02+0x43+0x4C+0x52+0x03 is 230.
            packetList.Add(STX);
            packetList.AddRange(GetBytes(cmd));

            // JPD data goes through Encoding.ASCII, which turns any char above 0x7F into '?';
            // other data keeps each char's low byte via GetBytes.
            if (cmd.Equals(Packet.JPD))
            {
                packetList.AddRange(Encoding.ASCII.GetBytes(data));
            }
            else
            {
                packetList.AddRange(GetBytes(data));
            }

            packetList.Add(ETX);
            // ToArray copies everything added so far, so the checksum covers STX through ETX but
            // not itself.
            packetList.Add(CalcBCC(packetList.ToArray()));

            return packetList.ToArray();
	    }

        /// <summary>
        /// Appends the four CRC-32 bytes of data directly after it, most significant byte first,
        /// with no STX/ETX framing.
        /// </summary>
        internal static byte[] CreateRawPacketWithCrc(byte[] data)
        {
            List<byte> packetList = new List<byte>();

            packetList.AddRange(data);
            packetList.AddRange(GetCrc32(data));

            return packetList.ToArray();
        }

        /// <summary>
        /// Bitwise reflected CRC-32: start at 0xFFFFFFFF, feed each byte least significant bit
        /// first, XOR with 0xEDB88320 whenever a 1 is shifted out, then invert. An empty array
        /// leaves 0xFFFFFFFF, which inverts to four zero bytes.
        /// </summary>
        private static byte[] GetCrc32(byte[] data)
        {
            byte crc0;
            byte crc1;
            byte crc2;
            byte crc3;

            byte[] retValue = new byte[4];
            uint crc = 0xFFFFFFFF;

            for (var i = 0; i < data.Length; i++)
            {
                for (var j = 0; j < 8; j++)
                {
                    // >> binds tighter than &, so this tests bit j of the byte, from bit 0 upward.
                    if ((data[i] >> j & 1) != 0)
                    {
                        crc = crc ^ 1;
                    }

                    uint r = crc & 1;

                    crc = crc >> 1;

                    if (r != 0)
                    {
                        crc = crc ^ 0xEDB88320;
                    }
                }
            }

            /*
	         *  Step 3.
	         *  (NOT)
	         *  最終的に、反転する。
             *  
             *  4バイトに分解する。
	         */
	        crc = ~crc;

	        // Split big-endian: a CRC of 0x12345678 comes out as 12 34 56 78.
	        crc0 = (byte)((crc & 0xFF000000) >> 24);
	        crc1 = (byte)((crc & 0x00FF0000) >> 16);
	        crc2 = (byte)((crc & 0x0000FF00) >> 8);
	        crc3 = (byte)( crc & 0x000000FF);

	        retValue[0] = crc0;
	        retValue[1] = crc1;
	        retValue[2] = crc2;
	        retValue[3] = crc3;

	        return retValue;
        }

        /// <summary>
        /// 生電文作成
        /// </summary>
        /// <returns>電文</returns>
        internal static byte[] CreateRawPacket(string cmd, byte[] data)
        {
            // 電文作成

            List<byte> packetList = new List<byte>();

            // Same framing as the string overload, but the data bytes are copied as given, with no
            // character conversion.
            packetList.Add(STX);
            packetList.AddRange(GetBytes(cmd));
            packetList.AddRange(data);
            packetList.Add(ETX);
            packetList.Add(CalcBCC(packetList.ToArray()));

            return packetList.ToArray();
        }

        /// <summary>
        /// BCC用値計算
        /// </summary>
        /// <param name="data">計算対象データ</param>
        internal static Byte CalcBCC(byte[] data)
	    {
		    // The sum is kept in a uint, which only overflows past about 16 million bytes.
		    // BitConverter.GetBytes(uint)[0] is the low byte on little-endian machines, making the
		    // result the sum modulo 256; e.g. a sum of 0x1F3 gives BCC 0xF3.
		    uint tmpByte = 0;

            // 合計BCCKEYを計算
            foreach (byte writeByte in data)
            {
                tmpByte += writeByte;
            }

            // 合計値の下位1バイトを返却
            return BitConverter.GetBytes(tmpByte)[0];
	    }

        /// <summary>
        /// 電文を16進数に変換
        /// </summary>
        /// <param name="dataArray">変換するバイト配列</param>
        /// <returns>16進数配列(string)</returns>
        public static string ToHexArrayStrting(Byte[] dataArray)
        {
            // 元データ取得
            try
            {
                // The result is space-separated hex for every byte, a tab, then the command and
                // data decoded as text; e.g. an empty CLR frame gives "02 43 4C 52 03 E6", a tab,
                // then "cmd:CLR data:".
                string writeArrayString = "";
                string cmd = "";
                string data = "";
                int dataSize = 0;

                for (int cnt = 0; cnt < dataArray.Length; cnt++)
                {
                    // X2 gives two uppercase hex digits per byte, e.g. 10 becomes 0A.
                    writeArrayString += dataArray[cnt].ToString("X2");
                    if (cnt < (dataArray.Length - 1))
                    {
                        writeArrayString += " ";
                    }
                }
                // For frames under 6 bytes, dataSize is zero or negative, so data stays empty;
                // under 4 bytes the command read throws and the catch below returns the error
                // text.
                dataSize = dataArray.Length - Packet.MIN_SIZE;
                cmd = GetString(dataArray, 1, Packet.CMD_SIZE);
                if (0 < dataSize)
                {
                    // In the log line, JPD payloads are replaced by a placeholder rather than
                    // printed.
                    if (cmd.Equals(Packet.JPD))
                    {
                        data = "(Image data)";
                    }
                    else
                    {
                        data = Packet.GetString(dataArray, Packet.CMD_SIZE + 1, dataSize);
                    }
                }
                writeArrayString += "\t" + string.Format("cmd:{0} data:{1}", cmd, data);
                return writeArrayString;
            }
            catch (Exception)
            {

                // Any failure, including a null array, ends here instead of throwing.
                return "(Packet convert to Hex Error.)";
            }
        }

        /// <summary>
        /// LinkIDの配列から空と"0000"を除いた書込むデータを取り出す。
        /// </summary>
        public static List<string> GetLinkWriteData(string[] linkArray)
        {
            List<string> linkArrayList = new List<string>();

            for (int cnt = 0; cnt < linkArray.Length; cnt++)
            {
                // Keeps order and duplicates; e.g. {"0012", "", null, "0000", "0345"} gives
                // ["0012", "0345"]. A null array itself throws on Length.
                if ((!string.IsNullOrEmpty(linkArray[cnt])) && (!linkArray[cnt].Equals("0000")))
                {
                    linkArrayList.Add(linkArray[cnt]);
                }
            }
            return linkArrayList;
        }

        #endregion

        #region その他個別メソッド

        #region 公用メソッド

        /// <summary>
        /// byte配列をstringに変換
        /// </summary>
        /// <param name="data">byte配列</param>
        /// <param name="start">
        /// 変換を開始する用データ上のオフセット
        /// 先頭を0とする
        /// </param>
        /// <param name="length">文字列として取出す部分の長さ</param>
        /// <returns>byteを文字列に変換したもの</returns>
        internal static string GetString(byte[] data, int start, int length)
        {
            // Each byte becomes the char with the same code, so ENCODE is not used and multi-byte
            // text stays as separate chars; a range past the array end throws.
            string retStr = "";
            for (int i = start; i < start + length; i++)
            {
                retStr += (char)data[i];
            }

            return retStr;
        }

        /// <summary>
        /// stringをbyte配列に変換
        /// </summary>
        internal static byte[] GetBytes(string data)
        {
            List<byte> retBytesList = new List<byte>();

            foreach (char charByte in data.ToCharArray())
            {
                // Keeps only the low 8 bits of each UTF-16 char, so this reverses GetString only
                // for chars up to 0xFF; e.g. U+3042 becomes 0x42.
                retBytesList.Add((Byte)(charByte & 0xFF));
            }

            return retBytesList.ToArray();
        }

        #endregion

        #endregion
    }
}
