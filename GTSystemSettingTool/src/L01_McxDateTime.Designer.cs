namespace GTSystemSettingTool
{
    partial class L01_McxDateTime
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L01_McxDateTime));
            this.lblInputIpAddrOpe = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblSetDateOpe = new System.Windows.Forms.Label();
            this.lblSetDate = new System.Windows.Forms.Label();
            this.txtCode = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.btnGetDate = new System.Windows.Forms.Button();
            this.btnSetDate = new System.Windows.Forms.Button();
            this.btnSyncPC = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblCodeOpe = new System.Windows.Forms.Label();
            this.btnSyncNtp = new System.Windows.Forms.Button();
            this.mcxSelector = new GTSystemSettingTool.GUIControls.GTMcxAddressSelector();
            this.SuspendLayout();
            // 
            // lblInputIpAddrOpe
            // 
            this.lblInputIpAddrOpe.AutoSize = true;
            this.lblInputIpAddrOpe.Location = new System.Drawing.Point(12, 21);
            this.lblInputIpAddrOpe.Name = "lblInputIpAddrOpe";
            this.lblInputIpAddrOpe.Size = new System.Drawing.Size(295, 12);
            this.lblInputIpAddrOpe.TabIndex = 0;
            this.lblInputIpAddrOpe.Text = "取得・設定先のIPアドレス、認証コードを入力してください。";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(32, 130);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(59, 12);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "認証コード";
            // 
            // lblSetDateOpe
            // 
            this.lblSetDateOpe.AutoSize = true;
            this.lblSetDateOpe.Location = new System.Drawing.Point(13, 174);
            this.lblSetDateOpe.Name = "lblSetDateOpe";
            this.lblSetDateOpe.Size = new System.Drawing.Size(235, 12);
            this.lblSetDateOpe.TabIndex = 0;
            this.lblSetDateOpe.Text = "日時を手動設定する場合は入力してください。";
            // 
            // lblSetDate
            // 
            this.lblSetDate.AutoSize = true;
            this.lblSetDate.Location = new System.Drawing.Point(27, 209);
            this.lblSetDate.Name = "lblSetDate";
            this.lblSetDate.Size = new System.Drawing.Size(83, 12);
            this.lblSetDate.TabIndex = 0;
            this.lblSetDate.Text = "取得・設定日時";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(158, 126);
            this.txtCode.MaxLength = 5;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '*';
            this.txtCode.Size = new System.Drawing.Size(100, 21);
            this.txtCode.TabIndex = 3;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new System.Drawing.Point(222, 205);
            this.dateTimePicker.MaxDate = new System.DateTime(2099, 12, 31, 23, 59, 59, 0);
            this.dateTimePicker.MinDate = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(291, 21);
            this.dateTimePicker.TabIndex = 4;
            this.dateTimePicker.Value = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker.Enter += new System.EventHandler(this.dateTimePicker_Enter);
            // 
            // btnGetDate
            // 
            this.btnGetDate.Location = new System.Drawing.Point(12, 263);
            this.btnGetDate.Name = "btnGetDate";
            this.btnGetDate.Size = new System.Drawing.Size(144, 23);
            this.btnGetDate.TabIndex = 5;
            this.btnGetDate.Text = "日時取得";
            this.btnGetDate.UseVisualStyleBackColor = true;
            this.btnGetDate.Click += new System.EventHandler(this.btnGetDate_Click);
            // 
            // btnSetDate
            // 
            this.btnSetDate.Location = new System.Drawing.Point(163, 263);
            this.btnSetDate.Name = "btnSetDate";
            this.btnSetDate.Size = new System.Drawing.Size(144, 23);
            this.btnSetDate.TabIndex = 6;
            this.btnSetDate.Text = "日時設定";
            this.btnSetDate.UseVisualStyleBackColor = true;
            this.btnSetDate.Click += new System.EventHandler(this.btnSetDate_Click);
            // 
            // btnSyncPC
            // 
            this.btnSyncPC.Location = new System.Drawing.Point(319, 263);
            this.btnSyncPC.Name = "btnSyncPC";
            this.btnSyncPC.Size = new System.Drawing.Size(144, 23);
            this.btnSyncPC.TabIndex = 7;
            this.btnSyncPC.Text = "PC同期";
            this.btnSyncPC.UseVisualStyleBackColor = true;
            this.btnSyncPC.Click += new System.EventHandler(this.btnSyncPC_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(469, 299);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(144, 23);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "終了";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblCodeOpe
            // 
            this.lblCodeOpe.AutoSize = true;
            this.lblCodeOpe.Location = new System.Drawing.Point(278, 130);
            this.lblCodeOpe.Name = "lblCodeOpe";
            this.lblCodeOpe.Size = new System.Drawing.Size(171, 12);
            this.lblCodeOpe.TabIndex = 0;
            this.lblCodeOpe.Text = "(管理人コードを入力してください)";
            // 
            // btnSyncNtp
            // 
            this.btnSyncNtp.Location = new System.Drawing.Point(469, 263);
            this.btnSyncNtp.Name = "btnSyncNtp";
            this.btnSyncNtp.Size = new System.Drawing.Size(144, 23);
            this.btnSyncNtp.TabIndex = 8;
            this.btnSyncNtp.Text = "NTP同期";
            this.btnSyncNtp.UseVisualStyleBackColor = true;
            this.btnSyncNtp.Click += new System.EventHandler(this.btnSyncNtp_Click);
            // 
            // mcxSelector
            // 
            this.mcxSelector.Location = new System.Drawing.Point(29, 37);
            this.mcxSelector.Name = "mcxSelector";
            this.mcxSelector.SelectedIndex = -1;
            this.mcxSelector.Size = new System.Drawing.Size(572, 83);
            this.mcxSelector.TabIndex = 10;
            this.mcxSelector.IPAddressValueChanged += new System.EventHandler<System.EventArgs>(this.mcxAddSelector_IPAddressValueChanged);
            // 
            // L01_McxDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(625, 334);
            this.Controls.Add(this.mcxSelector);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSyncNtp);
            this.Controls.Add(this.btnSyncPC);
            this.Controls.Add(this.btnSetDate);
            this.Controls.Add(this.btnGetDate);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblSetDate);
            this.Controls.Add(this.lblSetDateOpe);
            this.Controls.Add(this.lblCodeOpe);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblInputIpAddrOpe);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "L01_McxDateTime";
            this.Text = "日時取得・設定";
            this.Load += new System.EventHandler(this.L01_McxDateTime_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInputIpAddrOpe;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblSetDateOpe;
        private System.Windows.Forms.Label lblSetDate;
        private GTSystemSettingTool.GUIControls.GTTextBox txtCode;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.Button btnGetDate;
        private System.Windows.Forms.Button btnSetDate;
        private System.Windows.Forms.Button btnSyncPC;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblCodeOpe;
        private System.Windows.Forms.Button btnSyncNtp;
        private GTSystemSettingTool.GUIControls.GTMcxAddressSelector mcxSelector;
    }
}
