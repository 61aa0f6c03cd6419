using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool
{
    /// <summary>
    /// Runs a long job (creating or backing up a site) on a BackgroundWorker while showing its
    /// progress. ShowDialog returns OK when the job ends, Cancel when it set e.Cancel, and Abort
    /// when it threw; Error then holds the exception.
    /// </summary>
    public class W12_BackgroundWorkerDialog : W00_HelpWindowBase
    {
        private ProgressBar progressBar1;
        private BackgroundWorker m_Worker;
        private readonly object m_Argument;

        public W12_BackgroundWorkerDialog(string title, DoWorkEventHandler doWork, object argument)
        {
            InitializeComponent();
            this.Text = title.Replace("&&", "&");
            m_Argument = argument;
            m_Worker = new BackgroundWorker();
            m_Worker.WorkerReportsProgress = true;
            m_Worker.DoWork += doWork;
            m_Worker.ProgressChanged += Worker_ProgressChanged;
            m_Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            this.Shown += (s, e) => m_Worker.RunWorkerAsync(m_Argument);
        }

        /// <summary>The exception the job ended with, or null.</summary>
        public Exception Error { get; private set; }

        /// <summary>Sets the count the job reports at its end.</summary>
        public void setMaxmum(int max)
        {
            this.progressBar1.Maximum = max;
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = Math.Min(Math.Max(e.ProgressPercentage, 0), this.progressBar1.Maximum);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.Error = e.Error;
                this.DialogResult = DialogResult.Abort;
            }
            else if (e.Cancelled)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The window stays until the job has ended.
            if (m_Worker.IsBusy)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.progressBar1.Location = new Point(15, 30);
            this.progressBar1.Size = new Size(302, 23);
            this.ClientSize = new Size(334, 83);
            this.Controls.Add(this.progressBar1);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "W12_BackgroundWorkerDialog";
            this.ResumeLayout(false);
        }
    }
}
