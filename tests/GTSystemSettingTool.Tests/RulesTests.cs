/*
 * Checks the program's rules without opening its windows. Each test first resets the shared GTI
 * state with TestEnv.Start, except the link-text test, which needs none. The tests call UnitData's
 * checks, save and reload a unit file, read a site.xml copied from the template, load a broken
 * settings file, number rooms and convert link text. Tests that write unit or site files use a
 * fresh temp folder from TempFolder and delete it in finally. The settings test instead rewrites
 * the program's own system.ini and puts the saved text back in finally.
 */
using System;
using System.IO;
using System.Linq;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>The rules the jobs rest on: unit checks, unit and site files, settings, numbering.</summary>
    public class RulesTests
    {
        /// <summary>
        /// Makes a new folder under the system temp path, named with a GUID in N format (32 hex
        /// digits, no dashes) so that runs do not share a folder; the caller deletes it.
        /// </summary>
        private static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gtrules" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void UnitChecksAcceptAndRefuseByTheirRules()
        {
            // Resets GTI's settings, English texts, site configuration and authority, so nothing
            // from an earlier test carries over into the checks.
            TestEnv.Start();
            UnitData unit = new UnitData();

            // The same id code is accepted under CONTRACTOR authority and refused under MANAGER,
            // so the result depends on the authority passed, not only on the text.
            Assert.True(unit.CheckIdCode("*1111", Authorized.eEditAuthority.CONTRACTOR));
            Assert.False(unit.CheckIdCode("*1111", Authorized.eEditAuthority.MANAGER));
            Assert.False(unit.CheckIdCode("#12", Authorized.eEditAuthority.MANAGER));
            Assert.True(unit.CheckIPAddress("192.168.1.51", UnitData.eIpAddressType.Ip));
            Assert.False(unit.CheckIPAddress("0.0.0.1", UnitData.eIpAddressType.Ip));
            Assert.False(unit.CheckIPAddress("192.168.1", UnitData.eIpAddressType.Ip));
            Assert.True(unit.CheckSubNetMask("255.255.255.252"));
            Assert.False(unit.CheckSubNetMask("255.0.255.0"));
            Assert.True(unit.CheckProtNo("51000"));
            Assert.False(unit.CheckProtNo("22"));
            // The setter throws rather than storing 100; Assert.Throws demands exactly
            // System.Exception, so a derived exception type would fail this line.
            Assert.False(unit.CheckCallTimer("29"));
            Assert.Throws<Exception>(() => unit.CallTimer = 100);
        }

        [Fact]
        public void UnitFileRoundTripsAndABadLineIsReported()
        {
            TestEnv.Start();
            string folder = TempFolder();
            try
            {
                string path = Path.Combine(folder, "DMB2.gtn");
                UnitData unit = new UnitData();
                unit.SaveFilePath = path;
                unit.CallTimer = 75;
                unit.ManagerCode = "#4321";
                // Residence slot 0 gets room 101 with a link code in the first of its four link
                // entries and the other three empty.
                unit.Residence[0] = new ResidenceInfo(1, "101", "SMITH", 1, 0, new[] { "080C", "", "", "" });
                // Save takes no path: it writes where SaveFilePath was set above.
                unit.Save();

                UnitData loaded = new UnitData();
                loaded.LoadUnitDataSaveFile(path);
                Assert.Equal(75, loaded.CallTimer);
                Assert.Equal("#4321", loaded.ManagerCode);
                // Null slots are skipped so empty residences do not throw, and Single fails the
                // test if room 101 is missing or appears twice.
                ResidenceInfo smith = loaded.Residence.Single(r => r != null && r.RoomNo == "101");
                Assert.Equal("SMITH", smith.ResidName);

                // Appends a tab-separated key and value whose value is not a number, after the
                // lines that loaded correctly.
                File.AppendAllText(path, "OPETIMER\tabc\n");
                UnitData bad = new UnitData();
                // The load must throw a plain Exception with exactly this message.
                Exception ex = Assert.Throws<Exception>(() => bad.LoadUnitDataSaveFile(path));
                Assert.Equal("Setting Params Err", ex.Message);
                // CallTimer is still 75, so lines read before the bad one were applied and not
                // rolled back.
                Assert.Equal(75, bad.CallTimer);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SiteXmlIsReadInItsOrderAndABadValueFails()
        {
            TestEnv.Start();
            string folder = TempFolder();
            try
            {
                // Takes the multiple-MCX template's site.xml and switches MCX3's use attribute
                // from 0 to 1.
                string xml = File.ReadAllText(Path.Combine(Program.AppPath, "SiteTemplate", "Multiple", "site.xml"));
                File.WriteAllText(Path.Combine(folder, "site.xml"), xml.Replace("<MCX3 use=\"0\"", "<MCX3 use=\"1\""));
                SiteConfig config = new SiteConfig();
                config.SetSitePathAndName(folder, "XML");

                Assert.True(config.SetSiteDataForXml());
                // The use list is 0-based, so MCX3 appears at index 2, and it must be the only
                // true entry among indexes 0 to 31.
                Assert.Equal(new[] { 2 }, Enumerable.Range(0, 32).Where(i => config.GetMcxUseList()[i]));
                // Index 24, i.e. MCX25, is reported as the central kind.
                Assert.Equal(SiteConfig.eMCXKind.CENTRAL, config.GetMcxKind(24));

                File.WriteAllText(Path.Combine(folder, "site.xml"), xml.Replace("<MCX3 use=\"0\"", "<MCX3 use=\"2\""));
                // With use="2" the read returns false. The same object loaded successfully just
                // before, yet isLoaded is false afterwards.
                Assert.False(config.SetSiteDataForXml());
                Assert.False(config.isLoaded);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void BadSettingsFileIsReplacedByTheTemplate()
        {
            TestEnv.Start();
            // The test overwrites the real settings file, so its text is kept for finally to
            // restore.
            string saved = File.ReadAllText(SystemIni.INI_FILE_PATH);
            try
            {
                // Out of range, and not a number
                foreach (string timer in new[] { "5", "x" })
                {
                    // For a saved "OPETIMER:15" this writes "OPETIMER:5" then "X:15" on a new
                    // line. The bad value takes OPETIMER's place, and the old value moves under a
                    // dummy key.
                    File.WriteAllText(SystemIni.INI_FILE_PATH, saved.Replace("OPETIMER:", "OPETIMER:" + timer + "\nX:"));
                    SystemIni ini = new SystemIni();
                    // Dialogs raised while this block runs are answered, so LoadIni's error
                    // message does not block the test.
                    using (DialogAnswers dialogs = new DialogAnswers())
                    {
                        ini.LoadIni();
                        // Exactly one dialog appears, and it carries the file-read error text.
                        Assert.Equal(new[] { GTI.LangFile.FILEREADERR_MSG }, dialogs.Texts);
                    }
                    // After the error OPETIMER is 15, and the settings file's text equals the app
                    // folder's system.ini, i.e. the template replaced the broken file.
                    Assert.Equal(15, ini.OPETIMER);
                    Assert.Equal(File.ReadAllText(Path.Combine(Program.AppPath, "system.ini")), File.ReadAllText(SystemIni.INI_FILE_PATH));
                }
            }
            finally
            {
                File.WriteAllText(SystemIni.INI_FILE_PATH, saved);
            }
        }

        [Fact]
        public void FreeRoomNumbersGoToCallButtonsWithoutOne()
        {
            TestEnv.Start();
            ResidenceInfo[] residents = {
                new ResidenceInfo(1, "001", "A", 1, 0, new string[4]),
                new ResidenceInfo(2, "", "B", 2, 0, new string[4]),
                new ResidenceInfo(3, "003", "C", 3, 0, new string[4]),
                new ResidenceInfo(4, "", "D", 4, 0, new string[4]),
                new ResidenceInfo(5, "", "E", 0, 0, new string[4]),
            };
            ResidenceInfo[] numbered;

            // SetRoomNo reports success and hands back the numbered residents through the out
            // parameter.
            Assert.True(GTICommonFunc.SetRoomNo(residents, out numbered));
            // The blank rooms of B and D are filled as "002" and "004", matching their fourth
            // constructor values of 2 and 4 padded to three digits. E's value is 0, so its room
            // stays blank. A and C keep their own numbers.
            Assert.Equal(new[] { "001", "002", "003", "004", "" }, numbered.Select(r => r.RoomNo));
        }

        [Fact]
        public void LinkTextConvertsBothWaysAndRefusesBadText()
        {
            // No TestEnv.Start here, so the conversion is expected to work without the shared GTI
            // state. Each pair converts with false and back again with true.
            Assert.Equal("080C", CommonFunc.ConvertLinkData("A12", false));
            Assert.Equal("A12", CommonFunc.ConvertLinkData("080C", true));
            Assert.Equal("0E01", CommonFunc.ConvertLinkData("CA1", false));
            Assert.Equal("CA1", CommonFunc.ConvertLinkData("0E01", true));
            // ThrowsAny accepts any exception type for the unknown text.
            Assert.ThrowsAny<Exception>(() => CommonFunc.ConvertLinkData("Z99", false));
        }
    }
}
