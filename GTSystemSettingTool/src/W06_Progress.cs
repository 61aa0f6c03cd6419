using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using static GTSystemSettingTool.CommCommon;

namespace GTSystemSettingTool
{
    /// <summary>
    /// Progress of a transfer with a unit. The transfer runs on a worker thread while this window
    /// is shown modally; the worker waits for ShownEvent, pushes counts through CountUp and closes
    /// the window when it ends. The cancel button, when shown, ends ShowDialog with Cancel.
    /// </summary>
    public class W06_Progress : W00_HelpWindowBase
    {
        protected override CreateParams CreateParams
        {
            get
            {
                // No close button: the window closes when the transfer ends.
                const int CP_NOCLOSE_BUTTON = 0x200;
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        private ProgressBar progressBar1;
        private Label lblMessage;
        private Button btnCancel;
        private eSendType m_SendType = eSendType.None;

        /// <summary>Set once the window is on screen, so a worker can wait for it.</summary>
        public ManualResetEvent ShownEvent { get; private set; }

        public W06_Progress()
        {
            InitializeComponent();
            this.ShownEvent = new ManualResetEvent(false);
            this.Shown += (s, e) => this.ShownEvent.Set();
            this.IsShowCancelButton = false;
            SetLanguage();
        }

        public W06_Progress(eSendType sendType)
            : this()
        {
            SetSendType(sendType);
        }

        /// <summary>Shows or hides the cancel button.</summary>
        public bool IsShowCancelButton
        {
            set { this.btnCancel.Visible = value; }
        }

        /// <summary>Chooses the window's texts for the kind of transfer.</summary>
        public void SetSendType(eSendType sendType)
        {
            m_SendType = sendType;
            SetLanguage();
        }

        public override void SetLanguage()
        {
            switch (m_SendType)
            {
                case eSendType.Upload:
                    this.Text = GTI.LangFile.EXPORT_TITLE;
                    break;
                case eSendType.DownLoad:
                    this.Text = GTI.LangFile.IMPORT_TITLE;
                    break;
                default:
                    this.Text = GTI.LangFile.SYS_TITLE_SHORT;
                    break;
            }
            this.lblMessage.Text = GTI.LangFile.COMU_CONNECTING;
            this.btnCancel.Text = GTI.LangFile.ID2CANCEL;
        }

        /// <summary>
        /// Moves the bar to count, clamped into its range.
        /// </summary>
        public void CountUp(int count)
        {
            if (count < this.progressBar1.Minimum)
            {
                count = this.progressBar1.Minimum;
            }
            if (count > this.progressBar1.Maximum)
            {
                count = this.progressBar1.Maximum;
            }
            this.progressBar1.Value = count;
            this.Refresh();
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.lblMessage = new Label();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(15, 15);
            this.lblMessage.Size = new Size(302, 25);
            this.progressBar1.Location = new Point(15, 45);
            this.progressBar1.Size = new Size(302, 23);
            this.progressBar1.Maximum = 100;
            this.btnCancel.Location = new Point(122, 78);
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(334, 112);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "W06_Progress";
            this.ResumeLayout(false);
        }
    }
}
