using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTSystemSettingTool.Common;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>
    /// A test that needs the stand-in LAN unit; it runs inside stubs/LanUnit/lan-unit.sh, which
    /// starts the unit and tells where it is (LANUNIT_*), and is skipped elsewhere.
    /// </summary>
    public sealed class LanFactAttribute : FactAttribute
    {
        public LanFactAttribute()
        {
            if (Environment.GetEnvironmentVariable("LANUNIT_ADDRESS") == null)
            {
                Skip = "needs the stand-in LAN unit: run through stubs/LanUnit/lan-unit.sh";
            }
        }
    }

    /// <summary>The LAN jobs, through LanComm as the program calls it, against the stand-in unit.</summary>
    [Trait("Category", "Lan")]
    public class LanTests
    {
        private static string Env(string name)
        {
            return Environment.GetEnvironmentVariable(name);
        }

        /// <summary>
        /// The program's start, with its settings pointed at the stand-in unit, and a new site
        /// whose MCX has the given building IP address and the unit's port, saved and read back.
        /// Returns the site folder; ip is the MCX address the site holds, code the MCX's code.
        /// </summary>
        private static string StartWithSite(string address, out string ip, out string code)
        {
            StartWithSettings();
            string folder = SiteTests.CreateSite(TestEnv.NewSiteName("LAN"), false);
            try
            {
                GTI.Authorized.InitializeEditModeAuth();
                GTI.UnitDataGroup = new UnitDataGroup();
                GTI.UnitDataGroup.LoadUnitDataSaveFile(string.Empty);
                UnitData mcx = GTI.UnitDataGroup.UnitDataDict[GTI.LangFile.LBL_MCX];
                mcx.Buildinfo[mcx.SelfMcxId - 1].No = mcx.SelfMcxId.ToString();
                mcx.Buildinfo[mcx.SelfMcxId - 1].IpAdress = address;
                mcx.ComPort = int.Parse(Env("LANUNIT_PORT"));
                GTI.UnitDataGroup.SaveAllUnitData(string.Empty);
                GTI.UnitDataGroup = new UnitDataGroup();
                GTI.UnitDataGroup.LoadUnitDataSaveFile(string.Empty);
                mcx = GTI.UnitDataGroup.UnitDataDict[GTI.LangFile.LBL_MCX];
                ip = mcx.Buildinfo[mcx.SelfMcxId - 1].IpAdress;
                code = (GTI.Authorized.Authority == Authorized.eEditAuthority.CONTRACTOR) ? mcx.ContractorCode : mcx.ManagerCode;
                return folder;
            }
            catch (Exception)
            {
                TestEnv.DeleteSite(folder);
                throw;
            }
        }

        /// <summary>The program's start, with the LAN settings (system.ini, in memory) pointed at the stand-in.</summary>
        private static void StartWithSettings()
        {
            TestEnv.Start();
            SetIni("NICNAME", "lo");
            SetIni("SFTPUSER", Env("LANUNIT_SFTP_USER"));
            SetIni("SFTPPASS", Env("LANUNIT_SFTP_PASS"));
            SetIni("SFTPPORT", int.Parse(Env("LANUNIT_SFTP_PORT")));
            SetIni("SFTPDIR", Env("LANUNIT_SFTP_DIR"));
            SetIni("SEARCHADDR", Env("LANUNIT_GROUP"));
            SetIni("SEARCHPORT", int.Parse(Env("LANUNIT_SEARCH_PORT")));
        }

        private static void SetIni(string name, object value)
        {
            typeof(SystemIni).GetProperty(name).SetValue(GTI.SystemIni, value);
        }

        [LanFact]
        public void UploadThenDownloadReturnsTheUnitFiles()
        {
            string ip, code;
            string folder = StartWithSite(Env("LANUNIT_ADDRESS"), out ip, out code);
            try
            {
                LanComm.CommLanData lanData = new LanComm.CommLanData();
                lanData.SetMcxName(GTI.LangFile.LBL_MCX);
                lanData.SetTargetMcx(true);
                lanData.MKB[0] = true;
                lanData.DMB[0] = true;
                using (new CodeAnswer(code))
                using (DialogAnswers answers = new DialogAnswers())
                {
                    Assert.True(new LanComm(ip).Upload(lanData), string.Join("/", answers.Texts));
                    Assert.True(new LanComm(ip).Download(lanData), string.Join("/", answers.Texts));
                }
                foreach (string unit in new[] { "MCX", "MKB2", "DMB2" })
                {
                    Assert.Equal(File.ReadAllBytes(Path.Combine(folder, unit + LangFile.EXTENSION)),
                                 File.ReadAllBytes(LangFile.TMP_FILE_PATH + unit + LangFile.EXTENSION));
                }
            }
            finally
            {
                GTI.UnitDataGroup.DeleteDownloadFiles();
                TestEnv.DeleteSite(folder);
            }
        }

        [LanFact]
        public void TheMcxTimeSetIsReadBack()
        {
            string ip, code;
            string folder = StartWithSite(Env("LANUNIT_ADDRESS"), out ip, out code);
            try
            {
                DateTime set = new DateTime(2031, 2, 3, 4, 5, 6);
                DateTime read;
                using (new DialogAnswers())
                {
                    Assert.True(new LanComm(ip).SetMcxDatetManual(code, set));
                    Assert.True(new LanComm(ip).GetMcxDate(code, out read));
                }
                Assert.InRange(read, set, set.AddSeconds(30));
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        [LanFact]
        public void SyncToThePcSetsTheMcxToThePcTime()
        {
            string ip, code;
            string folder = StartWithSite(Env("LANUNIT_ADDRESS"), out ip, out code);
            try
            {
                DateTime sent, read;
                using (new DialogAnswers())
                {
                    Assert.True(new LanComm(ip).SetMcxDatetManual(code, new DateTime(2031, 2, 3, 4, 5, 6)));
                    DateTime before = DateTime.Now.AddSeconds(-1);
                    Assert.True(new LanComm(ip).SetMcxDateSyncPc(code, out sent));
                    Assert.True(new LanComm(ip).GetMcxDate(code, out read));
                    Assert.InRange(sent, before, DateTime.Now);
                }
                Assert.InRange(read, sent, DateTime.Now);
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        [LanFact]
        public void NtpCheckOfAUnitWithoutNtpSettingsIsReported()
        {
            string ip, code;
            string folder = StartWithSite(Env("LANUNIT_ADDRESS"), out ip, out code);
            try
            {
                using (DialogAnswers answers = new DialogAnswers())
                {
                    Assert.False(new LanComm(ip).SetMcxDateSyncNtp(code));
                    Assert.Equal(new[] { GTI.LangFile.ERR_LAN_NTP_CANNOT_CONNECT }, answers.Texts);
                }
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        [LanFact]
        public void StationSearchFindsTheUnit()
        {
            StartWithSettings();
            using (new DialogAnswers())
            using (L02_StaitonSearch dialog = new L02_StaitonSearch())
            {
                dialog.Show();
                TestEnv.Field<Button>(dialog, "btnSearch").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                LanComm.SearchResult unit = Assert.Single(dialog.SearchResult);
                Assert.Equal(int.Parse(Env("LANUNIT_MCX")), unit.McxId);
                Assert.Equal(Env("LANUNIT_ADDRESS"), unit.IpAddress);
            }
        }

        [LanFact]
        public void AnUnreachableMcxIsAConnectionError()
        {
            string ip, code;
            string folder = StartWithSite(Env("LANUNIT_ABSENT"), out ip, out code);
            try
            {
                DateTime date;
                using (DialogAnswers answers = new DialogAnswers())
                {
                    Assert.False(new LanComm(ip).GetMcxDate(code, out date));
                    Assert.Equal(new[] { GTI.LangFile.ERR_LAN_DISCONNECTION }, answers.Texts);
                }
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        [LanFact]
        public void AWrongCodeIsRefusedByTheUnit()
        {
            string ip, code;
            string folder = StartWithSite(Env("LANUNIT_ADDRESS"), out ip, out code);
            try
            {
                string wrong = code[0] + ((int.Parse(code.Substring(1)) + 1) % 10000).ToString("D4");
                DateTime date;
                using (DialogAnswers answers = new DialogAnswers())
                {
                    Assert.False(new LanComm(ip).GetMcxDate(wrong, out date));
                    Assert.Equal(new[] { GTI.LangFile.AUTH_ERRORMSG }, answers.Texts);
                }
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        /// <summary>Types the code into the code prompt (W05_Auth) and presses OK, while alive.</summary>
        private sealed class CodeAnswer : IDisposable
        {
            private readonly Timer m_Timer = new Timer();

            public CodeAnswer(string code)
            {
                m_Timer.Interval = 100;
                m_Timer.Tick += (s, e) =>
                {
                    foreach (W05_Auth auth in Application.OpenForms.OfType<W05_Auth>().Where(f => f.Visible).ToList())
                    {
                        TestEnv.Field<TextBox>(auth, "txtPassword").Text = code;
                        auth.DialogResult = DialogResult.OK;
                    }
                };
                m_Timer.Start();
            }

            public void Dispose()
            {
                m_Timer.Stop();
                m_Timer.Dispose();
            }
        }
    }
}
