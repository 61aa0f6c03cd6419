namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM10_BuildingInfo
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CM10_BuildingInfo));
            this.lblBuilding = new System.Windows.Forms.Label();
            this.gridSelfId = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.lbl_Dummy = new System.Windows.Forms.Label();
            this.gtcmAllCopy = new GTSystemSettingTool.GUIControls.GTCMAllCopy();
            this.gridBuildInfo = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.btnFix = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelfId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBuildInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBuilding
            // 
            this.lblBuilding.AutoSize = true;
            this.lblBuilding.Location = new System.Drawing.Point(8, 144);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new System.Drawing.Size(41, 12);
            this.lblBuilding.TabIndex = 6;
            this.lblBuilding.Text = "棟情報";
            // 
            // gridSelfId
            // 
            this.gridSelfId.ColumnInfo = "10,0,0,0,0,90,Columns:";
            this.gridSelfId.CompareColsCount = 0;
            this.gridSelfId.CompareKeyCount = 0;
            this.gridSelfId.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.Building;
            this.gridSelfId.KeyReadOnly = false;
            this.gridSelfId.Location = new System.Drawing.Point(8, 9);
            this.gridSelfId.Name = "gridSelfId";
            this.gridSelfId.Rows.DefaultSize = 18;
            this.gridSelfId.Rows.Fixed = 2;
            this.gridSelfId.Size = new System.Drawing.Size(823, 80);
            this.gridSelfId.TabIndex = 5;
            this.gridSelfId.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.gridSelfId_KeyPressEdit);
            this.gridSelfId.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridSelfId_CellChanged);
            this.gridSelfId.Click += new System.EventHandler(this.gridSelfId_Click);
            // 
            // lbl_Dummy
            // 
            this.lbl_Dummy.AutoSize = true;
            this.lbl_Dummy.Location = new System.Drawing.Point(868, 46);
            this.lbl_Dummy.Name = "lbl_Dummy";
            this.lbl_Dummy.Size = new System.Drawing.Size(0, 12);
            this.lbl_Dummy.TabIndex = 4;
            // 
            // gtcmAllCopy
            // 
            this.gtcmAllCopy.Location = new System.Drawing.Point(551, 130);
            this.gtcmAllCopy.Name = "gtcmAllCopy";
            this.gtcmAllCopy.Size = new System.Drawing.Size(317, 26);
            this.gtcmAllCopy.TabIndex = 3;
            // 
            // gridBuildInfo
            // 
            this.gridBuildInfo.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gridBuildInfo.BackColor = System.Drawing.SystemColors.Control;
            this.gridBuildInfo.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridBuildInfo.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridBuildInfo.CompareColsCount = 0;
            this.gridBuildInfo.CompareKeyCount = 0;
            this.gridBuildInfo.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.Building;
            this.gridBuildInfo.KeyReadOnly = false;
            this.gridBuildInfo.Location = new System.Drawing.Point(8, 162);
            this.gridBuildInfo.Name = "gridBuildInfo";
            this.gridBuildInfo.Rows.DefaultSize = 18;
            this.gridBuildInfo.Rows.Fixed = 2;
            this.gridBuildInfo.Size = new System.Drawing.Size(863, 402);
            this.gridBuildInfo.StyleInfo = resources.GetString("gridBuildInfo.StyleInfo");
            this.gridBuildInfo.TabIndex = 2;
            this.gridBuildInfo.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.gridBuildInfo_KeyPressEdit);
            this.gridBuildInfo.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridBuildInfo_CellChanged);
            this.gridBuildInfo.Click += new System.EventHandler(this.gridBuildInfo_Click);
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(8, 570);
            this.btnFix.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 0;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // CM10_BuildingInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(20, 0);
            this.Controls.Add(this.lblBuilding);
            this.Controls.Add(this.gridSelfId);
            this.Controls.Add(this.lbl_Dummy);
            this.Controls.Add(this.gtcmAllCopy);
            this.Controls.Add(this.gridBuildInfo);
            this.Controls.Add(this.btnFix);
            this.Name = "CM10_BuildingInfo";
            this.Size = new System.Drawing.Size(954, 611);
            this.Load += new System.EventHandler(this.CM10_BuildingInfo_Load);
            this.VisibleChanged += new System.EventHandler(this.CM10_BuildingInfo_VisibleChanged);
            this.Click += new System.EventHandler(this.CM10_BuildingInfo_Click);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelfId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBuildInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnFix;
        private GTSystemSettingTool.GUIControls.GTCMBaseGrid gridBuildInfo;
        private GTSystemSettingTool.GUIControls.GTCMAllCopy gtcmAllCopy;
        private System.Windows.Forms.Label lbl_Dummy;
        private GTSystemSettingTool.GUIControls.GTCMBaseGrid gridSelfId;
        private System.Windows.Forms.Label lblBuilding;
    }
}
