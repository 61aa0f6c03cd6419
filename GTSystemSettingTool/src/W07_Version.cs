using System;
using System.Windows.Forms;

namespace GTSystemSettingTool
{
	public partial class W07_Version : W00_HelpWindowBase
	{
		public W07_Version()
		{
			this.InitializeComponent();
			this.SetLanguage();
		}

		public override void SetLanguage()
		{
			this.Text = GTI.LangFile.SYS_TITLE_SHORT;
			this.lblVersion.Text = GTI.LangFile.HELP_TITLE1;
			this.lblCopyright.Text = GTI.LangFile.HELP_TITLE2;
			this.btnOK.Text = GTI.LangFile.ID2OK;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Set in the handler so a click returns OK instead of the Cancel the button's designer
			// setting gives; Escape still returns Cancel.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
