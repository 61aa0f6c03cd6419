using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommLib;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// LAN communication with an MCX over CommLib.CommLan: transfers of setting files, the MCX's
    /// date and time, and the station search.
    /// </summary>
    public class LanComm : CommCommon
    {
        /// <summary>IP version a search is made with.</summary>
        public enum eIpVer
        {
            IPv4,
            IPv6
        }

        /// <summary>One station found by SearchStation.</summary>
        public class SearchResult
        {
            public int McxId { get; private set; }
            public string IpAddress { get; private set; }
            public string MacAddress { get; private set; }
            public string FirmVer { get; private set; }
            /// <summary>MKB2..4 and DMB2..16 connected to the MCX (index 0 is unit 2), and the BCXB.</summary>
            public bool[] Mkb { get; private set; }
            public bool[] Dmb { get; private set; }
            public bool Bcxb { get; private set; }

            public SearchResult(LanPackDeviceSearchAns answer)
            {
                McxId = answer.McxId;
                IpAddress = answer.IpAddr;
                MacAddress = answer.MacAddr;
                FirmVer = answer.FirmVer;
                Mkb = answer.Mkb;
                Dmb = answer.Dmb;
                Bcxb = answer.Bcxb;
            }
        }

        /// <summary>
        /// The units of one MCX that a LAN transfer is for: the MCX itself and its MKB2..4 and
        /// DMB2..16 (index 0 is unit 2).
        /// </summary>
        public class CommLanData
        {
            public string McxName { get; private set; }
            public bool IsTargetMcx { get; private set; }
            public bool IsChangeMcx { get; private set; }
            public bool[] MKB { get; private set; }
            public bool[] DMB { get; private set; }

            public CommLanData()
            {
                McxName = string.Empty;
                MKB = new bool[MKB_MAXIMUM];
                DMB = new bool[DMB_MAXIMUM];
            }

            public void SetMcxName(string mcxName)
            {
                McxName = mcxName;
            }

            public void SetTargetMcx(bool isTarget)
            {
                IsTargetMcx = isTarget;
            }

            /// <summary>True when the MCX is not the one open in the main window.</summary>
            public void SetIsChangeMcx(bool isChange)
            {
                IsChangeMcx = isChange;
            }
        }

        /// <summary>Milliseconds between two questions while the MCX works on the units' files.</summary>
        private const int POLL_INTERVAL = 1000;

        /// <summary>Seconds the MCX may take beyond the time it announced.</summary>
        private const int POLL_MARGIN = 60;

        /// <summary>Address of the MCX this instance talks to.</summary>
        private readonly string m_HostIp;

        private CommLan m_CommLan;
        private int m_SessionId;
        private string m_UserType;
        private string m_Code;
        private W06_Progress m_ProgressDialog;

        /// <summary>The MCX's last progress answer of a transfer (the units' results).</summary>
        private LanPackProgressNotify m_Results;

        /// <summary>The stations the last SearchStation found, by MCX id.</summary>
        public SearchResult[] SearchResults { get; private set; }

        public LanComm()
            : this(string.Empty)
        {
        }

        public LanComm(string ip)
        {
            m_HostIp = ip;
            CommLine = eCommLine.LAN;
            SearchResults = new SearchResult[0];
        }

        #region Jobs

        /// <summary>
        /// Sends the site's setting files of the MCX and the units chosen in lanData, and has the
        /// MCX write them. The user's code is asked first.
        /// </summary>
        public bool Upload(CommLanData lanData)
        {
            string code;
            if (!AskCode(out code))
            {
                return false;
            }
            Log.Write("start LAN Upload [" + lanData.McxName + "] ------------------------------>");
            string folder = GTI.SiteConfig.SiteFolder + Path.DirectorySeparatorChar;
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                folder += lanData.McxName + Path.DirectorySeparatorChar;
            }
            string[] files = GetTargets(lanData).Select(t => folder + t.Key + LangFile.EXTENSION).ToArray();
            Begin(code, HostFamily);
            bool ok = Run(eSendType.Upload, () => SendSettingFiles(lanData, files)) && ShowResults(lanData);
            Log.Write("end LAN Upload <------------------------------");
            return ok;
        }

        /// <summary>
        /// Gets the setting files of the MCX and the units chosen in lanData into the download
        /// folder (LangFile.TMP_FILE_PATH), where UnitDataGroup.LoadLanDownloadData reads them.
        /// The user's code is asked first.
        /// </summary>
        public bool Download(CommLanData lanData)
        {
            string code;
            if (!AskCode(out code))
            {
                return false;
            }
            Log.Write("start LAN Download [" + lanData.McxName + "] ------------------------------>");
            GTI.UnitDataGroup.DeleteDownloadFiles();
            Directory.CreateDirectory(LangFile.TMP_FILE_PATH);
            Begin(code, HostFamily);
            bool ok = Run(eSendType.DownLoad, () => GetSettingFiles(lanData)) && ShowResults(lanData);
            Log.Write("end LAN Download <------------------------------");
            return ok;
        }

        /// <summary>Gets the MCX's date and time.</summary>
        public bool GetMcxDate(string code, out DateTime date)
        {
            DateTime mcxDate = DateTime.MinValue;
            Begin(code, HostFamily);
            bool ok = Run(eSendType.GetDateTime, () =>
            {
                LanPacket answer;
                string error = Request(new LanPackRquestOrCheck(LanPacket.DATETIME_CHECK_REQUEST, m_SessionId, m_UserType, m_Code), out answer);
                if (error == null)
                {
                    mcxDate = ((LanPackTimeCheckAns)answer).DateTime;
                }
                return error;
            });
            date = mcxDate;
            return ok && Done(GTI.LangFile.COMUSET_DATE_MSG_GET);
        }

        /// <summary>Sets the MCX's date and time to the one given (plus the time the sending took).</summary>
        public bool SetMcxDatetManual(string code, DateTime setDateTime)
        {
            DateTime start = DateTime.Now;
            DateTime sent;
            Begin(code, HostFamily);
            return Run(eSendType.SetDateTime, () => SetTime(setDateTime, start, out sent))
                && Done(GTI.LangFile.COMUSET_DATE_MSG_SET);
        }

        /// <summary>Sets the MCX's date and time to the PC's; setDate is the time sent.</summary>
        public bool SetMcxDateSyncPc(string code, out DateTime setDate)
        {
            DateTime start = DateTime.Now;
            DateTime sent = start;
            Begin(code, HostFamily);
            bool ok = Run(eSendType.SyncPcDateTime, () => SetTime(start, start, out sent));
            setDate = sent;
            return ok && Done(GTI.LangFile.COMUSET_DATE_MSG_SET);
        }

        /// <summary>Has the MCX set its date and time from its NTP server; false when it could not.</summary>
        public bool SetMcxDateSyncNtp(string code)
        {
            Begin(code, HostFamily);
            return Run(eSendType.SyncNtpDateTime, () =>
            {
                LanPacket answer;
                string error = Request(new LanPackRquestOrCheck(LanPacket.NTP_CONNECTION_REQUEST, m_SessionId, m_UserType, m_Code), out answer);
                if (error == null && ((LanPackNtpConnectAns)answer).NtpResult != LanPacket.NTP_RESULT_SUCCESS)
                {
                    error = GTI.LangFile.ERR_LAN_NTP_CANNOT_CONNECT;
                }
                return error;
            }) && Done(GTI.LangFile.COMUSET_DATE_MSG_SET);
        }

        /// <summary>
        /// Searches the stations on the LAN (multicast, from the chosen NIC's address of the IP
        /// version); what answered is in SearchResults.
        /// </summary>
        public bool SearchStation(eIpVer ipVer)
        {
            bool isV6 = (ipVer == eIpVer.IPv6);
            List<SearchResult> found = new List<SearchResult>();
            Begin(string.Empty, isV6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork);
            bool ok = Run(eSendType.TerminalSearch, () =>
            {
                CommLan.eLanResult result = m_CommLan.UdpMulticastTerminalSearch(
                    isV6 ? GTI.SystemIni.SEARCHADDR6 : GTI.SystemIni.SEARCHADDR, GTI.SystemIni.SEARCHPORT, new LanPackDeviceSearch(m_SessionId));
                while (m_CommLan.IsReceiveDataExist())
                {
                    // Every round of the search queues each station's answer again.
                    LanPackDeviceSearchAns answer = m_CommLan.GetReceiveData() as LanPackDeviceSearchAns;
                    if (answer != null && !found.Any(f => f.McxId == answer.McxId))
                    {
                        found.Add(new SearchResult(answer));
                    }
                }
                return (found.Count > 0) ? null : (ResultMessage(result) ?? GTI.LangFile.ERR_LAN_TIMEOUT);
            });
            SearchResults = found.OrderBy(f => f.McxId).ToArray();
            return ok;
        }

        #endregion

        #region Transfer steps

        /// <summary>Setting-file send request, SFTP put, setting-write request, progress until done, finish.</summary>
        private string SendSettingFiles(CommLanData lanData, string[] files)
        {
            LanPacket answer;
            string error = Request(new LanPackSettingFileRq(LanPacket.SETTING_FILE_SEND_REQUEST, m_SessionId, m_UserType, m_Code,
                                                            lanData.IsTargetMcx, lanData.MKB, lanData.DMB), out answer);
            if (error != null)
            {
                return error;
            }
            SetProgress(10);
            error = SftpMessage(m_CommLan.PutFile(m_HostIp, GTI.SystemIni.SFTPUSER, GTI.SystemIni.SFTPPASS, GTI.SystemIni.SFTPPORT,
                                                  files, GTI.SystemIni.SFTPDIR));
            m_CommLan.CloseSftp();
            if (error == null)
            {
                SetProgress(40);
                error = Request(new LanPackRquestOrCheck(LanPacket.SETTING_WRITE_REQUEST, m_SessionId, m_UserType, m_Code), out answer);
            }
            if (error == null)
            {
                error = WaitForUnits(40, 90);
            }
            string finish = Finish();
            return error ?? finish;
        }

        /// <summary>Setting-file get request, progress until the files are made, SFTP get, finish.</summary>
        private string GetSettingFiles(CommLanData lanData)
        {
            LanPacket answer;
            string error = Request(new LanPackSettingFileRq(LanPacket.SETTING_FILE_GET_REQUEST, m_SessionId, m_UserType, m_Code,
                                                            lanData.IsTargetMcx, lanData.MKB, lanData.DMB), out answer);
            if (error != null)
            {
                return error;
            }
            error = WaitForUnits(10, 60);
            string[] files = GetTargets(lanData).Where(t => t.Value == LanPacket.RESULT_SUCCESS)
                                                .Select(t => LangFile.TMP_FILE_PATH + t.Key + LangFile.EXTENSION).ToArray();
            if (error == null && files.Length > 0)
            {
                error = SftpMessage(m_CommLan.GetFile(m_HostIp, GTI.SystemIni.SFTPUSER, GTI.SystemIni.SFTPPASS, GTI.SystemIni.SFTPPORT,
                                                      files, GTI.SystemIni.SFTPDIR));
                m_CommLan.CloseSftp();
            }
            string finish = Finish();
            return error ?? finish;
        }

        /// <summary>
        /// Waits while the MCX works on the units' files: asks the time it needs (0 while it is
        /// still reckoning), then its progress until complete, keeping the answer in m_Results.
        /// </summary>
        private string WaitForUnits(int progressFrom, int progressTo)
        {
            LanPacket answer;
            string error;
            DateTime deadline = DateTime.Now.AddSeconds(POLL_MARGIN);
            int required = LanPacket.REQUIREDTIME_CALC;
            while (required == LanPacket.REQUIREDTIME_CALC)
            {
                error = Request(new LanPackRquestOrCheck(LanPacket.REQUIRED_TIMECHECK, m_SessionId, m_UserType, m_Code), out answer);
                if (error != null)
                {
                    return error;
                }
                required = ((LanPackRqdTimeNotify)answer).RequiredTime;
                if (required == LanPacket.REQUIREDTIME_ERR)
                {
                    return GTI.LangFile.ERR_LAN_SYSTEM;
                }
                if (required == LanPacket.REQUIREDTIME_CALC)
                {
                    if (DateTime.Now > deadline)
                    {
                        return GTI.LangFile.ERR_LAN_TIMEOUT;
                    }
                    Thread.Sleep(POLL_INTERVAL);
                }
            }
            deadline = DateTime.Now.AddSeconds(required + POLL_MARGIN);
            while (true)
            {
                error = Request(new LanPackRquestOrCheck(LanPacket.PROGRESS_CHECK, m_SessionId, m_UserType, m_Code), out answer);
                if (error != null)
                {
                    return error;
                }
                m_Results = (LanPackProgressNotify)answer;
                int progress;
                int.TryParse(m_Results.Progress, out progress);
                SetProgress(progressFrom + (progressTo - progressFrom) * progress / 100);
                if (m_Results.Progress == LanPacket.PROGRESS_NOTIFY_COMPLETED)
                {
                    return null;
                }
                if (DateTime.Now > deadline)
                {
                    return GTI.LangFile.ERR_LAN_TIMEOUT;
                }
                Thread.Sleep(POLL_INTERVAL);
            }
        }

        /// <summary>Ends the MCX's session of a transfer.</summary>
        private string Finish()
        {
            LanPacket answer;
            return Request(new LanPackRquestOrCheck(LanPacket.FINISH, m_SessionId, m_UserType, m_Code), out answer);
        }

        /// <summary>Sends a date and time (value, plus the time since start) to the MCX; sent is what was sent.</summary>
        private string SetTime(DateTime value, DateTime start, out DateTime sent)
        {
            string text;
            LanPacket answer;
            string error = Answer(m_CommLan.TcpSendSetTimePacket(m_HostIp, Port, m_SessionId, m_UserType, m_Code, value, start, out text), out answer);
            sent = (error == null) ? DateTime.ParseExact(text, "yyyy/MM/dd/HH:mm:ss", CultureInfo.CurrentCulture) : value;
            return error;
        }

        #endregion

        #region Common

        /// <summary>The MCX's LAN port: the communication port in the MCX's settings.</summary>
        private static int Port
        {
            get { return GTI.UnitDataGroup.UnitDataDict[GTI.LangFile.LBL_MCX].ComPort; }
        }

        private AddressFamily HostFamily
        {
            get { return m_HostIp.Contains(":") ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork; }
        }

        /// <summary>Starts a job: a new session, from the chosen NIC's address, with the user's code.</summary>
        private void Begin(string code, AddressFamily family)
        {
            m_Code = code;
            m_UserType = (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR) ? LanPacket.USER_TYPE_MANAGER : LanPacket.USER_TYPE_CONTACTOR;
            m_SessionId = ++GTI.SessionId;
            m_Results = null;
            string localIp = GetNics().SelectMany(nic => nic.GetIPProperties().UnicastAddresses).Select(a => a.Address)
                                      .Where(a => a.AddressFamily == family).Select(a => a.ToString()).FirstOrDefault();
            m_CommLan = new CommLan(localIp);
            m_CommLan.LoggingMethod = new CommLan.WriteLogDelegate(Log.Write);
        }

        /// <summary>
        /// Runs a job on a worker thread while the progress window is shown, and shows the error
        /// it returns, if any. True when it went well.
        /// </summary>
        private bool Run(eSendType type, Func<string> job)
        {
            SendType = type;
            string error;
            using (W06_Progress dialog = new W06_Progress(type))
            {
                m_ProgressDialog = dialog;
                Task<string> task = Task.Run(() =>
                {
                    try
                    {
                        dialog.ShownEvent.WaitOne(1000 * 10);
                        return job();
                    }
                    catch (Exception ex)
                    {
                        Log.Write("LAN Exception", Log.eLogType.Err, ex.ToString());
                        return GTI.LangFile.COMMUNI_ERRORMSG;
                    }
                    finally
                    {
                        if (dialog.IsHandleCreated)
                        {
                            dialog.BeginInvoke((MethodInvoker)dialog.Close);
                        }
                    }
                });
                dialog.ShowDialog();
                error = task.Result;
                m_ProgressDialog = null;
            }
            if (error != null)
            {
                Log.Write("Lan " + type.ToString() + " err : " + error, Log.eLogType.Err, string.Empty);
                W09_Error.Show(error);
                return false;
            }
            return true;
        }

        /// <summary>Asks the user's code for the MCX; false when cancelled.</summary>
        private static bool AskCode(out string code)
        {
            code = string.Empty;
            using (W05_Auth dialog = new W05_Auth())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                code = dialog.Password;
            }
            return true;
        }

        /// <summary>Sends a request (on a connection of its own); null, or the message of what went wrong.</summary>
        private string Request(LanPacket request, out LanPacket answer)
        {
            return Answer(m_CommLan.TcpSendPacket(m_HostIp, Port, request), out answer);
        }

        /// <summary>The answer to a request just sent; null, or the message of what went wrong, a refusal included.</summary>
        private string Answer(CommLan.eLanResult result, out LanPacket answer)
        {
            answer = null;
            m_CommLan.CloseTcp();
            if (result != CommLan.eLanResult.ConnectionOk || !m_CommLan.IsReceiveDataExist())
            {
                return ResultMessage(result) ?? GTI.LangFile.ERR_LAN_TIMEOUT;
            }
            answer = m_CommLan.GetReceiveData();
            LanPackDeny deny = answer as LanPackDeny;
            if (deny == null)
            {
                return null;
            }
            switch (deny.Deny)
            {
                case LanPacket.DENY_UNAUTHORIZED:
                    return GTI.LangFile.AUTH_ERRORMSG;
                case LanPacket.DENY_BUSY:
                    return GTI.LangFile.ERR_LAN_LINE_INUSE;
                case LanPacket.DENY_INVALID_BLOCKID:
                    return GTI.LangFile.ERR_LAN_BUILD_ID;
                default:
                    return GTI.LangFile.ERR_LAN_SYSTEM;
            }
        }

        private static string ResultMessage(CommLan.eLanResult result)
        {
            switch (result)
            {
                case CommLan.eLanResult.ConnectionOk:
                    return null;
                case CommLan.eLanResult.ConnectionError:
                    return GTI.LangFile.ERR_LAN_DISCONNECTION;
                case CommLan.eLanResult.FileTransferError:
                case CommLan.eLanResult.RcvFileNotFound:
                    return GTI.LangFile.ERR_LAN_FILE_TRANSFER;
                default:
                    return GTI.LangFile.ERR_LAN_TIMEOUT;
            }
        }

        private static string SftpMessage(CommLan.eLanResult result)
        {
            return (result == CommLan.eLanResult.ConnectionOk) ? null : GTI.LangFile.ERR_LAN_FILE_TRANSFER;
        }

        /// <summary>
        /// The units a transfer names ("MCX", "MKB2".., "DMB2"..: their file names), with the
        /// MCX's last result for each.
        /// </summary>
        private List<KeyValuePair<string, string>> GetTargets(CommLanData lanData)
        {
            List<KeyValuePair<string, string>> targets = new List<KeyValuePair<string, string>>();
            if (lanData.IsTargetMcx)
            {
                targets.Add(new KeyValuePair<string, string>(GTI.LangFile.LBL_MCX, m_Results?.McxResult));
            }
            for (int i = 0; i < lanData.MKB.Length; i++)
            {
                if (lanData.MKB[i])
                {
                    targets.Add(new KeyValuePair<string, string>(GTI.LangFile.LBL_MKB + (i + 2), m_Results?.MkbResult[i]));
                }
            }
            for (int i = 0; i < lanData.DMB.Length; i++)
            {
                if (lanData.DMB[i])
                {
                    targets.Add(new KeyValuePair<string, string>(GTI.LangFile.LBL_DMB + (i + 2), m_Results?.DmbResult[i]));
                }
            }
            return targets;
        }

        /// <summary>Shows the units' results of a transfer, units of a result together; true when all succeeded.</summary>
        private bool ShowResults(CommLanData lanData)
        {
            List<KeyValuePair<string, string>> targets = GetTargets(lanData);
            string text = GTI.LangFile.COMU_LAN_RESULTS;
            foreach (IGrouping<string, KeyValuePair<string, string>> result in targets.GroupBy(t =>
                (t.Value == LanPacket.RESULT_SUCCESS) ? GTI.LangFile.COMU_LAN_RESULTS_SUCCESS
                : (t.Value == LanPacket.RESULT_INTERRUPTED) ? GTI.LangFile.COMU_LAN_RESULTS_INTERRUPTED
                : GTI.LangFile.COMU_LAN_RESULTS_FAILURE))
            {
                text += "\n" + result.Key + " : " + string.Join(", ", result.Select(t => t.Key));
            }
            using (W10_Dialog dialog = new W10_Dialog(GTI.LangFile.COMU_LAN_RESULTS_TITLE, text, GTButtons.OK))
            {
                dialog.ShowDialog();
            }
            return targets.All(t => t.Value == LanPacket.RESULT_SUCCESS);
        }

        /// <summary>Tells the user that a date-and-time job is done.</summary>
        private static bool Done(string message)
        {
            using (W10_Dialog dialog = new W10_Dialog(message, GTButtons.OK))
            {
                dialog.ShowDialog();
            }
            return true;
        }

        private void SetProgress(int count)
        {
            W06_Progress dialog = m_ProgressDialog;
            if (dialog != null && dialog.IsHandleCreated && !dialog.IsDisposed)
            {
                dialog.BeginInvoke((MethodInvoker)(() => dialog.CountUp(count)));
            }
        }

        /// <summary>
        /// The network adapter chosen in the main window (SystemIni.NICNAME), or any adapter
        /// other than the loopback when none is chosen, that is not down and has an address.
        /// </summary>
        public static bool CheckEnabledOfNic()
        {
            return GetNics().Any();
        }

        private static System.Collections.Generic.IEnumerable<NetworkInterface> GetNics()
        {
            string name = GTI.SystemIni.NICNAME;
            return NetworkInterface.GetAllNetworkInterfaces().Where(nic =>
                (string.IsNullOrEmpty(name) ? nic.NetworkInterfaceType != NetworkInterfaceType.Loopback : nic.Name.Equals(name))
                && nic.OperationalStatus != OperationalStatus.Down
                && nic.GetIPProperties().UnicastAddresses.Count > 0);
        }

        #endregion
    }
}
