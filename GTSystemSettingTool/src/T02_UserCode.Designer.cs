namespace GTSystemSettingTool {
    partial class T02_UserCode {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.lblFormatNfc = new System.Windows.Forms.Label();
            this.lblFormatPinCode_Contractor = new System.Windows.Forms.Label();
            this.panelManager = new System.Windows.Forms.Panel();
            this.lblMark_Manager = new System.Windows.Forms.Label();
            this.txtManagerNfc = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.lblManagerNfc = new System.Windows.Forms.Label();
            this.txtManagerCode = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.lblManagerCode = new System.Windows.Forms.Label();
            this.panelContractor = new System.Windows.Forms.Panel();
            this.lblMark_Contactor = new System.Windows.Forms.Label();
            this.txtContractorCode = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.lblContractorCode = new System.Windows.Forms.Label();
            this.lblContractorNfc = new System.Windows.Forms.Label();
            this.txtContractorNfc = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblFormatPinCode_Manager = new System.Windows.Forms.Label();
            this.panelManager.SuspendLayout();
            this.panelContractor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormatNfc
            // 
            this.lblFormatNfc.AutoEllipsis = true;
            this.lblFormatNfc.Location = new System.Drawing.Point(0, 337);
            this.lblFormatNfc.Name = "lblFormatNfc";
            this.lblFormatNfc.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFormatNfc.Size = new System.Drawing.Size(646, 29);
            this.lblFormatNfc.TabIndex = 1;
            this.lblFormatNfc.Text = "NFCタグID：8桁または14桁、16桁、20桁の英数字（0-9、A-F(Capitals only)）";
            this.lblFormatNfc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFormatPinCode_Contractor
            // 
            this.lblFormatPinCode_Contractor.AutoEllipsis = true;
            this.lblFormatPinCode_Contractor.Location = new System.Drawing.Point(0, 273);
            this.lblFormatPinCode_Contractor.Name = "lblFormatPinCode_Contractor";
            this.lblFormatPinCode_Contractor.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFormatPinCode_Contractor.Size = new System.Drawing.Size(646, 29);
            this.lblFormatPinCode_Contractor.TabIndex = 0;
            this.lblFormatPinCode_Contractor.Text = "施工者PINコード：先頭*と数字4桁(例:*1234)";
            this.lblFormatPinCode_Contractor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelManager
            // 
            this.panelManager.Controls.Add(this.lblMark_Manager);
            this.panelManager.Controls.Add(this.txtManagerNfc);
            this.panelManager.Controls.Add(this.lblManagerNfc);
            this.panelManager.Controls.Add(this.txtManagerCode);
            this.panelManager.Controls.Add(this.lblManagerCode);
            this.panelManager.Location = new System.Drawing.Point(0, 141);
            this.panelManager.Name = "panelManager";
            this.panelManager.Size = new System.Drawing.Size(542, 130);
            this.panelManager.TabIndex = 18;
            // 
            // lblMark_Manager
            // 
            this.lblMark_Manager.AutoSize = true;
            this.lblMark_Manager.ForeColor = System.Drawing.Color.Red;
            this.lblMark_Manager.Location = new System.Drawing.Point(122, 28);
            this.lblMark_Manager.Name = "lblMark_Manager";
            this.lblMark_Manager.Size = new System.Drawing.Size(12, 15);
            this.lblMark_Manager.TabIndex = 18;
            this.lblMark_Manager.Text = "*";
            // 
            // txtManagerNfc
            // 
            this.txtManagerNfc.InputType = GTSystemSettingTool.GUIControls.eInputType.NfcId;
            this.txtManagerNfc.Location = new System.Drawing.Point(277, 66);
            this.txtManagerNfc.MaxByteLen = 20;
            this.txtManagerNfc.Name = "txtManagerNfc";
            this.txtManagerNfc.Size = new System.Drawing.Size(256, 21);
            this.txtManagerNfc.TabIndex = 17;
            this.txtManagerNfc.TextChanged += new System.EventHandler(this.T02_TxetBox_TextChanged);
            // 
            // lblManagerNfc
            // 
            this.lblManagerNfc.AutoSize = true;
            this.lblManagerNfc.Location = new System.Drawing.Point(28, 69);
            this.lblManagerNfc.Name = "lblManagerNfc";
            this.lblManagerNfc.Size = new System.Drawing.Size(97, 15);
            this.lblManagerNfc.TabIndex = 16;
            this.lblManagerNfc.Text = "管理人NFCタグID";
            // 
            // txtManagerCode
            // 
            this.txtManagerCode.InputType = GTSystemSettingTool.GUIControls.eInputType.ManagerPINCode;
            this.txtManagerCode.Location = new System.Drawing.Point(276, 25);
            this.txtManagerCode.MaxByteLen = 5;
            this.txtManagerCode.Name = "txtManagerCode";
            this.txtManagerCode.Size = new System.Drawing.Size(100, 21);
            this.txtManagerCode.TabIndex = 13;
            this.txtManagerCode.Text = "*2222";
            this.txtManagerCode.TextChanged += new System.EventHandler(this.T02_TxetBox_TextChanged);
            this.txtManagerCode.Validated += new System.EventHandler(this.txtManagerCode_Validated);
            // 
            // lblManagerCode
            // 
            this.lblManagerCode.AutoSize = true;
            this.lblManagerCode.Location = new System.Drawing.Point(27, 28);
            this.lblManagerCode.Name = "lblManagerCode";
            this.lblManagerCode.Size = new System.Drawing.Size(90, 15);
            this.lblManagerCode.TabIndex = 11;
            this.lblManagerCode.Text = "管理人PINコード";
            // 
            // panelContractor
            // 
            this.panelContractor.Controls.Add(this.lblMark_Contactor);
            this.panelContractor.Controls.Add(this.txtContractorCode);
            this.panelContractor.Controls.Add(this.lblContractorCode);
            this.panelContractor.Controls.Add(this.lblContractorNfc);
            this.panelContractor.Controls.Add(this.txtContractorNfc);
            this.panelContractor.Location = new System.Drawing.Point(0, 41);
            this.panelContractor.Name = "panelContractor";
            this.panelContractor.Size = new System.Drawing.Size(542, 100);
            this.panelContractor.TabIndex = 17;
            // 
            // lblMark_Contactor
            // 
            this.lblMark_Contactor.AutoSize = true;
            this.lblMark_Contactor.ForeColor = System.Drawing.Color.Red;
            this.lblMark_Contactor.Location = new System.Drawing.Point(122, 28);
            this.lblMark_Contactor.Name = "lblMark_Contactor";
            this.lblMark_Contactor.Size = new System.Drawing.Size(12, 15);
            this.lblMark_Contactor.TabIndex = 12;
            this.lblMark_Contactor.Text = "*";
            // 
            // txtContractorCode
            // 
            this.txtContractorCode.InputType = GTSystemSettingTool.GUIControls.eInputType.ContractorPINCode;
            this.txtContractorCode.Location = new System.Drawing.Point(276, 25);
            this.txtContractorCode.MaxByteLen = 5;
            this.txtContractorCode.Name = "txtContractorCode";
            this.txtContractorCode.Size = new System.Drawing.Size(100, 21);
            this.txtContractorCode.TabIndex = 8;
            this.txtContractorCode.Text = "*1111";
            this.txtContractorCode.TextChanged += new System.EventHandler(this.T02_TxetBox_TextChanged);
            this.txtContractorCode.Validated += new System.EventHandler(this.txtContractorCode_Validated);
            // 
            // lblContractorCode
            // 
            this.lblContractorCode.AutoSize = true;
            this.lblContractorCode.Location = new System.Drawing.Point(27, 28);
            this.lblContractorCode.Name = "lblContractorCode";
            this.lblContractorCode.Size = new System.Drawing.Size(90, 15);
            this.lblContractorCode.TabIndex = 10;
            this.lblContractorCode.Text = "施工者PINコード";
            // 
            // lblContractorNfc
            // 
            this.lblContractorNfc.AutoSize = true;
            this.lblContractorNfc.Location = new System.Drawing.Point(28, 69);
            this.lblContractorNfc.Name = "lblContractorNfc";
            this.lblContractorNfc.Size = new System.Drawing.Size(97, 15);
            this.lblContractorNfc.TabIndex = 11;
            this.lblContractorNfc.Text = "施工者NFCタグID";
            // 
            // txtContractorNfc
            // 
            this.txtContractorNfc.InputType = GTSystemSettingTool.GUIControls.eInputType.NfcId;
            this.txtContractorNfc.Location = new System.Drawing.Point(277, 66);
            this.txtContractorNfc.MaxByteLen = 20;
            this.txtContractorNfc.Name = "txtContractorNfc";
            this.txtContractorNfc.Size = new System.Drawing.Size(256, 21);
            this.txtContractorNfc.TabIndex = 9;
            this.txtContractorNfc.TextChanged += new System.EventHandler(this.T02_TxetBox_TextChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 20, 5, 0);
            this.lblTitle.Size = new System.Drawing.Size(201, 35);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "管理人コードを入力してください 先頭*";
            // 
            // lblFormatPinCode_Manager
            // 
            this.lblFormatPinCode_Manager.AutoEllipsis = true;
            this.lblFormatPinCode_Manager.Location = new System.Drawing.Point(0, 305);
            this.lblFormatPinCode_Manager.Name = "lblFormatPinCode_Manager";
            this.lblFormatPinCode_Manager.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFormatPinCode_Manager.Size = new System.Drawing.Size(646, 29);
            this.lblFormatPinCode_Manager.TabIndex = 0;
            this.lblFormatPinCode_Manager.Text = "管理人PINコード：先頭#と数字4桁(例:#1234)";
            this.lblFormatPinCode_Manager.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T02_UserCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.lblFormatNfc);
            this.Controls.Add(this.lblFormatPinCode_Manager);
            this.Controls.Add(this.lblFormatPinCode_Contractor);
            this.Controls.Add(this.panelManager);
            this.Controls.Add(this.panelContractor);
            this.Controls.Add(this.lblTitle);
            this.Name = "T02_UserCode";
            this.Size = new System.Drawing.Size(660, 452);
            this.VisibleChanged += new System.EventHandler(this.T02_IdCode_VisibleChanged);
            this.panelManager.ResumeLayout(false);
            this.panelManager.PerformLayout();
            this.panelContractor.ResumeLayout(false);
            this.panelContractor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelContractor;
        private GTSystemSettingTool.GUIControls.GTTextBox txtContractorCode;
        private System.Windows.Forms.Label lblContractorCode;
        private System.Windows.Forms.Label lblContractorNfc;
        private GTSystemSettingTool.GUIControls.GTTextBox txtContractorNfc;
        private System.Windows.Forms.Panel panelManager;
        private GTSystemSettingTool.GUIControls.GTTextBox txtManagerNfc;
        private System.Windows.Forms.Label lblManagerNfc;
        private GTSystemSettingTool.GUIControls.GTTextBox txtManagerCode;
        private System.Windows.Forms.Label lblManagerCode;
        private System.Windows.Forms.Label lblFormatNfc;
        private System.Windows.Forms.Label lblFormatPinCode_Contractor;
        private System.Windows.Forms.Label lblMark_Manager;
        private System.Windows.Forms.Label lblMark_Contactor;
        private System.Windows.Forms.Label lblFormatPinCode_Manager;
       

    }
}
