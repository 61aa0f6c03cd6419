using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool.CompareAndMerge
{
    /// <summary>
    /// The compare and merge window. CM_Start has loaded CM.Target1, CM.Target2 and CM.Pattern
    /// before it opens. It lists the setting groups both targets hold, shows the screen
    /// (CM01..CM15) of the chosen group, marks the targets the screens change, and saves the
    /// merged targets back to their files, chooses other targets, or ends, from its menu.
    /// </summary>
    public class MainFrm_CompareteAndMerge : Form, ILangChangable
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuSave;
        private ToolStripMenuItem menuFileSelect;
        private ToolStripMenuItem menuEnd;
        private Label lblTarget1;
        private Label lblTarget2;
        private SplitContainer splitMain;
        private ListBox lstGroups;

        /// <summary>The screen of each group, by the group's number (1 = CM01 ... 15 = CM15).</summary>
        private static readonly Dictionary<int, Func<CM00_SettingWindowBase>> SCREENS = new Dictionary<int, Func<CM00_SettingWindowBase>>
        {
            { 1, () => new CM01_Language() }, { 2, () => new CM02_UserCode() }, { 3, () => new CM03_AccessCode() },
            { 4, () => new CM04_Residence() }, { 5, () => new CM05_Timer() }, { 6, () => new CM06_Message() },
            { 7, () => new CM07_Lift1() }, { 8, () => new CM08_Lift2() }, { 10, () => new CM10_BuildingInfo() },
            { 11, () => new CM11_EntranceInfo() }, { 12, () => new CM12_GuardStationInfo() }, { 13, () => new CM13_Network() },
            { 14, () => new CM14_Schedule() }, { 15, () => new CM15_SearchMethod() },
        };

        /// <summary>
        /// The groups each menu type lists: the groups both targets hold. An MKB holds 1, 2, 4, 5,
        /// 10, 11, 12 and 15; a DMB also 3 and 6 (access codes and greeting, sent to DMBs only); a
        /// BCXB 2, 4, 7 and 8 (what the serial link sends it); an MCX the groups of both, and 13
        /// and 14. An old-format file (GT or .ghn) holds the first eight groups, 1 to 8. A target
        /// whose kind is unknown (a file named after no unit) takes the other's groups.
        /// </summary>
        private static readonly Dictionary<CM_Common.eCompareteMenuType, int[]> MENU_GROUPS = new Dictionary<CM_Common.eCompareteMenuType, int[]>
        {
            { CM_Common.eCompareteMenuType.All, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12, 13, 14, 15 } },
            { CM_Common.eCompareteMenuType.Mcx, new[] { 1, 2, 3, 4, 5, 6, 10, 11, 12, 13, 14, 15 } },
            { CM_Common.eCompareteMenuType.Mkb, new[] { 1, 2, 4, 5, 10, 11, 12, 15 } },
            { CM_Common.eCompareteMenuType.Dmb, new[] { 1, 2, 3, 4, 5, 6, 10, 11, 12, 15 } },
            { CM_Common.eCompareteMenuType.Bcxb, new[] { 2, 4, 7, 8 } },
            { CM_Common.eCompareteMenuType.McxBcxb, new[] { 2, 4 } },
            { CM_Common.eCompareteMenuType.MkbDmb, new[] { 1, 2, 4, 5, 10, 11, 12, 15 } },
            { CM_Common.eCompareteMenuType.MkbBcxb, new[] { 2, 4 } },
            { CM_Common.eCompareteMenuType.DmbBcxb, new[] { 2, 4 } },
            { CM_Common.eCompareteMenuType.McxOldGt, new[] { 1, 2, 3, 4, 5, 6 } },
            { CM_Common.eCompareteMenuType.MkbOldGt, new[] { 1, 2, 4, 5 } },
            { CM_Common.eCompareteMenuType.DmbOldGt, new[] { 1, 2, 3, 4, 5, 6 } },
            { CM_Common.eCompareteMenuType.BcxbOldGt, new[] { 2, 4, 7, 8 } },
            { CM_Common.eCompareteMenuType.OldGt, new[] { 1, 2, 3, 4, 5, 6, 7, 8 } },
            { CM_Common.eCompareteMenuType.MkbGh, new[] { 1, 2, 4, 5 } },
            { CM_Common.eCompareteMenuType.DmbGh, new[] { 1, 2, 3, 4, 5, 6 } },
            { CM_Common.eCompareteMenuType.BcxbGh, new[] { 2, 4, 7, 8 } },
            { CM_Common.eCompareteMenuType.Gh, new[] { 1, 2, 3, 4, 5, 6, 7, 8 } },
        };

        /// <summary>The groups listed, in list order.</summary>
        private int[] m_Groups = new int[0];

        /// <summary>The screens made for the current targets, by group.</summary>
        private readonly Dictionary<int, CM00_SettingWindowBase> m_Screens = new Dictionary<int, CM00_SettingWindowBase>();

        /// <summary>The screen shown, or null.</summary>
        private CM00_SettingWindowBase m_Screen;

        /// <summary>The change marks of target 1 and target 2.</summary>
        private readonly bool[] m_ChangeMarks = new bool[2];

        /// <summary>Set while the list is filled or set back, so no screen is changed.</summary>
        private bool m_IsListing;

        public MainFrm_CompareteAndMerge()
        {
            CM.MainFrm = this;
            InitializeComponent();
            SetLanguage();
            StartCompare();
        }

        /// <summary>
        /// New targets for a compare: empty targets, which CM_Start fills. Returns true when both
        /// were chosen and loaded; otherwise the targets before stay.
        /// </summary>
        public static bool SelectTargets(IWin32Window owner)
        {
            CM_Common.Target target1 = CM.Target1;
            CM_Common.Target target2 = CM.Target2;
            CM_Common.eComparetePattern pattern = CM.Pattern;
            CM.Target1 = new CM_Common.Target();
            CM.Target2 = new CM_Common.Target();
            using (CM_Start start = new CM_Start())
            {
                if (start.ShowDialog(owner) == DialogResult.OK)
                {
                    return true;
                }
            }
            CM.Target1 = target1;
            CM.Target2 = target2;
            CM.Pattern = pattern;
            return false;
        }

        #region Targets and screens

        /// <summary>Lists the groups of the targets CM holds and shows the first.</summary>
        private void StartCompare()
        {
            CM.IsSelfIdConfirm = false;
            m_Screen = null;
            foreach (CM00_SettingWindowBase screen in m_Screens.Values)
            {
                splitMain.Panel2.Controls.Remove(screen);
                screen.Dispose();
            }
            m_Screens.Clear();
            m_ChangeMarks[0] = false;
            m_ChangeMarks[1] = false;
            m_Groups = MENU_GROUPS[CM_Common.GetCompareteMenuType(CM.Pattern)];
            lstGroups.Items.Clear();
            ListGroups();
            RefreshTargetLabels();
            lstGroups.SelectedIndex = 0;
        }

        private void ListGroups()
        {
            string[] names = {
                null, GTI.LangFile.TAB_LANG, GTI.LangFile.TAB_USERCODE, GTI.LangFile.TAB_ACCCD, GTI.LangFile.TAB_REGINFO,
                GTI.LangFile.TAB_TIME, GTI.LangFile.TAB_GREE, GTI.LangFile.TAB_OPTION1, GTI.LangFile.TAB_OPTION2, null,
                GTI.LangFile.TAB_BUILDING_INFO, GTI.LangFile.TAB_ENTRANCE_INFO, GTI.LangFile.TAB_MANAGEMENTUNIT_INFO,
                GTI.LangFile.TAB_NETWORK, GTI.LangFile.TAB_SCHEDULE, GTI.LangFile.TAB_CALL_SEARCH_METHOD };
            int selected = lstGroups.SelectedIndex;
            m_IsListing = true;
            lstGroups.BeginUpdate();
            lstGroups.Items.Clear();
            lstGroups.Items.AddRange(m_Groups.Select(g => names[g]).ToArray());
            lstGroups.EndUpdate();
            lstGroups.SelectedIndex = Math.Min(selected, lstGroups.Items.Count - 1);
            m_IsListing = false;
        }

        private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_IsListing || lstGroups.SelectedIndex < 0)
            {
                return;
            }
            int group = m_Groups[lstGroups.SelectedIndex];
            if (!ShowScreen(group))
            {
                // Back to the group still shown.
                m_IsListing = true;
                lstGroups.SelectedIndex = Array.FindIndex(m_Groups, g => m_Screens.ContainsKey(g) && m_Screens[g] == m_Screen);
                m_IsListing = false;
            }
        }

        /// <summary>
        /// Shows a group's screen; it loads the targets' values as it becomes visible. Returns
        /// false when the shown screen's edits are not taken, or the differing own building IDs
        /// (which the building, entrance and guard station groups compare by) are not settled.
        /// </summary>
        private bool ShowScreen(int group)
        {
            CM00_SettingWindowBase screen;
            if (m_Screens.TryGetValue(group, out screen) && screen == m_Screen)
            {
                return true;
            }
            if (!FixScreen(true))
            {
                return false;
            }
            if ((group == 10 || group == 11 || group == 12) && !CM_Common.ConfirmSelfIdMarge())
            {
                return false;
            }
            if (screen == null)
            {
                screen = SCREENS[group]();
                screen.Dock = DockStyle.Fill;
                screen.Visible = false;
                splitMain.Panel2.Controls.Add(screen);
                m_Screens.Add(group, screen);
            }
            if (m_Screen != null)
            {
                m_Screen.Visible = false;
            }
            m_Screen = screen;
            screen.Visible = true;
            screen.DispWindow();
            return true;
        }

        /// <summary>
        /// Takes the shown screen's edits that are not yet fixed into the targets, as its own fix
        /// button does, after asking when <paramref name="ask"/>. Returns false when the user
        /// cancels or the screen refuses the values (it has shown why).
        /// </summary>
        private bool FixScreen(bool ask)
        {
            if (m_Screen == null || m_Screen.CheckFixed())
            {
                return true;
            }
            if (ask)
            {
                using (W10_Dialog dialog = new W10_Dialog(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_FIX_MSG, GTButtons.OKCancel))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            try
            {
                return m_Screen.DataValidated() && m_Screen.SetUnitData();
            }
            catch (Exception ex)
            {
                W99_SystemError.Show(ex);
                return false;
            }
        }

        #endregion

        #region Change marks and saving

        /// <summary>Marks target 1 as changed.</summary>
        public void SetTarget1ChangeMark()
        {
            m_ChangeMarks[0] = true;
            RefreshTargetLabels();
        }

        /// <summary>Marks target 2 as changed.</summary>
        public void SetTarget2ChangeMark()
        {
            m_ChangeMarks[1] = true;
            RefreshTargetLabels();
        }

        private void RefreshTargetLabels()
        {
            lblTarget1.Text = GetTargetText(GTI.LangFile.COMPARE_MERGE_TARGET1, CM.Target1, m_ChangeMarks[0]);
            lblTarget2.Text = GetTargetText(GTI.LangFile.COMPARE_MERGE_TARGET2, CM.Target2, m_ChangeMarks[1]);
        }

        /// <summary>"Compare Target 1 : MKB2", with the MCX on a multi-building site, or the file.</summary>
        private static string GetTargetText(string caption, CM_Common.Target target, bool mark)
        {
            string name = target.UnitKey;
            if (target.TargetType == CM_Common.eTargetType.File)
            {
                name = target.CompareData.SaveFilePath;
            }
            else if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                name = target.McxID + " " + name;
            }
            return caption + " : " + name + (mark ? LangFile.EDIT_MARK : string.Empty);
        }

        private static bool IsEditted(CM_Common.Target target)
        {
            return target.CompareData.ChangeState == UnitData.eChangeState.Editting;
        }

        /// <summary>The save question, with the note that old-format files are not saved.</summary>
        private static string GetSaveMessage()
        {
            bool old = new[] { CM.Target1, CM.Target2 }.Any(t => IsEditted(t) && t.CompareData.Mode != UnitData.eMode.NewGT);
            return GTI.LangFile.SAVE_MSG + (old ? Environment.NewLine + GTI.LangFile.COMPARE_MERGE_MSG_SAVE : string.Empty);
        }

        /// <summary>
        /// Writes each changed target to the file it was read from (a unit's file in the site, or
        /// the file chosen); an old-format target is not written. Returns false when one fails.
        /// </summary>
        private bool SaveTargets()
        {
            bool saved = true;
            CM_Common.Target[] targets = { CM.Target1, CM.Target2 };
            for (int i = 0; i < targets.Length; i++)
            {
                if (!IsEditted(targets[i]) || targets[i].CompareData.Mode != UnitData.eMode.NewGT)
                {
                    continue;
                }
                try
                {
                    targets[i].CompareData.Save();
                    targets[i].CompareData.ChangeState = UnitData.eChangeState.NonEdit;
                    m_ChangeMarks[i] = false;
                }
                catch (Exception ex)
                {
                    Log.Write("[Compare And Merge Save Err]", Log.eLogType.Err, ex.ToString());
                    W09_Error.Show(GTI.LangFile.FILEWRITEERR_MSG);
                    saved = false;
                }
            }
            RefreshTargetLabels();
            return saved;
        }

        /// <summary>
        /// Before the targets are left: the shown screen's edits are fixed, and changed targets are
        /// saved if the user wants. Returns false when the user cancels or saving fails.
        /// </summary>
        private bool ConfirmLeave()
        {
            if (!FixScreen(true))
            {
                return false;
            }
            if (!IsEditted(CM.Target1) && !IsEditted(CM.Target2))
            {
                return true;
            }
            DialogResult result;
            using (W10_Dialog dialog = new W10_Dialog(GetSaveMessage(), GTButtons.YesNoCancel))
            {
                result = dialog.ShowDialog(this);
            }
            if (result == DialogResult.Cancel)
            {
                return false;
            }
            return result == DialogResult.No || SaveTargets();
        }

        #endregion

        #region Menu

        private void menuSave_Click(object sender, EventArgs e)
        {
            if (!FixScreen(false) || (!IsEditted(CM.Target1) && !IsEditted(CM.Target2)))
            {
                return;
            }
            using (W10_Dialog dialog = new W10_Dialog(GetSaveMessage(), GTButtons.YesNo))
            {
                if (dialog.ShowDialog(this) != DialogResult.Yes)
                {
                    return;
                }
            }
            SaveTargets();
        }

        private void menuFileSelect_Click(object sender, EventArgs e)
        {
            if (ConfirmLeave() && SelectTargets(this))
            {
                StartCompare();
            }
        }

        private void menuEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MainFrm_CompareteAndMerge_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ConfirmLeave())
            {
                e.Cancel = true;
            }
        }

        #endregion

        public void SetLanguage()
        {
            this.Text = GTI.LangFile.MENU_FILE_COMPARE_MERGE.Replace("&&", "&");
            menuSave.Text = GTI.LangFile.COMPARE_MERGE_MENU_SAVE_BTN;
            menuFileSelect.Text = GTI.LangFile.COMPARE_MERGE_MENU_FILESELECT_BTN;
            menuEnd.Text = GTI.LangFile.COMPARE_MERGE_MENU_END_BTN;
            if (CM.Target1 != null)
            {
                ListGroups();
                RefreshTargetLabels();
            }
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.menuSave = new ToolStripMenuItem(null, null, menuSave_Click);
            this.menuFileSelect = new ToolStripMenuItem(null, null, menuFileSelect_Click);
            this.menuEnd = new ToolStripMenuItem(null, null, menuEnd_Click);
            this.lblTarget1 = new Label();
            this.lblTarget2 = new Label();
            this.splitMain = new SplitContainer();
            this.lstGroups = new ListBox();
            this.SuspendLayout();

            this.menuSave.ShortcutKeys = Keys.Control | Keys.S;
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuSave, this.menuFileSelect, this.menuEnd });

            this.lblTarget1.Dock = DockStyle.Top;
            this.lblTarget1.Height = 20;
            this.lblTarget1.ForeColor = Color.Red;
            this.lblTarget1.Name = "lblTarget1";
            this.lblTarget2.Dock = DockStyle.Top;
            this.lblTarget2.Height = 20;
            this.lblTarget2.ForeColor = Color.Blue;
            this.lblTarget2.Name = "lblTarget2";

            this.lstGroups.Dock = DockStyle.Fill;
            this.lstGroups.IntegralHeight = false;
            this.lstGroups.Name = "lstGroups";
            this.lstGroups.SelectedIndexChanged += lstGroups_SelectedIndexChanged;

            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.FixedPanel = FixedPanel.Panel1;
            this.splitMain.Panel1.Controls.Add(this.lstGroups);
            this.splitMain.SplitterDistance = 180;

            this.ClientSize = new Size(1200, 760);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.lblTarget2);
            this.Controls.Add(this.lblTarget1);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainFrm_CompareteAndMerge";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += MainFrm_CompareteAndMerge_FormClosing;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
