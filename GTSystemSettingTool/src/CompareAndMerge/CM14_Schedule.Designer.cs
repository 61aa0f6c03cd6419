namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM14_Schedule
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CM14_Schedule));
            this.gridSchedule = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.btnFix = new System.Windows.Forms.Button();
            this.gtcmAllCopy = new GTSystemSettingTool.GUIControls.GTCMAllCopy();
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedule)).BeginInit();
            this.SuspendLayout();
            // 
            // gtcmAllCopy
            // 
            this.gtcmAllCopy.Location = new System.Drawing.Point(307, 16);
            this.gtcmAllCopy.Name = "gtcmAllCopy";
            this.gtcmAllCopy.Size = new System.Drawing.Size(317, 26);
            this.gtcmAllCopy.TabIndex = 3;
            // 
            // gridSchedule
            // 
            this.gridSchedule.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gridSchedule.BackColor = System.Drawing.SystemColors.Control;
            this.gridSchedule.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridSchedule.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridSchedule.CompareColsCount = 0;
            this.gridSchedule.CompareKeyCount = 0;
            this.gridSchedule.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.Schedule;
            this.gridSchedule.KeyReadOnly = false;
            this.gridSchedule.Location = new System.Drawing.Point(5, 58);
            this.gridSchedule.Name = "gridSchedule";
            this.gridSchedule.Rows.DefaultSize = 18;
            this.gridSchedule.Rows.Fixed = 2;
            this.gridSchedule.Size = new System.Drawing.Size(645, 230);
            this.gridSchedule.StyleInfo = resources.GetString("gridSchedule.StyleInfo");
            this.gridSchedule.TabIndex = 2;
            this.gridSchedule.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridSchedule_CellChanged);
            this.gridSchedule.Click += new System.EventHandler(this.gridSchedule_Click);
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(5, 337);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 0;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // CM14_Schedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gtcmAllCopy);
            this.Controls.Add(this.gridSchedule);
            this.Controls.Add(this.btnFix);
            this.Name = "CM14_Schedule";
            this.Size = new System.Drawing.Size(679, 530);
            this.Load += new System.EventHandler(this.CM14_Schedule_Load);
            this.VisibleChanged += new System.EventHandler(this.CM14_Schedule_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedule)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnFix;
        private GTSystemSettingTool.GUIControls.GTCMBaseGrid gridSchedule;
        private GTSystemSettingTool.GUIControls.GTCMAllCopy gtcmAllCopy;

    }
}
