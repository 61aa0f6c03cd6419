namespace GTSystemSettingTool
{
    partial class T01_Language
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。それ以外の場合は false です。</param>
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
            this.radItalian = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radDutch = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radSpanish = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radGerman = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radFrench = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radEnglish = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radNorwegian = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radFinnish = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radTurkish = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(183, 35);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "ユニット表示言語を選択してください";
            // 
            // radItalian
            // 
            this.radItalian.AutoSize = true;
            this.radItalian.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radItalian.Location = new System.Drawing.Point(40, 240);
            this.radItalian.Name = "radItalian";
            this.radItalian.Size = new System.Drawing.Size(70, 19);
            this.radItalian.TabIndex = 7;
            this.radItalian.TabStop = true;
            this.radItalian.Text = "イタリア語";
            this.radItalian.UseVisualStyleBackColor = true;
            this.radItalian.Value = "Italian";
            this.radItalian.Click += new System.EventHandler(this.radLang_Clicked);
            // 
            // radDutch
            // 
            this.radDutch.AutoSize = true;
            this.radDutch.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDutch.Location = new System.Drawing.Point(40, 120);
            this.radDutch.Name = "radDutch";
            this.radDutch.Size = new System.Drawing.Size(72, 19);
            this.radDutch.TabIndex = 3;
            this.radDutch.TabStop = true;
            this.radDutch.Text = "オランダ語";
            this.radDutch.UseVisualStyleBackColor = true;
            this.radDutch.Value = "Dutch";
            this.radDutch.Click += new System.EventHandler(this.radLang_Clicked);
            // 
            // radSpanish
            // 
            this.radSpanish.AutoSize = true;
            this.radSpanish.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSpanish.Location = new System.Drawing.Point(40, 150);
            this.radSpanish.Name = "radSpanish";
            this.radSpanish.Size = new System.Drawing.Size(74, 19);
            this.radSpanish.TabIndex = 4;
            this.radSpanish.TabStop = true;
            this.radSpanish.Text = "スペイン語";
            this.radSpanish.UseVisualStyleBackColor = true;
            this.radSpanish.Value = "Spanish";
            this.radSpanish.Click += new System.EventHandler(this.radLang_Clicked);
            // 
            // radGerman
            // 
            this.radGerman.AutoSize = true;
            this.radGerman.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGerman.Location = new System.Drawing.Point(40, 180);
            this.radGerman.Name = "radGerman";
            this.radGerman.Size = new System.Drawing.Size(64, 19);
            this.radGerman.TabIndex = 5;
            this.radGerman.TabStop = true;
            this.radGerman.Text = "ドイツ語";
            this.radGerman.UseVisualStyleBackColor = true;
            this.radGerman.Value = "German";
            this.radGerman.Click += new System.EventHandler(this.radLang_Clicked);
            // 
            // radFrench
            // 
            this.radFrench.AutoSize = true;
            this.radFrench.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radFrench.Location = new System.Drawing.Point(40, 90);
            this.radFrench.Name = "radFrench";
            this.radFrench.Size = new System.Drawing.Size(71, 19);
            this.radFrench.TabIndex = 2;
            this.radFrench.TabStop = true;
            this.radFrench.Text = "フランス語";
            this.radFrench.UseVisualStyleBackColor = true;
            this.radFrench.Value = "French";
            this.radFrench.Click += new System.EventHandler(this.radLang_Clicked);
            // 
            // radEnglish
            // 
            this.radEnglish.AutoSize = true;
            this.radEnglish.Checked = true;
            this.radEnglish.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radEnglish.Location = new System.Drawing.Point(40, 60);
            this.radEnglish.Name = "radEnglish";
            this.radEnglish.Size = new System.Drawing.Size(49, 19);
            this.radEnglish.TabIndex = 1;
            this.radEnglish.TabStop = true;
            this.radEnglish.Text = "英語";
            this.radEnglish.UseVisualStyleBackColor = true;
            this.radEnglish.Value = "English";
            this.radEnglish.Click += new System.EventHandler(this.radLang_Clicked);
            // 
            // radNorwegian
            // 
            this.radNorwegian.AutoSize = true;
            this.radNorwegian.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNorwegian.Location = new System.Drawing.Point(40, 210);
            this.radNorwegian.Name = "radNorwegian";
            this.radNorwegian.Size = new System.Drawing.Size(81, 19);
            this.radNorwegian.TabIndex = 6;
            this.radNorwegian.TabStop = true;
            this.radNorwegian.Text = "ノルウェー語";
            this.radNorwegian.UseVisualStyleBackColor = true;
            this.radNorwegian.Value = "Norwegian";
            this.radNorwegian.Click += new System.EventHandler(this.radLang_Clicked);
            // 
            // radFinnish
            // 
            this.radFinnish.AutoSize = true;
            this.radFinnish.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radFinnish.Location = new System.Drawing.Point(40, 300);
            this.radFinnish.Name = "radFinnish";
            this.radFinnish.Size = new System.Drawing.Size(87, 19);
            this.radFinnish.TabIndex = 9;
            this.radFinnish.TabStop = true;
            this.radFinnish.Text = "フィンランド語";
            this.radFinnish.UseVisualStyleBackColor = true;
            this.radFinnish.Value = "Finnish";
            this.radFinnish.Click += new System.EventHandler(this.radLang_Clicked);
            // 
            // radTurkish
            // 
            this.radTurkish.AutoSize = true;
            this.radTurkish.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTurkish.Location = new System.Drawing.Point(40, 270);
            this.radTurkish.Name = "radTurkish";
            this.radTurkish.Size = new System.Drawing.Size(63, 19);
            this.radTurkish.TabIndex = 8;
            this.radTurkish.TabStop = true;
            this.radTurkish.Text = "トルコ語";
            this.radTurkish.UseVisualStyleBackColor = true;
            this.radTurkish.Value = "Turkish";
            this.radTurkish.Click += new System.EventHandler(this.radLang_Clicked);
            // 
            // T01_Language
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.radTurkish);
            this.Controls.Add(this.radFinnish);
            this.Controls.Add(this.radNorwegian);
            this.Controls.Add(this.radItalian);
            this.Controls.Add(this.radDutch);
            this.Controls.Add(this.radSpanish);
            this.Controls.Add(this.radGerman);
            this.Controls.Add(this.radFrench);
            this.Controls.Add(this.radEnglish);
            this.Controls.Add(this.lblTitle);
            this.Name = "T01_Language";
            this.VisibleChanged += new System.EventHandler(this.T01_Language_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private GUIControls.GTRadioButton radEnglish;
        private GUIControls.GTRadioButton radFrench;
        private GUIControls.GTRadioButton radGerman;
        private GUIControls.GTRadioButton radSpanish;
        private GUIControls.GTRadioButton radDutch;
        private GUIControls.GTRadioButton radItalian;
        private GUIControls.GTRadioButton radNorwegian;
        private GUIControls.GTRadioButton radFinnish;
        private GUIControls.GTRadioButton radTurkish;


    }
}
