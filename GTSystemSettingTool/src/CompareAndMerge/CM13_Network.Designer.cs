namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM13_Network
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lbl_Dummy = new System.Windows.Forms.Label();
            this.btnFix = new System.Windows.Forms.Button();
            this.gridNetWork = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.gtcaAllCopy = new GTSystemSettingTool.GUIControls.GTCMAllCopy();
            ((System.ComponentModel.ISupportInitialize)(this.gridNetWork)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Dummy
            // 
            this.lbl_Dummy.Location = new System.Drawing.Point(12, 34);
            this.lbl_Dummy.Name = "lbl_Dummy";
            this.lbl_Dummy.Size = new System.Drawing.Size(10, 12);
            this.lbl_Dummy.TabIndex = 5;
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(5, 844);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 2;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // gridNetWork
            // 
            this.gridNetWork.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridNetWork.CompareColsCount = 0;
            this.gridNetWork.CompareKeyCount = 0;
            this.gridNetWork.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.NetWork;
            this.gridNetWork.KeyReadOnly = false;
            this.gridNetWork.Location = new System.Drawing.Point(5, 58);
            this.gridNetWork.Name = "gridNetWork";
            this.gridNetWork.Rows.DefaultSize = 18;
            this.gridNetWork.Size = new System.Drawing.Size(630, 770);
            this.gridNetWork.TabIndex = 1;
            this.gridNetWork.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridNetWork_SetupEditor);
            this.gridNetWork.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.gridUserCode_KeyPressEdit);
            this.gridNetWork.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridNetWork_CellChanged);
            this.gridNetWork.Click += new System.EventHandler(this.gridNetWork_Click);
            // 
            // gtcaAllCopy
            // 
            this.gtcaAllCopy.Location = new System.Drawing.Point(307, 16);
            this.gtcaAllCopy.Name = "gtcaAllCopy";
            this.gtcaAllCopy.Size = new System.Drawing.Size(317, 30);
            this.gtcaAllCopy.TabIndex = 0;
            // 
            // CM13_Network
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(0, 20);
            this.Controls.Add(this.lbl_Dummy);
            this.Controls.Add(this.btnFix);
            this.Controls.Add(this.gridNetWork);
            this.Controls.Add(this.gtcaAllCopy);
            this.Name = "CM13_Network";
            this.Size = new System.Drawing.Size(650, 960);
            this.Load += new System.EventHandler(this.CM13_Network_Load);
            this.VisibleChanged += new System.EventHandler(this.CM13_Network_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridNetWork)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GTSystemSettingTool.GUIControls.GTCMAllCopy gtcaAllCopy;
        private GTSystemSettingTool.GUIControls.GTCMBaseGrid gridNetWork;
        private System.Windows.Forms.Button btnFix;
        private System.Windows.Forms.Label lbl_Dummy;
    }
}
