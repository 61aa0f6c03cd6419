/*
 * Checks CommLib's packet code in both directions through its own methods: byte frames built by
 * Packet.CreateRawPacket and read back by Packet.CreateFromReceivePacket into a reply class, and
 * LAN text answers turned into packet objects by LanPacket.CreateFromReceivePacket, with two
 * malformed inputs that must throw.
 */
using System;
using System.Linq;
using System.Text;
using CommLib;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>CommLib's frame and LAN text packets, through its own build and parse code.</summary>
    public class CommLibPacketTests
    {
        private static byte[] Frame(string cmd, string data)
        {
            return Packet.CreateRawPacket(cmd, data);
        }

        [Fact]
        public void RequestFrameHasStxCommandDataEtxAndBcc()
        {
            Packet p = new PackAUT("*1111");
            byte[] raw = Frame(p.Cmd, p.Data);

            Assert.Equal(0x02, raw[0]);
            Assert.Equal("AUT*1111", Encoding.ASCII.GetString(raw, 1, 8));
            Assert.Equal(0x03, raw[9]);
            // The last byte is the low byte of the sum of the ten bytes before it, STX through
            // ETX; the LINQ sum is an int, and the cast keeps only its lowest 8 bits.
            Assert.Equal((byte)raw.Take(10).Sum(b => b), raw[10]);
        }

        [Fact]
        public void ReceivedFrameIsParsedIntoItsReplyClass()
        {
            // The data is split at the semicolons; the third field is not checked, and VbVersion
            // comes from the fourth.
            Packet p = Packet.CreateFromReceivePacket(Frame("NGT", "DMB;1.02;3;4"));

            PackNGT ngt = Assert.IsType<PackNGT>(p);
            Assert.Equal("DMB", ngt.UnitName);
            Assert.Equal("1.02", ngt.Version);
            Assert.Equal("4", ngt.VbVersion);
        }

        [Fact]
        public void ShortFrameIsRejected()
        {
            // Only two command letters sit between STX and ETX, fewer than the three of a full
            // command, so parsing must throw.
            Assert.ThrowsAny<Exception>(() => Packet.CreateFromReceivePacket(new byte[] { 0x02, 0x4E, 0x47, 0x03, 0x00 }));
        }

        [Fact]
        public void DeviceSearchAnswerTextIsParsed()
        {
            string text = "CommandKind:DeviceSearchAnswer\nSessionID:7\nMCX:3\nIPAddress:10.0.0.3\nMACAddress:aa-bb-cc-dd-ee-ff\nVersion:2.1\n"
                + "MK2:on\nMK3:off\nMK4:on\n"
                + string.Join("\n", Enumerable.Range(2, 15).Select(i => "DM" + i + (i == 5 ? ":on" : ":off")))
                + "\nBCX:on";
            byte[] raw = Encoding.ASCII.GetBytes(text);

            LanPackDeviceSearchAns ans = Assert.IsType<LanPackDeviceSearchAns>(LanPacket.CreateFromReceivePacket(raw, raw.Length));

            Assert.Equal(7, ans.SessionId);
            Assert.Equal(3, ans.McxId);
            Assert.Equal("10.0.0.3", ans.IpAddr);
            // The MAC address is sent in lower case but is expected back in upper case.
            Assert.Equal("AA-BB-CC-DD-EE-FF", ans.MacAddr);
            Assert.Equal(new[] { true, false, true }, ans.Mkb);
            // Dmb holds DM2 to DM16, so DM5, the only unit that is on, is at index 3.
            Assert.Equal(new[] { 3 }, Enumerable.Range(0, ans.Dmb.Length).Where(i => ans.Dmb[i]).ToArray());
            Assert.True(ans.Bcxb);
        }

        [Fact]
        public void DenyWithoutReasonLineFailsToParse()
        {
            byte[] raw = Encoding.ASCII.GetBytes("CommandKind:TimeSettingDeny\nSessionID:7");
            Assert.ThrowsAny<Exception>(() => LanPacket.CreateFromReceivePacket(raw, raw.Length));
        }
    }
}
