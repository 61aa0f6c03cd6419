using System;
using System.Drawing;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// Asks for the unit's PIN code (the manager's or the contractor's, by the edit authority)
    /// before a transfer. OK hands the entered code on through Password.
    /// </summary>
    public class W05_Auth : W00_HelpWindowBase
    {
        private Label lblTitle;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public W05_Auth()
        {
            InitializeComponent();
            SetLanguage();
        }

        /// <summary>The code entered.</summary>
        public string Password
        {
            // Returns the text exactly as typed and checks nothing; MaxLength limits typing to
            // five characters.
            get { return this.txtPassword.Text; }
        }

        public override void SetLanguage()
        {
            this.Text = GTI.LangFile.SYS_TITLE_SHORT;
            // A null Authorized falls back to the manager's title instead of throwing.
            this.lblTitle.Text = (GTI.Authorized != null && GTI.Authorized.Authority == Authorized.eEditAuthority.CONTRACTOR) ?
                GTI.LangFile.UNITCODE_CONTRACTOR_TITLE : GTI.LangFile.UNITCODE_TITLE;
            this.btnOK.Text = GTI.LangFile.ID2OK;
            this.btnCancel.Text = GTI.LangFile.ID2CANCEL;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Size = new Size(316, 30);
            this.txtPassword.Location = new Point(12, 48);
            this.txtPassword.Size = new Size(316, 19);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.MaxLength = 5;
            this.txtPassword.Name = "txtPassword";
            this.btnOK.Location = new Point(72, 82);
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new Point(178, 82);
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 120);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "W05_Auth";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
