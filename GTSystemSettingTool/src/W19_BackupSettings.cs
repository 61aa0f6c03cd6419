/*
 * Dialog that copies the current site folder into a new named folder under the application's
 * SiteData directory and writes the new site name into the copy. btnOK_Click sizes a progress
 * dialog and hands it ProgressDialog_DoWork along with the typed name. That handler cleans the
 * name, calls CreateSiteDirectry and reports each step through the shared m_prgCount. The worker
 * leaves the final path in m_BukupPath and sets m_IsFolderNameChanged when a numeric suffix was
 * added. After the progress dialog closes, the click handler reads both to decide whether to tell
 * the user which folder name was used. The form closes after every OK attempt, whether it
 * succeeded or not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using GTSystemSettingTool.GUIControls;
using GTSystemSettingTool.Common;
using System.Xml;
namespace GTSystemSettingTool
{
    public partial class W19_BackupSettings : W00_HelpWindowBase
    {
        /// <summary>
        /// 親Node名
        /// </summary>
        private const string TMP_NAME = "BACKUP";
        /// <summary>
        /// エラーログタグ
        /// </summary>
        private const String ERR_TAG = "Site Backup Err ->";

        /// <summary>
        /// Progress dialog that runs ProgressDialog_DoWork; a new one is created for each OK click
        /// and disposed once its result is handled.
        /// </summary>
        private W12_BackgroundWorkerDialog m_ProgDialog;
        /// <summary>
        /// Running step count shared by DoWork and CreateSiteDirectry; it is reset to 0 for each
        /// run and passed to ReportProgress after each step.
        /// </summary>
        private int m_prgCount;
        /// <summary>
        /// Worker taken from the DoWork sender so that CreateSiteDirectry can report progress too.
        /// </summary>
        private BackgroundWorker m_bgWorker;
        /// <summary>
        /// Set by CreateSiteDirectry when the target folder already existed and a numeric suffix
        /// was appended.
        /// </summary>
        private Boolean m_IsFolderNameChanged;
        /// <summary>
        /// Full path of the created backup folder, stored only after CreateSiteDirectry succeeds.
        /// </summary>
        private String m_BukupPath;


        /// <summary>
        /// True when the backup failed or was cancelled; it suppresses the renamed-folder notice.
        /// </summary>
        private Boolean IsCancelClosing
        {
            get;
            set;
        }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public W19_BackupSettings()
        {
            InitializeComponent();

            // Replaces the designer's default texts with the texts of the current language.
            this.SetLanguage();
        }

        #endregion


        #region 言語更新
        /// <summary>
        /// 言語更新
        /// </summary>
        public override void SetLanguage()
        {
            #region キャプション
            // Caption joins the backup menu title with the current site name; a title T and site
            // SiteA give "T (SiteA)".
            this.Text = String.Format("{0} ({1})", GTI.LangFile.MENU_FILE_BACKUP, GTI.SiteConfig.SiteName);
            #endregion

            //ステートメント
            this.lblText.Text = GTI.LangFile.LBL_BACKUP_OPE;
            this.lblWarning.Text = GTI.LangFile.NETWORK_WARNING_SITENAME;

            //ボタンのテキスト
            this.btnOK.Text = GTI.LangFile.ID2OK;
            this.btnCancel.Text = GTI.LangFile.ID2CANCEL;
        }
        #endregion


        #region イベント
        /// <summary>
        /// Load
        /// </summary>
        private void W19_BackupSettings_Load(object sender, EventArgs e)
        {
            //標準で現在のサイト名になる
            this.txtSiteName.Text = String.Format("{0} {1}", GTI.SiteConfig.SiteName, DateTime.Now.ToString(GTICommonFunc.SetDateTimeFormat()));
            // The default text always contains at least the separating space, so it is never empty
            // and OK can start enabled.
            this.btnOK.Enabled = true;
        }

        /// <summary>
        /// Keeps OK disabled while the name is empty and cuts text longer than MaxLength, which
        /// limits typing but not text set in code, such as the Load default. Resetting Text raises
        /// this handler again, and the second pass finds the length in range. For example, a
        /// 40-character default becomes its first 32 characters with the designer's MaxLength of
        /// 32.
        /// </summary>
        private void txtSiteName_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.txtSiteName.Text))
            {
                this.btnOK.Enabled = true;
                if (this.txtSiteName.TextLength > this.txtSiteName.MaxLength)
                {
                    this.txtSiteName.Text = this.txtSiteName.Text.Substring(0, this.txtSiteName.MaxLength);
                }
            }
            else
            {
                this.btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// バックアップ
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            GTSystemSettingTool.Common.Log.Write(String.Format("<---- Backup Settings Start ---->"));

            //バックアップ名
            String backupName = this.txtSiteName.Text;

            //バックアッププログレス数
            int BUP_STEP_MAX = 12;

            try
            {
                // The bar maximum is 12 plus one per file anywhere under the site folder, because
                // CreateSiteDirectry reports once per copied file; 5 files give 17. A missing site
                // folder throws here and lands in the catch below.
                BUP_STEP_MAX += Directory.GetFiles(GTI.SiteConfig.SiteFolder, "*", SearchOption.AllDirectories).Length;

                // Reset so that a second run starts the bar from zero.
                this.m_prgCount = 0;
                //処理開始
                this.m_ProgDialog = new W12_BackgroundWorkerDialog(
                     GTI.LangFile.MENU_FILE_BACKUP,
                     new DoWorkEventHandler(this.ProgressDialog_DoWork),
                     backupName);
                //プログレスバーの上限を設定                       
                this.m_ProgDialog.setMaxmum(BUP_STEP_MAX);
                // Blocks until the progress dialog closes; its DialogResult and Error property are
                // examined below.
                DialogResult dr = this.m_ProgDialog.ShowDialog(this);
                //キャンセルでダイアログが閉じられた
                if (dr == DialogResult.Cancel)
                {
                    // Cancel and Abort are handled alike: log any captured error, show the backup
                    // error and mark the run as failed.
                    if (this.m_ProgDialog.Error != null)
                    {
                        GTSystemSettingTool.Common.Log.Write(this.m_ProgDialog.Error.ToString());
                    }
                    W09_Error.Show(GTI.LangFile.ERR_BACKUP);
                    this.IsCancelClosing = true;
                }
                // エラー
                else if (dr == DialogResult.Abort)
                {
                    if (this.m_ProgDialog.Error != null)
                    {
                        GTSystemSettingTool.Common.Log.Write(this.m_ProgDialog.Error.ToString());
                    }
                    W09_Error.Show(GTI.LangFile.ERR_BACKUP);
                    this.IsCancelClosing = true;
                }
                //バックアップ成功時
                else
                {
                    this.IsCancelClosing = false;
                }
                // Disposed once its result is handled; the flags set through DoWork are read next.
                this.m_ProgDialog.Dispose();

                // The actual folder name is shown only for a successful run with a suffix, e.g.
                // SiteA1 when SiteA already existed.
                if (!this.IsCancelClosing && this.m_IsFolderNameChanged)
                {
                    //ファイルネームが変更された
                    String msg = String.Format(GTI.LangFile.NEW_SITENAME_DUPLICATED, Path.GetFileName(this.m_BukupPath));

                    using (W10_Dialog rtn = new W10_Dialog(msg, GTButtons.OK))
                    {
                        rtn.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures outside the worker, such as counting files or building the dialog, are
                // logged and shown with the same message; IsCancelClosing is not updated here.
                GTSystemSettingTool.Common.Log.Write(String.Format("{0} Err : {1}", ERR_TAG, ex.ToString()));

                W09_Error.Show(GTI.LangFile.ERR_BACKUP);
            }

            // Logs the current site name and the name requested for the backup.
            GTSystemSettingTool.Common.Log.Write(String.Format("<---- Backup Settings End :{0} -> {1} ---->", GTI.SiteConfig.SiteName, this.txtSiteName.Text));

            // Closes in every outcome, so a retry needs the dialog to be opened again.
            this.Close();
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread with the typed name as e.Argument. Setting e.Cancel
        /// on either failure path ends the work as cancelled. The steps that CreateSiteDirectry
        /// reports fall between the two counted here.
        /// </summary>
        private void ProgressDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            // Kept in a field so that CreateSiteDirectry can call ReportProgress.
            this.m_bgWorker = (BackgroundWorker)sender;
            string s = (String)e.Argument;
            string dirName = (String)e.Argument;
            string copyDite = null;
            Boolean rtn = false;

            //ファイル名チェック
            dirName = GTICommonFunc.CreateDirectoryName(s);
            // An empty result from CreateDirectoryName stops the run before any folder is created.
            if (String.IsNullOrEmpty(dirName))
            {
                e.Cancel = true;
                return;
            }

            //0%

            this.m_prgCount++;
            this.m_bgWorker.ReportProgress(this.m_prgCount);

            //サイトデータ作成
            rtn = this.CreateSiteDirectry(dirName, out copyDite);
            // On failure the partly filled copy is deleted. copyDite is always assigned, because
            // CreateSiteDirectry sets its out value before anything can fail.
            if (!rtn)
            {
                //作成したフォルダを削除
                GTICommonFunc.DeleteSiteDirectry(copyDite);

                //失敗した時点で、バックグラウンドワーカーをキャンセル
                e.Cancel = true;
                return;
            }
            // Recorded only on success, for the renamed-folder notice.
            this.m_BukupPath = copyDite;

            //100%
            this.m_prgCount++;
            this.m_bgWorker.ReportProgress(this.m_prgCount);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// サイトデータ作成
        /// </summary>
        /// <param name="siteName"></param>
        /// <returns></returns>
        private Boolean CreateSiteDirectry(String siteName, out string copyDir)
        {
            //サイトシステムフォルダ配下のファイル
            List<String> srcDirList = new List<String>();
            List<String> fileList = new List<String>();

            // The target is APP_DATA_PATH + "SiteData" + separator + the cleaned name;
            // APP_DATA_PATH is joined by plain concatenation, so it must end with a separator.
            copyDir = Common.LangFile.APP_DATA_PATH + "SiteData" + Path.DirectorySeparatorChar + siteName;

            // Suffix counter for name clashes: if SiteA exists, SiteA1, SiteA2 and so on are
            // tried, and the first missing one is created.
            int c = 1;
            if (!Directory.Exists(copyDir))
            {
                //作成されてなければ作成
                Directory.CreateDirectory(copyDir);
            }
            else
            {
                //ディレクトリ名がかぶっているときは、最後に数字を足して対応する
                while (Directory.Exists(copyDir + c.ToString()))
                {
                    c++;
                }
                copyDir = copyDir + c.ToString();
                Directory.CreateDirectory(copyDir);

                // Read by btnOK_Click to show the final folder name.
                this.m_IsFolderNameChanged = true;
            }

            this.m_prgCount++;
            // One step for creating the target folder.
            this.m_bgWorker.ReportProgress(this.m_prgCount);

            //サイトデータフォルダのファイルをコピー
            try
            {
                //バックアップ
                srcDirList.AddRange(Directory.GetDirectories(GTI.SiteConfig.SiteFolder, "*", SearchOption.AllDirectories));
                // The root is added after its subfolders so that its own files are copied too;
                // GetDirectories lists only descendants.
                srcDirList.Add(GTI.SiteConfig.SiteFolder);

                //バックアップを行う
                foreach (string tmpSrcDir in srcDirList)
                {
                    fileList.Clear();
                    // Only the files directly in this directory; each subfolder gets its own pass
                    // from the list.
                    fileList.AddRange(Directory.GetFiles(tmpSrcDir));

                    //作成フォルダ
                    string copyto = tmpSrcDir.Replace(GTI.SiteConfig.SiteFolder, copyDir);

                    //作成
                    if (!Directory.Exists(copyto))
                    {
                        // copyto mirrors the source directory by swapping the site folder prefix
                        // for copyDir, so SiteFolder\img becomes copyDir\img.
                        Directory.CreateDirectory(copyto);
                    }

                    foreach (string tmpSrcFile in fileList)
                    {
                        // Overwrites any same-named file, then counts one step per file, matching
                        // the per-file part of the maximum set in btnOK_Click.
                        System.IO.File.Copy(tmpSrcFile, (Path.Combine(copyto, Path.GetFileName(tmpSrcFile))), true);
                        //進行状況を更新
                        this.m_prgCount++;
                        this.m_bgWorker.ReportProgress(this.m_prgCount);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any copy failure returns false, and DoWork then deletes the folder.
                Log.Write(ERR_TAG + ex.ToString());
                return false;
            }

            //サイト名書換え
            try
            {
                // GTICommonFunc edits the copy with the new name first; a false result aborts the
                // backup.
                if (!GTICommonFunc.EditSitNameOfGtnFiles(copyDir, siteName))
                {
                    return false;
                }

                //site.xml
                //サイト名書換え
                string siteFilePath = Path.Combine(copyDir, "site.xml");
                if (File.Exists(siteFilePath))
                {
                    try
                    {
                        XmlDocument wkXML = new XmlDocument();
                        // With no resolver, Load does not fetch external DTDs or entities
                        // referenced by the file.
                        wkXML.XmlResolver = null;
                        wkXML.Load(siteFilePath);

                        // If site.xml has no SITE root with a sitename attribute, wkNode is null
                        // and the assignment throws, which the catch below treats as failure.
                        XmlNode wkNode = wkXML.SelectSingleNode("SITE/@sitename");
                        wkNode.Value = siteName;

                        wkXML.Save(siteFilePath);
                    }
                    catch (Exception ex)
                    {
                        //サイトシステムファイルの中身が書き換えられないなら失敗
                        Log.Write(String.Format("{0} Edit Err :  site.xml", ERR_TAG), Log.eLogType.Err, ex.ToString());
                        return false;
                    }
                }
                else
                {
                    // File Not Found!
                    Log.Write(String.Format("{0} File Not Found : site.xml", ERR_TAG), Log.eLogType.Err, string.Empty);
                    // A copy without site.xml counts as a failed backup.
                    return false;
                }

                // Ten steps for the rename stage.
                this.m_prgCount += 10;
                this.m_bgWorker.ReportProgress(this.m_prgCount);
            }
            catch (Exception ex)
            {
                Log.Write(ERR_TAG + ex.ToString());
                return false;
            }

            // Blocks the worker thread for one second before reporting success.
            System.Threading.Thread.Sleep(1000);

            return true;
        }

        #endregion
    }
}
