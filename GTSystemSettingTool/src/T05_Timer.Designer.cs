namespace GTSystemSettingTool
{
    partial class T05_Timer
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
            this.numUDCallTimer = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.numUDSetTimer = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.numUDOpeTimer = new GTSystemSettingTool.GUIControls.GTNumericUpDown();
            this.lblCallTimerUnit = new System.Windows.Forms.Label();
            this.lblCallTimer = new System.Windows.Forms.Label();
            this.lblPrgTimerUnit = new System.Windows.Forms.Label();
            this.lblPrgTimer = new System.Windows.Forms.Label();
            this.lblOpeTimerUnit = new System.Windows.Forms.Label();
            this.lblOpeTimer = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numUDCallTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDSetTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDOpeTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // numUDCallTimer
            // 
            this.numUDCallTimer.Default = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numUDCallTimer.Digits = 0;
            this.numUDCallTimer.EmptySetDefault = true;
            this.numUDCallTimer.Location = new System.Drawing.Point(293, 147);
            this.numUDCallTimer.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.numUDCallTimer.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numUDCallTimer.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUDCallTimer.Name = "numUDCallTimer";
            this.numUDCallTimer.Size = new System.Drawing.Size(64, 21);
            this.numUDCallTimer.TabIndex = 3;
            this.numUDCallTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDCallTimer.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numUDCallTimer.ValueChanged += new System.EventHandler(this.Timer_ValueChanged);
            // 
            // numUDSetTimer
            // 
            this.numUDSetTimer.Default = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numUDSetTimer.Digits = 0;
            this.numUDSetTimer.EmptySetDefault = true;
            this.numUDSetTimer.Location = new System.Drawing.Point(293, 102);
            this.numUDSetTimer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.numUDSetTimer.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numUDSetTimer.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUDSetTimer.Name = "numUDSetTimer";
            this.numUDSetTimer.Size = new System.Drawing.Size(64, 21);
            this.numUDSetTimer.TabIndex = 2;
            this.numUDSetTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDSetTimer.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numUDSetTimer.ValueChanged += new System.EventHandler(this.Timer_ValueChanged);
            // 
            // numUDOpeTimer
            // 
            this.numUDOpeTimer.Default = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUDOpeTimer.Digits = 0;
            this.numUDOpeTimer.EmptySetDefault = true;
            this.numUDOpeTimer.Location = new System.Drawing.Point(293, 57);
            this.numUDOpeTimer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numUDOpeTimer.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numUDOpeTimer.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUDOpeTimer.Name = "numUDOpeTimer";
            this.numUDOpeTimer.Size = new System.Drawing.Size(64, 21);
            this.numUDOpeTimer.TabIndex = 1;
            this.numUDOpeTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUDOpeTimer.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUDOpeTimer.ValueChanged += new System.EventHandler(this.Timer_ValueChanged);
            // 
            // lblCallTimerUnit
            // 
            this.lblCallTimerUnit.AutoSize = true;
            this.lblCallTimerUnit.Location = new System.Drawing.Point(362, 150);
            this.lblCallTimerUnit.Name = "lblCallTimerUnit";
            this.lblCallTimerUnit.Size = new System.Drawing.Size(19, 15);
            this.lblCallTimerUnit.TabIndex = 9;
            this.lblCallTimerUnit.Text = "秒";
            // 
            // lblCallTimer
            // 
            this.lblCallTimer.AutoSize = true;
            this.lblCallTimer.Location = new System.Drawing.Point(40, 150);
            this.lblCallTimer.Name = "lblCallTimer";
            this.lblCallTimer.Size = new System.Drawing.Size(113, 15);
            this.lblCallTimer.TabIndex = 3;
            this.lblCallTimer.Text = "呼出タイマ（30-99秒）";
            // 
            // lblPrgTimerUnit
            // 
            this.lblPrgTimerUnit.AutoSize = true;
            this.lblPrgTimerUnit.Location = new System.Drawing.Point(362, 105);
            this.lblPrgTimerUnit.Name = "lblPrgTimerUnit";
            this.lblPrgTimerUnit.Size = new System.Drawing.Size(19, 15);
            this.lblPrgTimerUnit.TabIndex = 8;
            this.lblPrgTimerUnit.Text = "秒";
            // 
            // lblPrgTimer
            // 
            this.lblPrgTimer.AutoSize = true;
            this.lblPrgTimer.Location = new System.Drawing.Point(40, 105);
            this.lblPrgTimer.Name = "lblPrgTimer";
            this.lblPrgTimer.Size = new System.Drawing.Size(134, 15);
            this.lblPrgTimer.TabIndex = 2;
            this.lblPrgTimer.Text = "プログラムタイマ（30-99秒）";
            // 
            // lblOpeTimerUnit
            // 
            this.lblOpeTimerUnit.AutoSize = true;
            this.lblOpeTimerUnit.Location = new System.Drawing.Point(362, 60);
            this.lblOpeTimerUnit.Name = "lblOpeTimerUnit";
            this.lblOpeTimerUnit.Size = new System.Drawing.Size(19, 15);
            this.lblOpeTimerUnit.TabIndex = 7;
            this.lblOpeTimerUnit.Text = "秒";
            // 
            // lblOpeTimer
            // 
            this.lblOpeTimer.AutoSize = true;
            this.lblOpeTimer.Location = new System.Drawing.Point(40, 60);
            this.lblOpeTimer.Name = "lblOpeTimer";
            this.lblOpeTimer.Size = new System.Drawing.Size(113, 15);
            this.lblOpeTimer.TabIndex = 1;
            this.lblOpeTimer.Text = "操作タイマ（15-99秒）";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(127, 35);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "タイマを設定してください";
            // 
            // T05_Timer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.numUDCallTimer);
            this.Controls.Add(this.numUDSetTimer);
            this.Controls.Add(this.numUDOpeTimer);
            this.Controls.Add(this.lblCallTimerUnit);
            this.Controls.Add(this.lblCallTimer);
            this.Controls.Add(this.lblPrgTimerUnit);
            this.Controls.Add(this.lblPrgTimer);
            this.Controls.Add(this.lblOpeTimerUnit);
            this.Controls.Add(this.lblOpeTimer);
            this.Controls.Add(this.lblTitle);
            this.Name = "T05_Timer";
            this.VisibleChanged += new System.EventHandler(this.T05_Timer_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numUDCallTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDSetTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDOpeTimer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblOpeTimer;
        private System.Windows.Forms.Label lblOpeTimerUnit;
        private System.Windows.Forms.Label lblPrgTimerUnit;
        private System.Windows.Forms.Label lblPrgTimer;
        private System.Windows.Forms.Label lblCallTimerUnit;
        private System.Windows.Forms.Label lblCallTimer;
        private GUIControls.GTNumericUpDown numUDOpeTimer;
        private GUIControls.GTNumericUpDown numUDSetTimer;
        private GUIControls.GTNumericUpDown numUDCallTimer;
    }
}
