namespace GTSystemSettingTool
{
    partial class W17_SelfIdPutTogetherConfirm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Panel CmSingles;
        private System.Windows.Forms.Button btnCancel_Single;
        private System.Windows.Forms.Button btnNo_Single;
        private System.Windows.Forms.Button btnTarget2_Single;
        private System.Windows.Forms.Button btnTarget1_Single;
        private System.Windows.Forms.Panel panelYesNoCancel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Panel panelOkOnly;
        private System.Windows.Forms.Button btnOK_Multi;
        private System.Windows.Forms.Panel panelYesNo;
        private System.Windows.Forms.Panel panelSelect_Download;
        private System.Windows.Forms.Button btnUnitData;
        private System.Windows.Forms.Button btnDownloadData;
        private System.Windows.Forms.Button btnNo_Download;
        private System.Windows.Forms.Button btnYes_Download;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(W17_SelfIdPutTogetherConfirm));
            this.lblText = new System.Windows.Forms.Label();
            this.CmSingles = new System.Windows.Forms.Panel();
            this.btnCancel_Single = new System.Windows.Forms.Button();
            this.btnNo_Single = new System.Windows.Forms.Button();
            this.btnTarget2_Single = new System.Windows.Forms.Button();
            this.btnTarget1_Single = new System.Windows.Forms.Button();
            this.panelYesNoCancel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.panelOkOnly = new System.Windows.Forms.Panel();
            this.btnOK_Multi = new System.Windows.Forms.Button();
            this.panelYesNo = new System.Windows.Forms.Panel();
            this.btnNo_Download = new System.Windows.Forms.Button();
            this.btnYes_Download = new System.Windows.Forms.Button();
            this.panelSelect_Download = new System.Windows.Forms.Panel();
            this.btnUnitData = new System.Windows.Forms.Button();
            this.btnDownloadData = new System.Windows.Forms.Button();
            this.CmSingles.SuspendLayout();
            this.panelYesNoCancel.SuspendLayout();
            this.panelOkOnly.SuspendLayout();
            this.panelYesNo.SuspendLayout();
            this.panelSelect_Download.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(14, 19);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(647, 62);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "どちらに合わせこみを行いますか？";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CmSingles
            // 
            this.CmSingles.Controls.Add(this.btnCancel_Single);
            this.CmSingles.Controls.Add(this.btnNo_Single);
            this.CmSingles.Controls.Add(this.btnTarget2_Single);
            this.CmSingles.Controls.Add(this.btnTarget1_Single);
            this.CmSingles.Location = new System.Drawing.Point(10, 85);
            this.CmSingles.Name = "CmSingles";
            this.CmSingles.Size = new System.Drawing.Size(650, 39);
            this.CmSingles.TabIndex = 12;
            this.CmSingles.Visible = false;
            // 
            // btnCancel_Single
            // 
            this.btnCancel_Single.Location = new System.Drawing.Point(493, 8);
            this.btnCancel_Single.Name = "btnCancel_Single";
            this.btnCancel_Single.Size = new System.Drawing.Size(149, 23);
            this.btnCancel_Single.TabIndex = 4;
            this.btnCancel_Single.Text = "キャンセル";
            this.btnCancel_Single.UseVisualStyleBackColor = true;
            this.btnCancel_Single.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNo_Single
            // 
            this.btnNo_Single.Location = new System.Drawing.Point(332, 8);
            this.btnNo_Single.Name = "btnNo_Single";
            this.btnNo_Single.Size = new System.Drawing.Size(149, 23);
            this.btnNo_Single.TabIndex = 3;
            this.btnNo_Single.Text = "No";
            this.btnNo_Single.UseVisualStyleBackColor = true;
            this.btnNo_Single.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnTarget2_Single
            // 
            this.btnTarget2_Single.Location = new System.Drawing.Point(169, 8);
            this.btnTarget2_Single.Name = "btnTarget2_Single";
            this.btnTarget2_Single.Size = new System.Drawing.Size(149, 23);
            this.btnTarget2_Single.TabIndex = 2;
            this.btnTarget2_Single.Text = "比較対象2";
            this.btnTarget2_Single.UseVisualStyleBackColor = true;
            this.btnTarget2_Single.Click += new System.EventHandler(this.btnTarget2_Single_Click);
            // 
            // btnTarget1_Single
            // 
            this.btnTarget1_Single.Location = new System.Drawing.Point(8, 8);
            this.btnTarget1_Single.Name = "btnTarget1_Single";
            this.btnTarget1_Single.Size = new System.Drawing.Size(149, 23);
            this.btnTarget1_Single.TabIndex = 1;
            this.btnTarget1_Single.Text = "比較対象1";
            this.btnTarget1_Single.UseVisualStyleBackColor = true;
            this.btnTarget1_Single.Click += new System.EventHandler(this.btnTarget1_Single_Click);
            // 
            // panelYesNoCancel
            // 
            this.panelYesNoCancel.Controls.Add(this.btnCancel);
            this.panelYesNoCancel.Controls.Add(this.btnNo);
            this.panelYesNoCancel.Controls.Add(this.btnYes);
            this.panelYesNoCancel.Location = new System.Drawing.Point(11, 85);
            this.panelYesNoCancel.Name = "panelYesNoCancel";
            this.panelYesNoCancel.Size = new System.Drawing.Size(650, 39);
            this.panelYesNoCancel.TabIndex = 16;
            this.panelYesNoCancel.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(455, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(149, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(263, 8);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(149, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(71, 8);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(149, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelOkOnly
            // 
            this.panelOkOnly.Controls.Add(this.btnOK_Multi);
            this.panelOkOnly.Location = new System.Drawing.Point(8, 85);
            this.panelOkOnly.Name = "panelOkOnly";
            this.panelOkOnly.Size = new System.Drawing.Size(650, 39);
            this.panelOkOnly.TabIndex = 17;
            this.panelOkOnly.Visible = false;
            // 
            // btnOK_Multi
            // 
            this.btnOK_Multi.Location = new System.Drawing.Point(259, 8);
            this.btnOK_Multi.Name = "btnOK_Multi";
            this.btnOK_Multi.Size = new System.Drawing.Size(149, 23);
            this.btnOK_Multi.TabIndex = 1;
            this.btnOK_Multi.Text = "OK";
            this.btnOK_Multi.UseVisualStyleBackColor = true;
            this.btnOK_Multi.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelYesNo
            // 
            this.panelYesNo.Controls.Add(this.btnNo_Download);
            this.panelYesNo.Controls.Add(this.btnYes_Download);
            this.panelYesNo.Location = new System.Drawing.Point(10, 84);
            this.panelYesNo.Name = "panelYesNo";
            this.panelYesNo.Size = new System.Drawing.Size(650, 39);
            this.panelYesNo.TabIndex = 17;
            this.panelYesNo.Visible = false;
            // 
            // btnNo_Download
            // 
            this.btnNo_Download.Location = new System.Drawing.Point(367, 9);
            this.btnNo_Download.Name = "btnNo_Download";
            this.btnNo_Download.Size = new System.Drawing.Size(149, 23);
            this.btnNo_Download.TabIndex = 2;
            this.btnNo_Download.Text = "No";
            this.btnNo_Download.UseVisualStyleBackColor = true;
            this.btnNo_Download.Click += new System.EventHandler(this.btnNo_Download_Click);
            // 
            // btnYes_Download
            // 
            this.btnYes_Download.Location = new System.Drawing.Point(135, 9);
            this.btnYes_Download.Name = "btnYes_Download";
            this.btnYes_Download.Size = new System.Drawing.Size(149, 23);
            this.btnYes_Download.TabIndex = 1;
            this.btnYes_Download.Text = "Yes";
            this.btnYes_Download.UseVisualStyleBackColor = true;
            this.btnYes_Download.Click += new System.EventHandler(this.btnYes_Download_Click);
            // 
            // panelSelect_Download
            // 
            this.panelSelect_Download.Controls.Add(this.btnUnitData);
            this.panelSelect_Download.Controls.Add(this.btnDownloadData);
            this.panelSelect_Download.Location = new System.Drawing.Point(8, 84);
            this.panelSelect_Download.Name = "panelSelect_Download";
            this.panelSelect_Download.Size = new System.Drawing.Size(650, 39);
            this.panelSelect_Download.TabIndex = 18;
            this.panelSelect_Download.Visible = false;
            // 
            // btnUnitData
            // 
            this.btnUnitData.Location = new System.Drawing.Point(367, 9);
            this.btnUnitData.Name = "btnUnitData";
            this.btnUnitData.Size = new System.Drawing.Size(149, 23);
            this.btnUnitData.TabIndex = 2;
            this.btnUnitData.Text = "設定ファイル";
            this.btnUnitData.UseVisualStyleBackColor = true;
            this.btnUnitData.Click += new System.EventHandler(this.btnUnitData_Click);
            // 
            // btnDownloadData
            // 
            this.btnDownloadData.Location = new System.Drawing.Point(135, 9);
            this.btnDownloadData.Name = "btnDownloadData";
            this.btnDownloadData.Size = new System.Drawing.Size(149, 23);
            this.btnDownloadData.TabIndex = 1;
            this.btnDownloadData.Text = "取得データ";
            this.btnDownloadData.UseVisualStyleBackColor = true;
            this.btnDownloadData.Click += new System.EventHandler(this.btnDownloadData_Click);
            // 
            // W17_SelfIdPutTogetherConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 127);
            this.ControlBox = false;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.panelOkOnly);
            this.Controls.Add(this.panelYesNo);
            this.Controls.Add(this.panelYesNoCancel);
            this.Controls.Add(this.CmSingles);
            this.Controls.Add(this.panelSelect_Download);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "W17_SelfIdPutTogetherConfirm";
            this.Text = "CM_ConfirmDialog";
            this.VisibleChanged += new System.EventHandler(this.W17_SelfIdPutTogetherConfirm_VisibleChanged);
            this.CmSingles.ResumeLayout(false);
            this.panelYesNoCancel.ResumeLayout(false);
            this.panelOkOnly.ResumeLayout(false);
            this.panelYesNo.ResumeLayout(false);
            this.panelSelect_Download.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
