namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM03_AccessCode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnFix;
        private GUIControls.GTCMAllCopy gtcmAllCopy;
        private GUIControls.GTCMBaseGrid gridAccFiguer;
        private GUIControls.GTCMBaseGrid gridAccessCode;
        private System.Windows.Forms.Label lbl_AccCodeTitle;
        private System.Windows.Forms.Label lbl_Figure;
        private System.Windows.Forms.Label lbl_Dummy;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // -----------------------------------------------------
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CM03_AccessCode));
            this.lbl_Dummy = new System.Windows.Forms.Label();
            this.lbl_Figure = new System.Windows.Forms.Label();
            this.lbl_AccCodeTitle = new System.Windows.Forms.Label();
            this.gtcmAllCopy = new GTSystemSettingTool.GUIControls.GTCMAllCopy();
            this.gridAccessCode = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.gridAccFiguer = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.btnFix = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccessCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccFiguer)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Dummy
            // 
            this.lbl_Dummy.AutoSize = true;
            this.lbl_Dummy.Location = new System.Drawing.Point(820, 150);
            this.lbl_Dummy.Name = "lbl_Dummy";
            this.lbl_Dummy.Size = new System.Drawing.Size(0, 12);
            this.lbl_Dummy.TabIndex = 9;
            // 
            // lbl_Figure
            // 
            this.lbl_Figure.AutoSize = true;
            this.lbl_Figure.Location = new System.Drawing.Point(8, 11);
            this.lbl_Figure.Name = "lbl_Figure";
            this.lbl_Figure.Size = new System.Drawing.Size(77, 12);
            this.lbl_Figure.TabIndex = 8;
            this.lbl_Figure.Text = "暗証番号桁数";
            // 
            // lbl_AccCodeTitle
            // 
            this.lbl_AccCodeTitle.AutoSize = true;
            this.lbl_AccCodeTitle.Location = new System.Drawing.Point(8, 164);
            this.lbl_AccCodeTitle.Name = "lbl_AccCodeTitle";
            this.lbl_AccCodeTitle.Size = new System.Drawing.Size(89, 12);
            this.lbl_AccCodeTitle.TabIndex = 7;
            this.lbl_AccCodeTitle.Text = "電気錠暗証番号";
            // 
            // gtcmAllCopy
            // 
            this.gtcmAllCopy.Location = new System.Drawing.Point(654, 147);
            this.gtcmAllCopy.Name = "gtcmAllCopy";
            this.gtcmAllCopy.Size = new System.Drawing.Size(317, 26);
            this.gtcmAllCopy.TabIndex = 6;
            // 
            // gridAccessCode
            // 
            this.gridAccessCode.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gridAccessCode.BackColor = System.Drawing.SystemColors.Control;
            this.gridAccessCode.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridAccessCode.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridAccessCode.CompareColsCount = 0;
            this.gridAccessCode.CompareKeyCount = 0;
            this.gridAccessCode.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.AccCode;
            this.gridAccessCode.KeyReadOnly = false;
            this.gridAccessCode.Location = new System.Drawing.Point(8, 179);
            this.gridAccessCode.Name = "gridAccessCode";
            this.gridAccessCode.Rows.DefaultSize = 18;
            this.gridAccessCode.Rows.Fixed = 2;
            this.gridAccessCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridAccessCode.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gridAccessCode.Size = new System.Drawing.Size(963, 380);
            this.gridAccessCode.StyleInfo = resources.GetString("gridAccessCode.StyleInfo");
            this.gridAccessCode.TabIndex = 5;
            this.gridAccessCode.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridAccessCode_SetupEditor);
            this.gridAccessCode.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.gridAccessCode_KeyPressEdit);
            this.gridAccessCode.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridAccessCode_CellChanged);
            this.gridAccessCode.Click += new System.EventHandler(this.gridAccessCode_Click);
            // 
            // gridAccFiguer
            // 
            this.gridAccFiguer.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gridAccFiguer.BackColor = System.Drawing.SystemColors.Control;
            this.gridAccFiguer.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridAccFiguer.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridAccFiguer.CompareColsCount = 0;
            this.gridAccFiguer.CompareKeyCount = 0;
            this.gridAccFiguer.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.Default;
            this.gridAccFiguer.KeyReadOnly = false;
            this.gridAccFiguer.Location = new System.Drawing.Point(8, 29);
            this.gridAccFiguer.Name = "gridAccFiguer";
            this.gridAccFiguer.Rows.DefaultSize = 18;
            this.gridAccFiguer.Rows.Fixed = 2;
            this.gridAccFiguer.Size = new System.Drawing.Size(630, 80);
            this.gridAccFiguer.StyleInfo = resources.GetString("gridAccFiguer.StyleInfo");
            this.gridAccFiguer.TabIndex = 4;
            this.gridAccFiguer.Click += new System.EventHandler(this.gridAccFiguer_Click);
            this.gridAccFiguer.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridAccFiguer_CellChanged);
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(8, 565);
            this.btnFix.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 2;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // CM03_AccessCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(10, 0);
            this.Controls.Add(this.lbl_Dummy);
            this.Controls.Add(this.lbl_Figure);
            this.Controls.Add(this.lbl_AccCodeTitle);
            this.Controls.Add(this.gtcmAllCopy);
            this.Controls.Add(this.gridAccessCode);
            this.Controls.Add(this.gridAccFiguer);
            this.Controls.Add(this.btnFix);
            this.Name = "CM03_AccessCode";
            this.Size = new System.Drawing.Size(991, 601);
            this.Load += new System.EventHandler(this.CM03_AccessCode_Load);
            this.Click += new System.EventHandler(this.CM03_AccessCode_Click);
            this.VisibleChanged += CM03_AccessCode_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)(this.gridAccessCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccFiguer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
