// Part of the LibUsbDotNet stand-in: a unit on its in-memory bus (a GT unit's USB device, VID
// 0x2D6A, PID 0x0101) whose answers come from the stand-in unit GTUnit (stubs/GTUnit). Each write
// is handed to the unit; each read takes its next answer, or, with none pending, ends like a read
// that timed out (IoOperationAborted, 0 bytes). Started with GT_USB_UNIT_CODE set (the unit code
// it accepts), the program's bus holds one such unit, named by GT_USB_UNIT_NAME (DMB by default).
using System;
using System.Collections.Generic;
using GTUnitStandIn;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public class StandInUsbUnit : UsbDevice
    {
        private readonly Queue<byte[]> m_Pending = new Queue<byte[]>();

        public StandInUsbUnit(string name, string code)
            : base(0x2D6A, 0x0101)
        {
            Unit = new GTUnit(name, code, new bool[16]);
        }

        /// <summary>The unit that answers.</summary>
        public GTUnit Unit { get; private set; }

        /// <summary>The unit the settings ask for, or null when GT_USB_UNIT_CODE is not set.</summary>
        internal static StandInUsbUnit FromSettings()
        {
            string code = Environment.GetEnvironmentVariable("GT_USB_UNIT_CODE");
            string name = Environment.GetEnvironmentVariable("GT_USB_UNIT_NAME");
            return string.IsNullOrEmpty(code) ? null : new StandInUsbUnit(string.IsNullOrEmpty(name) ? "DMB" : name, code);
        }

        protected internal override ErrorCode Write(byte[] buffer, int timeout, out int transferLength)
        {
            lock (m_Pending)
            {
                foreach (byte[] answer in Unit.Answer(buffer))
                {
                    m_Pending.Enqueue(answer);
                }
            }
            transferLength = buffer.Length;
            return ErrorCode.None;
        }

        protected internal override ErrorCode Read(byte[] buffer, int timeout, out int transferLength)
        {
            lock (m_Pending)
            {
                if (m_Pending.Count == 0)
                {
                    transferLength = 0;
                    return ErrorCode.IoOperationAborted;
                }
                byte[] answer = m_Pending.Dequeue();
                transferLength = Math.Min(answer.Length, buffer.Length);
                Array.Copy(answer, buffer, transferLength);
                return ErrorCode.None;
            }
        }
    }
}
