/*
 * Serves as the program's message box: a label plus seven hidden buttons, of which the constructor
 * reveals one set chosen by a GTButtons value. SetButtons stores that choice in m_bottons, and the
 * Load and KeyDown handlers read it later to reposition buttons and to pick the Escape result.
 * SetLanguage runs after SetButtons, and the title-taking constructor sets the caption last so
 * SetLanguage does not replace it. Each button handler sets a DialogResult and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool
{
	public partial class W10_Dialog : W00_HelpWindowBase
	{
		/// <summary>
		/// Layout chosen at construction; the Load and KeyDown handlers depend on it.
		/// </summary>
		private GTButtons m_bottons;

		private const int LOCATE_Y = 99;

		private const int LOCATE_X1 = 51;

		private const int LOCATE_X2 = 213;

		public W10_Dialog(string message, GTButtons buttons)
		{
			this.InitializeComponent();
			this.lblText.Text = message;
			this.SetButtons(buttons);
			this.SetLanguage();
		}

		public W10_Dialog(string title, string message, GTButtons buttons)
		{
			this.InitializeComponent();
			this.lblText.Text = message;
			this.SetButtons(buttons);
			this.SetLanguage();
			// Must follow SetLanguage, which would otherwise overwrite the caption; doubled
			// ampersands are shown as one.
			this.Text = title.Replace("&&", "&");
		}

		public override void SetLanguage()
		{
			// With no language file loaded, English captions and an empty title are used.
			if (GTI.LangFile.IsLoaded)
			{
				this.Text = GTI.LangFile.SYS_TITLE_SHORT;
				this.btnOK.Text = GTI.LangFile.ID2OK;
				this.btnCancel.Text = GTI.LangFile.ID2CANCEL;
				this.btnYes.Text = GTI.LangFile.IDYES;
				this.btnNo.Text = GTI.LangFile.IDNO;
				this.btnYes2.Text = GTI.LangFile.IDYES;
				this.btnNo2.Text = GTI.LangFile.IDNO;
				this.btnCancel2.Text = GTI.LangFile.ID2CANCEL;
			}
			else
			{
				this.Text = "";
				this.btnOK.Text = "OK";
				this.btnCancel.Text = "Cancel";
				this.btnYes.Text = "Yes";
				this.btnNo.Text = "No";
				this.btnYes2.Text = "Yes";
				this.btnNo2.Text = "No";
				this.btnCancel2.Text = "Cancel";
			}
		}

		private void SetButtons(GTButtons buttons)
		{
			this.m_bottons = buttons;
			GTButtons gTButton = buttons;
			switch (gTButton)
			{
				case GTButtons.OK:
				{
					this.btnOK.Visible = true;
					// Centres OK horizontally: for a form 356 wide and a 75-wide button, x = (356
					// - 75 - 2) / 2 = 139.
					this.btnOK.Location = new Point((base.Width - this.btnOK.Width - 2) / 2, 99);
					return;
				}
				case GTButtons.OKCancel:
				{
					this.btnOK.Visible = true;
					this.btnCancel.Visible = true;
					this.btnOK.Location = new Point(51, 99);
					this.btnCancel.Location = new Point(213, 99);
					return;
				}
				case GTButtons.YesNo:
				{
					this.btnYes.Visible = true;
					this.btnNo.Visible = true;
					this.btnYes.Location = new Point(51, 99);
					this.btnNo.Location = new Point(213, 99);
					return;
				}
				case GTButtons.YesNoCancel:
				{
					// This set keeps the positions the designer gave it, and the Load handler does
					// not move it either.
					this.btnYes2.Visible = true;
					this.btnNo2.Visible = true;
					this.btnCancel2.Visible = true;
					base.ActiveControl = this.lblText;
					return;
				}
				// Any other value leaves every button hidden.
				default:
				{
					return;
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void btnYes_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		private void btnNo_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		/// <summary>
		/// Repositions buttons from the size the form has when it loads, replacing the SetButtons
		/// positions; btnOK's size is used for every button, as all are 75 by 23 in the layout.
		/// Example with a 356 by 173 form: point[0] = (139, 100), point[1] = ((178 - 75 - 2) / 2 =
		/// 50, 100), point[2] = (228, 100).
		/// </summary>
		private void W10_Dialog_Load(object sender, EventArgs e)
		{
			Point[] point = new Point[3];
			point[0] = new Point((base.Width - this.btnOK.Width - 2) / 2, base.Height - this.btnOK.Height - 50);
			point[1] = new Point((base.Width / 2 - this.btnOK.Width - 2) / 2, base.Height - this.btnOK.Height - 50);
			// Point is a struct, so point[2] is an independent copy of point[1], shifted right by
			// half the form width to mirror the left button into the right half.
			point[2] = point[1];
			point[2].Offset(base.Width / 2, 0);
			if (this.m_bottons == GTButtons.OKCancel)
			{
				this.btnOK.Location = point[1];
				this.btnCancel.Location = point[2];
				return;
			}
			if (this.m_bottons == GTButtons.YesNo)
			{
				this.btnYes.Location = point[1];
				this.btnNo.Location = point[2];
				return;
			}
			if (this.m_bottons == GTButtons.OK)
			{
				this.btnOK.Location = point[0];
			}
		}

		private void btnYes2_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		private void btnNo2_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		private void btnCancel2_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Retitles after construction with the same ampersand handling as the constructor.
		/// </summary>
		public void SetTitle(string title)
		{
			this.Text = title.Replace("&&", "&");
		}

		private void W10_Dialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Escape answers OK for an OK-only box and Cancel for every other layout.
				if (this.m_bottons == GTButtons.OK)
				{
					this.DialogResult = DialogResult.OK;
				}
				else if (this.m_bottons == GTButtons.YesNo)
				{
					this.DialogResult = DialogResult.Cancel;
				}
				else
				{
					this.DialogResult = DialogResult.Cancel;
				}
				this.Close();
			}
		}
	}
}
