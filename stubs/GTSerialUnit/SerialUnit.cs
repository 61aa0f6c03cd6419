// Stand-in for the lift relay unit (BCXB) on an RS-232C line, for a PC that has none: it answers
// on one end of a pseudo-terminal pair (socat), whose other end is the program's COM port
// (COMPORT in system.ini). Each frame it reads is acknowledged with ACK (NAK for a bad BCC), then
// answered by the stand-in unit GTUnit (stubs/GTUnit): NGK with its name, ECR with the 16 relay
// connections it was given, and so on.
//   mono GTSerialUnit.exe <device> [connections, 16 of 0/1] [name, BCXB by default]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GTUnitStandIn;

namespace GTSerialUnitStandIn
{
    public class SerialUnit
    {
        private readonly FileStream m_Line;
        private readonly List<byte> m_Received = new List<byte>();

        /// <summary>Opens the device and answers on it until the line closes.</summary>
        public SerialUnit(string device, GTUnit unit)
        {
            Unit = unit;
            m_Line = new FileStream(device, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            Thread thread = new Thread(Answer);
            thread.IsBackground = true;
            thread.Start();
        }

        public GTUnit Unit { get; private set; }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: GTSerialUnit.exe <device> [connections, 16 of 0/1] [name]");
                return;
            }
            string connect = (args.Length > 1) ? args[1] : new string('0', 16);
            GTUnit unit = new GTUnit((args.Length > 2) ? args[2] : "BCXB", string.Empty,
                connect.PadRight(16, '0').Take(16).Select(c => c == '1').ToArray());
            new SerialUnit(args[0], unit);
            Console.WriteLine("{0} answers on {1} (connections {2}); Ctrl+C ends it.", unit.Name, args[0], connect);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Answer()
        {
            byte[] buffer = new byte[256];
            try
            {
                int count;
                while ((count = m_Line.Read(buffer, 0, buffer.Length)) > 0)
                {
                    m_Received.AddRange(buffer.Take(count));
                    byte[] frame;
                    while ((frame = NextFrame()) != null)
                    {
                        List<byte[]> answers = Unit.Answer(frame);
                        bool good = answers.Count == 0 || answers[0].Length > 1 || answers[0][0] != GTUnit.NAK;
                        // The line acknowledges each frame; the unit's own answers follow.
                        Write(new byte[] { good ? GTUnit.ACK : GTUnit.NAK });
                        foreach (byte[] answer in answers.Where(a => a.Length > 1))
                        {
                            Write(answer);
                        }
                    }
                }
            }
            catch (IOException)
            {
                // The other end of the line closed.
            }
        }

        /// <summary>Takes the next whole frame (STX .. ETX, BCC) from what was read; bytes before an STX (the PC's ACKs) are dropped.</summary>
        private byte[] NextFrame()
        {
            int stx = m_Received.IndexOf(GTUnit.STX);
            if (stx < 0)
            {
                m_Received.Clear();
                return null;
            }
            m_Received.RemoveRange(0, stx);
            int etx = m_Received.IndexOf(GTUnit.ETX);
            if (etx < 0 || etx + 1 >= m_Received.Count)
            {
                return null;
            }
            byte[] frame = m_Received.Take(etx + 2).ToArray();
            m_Received.RemoveRange(0, etx + 2);
            return frame;
        }

        private void Write(byte[] bytes)
        {
            m_Line.Write(bytes, 0, bytes.Length);
            m_Line.Flush();
        }
    }
}
