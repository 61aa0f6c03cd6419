/*
 * Drives compare and merge through its real windows and checks the files it leaves behind. Each
 * test builds a site folder of unit files and sets values in them through UnitData, opens the main
 * window, and queues WindowSteps for the windows that the File menu handler opens: CM_Start picks
 * the two targets, then the compare window is worked and closed. Controls exist only while a step
 * runs, so each step copies what it sees into locals (groups, labels, shown), and the asserts run
 * after the windows have closed, together with the message texts that DialogAnswers collected and
 * the files reloaded from disk. Each test deletes its folders in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.CompareAndMerge;
using GTSystemSettingTool.GUIControls;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>Compare and merge, opened from the main window's File menu as a user does it.</summary>
    public class CompareMergeTests
    {
        /// <summary>
        /// Row indices in the timer grid: ClickCell uses them to pick the operation timer and call
        /// timer rows, and StyleName uses them to read a row's style.
        /// </summary>
        private const int ROW_OPETIMER = 2;
        private const int ROW_CALLTIMER = 4;

        /// <summary>Writes timer values into a unit's settings file.</summary>
        private static void SetTimers(string path, int ope, int call)
        {
            // The file is loaded, changed and saved back, so a test can start with known timer
            // values, for example DMB2 at 20/40 and DMB3 at 30/50.
            UnitData data = new UnitData();
            data.LoadUnitDataSaveFile(path);
            data.OpeTimer = ope;
            data.CallTimer = call;
            data.Save();
        }

        private static UnitData Load(string path)
        {
            UnitData data = new UnitData();
            data.LoadUnitDataSaveFile(path);
            return data;
        }

        /// <summary>Picks a unit (by its radio button) or a file for each target in CM_Start and compares.</summary>
        private static void Choose(CM_Start start, string target1, string target2)
        {
            foreach (var target in new[] { Tuple.Create(1, target1), Tuple.Create(2, target2) })
            {
                // A target that starts with "radio" names a radio button field of CM_Start; any
                // other target is taken as a file path.
                if (target.Item2.StartsWith("radio"))
                {
                    TestEnv.Field<RadioButton>(start, target.Item2).Checked = true;
                }
                else
                {
                    ComboBox combo = TestEnv.Field<ComboBox>(start, "cmbTarget" + target.Item1);
                    // The last entry of the target combo is selected, as the file choice, before
                    // the path is typed into the matching text box.
                    combo.SelectedIndex = combo.Items.Count - 1;
                    TestEnv.Field<TextBox>(start, "txtFileSelect" + target.Item1).Text = target.Item2;
                }
            }
            // Enter starts the comparison; the compare window it opens is handled by the next
            // queued step.
            TestEnv.Field<Button>(start, "btnEnter").PerformClick();
        }

        private static string[] Groups(MainFrm_CompareteAndMerge window)
        {
            return TestEnv.Field<ListBox>(window, "lstGroups").Items.Cast<string>().ToArray();
        }

        private static void SelectGroup(MainFrm_CompareteAndMerge window, string group)
        {
            ListBox list = TestEnv.Field<ListBox>(window, "lstGroups");
            list.SelectedIndex = list.Items.IndexOf(group);
            // DoEvents lets the window handle the change of selection before the test reads
            // m_Screen or the list again.
            Application.DoEvents();
        }

        private static CM00_SettingWindowBase Screen(MainFrm_CompareteAndMerge window)
        {
            return TestEnv.Field<CM00_SettingWindowBase>(window, "m_Screen");
        }

        private static string TargetLabels(MainFrm_CompareteAndMerge window)
        {
            return TestEnv.Field<Label>(window, "lblTarget1").Text + "|" + TestEnv.Field<Label>(window, "lblTarget2").Text;
        }

        /// <summary>A mouse click on a grid cell (press, release, click), as the grid gets it.</summary>
        private static void ClickCell(C1FlexGrid grid, int row, int col)
        {
            // The click lands in the middle of the cell and goes through press, release and click
            // in that order, so every grid handler sees the same sequence a real click gives.
            Rectangle rect = (Rectangle)TestEnv.Call(grid, "CellRect", row, col);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, 0);
            TestEnv.Call(grid, "OnMouseDown", e);
            TestEnv.Call(grid, "OnMouseUp", e);
            TestEnv.Call(grid, "OnClick", EventArgs.Empty);
        }

        /// <summary>Opens compare and merge from the main window's File menu; the steps drive its windows.</summary>
        private static void CompareFromMainWindow(FrmMain main, WindowSteps steps)
        {
            steps.Run(() => TestEnv.Call(main, "menuFileCompareMerge_Click", main, EventArgs.Empty));
            // No step may be left over; a window that never opened, or opened under another type,
            // fails here.
            Assert.Equal(0, steps.Left);
        }

        [Fact]
        public void TwoUnitsAreComparedMergedBothWaysAndSaved()
        {
            TestEnv.Start();
            string folder = SiteTests.CreateSite(TestEnv.NewSiteName("CM UNITS"), false);
            try
            {
                string dmb2 = Path.Combine(folder, "DMB2.gtn"), dmb3 = Path.Combine(folder, "DMB3.gtn");
                SetTimers(dmb2, 20, 40);
                SetTimers(dmb3, 30, 50);
                // The edit authority is set before the main window opens, and the group list
                // checked below is read under it.
                GTI.Authorized.Authority = Authorized.eEditAuthority.CONTRACTOR;
                string[] groups = null;
                List<string> labels = new List<string>();
                using (FrmMain main = MainWindowTests.OpenMain())
                using (DialogAnswers answers = new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    steps.Then<CM_Start>(start => Choose(start, "radioDMB2_1", "radioDMB3_2"));
                    steps.Then<MainFrm_CompareteAndMerge>(window =>
                    {
                        groups = Groups(window);
                        SelectGroup(window, GTI.LangFile.TAB_TIME);
                        GTCMBaseGrid grid = TestEnv.Field<GTCMBaseGrid>(Screen(window), "gridTimer");
                        // Before any copy, the two operation timers (20 and 30) differ, so the row
                        // carries the diff style.
                        Assert.Equal(GTCMBaseGrid.STYLE_DIFF, StyleName(grid, ROW_OPETIMER));
                        ClickCell(grid, ROW_OPETIMER, GTCMBaseGrid.COL1_COPY_LEFT);     // 30 to target 1
                        ClickCell(grid, ROW_CALLTIMER, GTCMBaseGrid.COL1_COPY_RIGHT);   // 40 to target 2
                        // After the copy both operation timers hold 30, so the same row carries
                        // the same style.
                        Assert.Equal(GTCMBaseGrid.STYLE_SAME, StyleName(grid, ROW_OPETIMER));
                        labels.Add(TargetLabels(window));
                        TestEnv.Field<ToolStripMenuItem>(window, "menuSave").PerformClick();
                        labels.Add(TargetLabels(window));
                        TestEnv.Field<ToolStripMenuItem>(window, "menuEnd").PerformClick();
                    });
                    CompareFromMainWindow(main, steps);

                    // Save is the only message shown, which means closing after menuSave asked
                    // nothing more.
                    Assert.Equal(new[] { GTI.LangFile.SAVE_MSG }, answers.Texts);
                    // The main window reloaded the units from their files.
                    Assert.Equal(30, GTI.UnitDataGroup.UnitDataDict["DMB2"].OpeTimer);
                }
                Assert.Contains(GTI.LangFile.TAB_ACCCD, groups);
                Assert.DoesNotContain(GTI.LangFile.TAB_NETWORK, groups);
                // Before the save both labels end in "$"; after menuSave the "$" is gone, as the
                // next assert checks.
                Assert.Equal(GTI.LangFile.COMPARE_MERGE_TARGET1 + " : DMB2$|" + GTI.LangFile.COMPARE_MERGE_TARGET2 + " : DMB3$", labels[0]);
                Assert.Equal(GTI.LangFile.COMPARE_MERGE_TARGET1 + " : DMB2|" + GTI.LangFile.COMPARE_MERGE_TARGET2 + " : DMB3", labels[1]);
                UnitData saved2 = Load(dmb2), saved3 = Load(dmb3);
                // Both files end at 30/40: target 1 took the operation timer 30 from target 2, and
                // target 2 took the call timer 40 from target 1.
                Assert.Equal(new[] { 30, 40 }, new[] { saved2.OpeTimer, saved2.CallTimer });
                Assert.Equal(new[] { 30, 40 }, new[] { saved3.OpeTimer, saved3.CallTimer });
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }

        private static string StyleName(C1FlexGrid grid, int row)
        {
            return grid.GetCellRange(row, GTCMBaseGrid.COL1_TARGET1).Style.Name;
        }

        [Fact]
        public void OldFormatFileIsComparedAndOnlyTheUnitIsSaved()
        {
            TestEnv.Start();
            string folder = SiteTests.CreateSite(TestEnv.NewSiteName("CM GHN"), false);
            // The old-format file is kept outside the site folder, in the temp folder, and is
            // deleted in finally.
            string ghn = Path.Combine(Path.GetTempPath(), TestEnv.NewSiteName("cm") + " DMB5.ghn");
            try
            {
                // Tab-separated lines ending in CRLF, written in code page 932; the bytes are kept
                // so the test can show afterwards that the file was never rewritten.
                File.WriteAllText(ghn, "OPETIMER\t25\r\nCALLTIMER\t70\r\nDISPMESSEGE\tWELCOME HOME\r\n", Encoding.GetEncoding(932));
                byte[] ghnBytes = File.ReadAllBytes(ghn);
                string dmb2 = Path.Combine(folder, "DMB2.gtn");
                SetTimers(dmb2, 20, 40);
                GTI.Authorized.Authority = Authorized.eEditAuthority.CONTRACTOR;
                string[] groups = null;
                object message = null;
                using (FrmMain main = MainWindowTests.OpenMain())
                using (DialogAnswers answers = new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    // Target 1 is unit DMB2 from the site, and target 2 is the .ghn file.
                    steps.Then<CM_Start>(start => Choose(start, "radioDMB2_1", ghn));
                    steps.Then<MainFrm_CompareteAndMerge>(window =>
                    {
                        groups = Groups(window);
                        SelectGroup(window, GTI.LangFile.TAB_GREE);
                        // Row 2 of the greeting grid, in the target 2 column, holds the message
                        // text read from the .ghn file.
                        message = TestEnv.Field<GTCMBaseGrid>(Screen(window), "gridMessage")[2, GTCMBaseGrid.COL1_TARGET2];
                        SelectGroup(window, GTI.LangFile.TAB_TIME);
                        GTCMBaseGrid grid = TestEnv.Field<GTCMBaseGrid>(Screen(window), "gridTimer");
                        // The left copy gives DMB2 the operation timer 25; the right copy would
                        // give the .ghn file the call timer 40, which is never saved.
                        ClickCell(grid, ROW_OPETIMER, GTCMBaseGrid.COL1_COPY_LEFT);
                        ClickCell(grid, ROW_CALLTIMER, GTCMBaseGrid.COL1_COPY_RIGHT);
                        TestEnv.Field<ToolStripMenuItem>(window, "menuEnd").PerformClick();
                    });
                    CompareFromMainWindow(main, steps);

                    // Leaving fixes the screen's edits, then asks to save, noting the old file is not saved.
                    Assert.Equal(2, answers.Texts.Count);
                    Assert.Equal(GTI.LangFile.COMPARE_MERGE_FIX_MSG, answers.Texts[0]);
                    Assert.Equal(GTI.LangFile.SAVE_MSG + Environment.NewLine + GTI.LangFile.COMPARE_MERGE_MSG_SAVE, answers.Texts[1]);
                }
                // With an old-format file as one target, the compare window offers exactly these
                // six groups, in this order.
                Assert.Equal(new[] { GTI.LangFile.TAB_LANG, GTI.LangFile.TAB_USERCODE, GTI.LangFile.TAB_ACCCD,
                    GTI.LangFile.TAB_REGINFO, GTI.LangFile.TAB_TIME, GTI.LangFile.TAB_GREE }, groups);
                Assert.Equal("WELCOME HOME", message);
                UnitData saved = Load(dmb2);
                // DMB2 ends at 25/40, so the save question was taken up, while the .ghn file keeps
                // its original bytes.
                Assert.Equal(new[] { 25, 40 }, new[] { saved.OpeTimer, saved.CallTimer });
                Assert.Equal(ghnBytes, File.ReadAllBytes(ghn));
            }
            finally
            {
                File.Delete(ghn);
                TestEnv.DeleteSite(folder);
            }
        }

        [Fact]
        public void DifferingOwnBuildingIdsAreSettledThroughW17BeforeEntrancesAreCompared()
        {
            TestEnv.Start();
            string folder = SiteTests.CreateSite(TestEnv.NewSiteName("CM SELFID"), false);
            string dir = Path.Combine(Path.GetTempPath(), TestEnv.NewSiteName("cm selfid"));
            try
            {
                Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, "DMB3.gtn");
                // A copy of the site's DMB3 in a separate folder is used as the file target, with
                // its own building id changed to 2.
                File.Copy(Path.Combine(folder, "DMB3.gtn"), file);
                UnitData other = Load(file);
                other.SelfMcxId = 2;
                other.Save();
                List<string> shown = new List<string>();
                bool refusedScreenKept = false;
                int idAfterRefusal = 0;
                using (FrmMain main = MainWindowTests.OpenMain())
                using (new DialogAnswers())
                using (WindowSteps steps = new WindowSteps())
                {
                    steps.Then<CM_Start>(start => Choose(start, "radioDMB2_1", file));
                    steps.Then<MainFrm_CompareteAndMerge>(window =>
                    {
                        CM00_SettingWindowBase first = Screen(window);
                        SelectGroup(window, GTI.LangFile.TAB_ENTRANCE_INFO);
                        // The first W17 answer is Cancel, so the window must keep its first screen
                        // and move the selection back to the language group.
                        refusedScreenKept = Screen(window) == first
                            && (string)TestEnv.Field<ListBox>(window, "lstGroups").SelectedItem == GTI.LangFile.TAB_LANG;
                        // After the refusal target 2 still holds building id 2.
                        idAfterRefusal = CM.Target2.CompareData.SelfMcxId;
                        SelectGroup(window, GTI.LangFile.TAB_ENTRANCE_INFO);
                        shown.Add(Screen(window).GetType().Name);
                        shown.Add(TargetLabels(window));
                        TestEnv.Field<ToolStripMenuItem>(window, "menuEnd").PerformClick();
                    });
                    // The two W17 steps are queued after the compare window's step, yet they
                    // answer the W17 windows opened from inside that step by the two SelectGroup
                    // calls: the first with Cancel, the second with Target 1.
                    steps.Then<W17_SelfIdPutTogetherConfirm>(w17 => TestEnv.Field<Button>(w17, "btnCancel_Single").PerformClick());
                    steps.Then<W17_SelfIdPutTogetherConfirm>(w17 => TestEnv.Field<Button>(w17, "btnTarget1_Single").PerformClick());
                    CompareFromMainWindow(main, steps);
                }
                Assert.True(refusedScreenKept);
                Assert.Equal(2, idAfterRefusal);
                Assert.Equal("CM11_EntranceInfo", shown[0]);
                // Target 2 is labelled by its file name, and the "$" shows that settling the ids
                // changed it.
                Assert.EndsWith("DMB3.gtn$", shown[1]);
                // After choosing target 1, the file is saved with building id 1 when the window
                // closes.
                Assert.Equal(1, Load(file).SelfMcxId);
            }
            finally
            {
                TestEnv.DeleteSite(folder);
                TestEnv.DeleteSite(dir);
            }
        }
    }
}
