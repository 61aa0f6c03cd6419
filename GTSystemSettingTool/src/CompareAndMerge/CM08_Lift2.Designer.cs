namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM08_Lift2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CM08_Lift2));
            this.btnFix = new System.Windows.Forms.Button();
            this.gridLift2 = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.gtcmAllCopy = new GTSystemSettingTool.GUIControls.GTCMAllCopy();
            this.lbl_Dummy = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridLift2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(12, 570);
            this.btnFix.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 2;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // gridLift2
            // 
            this.gridLift2.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gridLift2.BackColor = System.Drawing.SystemColors.Control;
            this.gridLift2.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridLift2.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridLift2.CompareColsCount = 0;
            this.gridLift2.CompareKeyCount = 0;
            this.gridLift2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridLift2.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.Lift2;
            this.gridLift2.KeyReadOnly = false;
            this.gridLift2.Location = new System.Drawing.Point(12, 46);
            this.gridLift2.Name = "gridLift2";
            this.gridLift2.Rows.DefaultSize = 18;
            this.gridLift2.Rows.Fixed = 2;
            this.gridLift2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridLift2.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gridLift2.Size = new System.Drawing.Size(1257, 518);
            this.gridLift2.StyleInfo = resources.GetString("gridLift2.StyleInfo");
            this.gridLift2.TabIndex = 3;
            this.gridLift2.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.gridUserCode_KeyPressEdit);
            this.gridLift2.Click += new System.EventHandler(this.gridLift2_Click);
            this.gridLift2.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridLift2_CellChanged);
            // 
            // gtcmAllCopy
            // 
            this.gtcmAllCopy.Location = new System.Drawing.Point(952, 10);
            this.gtcmAllCopy.Name = "gtcmAllCopy";
            this.gtcmAllCopy.Size = new System.Drawing.Size(317, 26);
            this.gtcmAllCopy.TabIndex = 4;
            // 
            // lbl_Dummy
            // 
            this.lbl_Dummy.AutoSize = true;
            this.lbl_Dummy.Location = new System.Drawing.Point(500, 10);
            this.lbl_Dummy.Name = "lbl_Dummy";
            this.lbl_Dummy.Size = new System.Drawing.Size(0, 12);
            this.lbl_Dummy.TabIndex = 5;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(12, 28);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(321, 12);
            this.lblWarning.TabIndex = 6;
            this.lblWarning.Text = "リフト設定2のマージを行う前に居住者情報のマージを行って下さい。";
            // 
            // CM08_Lift2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(20, 0);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.lbl_Dummy);
            this.Controls.Add(this.gtcmAllCopy);
            this.Controls.Add(this.gridLift2);
            this.Controls.Add(this.btnFix);
            this.Name = "CM08_Lift2";
            this.Size = new System.Drawing.Size(1305, 594);
            this.Load += new System.EventHandler(this.CM08_Lift2_Load);
            this.VisibleChanged += new System.EventHandler(this.C08_Lift2_VisibleChanged);
            this.Click += new System.EventHandler(this.CM08_Lift2_Click);
            ((System.ComponentModel.ISupportInitialize)(this.gridLift2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnFix;
        private GUIControls.GTCMBaseGrid gridLift2;
        private GUIControls.GTCMAllCopy gtcmAllCopy;
        private System.Windows.Forms.Label lbl_Dummy;
        private System.Windows.Forms.Label lblWarning;
    }
}
