namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM04_Residence
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、
        /// 破棄しない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CM04_Residence));
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.lbl_Dummy = new System.Windows.Forms.Label();
            this.gtcmAllCopy = new GTSystemSettingTool.GUIControls.GTCMAllCopy();
            this.gridResidence = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.btnFix = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridResidence)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSort
            // 
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "部屋番号＆居住者名",
            "呼出ボタン番号"});
            this.cmbSort.Location = new System.Drawing.Point(12, 16);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(230, 20);
            this.cmbSort.TabIndex = 6;
            this.cmbSort.Visible = false;
            this.cmbSort.DropDown += new System.EventHandler(this.cmbSort_DropDown);
            this.cmbSort.SelectedIndexChanged += new System.EventHandler(this.cmbSort_SelectedIndexChanged);
            // 
            // lbl_Dummy
            // 
            this.lbl_Dummy.AutoSize = true;
            this.lbl_Dummy.Location = new System.Drawing.Point(962, 53);
            this.lbl_Dummy.Name = "lbl_Dummy";
            this.lbl_Dummy.Size = new System.Drawing.Size(0, 12);
            this.lbl_Dummy.TabIndex = 5;
            // 
            // gtcmAllCopy
            // 
            this.gtcmAllCopy.Location = new System.Drawing.Point(935, 10);
            this.gtcmAllCopy.Name = "gtcmAllCopy";
            this.gtcmAllCopy.Size = new System.Drawing.Size(317, 26);
            this.gtcmAllCopy.TabIndex = 4;
            // 
            // gridResidence
            // 
            this.gridResidence.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridResidence.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gridResidence.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridResidence.BackColor = System.Drawing.SystemColors.Control;
            this.gridResidence.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridResidence.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridResidence.CompareColsCount = 0;
            this.gridResidence.CompareKeyCount = 0;
            this.gridResidence.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.Residence;
            this.gridResidence.KeyReadOnly = false;
            this.gridResidence.Location = new System.Drawing.Point(12, 46);
            this.gridResidence.Name = "gridResidence";
            this.gridResidence.Rows.DefaultSize = 18;
            this.gridResidence.Rows.Fixed = 2;
            this.gridResidence.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridResidence.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollBar;
            this.gridResidence.Size = new System.Drawing.Size(1240, 518);
            this.gridResidence.StyleInfo = resources.GetString("gridResidence.StyleInfo");
            this.gridResidence.TabIndex = 3;
            this.gridResidence.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.gridResidence_KeyPressEdit);
            this.gridResidence.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridResidence_CellChanged);
            this.gridResidence.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.gridResidence_OwnerDrawCell);
            this.gridResidence.Click += new System.EventHandler(this.gridResidence_Click);
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(12, 570);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 2;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // CM04_Residence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(20, 0);
            this.AutoSize = true;
            this.Controls.Add(this.cmbSort);
            this.Controls.Add(this.lbl_Dummy);
            this.Controls.Add(this.gtcmAllCopy);
            this.Controls.Add(this.gridResidence);
            this.Controls.Add(this.btnFix);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.Name = "CM04_Residence";
            this.Size = new System.Drawing.Size(1323, 611);
            this.Load += new System.EventHandler(this.CM04_Residence_Load);
            this.VisibleChanged += new System.EventHandler(this.CM04_Residence_VisibleChanged);
            this.Click += new System.EventHandler(this.CM04_Residence_Click);
            ((System.ComponentModel.ISupportInitialize)(this.gridResidence)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnFix;
        private GTSystemSettingTool.GUIControls.GTCMBaseGrid gridResidence;
        private GTSystemSettingTool.GUIControls.GTCMAllCopy gtcmAllCopy;
        private System.Windows.Forms.Label lbl_Dummy;
        private System.Windows.Forms.ComboBox cmbSort;
    }
}
