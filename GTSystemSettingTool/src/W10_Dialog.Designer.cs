using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool
{
	public partial class W10_Dialog
	{
		private IContainer components = null;

		private Label lblText;

		private Button btnOK;

		private Button btnCancel;

		private Button btnYes;

		private Button btnNo;

		private Button btnYes2;

		private Button btnNo2;

		private Button btnCancel2;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(W10_Dialog));
			this.lblText = new Label();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.btnYes = new Button();
			this.btnNo = new Button();
			this.btnYes2 = new Button();
			this.btnNo2 = new Button();
			this.btnCancel2 = new Button();
			base.SuspendLayout();
			this.lblText.Location = new Point(15, 14);
			this.lblText.Name = "lblText";
			this.lblText.Size = new Size(308, 62);
			this.lblText.TabIndex = 0;
			this.lblText.Text = "データ転送成功です";
			this.lblText.TextAlign = ContentAlignment.MiddleCenter;
			this.lblText.UseMnemonic = false;
			this.btnOK.Location = new Point(51, 67);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Visible = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(213, 67);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnYes.Location = new Point(51, 99);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new Size(75, 23);
			this.btnYes.TabIndex = 6;
			this.btnYes.Text = "Yes";
			this.btnYes.UseVisualStyleBackColor = true;
			this.btnYes.Visible = false;
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			this.btnNo.Location = new Point(213, 99);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new Size(75, 23);
			this.btnNo.TabIndex = 7;
			this.btnNo.Text = "No";
			this.btnNo.UseVisualStyleBackColor = true;
			this.btnNo.Visible = false;
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			this.btnYes2.Location = new Point(17, 88);
			this.btnYes2.Name = "btnYes2";
			this.btnYes2.Size = new Size(75, 23);
			this.btnYes2.TabIndex = 8;
			this.btnYes2.Text = "Yes";
			this.btnYes2.UseVisualStyleBackColor = true;
			this.btnYes2.Visible = false;
			this.btnYes2.Click += new System.EventHandler(this.btnYes2_Click);
			this.btnNo2.Location = new Point(132, 88);
			this.btnNo2.Name = "btnNo2";
			this.btnNo2.Size = new Size(75, 23);
			this.btnNo2.TabIndex = 8;
			this.btnNo2.Text = "No";
			this.btnNo2.UseVisualStyleBackColor = true;
			this.btnNo2.Visible = false;
			this.btnNo2.Click += new System.EventHandler(this.btnNo2_Click);
			this.btnCancel2.Location = new Point(243, 88);
			this.btnCancel2.Name = "btnCancel2";
			this.btnCancel2.Size = new Size(75, 23);
			this.btnCancel2.TabIndex = 8;
			this.btnCancel2.Text = "Cancel";
			this.btnCancel2.UseVisualStyleBackColor = true;
			this.btnCancel2.Visible = false;
			this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoSize = true;
			base.ClientSize = new Size(340, 134);
			base.Controls.Add(this.btnCancel2);
			base.Controls.Add(this.btnNo2);
			base.Controls.Add(this.btnYes2);
			base.Controls.Add(this.btnNo);
			base.Controls.Add(this.btnYes);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.lblText);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.Name = "W10_Dialog";
			this.Text = "GT システム";
			base.Load += new System.EventHandler(this.W10_Dialog_Load);
			base.KeyDown += new KeyEventHandler(this.W10_Dialog_KeyDown);
			base.ResumeLayout(false);
		}
	}
}
