namespace GTSystemSettingTool
{
    partial class T14_Schedule
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWarning = new System.Windows.Forms.Label();
            this.groupTime2 = new System.Windows.Forms.GroupBox();
            this.numUDTime2End_M = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.numUDTime2Start_M = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.checkTime2 = new System.Windows.Forms.CheckBox();
            this.numUDTime2End_H = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.numUDTime2Start_H = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.lbl_Time2StartColon = new System.Windows.Forms.Label();
            this.lblTime2End = new System.Windows.Forms.Label();
            this.lbl_Time2EndColon = new System.Windows.Forms.Label();
            this.lblTime2Start = new System.Windows.Forms.Label();
            this.groupTime1 = new System.Windows.Forms.GroupBox();
            this.numUDTime1End_M = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.numUDTime1Start_M = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.numUDTime1End_H = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.numUDTime1Start_H = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.checkTime1 = new System.Windows.Forms.CheckBox();
            this.lblTime1End = new System.Windows.Forms.Label();
            this.lbl_Time1EndColon = new System.Windows.Forms.Label();
            this.lbl_Time1StartColon = new System.Windows.Forms.Label();
            this.lblTime1Start = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupTime2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime2End_M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime2Start_M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime2End_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime2Start_H)).BeginInit();
            this.groupTime1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime1End_M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime1Start_M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime1End_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime1Start_H)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(0, 40);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Padding = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.lblWarning.Size = new System.Drawing.Size(360, 18);
            this.lblWarning.TabIndex = 1;
            this.lblWarning.Text = "設定を有効にする場合は、通信メニューより日時設定を確認してください。";
            // 
            // groupTime2
            // 
            this.groupTime2.Controls.Add(this.numUDTime2End_M);
            this.groupTime2.Controls.Add(this.numUDTime2Start_M);
            this.groupTime2.Controls.Add(this.checkTime2);
            this.groupTime2.Controls.Add(this.numUDTime2End_H);
            this.groupTime2.Controls.Add(this.numUDTime2Start_H);
            this.groupTime2.Controls.Add(this.lbl_Time2StartColon);
            this.groupTime2.Controls.Add(this.lblTime2End);
            this.groupTime2.Controls.Add(this.lbl_Time2EndColon);
            this.groupTime2.Controls.Add(this.lblTime2Start);
            this.groupTime2.Location = new System.Drawing.Point(31, 258);
            this.groupTime2.Name = "groupTime2";
            this.groupTime2.Size = new System.Drawing.Size(512, 139);
            this.groupTime2.TabIndex = 3;
            this.groupTime2.TabStop = false;
            // 
            // numUDTime2End_M
            // 
            this.numUDTime2End_M.Default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUDTime2End_M.Digits = 2;
            this.numUDTime2End_M.EmptySetDefault = true;
            this.numUDTime2End_M.Enabled = false;
            this.numUDTime2End_M.Location = new System.Drawing.Point(241, 89);
            this.numUDTime2End_M.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.numUDTime2End_M.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numUDTime2End_M.Name = "numUDTime2End_M";
            this.numUDTime2End_M.Size = new System.Drawing.Size(45, 21);
            this.numUDTime2End_M.TabIndex = 11;
            this.numUDTime2End_M.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDTime2End_M.ValueChanged += new System.EventHandler(this.timeNumericUpDown_ValueChanged);
            // 
            // numUDTime2Start_M
            // 
            this.numUDTime2Start_M.Default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUDTime2Start_M.Digits = 2;
            this.numUDTime2Start_M.EmptySetDefault = true;
            this.numUDTime2Start_M.Enabled = false;
            this.numUDTime2Start_M.Location = new System.Drawing.Point(242, 37);
            this.numUDTime2Start_M.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.numUDTime2Start_M.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numUDTime2Start_M.Name = "numUDTime2Start_M";
            this.numUDTime2Start_M.Size = new System.Drawing.Size(45, 21);
            this.numUDTime2Start_M.TabIndex = 9;
            this.numUDTime2Start_M.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDTime2Start_M.ValueChanged += new System.EventHandler(this.timeNumericUpDown_ValueChanged);
            // 
            // checkTime2
            // 
            this.checkTime2.AutoSize = true;
            this.checkTime2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkTime2.Location = new System.Drawing.Point(15, 0);
            this.checkTime2.Name = "checkTime2";
            this.checkTime2.Size = new System.Drawing.Size(117, 19);
            this.checkTime2.TabIndex = 7;
            this.checkTime2.Text = "管親呼出時間帯2";
            this.checkTime2.UseVisualStyleBackColor = true;
            this.checkTime2.CheckedChanged += new System.EventHandler(this.checkTime2_CheckedChanged);
            // 
            // numUDTime2End_H
            // 
            this.numUDTime2End_H.Default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUDTime2End_H.Digits = 2;
            this.numUDTime2End_H.EmptySetDefault = true;
            this.numUDTime2End_H.Enabled = false;
            this.numUDTime2End_H.Location = new System.Drawing.Point(175, 90);
            this.numUDTime2End_H.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.numUDTime2End_H.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numUDTime2End_H.Name = "numUDTime2End_H";
            this.numUDTime2End_H.Size = new System.Drawing.Size(45, 21);
            this.numUDTime2End_H.TabIndex = 10;
            this.numUDTime2End_H.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDTime2End_H.ValueChanged += new System.EventHandler(this.timeNumericUpDown_ValueChanged);
            // 
            // numUDTime2Start_H
            // 
            this.numUDTime2Start_H.Default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUDTime2Start_H.Digits = 2;
            this.numUDTime2Start_H.EmptySetDefault = true;
            this.numUDTime2Start_H.Enabled = false;
            this.numUDTime2Start_H.Location = new System.Drawing.Point(175, 37);
            this.numUDTime2Start_H.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.numUDTime2Start_H.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numUDTime2Start_H.Name = "numUDTime2Start_H";
            this.numUDTime2Start_H.Size = new System.Drawing.Size(45, 21);
            this.numUDTime2Start_H.TabIndex = 8;
            this.numUDTime2Start_H.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDTime2Start_H.ValueChanged += new System.EventHandler(this.timeNumericUpDown_ValueChanged);
            // 
            // lbl_Time2StartColon
            // 
            this.lbl_Time2StartColon.AutoSize = true;
            this.lbl_Time2StartColon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Time2StartColon.Location = new System.Drawing.Point(224, 38);
            this.lbl_Time2StartColon.Name = "lbl_Time2StartColon";
            this.lbl_Time2StartColon.Size = new System.Drawing.Size(15, 19);
            this.lbl_Time2StartColon.TabIndex = 0;
            this.lbl_Time2StartColon.Text = ":";
            this.lbl_Time2StartColon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTime2End
            // 
            this.lblTime2End.AutoSize = true;
            this.lblTime2End.Location = new System.Drawing.Point(21, 93);
            this.lblTime2End.Name = "lblTime2End";
            this.lblTime2End.Size = new System.Drawing.Size(55, 15);
            this.lblTime2End.TabIndex = 0;
            this.lblTime2End.Text = "終了時間";
            // 
            // lbl_Time2EndColon
            // 
            this.lbl_Time2EndColon.AutoSize = true;
            this.lbl_Time2EndColon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Time2EndColon.Location = new System.Drawing.Point(224, 91);
            this.lbl_Time2EndColon.Name = "lbl_Time2EndColon";
            this.lbl_Time2EndColon.Size = new System.Drawing.Size(15, 19);
            this.lbl_Time2EndColon.TabIndex = 0;
            this.lbl_Time2EndColon.Text = ":";
            this.lbl_Time2EndColon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTime2Start
            // 
            this.lblTime2Start.AutoSize = true;
            this.lblTime2Start.Location = new System.Drawing.Point(21, 40);
            this.lblTime2Start.Name = "lblTime2Start";
            this.lblTime2Start.Size = new System.Drawing.Size(55, 15);
            this.lblTime2Start.TabIndex = 0;
            this.lblTime2Start.Text = "開始時間";
            // 
            // groupTime1
            // 
            this.groupTime1.Controls.Add(this.numUDTime1End_M);
            this.groupTime1.Controls.Add(this.numUDTime1Start_M);
            this.groupTime1.Controls.Add(this.numUDTime1End_H);
            this.groupTime1.Controls.Add(this.numUDTime1Start_H);
            this.groupTime1.Controls.Add(this.checkTime1);
            this.groupTime1.Controls.Add(this.lblTime1End);
            this.groupTime1.Controls.Add(this.lbl_Time1EndColon);
            this.groupTime1.Controls.Add(this.lbl_Time1StartColon);
            this.groupTime1.Controls.Add(this.lblTime1Start);
            this.groupTime1.Location = new System.Drawing.Point(31, 76);
            this.groupTime1.Name = "groupTime1";
            this.groupTime1.Size = new System.Drawing.Size(512, 139);
            this.groupTime1.TabIndex = 2;
            this.groupTime1.TabStop = false;
            // 
            // numUDTime1End_M
            // 
            this.numUDTime1End_M.Default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUDTime1End_M.Digits = 2;
            this.numUDTime1End_M.EmptySetDefault = true;
            this.numUDTime1End_M.Enabled = false;
            this.numUDTime1End_M.Location = new System.Drawing.Point(241, 90);
            this.numUDTime1End_M.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.numUDTime1End_M.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numUDTime1End_M.Name = "numUDTime1End_M";
            this.numUDTime1End_M.Size = new System.Drawing.Size(45, 21);
            this.numUDTime1End_M.TabIndex = 6;
            this.numUDTime1End_M.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDTime1End_M.ValueChanged += new System.EventHandler(this.timeNumericUpDown_ValueChanged);
            // 
            // numUDTime1Start_M
            // 
            this.numUDTime1Start_M.Default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUDTime1Start_M.Digits = 2;
            this.numUDTime1Start_M.EmptySetDefault = true;
            this.numUDTime1Start_M.Enabled = false;
            this.numUDTime1Start_M.Location = new System.Drawing.Point(241, 39);
            this.numUDTime1Start_M.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.numUDTime1Start_M.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numUDTime1Start_M.Name = "numUDTime1Start_M";
            this.numUDTime1Start_M.Size = new System.Drawing.Size(45, 21);
            this.numUDTime1Start_M.TabIndex = 4;
            this.numUDTime1Start_M.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDTime1Start_M.ValueChanged += new System.EventHandler(this.timeNumericUpDown_ValueChanged);
            // 
            // numUDTime1End_H
            // 
            this.numUDTime1End_H.Default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUDTime1End_H.Digits = 2;
            this.numUDTime1End_H.EmptySetDefault = true;
            this.numUDTime1End_H.Enabled = false;
            this.numUDTime1End_H.Location = new System.Drawing.Point(174, 90);
            this.numUDTime1End_H.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.numUDTime1End_H.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numUDTime1End_H.Name = "numUDTime1End_H";
            this.numUDTime1End_H.Size = new System.Drawing.Size(45, 21);
            this.numUDTime1End_H.TabIndex = 5;
            this.numUDTime1End_H.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDTime1End_H.ValueChanged += new System.EventHandler(this.timeNumericUpDown_ValueChanged);
            // 
            // numUDTime1Start_H
            // 
            this.numUDTime1Start_H.Default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUDTime1Start_H.Digits = 2;
            this.numUDTime1Start_H.EmptySetDefault = true;
            this.numUDTime1Start_H.Enabled = false;
            this.numUDTime1Start_H.Location = new System.Drawing.Point(174, 39);
            this.numUDTime1Start_H.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numUDTime1Start_H.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numUDTime1Start_H.Name = "numUDTime1Start_H";
            this.numUDTime1Start_H.Size = new System.Drawing.Size(45, 21);
            this.numUDTime1Start_H.TabIndex = 3;
            this.numUDTime1Start_H.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDTime1Start_H.ValueChanged += new System.EventHandler(this.timeNumericUpDown_ValueChanged);
            // 
            // checkTime1
            // 
            this.checkTime1.AutoSize = true;
            this.checkTime1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkTime1.Location = new System.Drawing.Point(15, 0);
            this.checkTime1.Name = "checkTime1";
            this.checkTime1.Size = new System.Drawing.Size(117, 19);
            this.checkTime1.TabIndex = 2;
            this.checkTime1.Text = "管親呼出時間帯1";
            this.checkTime1.UseVisualStyleBackColor = true;
            this.checkTime1.CheckedChanged += new System.EventHandler(this.checkTime1_CheckedChanged);
            // 
            // lblTime1End
            // 
            this.lblTime1End.AutoSize = true;
            this.lblTime1End.Location = new System.Drawing.Point(21, 93);
            this.lblTime1End.Name = "lblTime1End";
            this.lblTime1End.Size = new System.Drawing.Size(55, 15);
            this.lblTime1End.TabIndex = 0;
            this.lblTime1End.Text = "終了時間";
            // 
            // lbl_Time1EndColon
            // 
            this.lbl_Time1EndColon.AutoSize = true;
            this.lbl_Time1EndColon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Time1EndColon.Location = new System.Drawing.Point(224, 91);
            this.lbl_Time1EndColon.Name = "lbl_Time1EndColon";
            this.lbl_Time1EndColon.Size = new System.Drawing.Size(15, 19);
            this.lbl_Time1EndColon.TabIndex = 0;
            this.lbl_Time1EndColon.Text = ":";
            this.lbl_Time1EndColon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Time1StartColon
            // 
            this.lbl_Time1StartColon.AutoSize = true;
            this.lbl_Time1StartColon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Time1StartColon.Location = new System.Drawing.Point(224, 40);
            this.lbl_Time1StartColon.Name = "lbl_Time1StartColon";
            this.lbl_Time1StartColon.Size = new System.Drawing.Size(15, 19);
            this.lbl_Time1StartColon.TabIndex = 0;
            this.lbl_Time1StartColon.Text = ":";
            this.lbl_Time1StartColon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTime1Start
            // 
            this.lblTime1Start.AutoSize = true;
            this.lblTime1Start.Location = new System.Drawing.Point(21, 42);
            this.lblTime1Start.Name = "lblTime1Start";
            this.lblTime1Start.Size = new System.Drawing.Size(55, 15);
            this.lblTime1Start.TabIndex = 0;
            this.lblTime1Start.Text = "開始時間";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(249, 35);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "管理室親機への転送時間帯を設定してください。";
            // 
            // T14_Schedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMargin = new System.Drawing.Size(0, 20);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.groupTime2);
            this.Controls.Add(this.groupTime1);
            this.Controls.Add(this.lblTitle);
            this.Name = "T14_Schedule";
            this.Load += new System.EventHandler(this.T14_Schedule_Load);
            this.VisibleChanged += new System.EventHandler(this.T14_Schedule_VisibleChanged);
            this.groupTime2.ResumeLayout(false);
            this.groupTime2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime2End_M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime2Start_M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime2End_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime2Start_H)).EndInit();
            this.groupTime1.ResumeLayout(false);
            this.groupTime1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime1End_M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime1Start_M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime1End_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTime1Start_H)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox groupTime1;
        private System.Windows.Forms.Label lblTime1End;
        private System.Windows.Forms.Label lbl_Time1StartColon;
        private System.Windows.Forms.Label lblTime1Start;
        private System.Windows.Forms.Label lbl_Time1EndColon;
        private System.Windows.Forms.GroupBox groupTime2;
        private System.Windows.Forms.Label lblTime2End;
        private System.Windows.Forms.Label lbl_Time2EndColon;
        private System.Windows.Forms.Label lblTime2Start;
        private System.Windows.Forms.CheckBox checkTime1;
        private System.Windows.Forms.CheckBox checkTime2;
        private GTSystemSettingTool.GUIControls.GTNumericUpDown numUDTime1Start_H;
        private GTSystemSettingTool.GUIControls.GTNumericUpDown numUDTime2End_M;
        private GTSystemSettingTool.GUIControls.GTNumericUpDown numUDTime2Start_M;
        private GTSystemSettingTool.GUIControls.GTNumericUpDown numUDTime2End_H;
        private GTSystemSettingTool.GUIControls.GTNumericUpDown numUDTime2Start_H;
        private System.Windows.Forms.Label lbl_Time2StartColon;
        private GTSystemSettingTool.GUIControls.GTNumericUpDown numUDTime1End_M;
        private GTSystemSettingTool.GUIControls.GTNumericUpDown numUDTime1Start_M;
        private GTSystemSettingTool.GUIControls.GTNumericUpDown numUDTime1End_H;
        private System.Windows.Forms.Label lblWarning;
    }
}
