namespace GTSystemSettingTool
{
    partial class T06_Message
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMessage = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.uctPreview = new GTSystemSettingTool.GUIControls.GTMessagePreview();
            this.lblTracMax = new System.Windows.Forms.Label();
            this.lblTracMin = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.trbScrollSpeed = new System.Windows.Forms.TrackBar();
            this.lblScrollSpeed = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblRemain = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.radioNsb = new System.Windows.Forms.RadioButton();
            this.radioDmb = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.trbScrollSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.InputType = GTSystemSettingTool.GUIControls.eInputType.GreetingMessage;
            this.txtMessage.Location = new System.Drawing.Point(22, 95);
            this.txtMessage.MaxByteLen = 160;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(539, 95);
            this.txtMessage.TabIndex = 3;
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            this.txtMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMessage_KeyDown);
            // 
            // uctPreview
            // 
            this.uctPreview.BackColor = System.Drawing.Color.Black;
            this.uctPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uctPreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(200)))), ((int)(((byte)(192)))));
            this.uctPreview.Location = new System.Drawing.Point(22, 413);
            this.uctPreview.Margin = new System.Windows.Forms.Padding(4);
            this.uctPreview.Message = "123456789012345W";
            this.uctPreview.MessageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.uctPreview.Name = "uctPreview";
            this.uctPreview.Size = new System.Drawing.Size(390, 36);
            this.uctPreview.TabIndex = 8;
            this.uctPreview.TabStop = false;
            // 
            // lblTracMax
            // 
            this.lblTracMax.AutoSize = true;
            this.lblTracMax.Location = new System.Drawing.Point(157, 373);
            this.lblTracMax.Name = "lblTracMax";
            this.lblTracMax.Size = new System.Drawing.Size(14, 15);
            this.lblTracMax.TabIndex = 7;
            this.lblTracMax.Text = "9";
            // 
            // lblTracMin
            // 
            this.lblTracMin.AutoSize = true;
            this.lblTracMin.Location = new System.Drawing.Point(30, 373);
            this.lblTracMin.Name = "lblTracMin";
            this.lblTracMin.Size = new System.Drawing.Size(14, 15);
            this.lblTracMin.TabIndex = 6;
            this.lblTracMin.Text = "0";
            // 
            // btnPreview
            // 
            this.btnPreview.AutoSize = true;
            this.btnPreview.Location = new System.Drawing.Point(423, 413);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(138, 36);
            this.btnPreview.TabIndex = 9;
            this.btnPreview.Text = "プレビュー";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // trbScrollSpeed
            // 
            this.trbScrollSpeed.LargeChange = 1;
            this.trbScrollSpeed.Location = new System.Drawing.Point(22, 335);
            this.trbScrollSpeed.Maximum = 9;
            this.trbScrollSpeed.Name = "trbScrollSpeed";
            this.trbScrollSpeed.Size = new System.Drawing.Size(153, 45);
            this.trbScrollSpeed.TabIndex = 5;
            this.trbScrollSpeed.Scroll += new System.EventHandler(this.trbScrollSpeed_Scroll);
            // 
            // lblScrollSpeed
            // 
            this.lblScrollSpeed.AutoSize = true;
            this.lblScrollSpeed.Location = new System.Drawing.Point(20, 258);
            this.lblScrollSpeed.Name = "lblScrollSpeed";
            this.lblScrollSpeed.Size = new System.Drawing.Size(90, 15);
            this.lblScrollSpeed.TabIndex = 4;
            this.lblScrollSpeed.Text = "スクロールスピード";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(533, 63);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(28, 15);
            this.lblCount.TabIndex = 2;
            this.lblCount.Text = "160";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRemain
            // 
            this.lblRemain.AutoSize = true;
            this.lblRemain.Location = new System.Drawing.Point(386, 63);
            this.lblRemain.Name = "lblRemain";
            this.lblRemain.Size = new System.Drawing.Size(63, 15);
            this.lblRemain.TabIndex = 1;
            this.lblRemain.Text = "残り文字数";
            this.lblRemain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(271, 35);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "GH-NSの標準モード表示メッセージを入力してください";
            // 
            // lblWarning
            // 
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(22, 194);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(539, 34);
            this.lblWarning.TabIndex = 11;
            this.lblWarning.Text = "未入力の場合は端末の表示言語の設定に従い固定のメッセージが表示されます。";
            // 
            // radioNsb
            // 
            this.radioNsb.AutoSize = true;
            this.radioNsb.Checked = true;
            this.radioNsb.Location = new System.Drawing.Point(23, 287);
            this.radioNsb.Name = "radioNsb";
            this.radioNsb.Size = new System.Drawing.Size(69, 19);
            this.radioNsb.TabIndex = 12;
            this.radioNsb.TabStop = true;
            this.radioNsb.Text = "GT-NSB";
            this.radioNsb.UseVisualStyleBackColor = true;
            this.radioNsb.CheckedChanged += new System.EventHandler(this.radBtn_CheckedChanged);
            // 
            // radioDmb
            // 
            this.radioDmb.AutoSize = true;
            this.radioDmb.Location = new System.Drawing.Point(124, 287);
            this.radioDmb.Name = "radioDmb";
            this.radioDmb.Size = new System.Drawing.Size(70, 19);
            this.radioDmb.TabIndex = 12;
            this.radioDmb.Text = "GT-DMB";
            this.radioDmb.UseVisualStyleBackColor = true;
            this.radioDmb.CheckedChanged += new System.EventHandler(this.radBtn_CheckedChanged);
            // 
            // T06_Message
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.radioDmb);
            this.Controls.Add(this.radioNsb);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.uctPreview);
            this.Controls.Add(this.lblTracMax);
            this.Controls.Add(this.lblTracMin);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.trbScrollSpeed);
            this.Controls.Add(this.lblScrollSpeed);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblRemain);
            this.Controls.Add(this.lblTitle);
            this.Name = "T06_Message";
            this.Size = new System.Drawing.Size(649, 580);
            this.Load += new System.EventHandler(this.T06_Message_Load);
            this.VisibleChanged += new System.EventHandler(this.T06_Message_VisibleChanged);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.T06_Message_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.trbScrollSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GUIControls.GTTextBox txtMessage;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblRemain;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblScrollSpeed;
        private System.Windows.Forms.TrackBar trbScrollSpeed;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Label lblTracMin;
        private System.Windows.Forms.Label lblTracMax;
        private GUIControls.GTMessagePreview uctPreview;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.RadioButton radioNsb;
        private System.Windows.Forms.RadioButton radioDmb;
    }
}
