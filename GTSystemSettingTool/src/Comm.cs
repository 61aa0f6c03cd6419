/*
 * Runs a request/response exchange with a connected unit over a serial COM port. It can upload
 * settings read from a save file, download settings into a UnitData object, or read the elevator
 * connection state. Export, Import and ComfirmConnect prepare their data and call Send, which may
 * show an authentication dialog, starts SendContorl on a worker through a delegate, and blocks the
 * UI thread on a modal progress dialog until the callback closes it. SendContorl opens the port,
 * sends INI and NGK, then AUT when authentication is on, then the packets for the operation
 * followed by END. SendPacket sends one packet, reads the reply for that command and fills
 * m_RecvUnitData, while the flags m_IsInitEnd, m_IsCommonPacketSent and m_IsRcvDataErr carry state
 * between these steps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;

using CommLib;

namespace GTSystemSettingTool
{
    /// <summary>
    /// Owns the serial port wrapper and one progress dialog for its lifetime. Call Dispose to close
    /// the port and dispose the dialog.
    /// </summary>
    internal class Comm : CommCommon, IDisposable
    {
        #region Field

        /// <summary>
        /// USB/ RS-232Cパケット送受信時間。1.5s＋命令の送信3回分を許容する。
        /// </summary>
        private const int WAIT_TIME = 4500;

        /// <summary>
        /// 端末とのINIが完了し、別配線確認と接続を開始すると初期化完了フラグED=true
        /// </summary>
        private bool m_IsInitEnd;

        /// <summary>
        /// 共通コマンドINI,NGKの送信が終わっていればtrue
        /// </summary>
        private bool m_IsCommonPacketSent;

        /// <summary>
        /// Set from the authentication dialog on the UI thread in Send, and read on the worker
        /// thread when CreateAuthPacket builds the AUT packet.
        /// </summary>
        private string m_Password;

        /// <summary>
        /// InitializeComm sets this to BCX. SendPacket asks the port to wait for a reply only while
        /// it is BCX.
        /// </summary>
        private CommCommon.eUnit m_Unit;

        /// <summary>
        /// Null while the port is closed. Open creates it lazily and Close disposes it and sets it
        /// back to null, so Open and Close can be paired again for each exchange.
        /// </summary>
        private CommSerial m_COM;

        /// <summary>
        /// 進捗状態表示ダイアログのオブジェクト
        /// </summary>
        private W06_Progress m_ProgDialig;

        /// <summary>
        /// When true, SendContorl turns an otherwise OK result into DataErr. SendPacket sets it
        /// when storing a received record throws, for example on an out-of-range ID.
        /// </summary>
        private bool m_IsRcvDataErr;

        /// <summary>
        /// Stored by Export and Import, and passed by SendContorl to the packet builders for upload
        /// and download.
        /// </summary>
        private bool m_Link;

        private eSendType m_SendType;

        /// <summary>
        /// Wraps SendContorl so that BeginInvoke runs the exchange off the UI thread while the UI
        /// thread sits in the modal progress dialog.
        /// </summary>
        private SendProcessDelegate m_SendProcess;

        /// <summary>
        /// Runs when SendContorl returns, and closes the progress dialog, which lets ShowDialog in
        /// Send return.
        /// </summary>
        private AsyncCallback m_SendProcessCallback;

        /// <summary>
        /// Target of every downloaded reply (CAA, NGT version, REA, ELA/NOT, ECA). It is exposed
        /// through DownLoadData, and its connection state is handed to the list tab after
        /// ConfirmConnect.
        /// </summary>
        private Common.UnitData m_RecvUnitData;

        /// <summary>
        /// Signalled by m_COM_PacketReceived each time the port reports a received packet.
        /// </summary>
        private AutoResetEvent m_PacketReceiveEvent = new AutoResetEvent(false);

        #endregion

        /// <summary>
        /// Get property for DownLoad unit data
        /// </summary>
        public Common.UnitData DownLoadData
        {
            get { return m_RecvUnitData; }
        }

        /// <summary>
        /// Filled by Export from CommData.FilePath and read by CreateExportPackets to build the
        /// CAW, REW and ELW packets.
        /// </summary>
        private Common.UnitData UploadData { get; set; }

        /// <summary>
        /// 通信データ
        /// </summary>
        private CommUsbData CommData { get; set; }

        #region Constractor

        /// <summary>
        /// Initializes a new instance of the <see cref="Comm"/> class.
        /// </summary>
        public Comm()
        {
            InitializeComm();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Comm"/> class.
        /// </summary>
        /// <param name="usbData">Comm USB data</param>
        public Comm(CommUsbData usbData)
        {
            InitializeComm();
            // Assigned after InitializeComm. Export reads the file path from it, and Send copies
            // that path into the received data after every exchange.
            CommData = usbData;
        }

        /// <summary>
        /// Initializes comm instance.
        /// </summary>
        public void InitializeComm()
        {
            m_IsInitEnd = false;
            m_Password = "";
            m_Unit = eUnit.BCX;
            // One dialog instance serves every exchange. Send shows it modally, and the callback
            // closes it through Invoke from the worker side.
            m_ProgDialig = new W06_Progress();
            m_SendProcess = new SendProcessDelegate(SendContorl);
            m_SendProcessCallback = new AsyncCallback(SendProcessCallback);

            // A fresh, empty receive buffer. RER and ELR replies are written into its LcOutput and
            // Elevator arrays by index ID-1.
            m_RecvUnitData = new Common.UnitData();
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// Open COM port.
        /// </summary>
        private void Open()
        {
            // The port is created only when none is open, so the second Open in a retry or an
            // END-on-cancel path reuses nothing stale.
            if (m_COM == null)
            {
                m_COM = new CommSerial(GTI.UnitDataGroup.ComName);
                m_COM.LoggingMethod = Common.Log.Write;
                // Subscribed before Open so that no packet-received notification is missed.
                m_COM.PacketReceived += m_COM_PacketReceived;
                // Any exception here propagates to the caller. SendContorl reports it as
                // UnitNotFound.
                m_COM.Open();
            }
        }

        /// <summary>
        /// Close COM port.
        /// </summary>
        private void Close()
        {
            if (m_COM != null)
            {
                // Close is reached from several places: SendContorl's finally, SendProcessCallback
                // and the auth-cancel path. The null check makes repeated calls harmless.
                m_COM.Close();
                m_COM.Dispose();
                m_COM = null;
            }
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // Close serial port.
            Close();

            // Dispose dialog.
            if (m_ProgDialig != null
                && !m_ProgDialig.IsDisposed)
            {
                // Skipped when the dialog is already disposed, for example by its owner form.
                m_ProgDialig.Dispose();
            }
        }

        #endregion

        #region Export/Import method
        /// <summary>
        /// エクスポート
        /// </summary>
        /// <param name="link">linkages</param>
        /// <returns>Process result</returns>
        public bool Export(bool link)
        {
            // Load unit data.
            UploadData = new Common.UnitData();
            // A load failure shows an error and returns false before any port or dialog activity
            // takes place.
            try
            {
                UploadData.LoadUnitDataSaveFile(CommData.FilePath);
            }
            catch (Exception ex)
            {
                W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
                Common.Log.Write("Upload File Open Err", Common.Log.eLogType.Err, ex.ToString());
                return false;
            }

            Common.Log.Write("start Export ------------------------------>");
            m_Link = link;

            // Upload requires authentication, so Send first shows the password dialog and
            // SendContorl adds an AUT packet after INI/NGK.
            bool retReadResult = Send(eSendType.Upload, true, false);

            Common.Log.Write("end   Export <------------------------------");

            return retReadResult;
        }

        /// <summary>
        /// インポート
        /// </summary>
        /// <param name="link">linkages</param>
        /// <returns>Process result</returns>
        public bool Import(bool link)
        {
            Common.Log.Write("start Import ------------------------------>");

            m_Link = link;

            bool retReadResult = Send(eSendType.DownLoad, true, false);

            Common.Log.Write("end   Import <------------------------------");

            return retReadResult;
        }

        /// <summary>
        /// 別配線確認
        /// </summary>
        /// <returns>接続確認出来ればtrue/そうでなければfalse</returns>
        public bool ComfirmConnect()
        {
            Common.Log.Write("start ComfirmConnect ------------------------------>");

            // Dummy
            CommData = new CommUsbData();
            
            // No authentication here, so Send shows no password dialog and the exchange is INI,
            // NGK, ECR, END.
            bool retConfirmElevatorConnectResult = Send(eSendType.ConfirmConnect, false, false);

            Common.Log.Write("end   ComfirmConnect <------------------------------");

            return retConfirmElevatorConnectResult;
        }
        #endregion Export/Import method

        #region Create put packet method

        /// <summary>
        /// コモンコマンド(INI,NGK)のパケットキューを作成する
        /// </summary>
        /// <returns>packet queue</returns>
        private Queue<Packet> CreateCommonIniPacket()
        {
            Queue<Packet> queue = new Queue<Packet>();

            // Order matters to SendPacket. An INI timeout still counts as success and marks
            // initialization done, while an NGK timeout is reported as UnitError.
            queue.Enqueue(new PackINI(Packet.eDiscriminateCode.WGH));
            queue.Enqueue(new PackNGK());

            return queue;
        }

        /// <summary>
        /// 認証パケットを作成する
        /// </summary>
        /// <returns>packet</returns>
        private Packet CreateAuthPacket()
        {
            // Uses whatever password the last authentication dialog returned. An EOK reply is
            // required, and any other reply makes Send ask again.
            Packet pack = new PackAUT(m_Password);

            return pack;
        }

        /// <summary>
        /// エクスポート、ユニットセット操作時に送信するパケットキューを作成する
        /// </summary>
        private Queue<Packet> CreateExportPackets(bool link)
        {
            Queue<Packet> queue = new Queue<Packet>();

            // Upload order: one CAW, one REW per LcOutput entry, one ELW per Elevator entry.
            // SendPacket expects EOK for each, and EER or ERR aborts with DataErr.
            queue.Enqueue(new PackCAW(UploadData.ContractorCode));

            foreach (Common.ResidenceElevatorInfo info in UploadData.LcOutput)
            {
                queue.Enqueue(new PackREW(info.ID, info.ElevatorInfo));
            }

            foreach (Common.ElevatorInfo info in UploadData.Elevator)
            {
                queue.Enqueue(new PackELW(info.ID, info.Connect, info.ContactType, info.ActionTime));
            }

            return queue;
        }

        /// <summary>
        /// インポート操作時に送信するパケットキューを作成する
        /// </summary>
        private Queue<Packet> CreateImportPackets(bool link)
        {
            Queue<Packet> queue = new Queue<Packet>();

            // Download order: CAR, then 500 RER and 16 ELR requests. With END appended by
            // SendContorl that gives 518 packets, the divisor SendLoop uses for the progress bar.
            queue.Enqueue(new PackCAR());

            // Numbers run 1..500, and each REA reply is stored at index ID-1, so slots 0..499 of
            // LcOutput are filled.
            for (int i = 0; i < 500; i++)
            {
                queue.Enqueue(new PackRER(i + 1));
            }

            // Numbers run 1..16. ELA or NOT replies fill Elevator slots 0..15.
            for (int i = 0; i < 16; i++)
            {
                queue.Enqueue(new PackELR(i + 1));
            }

            return queue;
        }

        /// <summary>
        /// 別配線確認操作時に送信するパケットキューを作成する
        /// </summary>
        /// <returns>パケットキュー</returns>
        private Queue<Packet> CreateConfirmElevatorConnectPackets()
        {
            Queue<Packet> queue = new Queue<Packet>();

            // A single ECR, whose ECA reply fills ElevatorConnectState.
            queue.Enqueue(new PackECR());

            return queue;
        }

        #endregion Create put packet method

        #region Send control method

        /// <summary>
        /// パケットを送信する
        /// </summary>
        /// <param name="sendType">send type</param>
        /// <param name="auth">authentication flag</param>
        /// <param name="canCancel">cancel flag</param>
        /// <returns>Process result</returns>
        private bool Send(eSendType sendType, bool auth, bool canCancel)
        {
            bool retrunResult = false;

            m_SendType = sendType;

            // The dialog is shown on every call, including the recursive retry after AuthError.
            if (auth)
            {
                using (W05_Auth auth_form = new W05_Auth())
                {
                    if (auth_form.ShowDialog() != DialogResult.OK)
                    {
                        // If an earlier attempt got past INI, the unit is still in the mode INI
                        // entered, so the port is reopened just to send END before giving up.
                        if (m_IsInitEnd)
                        {
                            Open();
                            SendPacket(new PackEND());
                            Close();
                        }

                        Common.Log.Write("Cancel");
                        return false;
                    }

                    // Stored before BeginInvoke, so the worker reads the new password when it
                    // builds AUT.
                    m_Password = auth_form.Password;
                }
            }

            // Start Comm
            IAsyncResult commResult = m_SendProcess.BeginInvoke(sendType, auth, m_SendProcessCallback, null);

            // Show Progress dialog.
            m_ProgDialig.SetSendType(sendType);
            // Blocks the UI thread until SendProcessCallback closes the dialog. The worker waits
            // on the dialog's ShownEvent before sending, so progress updates only start once the
            // dialog exists.
            m_ProgDialig.ShowDialog();

            // Wait for send.
            eSendResUsb result = m_SendProcess.EndInvoke(commResult);
            // EndInvoke returns immediately here, because the dialog closes only after SendContorl
            // has finished and the callback has run.
            Common.Log.Write("result:" + Enum.GetName(typeof(eSendResUsb), result));

            // Copied whatever the result, so DownLoadData carries the save path even after a
            // failed exchange.
            m_RecvUnitData.SaveFilePath = CommData.FilePath;

            switch (result)
            {
                case eSendResUsb.OK:
                    var message = GTI.LangFile.COMMUNI_SUCORMSG;

                    if (sendType == eSendType.DownLoad)
                    {
                        // Appends the "label:VerN" text that SendPacket built from the NGT reply.
                        message += string.Format("\n\n{0}", m_RecvUnitData.UnitVer);
                    }
                    else if (sendType == eSendType.ConfirmConnect)
                    {
                        // T07_Lift1の中継器の接続状態を更新する
                        ((T07_Lift1)GTI.MainForm.GetTabWindow("tab_List1")).SetConnectState(m_RecvUnitData.ElevatorConnectState);
                    }

                    var okform = new W10_Dialog(message, GTButtons.OK);
                    using (okform)
                    {
                        okform.ShowDialog();
                    }

                    retrunResult = true;

                    break;
                case eSendResUsb.AuthError:
                    // After the error, the bar is reset and Send calls itself, which shows the
                    // password dialog again and repeats the whole exchange. This continues until
                    // the unit accepts the password or the user cancels.
                    W09_Error.Show(GTI.LangFile.AUTH_ERRORMSG);

                    // ProgBarを0%メッセージを接続に
                    ProgressCountup(0);

                    // 認証画面を再度表示する
                    retrunResult = Send(sendType, auth, canCancel);
                    // The recursive call's result becomes this call's result, so a later success
                    // returns true.
                    break;
                case eSendResUsb.ModeError:
                    W09_Error.Show(GTI.LangFile.COMMUNI_MODEERR);
                    break;
                case eSendResUsb.UnitNotFound:
                    W09_Error.Show(GTI.LangFile.ERR_USB_DISCONNECTION);
                    break;
                case eSendResUsb.Timeout:
                    W09_Error.Show(GTI.LangFile.ERR_USB_TIMEOUT);
                    break;
                case eSendResUsb.DataErr:
                    W09_Error.Show(GTI.LangFile.ERR_USB_REGISTRATION_DATA);
                    break;
                case eSendResUsb.UnitError:
                    W09_Error.Show(GTI.LangFile.ERR_USB_CONNECTION_TERMINAL);
                    break;
                case eSendResUsb.ReSendCountOver:
                    W09_Error.Show(GTI.LangFile.ERR_USB_RETRY_OVER);
                    break;
                // Cancel shows no message and returns false.
                case eSendResUsb.Cancel:
                    break;
                default:
                    W09_Error.Show(GTI.LangFile.COMMUNI_MODEERR);
                    break;
            }

            return retrunResult;
        }

        /// <summary>
        /// 送信が終わった際に呼ばれるCallBack
        /// </summary>
        /// <param name="ar">IAsyncResult</param>
        private void SendProcessCallback(IAsyncResult ar)
        {
            // Sleepで100%を確認させている
            Thread.Sleep(500);

            // Close progress dialog.
            ProgressDialogClose();
            // Runs on the worker side after SendContorl's finally has already closed the port, so
            // this Close usually finds m_COM null.
            Close();
        }

        /// <summary>
        /// パケットを送信する。送信から終了までをパケットが送信できるまでブロック
        /// </summary>
        /// <param name="type">send type</param>
        /// <param name="auth">authentication flag</param>
        private eSendResUsb SendContorl(eSendType type, bool auth)
        {
            try
            {
                // Every step below runs only while the previous one returned OK, so the first
                // failure becomes the final result.
                eSendResUsb retValue = eSendResUsb.NG;

                // Start port.
                try
                {
                    // Open failures are logged and reported as UnitNotFound. The finally still
                    // calls Close.
                    Open();
                }
                catch (Exception ex)
                {
                    Common.Log.Write(ex.ToString());
                    return eSendResUsb.UnitNotFound;
                }

                // Wait for shown progress dialog.
                if (!m_ProgDialig.ShownEvent.WaitOne(10000, false))
                {
                    // Progress helpers skip their work until the dialog has a handle, which is why
                    // this waits up to 10 s. A timeout goes to the outer catch and ends as NG.
                    throw new Exception("Progress dialog shown timeout error.");
                }

                // False makes SendLoop draw INI/NGK on the 0–10% scale.
                m_IsCommonPacketSent = false;

                // Common command send. (Common command: INI,NGK leave it. )
                Queue<Packet> iniAndNgkPackets = CreateCommonIniPacket();
                // Returns OK even when the unit ignores INI, because SendPacket treats an INI
                // timeout as success.
                retValue = SendLoop(iniAndNgkPackets);

                if (retValue == eSendResUsb.OK)
                {
                    // Authentication send.
                    if (auth)
                    {
                        // AUT is sent only when Send showed the password dialog. An EOK reply
                        // keeps the result OK.
                        retValue = SendPacket(CreateAuthPacket());
                    }
                }

                if (retValue == eSendResUsb.OK)
                {
                    // Protocol command send. (Protocol command: Various settings... )
                    m_IsCommonPacketSent = true;

                    Queue<Packet> sendPackets = new Queue<Packet>();

                    switch (type)
                    {
                        case eSendType.Upload:
                            sendPackets = CreateExportPackets(m_Link);
                            break;
                        case eSendType.DownLoad:
                            sendPackets = CreateImportPackets(m_Link);
                            break;
                        case eSendType.ConfirmConnect:
                            sendPackets = CreateConfirmElevatorConnectPackets();
                            break;
                    }

                    // send end packet always.
                    sendPackets.Enqueue(new PackEND());

                    // In this phase a failure clears the queue, and SendLoop then sends END only
                    // when INI was accepted and the error is not ModeError.
                    retValue = SendLoop(sendPackets);
                }

                // the recieve data error check 
                if (retValue == eSendResUsb.OK && m_IsRcvDataErr)
                {
                    // A record that could not be stored does not stop the exchange, but the whole
                    // operation is still reported as DataErr.
                    retValue = eSendResUsb.DataErr;
                }

                return retValue;
            }
            catch (Exception ex)
            {
                Common.Log.Write(ex.ToString());
                try
                {
                    // On an unexpected exception, END is attempted only after INI succeeded. Any
                    // failure of that attempt is swallowed so that NG is returned.
                    if (m_IsInitEnd)
                    {
                        SendPacket(new PackEND());
                    }
                }
                catch
                {
                }
                
                return eSendResUsb.NG;
            }
            finally
            {
                // Runs on every path, including the early UnitNotFound return, so the port never
                // stays open after the worker ends.
                Close();
            }
        }

        /// <summary>
        /// 渡されたパケットを1個ずつ取出し全て送り終わるまで繰り返す。(共通パケットはパーセンテージを固定でいれる)
        /// </summary>
        /// <param name="sendPacks">packet queue</param>
        /// <returns>送信結果</returns>
        private eSendResUsb SendLoop(Queue<Packet> sendPacks)
        {
            eSendResUsb retValue = eSendResUsb.NG;

            // In the protocol phase the bar runs from 10% to 99%, and 100% is set only after the
            // last packet succeeds.
            int allPercent = 99;
            int count = 1;
            int sendPackCount = sendPacks.Count;

            // INI/NGK phase: the bar is reset to 0 and scaled to at most 10%, for example 1*10/2 =
            // 5% and then 2*10/2 = 10%.
            if (!m_IsCommonPacketSent)
            {
                allPercent = 10;
                ProgressCountup(0);
            }

            while (sendPacks.Count > 0)
            {
                // Integer division rounds each step down. The value is replaced by the branch
                // below.
                int percent = count * allPercent / sendPackCount;

                // 共通コマンド受信経過時、パーセンテージの増加を隠す為に、さらに10%分を足している。
                if (!m_IsCommonPacketSent)
                {
                    percent = (count * allPercent / sendPackCount);
                }
                else
                {
                    // Import example with 518 packets: the first gives 1*89/518+10 = 10%, the last
                    // gives 518*89/518+10 = 99%.
                    percent = (count * (allPercent - 10) / sendPackCount) + 10;
                }

                ProgressCountup(percent);

                count++;

                Packet sendPacket = sendPacks.Dequeue();

                retValue = SendPacket(sendPacket);

                if (retValue == eSendResUsb.OK)
                {
                    // A 100 ms pause after each successful packet before the next one is sent.
                    Thread.Sleep(100);
                }
                else
                {
                    // Emptying the queue ends the while loop after the first failure, and retValue
                    // keeps that failure code. The result of the END sent below does not change
                    // it.
                    sendPacks.Clear();

                    // モードエラーのとき終端パケットを再度送ると
                    // 文字設定モードと判断されて不正動作になるためSENDしない
                    if (retValue != eSendResUsb.ModeError)
                    {
                        if (m_IsInitEnd)
                        {
                            SendPacket(new PackEND());
                        }
                    }
                }
            }

            // The INI/NGK phase never shows 100%, so the bar does not jump to full before the real
            // packets start.
            if (m_IsCommonPacketSent && retValue == eSendResUsb.OK)
            {
                ProgressCountup(100);
            }

            return retValue;
        }

        /// <summary>
        /// 1パケット送受信処理
        /// パケットを送信し受信・チェックサム確認を行う
        /// 必要ならOKパケット・データパケットを再送する
        /// </summary>
        /// <param name="sendPack">送信パケット</param>
        /// <returns>送信結果</returns>
        private eSendResUsb SendPacket(Packet sendPack)
        {
            // データ受信が必要かどうか
            bool recieveReqest = (m_Unit == eUnit.BCX) ? true : false;

            // 受信データ
            Packet recvPack = null;

            // 送信処理
            Packet.eRes sendRet = m_COM.SendPacket(sendPack, recieveReqest);

            // A failed END is ignored and falls through to the reply switch, where END expects no
            // reply.
            if (sendRet != Packet.eRes.OK
             && !sendPack.Cmd.Equals("END"))
            {
                // A timeout on INI counts as success and marks initialization done. A timeout on
                // NGK means the unit did not identify itself, and any other command reports
                // Timeout.
                if (sendRet == Packet.eRes.Timeout)
                {
                    switch (sendPack.Cmd)
                    {
                        case "INI":
                            m_IsInitEnd = true;
                            return eSendResUsb.OK;
                        case "NGK":
                            return eSendResUsb.UnitError;
                    }

                    return eSendResUsb.Timeout;
                }
                else if (sendRet == Packet.eRes.NG)
                {
                    // NG from the port is reported as running out of resends.
                    return eSendResUsb.ReSendCountOver;
                }
                else
                {
                    return eSendResUsb.NG;
                }
            }

            // Each command reads the reply it expects. Replies that match none of the checks below
            // are accepted as OK unless they are MER.
            switch (sendPack.Cmd)
            {
                case "INI":
                    // MER means the unit is in the wrong mode. Any other reply, or none, marks
                    // initialization done, which makes later failures send END.
                    recvPack = m_COM.GetReceiveData();  // MER/INA

                    if (recvPack != null
                        && recvPack.Cmd.Equals("MER"))
                    {
                        return eSendResUsb.ModeError;
                    }

                    m_IsInitEnd = true;
                    break;
                case "NGK":
                    {
                        recvPack = m_COM.GetReceiveData();  // NGT 36BYTE

                        // Only an NGT reply is inspected. Any other reply is accepted without a
                        // version.
                        if (recvPack.Cmd.Equals("NGT"))
                        {
                            // BCXB-U01(U02)対応
                            PackNGT pack = (PackNGT)recvPack;
                            // Units whose name does not contain "BCXB" are rejected with
                            // UnitError. Accepted units give text such as "label:Ver" plus the
                            // reported version.
                            if (pack.UnitName.Contains("BCXB"))
                            {
                                m_RecvUnitData.UnitVer = string.Format("{0}:Ver{1}", GTI.LangFile.LBL_BCXB, pack.Version);
                            }
                            else
                            {
                                return eSendResUsb.UnitError;
                            }
                        }
                    }
                    break;
                case "AUT":
                    recvPack = m_COM.GetReceiveData();  // EOK/EER

                    // Any reply other than EOK, including EER, is treated as a wrong password.
                    if (recvPack.Cmd.Equals("EOK"))
                    {
                        // GOOD.
                    }
                    else
                    {
                        return eSendResUsb.AuthError;
                    }
                    break;
                case "CAW":
                case "ELW":
                case "REW":
                    recvPack = m_COM.GetReceiveData();  // EOK/ERR

                    // EOK or an unrecognised reply passes. EER or ERR stops the upload with
                    // DataErr.
                    if (recvPack.Cmd.Equals("EOK"))
                    {
                        // GOOD Do nothing.
                    }
                    else if (recvPack.Cmd.Equals("EER"))
                    {
                        return eSendResUsb.DataErr;
                    }
                    else if (recvPack.Cmd.Equals("ERR"))
                    {
                        return eSendResUsb.DataErr;
                    }
                    else
                    {
                        // NO DATA.
                    }
                    break;

                case "CAR":
                    recvPack = m_COM.GetReceiveData();  // CAA

                    // Replies other than CAA are ignored. An exception while assigning the
                    // contractor code is recorded in the error flag rather than aborting.
                    if (recvPack.Cmd.Equals("CAA"))
                    {
                        PackCAA pack = (PackCAA)recvPack;
                        try
                        {
                            m_RecvUnitData.ContractorCode = pack.ContacterCode;
                        }
                        catch
                        {
                            m_IsRcvDataErr = true;
                        }
                    }
                    break;
                case "RER":
                    recvPack = m_COM.GetReceiveData();  // REA

                    if (recvPack.Cmd.Equals("REA"))
                    {
                        PackREA pack = (PackREA)recvPack;

                        Common.ResidenceElevatorInfo info = new Common.ResidenceElevatorInfo(pack.ID, pack.ElevatorInfo);

                        try
                        {
                            // ID 1 is stored in slot 0. An ID outside the array throws, which is
                            // caught and recorded in the error flag.
                            m_RecvUnitData.LcOutput[info.ID - 1] = info;
                        }
                        catch
                        {
                            m_IsRcvDataErr = true;
                        }
                    }
                    break;

                case "ELR":
                    recvPack = m_COM.GetReceiveData();  // ELA

                    if (recvPack.Cmd.Equals("ELA"))
                    {
                        PackELA pack = (PackELA)recvPack;
                        Common.ElevatorInfo info = new Common.ElevatorInfo(
                            pack.Num, 
                            pack.Connect, 
                            pack.ContactType, 
                            pack.ActionTime);

                        try
                        {
                            // Same index rule as RER: ELA number n goes to slot n-1.
                            m_RecvUnitData.Elevator[info.ID - 1] = info;
                        }
                        catch
                        {
                            m_IsRcvDataErr = true;
                        }
                    }
                    else if (recvPack.Cmd.Equals("NOT"))
                    {
                        // NOT means no data for that number, so a default record (0, 0, 1) is
                        // stored under the number taken from the request packet.
                        int num = ((PackELR)sendPack).Num;
                        Common.ElevatorInfo info = new Common.ElevatorInfo(num, 0, 0, 1);
                        m_RecvUnitData.Elevator[num - 1] = info;
                    }
                    break;

                case "ECR":
                    recvPack = m_COM.GetReceiveData();  // ECA

                    if (recvPack.Cmd.Equals("ECA"))
                    {
                        PackECA pack = (PackECA)recvPack;
                        // ECA numbers start at 1 on the wire, but entries are copied index for
                        // index. Entries beyond the target array set the error flag.
                        for (int i = 0; i < pack.ElevatorConnect.Length; i++)
                        {
                            try
                            {
                                //相対アドレス = for文回数 (ECAでは1始まりなので+1はしない)
                                m_RecvUnitData.ElevatorConnectState[i] = pack.ElevatorConnect[i];
                            }
                            catch
                            {
                                m_IsRcvDataErr = true;
                            }
                        }
                    }
                    break;

                case "END":
                    // END受信はなし
                    break;
                default:
                    // Unknown commands are logged and still reported OK.
                    Common.Log.Write("Program miss. command:" + sendPack.Cmd);
                    break;
            }

            // Catches MER replies for commands whose case above did not check for it.
            if (recvPack != null
              && recvPack.Cmd.Equals("MER"))
            {
                return eSendResUsb.ModeError;
            }

            return eSendResUsb.OK;
        }

        /// <summary>
        /// COMポートから1パケット受信したことを知らせるイベントハンドラ
        /// </summary>
        /// <param name="sender">object（使わない）</param>
        /// <param name="e">EventArgs</param>
        private void m_COM_PacketReceived(object sender, EventArgs e)
        {
            // Runs on whatever thread the port raises PacketReceived on, and only signals the
            // event.
            m_PacketReceiveEvent.Set();
        }
        #endregion

        #region Progress dialog method

        /// <summary>
        /// Show progress dialog.
        /// </summary>
        /// <param name="cancel">Cancel flag</param>
        private void ProgressDialogShow(bool cancel)
        {
            MethodInvoker showDialogInvoker = null;

            // These helpers skip their work until the dialog has a handle and while it is not
            // disposed. Invoke then runs the action on the dialog's UI thread and waits for it to
            // finish.
            if (m_ProgDialig != null
                && m_ProgDialig.IsHandleCreated
                && !m_ProgDialig.IsDisposed)
            {
                m_ProgDialig.Invoke(
                    showDialogInvoker ?? (showDialogInvoker = () =>
                    {
                        m_ProgDialig.ShowDialog();
                    })
                );
            }
        }

        /// <summary>
        /// Change visible of progress dialog.
        /// </summary>
        /// <param name="visible">change value</param>
        private void ProgressDialogVisibleChange(bool visible)
        {
            MethodInvoker visibleDialogInvoker = null;

            if (m_ProgDialig != null
                && m_ProgDialig.IsHandleCreated
                && !m_ProgDialig.IsDisposed)
            {
                m_ProgDialig.Invoke(
                    visibleDialogInvoker ?? (visibleDialogInvoker = () =>
                    {
                        m_ProgDialig.Visible = visible;
                    })
                );
            }
        }

        /// <summary>
        /// Close progress dialog.
        /// </summary>
        private void ProgressDialogClose()
        {
            MethodInvoker closeDialogInvoker = null;

            if (m_ProgDialig != null
                && m_ProgDialig.IsHandleCreated
                && !m_ProgDialig.IsDisposed)
            {
                m_ProgDialig.Invoke(
                    closeDialogInvoker ?? (closeDialogInvoker = () =>
                    {
                        m_ProgDialig.Close();
                    })
                );
            }
        }

        /// <summary>
        /// Change count of progress bar.
        /// </summary>
        /// <param name="count">count</param>
        private void ProgressCountup(int count)
        {
            MethodInvoker updateInvoker = null;

            // The worker calls this on every packet. Because Invoke waits, each progress update
            // finishes on the UI thread before the next packet is sent.
            if (m_ProgDialig != null
                && m_ProgDialig.IsHandleCreated
                && !m_ProgDialig.IsDisposed)
            {
                m_ProgDialig.Invoke(
                    updateInvoker ?? (updateInvoker = () =>
                    {
                        m_ProgDialig.CountUp(count);
                    })
                );
            }
        }

        /// <summary>
        /// Change visbility of Cancel button.
        /// </summary>
        /// <param name="visible">change value</param>
        private void ProgressCancelButtonVisible(bool visible)
        {
            MethodInvoker visibleInvoker = null;

            if (m_ProgDialig != null
                && m_ProgDialig.IsHandleCreated
                && !m_ProgDialig.IsDisposed)
            {
                m_ProgDialig.Invoke(
                                        visibleInvoker ?? (visibleInvoker = () =>
                                        {
                                            m_ProgDialig.IsShowCancelButton = visible;
                                        })
                                   );
            }
        }
        #endregion
        #region Static Method
        /// <summary>
        /// USBケーブルが接続されているか否か
        /// </summary>
        /// <returns>接続されている＝True,接続されていない＝False</returns>
        public static bool CheckEnabledOfCOMPort()
        {
            // True when the system lists any serial port at all, whichever device it belongs to.
            if (SerialPort.GetPortNames().Length > 0)
            {
                return true;
            }

            Common.Log.Write("COM Port not connected");
            return false;
        }
        #endregion Static Method

        #region Delegate
        /// <summary>
        /// Create send packet packest delegate define.
        /// </summary>
        private delegate Queue<Packet> CreateSendPacketsDelegate(object arg);

        /// <summary>
        /// Send process delegate define.
        /// </summary>
        private delegate eSendResUsb SendProcessDelegate(eSendType type, bool auth);
        #endregion
    }
}
