/*
 * Lets the user change the site name and applies it by renaming the site folder on disk. Each time
 * the page becomes visible it clears the edited flag, reloads label text and shows the stored
 * name; typing compares the text with the stored name to set the edited flag. FixedSiteConfg turns
 * the text into a folder name, moves the current site folder next to itself under that name
 * (adding a number when taken), then updates the site config and the Gtn files. Its finally block
 * warns about any numbered rename and logs the old and new paths.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using GTSystemSettingTool.Common;

namespace GTSystemSettingTool.ChangeSiteConfig
{
    [ToolboxItem(false)]
    public partial class CS04_SiteName : CS00_ChangeSiteConfigBase
    {
        /// <summary>
        /// Set by FixedSiteConfg when a number was appended to the folder name; its finally block
        /// reads it for the warning dialog and then clears it.
        /// </summary>
        private bool m_IsFolderNameChanged = false;

        public CS04_SiteName()
        {
            InitializeComponent();
            m_IsFolderNameChanged = false;
        }

        protected override void SetLanguage()
        {
            this.lblNameWarning.Text = GTI.LangFile.NETWORK_WARNING_SITENAME;
        }

        protected override void RefreshDispData()
        {
            this.txtSiteName.Text = GTI.SiteConfig.SiteName;
        }

        private void CS04_SiteName_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Cleared before the reload because an empty stored name makes the reload's
                // TextChanged return early, which would leave a flag from a previous visit in
                // place.
                FrmMain_ChangeSiteConfig.SetIsConfigEdited(false);
                this.SetLanguage();
                this.RefreshDispData();
            }
        }

        /// <summary>
        /// サイト名
        /// </summary>
        private void txtSiteName_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box leaves the edited flag as it was; the Validated handler puts the
            // stored name back.
            if (string.IsNullOrEmpty(this.txtSiteName.Text))
            {
                return;
            }
            // MaxLength only limits typing, so text set from code can be longer; cutting it to 32
            // raises TextChanged again, and that second pass does the comparison.
            if (this.txtSiteName.TextLength > this.txtSiteName.MaxLength)
            {
                this.txtSiteName.Text = this.txtSiteName.Text.Substring(0, this.txtSiteName.MaxLength);
            }
            // String.Equals is ordinal and case-sensitive, so "abc" against a stored "ABC" marks
            // the page edited.
            if (GTI.SiteConfig.SiteName.Equals(this.txtSiteName.Text))
            {
                FrmMain_ChangeSiteConfig.SetIsConfigEdited(false);
            }
            else
            {
                FrmMain_ChangeSiteConfig.SetIsConfigEdited(true);
            }
        }

        /// <summary>
        /// Returns false when the derived folder name is empty or whitespace, or when any step
        /// throws; otherwise true.
        /// </summary>
        public override bool FixedSiteConfg()
        {
            string OldSiteFullPath = string.Empty;
            string NewSiteFullPath = string.Empty;
            string NewSiteFolderName = string.Empty;
            try
            {
                //--------------------
                //変更フォルダ名作成
                //--------------------
                NewSiteFolderName = GTICommonFunc.CreateDirectoryName(this.txtSiteName.Text);

                //--------------------
                //変更後のサイトのパスの設定
                //--------------------
                if (!string.IsNullOrEmpty(Path.GetFileName(NewSiteFolderName)) && !string.IsNullOrWhiteSpace(Path.GetFileName(NewSiteFolderName)))
                {
                    // The parent of the current site folder, so the renamed folder stays in the
                    // same directory.
                    OldSiteFullPath = Path.GetDirectoryName(GTI.SiteConfig.SiteFolder);
                    NewSiteFullPath = Path.Combine(OldSiteFullPath, NewSiteFolderName);
                    if (Directory.Exists(NewSiteFullPath))
                    {
                        // The number is appended with no separator: if "SITE" and "SITE1" exist,
                        // the loop stops at 2 and the path becomes "SITE2".
                        int DupRenameIndex = 1;
                        while (Directory.Exists(NewSiteFullPath + DupRenameIndex.ToString()))
                        {
                            DupRenameIndex++;
                        }
                        NewSiteFullPath = NewSiteFullPath + DupRenameIndex.ToString();
                        m_IsFolderNameChanged = true;
                    }
                    //サイトのフォルダ名の変更
                    Directory.Move(GTI.SiteConfig.SiteFolder, NewSiteFullPath);

                    //サイト設定の変更
                    GTI.SiteConfig.SetSitePathAndName(NewSiteFullPath, this.txtSiteName.Text);

                    //--------------------
                    //系統図設定ファイルの変更
                    //--------------------
                    Cursor.Current = Cursors.WaitCursor;
                    // Receives the raw site name text, not the derived folder name.
                    GTICommonFunc.EditSitNameOfGtnFiles(NewSiteFullPath, this.txtSiteName.Text);
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The error is only logged; the finally block still runs before false is returned.
                Common.Log.Write("Site Directory Move Err", Log.eLogType.Err, ex.ToString());
                return false;
            }
            finally
            {
                if (m_IsFolderNameChanged)
                {
                    // Reads the folder name back from SiteFolder, which SetSitePathAndName has
                    // updated to the numbered path.
                    string dispMsg = string.Format(GTI.LangFile.NEW_SITENAME_DUPLICATED, Path.GetFileName(GTI.SiteConfig.SiteFolder));
                    using (var messageForm = new W10_Dialog(dispMsg, GTButtons.OK))
                    {
                        messageForm.ShowDialog();
                    }
                }
                m_IsFolderNameChanged = false;
                // Logged on every exit, including the false returns, where NewSiteFullPath may
                // still be empty.
                Common.Log.Write(string.Format("Befor Path -> {0} \n After Path {1}",
                                    GTI.SiteConfig.SiteFolder,
                                    NewSiteFullPath));
            }
            return true;
        }


        private void txtSiteName_Validated(object sender, EventArgs e)
        {
            // Mono validates every control of the window when it closes, hidden pages too, so only
            // the shown page puts the stored name back (else the other pages' edits are unmarked).
            if(this.Visible && string.IsNullOrEmpty(this.txtSiteName.Text))
            {
                this.txtSiteName.Text = GTI.SiteConfig.SiteName;
            }
        }
    }
}
