namespace GTSystemSettingTool
{
	partial class T11_EntranceInfo
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
			this.btnUpData = new System.Windows.Forms.Button();
			this.lblText = new System.Windows.Forms.Label();
			this.lblBack = new System.Windows.Forms.Label();
			this.lblEntranceIdWarning = new System.Windows.Forms.Label();
			this.lblNameWarning = new System.Windows.Forms.Label();
			this.lblNoWarning = new System.Windows.Forms.Label();
			this.gtGtidHeader = new GTSystemSettingTool.GUIControls.GTGtidHeader();
			this.gtGridEntranceInfo = new GTSystemSettingTool.GUIControls.GTGrid();
			((System.ComponentModel.ISupportInitialize)(this.gtGridEntranceInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// btnUpData
			// 
			this.btnUpData.AutoSize = true;
			this.btnUpData.Location = new System.Drawing.Point(13, 438);
			this.btnUpData.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
			this.btnUpData.Name = "btnUpData";
			this.btnUpData.Size = new System.Drawing.Size(188, 25);
			this.btnUpData.TabIndex = 6;
			this.btnUpData.Text = "画面を更新する";
			this.btnUpData.UseVisualStyleBackColor = true;
			this.btnUpData.Click += new System.EventHandler(this.btnUpData_Click);
			// 
			// lblText
			// 
			this.lblText.AutoSize = true;
			this.lblText.Location = new System.Drawing.Point(69, 20);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(46, 15);
			this.lblText.TabIndex = 5;
			this.lblText.Text = ":自棟ID";
			// 
			// lblBack
			// 
			this.lblBack.BackColor = System.Drawing.Color.FromArgb(250, 200, 160);
			this.lblBack.Location = new System.Drawing.Point(15, 20);
			this.lblBack.Name = "lblBack";
			this.lblBack.Size = new System.Drawing.Size(50, 15);
			this.lblBack.TabIndex = 1;
			// 
			// lblEntranceIdWarning
			// 
			this.lblEntranceIdWarning.Location = new System.Drawing.Point(0, 544);
			this.lblEntranceIdWarning.Name = "lblEntranceIdWarning";
			this.lblEntranceIdWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblEntranceIdWarning.Size = new System.Drawing.Size(646, 34);
			this.lblEntranceIdWarning.TabIndex = 3;
			this.lblEntranceIdWarning.Text = "MCXを接続する場合は、ID1の集玄を接続できません";
			this.lblEntranceIdWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNameWarning
			// 
			this.lblNameWarning.Location = new System.Drawing.Point(0, 506);
			this.lblNameWarning.Name = "lblNameWarning";
			this.lblNameWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblNameWarning.Size = new System.Drawing.Size(646, 34);
			this.lblNameWarning.TabIndex = 3;
			this.lblNameWarning.Text = "集玄名称：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@、#、&のみ有効） A-Z Capitals only";
			this.lblNameWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNoWarning
			// 
			this.lblNoWarning.Location = new System.Drawing.Point(0, 468);
			this.lblNoWarning.Name = "lblNoWarning";
			this.lblNoWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblNoWarning.Size = new System.Drawing.Size(646, 34);
			this.lblNoWarning.TabIndex = 2;
			this.lblNoWarning.Text = "集玄番号:1-6桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、Å、Æ、Øのみ有効）A-Z Capitals only";
			this.lblNoWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gtGtidHeader
			// 
			this.gtGtidHeader.Location = new System.Drawing.Point(13, 48);
			this.gtGtidHeader.Margin = new System.Windows.Forms.Padding(0);
			this.gtGtidHeader.Name = "gtGtidHeader";
			this.gtGtidHeader.Size = new System.Drawing.Size(602, 24);
			this.gtGtidHeader.TabIndex = 1;
			// 
			// gtGridEntranceInfo
			// 
			this.gtGridEntranceInfo.AllowUserToAddRows = false;
			this.gtGridEntranceInfo.AllowUserToDeleteRows = false;
			this.gtGridEntranceInfo.AllowUserToResizeColumns = false;
			this.gtGridEntranceInfo.AllowUserToResizeRows = false;
			this.gtGridEntranceInfo.AutoWidth = true;
			this.gtGridEntranceInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gtGridEntranceInfo.GridType = GTSystemSettingTool.GUIControls.GTGrid.eGridType.Default;
			this.gtGridEntranceInfo.IsConfirmPasting = false;
			this.gtGridEntranceInfo.IsPasting = false;
			this.gtGridEntranceInfo.Location = new System.Drawing.Point(15, 48);
			this.gtGridEntranceInfo.Name = "gtGridEntranceInfo";
			this.gtGridEntranceInfo.RowHeadersVisible = false;
			this.gtGridEntranceInfo.RowTemplate.Height = 21;
			this.gtGridEntranceInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gtGridEntranceInfo.Size = new System.Drawing.Size(610, 383);
			this.gtGridEntranceInfo.TabIndex = 0;
			this.gtGridEntranceInfo.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gtGridEntranceInfo_CellPainting);
			this.gtGridEntranceInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gtGridEntranceInfo_CellValueChanged);
			// 
			// T11_EntranceInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnUpData);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.lblBack);
			this.Controls.Add(this.lblEntranceIdWarning);
			this.Controls.Add(this.lblNameWarning);
			this.Controls.Add(this.lblNoWarning);
			this.Controls.Add(this.gtGtidHeader);
			this.Controls.Add(this.gtGridEntranceInfo);
			this.Name = "T11_EntranceInfo";
			this.Size = new System.Drawing.Size(649, 589);
			this.VisibleChanged += new System.EventHandler(this.T11_EntranceInfo_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.gtGridEntranceInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private GTSystemSettingTool.GUIControls.GTGrid gtGridEntranceInfo;
		private GTSystemSettingTool.GUIControls.GTGtidHeader gtGtidHeader;
		private System.Windows.Forms.Label lblNoWarning;
		private System.Windows.Forms.Label lblNameWarning;
		private System.Windows.Forms.Label lblBack;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Button btnUpData;
		private System.Windows.Forms.Label lblEntranceIdWarning;
	}
}
