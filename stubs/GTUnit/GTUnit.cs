// Stand-in for a unit of the intercom system (an entrance panel DMB/DB, a guard station MKB, or
// the lift relay unit BCXB), for a PC that has none. It answers the setting tool's frames the way
// the tool's code expects a unit to: a frame is STX, a 3-letter command, data, ETX and BCC (the
// low byte of the sum of STX..ETX). It keeps what it is written and answers each read with that;
// before anything is written it has no values and answers NOT. The LibUsbDotNet stand-in puts
// one on its USB bus, and GTSerialUnit answers with one on a serial line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GTUnitStandIn
{
    public class GTUnit
    {
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;

        /// <summary>Write command -> the answer command that reads it back.</summary>
        private static readonly Dictionary<string, string> WRITES = new Dictionary<string, string>
        {
            { "SIW", "SIA" }, { "LAW", "LAA" }, { "MW2", "MA2" }, { "MNW", "MNA" }, { "CAW", "CAA" },
            { "CNW", "CNA" }, { "MGW", "MGA" }, { "KNW", "KNA" }, { "QLW", "QLA" },
            // One value per timer, terminal parameter, relay or residence (first field).
            { "TMW", "TMA" }, { "STW", "STA" }, { "ELW", "ELA" }, { "REW", "REA" },
            // Lists, emptied by their start frame.
            { "KW2", "KA2" }, { "RW2", "RA2" }, { "BIW", "BIA" }, { "EIW", "EIA" }, { "MIW", "MIA" },
        };

        /// <summary>Answers keyed by their first field.</summary>
        private static readonly string[] KEYED = { "TMA", "STA", "ELA", "REA" };

        /// <summary>Lists, and the start frame of a batch that writes each.</summary>
        private static readonly Dictionary<string, string> LIST_STARTS = new Dictionary<string, string>
        {
            { "KWS", "KA2" }, { "WS2", "RA2" }, { "BWS", "BIA" }, { "EWS", "EIA" }, { "MWS", "MIA" }, { "SWS", null },
        };

        private static readonly string[] BATCH_ENDS = { "SWE", "KWE", "WE2", "BWE", "EWE", "MWE" };

        /// <summary>Read command -> answer command (one value).</summary>
        private static readonly Dictionary<string, string> READS = new Dictionary<string, string>
        {
            { "SIR", "SIA" }, { "LAR", "LAA" }, { "MR2", "MA2" }, { "MNR", "MNA" }, { "CAR", "CAA" },
            { "CNR", "CNA" }, { "MGR", "MGA" }, { "KNR", "KNA" }, { "QLR", "QLA" }, { "TMR", "TMA" },
            { "ELR", "ELA" }, { "RER", "REA" },
        };

        /// <summary>Read command -> answer command of each entry of a list.</summary>
        private static readonly Dictionary<string, string> LIST_READS = new Dictionary<string, string>
        {
            { "PS2", "KA2" }, { "SS2", "RA2" }, { "LS2", "RA2" }, { "BRS", "BIA" }, { "ERS", "EIA" },
            { "MRS", "MIA" }, { "STR", "STA" },
        };

        /// <summary>Stored data by answer command, each entry with its key.</summary>
        private readonly Dictionary<string, List<KeyValuePair<string, string>>> m_Values =
            new Dictionary<string, List<KeyValuePair<string, string>>>();

        /// <summary>Set between a batch's start and end frame: its writes get no answer each.</summary>
        private bool m_InBatch;

        /// <param name="name">Unit name answered to NGK (it tells the kind: DMB, DB, MKB, BCXB).</param>
        /// <param name="code">Unit code (PIN) that AUT must give.</param>
        /// <param name="connect">The 16 relay connections answered to ECR.</param>
        public GTUnit(string name, string code, bool[] connect)
        {
            Name = name;
            Code = code;
            Connect = connect;
            Version = "1.00";
        }

        public string Name { get; private set; }
        public string Code { get; private set; }
        public string Version { get; private set; }
        public bool[] Connect { get; private set; }

        /// <summary>The standby picture last received whole (its CRC-32 matched).</summary>
        public byte[] Image { get; private set; }

        /// <summary>
        /// Takes what the PC wrote (one or more frames; after JPS, the picture and its CRC-32)
        /// and returns the unit's answers in order: a 1-byte ACK/NAK or a frame.
        /// </summary>
        public List<byte[]> Answer(byte[] written)
        {
            List<byte[]> answers = new List<byte[]>();
            int pos = 0;
            while (pos < written.Length)
            {
                int stx = Array.IndexOf(written, STX, pos);
                int etx = (stx < 0) ? -1 : Array.IndexOf(written, ETX, stx);
                if (stx < 0 || etx < 0 || etx + 1 >= written.Length || etx - stx < 4)
                {
                    break;
                }
                byte[] frame = new byte[etx - stx + 1];
                Array.Copy(written, stx, frame, 0, frame.Length);
                pos = etx + 2;
                if (Bcc(frame) != written[etx + 1])
                {
                    answers.Add(new byte[] { NAK });
                    continue;
                }
                string cmd = Text(frame, 1, 3);
                string data = Text(frame, 4, frame.Length - 5);
                if (cmd == "JPS")
                {
                    byte[] rest = new byte[written.Length - pos];
                    Array.Copy(written, pos, rest, 0, rest.Length);
                    answers.Add(TakeImage(rest));
                    break;
                }
                answers.AddRange(Answer(cmd, data));
            }
            return answers;
        }

        private IEnumerable<byte[]> Answer(string cmd, string data)
        {
            string answer;
            if (cmd == "INI")
            {
                m_InBatch = false;
                yield return new byte[] { ACK };
            }
            else if (cmd == "END")
            {
                m_InBatch = false;
            }
            else if (cmd == "NGK")
            {
                yield return Frame("NGT", Name + ";" + Version);
            }
            else if (cmd == "AUT")
            {
                yield return Frame(data == Code ? "EOK" : "NOT", string.Empty);
            }
            else if (cmd == "ECR")
            {
                yield return Frame("ECA", new string(Connect.Select(c => c ? '1' : '0').ToArray()));
            }
            else if (LIST_STARTS.TryGetValue(cmd, out answer))
            {
                if (answer != null)
                {
                    Values(answer).Clear();
                }
                m_InBatch = true;
            }
            else if (BATCH_ENDS.Contains(cmd))
            {
                m_InBatch = false;
                yield return Frame("EOK", string.Empty);
            }
            else if (WRITES.TryGetValue(cmd, out answer))
            {
                Store(answer, data);
                if (!m_InBatch)
                {
                    yield return Frame("EOK", string.Empty);
                }
            }
            else if (READS.TryGetValue(cmd, out answer))
            {
                List<KeyValuePair<string, string>> values = Values(answer);
                int i = values.FindLastIndex(v => data.Length == 0 || v.Key == data);
                yield return (i < 0) ? Frame("NOT", string.Empty) : Frame(answer, values[i].Value);
            }
            else if (LIST_READS.TryGetValue(cmd, out answer))
            {
                foreach (KeyValuePair<string, string> v in Values(answer))
                {
                    yield return Frame(answer, v.Value);
                }
                yield return Frame(cmd == "STR" ? "STE" : "NOT", string.Empty);
            }
        }

        private void Store(string answer, string data)
        {
            List<KeyValuePair<string, string>> values = Values(answer);
            string key = string.Empty;
            if (answer == "KA2")
            {
                // A key's reply has an empty field between the pattern and the note.
                string[] fields = data.Split(new[] { ';' }, 4);
                data = string.Join(";", fields.Take(3)) + ";;" + ((fields.Length > 3) ? fields[3] : string.Empty);
            }
            if (KEYED.Contains(answer))
            {
                key = data.Split(';')[0];
                values.RemoveAll(v => v.Key == key);
            }
            else if (!LIST_STARTS.ContainsValue(answer))
            {
                values.Clear();
            }
            values.Add(new KeyValuePair<string, string>(key, data));
        }

        private List<KeyValuePair<string, string>> Values(string answer)
        {
            List<KeyValuePair<string, string>> values;
            if (!m_Values.TryGetValue(answer, out values))
            {
                values = new List<KeyValuePair<string, string>>();
                m_Values[answer] = values;
            }
            return values;
        }

        /// <summary>The picture after JPS ends with its CRC-32 (high byte first).</summary>
        private byte[] TakeImage(byte[] rest)
        {
            if (rest.Length < 4)
            {
                return Frame("EER", string.Empty);
            }
            byte[] image = new byte[rest.Length - 4];
            Array.Copy(rest, image, image.Length);
            uint crc = Crc32(image);
            bool ok = rest[image.Length] == (byte)(crc >> 24) && rest[image.Length + 1] == (byte)(crc >> 16)
                && rest[image.Length + 2] == (byte)(crc >> 8) && rest[image.Length + 3] == (byte)crc;
            if (ok)
            {
                Image = image;
            }
            return Frame(ok ? "EOK" : "EER", string.Empty);
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int j = 0; j < 8; j++)
                {
                    crc = ((crc & 1) != 0) ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }

        /// <summary>A frame: STX, command, data (one byte per char), ETX, BCC.</summary>
        public static byte[] Frame(string cmd, string data)
        {
            List<byte> frame = new List<byte> { STX };
            frame.AddRange((cmd + data).Select(c => (byte)c));
            frame.Add(ETX);
            frame.Add(Bcc(frame));
            return frame.ToArray();
        }

        private static byte Bcc(IEnumerable<byte> bytes)
        {
            uint sum = 0;
            foreach (byte b in bytes)
            {
                sum += b;
            }
            return (byte)sum;
        }

        private static string Text(byte[] bytes, int start, int length)
        {
            StringBuilder text = new StringBuilder();
            for (int i = start; i < start + length; i++)
            {
                text.Append((char)bytes[i]);
            }
            return text.ToString();
        }
    }
}
