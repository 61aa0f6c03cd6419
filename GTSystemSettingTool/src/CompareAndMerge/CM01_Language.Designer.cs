namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM01_Language
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CM01_Language));
            this.gridLang = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.btnFix = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridLang)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLang
            // 
            this.gridLang.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gridLang.BackColor = System.Drawing.Color.White;
            this.gridLang.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridLang.ColumnInfo = "6,0,0,0,0,90,Columns:";
            this.gridLang.CompareColsCount = 0;
            this.gridLang.CompareKeyCount = 0;
            this.gridLang.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.Default;
            this.gridLang.KeyReadOnly = false;
            this.gridLang.Location = new System.Drawing.Point(8, 20);
            this.gridLang.Name = "gridLang";
            this.gridLang.Rows.DefaultSize = 18;
            this.gridLang.Rows.Fixed = 2;
            this.gridLang.Size = new System.Drawing.Size(630, 80);
            this.gridLang.StyleInfo = resources.GetString("gridLang.StyleInfo");
            this.gridLang.TabIndex = 2;
            this.gridLang.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridLang_CellChanged);
            this.gridLang.Click += new System.EventHandler(this.gridLang_Click);
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(8, 142);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 1;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // CM01_Language
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gridLang);
            this.Controls.Add(this.btnFix);
            this.Name = "CM01_Language";
            this.Size = new System.Drawing.Size(661, 530);
            this.VisibleChanged += new System.EventHandler(this.CM01_Language_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridLang)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnFix;
        private GTSystemSettingTool.GUIControls.GTCMBaseGrid gridLang;
    }
}
