/*
 * Creates sites on disk, opens them in a shown FrmMain as the program does, and works its tree,
 * settings list, tabs and menus through private fields and handlers. The tests then check the
 * saved files, GTI state and the layout of shown controls. OpenMain and RestartAndSelect are also
 * used by LanTests and MainWindowSite. Select picks a unit node and a settings index and pumps
 * messages so the matching tab is shown. Each test deletes its site folder in finally or through
 * MainWindowSite, and the language test writes the saved tool language back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>Sites created, opened and edited in the main window, as Program and FrmMain join them.</summary>
    public class MainWindowTests
    {
        /// <summary>Opens the site GTI.SiteConfig holds in a shown main window, as Program.Main does.</summary>
        internal static FrmMain OpenMain()
        {
            // LoadSite runs before the window is built, so the form starts on the loaded site
            // data.
            FrmMain.LoadSite();
            GTI.MainForm = new FrmMain();
            GTI.MainForm.Show();
            // DoEvents lets the shown window handle its pending messages before tests read its
            // controls.
            Application.DoEvents();
            return GTI.MainForm;
        }

        /// <summary>A restart of the tool that opens an existing site through S01.</summary>
        internal static void RestartAndSelect(string siteName)
        {
            // S01 is shown with any dialogs answered and OK clicked on the named site, so GTI
            // points at that site afterwards, as the open test checks.
            TestEnv.Start();
            using (new DialogAnswers())
            using (S01_SiteSelect dialog = new S01_SiteSelect())
            {
                dialog.Show();
                ComboBox sites = TestEnv.Field<ComboBox>(dialog, "cmbSiteSelect");
                // Single throws unless exactly one listed site has this name.
                sites.SelectedItem = sites.Items.Cast<SiteConfig.SiteData>().Single(s => s.siteName == siteName);
                TestEnv.Field<Button>(dialog, "btnOK").PerformClick();
            }
        }

        private static void Select(FrmMain main, string unit, int setting)
        {
            TreeView tree = TestEnv.Field<TreeView>(main, "treeUnits");
            // Find with true searches the whole tree, so nested nodes such as MCX25 of a
            // multi-site are found; Single requires exactly one match.
            tree.SelectedNode = tree.Nodes.Find(unit, true).Single();
            // The settings index picks the tab; for MKB2, 1 opens tab_UserCode and 2 opens
            // tab_Timer.
            TestEnv.Field<ListBox>(main, "lstSettings").SelectedIndex = setting;
            Application.DoEvents();
        }

        [Fact]
        public void MultiSiteIsCreatedWithItsMcxFolders()
        {
            TestEnv.Start();
            string folder = SiteTests.CreateSite(TestEnv.NewSiteName("MULTI"), true);
            try
            {
                // A multi-site holds 32 MCX folders, and MCX1 holds 20 .gtn unit files.
                Assert.Equal(32, Directory.GetDirectories(folder, "MCX*").Length);
                Assert.Equal(20, Directory.GetFiles(Path.Combine(folder, "MCX1"), "*.gtn").Length);
                Assert.Equal(SiteConfig.eSiteSystem.MULTIPUL, GTI.SiteConfig.SiteSystem);
                Assert.True(GTI.SiteConfig.GetMcxUseList()[0]);
                Assert.Equal(new[] { true, true }, GTI.SiteConfig.GetDmbUseList(0).Take(2));
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        [Fact]
        public void ExistingSiteOpensWithItsUnitTree()
        {
            TestEnv.Start();
            string name = TestEnv.NewSiteName("OPEN");
            string folder = SiteTests.CreateSite(name, false);
            try
            {
                RestartAndSelect(name);
                using (FrmMain main = OpenMain())
                {
                    TreeView tree = TestEnv.Field<TreeView>(main, "treeUnits");
                    // A single site's top nodes are MCX, MKB2 and the two DMB/DB units, and MCX is
                    // selected on opening.
                    Assert.Equal(new[] { "MCX", "MKB2", "DMB/DB2", "DMB/DB3" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal("MCX", main.GetSelectedUnitName());
                    Assert.Equal(folder, GTI.SiteConfig.SiteFolder);
                    Assert.Equal(Path.GetFileName(folder), GTI.SystemIni.SITENAME);
                }
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        [Fact]
        public void EditInATabIsInTheUnitFileAfterSaveAndRestart()
        {
            TestEnv.Start();
            string name = TestEnv.NewSiteName("EDIT");
            string folder = SiteTests.CreateSite(name, false);
            try
            {
                using (FrmMain main = OpenMain())
                {
                    Select(main, "MKB2", 2);
                    T00_TabWindowBase timer = main.GetTabWindow("tab_Timer");
                    // Changing the value marks MKB2 as edited, shown by a $ after its name; the
                    // save below removes the mark.
                    TestEnv.Field<NumericUpDown>(timer, "numUDCallTimer").Value = 50;
                    Assert.Equal("MKB2$", TestEnv.Field<TreeView>(main, "treeUnits").SelectedNode.Text);

                    // The save menu handler is called directly, with null as the sender.
                    TestEnv.Call(main, "menuFileSave_Click", null, EventArgs.Empty);
                    Assert.Equal("MKB2", TestEnv.Field<TreeView>(main, "treeUnits").SelectedNode.Text);
                }
                // The unit file stores the setting as a name and a value separated by a tab, here
                // CALLTIMER and 50.
                Assert.Contains("CALLTIMER\t50", File.ReadAllLines(Path.Combine(folder, "MKB2.gtn")));

                // The restart and a fresh LoadSite show that the value comes back from the file,
                // not from memory.
                RestartAndSelect(name);
                FrmMain.LoadSite();
                Assert.Equal(50, GTI.UnitDataGroup.UnitDataDict["MKB2"].CallTimer);
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        [Fact]
        public void InvalidCodeIsRefusedByTheTabAndKeepsItOpen()
        {
            TestEnv.Start();
            string folder = SiteTests.CreateSite(TestEnv.NewSiteName("REFUSE"), false);
            try
            {
                using (FrmMain main = OpenMain())
                using (DialogAnswers dialogs = new DialogAnswers())
                {
                    Select(main, "MKB2", 1);
                    T00_TabWindowBase userCode = main.GetTabWindow("tab_UserCode");
                    // "#12" is not a valid manager code, so moving to another tab shows the
                    // manager code error, keeps index 1 selected with its tab visible, and the
                    // unit keeps "#2222".
                    TestEnv.Field<TextBox>(userCode, "txtManagerCode").Text = "#12";

                    TestEnv.Field<ListBox>(main, "lstSettings").SelectedIndex = 2;

                    Assert.Equal(1, TestEnv.Field<ListBox>(main, "lstSettings").SelectedIndex);
                    Assert.True(userCode.Visible);
                    Assert.Contains(dialogs.Texts, t => t.Contains(GTI.LangFile.ERR_USERCODE_INPUTDATA_MANAGER));
                    Assert.Equal("#2222", GTI.UnitDataGroup.UnitDataDict["MKB2"].ManagerCode);
                }
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }
    
        [Fact]
        public void AnotherMcxOfAMultiSiteIsLoadedAfterSavingTheEdits()
        {
            TestEnv.Start();
            string folder = SiteTests.CreateSite(TestEnv.NewSiteName("SWITCH"), true);
            try
            {
                using (FrmMain main = OpenMain())
                using (DialogAnswers dialogs = new DialogAnswers())
                {
                    // A multi-site opens on MCX1.
                    Assert.Equal("MCX1", main.GetMcxNodeName());
                    Select(main, "MCX1", 2);
                    TestEnv.Field<NumericUpDown>(main.GetTabWindow("tab_Timer"), "numUDCallTimer").Value = 60;

                    // Choosing a node under MCX25 while MCX1 is edited shows only the save
                    // message, writes the edit to MCX1's file and loads MCX25, whose data is held
                    // under the key MCX.
                    Select(main, "MCX25", 2);

                    Assert.Equal(new[] { GTI.LangFile.SAVE_MSG_TERMINAL }, dialogs.Texts);
                    Assert.Equal(25, main.GetParentMcxID());
                    Assert.Equal(25, GTI.UnitDataGroup.UnitDataDict["MCX"].SelfMcxId);
                    Assert.Contains("CALLTIMER\t60", File.ReadAllLines(Path.Combine(folder, "MCX1", "MCX.gtn")));
                }
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        [Fact]
        public void GridWithMoreRowsThanFitIsAsWideAsItsColumnsAndScrollBar()
        {
            using (MainWindowSite site = new MainWindowSite("GRID"))
            {
                Select(site.Main, "MCX", 7);
                DataGridView grid = TestEnv.Field<DataGridView>(site.Main.GetTabWindow("tab_BuildingInfo"), "gtGridBuildInfo");

                // Expected width is the visible column widths plus the scroll bar plus 3; for
                // example, columns totalling 400 pixels with a 17-pixel bar give 420.
                int columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width);
                // The grid must hold more rows than it shows, so that its vertical scroll bar is
                // present.
                Assert.True(grid.DisplayedRowCount(false) < grid.RowCount);
                Assert.Equal(columns + SystemInformation.VerticalScrollBarWidth + 3, grid.Width);
            }
        }

        [Fact]
        public void TabTallerThanTheWindowScrollsToItsLastControl()
        {
            using (MainWindowSite site = new MainWindowSite("SCROLL"))
            {
                // Index 4 of the MCX opens tab_List1, which is taller than the window.
                Select(site.Main, "MCX", 4);
                T00_TabWindowBase lift = site.Main.GetTabWindow("tab_List1");
                Button check = TestEnv.Field<Button>(lift, "btnConnect");

                lift.ScrollControlIntoView(check.Parent);       // its group, the tab's lowest control

                Assert.True(lift.VerticalScroll.Visible);
                // The button's rectangle, mapped to the screen and back into the tab, must lie
                // inside the tab's client area after the scroll.
                Assert.True(lift.ClientRectangle.Contains(lift.RectangleToClient(check.RectangleToScreen(check.ClientRectangle))));
            }
        }

        [Fact]
        public void ChosenToolLanguageIsShownAndKept()
        {
            TestEnv.Start();
            string folder = SiteTests.CreateSite(TestEnv.NewSiteName("LANG"), false);
            Lang saved = GTI.SystemIni.SYSLANG;
            try
            {
                using (FrmMain main = OpenMain())
                {
                    ToolStripMenuItem language = TestEnv.Field<ToolStripMenuItem>(main, "menuViewLanguage");
                    language.DropDownItems[0].PerformClick();      // Japanese

                    Assert.Equal(Lang.Japanese, GTI.LangFile.NowLang);
                    // The menu text and the first settings entry change to the chosen language at
                    // once.
                    Assert.Equal("ファイル", TestEnv.Field<ToolStripMenuItem>(main, "menuFile").Text);
                    Assert.Equal(GTI.LangFile.TAB_LANG, TestEnv.Field<ListBox>(main, "lstSettings").Items[0]);
                    Assert.True(((ToolStripMenuItem)language.DropDownItems[0]).Checked);
                    // A new SystemIni loaded from the file shows that the choice was saved for the
                    // next start.
                    SystemIni nextStart = new SystemIni();
                    nextStart.LoadIni();
                    Assert.Equal(Lang.Japanese, nextStart.SYSLANG);
                }
            }
            finally
            {
                // The language in effect before the test is written back whether or not the
                // asserts pass.
                GTI.SystemIni.SaveToolLang(saved);
                TestEnv.DeleteSite(folder);
            }
        }
    }
}
