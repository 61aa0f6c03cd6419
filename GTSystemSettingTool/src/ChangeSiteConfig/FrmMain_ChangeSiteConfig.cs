/*
 * Hosts four site-configuration pages, each wrapped in a hidden panel inside panelMain, and shows
 * one at a time from the menu bar. Edit state lives in the static IsConfigEdited flag, which other
 * code sets through SetIsConfigEdited. Before the visible page changes or the form closes through
 * OK, that page is checked with CheckValue, the user is asked whether to save, and SaveSiteConfig
 * applies the page with FixedSiteConfg and then writes the site config file. Each time the form
 * becomes visible, its texts are reloaded and the pages are rebuilt; multi-site systems open on
 * the MCX page and single-site systems on the single page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace GTSystemSettingTool.ChangeSiteConfig
{
    public partial class FrmMain_ChangeSiteConfig : Form
    {
        /// <summary>
        /// Static, so the value is shared by every instance and outlives the form. It is cleared
        /// after a successful save, when the user declines to save, and by Cancel.
        /// </summary>
        public static bool IsConfigEdited
        {
            get;
            private set;
        }
        /// <summary>
        /// These keys are also the wrapper panels' Name values. ChangeConfigDisplay finds a page by
        /// comparing Name, so each key must stay unique.
        /// </summary>
        public const String PANEL_SINGLE = "panel_Single";
        public const String PANEL_MULTIPLE_MCX = "panel_Mcx";
        public const String PANEL_MULTIPLE_OTHER = "panel_Other";
        public const String PANEL_MULTIPLE_SITENAME = "panel_SiteName";
        /// <summary>
        /// Maps a page key to its wrapper panel. InitConfigDisplay replaces the whole dictionary on
        /// every call.
        /// </summary>
        private Dictionary<String, Panel> m_ConfigPages;
        /// <summary>
        /// Set to true only by OK and Cancel just before Close, and reset in FormClosing's finally.
        /// Closing any other way skips the save prompt.
        /// </summary>
        private bool m_IsNotCloseBtn;

        public FrmMain_ChangeSiteConfig()
        {
            // Pages are built here once, then rebuilt by Initialize on every showing, so the
            // constructor's set is replaced before it is used.
            InitializeComponent();
            this.InitConfigDisplay();
        }

        private void FrmMain_ChangeSiteConfig_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form hides, so setup runs only when it becomes
            // visible.
            if (Visible == true)
            {
                this.SetLanguage();
                Initialize();
            }
        }

        /// <summary>
        /// The title is the menu text and the last segment of SiteFolder joined by a colon, e.g.
        /// folder "...\SiteA" gives "&lt;text&gt;:SiteA".
        /// </summary>
        private void SetLanguage()
        {
            // Title
            this.Text = String.Format("{0}:{1}",
                                       GTSystemSettingTool.GTI.LangFile.MENU_FILE_TERMINAL_ADD_DEL,
                                       System.IO.Path.GetFileName(GTSystemSettingTool.GTI.SiteConfig.SiteFolder));


            // Menu item
            this.menuMcxKind.Text = GTSystemSettingTool.GTI.LangFile.FILE_TERMINAL_ADD_DEL_MENU_IPA;
            this.menuTerminal.Text = GTSystemSettingTool.GTI.LangFile.FILE_TERMINAL_ADD_DEL_MENU_DM;
            this.menuSiteName.Text = GTSystemSettingTool.GTI.LangFile.FILE_TERMINAL_ADD_DEL_MENU_NAME;

            this.btnApply.Text = GTSystemSettingTool.GTI.LangFile.ID2APPLY;
            this.btnOK.Text = GTSystemSettingTool.GTI.LangFile.ID2OK;
            this.btnCancel.Text = GTSystemSettingTool.GTI.LangFile.ID2CANCEL;
        }

        private void Initialize()
        {
            // Rebuilding gives every showing fresh page instances, so nothing left over from an
            // earlier showing stays on screen.
            InitConfigDisplay();

            // A multi-site system opens on the controller page and a single site on its only page.
            // menuSiteName is enabled on every showing.
            this.menuSiteName.Enabled = true;
            if (GTSystemSettingTool.GTI.SiteConfig.SiteSystem == GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
            {
                // Load multiple site config
                this.menuMcxKind.Enabled = false;
                this.menuTerminal.Enabled = true;
                this.ChangeConfigDisplay(PANEL_MULTIPLE_MCX);
            }
            else
            {
                // Load single site config
                this.menuMcxKind.Enabled = false;
                this.menuTerminal.Enabled = false;
                this.ChangeConfigDisplay(PANEL_SINGLE);
            }
        }

        private void InitConfigDisplay()
        {
            // A new dictionary is created on each call, so adding the same keys again cannot hit
            // duplicates.
            m_ConfigPages = new Dictionary<string, Panel>();
            m_ConfigPages.Add(PANEL_SINGLE, CreateConfigPage(PANEL_SINGLE, new CS01_SingleSite()));
            m_ConfigPages.Add(PANEL_MULTIPLE_MCX, CreateConfigPage(PANEL_MULTIPLE_MCX, new CS02_MultipleMcx()));

            // The terminal page is handed ConfirmAndSave as a callback, so it can reach this
            // form's save prompt.
            m_ConfigPages.Add(PANEL_MULTIPLE_OTHER, CreateConfigPage(PANEL_MULTIPLE_OTHER, new CS03_MultipleOther(ConfirmAndSave)));
			
            m_ConfigPages.Add(PANEL_MULTIPLE_SITENAME, CreateConfigPage(PANEL_MULTIPLE_SITENAME, new CS04_SiteName()));

            // Removes the previous wrapper panels from panelMain before the new ones are added.
            panelMain.Controls.Clear();
            foreach (Panel p in m_ConfigPages.Values)
            {
                panelMain.Controls.Add(p);
            }
        }

        /// <summary>
        /// Wraps a page in a fill-docked, scrollable panel that starts hidden, so only
        /// ChangeConfigDisplay decides which page shows. Each wrapper holds exactly one page.
        /// </summary>
        private Panel CreateConfigPage(String name, CS00_ChangeSiteConfigBase page)
        {
            Panel panel = new Panel();
            panel.Name = name;
            panel.Controls.Add(page);
            panel.AutoScroll = true;
            panel.Dock = DockStyle.Fill;
            panel.Visible = false;

            page.Dock = DockStyle.Fill;
            return panel;
        }

        private void MenuMcxKind_Click(object sender, EventArgs e)
        {
            // Moving focus off the control being edited lets it raise its leave and validation
            // events before the values are checked.
            ActiveControl = panelMain;
            // Switching stops here if the visible page fails validation or the save fails, so the
            // current page stays shown.
            if (CheckEditStatusAndCheck() == false)
            {
                return;
            }
            if (ConfirmAndSave() == false)
            {
                return;
            }

            // Display Multiple Site MCX config
            ChangeConfigDisplay(PANEL_MULTIPLE_MCX);

            // Set enable
            menuMcxKind.Enabled = false;
            menuTerminal.Enabled = true;
            menuSiteName.Enabled = true;
        }

        private void MenuTerminal_Click(object sender, EventArgs e)
        {
            ActiveControl = panelMain;
            if (CheckEditStatusAndCheck() == false)
            {
                return;
            }
            if (ConfirmAndSave() == false)
            {
                return;
            }

            // On a single-site system this menu leads back to the single page, since no multi-site
            // terminal page applies.
            if (GTSystemSettingTool.GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
            {
                // Display Single Site config
                ChangeConfigDisplay(PANEL_SINGLE);

                // Set enable
                menuMcxKind.Enabled = false;
                menuTerminal.Enabled = false;
                menuSiteName.Enabled = true;
            }
            else
            {
                // Display Multiple Site Terminal config
                ChangeConfigDisplay(PANEL_MULTIPLE_OTHER);

                // Set enable
                menuMcxKind.Enabled = true;
                menuTerminal.Enabled = false;
                menuSiteName.Enabled = true;
            }
        }

        private void MenuSiteName_Click(object sender, EventArgs e)
        {
            ActiveControl = panelMain;
            if (CheckEditStatusAndCheck() == false)
            {
                return;
            }
            if (ConfirmAndSave() == false)
            {
                return;
            }
            // Display Multiple Site Site Name config
            ChangeConfigDisplay(PANEL_MULTIPLE_SITENAME);

            // Whichever page is left enabled in the menu depends on the system type; the site-name
            // menu is disabled while its own page shows.
            if (GTSystemSettingTool.GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
            {
                // Set enable
                menuMcxKind.Enabled = false;
                menuTerminal.Enabled = true;
                menuSiteName.Enabled = false;
            }
            else
            {
                // Set enable
                menuMcxKind.Enabled = true;
                menuTerminal.Enabled = true;
                menuSiteName.Enabled = false;
            }
        }

        private void ChangeConfigDisplay(String name)
        {
            // Hides every page, then shows the first whose Name equals name. An unknown name
            // leaves every page hidden.
            List<Panel> ls = new List<Panel>(m_ConfigPages.Values);
            foreach (Panel p in ls)
            {
                p.Visible = false;
            }
            foreach (Panel p in ls)
            {
                if (name.Equals(p.Name))
                {
                    p.Visible = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns true when nothing is edited or no page is visible. Otherwise it returns the
        /// visible page's CheckValue result, stopping at the first failure.
        /// </summary>
        private bool CheckEditStatusAndCheck()
        {
            try
            {
                if (IsConfigEdited == true)
                {
                    // Check Current Display, and check value
                    List<Panel> ls = new List<Panel>(m_ConfigPages.Values);
                    foreach (Panel p in ls)
                    {
                        if (p.Visible == true)
                        {
                            foreach (CS00_ChangeSiteConfigBase c in p.Controls)
                            {
                                if (c.CheckValue() == false)
                                {
                                    return false;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                GTSystemSettingTool.Common.Log.Write("Check Setting Data Err ",
                                                     GTSystemSettingTool.Common.Log.eLogType.Err,
                                                     String.Empty);
                // Logs the failure, then rethrows it with the original exception's text as the new
                // message; callers catch this or let it propagate.
                throw new Exception(err.ToString());
            }
            return true;
        }

        /// <summary>
        /// An answer other than Yes discards the edits by clearing the flag, and still returns true
        /// so the caller goes ahead. A Yes returns SaveSiteConfig's result.
        /// </summary>
        private bool ConfirmAndSave()
        {
            if (IsConfigEdited == true)
            {
                if (W08_Confirm.Show(GTSystemSettingTool.GTI.LangFile.MENU_FILE_TERMINAL_ADD_DEL,
                                     GTSystemSettingTool.GTI.LangFile.SAVE_MSG_SITE) != DialogResult.Yes)
                {
                    // No selected, quit and return true
                    FrmMain_ChangeSiteConfig.IsConfigEdited = false;
                    return true;
                }
                return SaveSiteConfig();
            }
            return true;
        }

        /// <summary>
        /// Applies the visible page with FixedSiteConfg, then writes the file. The flag is cleared
        /// only when both succeed, so after any failure the edits stay pending and an error dialog
        /// has already been shown.
        /// </summary>
        private bool SaveSiteConfig()
        {
            if (IsConfigEdited == true)
            {
                // Fixed Value
                List<Panel> ls = new List<Panel>(m_ConfigPages.Values);
                foreach (Panel p in ls)
                {
                    if (p.Visible == true)
                    {
                        foreach (CS00_ChangeSiteConfigBase c in p.Controls)
                        {
                            if (c.FixedSiteConfg() == false)
                            {
                                GTSystemSettingTool.Common.Log.Write("SiteConfig Fixed Err");
                                W09_Error.Show(GTSystemSettingTool.GTI.LangFile.ERR_TERMINAL_ADD_DEL);
                                return false;
                            }
                        }
                        break;
                    }
                }

                // Save SiteConfig.xml
                try
                {
                    if (GTSystemSettingTool.GTI.SiteConfig.SaveSiteConfigFile() == false)
                    {
                        W09_Error.Show(GTSystemSettingTool.GTI.LangFile.ERR_TERMINAL_ADD_DEL);
                        return false;
                    }
                }
                catch
                {
                    W09_Error.Show(GTSystemSettingTool.GTI.LangFile.ERR_TERMINAL_ADD_DEL);
                    return false;
                }

                //Change Flag
                FrmMain_ChangeSiteConfig.IsConfigEdited = false;
            }
            return true;
        }

        /// <summary>
        /// Public entry point for other code to mark the configuration as edited or unedited, since
        /// the property's setter is private.
        /// </summary>
        public static void SetIsConfigEdited(bool value)
        {
            FrmMain_ChangeSiteConfig.IsConfigEdited = value;
        }

        private void FrmMain_ChangeSiteConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The prompt runs only for a close started by OK with edits pending; Cancel has
                // already cleared the flag.
                if ((m_IsNotCloseBtn == true) && (IsConfigEdited == true))
                {
                    if (CheckEditStatusAndCheck() == false)
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (IsConfigEdited == true)
                    {
                        DialogResult ret;
                        ret = W08_Confirm.Show(GTSystemSettingTool.GTI.LangFile.MENU_FILE_TERMINAL_ADD_DEL,
                                               GTSystemSettingTool.GTI.LangFile.SAVE_MSG_SITE);
                        switch (ret)
                        {
                            // Yes saves and keeps the form open if the save fails. No closes
                            // without saving. Any other answer cancels the close.
                            case DialogResult.Yes:
                                if (SaveSiteConfig() == false)
                                {
                                    e.Cancel = true;
                                }
                                break;
                            case DialogResult.No:
                                break;
                            default:
                                e.Cancel = true;
                                break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                GTSystemSettingTool.Common.Log.Write("Change Site Config Quit with Err",
                                                     GTSystemSettingTool.Common.Log.eLogType.Err,
                                                     err.ToString());

                String str = String.Format("{0}\n{1}",
                                            GTSystemSettingTool.GTI.LangFile.SYS_ERROR,
                                            GTSystemSettingTool.GTI.LangFile.QUIT_MSG);

                // If an error occurs, the user chooses whether to quit anyway; any answer but Yes
                // keeps the form open.
                using (W10_Dialog w = new W10_Dialog(str, GTButtons.YesNo))
                {
                    w.SetTitle(GTSystemSettingTool.GTI.LangFile.MENU_FILE_TERMINAL_ADD_DEL);

                    if (w.ShowDialog() != DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                }
            }
            finally
            {
                m_IsNotCloseBtn = false;
            }
            // The quit entry is logged only when the close actually goes ahead.
            if (e.Cancel == false)
            {
                GTSystemSettingTool.Common.Log.Write("Change Site Config Quit", GTSystemSettingTool.Common.Log.eLogType.StartEnd, String.Empty);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Marks this as a button-initiated close so FormClosing prompts to save pending edits.
            m_IsNotCloseBtn = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the flag first means FormClosing finds nothing to save, so the edits are
            // discarded. The Esc key reaches this handler as well, since btnCancel is the form's
            // CancelButton.
            IsConfigEdited = false;
            m_IsNotCloseBtn = true;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (CheckEditStatusAndCheck() == false)
            {
                return;
            }
            // The result is ignored because SaveSiteConfig shows its own error dialog. The form
            // stays open either way.
            SaveSiteConfig();
        }
    }
}
