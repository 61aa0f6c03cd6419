namespace GTSystemSettingTool.CompareAndMerge
{
    partial class CM05_Timer
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GTSystemSettingTool.GUIControls.GTCMAllCopy gtcaAllCopy;
        private GTSystemSettingTool.GUIControls.GTCMBaseGrid gridTimer;
        private System.Windows.Forms.Button btnFix;
        private readonly string STYLE_NUM = "NumUD";
        private bool[] m_IsUndo = new bool[MAX_ITEM_NUM + 1];
        private System.Collections.Generic.List<int> m_ManagerRowList = new System.Collections.Generic.List<int>();
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナー
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFix = new System.Windows.Forms.Button();
            this.gridTimer = new GTSystemSettingTool.GUIControls.GTCMBaseGrid();
            this.gtcaAllCopy = new GTSystemSettingTool.GUIControls.GTCMAllCopy();
            ((System.ComponentModel.ISupportInitialize)(this.gridTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFix
            // 
            this.btnFix.Location = new System.Drawing.Point(7, 225);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(120, 23);
            this.btnFix.TabIndex = 2;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // gridTimer
            // 
            this.gridTimer.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridTimer.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridTimer.CompareColsCount = ((short)(0));
            this.gridTimer.CompareKeyCount = ((short)(0));
            this.gridTimer.GridType = GTSystemSettingTool.GUIControls.GTCMBaseGrid.eGridType.Timer;
            this.gridTimer.KeyReadOnly = false;
            this.gridTimer.Location = new System.Drawing.Point(7, 58);
            this.gridTimer.Name = "gridTimer";
            this.gridTimer.Rows.DefaultSize = 18;
            this.gridTimer.Size = new System.Drawing.Size(630, 140);
            this.gridTimer.TabIndex = 1;
            this.gridTimer.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.gridTimer_ValidateEdit);
            this.gridTimer.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridTimer_CellChanged);
            this.gridTimer.Click += new System.EventHandler(this.gridTimer_Click);
            this.gridTimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridTimer_KeyDown);
            this.gridTimer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridTimer_KeyPress);
            // 
            // gtcaAllCopy
            // 
            this.gtcaAllCopy.Location = new System.Drawing.Point(307, 22);
            this.gtcaAllCopy.Name = "gtcaAllCopy";
            this.gtcaAllCopy.Size = new System.Drawing.Size(317, 30);
            this.gtcaAllCopy.TabIndex = 0;
            // 
            // CM05_Timer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnFix);
            this.Controls.Add(this.gridTimer);
            this.Controls.Add(this.gtcaAllCopy);
            this.Name = "CM05_Timer";
            this.Size = new System.Drawing.Size(648, 530);
            this.Load += new System.EventHandler(this.CM05_Timer_Load);
            this.VisibleChanged += new System.EventHandler(this.CM05_Timer_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridTimer)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
