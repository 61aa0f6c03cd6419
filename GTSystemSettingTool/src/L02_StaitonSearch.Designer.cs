namespace GTSystemSettingTool
{
    partial class L02_StaitonSearch
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L02_StaitonSearch));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbIpVer = new System.Windows.Forms.ComboBox();
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(206, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(118, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(45, 156);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(118, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbIpVer
            // 
            this.cmbIpVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIpVer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbIpVer.FormattingEnabled = true;
            this.cmbIpVer.Items.AddRange(new object[] {
            "IPv4",
            "IPv6"});
            this.cmbIpVer.Location = new System.Drawing.Point(102, 95);
            this.cmbIpVer.Name = "cmbIpVer";
            this.cmbIpVer.Size = new System.Drawing.Size(160, 20);
            this.cmbIpVer.TabIndex = 1;
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(9, 6);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(363, 48);
            this.lblText.TabIndex = 4;
            this.lblText.Text = "バージョンアップを行なうMCXのIPアドレスを入力してください。";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L02_StaitonSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 193);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.cmbIpVer);
            this.Controls.Add(this.lblText);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "L02_StaitonSearch";
            this.Text = "端末検索";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cmbIpVer;
        private System.Windows.Forms.Label lblText;
    }
}
