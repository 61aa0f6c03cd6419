// Stand-in for the LAN unit (an MCX), a device this machine lacks. It answers the text requests
// that the PC sends over TLS (one request per connection, one answer, then it closes), keeps its
// own date and time, takes the unit files that the PC puts into its SFTP folder and keeps them as
// its settings, hands them back there on a download, and answers the multicast station search.
// The SFTP server is Debian's openssh-server, started beside it by lan-unit.sh. All it is told
// comes from its arguments (name=value, see lan-unit.sh); the access codes come from the MCX file
// it keeps (factory codes until one is uploaded).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace LanUnit
{
    internal static class Program
    {
        /// <summary>The units a transfer can name, in the order of the requests' lines.</summary>
        private static readonly string[] UNITS = {
            "MCX", "MK2", "MK3", "MK4", "DM2", "DM3", "DM4", "DM5", "DM6", "DM7", "DM8", "DM9",
            "DM10", "DM11", "DM12", "DM13", "DM14", "DM15", "DM16" };

        /// <summary>Time the unit takes to write or prepare one unit file.</summary>
        private const int STEP_MS = 200;

        private static readonly Dictionary<string, string> s_Settings = new Dictionary<string, string>();
        private static readonly Dictionary<int, Job> s_Jobs = new Dictionary<int, Job>();
        private static readonly object s_Lock = new object();
        private static IPAddress s_Address;
        private static X509Certificate2 s_Cert;

        /// <summary>The unit's clock, as a difference from the PC's.</summary>
        private static TimeSpan s_ClockOffset = TimeSpan.Zero;

        /// <summary>A setting-file transfer: the units it names and how far the unit is with them.</summary>
        private class Job
        {
            public bool[] Targets = new bool[UNITS.Length];
            public string[] Results = Enumerable.Repeat("Unprocessed", UNITS.Length).ToArray();
            public int Count;
            public int Done;
            public bool Started;
        }

        private static int Main(string[] args)
        {
            foreach (string arg in args)
            {
                int i = arg.IndexOf('=');
                s_Settings[arg.Substring(0, i)] = arg.Substring(i + 1);
            }
            s_Address = IPAddress.Parse(Setting("address"));
            s_Cert = new X509Certificate2(Setting("cert"), Setting("certpass"));
            Directory.CreateDirectory(Setting("store"));
            TcpListener listener = new TcpListener(s_Address, int.Parse(Setting("port")));
            listener.Start();
            Thread search = new Thread(SearchLoop);
            search.IsBackground = true;
            search.Start();
            Console.WriteLine("LAN unit MCX{0} listening on {1}:{2}", Setting("mcx"), s_Address, Setting("port"));
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(state => Serve(client));
            }
        }

        private static string Setting(string name)
        {
            return s_Settings[name];
        }

        /// <summary>Answers the one request a connection carries, then closes it.</summary>
        private static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (SslStream ssl = new SslStream(client.GetStream(), false))
                {
                    ssl.AuthenticateAsServer(s_Cert, false, SslProtocols.Tls12, false);
                    byte[] buffer = new byte[4096];
                    int size = ssl.Read(buffer, 0, buffer.Length);
                    if (size <= 0)
                    {
                        return;
                    }
                    string request = Encoding.ASCII.GetString(buffer, 0, size);
                    string answer;
                    lock (s_Lock)
                    {
                        answer = Answer(Parse(request));
                    }
                    Console.WriteLine("<< {0}\n>> {1}", request.Replace("\n", " | "), answer.Replace("\n", " | "));
                    byte[] raw = Encoding.ASCII.GetBytes(answer);
                    ssl.Write(raw, 0, raw.Length);
                    ssl.Flush();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("connection: " + ex.Message);
            }
        }

        /// <summary>"Header:value" lines, by header (the first of each).</summary>
        private static Dictionary<string, string> Parse(string text)
        {
            Dictionary<string, string> lines = new Dictionary<string, string>();
            foreach (string line in text.Split('\n'))
            {
                int i = line.IndexOf(':');
                if (i > 0 && !lines.ContainsKey(line.Substring(0, i)))
                {
                    lines[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            return lines;
        }

        private static string Reply(string cmd, int sessionId, params string[] lines)
        {
            return "CommandKind:" + cmd + "\nSessionID:" + sessionId + string.Concat(lines.Select(l => "\n" + l));
        }

        private static string Answer(Dictionary<string, string> request)
        {
            string cmd = request["CommandKind"];
            int sid = int.Parse(request["SessionID"]);
            string[] answers = AnswerNames(cmd);
            if (answers == null)
            {
                return Reply("Unknown", sid, "DenyReazon:SystemError");
            }
            if (answers.Length > 1 && !Authorized(request))
            {
                return Reply(answers[1], sid, "DenyReazon:Unauthorized");
            }
            Job job;
            s_Jobs.TryGetValue(sid, out job);
            switch (cmd)
            {
                case "SettingFileSendRequest":
                case "SettingFileGetRequest":
                    job = new Job();
                    for (int i = 0; i < UNITS.Length; i++)
                    {
                        string value;
                        job.Targets[i] = request.TryGetValue(UNITS[i], out value) && value == "on";
                    }
                    job.Count = job.Targets.Count(t => t);
                    s_Jobs[sid] = job;
                    foreach (string file in Directory.GetFiles(Setting("sftpdir")))
                    {
                        File.Delete(file);
                    }
                    if (cmd == "SettingFileGetRequest")
                    {
                        Start(job, Setting("store"), Setting("sftpdir"));
                    }
                    return Reply(answers[0], sid);
                case "SettingWriteRequest":
                    if (job == null || job.Started)
                    {
                        return Reply(answers[1], sid, "DenyReazon:SystemError");
                    }
                    Start(job, Setting("sftpdir"), Setting("store"));
                    return Reply(answers[0], sid);
                case "RequiredTimeCheck":
                    int seconds = (job == null) ? -1 : (job.Count * STEP_MS + 999) / 1000 + 1;
                    return Reply(answers[0], sid, "RequiredTime:" + seconds);
                case "ProgressCheck":
                    List<string> lines = new List<string>();
                    for (int i = 0; i < UNITS.Length; i++)
                    {
                        lines.Add(UNITS[i] + "Result:" + (job == null ? "Unprocessed" : job.Results[i]));
                    }
                    lines.Add("Progress:" + ((job == null || job.Count == 0) ? 100 : job.Done * 100 / job.Count));
                    return Reply(answers[0], sid, lines.ToArray());
                case "Finish":
                    s_Jobs.Remove(sid);
                    return Reply(answers[0], sid);
                case "TimeCheckRequest":
                    return Reply(answers[0], sid, "Time:" + DateTime.Now.Add(s_ClockOffset).ToString("yyyyMMddHHmmss"));
                case "TimeSettingRequest":
                    DateTime time = DateTime.ParseExact(request["Time"], "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                    s_ClockOffset = time - DateTime.Now;
                    return Reply(answers[0], sid);
                default:
                    return Reply(answers[0], sid, "NTPConnectionResult:" + SyncWithNtp());
            }
        }

        /// <summary>The answer to a request and, where the unit may refuse it, the refusal.</summary>
        private static string[] AnswerNames(string cmd)
        {
            switch (cmd)
            {
                case "SettingFileSendRequest": return new[] { "SettingFileSendAccept", "SettingFileSendDeny" };
                case "SettingFileGetRequest": return new[] { "SettingFileGetAccept", "SettingFileGetDeny" };
                case "SettingWriteRequest": return new[] { "SettingWriteAccept", "SettingWriteDeny" };
                case "TimeCheckRequest": return new[] { "TimeCheckAnswer", "TimeCheckDeny" };
                case "TimeSettingRequest": return new[] { "TimeSettingAccept", "TimeSettingDeny" };
                case "NTPConnectionCheck": return new[] { "NTPConnectionAnswer", "NTPConnectionDeny" };
                case "RequiredTimeCheck": return new[] { "RequiredTimeNotify" };
                case "ProgressCheck": return new[] { "ProgressNotify" };
                case "Finish": return new[] { "FinishAnswer" };
                default: return null;
            }
        }

        /// <summary>The code must be the one the unit keeps for the user type (manager or installer).</summary>
        private static bool Authorized(Dictionary<string, string> request)
        {
            string type, code, kept;
            request.TryGetValue("UserType", out type);
            request.TryGetValue("Code", out code);
            string key = (type == "Manager") ? "MANAGER_CODE" : (type == "Installer") ? "CONTRACTOR_CODE" : null;
            if (key == null)
            {
                return false;
            }
            if (!UnitSettings().TryGetValue(key, out kept))
            {
                kept = Setting(key == "MANAGER_CODE" ? "managercode" : "contractorcode");
            }
            return kept == code;
        }

        /// <summary>The settings in the MCX file the unit keeps ("KEY\tvalue" lines), if any.</summary>
        private static Dictionary<string, string> UnitSettings()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            string path = Path.Combine(Setting("store"), "MCX.gtn");
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] pair = line.Split('\t');
                    if (pair.Length > 1 && !settings.ContainsKey(pair[0]))
                    {
                        settings[pair[0]] = pair[1];
                    }
                }
            }
            return settings;
        }

        /// <summary>
        /// Copies the named units' files from one folder to the other, one after another
        /// (writing uploaded settings, or preparing the files of a download).
        /// </summary>
        private static void Start(Job job, string from, string to)
        {
            job.Started = true;
            for (int i = 0; i < UNITS.Length; i++)
            {
                if (job.Targets[i])
                {
                    job.Results[i] = "Processing";
                }
            }
            ThreadPool.QueueUserWorkItem(state =>
            {
                for (int i = 0; i < UNITS.Length; i++)
                {
                    if (!job.Targets[i])
                    {
                        continue;
                    }
                    Thread.Sleep(STEP_MS);
                    string name = UNITS[i].Replace("MK", "MKB").Replace("DM", "DMB") + ".gtn";
                    string source = Path.Combine(from, name);
                    bool ok = File.Exists(source) && new FileInfo(source).Length > 0;
                    if (ok)
                    {
                        File.Copy(source, Path.Combine(to, name), true);
                    }
                    lock (s_Lock)
                    {
                        job.Results[i] = ok ? "Success" : "Failure";
                        job.Done++;
                    }
                }
            });
        }

        /// <summary>Sets the clock from the NTP server in the unit's settings (SNTP), and tells how it went.</summary>
        private static string SyncWithNtp()
        {
            Dictionary<string, string> settings = UnitSettings();
            string use, address, port;
            settings.TryGetValue("NETWORK_NTP_USE", out use);
            settings.TryGetValue("NETWORK_NTP_ADDRESS", out address);
            settings.TryGetValue("NETWORK_NTP_PORT", out port);
            if (string.IsNullOrEmpty(use) || use == "0" || string.IsNullOrEmpty(address))
            {
                return "NoNTPSettings";
            }
            IPAddress server;
            if (!IPAddress.TryParse(address, out server))
            {
                try
                {
                    server = Dns.GetHostAddresses(address)[0];
                }
                catch (Exception)
                {
                    return "DNSUnreachable";
                }
            }
            using (UdpClient udp = new UdpClient(server.AddressFamily))
            {
                udp.Client.ReceiveTimeout = 3000;
                byte[] query = new byte[48];
                query[0] = 0x1B;
                try
                {
                    udp.Send(query, query.Length, new IPEndPoint(server, int.Parse(port)));
                    IPEndPoint from = null;
                    byte[] reply = udp.Receive(ref from);
                    long seconds = ((long)reply[40] << 24) | ((long)reply[41] << 16) | ((long)reply[42] << 8) | reply[43];
                    s_ClockOffset = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime() - DateTime.Now;
                    return "Success";
                }
                catch (SocketException)
                {
                    return "NTPUnreachable";
                }
            }
        }

        /// <summary>Answers DeviceSearch requests sent to the search group, to the sender's address.</summary>
        private static void SearchLoop()
        {
            IPAddress group = IPAddress.Parse(Setting("group"));
            int port = int.Parse(Setting("searchport"));
            string[] connected = Setting("units").Split(',');
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                socket.Bind(new IPEndPoint(group, port));
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(group, s_Address));
                byte[] buffer = new byte[512];
                while (true)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int size = socket.ReceiveFrom(buffer, ref from);
                    Dictionary<string, string> request = Parse(Encoding.ASCII.GetString(buffer, 0, size));
                    string cmd;
                    if (!request.TryGetValue("CommandKind", out cmd) || cmd != "DeviceSearch")
                    {
                        continue;
                    }
                    List<string> lines = new List<string> {
                        "MCX:" + Setting("mcx"), "IPAddress:" + s_Address, "MACAddress:" + Setting("mac"), "Version:" + Setting("version") };
                    foreach (string unit in UNITS.Skip(1).Concat(new[] { "BCX" }))
                    {
                        lines.Add(unit + ":" + (connected.Contains(unit) ? "on" : "off"));
                    }
                    byte[] raw = Encoding.ASCII.GetBytes(Reply("DeviceSearchAnswer", int.Parse(request["SessionID"]), lines.ToArray()));
                    using (UdpClient answer = new UdpClient(new IPEndPoint(s_Address, 0)))
                    {
                        answer.Send(raw, raw.Length, new IPEndPoint(((IPEndPoint)from).Address, port));
                    }
                    Console.WriteLine("<< DeviceSearch from {0}", from);
                }
            }
        }
    }
}
