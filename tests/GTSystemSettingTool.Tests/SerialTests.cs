using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GTSerialUnitStandIn;
using GTUnitStandIn;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>
    /// The lift tab's connection check over RS-232C, through Comm as T07 calls it, with the COM
    /// port one end of a pseudo-terminal pair (socat) and the stand-in unit on the other.
    /// </summary>
    public class SerialTests : IDisposable
    {
        /// <summary>
        /// Kept for the test's lifetime, because the test reads the lift tab from this site's main
        /// window after connecting.
        /// </summary>
        private readonly MainWindowSite m_Site = new MainWindowSite("SERIAL");
        private readonly string m_Com = Path.Combine(Path.GetTempPath(), "gt-com-" + Guid.NewGuid().ToString("N"));
        private readonly string m_UnitEnd = Path.Combine(Path.GetTempPath(), "gt-unit-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_Socat;

        public SerialTests()
        {
            m_Socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", m_Com, m_UnitEnd)) { UseShellExecute = false });
            // Polls up to 50 times at 100 ms, about five seconds in all, until both link files
            // exist. If they do not appear, the constructor goes on anyway.
            for (int i = 0; i < 50 && !(File.Exists(m_Com) && File.Exists(m_UnitEnd)); i++)
            {
                Thread.Sleep(100);
            }
            // As the main window's COM-port menu sets it.
            GTI.UnitDataGroup.ComName = m_Com;
        }

        public void Dispose()
        {
            // WaitForExit lets socat finish before its link files are deleted.
            m_Socat.Kill();
            m_Socat.WaitForExit();
            File.Delete(m_Com);
            File.Delete(m_UnitEnd);
            m_Site.Dispose();
        }

        /// <summary>T07's connect button: Comm.ComfirmConnect; returns the dialogs' texts.</summary>
        private static string ConfirmConnect(out bool result)
        {
            using (DialogAnswers answers = new DialogAnswers())
            using (Comm comm = new Comm())
            {
                // The check runs while DialogAnswers answers the dialogs it raises, and the texts
                // are read before either object is disposed.
                result = comm.ComfirmConnect();
                return string.Join("\n", answers.Texts);
            }
        }

        [Fact]
        public void ConnectionCheckShowsTheUnitsConnections()
        {
            // Sixteen flags, true where the character is '1': positions 0, 2, 14 and 15.
            bool[] connect = "1010000000000011".Select(c => c == '1').ToArray();
            new SerialUnit(m_UnitEnd, new GTUnit("BCXB", string.Empty, connect));

            bool result;
            string texts = ConfirmConnect(out result);

            // The dialog texts are the assertion's message, so a failed connect shows what the
            // program reported.
            Assert.True(result, texts);
            Assert.Contains(GTI.LangFile.COMMUNI_SUCORMSG, texts);
            T07_Lift1 tab = (T07_Lift1)m_Site.Main.GetTabWindow("tab_List1");
            // Each label in the tab's connection list is enabled exactly where the unit reported a
            // connection, in the same order.
            Assert.Equal(connect, TestEnv.Field<List<Label>>(tab, "m_LabelConnList").Select(l => l.Enabled));
        }

        [Fact]
        public void SilentUnitIsReported()
        {
            // Nothing is attached to the unit end, so no answer comes back and the check fails
            // with the retry-over message.
            bool result;
            string texts = ConfirmConnect(out result);

            Assert.False(result);
            Assert.Contains(GTI.LangFile.ERR_USB_RETRY_OVER, texts);
        }
    }
}
