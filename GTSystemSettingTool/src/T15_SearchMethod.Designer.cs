namespace GTSystemSettingTool
{
    partial class T15_SearchMethod
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private GTSystemSettingTool.GUIControls.GTRadioButton radioDirect;
        private GTSystemSettingTool.GUIControls.GTRadioButton radioNameNumSearch;
        private GTSystemSettingTool.GUIControls.GTRadioButton radioBuildingList;
        private GTSystemSettingTool.GUIControls.GTRadioButton radioBuildNumber;
        private System.Windows.Forms.Label lblWarning;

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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.radioDirect = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radioNameNumSearch = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radioBuildingList = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radioBuildNumber = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.lblWarning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(200, 35);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "呼出先の検索方式を選択して下さい。";
            // 
            // radioDirect
            // 
            this.radioDirect.AutoSize = true;
            this.radioDirect.Location = new System.Drawing.Point(40, 150);
            this.radioDirect.Name = "radioDirect";
            this.radioDirect.Size = new System.Drawing.Size(92, 19);
            this.radioDirect.TabIndex = 3;
            this.radioDirect.TabStop = true;
            this.radioDirect.Text = "ダイレクト入力";
            this.radioDirect.UseVisualStyleBackColor = true;
            this.radioDirect.Value = null;
            this.radioDirect.Click += new System.EventHandler(this.RadioButton_Clicked);
            // 
            // radioNameNumSearch
            // 
            this.radioNameNumSearch.AutoSize = true;
            this.radioNameNumSearch.Location = new System.Drawing.Point(40, 90);
            this.radioNameNumSearch.Name = "radioNameNumSearch";
            this.radioNameNumSearch.Size = new System.Drawing.Size(127, 19);
            this.radioNameNumSearch.TabIndex = 1;
            this.radioNameNumSearch.TabStop = true;
            this.radioNameNumSearch.Text = "名前検索・番号検索";
            this.radioNameNumSearch.UseVisualStyleBackColor = true;
            this.radioNameNumSearch.Value = null;
            this.radioNameNumSearch.Click += new System.EventHandler(this.RadioButton_Clicked);
            // 
            // radioBuildingList
            // 
            this.radioBuildingList.AutoSize = true;
            this.radioBuildingList.Location = new System.Drawing.Point(40, 120);
            this.radioBuildingList.Name = "radioBuildingList";
            this.radioBuildingList.Size = new System.Drawing.Size(85, 19);
            this.radioBuildingList.TabIndex = 2;
            this.radioBuildingList.TabStop = true;
            this.radioBuildingList.Text = "棟リスト選択";
            this.radioBuildingList.UseVisualStyleBackColor = true;
            this.radioBuildingList.Value = null;
            this.radioBuildingList.Click += new System.EventHandler(this.RadioButton_Clicked);
            // 
            // radioBuildNumber
            // 
            this.radioBuildNumber.AutoSize = true;
            this.radioBuildNumber.Location = new System.Drawing.Point(40, 180);
            this.radioBuildNumber.Name = "radioBuildNumber";
            this.radioBuildNumber.Size = new System.Drawing.Size(85, 19);
            this.radioBuildNumber.TabIndex = 4;
            this.radioBuildNumber.TabStop = true;
            this.radioBuildNumber.Text = "棟番号入力";
            this.radioBuildNumber.UseVisualStyleBackColor = true;
            this.radioBuildNumber.Value = null;
            this.radioBuildNumber.Click += new System.EventHandler(this.RadioButton_Clicked);
            // 
            // lblWarning
            // 
            this.lblWarning.Location = new System.Drawing.Point(0, 40);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblWarning.Size = new System.Drawing.Size(646, 34);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "棟リスト選択、棟番号入力を使用する場合は、必ず棟情報を設定して下さい。";
            // 
            // T15_SearchMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioBuildNumber);
            this.Controls.Add(this.radioBuildingList);
            this.Controls.Add(this.radioNameNumSearch);
            this.Controls.Add(this.radioDirect);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.lblTitle);
            this.Name = "T15_SearchMethod";
            this.Size = new System.Drawing.Size(649, 580);
            this.VisibleChanged += new System.EventHandler(this.T15_CallingMethod_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
