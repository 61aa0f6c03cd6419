/*
 * Drives the main window's File menu on sites built for each test. WithMain resets GTI, creates a
 * single or multi site through SiteTests.CreateSite and opens the main window. It then runs the
 * test body and, in finally, restores SITENAME in system.ini and deletes the site folders. Each
 * test queues WindowSteps for the windows a menu opens, clicks the menu through Menu, and lets
 * DialogAnswers click Yes or OK on confirmations. Grid, Toggle and Press reach private controls by
 * reflection. Results are checked in the saved site.xml, the unit tree and GTI's state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.ChangeSiteConfig;
using GTSystemSettingTool.Common;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>
    /// The main window's File menu: changing the site configuration (FrmMain_ChangeSiteConfig)
    /// and backing the site up (W19), driven the way a user does it.
    /// </summary>
    public class SiteConfigTests
    {
        /// <summary>Creates a site and opens it in the main window, as the program's start does.</summary>
        private static FrmMain OpenMain(string name, bool multi, out string folder)
        {
            // The site is created first, so the main window opens on it; the new site's folder
            // comes back through folder.
            folder = SiteTests.CreateSite(name, multi);
            return MainWindowTests.OpenMain();
        }

        private static void Menu(FrmMain main, string item, WindowSteps steps)
        {
            // The click runs inside steps.Run: the menu's modal windows are handled by the queued
            // steps, and a step's error is rethrown once the click returns.
            steps.Run(() => TestEnv.Field<ToolStripMenuItem>(main, item).PerformClick());
        }

        private static C1FlexGrid Grid(FrmMain_ChangeSiteConfig window, string page, string grid)
        {
            // m_ConfigPages maps a page name to its panel; the grid is a field of the panel's
            // first child control.
            Panel panel = TestEnv.Field<Dictionary<string, Panel>>(window, "m_ConfigPages")[page];
            return TestEnv.Field<C1FlexGrid>(panel.Controls[0], grid);
        }

        /// <summary>Space on a check box cell, as a user toggles it.</summary>
        private static void Toggle(C1FlexGrid grid, int row, Keys key = Keys.Space)
        {
            // Selects column 1 of the row and sends the key straight to the grid's OnKeyDown, as a
            // key press would; Delete can be passed in place of Space.
            grid.Select(row, 1);
            TestEnv.Call(grid, "OnKeyDown", new KeyEventArgs(key));
        }

        private static void Press(Form window, string button)
        {
            TestEnv.Field<Button>(window, button).PerformClick();
        }

        private static string[] UnitNames(FrmMain main)
        {
            // Only top-level tree nodes; children under an MCX are read separately.
            return TestEnv.Field<TreeView>(main, "treeUnits").Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
        }

        private static XmlDocument SiteXml(string folder)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(Path.Combine(folder, "site.xml"));
            return xml;
        }

        /// <summary>Runs a test on a new site in the main window; removes the site and puts system.ini back.</summary>
        private static void WithMain(string prefix, bool multi, Action<FrmMain, string> test, params string[] otherFolders)
        {
            TestEnv.Start();
            // Saved because opening or renaming a site changes SITENAME, and finally writes this
            // value back.
            string iniSite = GTI.SystemIni.SITENAME;
            string folder = null;
            try
            {
                using (FrmMain main = OpenMain(TestEnv.NewSiteName(prefix), multi, out folder))
                {
                    test(main, folder);
                }
            }
            finally
            {
                // The window was disposed when the using block ended, so GTI no longer points at
                // it.
                GTI.MainForm = null;
                // Save is reached through TestEnv.Call, which finds non-public methods too, with
                // key and value as its two arguments.
                TestEnv.Call(GTI.SystemIni, "Save", "SITENAME", iniSite);
                TestEnv.DeleteSite(folder);
                // After a rename or after opening a backup, the current site is another folder
                // than folder, so both are deleted. DeleteSite skips a folder that is already
                // gone.
                TestEnv.DeleteSite(GTI.SiteConfig.SiteFolder);
                foreach (string other in otherFolders)
                {
                    TestEnv.DeleteSite(other);
                }
            }
        }

        [Fact]
        public void UnitsAreAddedAndRemovedOnASingleSite()
        {
            WithMain("SINGLE CONF", false, (main, folder) =>
            {
                // The single site made by CreateSite starts with an MCX, MKB2, DMB/DB2 and
                // DMB/DB3.
                Assert.Equal(new[] { "MCX", "MKB2", "DMB/DB2", "DMB/DB3" }, UnitNames(main));
                using (new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    steps.Then<FrmMain_ChangeSiteConfig>(w =>
                    {
                        C1FlexGrid grid = Grid(w, FrmMain_ChangeSiteConfig.PANEL_SINGLE, "gridDmbDb");
                        // Rows 2 and 4 of the DMB/DB grid are toggled: DMB2 goes out of use and
                        // DMB4 comes in, as the asserts below check.
                        Toggle(grid, 2);
                        Toggle(grid, 4);
                        Press(w, "btnOK");
                    });
                    Menu(main, "menuFileSiteConfig", steps);
                }
                XmlDocument xml = SiteXml(folder);
                Assert.Equal("0", xml.SelectSingleNode("SITE/DMB2").InnerText);
                Assert.Equal("1", xml.SelectSingleNode("SITE/DMB4").InnerText);
                // The tree follows the saved change without the site being reopened.
                Assert.Equal(new[] { "MCX", "MKB2", "DMB/DB3", "DMB/DB4" }, UnitNames(main));
            });
        }

        [Fact]
        public void AnMcxIsTakenIntoUseOnAMultiSite()
        {
            WithMain("MULTI CONF", true, (main, folder) =>
            {
                // The multi site starts with MCX1, chosen in CreateSite, and MCX25.
                Assert.Equal(new[] { "MCX1", "MCX25" }, UnitNames(main));
                using (new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    steps.Then<FrmMain_ChangeSiteConfig>(w =>
                    {
                        // Row 2 of the residence-section grid is MCX2; toggling it takes that MCX
                        // into use.
                        Toggle(Grid(w, FrmMain_ChangeSiteConfig.PANEL_MULTIPLE_MCX, "gridResidSection"), 2);
                        Press(w, "btnOK");
                    });
                    Menu(main, "menuFileSiteConfig", steps);
                }
                // On a multi site, use is an attribute of the MCX element, not its text.
                Assert.Equal("1", SiteXml(folder).SelectSingleNode("SITE/MCX2/@use").Value);
                Assert.Equal(new[] { "MCX1", "MCX2", "MCX25" }, UnitNames(main));
            });
        }

        [Fact]
        public void AUnitIsAddedToAnMcxOnAMultiSite()
        {
            WithMain("MULTI UNITS", true, (main, folder) =>
            {
                using (new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    steps.Then<FrmMain_ChangeSiteConfig>(w =>
                    {
                        // Opens the page whose DMB/DB grid is toggled next.
                        TestEnv.Field<ToolStripMenuItem>(w, "menuTerminal").PerformClick();
                        // MCX1 has no extension controller: the page clears the locked rows on each change.
                        Toggle(Grid(w, FrmMain_ChangeSiteConfig.PANEL_MULTIPLE_OTHER, "gridDmbDb"), 3);
                        Press(w, "btnOK");
                    });
                    Menu(main, "menuFileSiteConfig", steps);
                }
                // Row 3 became DMB4 under MCX1, which CreateSite gave two DMBs.
                Assert.Equal("1", SiteXml(folder).SelectSingleNode("SITE/MCX1/DMB4").InnerText);
                TreeNode mcx1 = TestEnv.Field<TreeView>(main, "treeUnits").Nodes[0];
                // MCX1's child nodes now end with DMB/DB4, after its MKB2 and first two DMB/DBs.
                Assert.Equal(new[] { "MKB2", "DMB/DB2", "DMB/DB3", "DMB/DB4" }, mcx1.Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray());
            });
        }

        [Fact]
        public void TheSiteIsRenamed()
        {
            // The new name is made outside WithMain so the renamed folder can be passed to it for
            // deletion after the test.
            string name = TestEnv.NewSiteName("RENAMED");
            string renamed = Path.Combine(TestEnv.SiteDataPath, name);
            WithMain("OLD NAME", false, (main, folder) =>
            {
                using (DialogAnswers answers = new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    steps.Then<FrmMain_ChangeSiteConfig>(w =>
                    {
                        TestEnv.Field<ToolStripMenuItem>(w, "menuSiteName").PerformClick();
                        Panel panel = TestEnv.Field<Dictionary<string, Panel>>(w, "m_ConfigPages")[FrmMain_ChangeSiteConfig.PANEL_MULTIPLE_SITENAME];
                        // The site-name box sits on the control inside the site-name page's panel,
                        // not on the window itself.
                        TestEnv.Field<TextBox>(panel.Controls[0], "txtSiteName").Text = name;
                        Press(w, "btnOK");
                    });
                    Menu(main, "menuFileSiteConfig", steps);
                    // Only the rename asks to save: the unit page was left unedited.
                    Assert.Equal(1, answers.Texts.Count);
                }
                // The old folder is gone. Each place checked follows the new name: site.xml's
                // sitename attribute, the unit file's NETWORK_SITENAME line, the window title,
                // SITENAME in system.ini and the unit's save path.
                Assert.False(Directory.Exists(folder));
                Assert.Equal(name, SiteXml(renamed).SelectSingleNode("SITE/@sitename").Value);
                Assert.Contains("NETWORK_SITENAME\t" + name, File.ReadAllText(Path.Combine(renamed, "DMB2.gtn")));
                Assert.EndsWith(name, main.Text);
                Assert.Equal(name, GTI.SystemIni.SITENAME);
                Assert.Equal(Path.Combine(renamed, "DMB2.gtn"), GTI.UnitDataGroup.UnitDataDict["DMB2"].SaveFilePath);
            }, renamed);
        }

        [Fact]
        public void TheLastUnitIsNotRemoved()
        {
            WithMain("LAST UNIT", false, (main, folder) =>
            {
                // Read before the edits, to show that a refused OK writes nothing.
                string before = File.ReadAllText(Path.Combine(folder, "site.xml"));
                object lastUnit = null;
                bool keptOpen = false;
                using (DialogAnswers answers = new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    steps.Then<FrmMain_ChangeSiteConfig>(w =>
                    {
                        C1FlexGrid dmb = Grid(w, FrmMain_ChangeSiteConfig.PANEL_SINGLE, "gridDmbDb");
                        C1FlexGrid mkb = Grid(w, FrmMain_ChangeSiteConfig.PANEL_SINGLE, "gridMkb");
                        // After DMB2 and DMB3 are cleared, MKB2 is the last unit in use. The Space
                        // toggle on it must leave it checked, which lastUnit records and the test
                        // asserts after the window closes.
                        Toggle(dmb, 2);
                        Toggle(dmb, 3);
                        Toggle(mkb, 2);
                        lastUnit = mkb[2, 1];
                        // Delete clears check boxes without the grid's BeforeEdit; OK then refuses.
                        Toggle(mkb, 2, Keys.Delete);
                        Press(w, "btnOK");
                        // Read straight after OK: a refused OK leaves the window visible, and
                        // Cancel then closes it so the menu click returns.
                        keptOpen = w.Visible;
                        Press(w, "btnCancel");
                    });
                    Menu(main, "menuFileSiteConfig", steps);
                    // The refusal is reported with the terminal-number error text.
                    Assert.Contains(answers.Texts, t => t.Contains(GTI.LangFile.ERR_TERMINAL_NUMBER));
                }
                Assert.Equal(true, lastUnit);
                Assert.True(keptOpen);
                // site.xml is byte-for-byte as before, and the tree still shows the original
                // units.
                Assert.Equal(before, File.ReadAllText(Path.Combine(folder, "site.xml")));
                Assert.Equal(new[] { "MCX", "MKB2", "DMB/DB2", "DMB/DB3" }, UnitNames(main));
            });
        }

        [Fact]
        public void TheSiteIsBackedUpAndTheCopyOpens()
        {
            // Made outside WithMain so the copy's folder can be deleted along with the test's
            // site.
            string name = TestEnv.NewSiteName("BACKUP");
            string copy = Path.Combine(TestEnv.SiteDataPath, name);
            WithMain("ORIGINAL", false, (main, folder) =>
            {
                using (new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    // The open step is queued only after the backup menu returns, so it is matched
                    // against the S01 window that menuFileOpen opens.
                    steps.Then<W19_BackupSettings>(w =>
                    {
                        TestEnv.Field<TextBox>(w, "txtSiteName").Text = name;
                        Press(w, "btnOK");
                    });
                    Menu(main, "menuFileBackup", steps);
                    steps.Then<S01_SiteSelect>(w =>
                    {
                        ComboBox sites = TestEnv.Field<ComboBox>(w, "cmbSiteSelect");
                        // The site list holds SiteData items, and the copy is picked by its folder
                        // name.
                        sites.SelectedItem = sites.Items.Cast<SiteConfig.SiteData>().Single(s => s.dirName == name);
                        Press(w, "btnOK");
                    });
                    Menu(main, "menuFileOpen", steps);
                }
                // After opening, the program works on the copy: its folder and name, the
                // NETWORK_SITENAME in its unit file, the same units, and save paths inside the
                // copy.
                Assert.Equal(copy, GTI.SiteConfig.SiteFolder);
                Assert.Equal(name, GTI.SiteConfig.SiteName);
                Assert.Contains("NETWORK_SITENAME\t" + name, File.ReadAllText(Path.Combine(copy, "MKB2.gtn")));
                Assert.Equal(new[] { "MCX", "MKB2", "DMB/DB2", "DMB/DB3" }, UnitNames(main));
                Assert.Equal(Path.Combine(copy, "MKB2.gtn"), GTI.UnitDataGroup.UnitDataDict["MKB2"].SaveFilePath);
            }, copy);
        }

        [Fact]
        public void ABackupNameWithoutAFolderNameIsRefused()
        {
            WithMain("NO NAME", false, (main, folder) =>
            {
                using (DialogAnswers answers = new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    steps.Then<W19_BackupSettings>(w =>
                    {
                        // A name made only of slashes and a space, which gives no folder name,
                        // must be refused with the backup error.
                        TestEnv.Field<TextBox>(w, "txtSiteName").Text = "/ /";
                        Press(w, "btnOK");
                    });
                    Menu(main, "menuFileBackup", steps);
                    Assert.Contains(answers.Texts, t => t.Contains(GTI.LangFile.ERR_BACKUP));
                }
                // The refused backup leaves the original site open.
                Assert.Equal(folder, GTI.SiteConfig.SiteFolder);
            });
        }
    }
}
