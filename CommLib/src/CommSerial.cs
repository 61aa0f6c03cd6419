/*
 * Runs a framed serial protocol on one port: each written packet must be answered by a single ACK
 * or NAK byte, and each incoming frame, STX through ETX plus one BCC byte, is checked and answered
 * the same way. SendPacket, on the caller's thread, clears the shared buffers, writes the packet,
 * waits for the ACK that the receive thread stores, retries, and may then wait for a reply packet.
 * The receive thread, started by Open, assembles and parses frames, queues them and signals
 * waiters through AutoResetEvents and PacketReceived. Close stops that thread before releasing the
 * port.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;  // Serial Port Communication
using System.Reflection;
using System.Runtime.Serialization;

namespace CommLib {
    public class CommSerial : IDisposable
    {
        /// <summary>
        /// Used only as the initial capacity of the frame buffer list; the list grows past it, so
        /// frames longer than 180 bytes are still assembled.
        /// </summary>
        const int MAX_PACKET_LEN = 180; //送受信の最大キャラクター数
        /// <summary>
        /// SendPacket makes 5 write attempts in total, or 25 when isBcx is true. Each attempt waits
        /// up to DATA_WAIT_TIME for ACK/NAK, so a peer that never answers costs about 2.5 s or 12.5
        /// s of waiting before NG is returned.
        /// </summary>
        const int RETRY_MAX_COUNT = 5;      //パケットの送信リトライ最大回数
        const int RETRY_MAX_COUNT2 = 25;    //パケットの送信リトライ最大回数

        /// <summary>
        /// Serves three waits: the ACK/NAK wait per send attempt, the receive thread's idle wait,
        /// and the gap after which a half-received frame is NAKed and dropped.
        /// </summary>
        const int DATA_WAIT_TIME = 500; //パケットの受信待ちタイム

        protected const int WAIT_END_CLR = 10000;  //[O]コマンド終了タイムアウト.通常処理
        /// <summary>
        /// WaitReceivePacket uses this instead of the packet's own Timeout for the first RSW or RW2
        /// in a run of such commands.
        /// </summary>
        protected const int WAIT_END_RSW = 20000;  //[R]コマンド終了タイムアウト.User工程書込み時の最初のコマンド
        protected const int WAIT_END_CMD = 4000;   //状態取得系のコマンド終了タイムアウト

        /// <summary>
        /// ログ出力用メソッドのデリゲート
        /// </summary>
        /// <param name="message">ログ出力メッセージ</param>
        public delegate void WriteLogDelegate(string message);

        private SerialPort m_Comm;                      // Serial Port
        private ReceiveQueue m_RecvPacketQ;             // 受信したパケットのキュー
        /// <summary>
        /// Holds the last ACK/NAK byte stored by the receive thread, or 0 when none; GetResponse
        /// consumes it.
        /// </summary>
        private Response m_ResponseBuff;                // Response(ACK/NAK)の格納領域
        private OnePacketBuffer m_OnePacketBuffer;      // パケット(ACK/NAK含む)格納用バッファ
        private Thread m_ThRecv;                        // パケット受信処理スレッド
        private bool m_KillRecvThread;                  //受信処理スレッド終了/*m_ThRecv.Join() がハングする。なので別の方法を用意*/
        /// <summary>
        /// Held around every write, so packets from SendPacket and ACK/NAK bytes from the receive
        /// thread never interleave on the wire.
        /// </summary>
        private Mutex m_MutexForSend;                   // 送信データ接続オブジェクト

        /// <summary>
        /// Packetデータが受信されたかを通知
        /// </summary>
        public event EventHandler PacketReceived;

        /// <summary>
        /// Set by ReadComm for each ACK or NAK byte; SendPacket resets it before each write so a
        /// stale signal is not taken as this attempt's answer.
        /// </summary>
        AutoResetEvent m_GetResponseEvent = new AutoResetEvent(false);  //パケットの送信後、Responseを受けとるためのシグナル
        /// <summary>
        /// Set by DataReceived to wake the receive thread, and by Close so the thread sees the stop
        /// flag without waiting out 500 ms.
        /// </summary>
        AutoResetEvent m_RxDReceiveEvent = new AutoResetEvent(false);   // [RxD flag]の検出時のシグナル
        AutoResetEvent m_PacketReceiveEvent = new AutoResetEvent(false);    //パケットを受けとるためのシグナル

        /// <summary>
        /// Number of consecutive RSW/RW2 packets waited on; only whether it is zero matters, and
        /// any other waited-on command resets it.
        /// </summary>
        int m_RwCounter;
        /// <summary>
        /// True right after ETX: the next byte is then taken as the BCC, whatever its value, even
        /// if it equals STX, ACK or NAK.
        /// </summary>
        bool m_bCalcBCC;
        
        public CommSerial(int PortNo)
        {
            init("COM" + PortNo);
        }

        public CommSerial(string PortName)
        {
            init(PortName);
        }

        /// <summary>
        /// Configures the port for 9600 baud, 8 data bits, even parity and one stop bit, and builds
        /// the receive thread and buffers; nothing is opened or started until Open.
        /// </summary>
        private void init(string PortName)
        {
            m_Comm = new SerialPort();
            m_Comm.PortName = PortName;                 //PortName
            m_Comm.DataBits = 8;						//Data Bits
            m_Comm.Parity = Parity.Even;				//Parity
            m_Comm.StopBits = StopBits.One;				//Stop Bits
            m_Comm.BaudRate = 9600;
            // With a threshold of 1 every arriving byte raises DataReceived, which only wakes the
            // receive thread. All reading happens on that thread. Mono has no threshold (setting
            // it throws) and raises no DataReceived: there the receive thread finds bytes by its
            // 500 ms waits.
            if (!IS_MONO)
            {
                m_Comm.ReceivedBytesThreshold = 1;
            }
            m_Comm.DataReceived += new SerialDataReceivedEventHandler(m_Comm_DataReceived);
            m_Comm.ErrorReceived += new SerialErrorReceivedEventHandler(m_Comm_ErrorReceived);

            // The thread is created once per instance and started by Open; its loop runs until the
            // stop flag is set.
            m_ThRecv = new Thread(new ThreadStart(ReceiveThread));
            m_ThRecv.Name = "ReceiveThread";                    //受信処理スレッドの実態名。（デバッグ用）
            m_ThRecv.Priority = ThreadPriority.Highest;         //通信処理を優先。
            m_KillRecvThread = false;

            m_ResponseBuff = new Response();
            m_RecvPacketQ = new ReceiveQueue();
            m_OnePacketBuffer = new OnePacketBuffer(MAX_PACKET_LEN);

            // Created without initial ownership; WriteComm takes it with a 1 s limit around every
            // write, from whichever thread writes.
            m_MutexForSend = new Mutex(false, "GT SYSTEM SEND MUTEX");  //架空のMutex名をつける。
        }

        /// <summary>
        /// ポートを開く
        /// </summary>
        public void Open()
        {
            if (IS_MONO)
            {
                OpenMonoPort();
            }
            else
            {
                m_Comm.Open();
            }
            m_Comm.DiscardInBuffer();
            m_Comm.DiscardOutBuffer();
            m_KillRecvThread = false;
            // Open is also called from ReceiveThread when the port is found closed; the thread is
            // then alive, so it is not started a second time.
            if (!m_ThRecv.IsAlive)
            {
                m_ThRecv.Start();
            }
        }

        private static readonly bool IS_MONO = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Mono's SerialPort.Open fails on a pseudo-terminal (a pty that stands in for a COM port,
        /// named by its path): after opening and setting the line it clears DTR and RTS, which a
        /// pty refuses. The port's stream is made here as Open makes it, without that last step.
        /// </summary>
        private void OpenMonoPort()
        {
            const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
            Type streamType = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
            // open_serial returns a file descriptor for the port path, or -1 on failure.
            int fd = (int)streamType.GetMethod("open_serial", ANY).Invoke(null, new object[] { m_Comm.PortName });
            // When fd is -1 the || short-circuits and set_attributes is not called; otherwise it
            // applies the port's baud rate, parity, data bits, stop bits and handshake, and a
            // false result also ends in the IOException.
            if (fd == -1 || !(bool)streamType.GetMethod("set_attributes", ANY).Invoke(null,
                new object[] { fd, m_Comm.BaudRate, m_Comm.Parity, m_Comm.DataBits, m_Comm.StopBits, m_Comm.Handshake }))
            {
                throw new System.IO.IOException("Cannot open " + m_Comm.PortName);
            }
            // The stream object is created without running any constructor; only the fields set
            // next are filled in.
            object stream = FormatterServices.GetUninitializedObject(streamType);
            streamType.GetField("fd", ANY).SetValue(stream, fd);
            streamType.GetField("read_timeout", ANY).SetValue(stream, m_Comm.ReadTimeout);
            streamType.GetField("write_timeout", ANY).SetValue(stream, m_Comm.WriteTimeout);
            // Installing the stream and setting is_open lets the SerialPort treat itself as open
            // with this stream.
            typeof(SerialPort).GetField("stream", ANY).SetValue(m_Comm, stream);
            typeof(SerialPort).GetField("is_open", ANY).SetValue(m_Comm, true);
        }

        /// <summary>
        /// ポートを閉じる
        /// </summary>
        public void Close()
        {
            m_KillRecvThread = true;
            m_RxDReceiveEvent.Set();

            if (m_ThRecv != null && m_ThRecv.IsAlive)
            {
                if (m_ThRecv.Join(1000) == false)
                {
                    m_ThRecv.Abort();
                }
            }
            // m_Comm is set to null here, so a second Close, as from Dispose after Close, skips
            // this block.
            if(m_Comm != null)
            {
                m_Comm.Close();
                m_Comm.Dispose();
                m_Comm = null;
            }
        }

        /// <summary>
        /// 応答[ACK/NAK]
        /// </summary>
        /// <param name="ack">ACK/NAK/true/false</param>
        public void SendResponse(bool ack)
        {
            // Called by the receive thread after each BCC check and on a frame gap, and by the
            // error handler, as well as by callers.
            byte[] res = (ack ?
                new byte[] { Packet.ACK } :
                new byte[] { Packet.NAK });

            // ログ出力
            AddPacketLogs(res[0], false);
            WriteComm(res);
        }

        /// <summary>
        /// パケットを送信
        /// </summary>
        /// <param name="packet">送信パケット</param>
        /// <returns></returns>
        public Packet.eRes SendPacket(Packet packet, bool isBcx)
        {
            // Returns NG when no attempt drew an ACK, Timeout when the expected reply did not
            // arrive, and OK otherwise. A NAK counts as a failed attempt and triggers a resend: if
            // the peer NAKs twice and then ACKs, the packet is written three times.
            bool bRes = false;

            int retry = isBcx ? RETRY_MAX_COUNT2 : RETRY_MAX_COUNT;
            for(int i = 0; i < retry; i++)
            {
                // Clearing all shared state before each write keeps an ACK, reply or partial frame
                // from earlier traffic from being taken as this attempt's answer; it also discards
                // queued packets not yet fetched with GetReceiveData.
                m_ResponseBuff.Clear();
                m_RecvPacketQ.Clear();  //送る前に必ずパケットのキューをクリアしておく。
                m_OnePacketBuffer.Clear();  //送る前に必ずパケットバッファをクリアしておく。
                m_GetResponseEvent.Reset();
                m_PacketReceiveEvent.Reset();
                // 送信処理
                byte[] snpk = Packet.CreateRawPacket(packet.Cmd, packet.Data);
                // If the write fails, WriteComm only logs it, so the attempt then times out
                // waiting for ACK/NAK and is retried.
                WriteComm(snpk);

                // ログ表示
                AddPacketLogs(packet);

                // ACK/NAK受信
                bRes = this.GetResponse();
                if(bRes == true)
                {
                    break;
                }
            }

            if(bRes == false)
            {
                return Packet.eRes.NG;
            }

            // 応答パケットの受信待ち
            if (packet.Timeout > 0)
            {
                try
                {
                    // Any exception during the wait is logged and reported as Timeout rather than
                    // passed to the caller.
                    bool bret = this.WaitReceivePacket(packet);
                    if (bret == false)
                    {
                        return Packet.eRes.Timeout;
                    }
                }
                catch (Exception ex)
                {
                    WriteLog("!!! Serial comm Exception !!!");
                    WriteLog(ex.ToString());
                    return Packet.eRes.Timeout;
                }
            }

            return Packet.eRes.OK;
        }

        /// <summary>
        /// パケットの受信を待ち、応答[ACK/NAK]コードを返す
        /// </summary>
        /// <returns></returns>
        private bool GetResponse()
        {
            //応答[ACK/NAK]の受信を待つ
            int timeout = DATA_WAIT_TIME;
            // True only when a byte arrived within 500 ms and it is ACK; reading the slot resets
            // it to 0, so a NAK or an empty slot yields false.
            bool bret = m_GetResponseEvent.WaitOne(timeout, false);
            if (bret == false)
            {
                WriteLog("ACK/NAK Receive Timeout.");
                return false;
            }
            return m_ResponseBuff.GetResponse();
        }

        /// <summary>
        /// パケットの受信を待つ
        /// </summary>
        /// <returns></returns>
        private bool WaitReceivePacket(Packet sendPack)
        {
            // The matching reply is found with Peek and left at the head of the queue, so the
            // caller can take it with GetReceiveData; packets that match none of RecvWaitPacks are
            // dequeued and dropped.
            int timeout = sendPack.Timeout;

            DateTime t1 = DateTime.Now; //時間計測用
            // For RSW, RSW, RSW the first wait uses 20000 ms and the next two their own Timeout;
            // any other waited-on command in between resets the count, so the next RSW again gets
            // 20000 ms.
            if (sendPack.Cmd.Equals("RSW") || sendPack.Cmd.Equals("RW2"))	//Userプログラム書込み時
            {
                if (m_RwCounter == 0)
                {
                    timeout = WAIT_END_RSW;
                }
                m_RwCounter++;
            }
            else
            {
                m_RwCounter = 0;
            }
            int waitTime = timeout;

            Packet recvPack;
            while (true)
            {
                bool bret = m_PacketReceiveEvent.WaitOne(timeout, false);
                if (bret == false)
                {
                    WriteLog(string.Format("Receive command timeout. command:{0} timeout:{1}", sendPack.Cmd, sendPack.Timeout));
                    break;
                }

                recvPack = m_RecvPacketQ.Peek();
                // 受信コマンドか判断（全タスクで使用するコマンドが混在するため）
                // 受信待ちコマンドと受信したコマンドが一致しなければ
                // 受信待ち状態を継続する
                foreach(string cmd in sendPack.RecvWaitPacks)
                {
                    if (recvPack.Cmd.Equals(cmd) )
                    {
                        return true;
                    }
                }
                // Only the head is dropped per pass. If more packets remain queued, the event is
                // signalled again so they are checked without waiting for the next Set.
                m_RecvPacketQ.Dequeue();	//該当しなかったら余分なID応答なので捨てる
                WriteLog("Delete:" + recvPack.Cmd);	//捨てたデータのID表示										
                if (m_RecvPacketQ.Count > 0)
                {
                    m_PacketReceiveEvent.Set();
                }
                // Remaining time is measured from t1, not from the last wait: with a budget of
                // 3000 ms, a packet dropped at 1200 ms leaves 1800 ms. It is clamped at 0 because
                // WaitOne rejects negative values other than -1, and -1 would wait forever.
                timeout = waitTime - (int)((DateTime.Now - t1).TotalMilliseconds);
                if (timeout < 0)
                {
                    timeout = 0;
                }
            }
            return false;
        }

        /// <summary>
        /// 送信
        /// </summary>
        /// <param name="packet"></param>
        private void WriteComm(byte[] packet)
        {
            // Failures, including not getting the mutex within 1 s, are logged and not passed to
            // the caller; bret records whether the mutex was acquired, so it is released only
            // then.
            int timeout = 1000;
            bool bret = false;
            try
            {
                bret = m_MutexForSend.WaitOne(timeout, false);
                if (bret == false)
                {
                    throw new Exception("Send Timeout.");
                }

                m_Comm.Write(packet, 0, packet.Length);
                m_Comm.BaseStream.Flush();

                OnSent(packet);
            }
            catch (Exception ex)
            {
                WriteLog("!!! Serial comm Exception!!!");
                WriteLog(ex.ToString());
            }
            finally
            {
                if (bret)
                {
                    m_MutexForSend.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// データ送信後の処理
        /// </summary>
        /// <param name="packet"></param>
        private void OnSent(byte[] packet)
        {
            if (packet.Length == 1)
            {
                if (packet[0] == Packet.ACK)
                {
                }
                else if (packet[0] == Packet.NAK)
                {
                }
                else
                {
                    string hex = Packet.ToHexArrayStrting(packet);
                }
            }
            else
            {
                string hex = Packet.ToHexArrayStrting(packet);
            }
        }

        /// <summary>
        /// データ受信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Comm_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            m_RxDReceiveEvent.Set();
        }

        /// <summary>
        /// Serial ERR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Comm_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // RXOver, RXParity and Frame errors get a NAK so the peer resends; all other error
            // types are only logged. The partly built frame stays in place until the next STX
            // replaces it or 500 ms of silence drops it.
            try
            {
                WriteLog("ErrorReceived:"+Enum.GetName(typeof(SerialError), e.EventType));
                switch (e.EventType)
                {
                    case SerialError.RXOver:        // 受信バッファがオーバーフローした
                    case SerialError.RXParity:      // プロトコルで定められたパリティエラー
                    case SerialError.Frame:         // プロトコルで定められたフレームエラー
                        SendResponse(false);
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteLog("!!! Serial comm Exception !!!");
                WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 応答とパケットの受信
        /// </summary>
        private void ReceiveThread()
        {
            // シリアルポートを開いている間
            while (!m_KillRecvThread)
            {
                // Each pass either reads what is waiting or waits up to 500 ms for a wake-up;
                // exceptions are logged and followed by a 500 ms pause, so a port that keeps
                // failing to open is retried about twice a second rather than in a tight loop.
                try
                {
                    if (m_Comm == null || !m_Comm.IsOpen)
                    {
                        this.Open();
                    }
                    if (m_Comm.BytesToRead > 0)
                    {
                        // 受信したデータがあれば読み込む
                        ReadComm(m_Comm);
                    }
                    else
                    {
                        bool bret = m_RxDReceiveEvent.WaitOne(DATA_WAIT_TIME, false);
                        // A wait that ends without a signal, with a partial frame buffered and
                        // nothing unread, counts as a broken frame: for STX and ten bytes followed
                        // by 500 ms of silence, a NAK is sent and the bytes are dropped. The
                        // BytesToRead check matters where no DataReceived arrives, as on Mono, so
                        // waiting bytes are not mistaken for silence.
                        if (bret == false &&
                            m_OnePacketBuffer.Count > 0 && 
                            m_Comm.BytesToRead == 0)
                        {
                            WriteLog("Next Data Receive Timeout.");
                            SendResponse(false);
                            m_OnePacketBuffer.Clear();
                            m_bCalcBCC = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    WriteLog("!!! Serial comm Exception !!!");
                    WriteLog(ex.ToString());
                    m_RxDReceiveEvent.WaitOne(DATA_WAIT_TIME, false);
                }
            }
        }

        /// <summary>
        /// 応答とパケットの受信
        /// </summary>
        /// <param name="port"></param>
        private void ReadComm(SerialPort port)
        {
            // 受信データを読み込む
            byte[] raw = new byte[port.BytesToRead];
            // Takes every byte available now; the frame state in m_OnePacketBuffer and m_bCalcBCC
            // carries across calls, so a frame split over several reads is assembled as one.
            port.Read(raw, 0, raw.Length);
            foreach(byte bt in raw)
            {
                // BCCチェックをしていない場合
                if (!m_bCalcBCC)
                {
                    // Outside the BCC step, a byte equal to ACK or NAK is always taken as a
                    // response and never stored in a frame, so frame bodies must not contain those
                    // codes.
                    switch (bt)
                    {
                        case Packet.ACK:
                        case Packet.NAK:
                            {
                                AddPacketLogs(bt, true);

                                // 送信コマンドに対するACK/NAKレスポンスなら格納
                                m_ResponseBuff.SetResponse(bt);

                                // ACK/NAK受信を通知
                                m_GetResponseEvent.Set();
                                break;
                            }
                        case Packet.STX:
                            // パケット開始キャラクタ
                            m_OnePacketBuffer.Clear();
                            m_OnePacketBuffer.Add(bt);
                            break;
                        case Packet.ETX:
                            // パケットコードはイチキャラクタバッファに格納
                            m_OnePacketBuffer.Add(bt);
                            // 以下、BCC受け取りまたチェック
                            m_bCalcBCC = true;
                            break;
                        // Bytes seen before any STX are stored too; the next STX clears them.
                        default:
                            // パケットコード以外はイチキャラクタバッファに格納
                            m_OnePacketBuffer.Add(bt);
                            break;
                    }
                }
                // BCCチェックをしている場合はこちら
                else
                {
                    // BCCチェック処理
                    m_bCalcBCC = false;
                    // The BCC is computed over the buffered bytes, STX through ETX, and the
                    // received byte is then appended so the packet handed on runs from STX to BCC.
                    // For a buffer of STX, three data bytes and ETX, those five bytes are checked
                    // against the sixth.
                    var data = m_OnePacketBuffer.GetData();
                    m_OnePacketBuffer.Clear();
                    byte checkBcc = Packet.CalcBCC(data);
                    Array.Resize(ref data, data.Length + 1);
                    data[data.Length - 1] = bt;
                    // BCCチェック
                    if (bt == checkBcc)
                    {
                        // チェックOKの時はACKを返す
                        SendResponse(true);

                        // 完成したパケットを処理
                        OnReceivePacket(data);
                    }
                    else
                    {
                        // チェックNGの時はNAKを返す
                        WriteLog(string.Format("BCC Error. Packet:{0} Correct:{1}",
                            Packet.ToHexArrayStrting(data), checkBcc.ToString("X2")));
                        SendResponse(false);
                    }
                }
            }
        }

        /// <summary>
        /// パケットを受信したときの処理
        /// Packetから流れてきたPacketオブジェクトを受け取る
        /// </summary>
        /// <param name="rawPack">受信した生データ（STXからBCCまで）</param>
        private void OnReceivePacket(byte[] rawPack)
        {
            // 生データの解析
            Packet packet = Packet.CreateFromReceivePacket(rawPack);
            // The ACK was already sent before parsing, so a frame the parser rejects is
            // acknowledged yet silently dropped.
            if (packet == null)
            {
                return; // エラーなのでなにもせず帰る
            }

            // Queuing comes before the signal, so a sender woken in WaitReceivePacket finds the
            // packet with Peek.
            m_RecvPacketQ.Enqueue(packet);
            m_PacketReceiveEvent.Set();
            AddPacketLogs(packet);

            // Packet受信イベントを通知
            if (PacketReceived != null)
            {
                // Handlers run on the receive thread; no further bytes are read until they return.
                PacketReceived(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 受信パケットキューに有効なデータがあれば真
        /// </summary>
        /// <returns></returns>
        public bool IsReceiveDataExist()
        {
            if(m_RecvPacketQ.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 受信パケットを返す
        /// </summary>
        /// <returns>パケット</returns>
        public Packet GetReceiveData()
        {
            // Queue.Dequeue throws InvalidOperationException when the queue is empty, so check
            // IsReceiveDataExist first.
            return m_RecvPacketQ.Dequeue();
        }

        /// <summary>
        /// ログ出力用デリゲートを保存して、ログ出力を許可
        /// </summary>
        public WriteLogDelegate LoggingMethod { private get; set; }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="msg"></param>
        private void WriteLog(string msg)
        {
            // With no delegate set, messages are dropped; when set, it is called from the receive
            // thread and the serial event threads as well as the caller's.
            if (this.LoggingMethod != null)
            {
                this.LoggingMethod(msg);
            }
        }

        /// <summary>
        /// IDispose
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// 送受信パケットをログに追加
        /// </summary>
        /// <param name="p"></param>
        private void AddPacketLogs(Packet p)
        {
            string msg = string.Empty;

            // ログ表示
            try
            {
                // Data of CAW, CAA and AUT is replaced by asterisks in the log.
                if (p.Cmd.Equals("CAW") || p.Cmd.Equals("CAA") || p.Cmd.Equals("AUT"))
                {
                    msg = Packet.SettingCmd[p.Cmd] + "*****";
                }
                else
                {
                    msg = Packet.SettingCmd[p.Cmd] + p.Data;
                }
            }
            catch
            {
                // Any exception from the lookup in SettingCmd or from building the text gives a
                // fallback message with the raw command and data.
                msg = string.Format("!!! HashTableErr【{0}】!!! Data:{1} ", p.Cmd, p.Data);
            }

            WriteLog(msg);
        }

        /// <summary>
        /// Logs a one-byte code with an [IN ] or [OUT ] tag from SettingCmd_Other; if the lookup
        /// throws, the byte is logged as two hex digits.
        /// </summary>
        private void AddPacketLogs(byte p, bool isReciv)
        {
            string msg = string.Empty;

            // ログ表示
            try
            {
                if (isReciv)
                {
                    msg = "[IN ]" + Packet.SettingCmd_Other[p];
                }
                else
                {
                    msg = "[OUT ]" + Packet.SettingCmd_Other[p];
                }
            }
            catch
            {
                msg = string.Format("!!! 1byte comd err【{0}】 !!!", p.ToString("X2"));
            }

            WriteLog(msg);
        }

        /// <summary>
        /// 受信パケットのキュー
        /// スレッドセーフ
        /// </summary>
        private class ReceiveQueue
        {
            /// <summary>
            /// Every member takes m_ObjLock, but each call locks alone: Peek then Dequeue in
            /// WaitReceivePacket are two separate steps, not one atomic one.
            /// </summary>
            private Queue<Packet> m_RecvQ;    // 受信したパケットのキュー
            private readonly object m_ObjLock = new object();

            /// <summary>
            /// キューのサイズ
            /// </summary>
            public int Count
            {
                get
                {
                    int result = 0;
                    lock (m_ObjLock)
                    {
                        result = m_RecvQ.Count;
                    }
                    return result;
                }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ReceiveQueue ()
            {
                this.m_RecvQ = new Queue<Packet>();
            }

            /// <summary>
            /// パケットをキューに追加
            /// </summary>
            /// <param name="pack">パケット</param>
            public void Enqueue(Packet pack)
            {
                lock (m_ObjLock)
                {
                    this.m_RecvQ.Enqueue(pack);
                }
            }

            /// <summary>
            /// パケットをキューから取得
            /// </summary>
            /// <returns>パケット</returns>
            public Packet Dequeue()
            {
                Packet packet = null;
                lock (m_ObjLock)
                {
                    // Queue<T>.Dequeue throws InvalidOperationException on an empty queue; the
                    // lock is released as the exception leaves.
                    packet = this.m_RecvQ.Dequeue();
                }
                return packet;
            }

            /// <summary>
            /// Queueの先頭に格納したパケットを返す　データの取得はしない
            /// </summary>
            /// <returns></returns>
            public Packet Peek()
            {
                Packet packet = null;
                lock (m_ObjLock)
                {
                    packet = this.m_RecvQ.Peek();
                }
                return packet;
            }

            /// <summary>
            /// キューをクリア
            /// </summary>
            public void Clear()
            {
                lock (m_ObjLock)
                {
                    this.m_RecvQ.Clear();
                }
            }
        }

        /// <summary>
        /// 受信バイナリを蓄積するバッファ
        /// スレッドセーフ
        /// </summary>
        private class OnePacketBuffer
        {
            private List<Byte> m_Buff;
            private readonly object m_ObjLock = new object();

            /// <summary>
            /// キューサイズ
            /// </summary>
            public int Count
            {
                get
                {
                    var result = 0;
                    lock (m_ObjLock)
                    {
                        result = this.m_Buff.Count;
                    }
                    return result;
                }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OnePacketBuffer(int capacity)
            {
                this.m_Buff = new List<Byte>(capacity);
            }

            /// <summary>
            /// データの追加
            /// </summary>
            /// <param name="data">データ</param>
            public void Add(byte data)
            {
                lock (m_ObjLock)
                {
                    this.m_Buff.Add(data);
                }
            }

            /// <summary>
            /// データの取得
            /// </summary>
            /// <returns>データ</returns>
            public byte[] GetData()
            {
                byte[] data;
                lock (m_ObjLock)
                {
                    // ToArray copies under the lock, so later Add or Clear calls do not change the
                    // returned array.
                    data = this.m_Buff.ToArray();
                }
                return data;
            }

            /// <summary>
            /// データのクリア
            /// </summary>
            public void Clear()
            {
                lock (m_ObjLock)
                {
                    this.m_Buff.Clear();
                }
            }
        }

        /// <summary>
        /// 送信パケットに対するACK/NAK応答を格納する
        /// スレッドセーフ
        /// </summary>
        private class Response
        {
            private byte m_Response;
            private readonly object m_ObjLock = new object();

            /// <summary>
            /// ACK/NAKを格納する
            /// </summary>
            /// <param name="bAckNak">実際のあり得るのは　ACK/NAK</param>
            public void SetResponse(byte bAckNak)
            {
                lock (m_ObjLock)
                {
                    this.m_Response = bAckNak;
                }
            }

            /// <summary>
            /// ACK/NAKを返す
            /// </summary>
            /// <returns>ACKならtrue</returns>
            public bool GetResponse()
            {
                bool b;
                lock (m_ObjLock)
                {
                    b = m_Response == Packet.ACK;
                    // Reading consumes the value, so one ACK answers only one GetResponse call.
                    this.m_Response = 0;
                }
                return b;
            }

            /// <summary>
            /// ACK/NAKをクリア
            /// </summary>
            public void Clear()
            {
                lock (m_ObjLock)
                {
                    this.m_Response = 0;
                }
            }
        }
    }
}
