namespace GTSystemSettingTool.ChangeSiteConfig
{
    partial class CS04_SiteName
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblNameWarning = new System.Windows.Forms.Label();
            this.txtSiteName = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.SuspendLayout();
            // 
            // lblNameWarning
            // 
            this.lblNameWarning.Location = new System.Drawing.Point(46, 73);
            this.lblNameWarning.Name = "lblNameWarning";
            this.lblNameWarning.Size = new System.Drawing.Size(760, 44);
            this.lblNameWarning.TabIndex = 9;
            this.lblNameWarning.Text = "サイト名：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@、#、&、欧州特殊文字） A-Z Capitals only";
            // 
            // txtSiteName
            // 
            this.txtSiteName.InputType = GTSystemSettingTool.GUIControls.eInputType.SiteName;
            this.txtSiteName.Location = new System.Drawing.Point(37, 44);
            this.txtSiteName.MaxLength = 32;
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.Size = new System.Drawing.Size(485, 19);
            this.txtSiteName.TabIndex = 8;
            this.txtSiteName.TextChanged += new System.EventHandler(this.txtSiteName_TextChanged);
            this.txtSiteName.Validated += new System.EventHandler(this.txtSiteName_Validated);
            // 
            // CS04_SiteName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNameWarning);
            this.Controls.Add(this.txtSiteName);
            this.Name = "CS04_SiteName";
            this.VisibleChanged += new System.EventHandler(this.CS04_SiteName_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNameWarning;
        private GTSystemSettingTool.GUIControls.GTTextBox txtSiteName;
    }
}
