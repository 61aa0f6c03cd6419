namespace GTSystemSettingTool.GUIControls
{
    public partial class GTCMAllCopy
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnToRight;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button btnToLeft;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnToRight = new System.Windows.Forms.Button();
            this.lblText = new System.Windows.Forms.Label();
            this.btnToLeft = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnToRight
            // 
            this.btnToRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnToRight.Location = new System.Drawing.Point(263, 0);
            this.btnToRight.Name = "btnToRight";
            this.btnToRight.Size = new System.Drawing.Size(54, 26);
            this.btnToRight.TabIndex = 0;
            this.btnToRight.Text = ">>";
            this.btnToRight.UseVisualStyleBackColor = true;
            // 
            // lblText
            // 
            this.lblText.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblText.Location = new System.Drawing.Point(54, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(209, 26);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "全てコピーする";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnToLeft
            // 
            this.btnToLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnToLeft.Location = new System.Drawing.Point(0, 0);
            this.btnToLeft.Name = "btnToLeft";
            this.btnToLeft.Size = new System.Drawing.Size(54, 26);
            this.btnToLeft.TabIndex = 2;
            this.btnToLeft.Text = "<<";
            this.btnToLeft.UseVisualStyleBackColor = true;
            // 
            // GTCMAllCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnToLeft);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnToRight);
            this.Name = "GTCMAllCopy";
            this.Size = new System.Drawing.Size(317, 26);
            this.ResumeLayout(false);
        }
    }
}
