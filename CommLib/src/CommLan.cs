/*
 * Talks to networked devices over three channels from one class: a TLS-wrapped TCP request and
 * reply, a UDP multicast search that collects device answers, and SFTP uploads and downloads
 * through SSH.NET. The TCP client, SSL stream, UDP sockets, received-packet queue, search session
 * ID and list of answering IDs are static, so every CommLan instance shares them, and each
 * constructor call replaces the queue and ID list. TcpSendPacket and the search put their replies
 * into the shared queue, which callers then drain with IsReceiveDataExist and GetReceiveData. TCP
 * and SFTP must be opened before use and closed afterwards; the overloads that take a host and
 * credentials do all three steps in one call. Search receives and SFTP transfers run on
 * thread-pool tasks that the calling method waits on, so the logging and progress delegates can be
 * called from a thread other than the caller's.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using Renci.SshNet;

namespace CommLib
{
    /// <summary>
    /// LAN通信クラス
    /// </summary>
    public class CommLan : IDisposable
    {
        /// <summary>
        /// TCP Dispose()メソッド
        /// </summary>
        public void Dispose()
        {
            // SFTP is closed first and TCP second. The UDP search sockets are not handled here,
            // because UdpMulticastTerminalSearch closes them itself in its finally block before it
            // returns.
            CloseSftp();
            CloseTcp();
        }
        /// <summary>
        /// ファイル種別列挙
        /// </summary>
        public enum eFileKind
        {
            /// <summary>
            /// 設定ファイル
            /// </summary>
            SettingFile = 0,
            /// <summary>
            /// ファームファイル
            /// </summary>
            FirmFile,
            /// <summary>
            /// ログファイル
            /// </summary>
            LogFile,
        };
        /// <summary>
        /// CommLan 結果列挙
        /// </summary>
        public enum eLanResult
        {
            /// <summary>
            /// 正常
            /// </summary>
            ConnectionOk = 0,
            /// <summary>
            /// 接続失敗
            /// </summary>
            ConnectionError,
            /// <summary>
            /// ファイル送受信失敗
            /// </summary>
            FileTransferError,
            /// <summary>
            /// ファイルなし
            /// </summary>
            RcvFileNotFound,
            /// <summary>
            /// コマンド送信失敗
            /// </summary>
            SendCmdErr,
            /// <summary>
            /// コマンド受信失敗
            /// </summary>
            RcvCmdErr,
            /// <summary>
            /// TimeOut
            /// </summary>
            TimeOut,
        };
        /// <summary>
        /// WriteLog用デリゲート
        /// </summary>
        /// <param name="message"></param>
        public delegate void WriteLogDelegate(string message);
        /// <summary>
        /// Copy進捗用デリゲート
        /// </summary>
        /// <param name="count"></param>
        public delegate void ProgressCountup(int count);
        /// <summary>
        /// FileTrans進捗用デリゲート
        /// </summary>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        public delegate void ProgressFileTrans(int count, int sum);
        /// <summary>
        /// Serverとのソケット通信保持用のインスタンス
        /// </summary>
        private static TcpClient m_TcpClient = null;
        /// <summary>
        /// stream for SSl-pakcet
        /// </summary>
        private static SslStream m_SslStream = null;
        /// <summary>
        /// Serverとのコネクション
        /// </summary>
        private SftpClient m_Sftp;
        /// <summary>
        /// UDP接続Client
        /// </summary>
        private static UdpClient m_UdpSendClient = null;
        /// <summary>
        /// UDP送信先端末情報
        /// </summary>
        private static IPEndPoint m_UdpHostEndPt = null;
        /// <summary>
        /// UDP接続IPアドレス
        /// </summary>
        private static string m_UdpHostAddr = null;
        /// <summary>
        /// UDP受信用Socket
        /// </summary>
        private static Socket m_UdpRcvSocket = null;
        /// <summary>
        /// UDP受信用端末情報
        /// </summary>
        private static IPEndPoint m_UdpRcvLocalEndPt = null;
        /// <summary>
        /// プログレスバー表示用
        /// </summary>
        private static int m_ProgCount = 0;
        /// <summary>
        /// プログレスバー表示用
        /// </summary>
        private static int m_MaxProgCount = 0;
        /// <summary>
        /// Serverとの接続時のローカルIPアドレス
        /// </summary>
        private string LocalIpEndptAddr { get; set; }
        /// <summary>
        /// 受信用リストインスタンス
        /// </summary>
        private static ReceiveQueue m_ReceivePackQue = null;
        /// <summary>
        /// サーチ時のセッションID
        /// </summary>
        private static int m_SettionId = 0;
        /// <summary>
        /// 送信最大回数
        /// </summary>
        private const int MAX_SEND_COUNT = 3;
        /// <summary>
        /// 装着端末台数掛け算用
        /// </summary>
        private const int MAX_MCX_COUNT = 32;
        /// <summary>
        /// 受信済み端末IDリスト
        /// </summary>
        private static List<int> m_SearchIdList;
        /// <summary>
        /// 受信タイムアウト
        /// </summary>
        private const int RECEIVE_TIMEOUT = 5000; // 5s
        /// <summary>
        /// adjusttime gettimeout
        /// </summary>
        private const int RECEIVE_TIMEOUT_ADJUST = RECEIVE_TIMEOUT * 2;
        /// <summary>
        /// in case of firm upload 
        /// </summary>
        private const int SFTP_TIMEOUT_FIRM = 110000;// 110s
        /// <summary>
        /// in case of setting upload 
        /// </summary>
        private const int SFTP_TIMEOUT_SETTINGS = 30000; // 30s
        /// <summary>
        /// log packet sftp timeout
        /// </summary>
        private const int SFTP_TIMEOUT_LOG= 70000; // 70s
        /// <summary>
        /// NTP TIMEOUT FOR IOTRIGER
        /// </summary>
        private const int RECEIVE_TIMEOUT_NTP = 35000;
        /// <summary>
        /// 再送までの待ち時間
        /// </summary>
        private const int RESEND_WITE_TIME = 5000; // 5000

        /// <summary>
        /// 受信パケットキュー
        /// </summary>
        class ReceiveQueue
        {
            /// <summary>
            /// 受信用構造体
            /// </summary>
            Queue<LanPacket> m_RecvQ;
            /// <summary>
            /// パケットキュータスクで使用するLockオブジェクト
            /// </summary>
            private readonly object m_ObjLock = new object();
            /// <summary>
            /// 構造体プロパティ
            /// </summary>
            public int Count
            {
                // The count is read under the same lock that Enqueue and Dequeue take, so the
                // value stays consistent while a receive task is adding packets from another
                // thread.
                get
                {
                    int rb = 0;
                    lock (m_ObjLock)
                    {
                        rb = m_RecvQ.Count;

                    }
                    return rb;
                }
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ReceiveQueue()
            {
                // The queue is created once and later emptied only with Clear, so the lock object
                // and the queue keep the same lifetime as the wrapper.
                m_RecvQ = new Queue<LanPacket>();
            }
            /// <summary>
            /// 受信パケット追加メソッド
            /// </summary>
            /// <param name="pack"></param>
            public void Enqueue(LanPacket pack)
            {
                // Search receive tasks enqueue from a thread-pool thread while the caller may be
                // reading Count or dequeuing, so every access to the inner Queue goes through
                // m_ObjLock.
                lock (m_ObjLock)
                {
                    m_RecvQ.Enqueue(pack);
                }

            }
            /// <summary>
            /// 受信パケット取得メソッド
            /// </summary>
            /// <returns></returns>
            public LanPacket Dequeue()
            {
                LanPacket rb = null;
                lock (m_ObjLock)
                {
                    // Queue.Dequeue throws InvalidOperationException when the queue is empty, so
                    // callers check Count or IsReceiveDataExist first.
                    rb = m_RecvQ.Dequeue();
                }
                return rb;
            }
            /// <summary>
            /// 先頭パケット取得メソッド
            /// </summary>
            /// <returns></returns>
            public LanPacket Peek()
            {
                LanPacket rb = null;
                lock (m_ObjLock)
                {
                    // Like Dequeue, this throws InvalidOperationException when no packet is
                    // queued. The packet stays in the queue.
                    rb = m_RecvQ.Peek();
                }
                return rb;
            }
            /// <summary>
            /// 保持パケットクリアメソッド
            /// </summary>
            public void Clear()
            {
                lock (m_ObjLock)
                {
                    // The search task calls this before each new search so answers from an earlier
                    // search are not reported again.
                    m_RecvQ.Clear();
                }
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommLan(string localIpEndPt)
        {
            // The local address is kept as a string and parsed again in OpenTcp and the UDP
            // search. It must be a literal IPv4 or IPv6 address, because a ':' in it is what
            // selects the IPv6 paths.
            LocalIpEndptAddr = localIpEndPt;
            m_TcpClient = null;
            m_Sftp = null;
            // These fields are static, so building a second CommLan discards any packets and
            // search IDs that an earlier instance had collected and not yet read.
            m_ReceivePackQue = new ReceiveQueue();
            m_SearchIdList = new List<int>();
            // This is a process-wide setting that the framework's HTTP stack reads. The SslStream
            // in OpenTcp requests TLS 1.2 itself and does not depend on it.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3
                                                #region TSL support
                                                | SecurityProtocolType.Tls11
                                                | SecurityProtocolType.Tls12
                                                #endregion
                                                ;
        }

        /// <summary>
        /// TCP接続開始
        /// </summary>
        /// <param name="hostAddr"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public eLanResult OpenTcp(string hostAddr, int port)
        {
            try
            {
                // For IPv4 the client is bound to the local address using the same port number as
                // the remote port. IPAddress.Parse throws on a malformed address, and the catch
                // below then turns that into ConnectionError.
                IPEndPoint localEp = new IPEndPoint(IPAddress.Parse(LocalIpEndptAddr), port);
                // A ':' in the configured local address is taken to mean an IPv6 address.
                if (LocalIpEndptAddr.Contains(":"))
                {
                    #region IPv6
                    // The IPv6 client is created with only the address family and is not bound to
                    // a local endpoint, so the OS picks the source address and port.
                    m_TcpClient = new TcpClient(AddressFamily.InterNetworkV6);
                    #endregion
                }
                else
                {
                    #region IPv4
                    // Binding here means the connection leaves from the configured adapter.
                    // Connecting fails if that local port is already in use.
                    m_TcpClient = new TcpClient(localEp);
                    #endregion
                }
                // hostAddr must also be a literal IP address, because it goes through
                // IPAddress.Parse and is not resolved as a host name.
                m_TcpClient.Connect(IPAddress.Parse(hostAddr), port);
                WriteLog(string.Format(" ---- TCP communication is begun -> IPAddress:{0} / Port:{1} ----", hostAddr, port.ToString()));
                // The stream takes ownership of the TCP stream (leaveInnerStreamOpen is false), so
                // closing m_SslStream also closes the underlying network stream.
                m_SslStream = new SslStream(m_TcpClient.GetStream(), false,
                                            new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback),
                                            null);
                WriteLog(" ---- SSL Get Stream ----");
                if (m_SslStream != null)
                {
                    X509CertificateCollection certs =  new X509CertificateCollection();
                    // The handshake passes hostAddr as the target name, sends no client
                    // certificates, requests only TLS 1.2 and skips the revocation check. A
                    // handshake failure throws and lands in the catch below.
                    m_SslStream.AuthenticateAsClient(hostAddr,certs,SslProtocols.Tls12,false);
                }
                else
                {
                    CloseTcp();
                    return eLanResult.ConnectionError;
                }
                WriteLog(string.Format(" ---- SSL communication is begun ---- \n host:{0} ", hostAddr));
            }
            catch (Exception e)
            {
                WriteLog(e.ToString());
                // Any failure in setup tears down whatever was opened so far, so after
                // ConnectionError both m_SslStream and m_TcpClient are null.
                CloseTcp();
                return eLanResult.ConnectionError;
            }
            return eLanResult.ConnectionOk;
        }

        /// <summary>
        /// SSLコールバック
        /// </summary>
        private static bool OnRemoteCertificateValidationCallback(object sender,
                                                                  System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                                   System.Security.Cryptography.X509Certificates.X509Chain chain,
                                                                   SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }
       
        /// <summary>
        /// TCP接続終了
        /// </summary>
        public void CloseTcp()
        {
            // The SSL stream is closed before the TCP client because it wraps the client's network
            // stream. Each field is set back to null, so calling CloseTcp again, or through
            // Dispose, does nothing.
            if (m_SslStream != null)
            {
                m_SslStream.Close();
                m_SslStream.Dispose();
                m_SslStream = null;
                WriteLog(" ---- SSL communication is ended ---- ");
            }

            if (m_TcpClient != null)
            {
                m_TcpClient.Close();
                m_TcpClient = null;
                WriteLog(" ---- TCP communication is ended ---- ");
            }
        }
        /// <summary>
        /// パケット送信
        /// </summary>
        /// <param name="pack"></param>
        public eLanResult TcpSendPacket(LanPacket pack)
        {
            // A connection opened with OpenTcp is required. This overload does not open one
            // itself.
            if (m_TcpClient == null)
            {
                WriteLog("<<< TCP connect err : TCP Instance null >>>");
                return eLanResult.ConnectionError;
            }
            
            if (m_SslStream == null)
            {
                WriteLog("<<< SSL connect err : SSL Stream Instance null >>>");
                return eLanResult.ConnectionError;
            }
            
            try
            {
                #region ReadTimeout
                // Every command except "NTPConnectionCheck" waits up to 30 s
                // (SFTP_TIMEOUT_SETTINGS) for its reply. That command waits up to 140 s. When the
                // wait runs out, Read throws an IOException, which the catch reports as TimeOut.
                if (!pack.Cmd.Equals("NTPConnectionCheck"))
                    m_SslStream.ReadTimeout = SFTP_TIMEOUT_SETTINGS; // setting timeout
                else
                    m_SslStream.ReadTimeout = 140000; // setting timeout
                #endregion

                #region SendCmd
                byte[] sendRaw = null;
                // The wire bytes are built from the packet's fields, not taken from the packet
                // object, so a packet subclass only needs to fill Cmd, SessionId, UserType, Code
                // and Data.
                sendRaw = LanPacket.CreateRawPacket(pack.Cmd, pack.SessionId, pack.UserType, pack.Code, pack.Data);
                m_SslStream.Write(sendRaw, 0, sendRaw.Length);
                m_SslStream.Flush();
                #endregion SendCmd
                WriteLog(pack.GetPacketLog());
                #region Receive
                LanPacket rcvPack = null;
                // A single Read of at most 512 bytes is the whole reply. A reply that is longer,
                // or that arrives in more than one TLS record, is only partly seen here.
                byte[] rcv = new byte[512]; 
                int rcvSize = 0;
                // Read returns the number of bytes received, which can be 0 if the server closed
                // the stream. That case goes to the else branch as RcvCmdErr.
                rcvSize = m_SslStream.Read(rcv, 0, rcv.Length);
                // RaWs pack TotalSize without RecievCmdName
                if (rcvSize >= 35)
                {
                    // Only the first rcvSize bytes of the buffer are parsed. For example, a
                    // 60-byte reply passes the 35-byte minimum and is decoded from rcv[0..59].
                    rcvPack = LanPacket.CreateFromReceivePacket(rcv, rcvSize);
                    WriteLog(rcvPack.GetPacketLog());
                    // The reply must carry one of the command names the request lists in RcvCmd.
                    // Otherwise the result is RcvCmdErr, the reply is not queued and the
                    // connection stays open.
                    if ((rcvPack == null) || (!((IEnumerable<string>)pack.RcvCmd).Contains(rcvPack.Cmd)))
                        return eLanResult.RcvCmdErr;
                    // Accepted replies are queued, not returned, so the caller reads them with
                    // GetReceiveData after a ConnectionOk result.
                    m_ReceivePackQue.Enqueue(rcvPack);
                }
                else
                {
                    WriteLog(string.Format("RcvSize: {0}byte", rcvSize.ToString()));
                    return eLanResult.RcvCmdErr;
                }
                #endregion Receive
            }
            catch (Exception e)
            {
                WriteLog(e.ToString());
                CloseTcp();
                // Any exception during write, read or parsing closes the connection and is
                // reported as TimeOut, not only a read timeout.
                return eLanResult.TimeOut;
            }
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// パケット送信
        /// </summary>
        public eLanResult TcpSendPacket(string hostAddr, int port, LanPacket pack)
        {
            eLanResult eCall = eLanResult.ConnectionOk;
            #region TCP Open
            // A failed open has already closed itself inside OpenTcp, so nothing needs to be
            // cleaned up here.
            eCall = OpenTcp(hostAddr,port);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion TCP Open

            #region Send/TCP　
            // On TimeOut the connection was already closed inside the send. On RcvCmdErr or
            // ConnectionError this returns before CloseTcp, and the connection stays open until
            // the next CloseTcp or Dispose.
            eCall = TcpSendPacket(pack);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion Send/TCP　

            #region TCP Close
            // Any reply is still in the shared queue after the connection closes.
            CloseTcp();
            #endregion TCP Close
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// TimeSetting送信
        /// </summary>
        public eLanResult TcpSendSetTimePacket(string hostAddr, int port
                                              , int sId,string autorize, string pass
                                              , DateTime setData
                                              , DateTime startDate
                                              ,out string tmpData)
        {
            eLanResult eCall = eLanResult.ConnectionOk;
            tmpData = string.Empty;
            long sendTicks = 0;
            #region TCP Open
            // The connection is opened first so that the time spent connecting and in the TLS
            // handshake is included in the correction below.
            eCall = OpenTcp(hostAddr,port);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion TCP Open

            #region Send/TCP　
            // The time that has passed since startDate is added to the requested time. For
            // example, with setData at 12:00:00 and startDate taken 2.5 s before this line,
            // sendTicks is 25,000,000 and the device is sent 12:00:02, because the format drops
            // fractional seconds.
            sendTicks = DateTime.Now.Ticks - startDate.Ticks;
            // The time travels as a 14-digit string with no separators, year first and in 24-hour
            // form. The session ID, authorization and password go into the same request packet.
            eCall = TcpSendPacket(new LanPackTimeSettingRq(sId, autorize, pass, setData.AddTicks(sendTicks).ToString("yyyyMMddHHmmss")));
            // tmpData is filled in before the result is checked, so the caller gets the time that
            // was sent even when the send or reply failed. It stays empty only when OpenTcp
            // failed.
            tmpData = setData.AddTicks(sendTicks).ToString("yyyy/MM/dd/HH:mm:ss");
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion Send/TCP　

            #region TCP Close
            CloseTcp();
            #endregion TCP Close
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// UDPパケット送信
        /// </summary>
        /// <param name="hostIpAddr"></param>
        /// <param name="pack"></param>
        public eLanResult UdpMulticastTerminalSearch(string hostIpAddr, int port, LanPacket p)
        {
            // The progress maximum is set to the number of sends (MAX_SEND_COUNT + 1 = 4). The
            // session ID is stored so that the receive task accepts only answers to this search.
            eLanResult eCall = eLanResult.ConnectionOk;
            m_ProgCount = 0;
            m_MaxProgCount = MAX_SEND_COUNT + 1;
            m_UdpHostEndPt = null;
            m_UdpHostAddr = hostIpAddr;
            m_SettionId = p.SessionId;
            try
            {
                #region Bind&join&MulticastLoopback UDP
                // The sending client is bound to port + 1 on the local address, and the receive
                // socket takes port itself, so the two sockets never compete for the same local
                // port.
                IPEndPoint dynamicIP = new IPEndPoint(IPAddress.Parse(this.LocalIpEndptAddr), port + 1);
                m_UdpSendClient = new UdpClient(dynamicIP);
                m_UdpRcvLocalEndPt = new IPEndPoint(IPAddress.Parse(this.LocalIpEndptAddr), port);
                // The family is chosen from the multicast address, while the receive socket is
                // bound to the local address, so both addresses must be of the same family or Bind
                // throws.
                if (!hostIpAddr.Contains(":"))
                {
                    #region IPv4
                    m_UdpRcvSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    // For IPv4 the group is joined on the adapter that owns the local address,
                    // which is given directly as the interface address.
                    MulticastOption MultiCast = new MulticastOption(IPAddress.Parse(hostIpAddr), IPAddress.Parse(this.LocalIpEndptAddr));
                    m_UdpRcvSocket.SetSocketOption(SocketOptionLevel.IP,SocketOptionName.AddMembership, MultiCast);
                    #endregion
                }
                else
                {
                    #region IPv6
                    m_UdpRcvSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetworkV6,
                                                                     System.Net.Sockets.SocketType.Dgram,
                                                                     System.Net.Sockets.ProtocolType.Udp);
                    long interfaceIndex = 0;
                    // IPv6 membership needs the numeric interface index, which GetInterfaceNumber
                    // finds by matching the local address against the adapters that are up. If no
                    // match is found, the exception ends the search with ConnectionError.
                    if (GetInterfaceNumber(this.LocalIpEndptAddr, out interfaceIndex))
                    {
                        IPv6MulticastOption MultiCast = new IPv6MulticastOption(IPAddress.Parse(hostIpAddr), interfaceIndex);
                        m_UdpRcvSocket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, MultiCast);
                    }
                    else
                    {
                        throw new Exception(string.Format("not get the InterfaceIndex(IPAddr:{0})", this.LocalIpEndptAddr));
                    }
                    #endregion
                }
                WriteLog(string.Format(" ---- UDP Joint Multicast AddressFamily:{0} / Port:{1} ----", m_UdpRcvSocket.AddressFamily, port.ToString()));
                // With a 5 s receive timeout, ReceiveFrom throws a SocketException when no answer
                // arrives. The receive task uses that exception as its normal way to end a
                // listening window.
                m_UdpRcvSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, RECEIVE_TIMEOUT);
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) // UDP_NOCHECKSUM: Windows only
                    m_UdpRcvSocket.SetSocketOption(SocketOptionLevel.Udp, SocketOptionName.Debug, 1);
                // ReuseAddress is set before Bind because the option takes effect only at bind
                // time. It lets the socket share the port with other sockets bound to it.
                m_UdpRcvSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                m_UdpRcvSocket.Bind(m_UdpRcvLocalEndPt);
                if (m_UdpSendClient != null)
                {
                    // Setting m_UdpHostEndPt also marks that a group join has been tried, and the
                    // finally block uses it to decide whether to drop membership.
                    m_UdpHostEndPt = new IPEndPoint(IPAddress.Parse(hostIpAddr), port);
                    m_UdpSendClient.JoinMulticastGroup(m_UdpHostEndPt.Address);
                    WriteLog(string.Format(" ---- UDP Joint Multicast HostEndPoint:{0} / Port:{1} ----", m_UdpHostEndPt.Address,port.ToString()));
                    // The one-second pause gives the group join time to take effect before the
                    // first request goes out.
                    Thread.Sleep(1000); // wait UdpClient.JoinMulticastGroup()
                    // Turning off loopback keeps the host's own multicast requests from being
                    // delivered to local sockets, such as the receive socket listening on the same
                    // group and port.
                    m_UdpSendClient.MulticastLoopback = false;
                #endregion

                    #region Send
                    WriteLog(string.Format(" ---- UDP TerminalSearch is begun -> MulticastAddr(Source):{0} / LocalEndPoint(Dest):{1} ---- ", m_UdpHostEndPt , m_UdpSendClient.Client.LocalEndPoint));
                    // The whole send-and-receive loop runs on a pool task, but this thread blocks
                    // until it ends, so the method is still synchronous for the caller.
                    Task<eLanResult> sendtask = Task<eLanResult>.Factory.StartNew(() => UdpTerminalSearchTask(p));
                    m_ProgCount++;
                    ProgCount((int)((m_ProgCount / m_MaxProgCount) * 50));
                    try
                    {
                        // TaskException
                        sendtask.Wait();
                        // The task catches its own exceptions and turns them into a result, so
                        // Result here is normally that result rather than a fault.
                        eCall = sendtask.Result;
                    }
                    catch (AggregateException e)
                    {
                        // AggregateException
                        e.Handle(x => {
                            WriteLog("AggregateException occurred.");
                            return true;
                        });
                    }
                    finally
                    {
                        sendtask.Dispose();
                    }
                    #endregion 
                }
            }
            catch (Exception e)
            {
                WriteLog(e.ToString());
                eCall = eLanResult.ConnectionError;
            }
            finally
            {
                #region UDP Close
                // Cleanup runs on every path, including setup failures, so the next search can
                // bind the same two ports again. A failure while closing is only logged.
                try
                {
                    if (m_UdpSendClient != null)
                    {
                        if (m_UdpHostEndPt != null)
                        {
                            // The group is dropped using the stored address string, because
                            // m_UdpHostEndPt is cleared right after.
                            m_UdpSendClient.DropMulticastGroup(IPAddress.Parse(m_UdpHostAddr));
                            m_UdpHostEndPt = null;
                            WriteLog(string.Format(" ---- UDP Drop Multicast HostEndPoint:{0} / Port:{1} ----", m_UdpHostAddr,port.ToString()));
                        }
                        m_UdpSendClient.Close();
                        m_UdpSendClient = null;
                    }
                    if (m_UdpRcvSocket != null)
                    {
                        m_UdpRcvSocket.Close();
                        m_UdpRcvSocket = null;
                    }
                    WriteLog(" ---- UDP TerminalSearch is ended ---- ");
                }
                catch (Exception e)
                {
                    WriteLog("Udp Closing Err \n " + e.ToString());
                }
                #endregion UDP Close
            }
            // Found devices are not returned here. Their answers are in the shared queue, one
            // packet per distinct device ID.
            return eCall;
        }
        /// <summary>
        /// UDP送信タスク
        /// </summary>
        private eLanResult UdpTerminalSearchTask(LanPacket p)
        {
            eLanResult eCall = eLanResult.ConnectionOk;
            try
            {
                #region Send/UDP
                // The search request holds only the command and session ID, and the same bytes are
                // sent on every round.
                byte[] sendRaw = LanPacket.CreateRawPacket(p.Cmd, p.SessionId);
                WriteLog(string.Format("CreateRawPacket:{0} , Session ID:{1}", p.Cmd, p.SessionId.ToString()));
                // The queue and the ID list are emptied once per search, not once per round, so
                // answers gathered in earlier rounds stay counted and a device that answers again
                // is ignored.
                m_ReceivePackQue.Clear();
                m_SearchIdList.Clear();
                // The loop runs from 0 through MAX_SEND_COUNT, which is four sends, and each send
                // is followed by a listening window that lasts until 32 answers are accepted or a
                // 5 s gap with no datagram.
                for (int SendCount = 0; SendCount <= MAX_SEND_COUNT; SendCount++)
                {
                    m_UdpSendClient.Send(sendRaw, sendRaw.Length, m_UdpHostEndPt);
                    WriteLog(string.Format("Send Command:{0}, HostIPAddr:{1}", p.Cmd, m_UdpHostEndPt.ToString()));
                    // eCall keeps only the result of the last round, so a timeout in round four
                    // would hide answers from earlier rounds if the check below did not exist.
                    eCall = UdpTerminalSearchReceive();
                    m_ProgCount++;
                    ProgCount((int)((m_ProgCount / m_MaxProgCount) * 50));
                }
                // Any answer collected in any round makes the search succeed, whatever the last
                // round returned.
                if (m_ReceivePackQue.Count > 0)
                    eCall = eLanResult.ConnectionOk;
                #endregion Send/UDP
            }
            catch (Exception e)
            {
                WriteLog(e.ToString());
                // A send failure ends all remaining rounds, but answers already queued stay in the
                // queue for the caller.
                eCall = eLanResult.SendCmdErr;
            }
            return eCall;
        }
        /// <summary>
        /// DeviceSearch専用UDP受信
        /// </summary>
        /// <returns></returns>
        private eLanResult UdpTerminalSearchReceive()
        {
            eLanResult eCall = eLanResult.ConnectionOk;
            // The receive work is wrapped in a task that is waited on at once, so exceptions that
            // escape it arrive as AggregateException and are reported as RcvCmdErr.
            Task<eLanResult> rcvtask = Task<eLanResult>.Factory.StartNew(() => UdpTerminalSearchReceiveTask());
            try
            {
                // TaskException
                rcvtask.Wait();
                eCall = rcvtask.Result;
            }
            catch (AggregateException)
            {
                // AggregateException
                WriteLog("UDP reception failure");
                eCall = eLanResult.RcvCmdErr;
            }
            finally
            {
                rcvtask.Dispose();
            }
            return eCall;
        }
        /// <summary>
        /// DeviceSearch専用UDP受信タスク
        /// </summary>
        /// <returns></returns>
        private eLanResult UdpTerminalSearchReceiveTask()
        {
            eLanResult eCall = eLanResult.ConnectionOk;
            EndPoint rcvPoint;
            int ID = 0;
            try
            {
                #region Receive
                WriteLog("-- UDP Receive is begun --");
                // A window accepts at most MAX_MCX_COUNT (32) new device answers. In practice it
                // usually ends earlier, when the receive timeout throws.
                for ( int i = 0; i < MAX_MCX_COUNT; i++)
                {
                    // ReceiveFrom overwrites rcvPoint with the sender's address. Resetting it to
                    // the local endpoint each time gives the call a value of the right address
                    // family.
                    rcvPoint = m_UdpRcvLocalEndPt;
                    byte[] rcv = new byte[512];                    
                    // This blocks until a datagram arrives or the 5 s receive timeout throws.
                    int rcvSize = m_UdpRcvSocket.ReceiveFrom(rcv, ref rcvPoint);
                    if (rcv != null)
                    {
                        WriteLog(string.Format("[UDP_Receive is Success]RcvPacketSize -> {0}",rcvSize));
                        // Datagrams shorter than 240 bytes are logged and skipped but still count
                        // toward the 32-answer limit. The command-name check applies only to
                        // longer ones.
                        if (rcvSize >= 240)
                        {
                            LanPacket rcvPack = LanPacket.CreateFromReceivePacket(rcv, rcvSize);
                            WriteLog(rcvPack.GetPacketLog());
                            // The cast below depends on CreateFromReceivePacket returning a
                            // LanPackDeviceSearchAns for the "DeviceSearchAnswer" command.
                            if (rcvPack != null && rcvPack.Cmd.Equals("DeviceSearchAnswer"))
                            {
                                LanPackDeviceSearchAns pack1 = (LanPackDeviceSearchAns)rcvPack;
                                ID = pack1.McxId;
                                // An answer is kept only if it carries this search's session ID
                                // and a device ID not yet seen. Duplicates and stale answers take
                                // back the loop step, so for example two repeats among 32 reads
                                // still leave room for 32 distinct devices.
                                if (rcvPack.SessionId == m_SettionId && !m_SearchIdList.Contains(ID))
                                {
                                    m_ReceivePackQue.Enqueue(rcvPack);
                                    m_SearchIdList.Add(ID);
                                }
                                else
                                {
                                    // 対象外の応答は台数に数えない
                                    i--;
                                }
                            }
                        }
                        else
                            WriteLog("Received command is not 'DeviceSearchAnswer'");

                        // A 1 ms pause between datagrams yields the thread before the next
                        // blocking receive.
                        Thread.Sleep(1);
                    }
                }
                #endregion Receive
            }
            catch (Exception e)
            {
                // The receive timeout lands here. If any answer has already been queued, the
                // window counts as a success and only the count is logged.
                if (m_ReceivePackQue.Count > 0)
                    WriteLog("[RcvCount]" + m_ReceivePackQue.Count.ToString());
                else
                {
                    WriteLog(e.ToString());
                    // TimeOut is returned only when nothing at all has been queued, whether in
                    // this window or in earlier rounds of the same search.
                    eCall = eLanResult.TimeOut;
                }
            }
            finally
            {
                WriteLog("-- TerminalSearchReceive End --");
            }
            return eCall;
        }
        /// <summary>
        /// ネットワーク用インターフェイスIDの取得
        /// ・ＭＣＸ／ＭＡ　IPv6用
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="interfaceId"></param>
        /// <returns></returns>
        bool GetInterfaceNumber(string ipAddr, out long interfaceId)
        {
            // The method returns false with interfaceId left at 0 when no adapter that is up owns
            // the address.
            bool bcall = false;
            interfaceId = 0;
            NetworkInterface[] nInterface = NetworkInterface.GetAllNetworkInterfaces();
            IPInterfaceProperties interfaceProperties;
            IPv4InterfaceProperties iPv4;
            IPv6InterfaceProperties iPv6;
            foreach (NetworkInterface adapter in nInterface)
            {
                // Adapters that are down are skipped even if they still list the address.
                if (adapter.OperationalStatus == OperationalStatus.Up)
                {
                    interfaceProperties = adapter.GetIPProperties();//IPインターフェイス
                    if (interfaceProperties != null)
                    {
                        foreach (UnicastIPAddressInformation interfaceAddress in interfaceProperties.UnicastAddresses)
                        {
                            // The address string is parsed again for each unicast address
                            // compared, and a malformed string throws FormatException to the
                            // caller.
                            if (interfaceAddress.Address.Equals(IPAddress.Parse(ipAddr)))
                            {
                                // When the matching adapter supports IPv4, its IPv4 index is taken
                                // and the IPv6 check is skipped, because break leaves the address
                                // loop.
                                if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                                {
                                    iPv4 = interfaceProperties.GetIPv4Properties();//IPv4インターフェイス
                                    if (iPv4 != null)
                                    {
                                        interfaceId = iPv4.Index;//ローカルインターフェイスのIPv4インデックス
                                        bcall = true;
                                        break;
                                    }
                                }
                                // This is reached only when the adapter has no IPv4 support or no
                                // IPv4 properties, and then the IPv6 index is used.
                                if (adapter.Supports(NetworkInterfaceComponent.IPv6))
                                {
                                    iPv6 = interfaceProperties.GetIPv6Properties();//IPv6インターフェイス
                                    if (iPv6 != null)
                                    {
                                        interfaceId = iPv6.Index;//ローカルインターフェイスのIPv6インデックス
                                        bcall = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // break leaves only the inner address loop, so the search continues over the remaining
            // adapters, and a later adapter with the same address would replace the index.
            return bcall;
        }
        /// <summary>
        /// Sftpサーバ接続
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public eLanResult OpenSftp(string ipAddr, string user, string pass, int port)
        {
            try
            {
                // Connecting runs on a pool task so that the wait below can stop blocking after 20
                // s.
                Task taskAttach = Task.Run(() =>
                {
                    WriteLog(" ---- SSH PasswordAuthentication  ---- ");
                    var conInfo = new ConnectionInfo(ipAddr,
                                                     port,
                                                     user,
                                                     new PasswordAuthenticationMethod(user, pass));
                    // m_Sftp is assigned inside the task, so when the wait runs out it can still
                    // be null, and the close step below is then skipped.
                    m_Sftp = new SftpClient(conInfo);
                    m_Sftp.Connect();
                    WriteLog(string.Format(" ---- SSH communication is begun -> IPAddress:{0} / Port:{1} / User:{2}  ---- ", conInfo.Host, conInfo.Port.ToString(), conInfo.Username));
                });

                // Timeout
                var waitTimemSec = TimeSpan.FromMilliseconds(20000);
                // An exception thrown during connect or authentication comes out of Wait as an
                // AggregateException, which the outer catch reports as ConnectionError.
                if (!taskAttach.Wait(waitTimemSec))
                {
                    WriteLog(string.Format("<<< SSH begun err : PasswordAuthentication Timeout>>>"));
                    if (m_Sftp != null)
                        CloseSftp();
                    return eLanResult.TimeOut;
                }
            }
            catch (Exception e)
            {
                WriteLog(string.Format(" <<< SSH communication err >>>\n{0}", e.ToString()));
                if (m_Sftp != null)
                    CloseSftp();
                return eLanResult.ConnectionError;
            }
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// Sftpサーバ切断
        /// </summary>
        public void CloseSftp()
        {
            try
            {
                // Disconnect and Dispose run on a task with a 500 ms wait, so a hung server delays
                // this method by at most half a second. A timeout is only logged.
                Task taskAttach = Task.Run(() =>
                {
                    if (m_Sftp != null)
                    {
                        m_Sftp.Disconnect();
                        m_Sftp.Dispose();
                    }
                });
                var waitTimemSec = TimeSpan.FromMilliseconds(500);
                if (!taskAttach.Wait(waitTimemSec))
                {
                    WriteLog("(sftp disconnect Timout)");
                }
            }
            catch
            { }
            finally
            {
                // The field is cleared in finally, so after this call m_Sftp is always null, even
                // if disconnecting failed or timed out.
                m_Sftp = null;
            }
            WriteLog("---- SSL communication is ended ----");
        }
        /// <summary>
        /// Sftpサーバへファイル送信
        /// </summary>
        /// <param name="toSendHostFileName"></param>
        public eLanResult PutFile(string[] localPath, string toSendHostDir)
        {
            // A session opened by OpenSftp is required. These overloads never connect on their
            // own.
            if (m_Sftp == null || m_Sftp.IsConnected == false)
                return eLanResult.ConnectionError;
            FileInfo targetFile;
            string fileName = string.Empty;
            int count = 0;
            int countMax = localPath.Length;
            FileStream uploadFile = null;
            try
            {
                targetFile = null;
                // Every local file is checked before anything is uploaded. A zero-length file
                // stops the whole batch with FileTransferError, and a missing file throws
                // FileNotFoundException, which also maps to FileTransferError.
                foreach (string path in localPath)
                {
                    targetFile = new FileInfo(path);
                    targetFile.Refresh();
                    if (targetFile.Length <= 0)
                        return eLanResult.FileTransferError;
                }
                // Every upload in the batch runs on one task, so the 30 s limit below covers all
                // the files together, not each file.
                Task taskAttach = Task.Run(() =>
                {
                    m_Sftp.ChangeDirectory(toSendHostDir);
                    WriteLog(string.Format("[CHG PATH ] ChangeDirectory:{0}", toSendHostDir));
                    foreach (string path in localPath)
                    {
                        // Progress is reported before each file starts, as (index, total) counting
                        // from 1; for three files the calls are (1,3), (2,3) and (3,3). It is
                        // called on the pool thread.
                        ProgFileTrans(++count, countMax);
                        Thread.Sleep(10);
                        fileName = Path.GetFileName(path);
                        using (uploadFile = File.OpenRead(path))
                        {
                            WriteLog(string.Format("[SEND FILE ({2}/{3})] {0} ---> SendFile:{1} ", path, fileName, count, countMax));
                            // The remote name is the local file name alone, written into the
                            // directory selected above. The true argument overwrites an existing
                            // remote file.
                            m_Sftp.UploadFile(uploadFile, fileName, true);
                            WriteLog(string.Format("[SEND END]"));
                        }
                    }
                });
                // A batch upload uses the 30 s settings timeout, while the single-file upload uses
                // the longer firmware timeout.
                var waitTimemSec = TimeSpan.FromMilliseconds(SFTP_TIMEOUT_SETTINGS);
                try
                {
                    if (!taskAttach.Wait(waitTimemSec))
                    {
                        WriteLog(string.Format("<<< SSH Get File err: SFTP Timeout>>>"));
                        CloseSftp();
                        return eLanResult.TimeOut;
                    }
                }
                catch (AggregateException e)
                {
                    // The handler throws each inner exception again, so the outer catch sees the
                    // original exception type and can tell file errors from connection errors.
                    e.Handle(x => {
                        throw (x);
                    });
                }
            }
            catch (Exception e)
            {
                WriteLog(string.Format(" <<< SSH Get File err >>>\n{0}", e.ToString()));
                CloseSftp();
                // Missing remote paths and local file or I/O errors map to FileTransferError. Any
                // other exception maps to ConnectionError. Either way the session has already been
                // closed.
                if (e is Renci.SshNet.Common.SftpPathNotFoundException || e is FileNotFoundException || e is IOException)
                    return eLanResult.FileTransferError;
                else
                    return eLanResult.ConnectionError;
            }
            finally
            {
                // The stream is normally disposed already by the using block. This covers the case
                // where the method leaves while the field still refers to a stream.
                if (uploadFile != null)
                    uploadFile.Close();
            }
            return eLanResult.ConnectionOk;
        }

        /// <summary>
        /// Sftpサーバからファイル受信
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <param name="fromHostDir"></param>
        public eLanResult GetFile(string[] localPath, string fromHostDir)
        {
            if (m_Sftp == null || m_Sftp.IsConnected == false)
                return eLanResult.ConnectionError;
            string fileName = string.Empty;
            int count = 0;
            int countMax = localPath.Length; 
            Stream downloaFile = null;
            try
            {
                // Downloads follow the same single-task pattern as the batch upload. Each local
                // path's file name is also the remote file name looked up in fromHostDir.
                Task taskAttach = Task.Run(() =>
                {
                    m_Sftp.ChangeDirectory(fromHostDir);
                    WriteLog(string.Format("[CHG PATH ] ChangeDirectory:{0}", fromHostDir));
                    foreach (string path in localPath)
                    {
                        ProgFileTrans(++count, countMax);
                        Thread.Sleep(10);
                        fileName = Path.GetFileName(path);
                        // FileMode.Create creates or truncates the local file before the download
                        // starts, so a failed download leaves an empty or partly written file
                        // behind.
                        using (downloaFile = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                        { 
                            m_Sftp.DownloadFile(fileName, downloaFile);
                            WriteLog(string.Format("[GET FILE ({2}/{3}) ] GetFile:{0} ---> {1} ",fileName,path, count, countMax));
                        }
                    }
                });
                // The whole batch of downloads has to finish within 30 s, or the session is closed
                // and TimeOut is returned.
                var waitTimemSec = TimeSpan.FromMilliseconds(SFTP_TIMEOUT_SETTINGS);
                try
                {
                    if (!taskAttach.Wait(waitTimemSec))
                    {
                        WriteLog(string.Format("<<< SSH Get File err: SFTP Timeout>>>"));
                        CloseSftp();
                        return eLanResult.TimeOut;
                    }
                }
                catch (AggregateException e)
                {
                    e.Handle(x => {
                        throw (x);
                    });
                }
            }
            catch (Exception e)
            {
                WriteLog(string.Format(" <<< SSH Get File err >>>\n{0}", e.ToString()));
                CloseSftp();
                if (e is Renci.SshNet.Common.SftpPathNotFoundException || e is FileNotFoundException || e is IOException)
                    return eLanResult.FileTransferError;
                else
                    return eLanResult.ConnectionError;
            }
            finally
            {
                if (downloaFile != null)
                    downloaFile.Close();
            }
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// Sftpサーバへファイル送信
        /// </summary>
        /// <param name="toSendHostFileName"></param>
        public eLanResult PutFile(string localPath, string toSendHostDir)
        {
            if (m_Sftp == null || m_Sftp.IsConnected == false)
                return eLanResult.ConnectionError;
            FileStream uploadFile = null;
            try
            {
                // FileInfo.Length throws FileNotFoundException for a missing file. That ends up in
                // the catch below and returns FileTransferError.
                FileInfo targetFile = new FileInfo(localPath);
                targetFile.Refresh();
                // An empty file is rejected before the task starts, and the session stays open in
                // that case.
                if (targetFile.Length <= 0)
                    return eLanResult.FileTransferError;
                Task taskAttach = Task.Run(() =>
                {
                    string fileName = Path.GetFileName(localPath);
                    m_Sftp.ChangeDirectory(toSendHostDir);
                    WriteLog(string.Format("[CHG PATH ] ChangeDirectory:{0}", toSendHostDir));
                    using (uploadFile = File.OpenRead(localPath))
                    {
                        m_Sftp.UploadFile(uploadFile, fileName, true);
                        WriteLog(string.Format("[SEND FILE] {0} ---> SendFile:{1} ", localPath, fileName));
                    }
                });
                // A single upload gets the 110 s firmware timeout, the longest of the transfer
                // limits.
                var waitTimemSec = TimeSpan.FromMilliseconds(SFTP_TIMEOUT_FIRM);
                try
                {
                    if (!taskAttach.Wait(waitTimemSec))
                    {
                        WriteLog(string.Format("<<< SSH Get File err: SFTP Timeout>>>"));
                        CloseSftp();
                        return eLanResult.TimeOut;
                    }
                }
                catch (AggregateException e)
                {
                    e.Handle(x => {
                        throw (x);
                    });
                }
            }
            catch (Exception e)
            {
                WriteLog(string.Format(" <<< SSH Get File err >>>\n{0}", e.ToString()));
                CloseSftp();
                if(e is Renci.SshNet.Common.SftpPathNotFoundException || e is FileNotFoundException || e is IOException)
                    return eLanResult.FileTransferError;
                else
                    return eLanResult.ConnectionError;
            }
            finally
            {
                if (uploadFile != null)
                    uploadFile.Close();
            }
            return eLanResult.ConnectionOk;
        }
        
        /// <summary>
        /// Sftpサーバからファイル受信
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <param name="fromHostDir"></param>
        public eLanResult GetFile(string localFilePath, string fromHostDir)
        {
            if (m_Sftp == null || m_Sftp.IsConnected == false)
                return eLanResult.ConnectionError;   
            Stream downloaFile = null;
            try
            {
                Task taskAttach = Task.Run(() =>
                {
                    string fileName = Path.GetFileName(localFilePath);
                    m_Sftp.ChangeDirectory(fromHostDir);
                    WriteLog(string.Format("[CHG PATH ] ChangeDirectory:{0}", fromHostDir));
                    // The local file is created or truncated before the remote read, so a missing
                    // remote file still leaves an empty local file.
                    using (downloaFile = new FileStream(localFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        m_Sftp.DownloadFile(fileName, downloaFile);
                        WriteLog(string.Format("[GET FILE ] GetFile:{0} ---> {1} ", fileName, localFilePath ));
                    }
                });
                // A single download waits up to 70 s, the log-transfer limit, before the session
                // is closed and TimeOut is returned.
                var waitTimemSec = TimeSpan.FromMilliseconds(SFTP_TIMEOUT_LOG);
                try
                {
                    if (!taskAttach.Wait(waitTimemSec))
                    {
                        WriteLog(string.Format("<<< SSH Get File err: SFTP Timeout>>>"));
                        CloseSftp();
                        return eLanResult.TimeOut;
                    }
                }
                catch (AggregateException e)
                {
                    e.Handle(x => {
                        throw (x);
                    });
                }
            }
            catch (Exception e)
            {
                WriteLog(string.Format(" <<< SSH Get File err >>>\n{0}", e.ToString()));
                CloseSftp();
                if (e is Renci.SshNet.Common.SftpPathNotFoundException || e is FileNotFoundException || e is IOException)
                    return eLanResult.FileTransferError;
                else
                    return eLanResult.ConnectionError;
            }
            finally
            {
                if (downloaFile != null)
                    downloaFile.Close();
            }
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// Sftpサーバへファイル送信
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <param name="ipAddr"></param>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <param name="port"></param>
        /// <param name="hostDir"></param>
        public eLanResult PutFile(string ipAddr, string user, string pass, int port, string[] localFilePath, string hostDir)
        {
            eLanResult eCall = eLanResult.ConnectionOk;
            #region OpenSftp
            // If opening fails, nothing else happens, and OpenSftp has already closed any partial
            // session.
            eCall = OpenSftp(ipAddr, user, pass, port);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion

            #region PutFile
            // On failure this returns without the close step. Timeouts and exceptions have closed
            // the session inside PutFile, but an empty-file rejection leaves it open until
            // CloseSftp or Dispose.
            eCall = PutFile(localFilePath, hostDir);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion

            #region CloseSftp
            CloseSftp();
            #endregion
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// Sftpサーバからファイル受信
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <param name="ipAddr"></param>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <param name="port"></param>
        /// <param name="hostDir"></param>
        public eLanResult GetFile(string ipAddr, string user, string pass, int port, string[] localFilePath, string hostDir)
        {
            eLanResult eCall = eLanResult.ConnectionOk;
            #region OpenSftp
            // The same open, transfer and close sequence is used for a batch download, and the
            // batch's 30 s limit applies.
            eCall = OpenSftp(ipAddr, user, pass, port);
            if ( eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion

            #region GetFile
            // On failure this returns at once. Every download failure path in the called overload
            // has already closed the session.
            eCall = GetFile(localFilePath, hostDir);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion

            #region CloseSftp
            CloseSftp();
            #endregion
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// Sftpサーバへファイル送信
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <param name="ipAddr"></param>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <param name="port"></param>
        /// <param name="hostDir"></param>
        public eLanResult PutFile(string ipAddr, string user, string pass, int port, string localFilePath, string hostDir)
        {
            eLanResult eCall = eLanResult.ConnectionOk;
            #region OpenSftp
            // This goes through the single-file upload, so the 110 s limit applies.
            eCall = OpenSftp(ipAddr, user, pass, port);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion
            
            #region PutFile
            // An empty-file rejection returns here with the session still connected, while
            // timeouts and exceptions have already closed it.
            eCall = PutFile(localFilePath, hostDir);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion

            #region CloseSftp
            CloseSftp();
            #endregion
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// Sftpサーバからファイル受信
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <param name="ipAddr"></param>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <param name="port"></param>
        /// <param name="hostDir"></param>
        public eLanResult GetFile(string ipAddr,string user, string pass,int port,string localFilePath, string hostDir)
        {
            eLanResult eCall = eLanResult.ConnectionOk;

            #region OpenSftp
            // This goes through the single-file download with its 70 s limit.
            eCall = OpenSftp(ipAddr, user, pass, port);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion

            #region GetFile
            eCall = GetFile(localFilePath,hostDir);
            if (eCall != eLanResult.ConnectionOk)
                return eCall;
            #endregion

            #region CloseSftp
            CloseSftp();
            #endregion
            return eLanResult.ConnectionOk;
        }
        /// <summary>
        /// 受信データ有無
        /// </summary>
        /// <returns></returns>
        public bool IsReceiveDataExist()
        {
            // This checks only the shared queue, which the TCP send and the search fill. It also
            // reports packets left over from an earlier call that were never read.
            if (m_ReceivePackQue.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 受信データ取得
        /// </summary>
        /// <returns></returns>
        public LanPacket GetReceiveData()
        {
            // Packets come out in arrival order. Calling this on an empty queue throws
            // InvalidOperationException, so check IsReceiveDataExist first.
            return m_ReceivePackQue.Dequeue();
        }
        /// <summary>
        /// Copy進捗用インスタンス
        /// </summary>
        public ProgressCountup CountUpMethod
        {
            // The getter is private, so callers can only assign a callback, which the class then
            // invokes through ProgCount.
            private get;
            set;
        }
        /// <summary>
        /// FileTrans進捗用インスタンス
        /// </summary>
        public ProgressFileTrans FileTrans
        {
            private get;
            set;
        }
        /// <summary>
        /// Copy進捗カウント時処理
        /// </summary>
        /// <param name="count"></param>
        private void ProgCount(int count)
        {
            // Without a callback, progress is silently dropped. During a search the call comes
            // from both the caller's thread and the pool task.
            if (CountUpMethod != null)
                CountUpMethod.Invoke(count);
        }
        /// <summary>
        /// FileTrans進捗カウント時処理
        /// </summary>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        private void ProgFileTrans(int count, int sum)
        {
            // This is invoked from the SFTP transfer task, so a UI callback has to move the update
            // to its own thread.
            if (FileTrans != null)
                FileTrans.Invoke(count, sum);
        }
        /// <summary>
        /// ログ出力
        /// </summary>
        public WriteLogDelegate LoggingMethod
        {
            // Only the setter is public. Any number of log lines are produced from pool threads as
            // well as the caller's thread.
            private get;
            set;
        }
        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="msg"></param>
        private void WriteLog(string msg)
        {
            // Logging is optional, and with no delegate assigned every message is discarded.
            if (LoggingMethod != null)
                LoggingMethod.Invoke(msg);
        }
    }
}
