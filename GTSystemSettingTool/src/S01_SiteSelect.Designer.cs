namespace GTSystemSettingTool
{
	partial class S01_SiteSelect
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S01_SiteSelect));
            this.lblText = new System.Windows.Forms.Label();
            this.lblEditMode = new System.Windows.Forms.Label();
            this.lblSiteSelect = new System.Windows.Forms.Label();
            this.cmbEditMode = new System.Windows.Forms.ComboBox();
            this.cmbSiteSelect = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(13, 20);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(201, 12);
            this.lblText.TabIndex = 2;
            this.lblText.Text = "編集権限及びサイトを選択して下さい。";
            // 
            // lblEditMode
            // 
            this.lblEditMode.Location = new System.Drawing.Point(30, 68);
            this.lblEditMode.Name = "lblEditMode";
            this.lblEditMode.Size = new System.Drawing.Size(129, 37);
            this.lblEditMode.TabIndex = 4;
            this.lblEditMode.Text = "編集権限";
            this.lblEditMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSiteSelect
            // 
            this.lblSiteSelect.AutoSize = true;
            this.lblSiteSelect.Location = new System.Drawing.Point(30, 130);
            this.lblSiteSelect.Name = "lblSiteSelect";
            this.lblSiteSelect.Size = new System.Drawing.Size(59, 12);
            this.lblSiteSelect.TabIndex = 5;
            this.lblSiteSelect.Text = "サイト選択";
            // 
            // cmbEditMode
            // 
            this.cmbEditMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEditMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbEditMode.FormattingEnabled = true;
            this.cmbEditMode.Items.AddRange(new object[] {
            "管理人",
            "施工者"});
            this.cmbEditMode.Location = new System.Drawing.Point(165, 76);
            this.cmbEditMode.Name = "cmbEditMode";
            this.cmbEditMode.Size = new System.Drawing.Size(170, 20);
            this.cmbEditMode.TabIndex = 1;
            // 
            // cmbSiteSelect
            // 
            this.cmbSiteSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSiteSelect.DropDownWidth = 350;
            this.cmbSiteSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSiteSelect.FormattingEnabled = true;
            this.cmbSiteSelect.Location = new System.Drawing.Point(165, 126);
            this.cmbSiteSelect.Name = "cmbSiteSelect";
            this.cmbSiteSelect.Size = new System.Drawing.Size(170, 20);
            this.cmbSiteSelect.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(243, 197);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(327, 197);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // S01_SiteSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(414, 232);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbSiteSelect);
            this.Controls.Add(this.cmbEditMode);
            this.Controls.Add(this.lblSiteSelect);
            this.Controls.Add(this.lblEditMode);
            this.Controls.Add(this.lblText);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "S01_SiteSelect";
            this.Text = "サイト選択";
            this.Load += new System.EventHandler(this.S01_SiteSelect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.S01_SiteSelect_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Label lblEditMode;
		private System.Windows.Forms.Label lblSiteSelect;
		private System.Windows.Forms.ComboBox cmbEditMode;
		private System.Windows.Forms.ComboBox cmbSiteSelect;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
