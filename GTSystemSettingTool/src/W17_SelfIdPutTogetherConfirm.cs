/*
 * Asks the user a question and returns the answer through DialogResult plus two flags. The
 * constructor shows the given message and calls SetButtons, which makes one of five button panels
 * visible and hides the rest. SetLanguage then replaces the button captions and the title but
 * leaves the message alone. Click handlers set DialogResult, and the target and download choices
 * also set MergeToTarget1 or MergeToDownLoad, so the caller should read a flag only after the
 * matching panel was used.
 */
using System;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    public partial class W17_SelfIdPutTogetherConfirm : W00_HelpWindowBase
    {
        #region //ボタン種類指定列挙

        /// <summary>
        /// ボタン種類指定列挙
        /// </summary>
        public enum eBtnType
        {
            /// <summary>
            /// Each value selects one panel in SetButtons: the two merge targets with No and
            /// Cancel, OK alone, Yes/No/Cancel, Yes/No, or downloaded data versus unit data.
            /// </summary>
            CmSingles,
            OkOnly,
            YesNoCancel,
            YesNo,
            DownloadSlect
        }
        #endregion
        /// <summary>
        /// True only after the target 1 button. Target 2 sets it false, and other buttons leave it
        /// at its prior value, false by default.
        /// </summary>
        public bool MergeToTarget1 { get; set; }

        /// <summary>
        /// True after the downloaded data button and false after the unit data button; no other
        /// button changes it.
        /// </summary>
        public bool MergeToDownLoad { get; set; }
        #region //コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public W17_SelfIdPutTogetherConfirm(string message, eBtnType btns)
        {
            InitializeComponent();
            this.lblText.Text = message;
            SetButtons(btns);

            // 言語設定
            SetLanguage();
        }

        #endregion

        #region //言語設定
        /// <summary>
        /// 言語ファイル読み込み
        /// </summary>
        public override void SetLanguage()
        {
            //MessageBoxは文字列にて指定されているタイトル以外は言語変更無効
            this.Text = GTI.LangFile.SYS_TITLE;

            this.btnTarget1_Single.Text = GTI.LangFile.COMPARE_MERGE_TARGET1;
            this.btnTarget2_Single.Text = GTI.LangFile.COMPARE_MERGE_TARGET2;
            this.btnDownloadData.Text = GTI.LangFile.BTN_SELFID_COMPARETE_DOWNLOAD;
            this.btnUnitData.Text = GTI.LangFile.BTN_SELFID_COMPARETE_UNITDATA;
            this.btnYes.Text = GTI.LangFile.IDYES;
            this.btnNo.Text = GTI.LangFile.IDNO;
            this.btnNo_Single.Text = GTI.LangFile.COMPARE_MERGE_NOTMERGE;
            this.btnCancel.Text = GTI.LangFile.ID2CANCEL;
            this.btnCancel_Single.Text = GTI.LangFile.ID2CANCEL;
            this.btnOK_Multi.Text = GTI.LangFile.ID2OK;
        }

        /// <summary>
        /// ボタン配置指定
        /// </summary>
        /// <param name="btns">ボタン種類</param>
        public void SetButtons(eBtnType btns)
        {
            // Any value outside the five leaves every panel as the designer set it, all hidden.
            switch (btns)
            {
                case eBtnType.CmSingles:
                    this.CmSingles.Visible = true;
                    this.panelYesNoCancel.Visible = false;
                    this.panelOkOnly.Visible = false;
                    this.panelYesNo.Visible = false;
                    this.panelSelect_Download.Visible = false;
                    break;
                case eBtnType.OkOnly:
                    this.panelOkOnly.Visible = true;
                    this.CmSingles.Visible = false;
                    this.panelYesNoCancel.Visible = false;
                    this.panelYesNo.Visible = false;
                    this.panelSelect_Download.Visible = false;
                    break;
                case eBtnType.YesNo:
                    this.panelYesNo.Visible = true;
                    this.CmSingles.Visible = false;
                    this.panelYesNoCancel.Visible = false;
                    this.panelOkOnly.Visible = false;
                    this.panelSelect_Download.Visible = false;
                    break;
                case eBtnType.DownloadSlect:
                    this.panelSelect_Download.Visible = true;
                    this.CmSingles.Visible = false;
                    this.panelYesNoCancel.Visible = false;
                    this.panelOkOnly.Visible = false;
                    this.panelYesNo.Visible = false;
                    break;
                case eBtnType.YesNoCancel:
                    this.panelYesNoCancel.Visible = true;
                    this.CmSingles.Visible = false;
                    this.panelOkOnly.Visible = false;
                    this.panelYesNo.Visible = false;
                    this.panelSelect_Download.Visible = false;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region //イベント

        /// <summary>
        /// OKボタン押下処理
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The Yes button of the Yes/No/Cancel panel also lands here, so that panel answers Yes
            // with DialogResult.OK, not DialogResult.Yes.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Noボタン押下処理
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            // Shared by the No buttons of the merge-target and Yes/No/Cancel panels.
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// キャンセルボタン押下処理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnTarget1_Single_Click(object sender, EventArgs e)
        {
            // Both target buttons return OK, and only MergeToTarget1 tells them apart.
            DialogResult = DialogResult.OK;
            MergeToTarget1 = true;
            Close();
        }

        private void btnTarget2_Single_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            MergeToTarget1 = false;
            Close();
        }

        private void btnDownloadData_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog ends the dialog, which is how
            // the download-panel handlers close without calling Close.
            DialogResult = DialogResult.OK;
            MergeToDownLoad = true;
        }

        private void btnUnitData_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            MergeToDownLoad = false;
        }

        private void btnYes_Download_Click(object sender, EventArgs e)
        {
            // The Yes/No panel returns DialogResult.Yes here, unlike the Yes button handled by
            // btnOK_Click.
            DialogResult = DialogResult.Yes;
        }

        private void btnNo_Download_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void W17_SelfIdPutTogetherConfirm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Each time the dialog is shown, ActiveControl is pointed at the message label
                // rather than one of the buttons.
                this.ActiveControl = lblText;
            }
        }
        #endregion
    }
}
