namespace GTSystemSettingTool.ChangeSiteConfig
{
    partial class CS03_MultipleOther
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CS03_MultipleOther));
            this.lblMcx = new System.Windows.Forms.Label();
            this.cmbMcx = new System.Windows.Forms.ComboBox();
            this.groupBcxb = new System.Windows.Forms.GroupBox();
            this.radioBcxbOff = new System.Windows.Forms.RadioButton();
            this.radioBcxbOn = new System.Windows.Forms.RadioButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDmbDb = new System.Windows.Forms.Label();
            this.lblMkb = new System.Windows.Forms.Label();
            this.gridDmbDb = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gridMkb = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBcxb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDmbDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMkb)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMcx
            // 
            this.lblMcx.AutoSize = true;
            this.lblMcx.Location = new System.Drawing.Point(31, 63);
            this.lblMcx.Name = "lblMcx";
            this.lblMcx.Size = new System.Drawing.Size(29, 12);
            this.lblMcx.TabIndex = 19;
            this.lblMcx.Text = "MCX";
            // 
            // cmbMcx
            // 
            this.cmbMcx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMcx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMcx.FormattingEnabled = true;
            this.cmbMcx.Location = new System.Drawing.Point(66, 59);
            this.cmbMcx.Name = "cmbMcx";
            this.cmbMcx.Size = new System.Drawing.Size(200, 20);
            this.cmbMcx.TabIndex = 1;
            this.cmbMcx.SelectedIndexChanged += new System.EventHandler(this.cmbMcx_SelectedIndexChanged);
            // 
            // groupBcxb
            // 
            this.groupBcxb.Controls.Add(this.radioBcxbOff);
            this.groupBcxb.Controls.Add(this.radioBcxbOn);
            this.groupBcxb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBcxb.Location = new System.Drawing.Point(26, 103);
            this.groupBcxb.Name = "groupBcxb";
            this.groupBcxb.Size = new System.Drawing.Size(240, 77);
            this.groupBcxb.TabIndex = 2;
            this.groupBcxb.TabStop = false;
            this.groupBcxb.Text = "拡張制御機";
            // 
            // radioBcxbOff
            // 
            this.radioBcxbOff.AutoSize = true;
            this.radioBcxbOff.Location = new System.Drawing.Point(123, 41);
            this.radioBcxbOff.Name = "radioBcxbOff";
            this.radioBcxbOff.Size = new System.Drawing.Size(44, 19);
            this.radioBcxbOff.TabIndex = 2;
            this.radioBcxbOff.TabStop = true;
            this.radioBcxbOff.Text = "なし";
            this.radioBcxbOff.UseVisualStyleBackColor = true;
            this.radioBcxbOff.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioBcxbOn
            // 
            this.radioBcxbOn.AutoSize = true;
            this.radioBcxbOn.Location = new System.Drawing.Point(20, 41);
            this.radioBcxbOn.Name = "radioBcxbOn";
            this.radioBcxbOn.Size = new System.Drawing.Size(43, 19);
            this.radioBcxbOn.TabIndex = 1;
            this.radioBcxbOn.TabStop = true;
            this.radioBcxbOn.Text = "あり";
            this.radioBcxbOn.UseVisualStyleBackColor = true;
            this.radioBcxbOn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(20, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(365, 12);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "拡張制御機及び管理室親機、集合玄関機の使用状態を設定してください。";
            // 
            // lblDmbDb
            // 
            this.lblDmbDb.AutoSize = true;
            this.lblDmbDb.Location = new System.Drawing.Point(562, 88);
            this.lblDmbDb.Name = "lblDmbDb";
            this.lblDmbDb.Size = new System.Drawing.Size(86, 12);
            this.lblDmbDb.TabIndex = 16;
            this.lblDmbDb.Text = "EntranceStation";
            // 
            // lblMkb
            // 
            this.lblMkb.AutoSize = true;
            this.lblMkb.Location = new System.Drawing.Point(284, 88);
            this.lblMkb.Name = "lblMkb";
            this.lblMkb.Size = new System.Drawing.Size(71, 12);
            this.lblMkb.TabIndex = 17;
            this.lblMkb.Text = "GuardStation";
            // 
            // gridDmbDb
            // 
            this.gridDmbDb.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridDmbDb.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridDmbDb.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridDmbDb.AutoResize = true;
            this.gridDmbDb.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridDmbDb.ColumnInfo = resources.GetString("gridDmbDb.ColumnInfo");
            this.gridDmbDb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridDmbDb.Location = new System.Drawing.Point(564, 103);
            this.gridDmbDb.Name = "gridDmbDb";
            this.gridDmbDb.Rows.Count = 16;
            this.gridDmbDb.Rows.DefaultSize = 20;
            this.gridDmbDb.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.gridDmbDb.Size = new System.Drawing.Size(256, 332);
            this.gridDmbDb.StyleInfo = resources.GetString("gridDmbDb.StyleInfo");
            this.gridDmbDb.TabIndex = 4;
            this.gridDmbDb.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_CellChanged);
            this.gridDmbDb.Click += new System.EventHandler(this.gridDmbDb_Click);
            this.gridDmbDb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            // 
            // gridMkb
            // 
            this.gridMkb.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridMkb.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridMkb.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridMkb.AutoResize = true;
            this.gridMkb.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridMkb.ColumnInfo = resources.GetString("gridMkb.ColumnInfo");
            this.gridMkb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridMkb.Location = new System.Drawing.Point(286, 103);
            this.gridMkb.Name = "gridMkb";
            this.gridMkb.Rows.Count = 4;
            this.gridMkb.Rows.DefaultSize = 20;
            this.gridMkb.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.gridMkb.Size = new System.Drawing.Size(256, 92);
            this.gridMkb.StyleInfo = resources.GetString("gridMkb.StyleInfo");
            this.gridMkb.TabIndex = 3;
            this.gridMkb.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_CellChanged);
            this.gridMkb.Click += new System.EventHandler(this.gridMkb_Click);
            this.gridMkb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            // 
            // CS03_MultipleOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMcx);
            this.Controls.Add(this.cmbMcx);
            this.Controls.Add(this.groupBcxb);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDmbDb);
            this.Controls.Add(this.lblMkb);
            this.Controls.Add(this.gridDmbDb);
            this.Controls.Add(this.gridMkb);
            this.Name = "CS03_MultipleOther";
            this.VisibleChanged += new System.EventHandler(this.CS03_MultipleOther_VisibleChanged);
            this.groupBcxb.ResumeLayout(false);
            this.groupBcxb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDmbDb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMkb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBcxb;
        private System.Windows.Forms.RadioButton radioBcxbOff;
        private System.Windows.Forms.RadioButton radioBcxbOn;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDmbDb;
        private System.Windows.Forms.Label lblMkb;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDmbDb;
        private C1.Win.C1FlexGrid.C1FlexGrid gridMkb;
        private System.Windows.Forms.ComboBox cmbMcx;
        private System.Windows.Forms.Label lblMcx;
    }
}
