using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// The main window: the open site's units in a tree, the list of settings, and the setting tab
    /// of the chosen setting for the selected unit. The tabs read the selected unit through
    /// GetSelectedUnitName when they become visible, and mark an edit through SetChangeMark.
    /// </summary>
    public class FrmMain : Form, ILangChangable
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuFileNew;
        private ToolStripMenuItem menuFileOpen;
        private ToolStripMenuItem menuFileSave;
        private ToolStripMenuItem menuFileCompareMerge;
        private ToolStripMenuItem menuFileSiteConfig;
        private ToolStripMenuItem menuFileBackup;
        private ToolStripMenuItem menuFileExit;
        private ToolStripMenuItem menuView;
        private ToolStripMenuItem menuViewLanguage;
        private ToolStripMenuItem menuComu;
        private ToolStripMenuItem menuComuSelCom;
        private ToolStripMenuItem menuComuSelNic;
        private ToolStripMenuItem menuComuExp;
        private ToolStripMenuItem menuComuImp;
        private ToolStripMenuItem menuComuImage;
        private ToolStripMenuItem menuComuSetDate;
        private ToolStripMenuItem menuComuSearchTerminal;
        private ToolStripMenuItem menuHelp;
        private ToolStripMenuItem menuHelpVer;
        private SplitContainer splitMain;
        private SplitContainer splitList;
        private Label lblTerminalList;
        private Label lblSettingsList;
        private TreeView treeUnits;
        private ListBox lstSettings;

        /// <summary>The tool's languages, in menu order, with the text key of each menu item.</summary>
        private static readonly Lang[] TOOL_LANGS = {
            Lang.Japanese, Lang.English, Lang.French, Lang.German, Lang.Spanish,
            Lang.Dutch, Lang.Italian, Lang.Norwegian, Lang.Finnish, Lang.Turkish };

        /// <summary>The setting tabs by name, in list order. The lift 1 tab is "tab_List1".</summary>
        private readonly List<KeyValuePair<string, T00_TabWindowBase>> m_Tabs = new List<KeyValuePair<string, T00_TabWindowBase>>();

        /// <summary>The tab on screen, or null.</summary>
        private T00_TabWindowBase m_CurrentTab;

        /// <summary>The MCX folder whose units UnitDataGroup holds (multi-building site), else "".</summary>
        private static string s_McxName = string.Empty;

        /// <summary>Set while the tree is rebuilt, so no tab is validated.</summary>
        private bool m_IsBuilding;

        public FrmMain()
        {
            InitializeComponent();
            AddTab("tab_Lang", new T01_Language());
            AddTab("tab_UserCode", new T02_UserCode());
            AddTab("tab_Timer", new T05_Timer());
            AddTab("tab_Message", new T06_Message());
            AddTab("tab_List1", new T07_Lift1());
            AddTab("tab_List2", new T08_Lift2());
            AddTab("tab_Terminal", new T09_TerminalSetting());
            AddTab("tab_BuildingInfo", new T10_BuildingInfo());
            AddTab("tab_EntranceInfo", new T11_EntranceInfo());
            AddTab("tab_GuardStationInfo", new T12_GuardStationInfo());
            AddTab("tab_Schedule", new T14_Schedule());
            AddTab("tab_SearchMethod", new T15_SearchMethod());
            SetLanguage();
            BuildUnitTree();
        }

        #region Site

        /// <summary>Creates a new site (S02). Returns true when one was created and set.</summary>
        public static bool CreateSite()
        {
            using (S02_CreateNewSite dialog = new S02_CreateNewSite())
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>Picks an existing site and the edit authority (S01). Returns true when one was set.</summary>
        public static bool SelectSite()
        {
            using (S01_SiteSelect dialog = new S01_SiteSelect())
            {
                return dialog.ShowDialog() == DialogResult.OK && !dialog.flgNewSite;
            }
        }

        /// <summary>
        /// Prepares the site that GTI.SiteConfig now holds: the edit rights, the site remembered
        /// for the next start, and the unit data (of the first MCX in use on a multi-building
        /// site).
        /// </summary>
        public static void LoadSite()
        {
            GTI.Authorized.InitializeEditModeAuth();
            GTI.SystemIni.SaveSiteName(System.IO.Path.GetFileName(GTI.SiteConfig.SiteFolder));
            string mcxName = string.Empty;
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                int index = Array.IndexOf(GTI.SiteConfig.GetMcxUseList(), true);
                mcxName = GTI.LangFile.LBL_MCX + (Math.Max(index, 0) + 1);
            }
            LoadMcxUnits(mcxName);
        }

        /// <summary>Loads the units of one MCX folder ("" for a single-building site).</summary>
        private static void LoadMcxUnits(string mcxName)
        {
            s_McxName = mcxName;
            GTI.UnitDataGroup = new UnitDataGroup();
            try
            {
                GTI.UnitDataGroup.LoadUnitDataSaveFile(mcxName);
            }
            catch (Exception ex)
            {
                Log.Write("[Unit Data Load Err]", Log.eLogType.Err, ex.ToString());
                W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
            }
        }

        /// <summary>Opens the site now set in GTI.SiteConfig in this window.</summary>
        private void ReloadSite()
        {
            LoadSite();
            BuildUnitTree();
        }

        /// <summary>
        /// Saves every unit of the open site (or MCX) and the site configuration, and clears the
        /// edit marks. Returns false when the shown tab's values are refused or saving fails.
        /// </summary>
        private bool SaveAll()
        {
            if (!ValidateCurrentTab())
            {
                return false;
            }
            try
            {
                GTI.UnitDataGroup.SaveAllUnitData(s_McxName);
                GTI.SiteConfig.SaveSiteConfigFile();
            }
            catch (Exception ex)
            {
                Log.Write("[Save Err]", Log.eLogType.Err, ex.ToString());
                W09_Error.Show(GTI.LangFile.FILEWRITEERR_MSG);
                return false;
            }
            GTI.UnitDataGroup.ResetChangeStatus();
            ClearChangeMarks(treeUnits.Nodes);
            return true;
        }

        /// <summary>
        /// Asks whether to save edited units before they are left. Returns false when the user
        /// cancels, or saving fails.
        /// </summary>
        private bool ConfirmSave(string message)
        {
            if (!ValidateCurrentTab())
            {
                return false;
            }
            if (GTI.UnitDataGroup == null || !GTI.UnitDataGroup.IsChangeStateEditting())
            {
                return true;
            }
            DialogResult result;
            using (W10_Dialog dialog = new W10_Dialog(message, GTButtons.YesNoCancel))
            {
                result = dialog.ShowDialog(this);
            }
            if (result == DialogResult.Cancel)
            {
                return false;
            }
            return result == DialogResult.No || SaveAll();
        }

        #endregion

        #region Unit tree and tabs

        private void AddTab(string name, T00_TabWindowBase tab)
        {
            tab.Dock = DockStyle.Fill;
            tab.Visible = false;
            splitMain.Panel2.Controls.Add(tab);
            m_Tabs.Add(new KeyValuePair<string, T00_TabWindowBase>(name, tab));
        }

        /// <summary>Builds the unit tree of the open site and selects its first unit.</summary>
        private void BuildUnitTree()
        {
            m_IsBuilding = true;
            treeUnits.BeginUpdate();
            treeUnits.Nodes.Clear();
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                bool[] mcxUse = GTI.SiteConfig.GetMcxUseList();
                for (int i = 0; i < mcxUse.Length; i++)
                {
                    if (!mcxUse[i])
                    {
                        continue;
                    }
                    TreeNode mcx = AddUnitNode(treeUnits.Nodes, GTI.LangFile.LBL_MCX + (i + 1));
                    // Units of an MCX are numbered from 2; number 1 is the MCX itself.
                    AddUnitNodes(mcx.Nodes, GTI.SiteConfig.GetBcxbUse(i), GTI.SiteConfig.GetMkbUseList(i),
                        GTI.SiteConfig.GetDmbUseList(i), GTI.SiteConfig.GetDmbName(i), 2);
                    mcx.Expand();
                }
            }
            else
            {
                if (GTI.SiteConfig.IsUseMcx())
                {
                    AddUnitNode(treeUnits.Nodes, GTI.LangFile.LBL_MCX);
                }
                AddUnitNodes(treeUnits.Nodes, GTI.SiteConfig.GetBcxbUse(), GTI.SiteConfig.GetMkbUseList(),
                    GTI.SiteConfig.GetDmbUseList(), GTI.LangFile.LBL_DMB_DB, 1);
            }
            treeUnits.EndUpdate();
            this.Text = GTI.LangFile.SYS_TITLE_SHORT + " - " + GTI.SiteConfig.SiteName;
            m_IsBuilding = false;

            if (treeUnits.Nodes.Count > 0)
            {
                treeUnits.SelectedNode = treeUnits.Nodes[0];
            }
            if (lstSettings.SelectedIndex < 0 && lstSettings.Items.Count > 0)
            {
                lstSettings.SelectedIndex = 0;
            }
            else
            {
                ShowTab(m_CurrentTab);
            }
        }

        private void AddUnitNodes(TreeNodeCollection nodes, bool bcxb, bool[] mkb, bool[] dmb, string dmbName, int firstNo)
        {
            if (bcxb)
            {
                AddUnitNode(nodes, GTI.LangFile.LBL_BCXB);
            }
            for (int i = 0; i < mkb.Length; i++)
            {
                if (mkb[i])
                {
                    AddUnitNode(nodes, GTI.LangFile.LBL_MKB + (i + firstNo));
                }
            }
            for (int i = 0; i < dmb.Length; i++)
            {
                if (dmb[i])
                {
                    AddUnitNode(nodes, dmbName + (i + firstNo));
                }
            }
        }

        /// <summary>A unit node: Name is the unit's name, Text adds the edit mark.</summary>
        private static TreeNode AddUnitNode(TreeNodeCollection nodes, string name)
        {
            TreeNode node = nodes.Add(name, name);
            return node;
        }

        /// <summary>The MCX node that holds a node (multi-building site), or null.</summary>
        private static TreeNode GetMcxNode(TreeNode node)
        {
            while (node != null && node.Parent != null)
            {
                node = node.Parent;
            }
            return node;
        }

        /// <summary>
        /// Lets the shown tab take its values into the unit data. Returns false when it refuses
        /// them; the tab has shown why.
        /// </summary>
        private bool ValidateCurrentTab()
        {
            if (m_IsBuilding || m_CurrentTab == null || !m_CurrentTab.Visible
                || string.IsNullOrEmpty(GetSelectedUnitName()))
            {
                return true;
            }
            try
            {
                return m_CurrentTab.DataValidated();
            }
            catch (Exception ex)
            {
                W99_SystemError.Show(ex);
                return false;
            }
        }

        /// <summary>Shows a tab for the selected unit; a tab already shown is refreshed.</summary>
        private void ShowTab(T00_TabWindowBase tab)
        {
            if (m_CurrentTab != null && m_CurrentTab != tab)
            {
                m_CurrentTab.Visible = false;
            }
            m_CurrentTab = tab;
            if (tab == null || string.IsNullOrEmpty(GetSelectedUnitName()))
            {
                return;
            }
            // The tabs read the selected unit when they become visible.
            tab.Visible = false;
            tab.Visible = true;
            tab.DispWindow();
        }

        private void treeUnits_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_IsBuilding)
            {
                return;
            }
            if (!ValidateCurrentTab())
            {
                e.Cancel = true;
                return;
            }
            // Another MCX's units are loaded in place of the open ones.
            TreeNode mcx = GetMcxNode(e.Node);
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL && !mcx.Name.Equals(s_McxName))
            {
                if (!ConfirmSave(GTI.LangFile.SAVE_MSG_TERMINAL))
                {
                    e.Cancel = true;
                    return;
                }
                ClearChangeMarks(treeUnits.Nodes);
                LoadMcxUnits(mcx.Name);
            }
        }

        private void treeUnits_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!m_IsBuilding)
            {
                ShowTab(m_CurrentTab);
            }
        }

        private void lstSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            T00_TabWindowBase tab = (lstSettings.SelectedIndex < 0) ? null : m_Tabs[lstSettings.SelectedIndex].Value;
            if (tab == m_CurrentTab)
            {
                return;
            }
            if (!ValidateCurrentTab())
            {
                // Back to the tab whose values were refused.
                lstSettings.SelectedIndex = m_Tabs.FindIndex(t => t.Value == m_CurrentTab);
                return;
            }
            ShowTab(tab);
        }

        #endregion

        #region Used by the tabs and dialogs

        /// <summary>Marks the selected unit as edited.</summary>
        public void SetChangeMark()
        {
            TreeNode node = treeUnits.SelectedNode;
            if (node != null && !node.Text.EndsWith(LangFile.EDIT_MARK))
            {
                node.Text = node.Name + LangFile.EDIT_MARK;
            }
        }

        private static void ClearChangeMarks(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                node.Text = node.Name;
                ClearChangeMarks(node.Nodes);
            }
        }

        /// <summary>The name of the selected unit ("MCX", "MKB2", "DMB/DB3"...), or "".</summary>
        public string GetSelectedUnitName()
        {
            return (treeUnits.SelectedNode == null) ? string.Empty : treeUnits.SelectedNode.Name;
        }

        /// <summary>The MCX whose units are open: "MCX" + id on a multi-building site.</summary>
        public string GetMcxNodeName()
        {
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                return s_McxName;
            }
            return GTI.SiteConfig.IsUseMcx() ? GTI.LangFile.LBL_MCX : string.Empty;
        }

        /// <summary>The id (1..32) of the MCX whose units are open; 1 on a single-building site.</summary>
        public int GetParentMcxID()
        {
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                return 1;
            }
            return GTICommonFunc.AbstractionInt(s_McxName);
        }

        /// <summary>The setting tab of the given name, or null.</summary>
        public T00_TabWindowBase GetTabWindow(string name)
        {
            return m_Tabs.Where(t => t.Key.Equals(name)).Select(t => t.Value).FirstOrDefault();
        }

        #endregion

        #region Language

        /// <summary>Loads the tool's texts for a language; a missing file is reported.</summary>
        public static bool LoadToolLanguage(Lang lang)
        {
            try
            {
                GTI.LangFile.LoadLangFile(lang);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write("[Language File Read Err]", Log.eLogType.Err, ex.ToString());
                W09_Error.Show(GTI.LangFile.FILEREADERR_MSG);
                return false;
            }
        }

        public void SetLanguage()
        {
            this.Text = GTI.LangFile.SYS_TITLE_SHORT + (GTI.SiteConfig == null ? string.Empty : " - " + GTI.SiteConfig.SiteName);
            menuFile.Text = GTI.LangFile.MENU_TITLE_FILE;
            menuFileNew.Text = GTI.LangFile.MENU_FILE_NEW;
            menuFileOpen.Text = GTI.LangFile.MENU_FILE_OPEN;
            menuFileSave.Text = GTI.LangFile.MENU_FILE_SAVE;
            menuFileCompareMerge.Text = GTI.LangFile.MENU_FILE_COMPARE_MERGE;
            menuFileSiteConfig.Text = GTI.LangFile.MENU_FILE_TERMINAL_ADD_DEL;
            menuFileBackup.Text = GTI.LangFile.MENU_FILE_BACKUP;
            menuFileExit.Text = GTI.LangFile.MENU_FILE_EXIT;
            menuView.Text = GTI.LangFile.MENU_TITLE_VIEW;
            menuViewLanguage.Text = GTI.LangFile.MENU_VIEW_LANGUAGE;
            string[] langTexts = {
                GTI.LangFile.MENU_VIEW_JAPANESE, GTI.LangFile.MENU_VIEW_ENGLISH, GTI.LangFile.MENU_VIEW_FRENCH,
                GTI.LangFile.MENU_VIEW_GERMAN, GTI.LangFile.MENU_VIEW_SPANISH, GTI.LangFile.MENU_VIEW_DUTCH,
                GTI.LangFile.MENU_VIEW_ITALIAN, GTI.LangFile.MENU_VIEW_NORWEGIAN, GTI.LangFile.MENU_VIEW_FINNISH,
                GTI.LangFile.MENU_VIEW_TURKISH };
            for (int i = 0; i < TOOL_LANGS.Length; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)menuViewLanguage.DropDownItems[i];
                item.Text = langTexts[i];
                item.Checked = GTI.LangFile.IsLoaded && GTI.LangFile.NowLang == TOOL_LANGS[i];
            }
            menuComu.Text = GTI.LangFile.MENU_TITLE_COMU;
            menuComuSelCom.Text = GTI.LangFile.MENU_COMU_SELCOM;
            menuComuSelNic.Text = GTI.LangFile.MENU_COMU_SELNIC;
            string[] comTexts = {
                GTI.LangFile.MENU_COMU_COM1, GTI.LangFile.MENU_COMU_COM2, GTI.LangFile.MENU_COMU_COM3, GTI.LangFile.MENU_COMU_COM4,
                GTI.LangFile.MENU_COMU_COM5, GTI.LangFile.MENU_COMU_COM6, GTI.LangFile.MENU_COMU_COM7 };
            for (int i = 0; i < comTexts.Length; i++)
            {
                menuComuSelCom.DropDownItems[i].Text = comTexts[i];
            }
            menuComuExp.Text = GTI.LangFile.MENU_COMU_EXP;
            menuComuImp.Text = GTI.LangFile.MENU_COMU_IMP;
            menuComuImage.Text = GTI.LangFile.MENU_COM_IMAGE;
            menuComuSetDate.Text = GTI.LangFile.MENU_COMU_SET_DATE;
            menuComuSearchTerminal.Text = GTI.LangFile.MENU_COMU_SEARCH_TERMINAL;
            menuHelp.Text = GTI.LangFile.MENU_TITLE_HELP;
            menuHelpVer.Text = GTI.LangFile.MENU_HELP_VER;
            lblTerminalList.Text = GTI.LangFile.MAIN_TERMINAL_LIST;
            lblSettingsList.Text = GTI.LangFile.MAIN_SETTINGS_LIST;
            string[] tabTexts = {
                GTI.LangFile.TAB_LANG, GTI.LangFile.TAB_USERCODE, GTI.LangFile.TAB_TIME, GTI.LangFile.TAB_GREE,
                GTI.LangFile.TAB_OPTION1, GTI.LangFile.TAB_OPTION2, GTI.LangFile.TAB_TERMINAL,
                GTI.LangFile.TAB_BUILDING_INFO, GTI.LangFile.TAB_ENTRANCE_INFO, GTI.LangFile.TAB_MANAGEMENTUNIT_INFO,
                GTI.LangFile.TAB_SCHEDULE, GTI.LangFile.TAB_CALL_SEARCH_METHOD };
            int selected = lstSettings.SelectedIndex;
            lstSettings.BeginUpdate();
            lstSettings.Items.Clear();
            lstSettings.Items.AddRange(tabTexts);
            lstSettings.EndUpdate();
            if (selected >= 0)
            {
                lstSettings.SelectedIndex = selected;
            }
        }

        private void menuLanguage_Click(object sender, EventArgs e)
        {
            Lang lang = TOOL_LANGS[menuViewLanguage.DropDownItems.IndexOf((ToolStripItem)sender)];
            if (!ValidateCurrentTab() || !LoadToolLanguage(lang))
            {
                return;
            }
            GTI.SystemIni.SaveToolLang(lang);
            foreach (Form form in Application.OpenForms)
            {
                ILangChangable window = form as ILangChangable;
                if (window != null)
                {
                    window.SetLanguage();
                }
            }
            foreach (KeyValuePair<string, T00_TabWindowBase> tab in m_Tabs)
            {
                tab.Value.SetLanguage();
            }
            ShowTab(m_CurrentTab);
        }

        #endregion

        #region Menus

        private void menuFileNew_Click(object sender, EventArgs e)
        {
            if (ConfirmSave(GTI.LangFile.SAVE_MSG_ALL) && CreateSite())
            {
                ReloadSite();
            }
        }

        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            if (ConfirmSave(GTI.LangFile.SAVE_MSG_ALL) && SelectSite())
            {
                ReloadSite();
            }
        }

        private void menuFileSave_Click(object sender, EventArgs e)
        {
            SaveAll();
        }

        /// <summary>
        /// Changes the site configuration (FrmMain_ChangeSiteConfig). Its pages save site.xml (and
        /// may move the site folder) themselves and clear IsConfigEdited when they do, so the site
        /// is reloaded after the window closes.
        /// </summary>
        private void menuFileSiteConfig_Click(object sender, EventArgs e)
        {
            if (!ConfirmSave(GTI.LangFile.SAVE_MSG_ALL))
            {
                return;
            }
            using (ChangeSiteConfig.FrmMain_ChangeSiteConfig dialog = new ChangeSiteConfig.FrmMain_ChangeSiteConfig())
            {
                dialog.ShowDialog(this);
            }
            ReloadSite();
        }

        /// <summary>Copies the open site, as saved, to a new site (W19); File > Open lists it.</summary>
        private void menuFileBackup_Click(object sender, EventArgs e)
        {
            if (!ConfirmSave(GTI.LangFile.SAVE_MSG_ALL))
            {
                return;
            }
            using (W19_BackupSettings dialog = new W19_BackupSettings())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Compares two units or files and merges them (CM_Start, then the compare and merge
        /// window), and then reloads the units, whose files it may have saved.
        /// </summary>
        private void menuFileCompareMerge_Click(object sender, EventArgs e)
        {
            if (ConfirmSave(GTI.LangFile.SAVE_MSG_ALL) && CompareAndMerge.MainFrm_CompareteAndMerge.SelectTargets(this))
            {
                using (CompareAndMerge.MainFrm_CompareteAndMerge window = new CompareAndMerge.MainFrm_CompareteAndMerge())
                {
                    window.ShowDialog(this);
                }
                LoadMcxUnits(s_McxName);
                BuildUnitTree();
            }
        }

        private void menuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ConfirmSave(GTI.LangFile.SAVE_MSG_ALL))
            {
                e.Cancel = true;
            }
        }

        private void menuComuSelCom_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in menuComuSelCom.DropDownItems)
            {
                item.Checked = item.Text.Equals(GTI.SystemIni.COMPORT);
            }
        }

        private void menuComPort_Click(object sender, EventArgs e)
        {
            string comName = ((ToolStripMenuItem)sender).Text;
            if (GTI.SystemIni.SaveComPort(comName))
            {
                GTI.UnitDataGroup.ComName = comName;
            }
        }

        /// <summary>Lists the PC's network adapters; the chosen one is used for LAN.</summary>
        private void menuComuSelNic_DropDownOpening(object sender, EventArgs e)
        {
            menuComuSelNic.DropDownItems.Clear();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(nic.Name);
                item.Checked = nic.Name.Equals(GTI.SystemIni.NICNAME);
                item.Click += (s, a) => GTI.SystemIni.SaveNicName(((ToolStripMenuItem)s).Text);
                menuComuSelNic.DropDownItems.Add(item);
            }
        }

        /// <summary>Sends settings to the unit (USB) or the MCX and its units (LAN) chosen in W13.</summary>
        private void menuComuExp_Click(object sender, EventArgs e)
        {
            if (!ConfirmSave(GTI.LangFile.SAVE_MSG_ALL))
            {
                return;
            }
            using (W13_SelectCommunications w13 = new W13_SelectCommunications(CommCommon.eSendType.Upload))
            {
                if (w13.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (w13.commLine == CommCommon.eCommLine.LAN)
                {
                    new LanComm(w13.HostIPAddr).Upload(w13.CommLanData);
                    return;
                }
                using (UsbComm usb = new UsbComm(w13.CommUsbData))
                {
                    usb.Upload(w13.IsLink);
                }
            }
        }

        /// <summary>
        /// Gets the settings of the unit (USB) or the MCX and its units (LAN) chosen in W13 into
        /// the open site as edits, saved with the site.
        /// </summary>
        private void menuComuImp_Click(object sender, EventArgs e)
        {
            using (W13_SelectCommunications w13 = new W13_SelectCommunications(CommCommon.eSendType.DownLoad))
            {
                if (w13.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (w13.commLine == CommCommon.eCommLine.LAN)
                {
                    if (new LanComm(w13.HostIPAddr).Download(w13.CommLanData))
                    {
                        SetLanDownloadData(w13.CommLanData);
                    }
                    return;
                }
                using (UsbComm usb = new UsbComm(w13.CommUsbData))
                {
                    if (usb.Download(w13.IsLink))
                    {
                        SetDownloadData(w13.CommUsbData, usb.DownLoadData);
                    }
                }
            }
        }

        /// <summary>
        /// Puts a unit's downloaded data in place of its data, marked as edited, with its node
        /// chosen in the tree (another MCX's units are loaded first, as a click on it does).
        /// </summary>
        private void SetDownloadData(CommCommon.CommUsbData usbData, UnitData data)
        {
            TreeNode node = treeUnits.Nodes.Find(usbData.UnitName, true).FirstOrDefault(n =>
                string.IsNullOrEmpty(usbData.McxName) || GetMcxNode(n).Name.Equals(usbData.McxName));
            if (node != null)
            {
                treeUnits.SelectedNode = node;
            }
            if (node == null || treeUnits.SelectedNode != node)
            {
                return;
            }
            string key = UnitDataGroup.GetUnitNameKey(usbData.UnitName);
            data.SaveFilePath = LangFile.TMP_FILE_PATH + key + LangFile.EXTENSION;
            data.ChangeState = UnitData.eChangeState.Editting;
            GTI.UnitDataGroup.UnitDataDict[key] = data;
            SetChangeMark();
            ShowTab(m_CurrentTab);
        }

        /// <summary>
        /// Loads the files a LAN download brought into the MCX's units (LoadLanDownloadData), as
        /// edits saved with the site; the MCX is opened first if another one is open. The units
        /// the download did not bring keep the site's data.
        /// </summary>
        private void SetLanDownloadData(LanComm.CommLanData lanData)
        {
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL && !lanData.McxName.Equals(s_McxName))
            {
                treeUnits.SelectedNode = treeUnits.Nodes[lanData.McxName];
                if (!lanData.McxName.Equals(s_McxName))
                {
                    return;
                }
            }
            GTI.UnitDataGroup.LoadLanDownloadData();
            TreeNodeCollection nodes = (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL) ?
                treeUnits.Nodes[s_McxName].Nodes : treeUnits.Nodes;
            foreach (TreeNode node in nodes.Cast<TreeNode>().Concat(treeUnits.Nodes.Find(s_McxName, false)))
            {
                if (GTI.UnitDataGroup.UnitDataDict[UnitDataGroup.GetUnitNameKey(node.Name)].ChangeState == UnitData.eChangeState.Editting)
                {
                    node.Text = node.Name + LangFile.EDIT_MARK;
                }
            }
            ShowTab(m_CurrentTab);
        }

        /// <summary>Sends a standby picture (a file of the picture filter) to the unit chosen in W13 over USB.</summary>
        private void menuComuImage_Click(object sender, EventArgs e)
        {
            byte[] image;
            using (W70_FileDialog dialog = new W70_FileDialog())
            {
                if (dialog.ShowOpenFileDialog(W70_FileDialog.eExtension.pict) != DialogResult.OK || string.IsNullOrEmpty(dialog.FileName))
                {
                    return;
                }
                image = System.IO.File.ReadAllBytes(dialog.FileName);
            }
            using (W13_SelectCommunications w13 = new W13_SelectCommunications(CommCommon.eSendType.Image))
            {
                if (w13.ShowDialog(this) == DialogResult.OK && w13.commLine == CommCommon.eCommLine.USB)
                {
                    using (UsbComm usb = new UsbComm(w13.CommUsbData))
                    {
                        usb.SendImage(image);
                    }
                }
            }
        }

        /// <summary>Gets, sets or synchronises the MCX's date and time over LAN (L01).</summary>
        private void menuComuSetDate_Click(object sender, EventArgs e)
        {
            using (L01_McxDateTime dialog = new L01_McxDateTime())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>Searches the stations on the LAN (L02) and shows what was found.</summary>
        private void menuComuSearchTerminal_Click(object sender, EventArgs e)
        {
            using (L02_StaitonSearch dialog = new L02_StaitonSearch())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                using (L03_StationSearchResult result = new L03_StationSearchResult(dialog.SearchResult))
                {
                    result.ShowDialog(this);
                }
            }
        }

        private void menuHelpVer_Click(object sender, EventArgs e)
        {
            using (W07_Version dialog = new W07_Version())
            {
                dialog.ShowDialog(this);
            }
        }

        #endregion

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.menuFile = new ToolStripMenuItem();
            this.menuFileNew = new ToolStripMenuItem(null, null, menuFileNew_Click);
            this.menuFileOpen = new ToolStripMenuItem(null, null, menuFileOpen_Click);
            this.menuFileSave = new ToolStripMenuItem(null, null, menuFileSave_Click);
            this.menuFileCompareMerge = new ToolStripMenuItem(null, null, menuFileCompareMerge_Click);
            this.menuFileSiteConfig = new ToolStripMenuItem(null, null, menuFileSiteConfig_Click);
            this.menuFileBackup = new ToolStripMenuItem(null, null, menuFileBackup_Click);
            this.menuFileExit = new ToolStripMenuItem(null, null, menuFileExit_Click);
            this.menuView = new ToolStripMenuItem();
            this.menuViewLanguage = new ToolStripMenuItem();
            this.menuComu = new ToolStripMenuItem();
            this.menuComuSelCom = new ToolStripMenuItem();
            this.menuComuSelNic = new ToolStripMenuItem();
            this.menuComuExp = new ToolStripMenuItem(null, null, menuComuExp_Click);
            this.menuComuImp = new ToolStripMenuItem(null, null, menuComuImp_Click);
            this.menuComuImage = new ToolStripMenuItem(null, null, menuComuImage_Click);
            this.menuComuSetDate = new ToolStripMenuItem(null, null, menuComuSetDate_Click);
            this.menuComuSearchTerminal = new ToolStripMenuItem(null, null, menuComuSearchTerminal_Click);
            this.menuHelp = new ToolStripMenuItem();
            this.menuHelpVer = new ToolStripMenuItem(null, null, menuHelpVer_Click);
            this.splitMain = new SplitContainer();
            this.splitList = new SplitContainer();
            this.lblTerminalList = new Label();
            this.lblSettingsList = new Label();
            this.treeUnits = new TreeView();
            this.lstSettings = new ListBox();
            this.SuspendLayout();

            this.menuFileSave.ShortcutKeys = Keys.Control | Keys.S;
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuFileNew, this.menuFileOpen, this.menuFileSave, new ToolStripSeparator(),
                this.menuFileSiteConfig, this.menuFileBackup, this.menuFileCompareMerge, new ToolStripSeparator(), this.menuFileExit });
            foreach (Lang lang in TOOL_LANGS)
            {
                this.menuViewLanguage.DropDownItems.Add(new ToolStripMenuItem(lang.ToString(), null, menuLanguage_Click));
            }
            this.menuView.DropDownItems.Add(this.menuViewLanguage);
            for (int i = 1; i <= 7; i++)
            {
                this.menuComuSelCom.DropDownItems.Add(new ToolStripMenuItem(null, null, menuComPort_Click));
            }
            this.menuComuSelCom.DropDownOpening += menuComuSelCom_DropDownOpening;
            this.menuComuSelNic.DropDownItems.Add(new ToolStripMenuItem());
            this.menuComuSelNic.DropDownOpening += menuComuSelNic_DropDownOpening;
            this.menuComu.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuComuExp, this.menuComuImp, this.menuComuImage, this.menuComuSetDate, this.menuComuSearchTerminal });
            this.menuComu.DropDownItems.AddRange(new ToolStripItem[] { this.menuComuSelCom, this.menuComuSelNic });
            this.menuHelp.DropDownItems.Add(this.menuHelpVer);
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuFile, this.menuView, this.menuComu, this.menuHelp });

            this.lblTerminalList.Dock = DockStyle.Top;
            this.lblTerminalList.Height = 20;
            this.treeUnits.Dock = DockStyle.Fill;
            this.treeUnits.HideSelection = false;
            this.treeUnits.Name = "treeUnits";
            this.treeUnits.BeforeSelect += treeUnits_BeforeSelect;
            this.treeUnits.AfterSelect += treeUnits_AfterSelect;
            this.lblSettingsList.Dock = DockStyle.Top;
            this.lblSettingsList.Height = 20;
            this.lstSettings.Dock = DockStyle.Fill;
            this.lstSettings.IntegralHeight = false;
            this.lstSettings.Name = "lstSettings";
            this.lstSettings.SelectedIndexChanged += lstSettings_SelectedIndexChanged;

            this.splitList.Dock = DockStyle.Fill;
            this.splitList.Orientation = Orientation.Horizontal;
            this.splitList.Panel1.Controls.Add(this.treeUnits);
            this.splitList.Panel1.Controls.Add(this.lblTerminalList);
            this.splitList.Panel2.Controls.Add(this.lstSettings);
            this.splitList.Panel2.Controls.Add(this.lblSettingsList);
            this.splitList.SplitterDistance = 300;

            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.FixedPanel = FixedPanel.Panel1;
            this.splitMain.Panel1.Controls.Add(this.splitList);
            this.splitMain.SplitterDistance = 200;

            this.ClientSize = new Size(900, 620);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += FrmMain_FormClosing;
            // The settings list gets the room its items need; the unit tree takes the rest.
            this.Load += (s, e) => this.splitList.SplitterDistance = Math.Max(100, this.splitList.Height - 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
