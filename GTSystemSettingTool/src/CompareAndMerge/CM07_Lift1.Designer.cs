using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTSystemSettingTool.GUIControls;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM07_Lift1
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CM07_Lift1));
            this.lbl_Dummy = new System.Windows.Forms.Label();
            this.gtcmAllCopy = new GTCMAllCopy();
            this.btnFix = new System.Windows.Forms.Button();
            this.gridLift1 = new GTCMBaseGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridLift1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Dummy
            // 
            this.lbl_Dummy.AutoSize = true;
            this.lbl_Dummy.Location = new System.Drawing.Point(757, 47);
            this.lbl_Dummy.Name = "lbl_Dummy";
            this.lbl_Dummy.Size = new System.Drawing.Size(0, 12);
            this.lbl_Dummy.TabIndex = 4;
            // 
            // gtcmAllCopy
            // 
            this.gtcmAllCopy.Location = new System.Drawing.Point(446, 10);
            this.gtcmAllCopy.Name = "gtcmAllCopy";
            this.gtcmAllCopy.Size = new System.Drawing.Size(317, 26);
            this.gtcmAllCopy.TabIndex = 3;
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(14, 569);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 2;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // gridLift1
            // 
            this.gridLift1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gridLift1.BackColor = System.Drawing.SystemColors.Control;
            this.gridLift1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridLift1.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridLift1.CompareColsCount = 0;
            this.gridLift1.CompareKeyCount = 0;
            this.gridLift1.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.Lift1;
            this.gridLift1.KeyReadOnly = false;
            this.gridLift1.Location = new System.Drawing.Point(8, 46);
            this.gridLift1.Name = "gridLift1";
            this.gridLift1.Rows.DefaultSize = 18;
            this.gridLift1.Size = new System.Drawing.Size(769, 513);
            this.gridLift1.StyleInfo = resources.GetString("gridLift1.StyleInfo");
            this.gridLift1.TabIndex = 1;
            this.gridLift1.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridLift1_SetupEditor);
            this.gridLift1.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridLift1_CellChanged);
            this.gridLift1.Click += new System.EventHandler(this.gridLift1_Click);
            this.gridLift1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridLift1_KeyDown);
            this.gridLift1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridLift1_KeyPress);
            // 
            // CM07_Lift1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(20, 0);
            this.Controls.Add(this.lbl_Dummy);
            this.Controls.Add(this.gtcmAllCopy);
            this.Controls.Add(this.btnFix);
            this.Controls.Add(this.gridLift1);
            this.Name = "CM07_Lift1";
            this.Size = new System.Drawing.Size(795, 567);
            this.Load += new System.EventHandler(this.M07_Lift1_Load);
            this.VisibleChanged += new System.EventHandler(this.M07_Lift1_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridLift1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GTCMBaseGrid gridLift1;
        private System.Windows.Forms.Button btnFix;
        private GTCMAllCopy gtcmAllCopy;
        private System.Windows.Forms.Label lbl_Dummy;
    }
}
