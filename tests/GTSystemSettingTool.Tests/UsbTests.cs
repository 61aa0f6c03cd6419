/*
 * Drives USB upload, download and picture sending through the main window's menu items and
 * dialogs, with a StandInUsbUnit attached to UsbDevice answering them. The constructor attaches
 * the unit and Dispose detaches it and disposes the site. User builds the callback that answers
 * each dialog, and Click hands that callback to DialogAnswers while pressing a menu item. The
 * tests then search the collected Texts for language-file messages, or compare the unit data in
 * GTI.UnitDataGroup or the unit's stored image.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GTSystemSettingTool.Common;
using LibUsbDotNet;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>
    /// Upload, download and standby picture over USB as the main window's menu starts them
    /// (W13, W05, UsbComm), against the stand-in unit on the stand-in USB bus.
    /// </summary>
    public class UsbTests : IDisposable
    {
        /// <summary>
        /// The unit is built with this code, and W05 is given it in the tests that succeed; a
        /// different code such as 54321 leads to AUTH_ERRORMSG.
        /// </summary>
        private const string UNIT_CODE = "12345";
        private readonly StandInUsbUnit m_Unit = new StandInUsbUnit("DMB", UNIT_CODE);
        private readonly MainWindowSite m_Site = new MainWindowSite("USB");
        private readonly FrmMain m_Main;

        /// <summary>A site with DMB/DB2 open in the main window; the unit on the bus.</summary>
        public UsbTests()
        {
            m_Main = m_Site.Main;
            // xUnit makes a new instance for each test, so each test gets its own site and a
            // freshly attached unit.
            UsbDevice.Attach(m_Unit);
        }

        public void Dispose()
        {
            UsbDevice.Detach(m_Unit);
            m_Site.Dispose();
        }

        /// <summary>
        /// Answers W13 with USB and DMB/DB2 (then Cancel if it stays open), W05 with the codes
        /// given (Cancel when they run out); the progress window is left to close itself.
        /// </summary>
        private static Func<Form, DialogResult> User(params string[] codes)
        {
            // The lambda captures these counters, so they keep counting across every dialog that
            // one click opens; any W13 after the first is cancelled.
            int w13Count = 0;
            int w05Count = 0;
            return form =>
            {
                if (form is W13_SelectCommunications)
                {
                    if (w13Count++ > 0)
                    {
                        return DialogResult.Cancel;
                    }
                    TestEnv.Field<RadioButton>(form, "radioUsb").Checked = true;
                    TestEnv.Field<RadioButton>(form, "radioDM2").Checked = true;
                    // BeginInvoke queues the OK click to run after the callback returns, so the
                    // form's own OK handler closes it. The callback then falls through and returns
                    // None.
                    form.BeginInvoke((Action)TestEnv.Field<Button>(form, "btnOK").PerformClick);
                }
                else if (form is W05_Auth)
                {
                    // Codes are used in order, one per W05: User("12345") answers the first W05
                    // with 12345 and cancels a second one.
                    if (w05Count >= codes.Length)
                    {
                        return DialogResult.Cancel;
                    }
                    TestEnv.Field<TextBox>(form, "txtPassword").Text = codes[w05Count++];
                    return DialogResult.OK;
                }
                return DialogResult.None;
            };
        }

        private DialogAnswers Click(string menu, params string[] codes)
        {
            DialogAnswers answers = new DialogAnswers(null, User(codes));
            // The using block disposes answers before it is returned, and callers read Texts
            // afterwards.
            using (answers)
            {
                TestEnv.Field<ToolStripMenuItem>(m_Main, menu).PerformClick();
            }
            return answers;
        }

        [Fact]
        public void UploadThenDownloadGivesBackTheEditedSettings()
        {
            UnitData data = GTI.UnitDataGroup.UnitDataDict["DMB2"];
            data.OpeTimer = 37;
            data.DispMessage = "WELCOME";
            data.Residence[0] = new ResidenceInfo(12, "0101", "SMITH", 0, 2, new[] { "", "", "", "" });
            data.AccCode[0] = new AccessCode("123456", AccessCode.PIN, "GATE");
            data.ChangeState = UnitData.eChangeState.Editting;

            // The edits are saved (the save question is answered Yes), then sent.
            Assert.Contains(GTI.LangFile.COMMUNI_SUCORMSG, string.Join("\n", Click("menuComuExp", UNIT_CODE).Texts));

            // Changing the local values after the upload lets the download prove it replaced them:
            // 37 and WELCOME must come back, not 15 and OTHER.
            data.OpeTimer = 15;
            data.DispMessage = "OTHER";
            Assert.Contains(GTI.LangFile.COMMUNI_SUCORMSG, string.Join("\n", Click("menuComuImp", UNIT_CODE).Texts));

            UnitData got = GTI.UnitDataGroup.UnitDataDict["DMB2"];
            Assert.Equal(37, got.OpeTimer);
            Assert.Equal("WELCOME", got.DispMessage);
            ResidenceInfo smith = got.Residence.Single(r => r.ID == 12);
            Assert.Equal("0101", smith.RoomNo);
            Assert.Equal(2, smith.QuickList);
            Assert.Equal("123456", got.AccCode[0].AccCode);
            Assert.Equal("GATE", got.AccCode[0].Note);
            Assert.Equal(UnitData.eChangeState.Editting, got.ChangeState);
        }

        [Fact]
        public void PictureIsSentAndAcknowledged()
        {
            // Each value is i*7 cut to a byte, so i=40 gives 280, which becomes 24; the 3000 bytes
            // vary across the whole buffer.
            byte[] picture = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            using (DialogAnswers answers = new DialogAnswers(null, User(UNIT_CODE)))
            using (W13_SelectCommunications w13 = new W13_SelectCommunications(CommCommon.eSendType.Image))
            {
                // W13 is built here with the Image send type instead of through a menu item. The
                // callback selects USB and presses OK, so ShowDialog returns OK.
                Assert.Equal(DialogResult.OK, w13.ShowDialog(m_Main));
                using (UsbComm usb = new UsbComm(w13.CommUsbData))
                {
                    usb.SendImage(picture);
                }
                Assert.Contains(GTI.LangFile.COMMUNI_SUCORMSG, string.Join("\n", answers.Texts));
            }
            // The unit must hold exactly the bytes sent, in the same order and with the same
            // length.
            Assert.Equal(picture, m_Unit.Unit.Image);
        }

        [Fact]
        public void WrongUnitCodeIsRefusedAndReported()
        {
            // 54321 differs from UNIT_CODE, and only one code is given, so a second W05 would be
            // cancelled.
            string texts = string.Join("\n", Click("menuComuExp", "54321").Texts);

            Assert.Contains(GTI.LangFile.AUTH_ERRORMSG, texts);
            Assert.DoesNotContain(GTI.LangFile.COMMUNI_SUCORMSG, texts);
        }

        [Fact]
        public void NoUnitOnTheBusIsReported()
        {
            // Detaching before the click means the download finds no unit on the bus.
            UsbDevice.Detach(m_Unit);

            string texts = string.Join("\n", Click("menuComuImp", UNIT_CODE).Texts);

            Assert.Contains(GTI.LangFile.ERR_USB_DISCONNECTION, texts);
            Assert.DoesNotContain(GTI.LangFile.COMMUNI_SUCORMSG, texts);
        }
    }
}
