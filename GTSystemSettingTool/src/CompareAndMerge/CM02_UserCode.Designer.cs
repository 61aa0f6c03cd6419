namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM02_UserCode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CM02_UserCode));
            this.gridUserCode = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.gtcaAllCopy = new GTSystemSettingTool.GUIControls.GTCMAllCopy();
            this.btnFix = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserCode)).BeginInit();
            this.SuspendLayout();
            // 
            // gridUserCode
            // 
            this.gridUserCode.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gridUserCode.AutoResize = true;
            this.gridUserCode.BackColor = System.Drawing.SystemColors.Control;
            this.gridUserCode.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridUserCode.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridUserCode.CompareColsCount = 0;
            this.gridUserCode.CompareKeyCount = 0;
            this.gridUserCode.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick)
            | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
            | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
            | C1.Win.C1FlexGrid.EditFlags.DelayedCommit)
            | C1.Win.C1FlexGrid.EditFlags.UseMouseWheel)));
            this.gridUserCode.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.UserCode;
            this.gridUserCode.KeyReadOnly = false;
            this.gridUserCode.Location = new System.Drawing.Point(8, 58);
            this.gridUserCode.Name = "gridUserCode";
            this.gridUserCode.Rows.DefaultSize = 18;
            this.gridUserCode.Rows.Fixed = 2;
            this.gridUserCode.Size = new System.Drawing.Size(630, 170);
            this.gridUserCode.StyleInfo = resources.GetString("gridUserCode.StyleInfo");
            this.gridUserCode.TabIndex = 3;
            this.gridUserCode.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridUserCode_AfterEdit);
            this.gridUserCode.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.gridUserCode_KeyPressEdit);
            this.gridUserCode.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridUserCode_CellChanged);
            this.gridUserCode.Click += new System.EventHandler(this.gridUserCode_Click);
            // 
            // gtcaAllCopy
            // 
            this.gtcaAllCopy.Location = new System.Drawing.Point(307, 16);
            this.gtcaAllCopy.Name = "gtcaAllCopy";
            this.gtcaAllCopy.Size = new System.Drawing.Size(317, 26);
            this.gtcaAllCopy.TabIndex = 2;
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(8, 303);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 1;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // CM02_UserCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gridUserCode);
            this.Controls.Add(this.gtcaAllCopy);
            this.Controls.Add(this.btnFix);
            this.Name = "CM02_UserCode";
            this.Load += new System.EventHandler(this.CM02_UserCode_Load);
            this.VisibleChanged += new System.EventHandler(this.CM02_UserCode_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnFix;
        private GTSystemSettingTool.GUIControls.GTCMAllCopy gtcaAllCopy;
        private GTSystemSettingTool.GUIControls.GTCMBaseGrid gridUserCode;
    }
}
