using System;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool
{
    /// <summary>
    /// The start window: the user chooses to create a new site or to edit an existing one.
    /// IsNewSite tells which after ShowDialog returns OK; Cancel quits the tool.
    /// </summary>
    public class S00_AppInit : W00_HelpWindowBase
    {
        /// <summary>Kind of an MCX in a multi-building site (SiteConfig.eMCXKind order).</summary>
        public enum TerminalKind
        {
            /// <summary>
            /// GetMcxConfigList stores these as integers, so Residence is 0 and Central 1.
            /// Reordering them changes the stored kind.
            /// </summary>
            Residence,
            Central
        }

        private Label lblText;
        private RadioButton radioNewSite;
        private RadioButton radioSelectSite;
        private Button btnOK;
        private Button btnCancel;

        public S00_AppInit()
        {
            InitializeComponent();
            SetLanguage();
        }

        /// <summary>True when the user chose to create a new site.</summary>
        public bool IsNewSite
        {
            // radioSelectSite starts checked, so pressing OK without a change opens an existing
            // site.
            get { return this.radioNewSite.Checked; }
        }

        public override void SetLanguage()
        {
            this.Text = GTI.LangFile.SYS_TITLE_SHORT;
            this.lblText.Text = GTI.LangFile.LBL_START_OPE;
            this.radioNewSite.Text = GTI.LangFile.LBL_NEW_SITE;
            this.radioSelectSite.Text = GTI.LangFile.LBL_SELECT_SITE;
            this.btnOK.Text = GTI.LangFile.ID2OK;
            this.btnCancel.Text = GTI.LangFile.ID2CANCEL;
        }

        /// <summary>
        /// Both buttons carry a DialogResult, so either click closes the dialog without a Click
        /// handler. Enter and Escape reach them through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new Label();
            this.radioNewSite = new RadioButton();
            this.radioSelectSite = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblText.Location = new Point(20, 15);
            this.lblText.Size = new Size(300, 20);
            this.radioSelectSite.Location = new Point(40, 45);
            this.radioSelectSite.Size = new Size(280, 22);
            this.radioSelectSite.Name = "radioSelectSite";
            this.radioSelectSite.Checked = true;
            this.radioNewSite.Location = new Point(40, 72);
            this.radioNewSite.Size = new Size(280, 22);
            this.radioNewSite.Name = "radioNewSite";
            this.btnOK.Location = new Point(85, 110);
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new Point(175, 110);
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 150);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.radioSelectSite);
            this.Controls.Add(this.radioNewSite);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "S00_AppInit";
            this.ResumeLayout(false);
        }
    }
}
