using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool
{
	public partial class W07_Version
	{
		private IContainer components = null;

		private PictureBox pctCompanyLogo;

		private Label lblVersion;

		private Label lblCopyright;

		private Button btnOK;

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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(W07_Version));
			this.btnOK = new Button();
			this.lblCopyright = new Label();
			this.lblVersion = new Label();
			this.pctCompanyLogo = new PictureBox();
			((ISupportInitialize)this.pctCompanyLogo).BeginInit();
			base.SuspendLayout();
			this.btnOK.DialogResult = DialogResult.Cancel;
			this.btnOK.Location = new Point(125, 131);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(90, 25);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.lblCopyright.Location = new Point(16, 93);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new Size(308, 31);
			this.lblCopyright.TabIndex = 2;
			this.lblCopyright.Text = "Copyright (C) 2006 Northwind Co.,Ltd All right reserved";
			this.lblCopyright.TextAlign = ContentAlignment.TopCenter;
			this.lblVersion.Location = new Point(31, 70);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(278, 13);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "Ultimate GH System Version 2.2";
			this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
			this.pctCompanyLogo.BackgroundImage = (Image)componentResourceManager.GetObject("pctCompanyLogo.BackgroundImage");
			this.pctCompanyLogo.BackgroundImageLayout = ImageLayout.Center;
			this.pctCompanyLogo.Location = new Point(88, 20);
			this.pctCompanyLogo.Name = "pctCompanyLogo";
			this.pctCompanyLogo.Size = new Size(164, 38);
			this.pctCompanyLogo.TabIndex = 0;
			this.pctCompanyLogo.TabStop = false;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoSize = true;
			base.CancelButton = this.btnOK;
			base.ClientSize = new Size(340, 166);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.lblCopyright);
			base.Controls.Add(this.lblVersion);
			base.Controls.Add(this.pctCompanyLogo);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "W07_Version";
			this.Text = "Ultimate GT/GH System Setup Tool";
			((ISupportInitialize)this.pctCompanyLogo).EndInit();
			base.ResumeLayout(false);
		}
	}
}
