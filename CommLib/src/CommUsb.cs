/*
 * Drives one USB device, picked by a fixed vendor and product ID, through LibUsbDotNet. Open opens
 * the device, and when the handle allows it, it selects a configuration and claims interface 0.
 * The SendPacket overloads write raw packets to endpoint 1 and poll endpoint 2 for replies.
 * Accepted replies go into a locked queue, which callers drain with IsReceiveDataExist and
 * GetReceiveData. The device and finder handles are static, so every instance shares one open
 * device. Open must succeed before any send, and log output goes only to the optional
 * LoggingMethod delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace CommLib
{
    /// <summary>
    /// Only the receive queue is guarded by a lock; the send methods take no lock and use the
    /// static device handle directly.
    /// </summary>
    public class CommUsb:IDisposable
    {
        /// <summary>
        /// Timeout in ms for the commands in the first case group of GetReadWaitTime. It serves as
        /// the write timeout, the read timeout and the elapsed-time limit while waiting for each
        /// reply.
        /// </summary>
        internal  const int WAIT_TIME_WRITE = 20000;
        /// <summary>
        /// Timeout in ms for any command that GetReadWaitTime does not list.
        /// </summary>
        internal const int WAIT_TIME = 5000;
        /// <summary>
        /// Timeout in ms used only for END, whose send never reads a reply.
        /// </summary>
        internal const int WAIT_TIME_END = 500;
        /// <summary>
        /// Size of each receive buffer; only the first recvLen bytes of a read are copied out and
        /// parsed.
        /// </summary>
        internal const int MAX_PACKET_SIZE = 166;
        /// <summary>
        /// Device filter used both by the finder built in the constructor and Open and by
        /// GetGTDeviceNum, so the counted devices are the ones Open can find.
        /// </summary>
        private const int VID = 0x2D6A;
        private const int PID = 0x0101; 
        /// <summary>
        /// Static, so opening or closing through one CommUsb instance affects every other instance.
        /// </summary>
        private static UsbDevice m_GtUsbDevice;
        /// <summary>
        /// Static as well; Close sets it to null and Open rebuilds it, so an instance can reopen
        /// after Close.
        /// </summary>
        private static UsbDeviceFinder m_GtUsbFinder;
        /// <summary>
        /// Per-instance queue, unlike the device handle: it is filled by the SendPacket overloads
        /// and drained by GetReceiveData.
        /// </summary>
        private ReceiveQueue m_ReceivePackQue;
        /// <summary>
        /// Signature of the LoggingMethod callback; it receives each log line as plain text.
        /// </summary>
        public delegate void WriteLogDelegate(string message);
        ///  <summary>受信バッファクラス</summary>
        private class ReceiveQueue
        {
            /// <summary>
            /// Touched only inside m_ObjLock, so Count, Enqueue and Dequeue called from different
            /// threads see a consistent queue.
            /// </summary>
            private Queue<Packet> m_RecvQ;
            private readonly object m_ObjLock = new object();
            ///  <summary>コンストラクタ</summary>
            public ReceiveQueue()
            {
                m_RecvQ = new Queue<Packet>();
            }
            ///  <summary>受信バッファの数</summary>
            public int Count
            {
                get
                {
                    int ret = 0;
                    lock (m_ObjLock)
                    {
                        ret = m_RecvQ.Count;
                    }
                    return ret;
                }
            }
            ///  <summary>受信バッファに追加</summary>
            public void Enqueue(Packet pack)
            {
                lock (m_ObjLock)
                {
                    m_RecvQ.Enqueue(pack);
                }
            }
            ///  <summary>受信バッファから取りだす</summary>
            public Packet Dequeue()
            {
                Packet ret = null;
                lock (m_ObjLock)
                {
                    // Queue<T>.Dequeue throws InvalidOperationException on an empty queue, so
                    // callers should test Count first; GetReceiveData passes this call through
                    // without a check.
                    ret = m_RecvQ.Dequeue();
                }
                return ret;
            }
            ///  <summary>受信バッファの先頭を取得</summary>
            public Packet Peek()
            {
                Packet ret = null;
                lock (m_ObjLock)
                {
                    // Like Dequeue, this throws InvalidOperationException when the queue is empty,
                    // but it leaves the packet in place.
                    ret = m_RecvQ.Peek();
                }
                return ret;
            }
            ///  <summary>受信バッファをクリア</summary>
            public void Clear()
            {
                lock (m_ObjLock)
                {
                    m_RecvQ.Clear();
                }
            }
        }
        public CommUsb()
        {
            // Only builds the finder and the queue; no device is opened until Open is called.
            m_GtUsbFinder = new UsbDeviceFinder(VID, PID);
            m_ReceivePackQue = new ReceiveQueue();
        }
 
        public bool Open()
        {
            try
            {
                // Close sets the finder to null, so it is rebuilt here to let the same object open
                // the device again.
                if (m_GtUsbFinder == null)
                {
                    m_GtUsbFinder = new UsbDeviceFinder(VID, PID);
                }
                // Logs the IDs as four hex digits before the attempt, so a failed open still
                // records what was searched for.
                WriteLog("VID:" + m_GtUsbFinder.Vid.ToString("X4") + ", PID:" + m_GtUsbFinder.Pid.ToString("X4"));
                // A null result means no matching device was found; that case returns false
                // instead of throwing.
                m_GtUsbDevice = UsbDevice.OpenUsbDevice(m_GtUsbFinder);
                if (m_GtUsbDevice == null)
                {
                    return false;
                }
                // When the handle implements IUsbDevice, configuration 1 and interface 0 are
                // selected before use. Handles without that interface skip this step and are used
                // as returned.
                IUsbDevice wholeUsbDevice = m_GtUsbDevice as IUsbDevice;
                if (!ReferenceEquals(wholeUsbDevice, null))
                {
                    wholeUsbDevice.SetConfiguration(1);
                    wholeUsbDevice.ClaimInterface(0);
                }
            }
            catch (Exception e)
            {
                // Any failure here, including one from SetConfiguration or ClaimInterface, is
                // logged and then rethrown as a plain Exception. Its message is the full text of
                // the original, so callers cannot catch it by the original exception type.
                WriteLog("Usb Connect Err :" + e.ToString());
                throw new Exception(e.ToString());
            }
            // Reached once a device handle was obtained and, where the handle allowed it,
            // configured.
            return true;
        }
        public void  Close()
         {
             // A second call finds the device already null and only clears the fields again.
             if (m_GtUsbDevice != null)
             {
                 m_GtUsbDevice.Close();
             }
             m_GtUsbDevice = null;
            // Clearing the static finder too means the next Open rebuilds it from VID and PID.
            m_GtUsbFinder = null ;
         }
        /// <summary>
        /// Sends one packet and, except for END, waits for its reply and checks it. It returns OK,
        /// Timeout, NG (a one-byte reply that is not ACK), DataErr (an unexpected reply command) or
        /// a code from GetPacketRes. Accepted multi-byte replies are queued for GetReceiveData.
        /// Open must have succeeded, because m_GtUsbDevice is used without a null check.
        /// </summary>
        public Packet.eRes SendPacket(Packet sendPack)
        {
            Packet recvPack = null;
            // Starts at 0 and is overwritten by the write result before it is first tested.
            ErrorCode res = 0;

            // Before INI, replies are drained until a read returns nothing (UnitBuffClear(0)).
            // Before END, exactly one read is discarded (UnitBuffClear(1)). Either way, stale
            // bytes are not mistaken for the answer to this packet.
            if (sendPack.Cmd.Equals(Packet.INI))
            {
                //送信前にバッファからデータ削除
                UnitBuffClear(0);
            }
            else if (sendPack.Cmd.Equals(Packet.END))
            {
                //送信前にバッファからデータ削除
                UnitBuffClear(1);
            }
            //パケット送信
            int iTime = GetReadWaitTime(sendPack.Cmd);
            int iLen = 0;
            // A new writer on endpoint 1 is opened for every send. The same iTime is used here as
            // the write timeout and later as the read timeout and the per-reply time limit.
            UsbEndpointWriter writer = m_GtUsbDevice.OpenEndpointWriter(WriteEndpointID.Ep01);
            // The packet is logged after the write whatever the result; res decides below whether
            // any reading happens.
            res = writer.Write(Packet.CreateRawPacket(sendPack.Cmd, sendPack.Data), iTime, out iLen);
            AddPacketLogs(sendPack);

            // END reads no reply. After logging res, the method returns OK even when the write
            // failed.
            if (!sendPack.Cmd.Equals(Packet.END))
            {
                // Either of these two ErrorCode values counts as a successful write; any other
                // code skips reading and is mapped by GetPacketRes.
                if (res == ErrorCode.None ||res == ErrorCode.Success)
                {
                    //パケット受信
                    int recvLen = 0;
                    DateTime TimeRcv;
                    // One buffer is reused for every read in this call, and one-byte replies are
                    // judged only by RcvData[0].
                    byte[] RcvData = new byte[MAX_PACKET_SIZE];
                    byte[] rcvPackData;
                    //INIチェック用
                    bool bFlag = false;
                    // Becomes true when the closing switch below decides that the last expected
                    // reply has arrived.
                    bool bReadRes = false;
                    UsbEndpointReader reader = m_GtUsbDevice.OpenEndpointReader(ReadEndpointID.Ep02);
                    // Each pass handles one reply packet. Commands such as STR or the PS2 group
                    // keep reading until their closing reply arrives.
                    while (!bReadRes)
                    {
                            recvLen = 0;
                            // The timer restarts for every reply, so iTime limits the wait for
                            // each packet, not for the whole exchange.
                            TimeRcv = DateTime.Now;

                            // Polls until a read returns bytes, sleeping 100 ms before each
                            // attempt. A successful zero-length read just loops again; the
                            // elapsed-time check below is reached only when Read reports an error.
                            while (recvLen == 0)
                            {
                                System.Threading.Thread.Sleep(100);
                                res = reader.Read(RcvData, iTime, out recvLen);
                                if (res != ErrorCode.None && res != ErrorCode.Success)
                                {
                                    // An aborted read, or an error that arrives more than iTime ms
                                    // after TimeRcv, is treated as a timeout. Example: with iTime
                                    // 5000, an error after 5200 ms gives Timeout. The same error
                                    // gives OK if a first INI reply has already set bFlag.
                                    if (res == ErrorCode.IoOperationAborted || iTime < (DateTime.Now - TimeRcv).TotalMilliseconds)
                                    {
                                        if (!bFlag)
                                        {
                                            WriteLog("USB communication error : Time Out");
                                            return Packet.eRes.Timeout;
                                        }
                                        else
                                        {
                                            //INIの時は受信エラーでもOK
                                            WriteLog("USB communication error : Time Out");
                                            return Packet.eRes.OK;
                                        }
                                    }
                                    // Any other read error ends the call with the mapped code,
                                    // even in the middle of a multi-reply exchange; replies queued
                                    // earlier stay in the queue.
                                    WriteLog("USB communication error : " + res.ToString());
                                    return GetPacketRes(res);
                                }
                            }
                        // Replies are interpreted by the command type of the packet that was sent,
                        // not by what arrives.
                        switch (sendPack.CmdType)
                        {
                            case Packet.eCmdType.Other:
                                switch (sendPack.Cmd)
                                {
                                    // For these commands, a full packet comes back and is accepted
                                    // only if its command is EOK, EER, ERR or MER. All four are
                                    // queued, so the caller has to read the queued reply to tell
                                    // them apart.
                                    case Packet.SWE:
                                    case Packet.KWE:
                                    case Packet.WE2:
                                    case Packet.BWE:
                                    case Packet.EWE:
                                    case Packet.MWE:
                                        rcvPackData = new byte[recvLen];
                                        Array.Copy(RcvData, 0, rcvPackData, 0, recvLen);
                                        // Only the first recvLen bytes are parsed, so bytes left
                                        // in the shared buffer by an earlier, longer read are
                                        // ignored.
                                        recvPack = Packet.CreateFromReceivePacket(rcvPackData);
                                        AddPacketLogs(recvPack);
                                        switch (recvPack.Cmd)
                                        {
                                            case "EOK":
                                            case "EER":
                                            case "ERR":
                                            case "MER":
                                                m_ReceivePackQue.Enqueue(recvPack);
                                                break;
                                            default:
                                                WriteLog("<<<ReciveData Err>>>");
                                                return Packet.eRes.DataErr;
                                        }
                                        break;
                                    // INI and the remaining Other commands expect a one-byte reply
                                    // equal to Packet.ACK; anything else returns NG at once.
                                    case Packet.INI:
                                        AddPacketLogs(RcvData[0]);
                                        if (RcvData[0] != Packet.ACK)
                                        {
                                            return Packet.eRes.NG;
                                        }
                                        break;
                                    default:
                                        AddPacketLogs(RcvData[0]);
                                        if (RcvData[0] != Packet.ACK)
                                        {
                                            return Packet.eRes.NG;
                                        }
                                        break;

                                }
                                break;
                            default:
                                // For every command type except Other, the reply's command must
                                // appear in the sent packet's RecvWaitPacks. The first match is
                                // queued, and no match returns DataErr.
                                rcvPackData = new byte[recvLen];
                                Array.Copy(RcvData, 0, rcvPackData, 0, recvLen);
                                recvPack = Packet.CreateFromReceivePacket(rcvPackData);
                                AddPacketLogs(recvPack);
                                bool bAnswerRes = false;
                                foreach (string cmd in sendPack.RecvWaitPacks)
                                {
                                    //受信パケットをキューイング
                                    if (recvPack.Cmd.Equals(cmd))
                                    {
                                        m_ReceivePackQue.Enqueue(recvPack);
                                        bAnswerRes = true;
                                        break;
                                    }
                                }

                                if (!bAnswerRes)
                                {
                                    WriteLog("<<<Recive Command Err>>>");
                                    return Packet.eRes.DataErr;
                                }
                                break;
                        }                        
                    //終了判定
                        switch (sendPack.Cmd)
                        {
                            // These commands can receive several replies, each queued above;
                            // reading continues until a NOT reply arrives.
                            case Packet.PS2:
                            case Packet.LS2:
                            case Packet.SS2:
                            case Packet.BRS:
                            case Packet.ERS:
                            case Packet.MRS:
                                if (recvPack.Cmd.Equals(Packet.NOT))
                                {
                                    bReadRes = true;
                                }
                                break;
                            // STR ends on either STE or NOT.
                            case Packet.STR:
                                if (recvPack.Cmd.Equals(Packet.STE)
                                    || recvPack.Cmd.Equals(Packet.NOT))
                                {
                                    bReadRes = true;
                                }
                                break;
                            // A single reply ends these commands.
                            case Packet.SWE:
                            case Packet.KWE:
                            case Packet.WE2:
                            case Packet.BWE:
                            case Packet.EWE:
                            case Packet.MWE://Statusレス
                                bReadRes = true;
                                break;
                            // INI ends on its second reply; the first one only sets bFlag.
                            // Example: ACK then ACK gives OK, ACK then a timeout also gives OK,
                            // and a timeout before any reply gives Timeout.
                            case Packet.INI://INIではリードを繰り返す
                                if (bFlag)
                                {
                                    bReadRes = true;
                                }
                                else
                                {
                                    bReadRes = false;
                                    bFlag = true;
                                }
                                break;
                            // Any other command ends after its first reply.
                            default:
                                bReadRes = true;
                                break;
                        }
                    }
                }
                else
                {
                    // The write failed, so no read is attempted.
                    WriteLog("USB communication error : " + res.ToString());
                    return GetPacketRes(res);
                }

            }
            else//END
            {
                WriteLog(string.Format("[END Result] {1}", iTime, res));
            }
            // Reached after END, or after the last expected reply once every reply read in the
            // loop has passed its checks.
            return Packet.eRes.OK;
        }
        /// <summary>
        /// Sends several packets in one USB write. A list led by JPS must have JPD as its second
        /// packet, and only that case waits for a reply. Other lists join the raw form of every
        /// packet and return right after the write. An empty list throws at packList[0].
        /// </summary>
        public Packet.eRes SendPacket(List<Packet> packList)
        {
            int iLen=0;
            
            ErrorCode res = 0;
            // The timeout comes from the first packet only; a list led by JPS gets
            // WAIT_TIME_WRITE.
            int iTime = GetReadWaitTime(packList[0].Cmd);
            //送信用パケット設定
            List<byte> sendData = new List<byte>();
            byte[] sendPackData;

            // Example: non-JPS packets A and B become rawA followed directly by rawB in one
            // buffer, and each is logged.
            if (!packList[0].Cmd.Equals(Packet.JPS))//通常パケット
            {
                foreach (Packet pack in packList)
                {
                    sendPackData = Packet.CreateRawPacket(pack.Cmd, pack.Data);
                    sendData.AddRange(sendPackData);
                    AddPacketLogs(pack);
                }
            }
            else//JPEGパケット 個別送信
            {
                sendPackData = Packet.CreateRawPacket(packList[0].Cmd, packList[0].Data);
                sendData.AddRange(sendPackData);
                AddPacketLogs(packList[0]);
                // A JPS list with only one packet throws at packList[1]. A second packet that is
                // not JPD returns DataErr before anything is written. Elements after the second
                // are ignored.
                if (!packList[1].Cmd.Equals(Packet.JPD))
                {
                    WriteLog("Send ImagePacket Err : Please Check the method ");
                    return Packet.eRes.DataErr;
                }
                // packList[1] is cast to PackJPD, so an object of another type with Cmd JPD throws
                // InvalidCastException. Its data goes out with a CRC and is logged only as a fixed
                // marker line.
                sendPackData = Packet.CreateRawPacketWithCrc(((PackJPD)packList[1]).Data);
                sendData.AddRange(sendPackData);
                WriteLog("[Send ImageData]");
            }
                
            //パケット送信
                UsbEndpointWriter writer = m_GtUsbDevice.OpenEndpointWriter(WriteEndpointID.Ep01);
                // The whole buffer goes out in one write; a failed write returns the mapped code
                // and nothing is read.
                res = writer.Write(sendData.ToArray(), iTime, out iLen);
                if (res != ErrorCode.None && res != ErrorCode.Success) 
                {
                    WriteLog("USB communication error : " + res.ToString());
                    return GetPacketRes(res);
                }
                // Only JPS waits for a reply. Polling and timeout work as in the single-packet
                // SendPacket, but a timeout here always returns Timeout.
                if (packList[0].Cmd.Equals(Packet.JPS))
                {
                    //パケット受信
                    UsbEndpointReader reader = m_GtUsbDevice.OpenEndpointReader(ReadEndpointID.Ep02);
                    byte[] RcvData = new byte[MAX_PACKET_SIZE];
                    int recvLen = 0;
                    DateTime TimeRcv = DateTime.Now;

                    while (recvLen == 0)
                    {
                        System.Threading.Thread.Sleep(100);
                        res = reader.Read(RcvData, iTime, out recvLen);
                        if (res != ErrorCode.None && res != ErrorCode.Success)
                        {
                            if (res == ErrorCode.IoOperationAborted || iTime < (DateTime.Now - TimeRcv).TotalMilliseconds)
                            {
                                return Packet.eRes.Timeout;
                            }
                            WriteLog("USB communication error : " + res.ToString());
                            return GetPacketRes(res);
                        }
                    }

                        byte[] rcvPackData = new byte[recvLen];
                        Array.Copy(RcvData, 0, rcvPackData, 0, recvLen);
                        Packet recvPack = Packet.CreateFromReceivePacket(rcvPackData);
                        AddPacketLogs(recvPack);
                        bool bAnswerRes = false;
                        // The reply must match one of the lead packet's RecvWaitPacks; a match is
                        // queued for GetReceiveData.
                        foreach (string cmd in packList[0].RecvWaitPacks)
                        {
                            if (recvPack.Cmd.Equals(cmd))
                            {
                                m_ReceivePackQue.Enqueue(recvPack);
                                bAnswerRes = true;
                                break;
                            }
                        }

                        if (!bAnswerRes)
                        {
                            WriteLog("<<<Recive Command Err>>>");
                            return Packet.eRes.DataErr;
                        }
                    
                    return Packet.eRes.OK;
                }
            // Non-JPS lists report OK as soon as the write succeeds.
            return Packet.eRes.OK;
        }
        ///<summary>不要データを受信</summary>
        private void UnitBuffClear(int cnt)
        {
            //受信長
            int recvLen = 0;
            byte[] rcvData;
            string cmdKind = string.Empty;
            byte[] RcvData = new byte[MAX_PACKET_SIZE];
            // cnt 0 means drain: reads repeat until one returns no bytes, while cnt simply goes
            // negative. A positive cnt reads exactly cnt times. Example: cnt 1 sets bFlag false,
            // one read is made, cnt drops to 0 and the loop ends.
            bool bFlag = (cnt > 0) ? false : true;
            ErrorCode res;
            // Uses the shared device, so Open must have succeeded; this line sits outside the try
            // below.
            UsbEndpointReader reader = m_GtUsbDevice.OpenEndpointReader(ReadEndpointID.Ep02);
            try
            {
                while (cnt > 0 || bFlag)
                {
                    //パケット受信
                    res = reader.Read(RcvData, 300, out recvLen);

                    // Each read waits at most 300 ms. A read that returns bytes uses up a count
                    // even when its code is an error, but only successful reads are logged.
                    if (recvLen > 0)
                    {
                        if (res == ErrorCode.None || res == ErrorCode.Success)
                        {
                            // A reply longer than one byte is parsed to find its command name; a
                            // one-byte reply is named directly from Packet.SettingCmd_Other.
                            if (recvLen > 1)
                            {
                                rcvData = new byte[recvLen];
                                Array.Copy(RcvData, 0, rcvData, 0, recvLen);
                                cmdKind = Packet.CreateFromReceivePacket(rcvData).Cmd;
                            }

                            // If parsing or either lookup throws, the catch below logs the
                            // exception and draining stops early.
                            string wasteCmd = (recvLen > 1) ? Packet.SettingCmd[cmdKind] : Packet.SettingCmd_Other[RcvData[0]];
                            WriteLog(string.Format("[[[BufferClear(WastePacket:{0})]]]", wasteCmd));
                        }
                    }
                    else
                    {
                        // An empty read ends a drain; in counted mode it still uses up one count.
                        if (bFlag)
                        {
                            WriteLog("[[[BufferClear]]]");
                            break;
                        }
                    }
                    cnt--;
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged, so a failed drain does not stop the send that called
                // it.
                WriteLog(string.Format("[[[BufferClear]]]{0}", e));
            }


        }
        /// <summary>
        /// True when at least one reply waits in this instance's queue; call it before
        /// GetReceiveData, which throws on an empty queue.
        /// </summary>
        public bool IsReceiveDataExist()
        {
            if (m_ReceivePackQue.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public Packet GetReceiveData()
        {
            // Removes the oldest queued reply, so replies come out in the order they were
            // received.
            return m_ReceivePackQue.Dequeue();
        }
        #region ﾛｸﾞ出力
        /// <summary>
        /// Can only be set from outside; while it is null, WriteLog discards every message.
        /// </summary>
        public WriteLogDelegate LoggingMethod
        {
            private get;
            set;
        }

        /// <summary>
        /// ログを書き込む
        /// </summary>
        /// <param name="msg"></param>
        private void WriteLog(string msg)
        {
            if (null != LoggingMethod)
            {
                LoggingMethod(msg);
            }
        }
        #endregion
        //リザルトコード→パケットリザルトコードに変換
        public Packet .eRes GetPacketRes(ErrorCode errCode)
        {
            // Only three codes have a mapping: IoOperationAborted becomes Timeout, IoRunning
            // becomes Disconnect and None becomes OK. Any other code becomes Unknown.
            Packet.eRes res = Packet.eRes.Unknown;
            switch (errCode)
            {
                case ErrorCode.IoOperationAborted:
                    res = Packet.eRes.Timeout;
                    break;
                case ErrorCode.IoRunning:
                    res = Packet.eRes.Disconnect;
                    break;
                case ErrorCode.None:
                    res = Packet.eRes.OK;
                    break;
                default:
                    res = Packet.eRes.Unknown ;
                    break;
            }
            return res;
        }
        /// <summary>
        /// Logs a packet as its display name from Packet.SettingCmd followed by its Data, but the
        /// listed commands get asterisks instead of their data. A null packet or a failed lookup
        /// lands in the catch, and the finally logs exactly one line either way.
        /// </summary>
        private void AddPacketLogs(Packet p)
        {
            string ret = string.Empty;
            try
            {
                ret = Packet.SettingCmd[p.Cmd];
                // These commands get five asterisks and the next group gets twenty; the count does
                // not depend on the data.
                if (p.Cmd.Equals("AUT") || p.Cmd.Equals(Packet.MW2) || p.Cmd.Equals(Packet.MA2)
                    || p.Cmd.Equals(Packet.CAW) || p.Cmd.Equals(Packet.CAA))
                {
                    ret += "*****";
                }
                else if (p.Cmd.Equals(Packet.MNW) || p.Cmd.Equals(Packet.CNW)
                    || p.Cmd.Equals(Packet.MNA) || p.Cmd.Equals(Packet.CNA))
                {
                    ret += "********************";
                }
                else
                {
                    ret += p.Data;
                }
            }
            catch
            {
                if( p != null )
                {
                    // Falls back to the raw Cmd and Data, writing empty text where either is null
                    // or empty.
                    ret = string.Format("!!! HashTableErr[{0}]!!! Data : {1} ", string.IsNullOrEmpty(p.Cmd)? string.Empty:p.Cmd, string.IsNullOrEmpty(p.Data)?string.Empty:p.Data );
                }
                else
                {
                    ret = "Analysis failure of Packet";
                }
            }
            finally
            {
                WriteLog(ret);
            }
        }
        /// <summary>
        /// Logs a one-byte reply by its name from Packet.SettingCmd_Other, or as two hex digits
        /// when the lookup throws.
        /// </summary>
        private void AddPacketLogs(byte p)
        {
            string ret = string.Empty;
            try
            {
                ret = "[IN ]" + Packet.SettingCmd_Other[p];
            }
            catch
            {
                ret = string.Format("!!! 1byte cmd Err【{0}】 !!!", p.ToString("X2"));
            }
            finally
            {
                WriteLog(ret);
                
            }
        }
        /// <summary>
        /// Maps a command to the timeout for its write and its replies: 20000 ms for the first
        /// group, 500 ms for END and 5000 ms otherwise. Example: SWE gives 20000 and PS2 gives
        /// 5000.
        /// </summary>
        private int GetReadWaitTime(string cmd)
        {
            int iTime = 0;
            switch (cmd)
            {
                //バッファ空きがorバッファnull、Flashかなりたかい
                case Packet.SWS:
                case Packet.SWE:
                case Packet.KWS:
                case Packet.KWE:
                case Packet.WS2:
                case Packet.WE2:
                case Packet.BWS:
                case Packet.BWE:
                case Packet.EWS:
                case Packet.EWE:
                case Packet.MWS:
                case Packet.MWE:
                case Packet.JPS://実際はSIZE/13/4だが、分からない・・ﾜｰｽﾄﾀｲﾑ少し取る
                    iTime = WAIT_TIME_WRITE;
                    break;
                case Packet.END:
                    iTime = WAIT_TIME_END;
                    break;
                default:
                    iTime = WAIT_TIME;
                    break;
            }
            return iTime;
        }
        #region Disposeパターン

        /// <summary>
        /// Only calls Close, so disposing one instance closes the static device for every instance.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
        #endregion
        /// <summary>
        /// Counts the registered WinUSB devices that match VID and PID. It is static, works without
        /// Open, and returns 0 when nothing matches.
        /// </summary>
        public static int GetGTDeviceNum()
        {
            int iRes = 0;

            UsbRegDeviceList usbDevices = UsbDevice.AllWinUsbDevices;
            foreach (UsbRegistry usbDevice in usbDevices)
            {
                if (usbDevice.Vid == VID
                    && usbDevice.Pid == PID)
                {
                    iRes++;
                }
            }
            return iRes;
        }
    }
}
