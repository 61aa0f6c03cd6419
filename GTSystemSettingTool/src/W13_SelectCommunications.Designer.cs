namespace GTSystemSettingTool
{
    partial class W13_SelectCommunications
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(W13_SelectCommunications));
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelUSB = new System.Windows.Forms.Panel();
            this.boxSelectTerminalforUsb = new System.Windows.Forms.GroupBox();
            this.txtUsbDMB16 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB15 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB14 = new System.Windows.Forms.TextBox();
            this.txtUsbBCXB = new System.Windows.Forms.TextBox();
            this.txtUsbDMB8 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB13 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB7 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB12 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB6 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB11 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB5 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB10 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB4 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB9 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB3 = new System.Windows.Forms.TextBox();
            this.txtUsbMKB4 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB1 = new System.Windows.Forms.TextBox();
            this.txtUsbDMB2 = new System.Windows.Forms.TextBox();
            this.txtUsbMKB3 = new System.Windows.Forms.TextBox();
            this.txtUsbMKB2 = new System.Windows.Forms.TextBox();
            this.txtUsbMKB1 = new System.Windows.Forms.TextBox();
            this.Border = new System.Windows.Forms.Label();
            this.lblLineB = new System.Windows.Forms.Label();
            this.lblLineA = new System.Windows.Forms.Label();
            this.lblSelectTerminalforUsb = new System.Windows.Forms.Label();
            this.cmbSelectMCXforUsb = new System.Windows.Forms.ComboBox();
            this.lblSelectMcxForUsb = new System.Windows.Forms.Label();
            this.radioDM15 = new System.Windows.Forms.RadioButton();
            this.radioDM10 = new System.Windows.Forms.RadioButton();
            this.radioDM14 = new System.Windows.Forms.RadioButton();
            this.radioDM5 = new System.Windows.Forms.RadioButton();
            this.radioDM9 = new System.Windows.Forms.RadioButton();
            this.radioDM13 = new System.Windows.Forms.RadioButton();
            this.radioDM4 = new System.Windows.Forms.RadioButton();
            this.radioDM8 = new System.Windows.Forms.RadioButton();
            this.radioDM12 = new System.Windows.Forms.RadioButton();
            this.radioDM3 = new System.Windows.Forms.RadioButton();
            this.radioDM7 = new System.Windows.Forms.RadioButton();
            this.radioMK4 = new System.Windows.Forms.RadioButton();
            this.radioBCX = new System.Windows.Forms.RadioButton();
            this.radioDM16 = new System.Windows.Forms.RadioButton();
            this.radioDM11 = new System.Windows.Forms.RadioButton();
            this.radioDM2 = new System.Windows.Forms.RadioButton();
            this.radioDM6 = new System.Windows.Forms.RadioButton();
            this.radioMK3 = new System.Windows.Forms.RadioButton();
            this.radioDM1 = new System.Windows.Forms.RadioButton();
            this.radioMK2 = new System.Windows.Forms.RadioButton();
            this.radioMK1 = new System.Windows.Forms.RadioButton();
            this.boxLinkCheck = new System.Windows.Forms.GroupBox();
            this.cehckLink = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.boxSelectComm = new System.Windows.Forms.GroupBox();
            this.radioUsb = new System.Windows.Forms.RadioButton();
            this.radioLan = new System.Windows.Forms.RadioButton();
            this.lblSelectComm = new System.Windows.Forms.Label();
            this.boxSelectMCX = new System.Windows.Forms.GroupBox();
            this.mcxSelector = new GTSystemSettingTool.GUIControls.GTMcxAddressSelector();
            this.lblSelectMCX = new System.Windows.Forms.Label();
            this.boxSelectTerminalforLan = new System.Windows.Forms.GroupBox();
            this.txtLanDMB16 = new System.Windows.Forms.TextBox();
            this.txtLanDMB15 = new System.Windows.Forms.TextBox();
            this.txtLanDMB14 = new System.Windows.Forms.TextBox();
            this.txtLanDMB8 = new System.Windows.Forms.TextBox();
            this.txtLanDMB13 = new System.Windows.Forms.TextBox();
            this.txtLanDMB7 = new System.Windows.Forms.TextBox();
            this.txtLanDMB12 = new System.Windows.Forms.TextBox();
            this.txtLanDMB6 = new System.Windows.Forms.TextBox();
            this.txtLanDMB11 = new System.Windows.Forms.TextBox();
            this.txtLanDMB5 = new System.Windows.Forms.TextBox();
            this.txtLanDMB10 = new System.Windows.Forms.TextBox();
            this.txtLanDMB4 = new System.Windows.Forms.TextBox();
            this.txtLanDMB9 = new System.Windows.Forms.TextBox();
            this.txtLanDMB3 = new System.Windows.Forms.TextBox();
            this.txtLanMKB4 = new System.Windows.Forms.TextBox();
            this.txtLanDMB2 = new System.Windows.Forms.TextBox();
            this.txtLanMKB3 = new System.Windows.Forms.TextBox();
            this.txtLanMKB2 = new System.Windows.Forms.TextBox();
            this.txtLanMCX = new System.Windows.Forms.TextBox();
            this.Border_Lan = new System.Windows.Forms.Label();
            this.lblLineB_Lan = new System.Windows.Forms.Label();
            this.lblLineA_Lan = new System.Windows.Forms.Label();
            this.lblSelectTerminalforLan = new System.Windows.Forms.Label();
            this.checkMK4 = new System.Windows.Forms.CheckBox();
            this.checkMK3 = new System.Windows.Forms.CheckBox();
            this.checkDM12 = new System.Windows.Forms.CheckBox();
            this.checkDM7 = new System.Windows.Forms.CheckBox();
            this.checkDM4 = new System.Windows.Forms.CheckBox();
            this.checkDM14 = new System.Windows.Forms.CheckBox();
            this.checkDM9 = new System.Windows.Forms.CheckBox();
            this.checkDM6 = new System.Windows.Forms.CheckBox();
            this.checkDM16 = new System.Windows.Forms.CheckBox();
            this.checkDM11 = new System.Windows.Forms.CheckBox();
            this.checkDM5 = new System.Windows.Forms.CheckBox();
            this.checkMK2 = new System.Windows.Forms.CheckBox();
            this.checkDM15 = new System.Windows.Forms.CheckBox();
            this.checkDM3 = new System.Windows.Forms.CheckBox();
            this.checkDM13 = new System.Windows.Forms.CheckBox();
            this.checkDM10 = new System.Windows.Forms.CheckBox();
            this.checkDM8 = new System.Windows.Forms.CheckBox();
            this.checkDM2 = new System.Windows.Forms.CheckBox();
            this.checkMCX = new System.Windows.Forms.CheckBox();
            this.panelUSB.SuspendLayout();
            this.boxSelectTerminalforUsb.SuspendLayout();
            this.boxLinkCheck.SuspendLayout();
            this.boxSelectComm.SuspendLayout();
            this.boxSelectMCX.SuspendLayout();
            this.boxSelectTerminalforLan.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(656, 574);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panelUSB
            // 
            this.panelUSB.Controls.Add(this.boxSelectTerminalforUsb);
            this.panelUSB.Location = new System.Drawing.Point(0, 88);
            this.panelUSB.Name = "panelUSB";
            this.panelUSB.Size = new System.Drawing.Size(740, 450);
            this.panelUSB.TabIndex = 2;
            // 
            // boxSelectTerminalforUsb
            // 
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB16);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB15);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB14);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbBCXB);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB8);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB13);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB7);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB12);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB6);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB11);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB5);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB10);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB4);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB9);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB3);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbMKB4);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB1);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbDMB2);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbMKB3);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbMKB2);
            this.boxSelectTerminalforUsb.Controls.Add(this.txtUsbMKB1);
            this.boxSelectTerminalforUsb.Controls.Add(this.Border);
            this.boxSelectTerminalforUsb.Controls.Add(this.lblLineB);
            this.boxSelectTerminalforUsb.Controls.Add(this.lblLineA);
            this.boxSelectTerminalforUsb.Controls.Add(this.lblSelectTerminalforUsb);
            this.boxSelectTerminalforUsb.Controls.Add(this.cmbSelectMCXforUsb);
            this.boxSelectTerminalforUsb.Controls.Add(this.lblSelectMcxForUsb);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM15);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM10);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM14);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM5);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM9);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM13);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM4);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM8);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM12);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM3);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM7);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioMK4);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioBCX);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM16);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM11);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM2);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM6);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioMK3);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioDM1);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioMK2);
            this.boxSelectTerminalforUsb.Controls.Add(this.radioMK1);
            this.boxSelectTerminalforUsb.Location = new System.Drawing.Point(10, 0);
            this.boxSelectTerminalforUsb.Name = "boxSelectTerminalforUsb";
            this.boxSelectTerminalforUsb.Size = new System.Drawing.Size(723, 445);
            this.boxSelectTerminalforUsb.TabIndex = 7;
            this.boxSelectTerminalforUsb.TabStop = false;
            this.boxSelectTerminalforUsb.Text = "機器選択";
            // 
            // txtUsbDMB16
            // 
            this.txtUsbDMB16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB16.Location = new System.Drawing.Point(403, 387);
            this.txtUsbDMB16.MaxLength = 60;
            this.txtUsbDMB16.Name = "txtUsbDMB16";
            this.txtUsbDMB16.ReadOnly = true;
            this.txtUsbDMB16.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB16.TabIndex = 26;
            this.txtUsbDMB16.TabStop = false;
            this.txtUsbDMB16.Text = "[DMB16]";
            this.txtUsbDMB16.WordWrap = false;
            this.txtUsbDMB16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB16.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB15
            // 
            this.txtUsbDMB15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB15.Location = new System.Drawing.Point(403, 357);
            this.txtUsbDMB15.MaxLength = 60;
            this.txtUsbDMB15.Name = "txtUsbDMB15";
            this.txtUsbDMB15.ReadOnly = true;
            this.txtUsbDMB15.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB15.TabIndex = 26;
            this.txtUsbDMB15.TabStop = false;
            this.txtUsbDMB15.Text = "[DMB15]";
            this.txtUsbDMB15.WordWrap = false;
            this.txtUsbDMB15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB15.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB14
            // 
            this.txtUsbDMB14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB14.Location = new System.Drawing.Point(403, 327);
            this.txtUsbDMB14.MaxLength = 60;
            this.txtUsbDMB14.Name = "txtUsbDMB14";
            this.txtUsbDMB14.ReadOnly = true;
            this.txtUsbDMB14.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB14.TabIndex = 26;
            this.txtUsbDMB14.TabStop = false;
            this.txtUsbDMB14.Text = "[DMB14]";
            this.txtUsbDMB14.WordWrap = false;
            this.txtUsbDMB14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB14.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbBCXB
            // 
            this.txtUsbBCXB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbBCXB.Location = new System.Drawing.Point(25, 422);
            this.txtUsbBCXB.MaxLength = 60;
            this.txtUsbBCXB.Name = "txtUsbBCXB";
            this.txtUsbBCXB.ReadOnly = true;
            this.txtUsbBCXB.Size = new System.Drawing.Size(310, 14);
            this.txtUsbBCXB.TabIndex = 26;
            this.txtUsbBCXB.TabStop = false;
            this.txtUsbBCXB.Text = "[BCXB]";
            this.txtUsbBCXB.WordWrap = false;
            this.txtUsbBCXB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbBCXB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB8
            // 
            this.txtUsbDMB8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB8.Location = new System.Drawing.Point(39, 387);
            this.txtUsbDMB8.MaxLength = 60;
            this.txtUsbDMB8.Name = "txtUsbDMB8";
            this.txtUsbDMB8.ReadOnly = true;
            this.txtUsbDMB8.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB8.TabIndex = 26;
            this.txtUsbDMB8.TabStop = false;
            this.txtUsbDMB8.Text = "[DMB8]";
            this.txtUsbDMB8.WordWrap = false;
            this.txtUsbDMB8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB8.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB13
            // 
            this.txtUsbDMB13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB13.Location = new System.Drawing.Point(403, 297);
            this.txtUsbDMB13.MaxLength = 60;
            this.txtUsbDMB13.Name = "txtUsbDMB13";
            this.txtUsbDMB13.ReadOnly = true;
            this.txtUsbDMB13.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB13.TabIndex = 26;
            this.txtUsbDMB13.TabStop = false;
            this.txtUsbDMB13.Text = "[DMB13]";
            this.txtUsbDMB13.WordWrap = false;
            this.txtUsbDMB13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB13.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB7
            // 
            this.txtUsbDMB7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB7.Location = new System.Drawing.Point(39, 357);
            this.txtUsbDMB7.MaxLength = 60;
            this.txtUsbDMB7.Name = "txtUsbDMB7";
            this.txtUsbDMB7.ReadOnly = true;
            this.txtUsbDMB7.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB7.TabIndex = 26;
            this.txtUsbDMB7.TabStop = false;
            this.txtUsbDMB7.Text = "[DMB7]";
            this.txtUsbDMB7.WordWrap = false;
            this.txtUsbDMB7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB7.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB12
            // 
            this.txtUsbDMB12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB12.Location = new System.Drawing.Point(403, 267);
            this.txtUsbDMB12.MaxLength = 60;
            this.txtUsbDMB12.Name = "txtUsbDMB12";
            this.txtUsbDMB12.ReadOnly = true;
            this.txtUsbDMB12.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB12.TabIndex = 26;
            this.txtUsbDMB12.TabStop = false;
            this.txtUsbDMB12.Text = "[DMB12]";
            this.txtUsbDMB12.WordWrap = false;
            this.txtUsbDMB12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB12.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB6
            // 
            this.txtUsbDMB6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB6.Location = new System.Drawing.Point(39, 327);
            this.txtUsbDMB6.MaxLength = 60;
            this.txtUsbDMB6.Name = "txtUsbDMB6";
            this.txtUsbDMB6.ReadOnly = true;
            this.txtUsbDMB6.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB6.TabIndex = 26;
            this.txtUsbDMB6.TabStop = false;
            this.txtUsbDMB6.Text = "[DMB6]";
            this.txtUsbDMB6.WordWrap = false;
            this.txtUsbDMB6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB6.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB11
            // 
            this.txtUsbDMB11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB11.Location = new System.Drawing.Point(403, 237);
            this.txtUsbDMB11.MaxLength = 60;
            this.txtUsbDMB11.Name = "txtUsbDMB11";
            this.txtUsbDMB11.ReadOnly = true;
            this.txtUsbDMB11.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB11.TabIndex = 26;
            this.txtUsbDMB11.TabStop = false;
            this.txtUsbDMB11.Text = "[DMB11]";
            this.txtUsbDMB11.WordWrap = false;
            this.txtUsbDMB11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB11.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB5
            // 
            this.txtUsbDMB5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB5.Location = new System.Drawing.Point(39, 297);
            this.txtUsbDMB5.MaxLength = 60;
            this.txtUsbDMB5.Name = "txtUsbDMB5";
            this.txtUsbDMB5.ReadOnly = true;
            this.txtUsbDMB5.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB5.TabIndex = 26;
            this.txtUsbDMB5.TabStop = false;
            this.txtUsbDMB5.Text = "[DMB5]";
            this.txtUsbDMB5.WordWrap = false;
            this.txtUsbDMB5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB5.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB10
            // 
            this.txtUsbDMB10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB10.Location = new System.Drawing.Point(403, 207);
            this.txtUsbDMB10.MaxLength = 60;
            this.txtUsbDMB10.Name = "txtUsbDMB10";
            this.txtUsbDMB10.ReadOnly = true;
            this.txtUsbDMB10.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB10.TabIndex = 26;
            this.txtUsbDMB10.TabStop = false;
            this.txtUsbDMB10.Text = "[DMB10]";
            this.txtUsbDMB10.WordWrap = false;
            this.txtUsbDMB10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB10.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB4
            // 
            this.txtUsbDMB4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB4.Location = new System.Drawing.Point(39, 267);
            this.txtUsbDMB4.MaxLength = 60;
            this.txtUsbDMB4.Name = "txtUsbDMB4";
            this.txtUsbDMB4.ReadOnly = true;
            this.txtUsbDMB4.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB4.TabIndex = 26;
            this.txtUsbDMB4.TabStop = false;
            this.txtUsbDMB4.Text = "[DMB4]";
            this.txtUsbDMB4.WordWrap = false;
            this.txtUsbDMB4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB9
            // 
            this.txtUsbDMB9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB9.Location = new System.Drawing.Point(403, 177);
            this.txtUsbDMB9.MaxLength = 60;
            this.txtUsbDMB9.Name = "txtUsbDMB9";
            this.txtUsbDMB9.ReadOnly = true;
            this.txtUsbDMB9.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB9.TabIndex = 26;
            this.txtUsbDMB9.TabStop = false;
            this.txtUsbDMB9.Text = "[DMB9]";
            this.txtUsbDMB9.WordWrap = false;
            this.txtUsbDMB9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB9.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB3
            // 
            this.txtUsbDMB3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB3.Location = new System.Drawing.Point(39, 237);
            this.txtUsbDMB3.MaxLength = 60;
            this.txtUsbDMB3.Name = "txtUsbDMB3";
            this.txtUsbDMB3.ReadOnly = true;
            this.txtUsbDMB3.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB3.TabIndex = 26;
            this.txtUsbDMB3.TabStop = false;
            this.txtUsbDMB3.Text = "[DMB3]";
            this.txtUsbDMB3.WordWrap = false;
            this.txtUsbDMB3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbMKB4
            // 
            this.txtUsbMKB4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbMKB4.Location = new System.Drawing.Point(403, 147);
            this.txtUsbMKB4.MaxLength = 60;
            this.txtUsbMKB4.Name = "txtUsbMKB4";
            this.txtUsbMKB4.ReadOnly = true;
            this.txtUsbMKB4.Size = new System.Drawing.Size(310, 14);
            this.txtUsbMKB4.TabIndex = 26;
            this.txtUsbMKB4.TabStop = false;
            this.txtUsbMKB4.Text = "[MKB4]";
            this.txtUsbMKB4.WordWrap = false;
            this.txtUsbMKB4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbMKB4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB1
            // 
            this.txtUsbDMB1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB1.Location = new System.Drawing.Point(39, 177);
            this.txtUsbDMB1.MaxLength = 60;
            this.txtUsbDMB1.Name = "txtUsbDMB1";
            this.txtUsbDMB1.ReadOnly = true;
            this.txtUsbDMB1.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB1.TabIndex = 26;
            this.txtUsbDMB1.TabStop = false;
            this.txtUsbDMB1.Text = "[DMB1]";
            this.txtUsbDMB1.WordWrap = false;
            this.txtUsbDMB1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbDMB2
            // 
            this.txtUsbDMB2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbDMB2.Location = new System.Drawing.Point(39, 207);
            this.txtUsbDMB2.MaxLength = 60;
            this.txtUsbDMB2.Name = "txtUsbDMB2";
            this.txtUsbDMB2.ReadOnly = true;
            this.txtUsbDMB2.Size = new System.Drawing.Size(310, 14);
            this.txtUsbDMB2.TabIndex = 26;
            this.txtUsbDMB2.TabStop = false;
            this.txtUsbDMB2.Text = "[DMB2]";
            this.txtUsbDMB2.WordWrap = false;
            this.txtUsbDMB2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbDMB2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbMKB3
            // 
            this.txtUsbMKB3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbMKB3.Location = new System.Drawing.Point(403, 118);
            this.txtUsbMKB3.MaxLength = 60;
            this.txtUsbMKB3.Name = "txtUsbMKB3";
            this.txtUsbMKB3.ReadOnly = true;
            this.txtUsbMKB3.Size = new System.Drawing.Size(310, 14);
            this.txtUsbMKB3.TabIndex = 26;
            this.txtUsbMKB3.TabStop = false;
            this.txtUsbMKB3.Text = "[MKB3]";
            this.txtUsbMKB3.WordWrap = false;
            this.txtUsbMKB3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbMKB3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbMKB2
            // 
            this.txtUsbMKB2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbMKB2.Location = new System.Drawing.Point(39, 147);
            this.txtUsbMKB2.MaxLength = 60;
            this.txtUsbMKB2.Name = "txtUsbMKB2";
            this.txtUsbMKB2.ReadOnly = true;
            this.txtUsbMKB2.Size = new System.Drawing.Size(310, 14);
            this.txtUsbMKB2.TabIndex = 26;
            this.txtUsbMKB2.TabStop = false;
            this.txtUsbMKB2.Text = "[MKB2]";
            this.txtUsbMKB2.WordWrap = false;
            this.txtUsbMKB2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbMKB2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtUsbMKB1
            // 
            this.txtUsbMKB1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsbMKB1.Location = new System.Drawing.Point(39, 117);
            this.txtUsbMKB1.MaxLength = 60;
            this.txtUsbMKB1.Name = "txtUsbMKB1";
            this.txtUsbMKB1.ReadOnly = true;
            this.txtUsbMKB1.Size = new System.Drawing.Size(310, 14);
            this.txtUsbMKB1.TabIndex = 26;
            this.txtUsbMKB1.TabStop = false;
            this.txtUsbMKB1.Text = "[MKB1]";
            this.txtUsbMKB1.WordWrap = false;
            this.txtUsbMKB1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtUsbMKB1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // Border
            // 
            this.Border.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Border.Location = new System.Drawing.Point(358, 98);
            this.Border.Name = "Border";
            this.Border.Size = new System.Drawing.Size(2, 310);
            this.Border.TabIndex = 5;
            // 
            // lblLineB
            // 
            this.lblLineB.AutoSize = true;
            this.lblLineB.Location = new System.Drawing.Point(370, 95);
            this.lblLineB.Name = "lblLineB";
            this.lblLineB.Size = new System.Drawing.Size(43, 12);
            this.lblLineB.TabIndex = 4;
            this.lblLineB.Text = "Bライン";
            // 
            // lblLineA
            // 
            this.lblLineA.AutoSize = true;
            this.lblLineA.Location = new System.Drawing.Point(6, 95);
            this.lblLineA.Name = "lblLineA";
            this.lblLineA.Size = new System.Drawing.Size(43, 12);
            this.lblLineA.TabIndex = 4;
            this.lblLineA.Text = "Aライン";
            // 
            // lblSelectTerminalforUsb
            // 
            this.lblSelectTerminalforUsb.AutoSize = true;
            this.lblSelectTerminalforUsb.Location = new System.Drawing.Point(7, 31);
            this.lblSelectTerminalforUsb.Name = "lblSelectTerminalforUsb";
            this.lblSelectTerminalforUsb.Size = new System.Drawing.Size(203, 12);
            this.lblSelectTerminalforUsb.TabIndex = 3;
            this.lblSelectTerminalforUsb.Text = "設定を反映する機器を選択して下さい。";
            // 
            // cmbSelectMCXforUsb
            // 
            this.cmbSelectMCXforUsb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectMCXforUsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSelectMCXforUsb.FormattingEnabled = true;
            this.cmbSelectMCXforUsb.Location = new System.Drawing.Point(43, 63);
            this.cmbSelectMCXforUsb.Name = "cmbSelectMCXforUsb";
            this.cmbSelectMCXforUsb.Size = new System.Drawing.Size(154, 20);
            this.cmbSelectMCXforUsb.TabIndex = 1;
            this.cmbSelectMCXforUsb.SelectedIndexChanged += new System.EventHandler(this.cmbSelectMCXforUsb_SelectedIndexChanged);
            // 
            // lblSelectMcxForUsb
            // 
            this.lblSelectMcxForUsb.AutoSize = true;
            this.lblSelectMcxForUsb.Location = new System.Drawing.Point(7, 67);
            this.lblSelectMcxForUsb.Name = "lblSelectMcxForUsb";
            this.lblSelectMcxForUsb.Size = new System.Drawing.Size(29, 12);
            this.lblSelectMcxForUsb.TabIndex = 1;
            this.lblSelectMcxForUsb.Text = "MCX";
            // 
            // radioDM15
            // 
            this.radioDM15.Location = new System.Drawing.Point(384, 356);
            this.radioDM15.Name = "radioDM15";
            this.radioDM15.Size = new System.Drawing.Size(16, 16);
            this.radioDM15.TabIndex = 20;
            this.radioDM15.TabStop = true;
            this.radioDM15.UseVisualStyleBackColor = true;
            this.radioDM15.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM10
            // 
            this.radioDM10.Location = new System.Drawing.Point(384, 206);
            this.radioDM10.Name = "radioDM10";
            this.radioDM10.Size = new System.Drawing.Size(16, 16);
            this.radioDM10.TabIndex = 15;
            this.radioDM10.TabStop = true;
            this.radioDM10.UseVisualStyleBackColor = true;
            this.radioDM10.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM14
            // 
            this.radioDM14.Location = new System.Drawing.Point(384, 326);
            this.radioDM14.Name = "radioDM14";
            this.radioDM14.Size = new System.Drawing.Size(16, 16);
            this.radioDM14.TabIndex = 19;
            this.radioDM14.TabStop = true;
            this.radioDM14.UseVisualStyleBackColor = true;
            this.radioDM14.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM5
            // 
            this.radioDM5.Location = new System.Drawing.Point(20, 296);
            this.radioDM5.Name = "radioDM5";
            this.radioDM5.Size = new System.Drawing.Size(16, 16);
            this.radioDM5.TabIndex = 8;
            this.radioDM5.TabStop = true;
            this.radioDM5.UseVisualStyleBackColor = true;
            this.radioDM5.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM9
            // 
            this.radioDM9.Location = new System.Drawing.Point(384, 176);
            this.radioDM9.Name = "radioDM9";
            this.radioDM9.Size = new System.Drawing.Size(16, 16);
            this.radioDM9.TabIndex = 14;
            this.radioDM9.TabStop = true;
            this.radioDM9.UseVisualStyleBackColor = true;
            this.radioDM9.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM13
            // 
            this.radioDM13.Location = new System.Drawing.Point(384, 296);
            this.radioDM13.Name = "radioDM13";
            this.radioDM13.Size = new System.Drawing.Size(16, 16);
            this.radioDM13.TabIndex = 18;
            this.radioDM13.TabStop = true;
            this.radioDM13.UseVisualStyleBackColor = true;
            this.radioDM13.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM4
            // 
            this.radioDM4.Location = new System.Drawing.Point(20, 266);
            this.radioDM4.Name = "radioDM4";
            this.radioDM4.Size = new System.Drawing.Size(16, 16);
            this.radioDM4.TabIndex = 7;
            this.radioDM4.TabStop = true;
            this.radioDM4.UseVisualStyleBackColor = true;
            this.radioDM4.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM8
            // 
            this.radioDM8.Location = new System.Drawing.Point(20, 386);
            this.radioDM8.Name = "radioDM8";
            this.radioDM8.Size = new System.Drawing.Size(16, 16);
            this.radioDM8.TabIndex = 11;
            this.radioDM8.TabStop = true;
            this.radioDM8.UseVisualStyleBackColor = true;
            this.radioDM8.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM12
            // 
            this.radioDM12.Location = new System.Drawing.Point(384, 266);
            this.radioDM12.Name = "radioDM12";
            this.radioDM12.Size = new System.Drawing.Size(16, 16);
            this.radioDM12.TabIndex = 17;
            this.radioDM12.TabStop = true;
            this.radioDM12.UseVisualStyleBackColor = true;
            this.radioDM12.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM3
            // 
            this.radioDM3.Location = new System.Drawing.Point(20, 236);
            this.radioDM3.Name = "radioDM3";
            this.radioDM3.Size = new System.Drawing.Size(16, 16);
            this.radioDM3.TabIndex = 6;
            this.radioDM3.TabStop = true;
            this.radioDM3.UseVisualStyleBackColor = true;
            this.radioDM3.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM7
            // 
            this.radioDM7.Location = new System.Drawing.Point(20, 356);
            this.radioDM7.Name = "radioDM7";
            this.radioDM7.Size = new System.Drawing.Size(16, 16);
            this.radioDM7.TabIndex = 10;
            this.radioDM7.TabStop = true;
            this.radioDM7.UseVisualStyleBackColor = true;
            this.radioDM7.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioMK4
            // 
            this.radioMK4.Location = new System.Drawing.Point(384, 146);
            this.radioMK4.Name = "radioMK4";
            this.radioMK4.Size = new System.Drawing.Size(16, 16);
            this.radioMK4.TabIndex = 13;
            this.radioMK4.TabStop = true;
            this.radioMK4.UseVisualStyleBackColor = true;
            this.radioMK4.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioBCX
            // 
            this.radioBCX.Location = new System.Drawing.Point(6, 421);
            this.radioBCX.Name = "radioBCX";
            this.radioBCX.Size = new System.Drawing.Size(16, 16);
            this.radioBCX.TabIndex = 22;
            this.radioBCX.TabStop = true;
            this.radioBCX.UseVisualStyleBackColor = true;
            this.radioBCX.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM16
            // 
            this.radioDM16.Location = new System.Drawing.Point(384, 386);
            this.radioDM16.Name = "radioDM16";
            this.radioDM16.Size = new System.Drawing.Size(16, 16);
            this.radioDM16.TabIndex = 21;
            this.radioDM16.TabStop = true;
            this.radioDM16.UseVisualStyleBackColor = true;
            this.radioDM16.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM11
            // 
            this.radioDM11.Location = new System.Drawing.Point(384, 236);
            this.radioDM11.Name = "radioDM11";
            this.radioDM11.Size = new System.Drawing.Size(16, 16);
            this.radioDM11.TabIndex = 16;
            this.radioDM11.TabStop = true;
            this.radioDM11.UseVisualStyleBackColor = true;
            this.radioDM11.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM2
            // 
            this.radioDM2.Location = new System.Drawing.Point(20, 206);
            this.radioDM2.Name = "radioDM2";
            this.radioDM2.Size = new System.Drawing.Size(16, 16);
            this.radioDM2.TabIndex = 5;
            this.radioDM2.TabStop = true;
            this.radioDM2.UseVisualStyleBackColor = true;
            this.radioDM2.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM6
            // 
            this.radioDM6.Location = new System.Drawing.Point(20, 326);
            this.radioDM6.Name = "radioDM6";
            this.radioDM6.Size = new System.Drawing.Size(16, 16);
            this.radioDM6.TabIndex = 9;
            this.radioDM6.TabStop = true;
            this.radioDM6.UseVisualStyleBackColor = true;
            this.radioDM6.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioMK3
            // 
            this.radioMK3.Location = new System.Drawing.Point(384, 116);
            this.radioMK3.Name = "radioMK3";
            this.radioMK3.Size = new System.Drawing.Size(16, 16);
            this.radioMK3.TabIndex = 12;
            this.radioMK3.TabStop = true;
            this.radioMK3.UseVisualStyleBackColor = true;
            this.radioMK3.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioDM1
            // 
            this.radioDM1.Location = new System.Drawing.Point(20, 176);
            this.radioDM1.Name = "radioDM1";
            this.radioDM1.Size = new System.Drawing.Size(16, 16);
            this.radioDM1.TabIndex = 4;
            this.radioDM1.TabStop = true;
            this.radioDM1.UseVisualStyleBackColor = true;
            this.radioDM1.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioMK2
            // 
            this.radioMK2.Location = new System.Drawing.Point(20, 146);
            this.radioMK2.Name = "radioMK2";
            this.radioMK2.Size = new System.Drawing.Size(16, 16);
            this.radioMK2.TabIndex = 3;
            this.radioMK2.TabStop = true;
            this.radioMK2.UseVisualStyleBackColor = true;
            this.radioMK2.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // radioMK1
            // 
            this.radioMK1.Location = new System.Drawing.Point(20, 116);
            this.radioMK1.Name = "radioMK1";
            this.radioMK1.Size = new System.Drawing.Size(16, 16);
            this.radioMK1.TabIndex = 2;
            this.radioMK1.TabStop = true;
            this.radioMK1.UseVisualStyleBackColor = true;
            this.radioMK1.CheckedChanged += new System.EventHandler(this.radioButtonTerminal_CheckedChanged);
            // 
            // boxLinkCheck
            // 
            this.boxLinkCheck.Controls.Add(this.cehckLink);
            this.boxLinkCheck.Location = new System.Drawing.Point(10, 547);
            this.boxLinkCheck.Name = "boxLinkCheck";
            this.boxLinkCheck.Size = new System.Drawing.Size(517, 50);
            this.boxLinkCheck.TabIndex = 4;
            this.boxLinkCheck.TabStop = false;
            this.boxLinkCheck.Text = "居室ID設定";
            this.boxLinkCheck.EnabledChanged += new System.EventHandler(this.boxLinkCheck_EnabledChanged);
            // 
            // cehckLink
            // 
            this.cehckLink.AutoSize = true;
            this.cehckLink.Checked = true;
            this.cehckLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cehckLink.Location = new System.Drawing.Point(21, 20);
            this.cehckLink.Name = "cehckLink";
            this.cehckLink.Size = new System.Drawing.Size(125, 16);
            this.cehckLink.TabIndex = 1;
            this.cehckLink.Text = "居室IDを上書きする";
            this.cehckLink.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(565, 574);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // boxSelectComm
            // 
            this.boxSelectComm.Controls.Add(this.radioUsb);
            this.boxSelectComm.Controls.Add(this.radioLan);
            this.boxSelectComm.Controls.Add(this.lblSelectComm);
            this.boxSelectComm.Location = new System.Drawing.Point(10, 9);
            this.boxSelectComm.Name = "boxSelectComm";
            this.boxSelectComm.Size = new System.Drawing.Size(723, 67);
            this.boxSelectComm.TabIndex = 1;
            this.boxSelectComm.TabStop = false;
            this.boxSelectComm.Text = "通信方法";
            // 
            // radioUsb
            // 
            this.radioUsb.AutoSize = true;
            this.radioUsb.Location = new System.Drawing.Point(37, 44);
            this.radioUsb.Name = "radioUsb";
            this.radioUsb.Size = new System.Drawing.Size(46, 16);
            this.radioUsb.TabIndex = 1;
            this.radioUsb.Text = "USB";
            this.radioUsb.UseVisualStyleBackColor = true;
            this.radioUsb.CheckedChanged += new System.EventHandler(this.radioUsb_CheckedChanged);
            // 
            // radioLan
            // 
            this.radioLan.AutoSize = true;
            this.radioLan.Checked = true;
            this.radioLan.Location = new System.Drawing.Point(341, 44);
            this.radioLan.Name = "radioLan";
            this.radioLan.Size = new System.Drawing.Size(45, 16);
            this.radioLan.TabIndex = 2;
            this.radioLan.TabStop = true;
            this.radioLan.Text = "LAN";
            this.radioLan.UseVisualStyleBackColor = true;
            this.radioLan.CheckedChanged += new System.EventHandler(this.radioLan_CheckedChanged);
            // 
            // lblSelectComm
            // 
            this.lblSelectComm.AutoSize = true;
            this.lblSelectComm.Location = new System.Drawing.Point(7, 21);
            this.lblSelectComm.Name = "lblSelectComm";
            this.lblSelectComm.Size = new System.Drawing.Size(139, 12);
            this.lblSelectComm.TabIndex = 0;
            this.lblSelectComm.Text = "通信方法を選択して下さい";
            // 
            // boxSelectMCX
            // 
            this.boxSelectMCX.Controls.Add(this.mcxSelector);
            this.boxSelectMCX.Controls.Add(this.lblSelectMCX);
            this.boxSelectMCX.Location = new System.Drawing.Point(10, 84);
            this.boxSelectMCX.Name = "boxSelectMCX";
            this.boxSelectMCX.Size = new System.Drawing.Size(723, 114);
            this.boxSelectMCX.TabIndex = 2;
            this.boxSelectMCX.TabStop = false;
            this.boxSelectMCX.Text = "通信先MCX";
            // 
            // mcxSelector
            // 
            this.mcxSelector.Location = new System.Drawing.Point(11, 39);
            this.mcxSelector.Name = "mcxSelector";
            this.mcxSelector.SelectedIndex = -1;
            this.mcxSelector.Size = new System.Drawing.Size(702, 72);
            this.mcxSelector.TabIndex = 1;
            this.mcxSelector.SelectedMcxChanged += new System.EventHandler<System.EventArgs>(this.mcxSelector_SelectedMcxChanged);
            this.mcxSelector.IPAddressValueChanged += new System.EventHandler<System.EventArgs>(this.mcxSelector_IPAddressValueChanged);
            // 
            // lblSelectMCX
            // 
            this.lblSelectMCX.AutoSize = true;
            this.lblSelectMCX.Location = new System.Drawing.Point(9, 23);
            this.lblSelectMCX.Name = "lblSelectMCX";
            this.lblSelectMCX.Size = new System.Drawing.Size(303, 12);
            this.lblSelectMCX.TabIndex = 0;
            this.lblSelectMCX.Text = "通信先のMCXを選択、またはIPアドレスを入力してください。";
            // 
            // boxSelectTerminalforLan
            // 
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB16);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB15);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB14);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB8);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB13);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB7);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB12);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB6);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB11);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB5);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB10);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB4);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB9);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB3);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanMKB4);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanDMB2);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanMKB3);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanMKB2);
            this.boxSelectTerminalforLan.Controls.Add(this.txtLanMCX);
            this.boxSelectTerminalforLan.Controls.Add(this.Border_Lan);
            this.boxSelectTerminalforLan.Controls.Add(this.lblLineB_Lan);
            this.boxSelectTerminalforLan.Controls.Add(this.lblLineA_Lan);
            this.boxSelectTerminalforLan.Controls.Add(this.lblSelectTerminalforLan);
            this.boxSelectTerminalforLan.Controls.Add(this.checkMK4);
            this.boxSelectTerminalforLan.Controls.Add(this.checkMK3);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM12);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM7);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM4);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM14);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM9);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM6);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM16);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM11);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM5);
            this.boxSelectTerminalforLan.Controls.Add(this.checkMK2);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM15);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM3);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM13);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM10);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM8);
            this.boxSelectTerminalforLan.Controls.Add(this.checkDM2);
            this.boxSelectTerminalforLan.Controls.Add(this.checkMCX);
            this.boxSelectTerminalforLan.Location = new System.Drawing.Point(11, 206);
            this.boxSelectTerminalforLan.Name = "boxSelectTerminalforLan";
            this.boxSelectTerminalforLan.Size = new System.Drawing.Size(723, 333);
            this.boxSelectTerminalforLan.TabIndex = 3;
            this.boxSelectTerminalforLan.TabStop = false;
            this.boxSelectTerminalforLan.Text = "機器選択";
            // 
            // txtLanDMB16
            // 
            this.txtLanDMB16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB16.Location = new System.Drawing.Point(402, 307);
            this.txtLanDMB16.MaxLength = 60;
            this.txtLanDMB16.Name = "txtLanDMB16";
            this.txtLanDMB16.ReadOnly = true;
            this.txtLanDMB16.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB16.TabIndex = 20;
            this.txtLanDMB16.TabStop = false;
            this.txtLanDMB16.Text = "[DMB16]";
            this.txtLanDMB16.WordWrap = false;
            this.txtLanDMB16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB16.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB15
            // 
            this.txtLanDMB15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB15.Location = new System.Drawing.Point(402, 280);
            this.txtLanDMB15.MaxLength = 60;
            this.txtLanDMB15.Name = "txtLanDMB15";
            this.txtLanDMB15.ReadOnly = true;
            this.txtLanDMB15.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB15.TabIndex = 20;
            this.txtLanDMB15.TabStop = false;
            this.txtLanDMB15.Text = "[DMB15]";
            this.txtLanDMB15.WordWrap = false;
            this.txtLanDMB15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB15.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB14
            // 
            this.txtLanDMB14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB14.Location = new System.Drawing.Point(402, 253);
            this.txtLanDMB14.MaxLength = 60;
            this.txtLanDMB14.Name = "txtLanDMB14";
            this.txtLanDMB14.ReadOnly = true;
            this.txtLanDMB14.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB14.TabIndex = 20;
            this.txtLanDMB14.TabStop = false;
            this.txtLanDMB14.Text = "[DMB14]";
            this.txtLanDMB14.WordWrap = false;
            this.txtLanDMB14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB14.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB8
            // 
            this.txtLanDMB8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB8.Location = new System.Drawing.Point(39, 280);
            this.txtLanDMB8.MaxLength = 60;
            this.txtLanDMB8.Name = "txtLanDMB8";
            this.txtLanDMB8.ReadOnly = true;
            this.txtLanDMB8.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB8.TabIndex = 20;
            this.txtLanDMB8.TabStop = false;
            this.txtLanDMB8.Text = "[DMB8]";
            this.txtLanDMB8.WordWrap = false;
            this.txtLanDMB8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB8.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB13
            // 
            this.txtLanDMB13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB13.Location = new System.Drawing.Point(402, 226);
            this.txtLanDMB13.MaxLength = 60;
            this.txtLanDMB13.Name = "txtLanDMB13";
            this.txtLanDMB13.ReadOnly = true;
            this.txtLanDMB13.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB13.TabIndex = 20;
            this.txtLanDMB13.TabStop = false;
            this.txtLanDMB13.Text = "[DMB13]";
            this.txtLanDMB13.WordWrap = false;
            this.txtLanDMB13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB13.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB7
            // 
            this.txtLanDMB7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB7.Location = new System.Drawing.Point(39, 253);
            this.txtLanDMB7.MaxLength = 60;
            this.txtLanDMB7.Name = "txtLanDMB7";
            this.txtLanDMB7.ReadOnly = true;
            this.txtLanDMB7.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB7.TabIndex = 20;
            this.txtLanDMB7.TabStop = false;
            this.txtLanDMB7.Text = "[DMB7]";
            this.txtLanDMB7.WordWrap = false;
            this.txtLanDMB7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB7.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB12
            // 
            this.txtLanDMB12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB12.Location = new System.Drawing.Point(402, 199);
            this.txtLanDMB12.MaxLength = 60;
            this.txtLanDMB12.Name = "txtLanDMB12";
            this.txtLanDMB12.ReadOnly = true;
            this.txtLanDMB12.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB12.TabIndex = 20;
            this.txtLanDMB12.TabStop = false;
            this.txtLanDMB12.Text = "[DMB12]";
            this.txtLanDMB12.WordWrap = false;
            this.txtLanDMB12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB12.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB6
            // 
            this.txtLanDMB6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB6.Location = new System.Drawing.Point(39, 226);
            this.txtLanDMB6.MaxLength = 60;
            this.txtLanDMB6.Name = "txtLanDMB6";
            this.txtLanDMB6.ReadOnly = true;
            this.txtLanDMB6.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB6.TabIndex = 20;
            this.txtLanDMB6.TabStop = false;
            this.txtLanDMB6.Text = "[DMB6]";
            this.txtLanDMB6.WordWrap = false;
            this.txtLanDMB6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB6.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB11
            // 
            this.txtLanDMB11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB11.Location = new System.Drawing.Point(402, 172);
            this.txtLanDMB11.MaxLength = 60;
            this.txtLanDMB11.Name = "txtLanDMB11";
            this.txtLanDMB11.ReadOnly = true;
            this.txtLanDMB11.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB11.TabIndex = 20;
            this.txtLanDMB11.TabStop = false;
            this.txtLanDMB11.Text = "[DMB11]";
            this.txtLanDMB11.WordWrap = false;
            this.txtLanDMB11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB11.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB5
            // 
            this.txtLanDMB5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB5.Location = new System.Drawing.Point(39, 199);
            this.txtLanDMB5.MaxLength = 60;
            this.txtLanDMB5.Name = "txtLanDMB5";
            this.txtLanDMB5.ReadOnly = true;
            this.txtLanDMB5.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB5.TabIndex = 20;
            this.txtLanDMB5.TabStop = false;
            this.txtLanDMB5.Text = "[DMB5]";
            this.txtLanDMB5.WordWrap = false;
            this.txtLanDMB5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB5.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB10
            // 
            this.txtLanDMB10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB10.Location = new System.Drawing.Point(402, 145);
            this.txtLanDMB10.MaxLength = 60;
            this.txtLanDMB10.Name = "txtLanDMB10";
            this.txtLanDMB10.ReadOnly = true;
            this.txtLanDMB10.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB10.TabIndex = 20;
            this.txtLanDMB10.TabStop = false;
            this.txtLanDMB10.Text = "[DMB10]";
            this.txtLanDMB10.WordWrap = false;
            this.txtLanDMB10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB10.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB4
            // 
            this.txtLanDMB4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB4.Location = new System.Drawing.Point(39, 172);
            this.txtLanDMB4.MaxLength = 60;
            this.txtLanDMB4.Name = "txtLanDMB4";
            this.txtLanDMB4.ReadOnly = true;
            this.txtLanDMB4.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB4.TabIndex = 20;
            this.txtLanDMB4.TabStop = false;
            this.txtLanDMB4.Text = "[DMB4]";
            this.txtLanDMB4.WordWrap = false;
            this.txtLanDMB4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB9
            // 
            this.txtLanDMB9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB9.Location = new System.Drawing.Point(402, 118);
            this.txtLanDMB9.MaxLength = 60;
            this.txtLanDMB9.Name = "txtLanDMB9";
            this.txtLanDMB9.ReadOnly = true;
            this.txtLanDMB9.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB9.TabIndex = 20;
            this.txtLanDMB9.TabStop = false;
            this.txtLanDMB9.Text = "[DMB9]";
            this.txtLanDMB9.WordWrap = false;
            this.txtLanDMB9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB9.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB3
            // 
            this.txtLanDMB3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB3.Location = new System.Drawing.Point(39, 145);
            this.txtLanDMB3.MaxLength = 60;
            this.txtLanDMB3.Name = "txtLanDMB3";
            this.txtLanDMB3.ReadOnly = true;
            this.txtLanDMB3.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB3.TabIndex = 20;
            this.txtLanDMB3.TabStop = false;
            this.txtLanDMB3.Text = "[DMB3]";
            this.txtLanDMB3.WordWrap = false;
            this.txtLanDMB3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanMKB4
            // 
            this.txtLanMKB4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanMKB4.Location = new System.Drawing.Point(402, 91);
            this.txtLanMKB4.MaxLength = 60;
            this.txtLanMKB4.Name = "txtLanMKB4";
            this.txtLanMKB4.ReadOnly = true;
            this.txtLanMKB4.Size = new System.Drawing.Size(310, 14);
            this.txtLanMKB4.TabIndex = 20;
            this.txtLanMKB4.TabStop = false;
            this.txtLanMKB4.Text = "[MKB4]";
            this.txtLanMKB4.WordWrap = false;
            this.txtLanMKB4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanMKB4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanDMB2
            // 
            this.txtLanDMB2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanDMB2.Location = new System.Drawing.Point(39, 118);
            this.txtLanDMB2.MaxLength = 60;
            this.txtLanDMB2.Name = "txtLanDMB2";
            this.txtLanDMB2.ReadOnly = true;
            this.txtLanDMB2.Size = new System.Drawing.Size(310, 14);
            this.txtLanDMB2.TabIndex = 20;
            this.txtLanDMB2.TabStop = false;
            this.txtLanDMB2.Text = "[DMB2]";
            this.txtLanDMB2.WordWrap = false;
            this.txtLanDMB2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanDMB2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanMKB3
            // 
            this.txtLanMKB3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanMKB3.Location = new System.Drawing.Point(402, 64);
            this.txtLanMKB3.MaxLength = 60;
            this.txtLanMKB3.Name = "txtLanMKB3";
            this.txtLanMKB3.ReadOnly = true;
            this.txtLanMKB3.Size = new System.Drawing.Size(310, 14);
            this.txtLanMKB3.TabIndex = 20;
            this.txtLanMKB3.TabStop = false;
            this.txtLanMKB3.Text = "[MKB3]";
            this.txtLanMKB3.WordWrap = false;
            this.txtLanMKB3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanMKB3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanMKB2
            // 
            this.txtLanMKB2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanMKB2.Location = new System.Drawing.Point(39, 91);
            this.txtLanMKB2.MaxLength = 60;
            this.txtLanMKB2.Name = "txtLanMKB2";
            this.txtLanMKB2.ReadOnly = true;
            this.txtLanMKB2.Size = new System.Drawing.Size(310, 14);
            this.txtLanMKB2.TabIndex = 20;
            this.txtLanMKB2.TabStop = false;
            this.txtLanMKB2.Text = "[MKB2]";
            this.txtLanMKB2.WordWrap = false;
            this.txtLanMKB2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanMKB2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // txtLanMCX
            // 
            this.txtLanMCX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLanMCX.Location = new System.Drawing.Point(39, 64);
            this.txtLanMCX.MaxLength = 60;
            this.txtLanMCX.Name = "txtLanMCX";
            this.txtLanMCX.ReadOnly = true;
            this.txtLanMCX.Size = new System.Drawing.Size(310, 14);
            this.txtLanMCX.TabIndex = 20;
            this.txtLanMCX.TabStop = false;
            this.txtLanMCX.Text = "[MCX]";
            this.txtLanMCX.WordWrap = false;
            this.txtLanMCX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.txtLanMCX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TxtBox_PreviewKeyDown);
            // 
            // Border_Lan
            // 
            this.Border_Lan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Border_Lan.Location = new System.Drawing.Point(357, 50);
            this.Border_Lan.Name = "Border_Lan";
            this.Border_Lan.Size = new System.Drawing.Size(2, 270);
            this.Border_Lan.TabIndex = 6;
            // 
            // lblLineB_Lan
            // 
            this.lblLineB_Lan.AutoSize = true;
            this.lblLineB_Lan.Location = new System.Drawing.Point(369, 46);
            this.lblLineB_Lan.Name = "lblLineB_Lan";
            this.lblLineB_Lan.Size = new System.Drawing.Size(43, 12);
            this.lblLineB_Lan.TabIndex = 2;
            this.lblLineB_Lan.Text = "Bライン";
            // 
            // lblLineA_Lan
            // 
            this.lblLineA_Lan.AutoSize = true;
            this.lblLineA_Lan.Location = new System.Drawing.Point(9, 46);
            this.lblLineA_Lan.Name = "lblLineA_Lan";
            this.lblLineA_Lan.Size = new System.Drawing.Size(43, 12);
            this.lblLineA_Lan.TabIndex = 2;
            this.lblLineA_Lan.Text = "Aライン";
            // 
            // lblSelectTerminalforLan
            // 
            this.lblSelectTerminalforLan.AutoSize = true;
            this.lblSelectTerminalforLan.Location = new System.Drawing.Point(9, 24);
            this.lblSelectTerminalforLan.Name = "lblSelectTerminalforLan";
            this.lblSelectTerminalforLan.Size = new System.Drawing.Size(271, 12);
            this.lblSelectTerminalforLan.TabIndex = 1;
            this.lblSelectTerminalforLan.Text = "設定を反映する機器を選択して下さい。(複数選択可)";
            // 
            // checkMK4
            // 
            this.checkMK4.Location = new System.Drawing.Point(383, 90);
            this.checkMK4.Name = "checkMK4";
            this.checkMK4.Size = new System.Drawing.Size(16, 16);
            this.checkMK4.TabIndex = 11;
            this.checkMK4.Text = "[MK4]";
            this.checkMK4.UseVisualStyleBackColor = true;
            this.checkMK4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkMK3
            // 
            this.checkMK3.Location = new System.Drawing.Point(383, 63);
            this.checkMK3.Name = "checkMK3";
            this.checkMK3.Size = new System.Drawing.Size(16, 16);
            this.checkMK3.TabIndex = 10;
            this.checkMK3.Text = "[MK3]\r\n";
            this.checkMK3.UseVisualStyleBackColor = true;
            this.checkMK3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM12
            // 
            this.checkDM12.Location = new System.Drawing.Point(383, 198);
            this.checkDM12.Name = "checkDM12";
            this.checkDM12.Size = new System.Drawing.Size(16, 16);
            this.checkDM12.TabIndex = 15;
            this.checkDM12.Text = "[DM12]";
            this.checkDM12.UseVisualStyleBackColor = true;
            this.checkDM12.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM7
            // 
            this.checkDM7.Location = new System.Drawing.Point(20, 252);
            this.checkDM7.Name = "checkDM7";
            this.checkDM7.Size = new System.Drawing.Size(16, 16);
            this.checkDM7.TabIndex = 8;
            this.checkDM7.Text = "[DM7]";
            this.checkDM7.UseVisualStyleBackColor = true;
            this.checkDM7.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM4
            // 
            this.checkDM4.Location = new System.Drawing.Point(20, 171);
            this.checkDM4.Name = "checkDM4";
            this.checkDM4.Size = new System.Drawing.Size(16, 16);
            this.checkDM4.TabIndex = 5;
            this.checkDM4.Text = "[DM4]";
            this.checkDM4.UseVisualStyleBackColor = true;
            this.checkDM4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM14
            // 
            this.checkDM14.Location = new System.Drawing.Point(383, 252);
            this.checkDM14.Name = "checkDM14";
            this.checkDM14.Size = new System.Drawing.Size(16, 16);
            this.checkDM14.TabIndex = 17;
            this.checkDM14.Text = "[DM14] EastDM HIGASHI";
            this.checkDM14.UseVisualStyleBackColor = true;
            this.checkDM14.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM9
            // 
            this.checkDM9.Location = new System.Drawing.Point(383, 117);
            this.checkDM9.Name = "checkDM9";
            this.checkDM9.Size = new System.Drawing.Size(16, 16);
            this.checkDM9.TabIndex = 12;
            this.checkDM9.Text = "[DM9]";
            this.checkDM9.UseVisualStyleBackColor = true;
            this.checkDM9.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM6
            // 
            this.checkDM6.Location = new System.Drawing.Point(20, 225);
            this.checkDM6.Name = "checkDM6";
            this.checkDM6.Size = new System.Drawing.Size(16, 16);
            this.checkDM6.TabIndex = 7;
            this.checkDM6.Text = "[DM6]";
            this.checkDM6.UseVisualStyleBackColor = true;
            this.checkDM6.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM16
            // 
            this.checkDM16.Location = new System.Drawing.Point(383, 306);
            this.checkDM16.Name = "checkDM16";
            this.checkDM16.Size = new System.Drawing.Size(16, 16);
            this.checkDM16.TabIndex = 19;
            this.checkDM16.Text = "[DM16]";
            this.checkDM16.UseVisualStyleBackColor = true;
            this.checkDM16.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM11
            // 
            this.checkDM11.Location = new System.Drawing.Point(383, 171);
            this.checkDM11.Name = "checkDM11";
            this.checkDM11.Size = new System.Drawing.Size(16, 16);
            this.checkDM11.TabIndex = 14;
            this.checkDM11.Text = "[DM11]";
            this.checkDM11.UseVisualStyleBackColor = true;
            this.checkDM11.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM5
            // 
            this.checkDM5.Location = new System.Drawing.Point(20, 198);
            this.checkDM5.Name = "checkDM5";
            this.checkDM5.Size = new System.Drawing.Size(16, 16);
            this.checkDM5.TabIndex = 6;
            this.checkDM5.Text = "[DM5]";
            this.checkDM5.UseVisualStyleBackColor = true;
            this.checkDM5.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkMK2
            // 
            this.checkMK2.Location = new System.Drawing.Point(20, 90);
            this.checkMK2.Name = "checkMK2";
            this.checkMK2.Size = new System.Drawing.Size(16, 16);
            this.checkMK2.TabIndex = 2;
            this.checkMK2.UseVisualStyleBackColor = true;
            this.checkMK2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM15
            // 
            this.checkDM15.Location = new System.Drawing.Point(383, 279);
            this.checkDM15.Name = "checkDM15";
            this.checkDM15.Size = new System.Drawing.Size(16, 16);
            this.checkDM15.TabIndex = 18;
            this.checkDM15.Text = "[DM15]";
            this.checkDM15.UseVisualStyleBackColor = true;
            this.checkDM15.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM3
            // 
            this.checkDM3.Location = new System.Drawing.Point(20, 144);
            this.checkDM3.Name = "checkDM3";
            this.checkDM3.Size = new System.Drawing.Size(16, 16);
            this.checkDM3.TabIndex = 4;
            this.checkDM3.Text = "[DM3]  DM3 ABCDEVWXYZ...";
            this.checkDM3.UseVisualStyleBackColor = true;
            this.checkDM3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM13
            // 
            this.checkDM13.Location = new System.Drawing.Point(383, 225);
            this.checkDM13.Name = "checkDM13";
            this.checkDM13.Size = new System.Drawing.Size(16, 16);
            this.checkDM13.TabIndex = 16;
            this.checkDM13.Text = "[DM13]";
            this.checkDM13.UseVisualStyleBackColor = true;
            this.checkDM13.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM10
            // 
            this.checkDM10.Location = new System.Drawing.Point(383, 144);
            this.checkDM10.Name = "checkDM10";
            this.checkDM10.Size = new System.Drawing.Size(16, 16);
            this.checkDM10.TabIndex = 13;
            this.checkDM10.Text = "[DM10]";
            this.checkDM10.UseVisualStyleBackColor = true;
            this.checkDM10.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM8
            // 
            this.checkDM8.Location = new System.Drawing.Point(20, 279);
            this.checkDM8.Name = "checkDM8";
            this.checkDM8.Size = new System.Drawing.Size(16, 16);
            this.checkDM8.TabIndex = 9;
            this.checkDM8.Text = "[DM8]";
            this.checkDM8.UseVisualStyleBackColor = true;
            this.checkDM8.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkDM2
            // 
            this.checkDM2.Location = new System.Drawing.Point(20, 117);
            this.checkDM2.Name = "checkDM2";
            this.checkDM2.Size = new System.Drawing.Size(16, 16);
            this.checkDM2.TabIndex = 3;
            this.checkDM2.Text = "[DM2]";
            this.checkDM2.UseVisualStyleBackColor = true;
            this.checkDM2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkMCX
            // 
            this.checkMCX.Location = new System.Drawing.Point(20, 63);
            this.checkMCX.Name = "checkMCX";
            this.checkMCX.Size = new System.Drawing.Size(16, 16);
            this.checkMCX.TabIndex = 1;
            this.checkMCX.Text = "[MCX]";
            this.checkMCX.UseVisualStyleBackColor = true;
            this.checkMCX.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // W13_SelectCommunications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(743, 607);
            this.Controls.Add(this.boxSelectMCX);
            this.Controls.Add(this.panelUSB);
            this.Controls.Add(this.boxLinkCheck);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.boxSelectComm);
            this.Controls.Add(this.boxSelectTerminalforLan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "W13_SelectCommunications";
            this.Text = "W13_SelectCommunications";
            this.Load += new System.EventHandler(this.W13_SelectCommunications_Load);
            this.panelUSB.ResumeLayout(false);
            this.boxSelectTerminalforUsb.ResumeLayout(false);
            this.boxSelectTerminalforUsb.PerformLayout();
            this.boxLinkCheck.ResumeLayout(false);
            this.boxLinkCheck.PerformLayout();
            this.boxSelectComm.ResumeLayout(false);
            this.boxSelectComm.PerformLayout();
            this.boxSelectMCX.ResumeLayout(false);
            this.boxSelectMCX.PerformLayout();
            this.boxSelectTerminalforLan.ResumeLayout(false);
            this.boxSelectTerminalforLan.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox boxSelectComm;
        private System.Windows.Forms.RadioButton radioUsb;
        private System.Windows.Forms.RadioButton radioLan;
        private System.Windows.Forms.Label lblSelectComm;
        private System.Windows.Forms.GroupBox boxSelectTerminalforLan;
        private System.Windows.Forms.GroupBox boxSelectMCX;
        private System.Windows.Forms.Label lblSelectMCX;
        private System.Windows.Forms.CheckBox checkMK4;
        private System.Windows.Forms.CheckBox checkMK3;
        private System.Windows.Forms.CheckBox checkDM12;
        private System.Windows.Forms.CheckBox checkDM7;
        private System.Windows.Forms.CheckBox checkDM4;
        private System.Windows.Forms.CheckBox checkDM14;
        private System.Windows.Forms.CheckBox checkDM9;
        private System.Windows.Forms.CheckBox checkDM6;
        private System.Windows.Forms.CheckBox checkDM16;
        private System.Windows.Forms.CheckBox checkDM11;
        private System.Windows.Forms.CheckBox checkDM5;
        private System.Windows.Forms.CheckBox checkMK2;
        private System.Windows.Forms.CheckBox checkDM15;
        private System.Windows.Forms.CheckBox checkDM3;
        private System.Windows.Forms.CheckBox checkDM13;
        private System.Windows.Forms.CheckBox checkDM10;
        private System.Windows.Forms.CheckBox checkDM8;
        private System.Windows.Forms.CheckBox checkDM2;
        private System.Windows.Forms.CheckBox checkMCX;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblSelectTerminalforLan;
        private System.Windows.Forms.Panel panelUSB;
        private System.Windows.Forms.GroupBox boxSelectTerminalforUsb;
        private System.Windows.Forms.Label lblSelectTerminalforUsb;
        private System.Windows.Forms.ComboBox cmbSelectMCXforUsb;
        private System.Windows.Forms.Label lblSelectMcxForUsb;
        private System.Windows.Forms.RadioButton radioDM15;
        private System.Windows.Forms.RadioButton radioDM10;
        private System.Windows.Forms.RadioButton radioDM14;
        private System.Windows.Forms.RadioButton radioDM5;
        private System.Windows.Forms.RadioButton radioDM9;
        private System.Windows.Forms.RadioButton radioDM13;
        private System.Windows.Forms.RadioButton radioDM4;
        private System.Windows.Forms.RadioButton radioDM8;
        private System.Windows.Forms.RadioButton radioDM12;
        private System.Windows.Forms.RadioButton radioDM3;
        private System.Windows.Forms.RadioButton radioDM7;
        private System.Windows.Forms.RadioButton radioMK4;
        private System.Windows.Forms.RadioButton radioBCX;
        private System.Windows.Forms.RadioButton radioDM16;
        private System.Windows.Forms.RadioButton radioDM11;
        private System.Windows.Forms.RadioButton radioDM2;
        private System.Windows.Forms.RadioButton radioDM6;
        private System.Windows.Forms.RadioButton radioMK3;
        private System.Windows.Forms.RadioButton radioDM1;
        private System.Windows.Forms.RadioButton radioMK2;
        private System.Windows.Forms.RadioButton radioMK1;
        private System.Windows.Forms.GroupBox boxLinkCheck;
        private System.Windows.Forms.CheckBox cehckLink;
        private System.Windows.Forms.Label lblLineB;
        private System.Windows.Forms.Label lblLineA;
        private System.Windows.Forms.Label lblLineB_Lan;
        private System.Windows.Forms.Label lblLineA_Lan;
        private System.Windows.Forms.Label Border;
        private System.Windows.Forms.Label Border_Lan;
        private System.Windows.Forms.TextBox txtLanMCX;
        private System.Windows.Forms.TextBox txtLanDMB16;
        private System.Windows.Forms.TextBox txtLanDMB15;
        private System.Windows.Forms.TextBox txtLanDMB14;
        private System.Windows.Forms.TextBox txtLanDMB8;
        private System.Windows.Forms.TextBox txtLanDMB13;
        private System.Windows.Forms.TextBox txtLanDMB7;
        private System.Windows.Forms.TextBox txtLanDMB12;
        private System.Windows.Forms.TextBox txtLanDMB6;
        private System.Windows.Forms.TextBox txtLanDMB11;
        private System.Windows.Forms.TextBox txtLanDMB5;
        private System.Windows.Forms.TextBox txtLanDMB10;
        private System.Windows.Forms.TextBox txtLanDMB4;
        private System.Windows.Forms.TextBox txtLanDMB9;
        private System.Windows.Forms.TextBox txtLanDMB3;
        private System.Windows.Forms.TextBox txtLanMKB4;
        private System.Windows.Forms.TextBox txtLanDMB2;
        private System.Windows.Forms.TextBox txtLanMKB3;
        private System.Windows.Forms.TextBox txtLanMKB2;
        private System.Windows.Forms.TextBox txtUsbDMB16;
        private System.Windows.Forms.TextBox txtUsbDMB15;
        private System.Windows.Forms.TextBox txtUsbDMB14;
        private System.Windows.Forms.TextBox txtUsbBCXB;
        private System.Windows.Forms.TextBox txtUsbDMB8;
        private System.Windows.Forms.TextBox txtUsbDMB13;
        private System.Windows.Forms.TextBox txtUsbDMB7;
        private System.Windows.Forms.TextBox txtUsbDMB12;
        private System.Windows.Forms.TextBox txtUsbDMB6;
        private System.Windows.Forms.TextBox txtUsbDMB11;
        private System.Windows.Forms.TextBox txtUsbDMB5;
        private System.Windows.Forms.TextBox txtUsbDMB10;
        private System.Windows.Forms.TextBox txtUsbDMB4;
        private System.Windows.Forms.TextBox txtUsbDMB9;
        private System.Windows.Forms.TextBox txtUsbDMB3;
        private System.Windows.Forms.TextBox txtUsbMKB4;
        private System.Windows.Forms.TextBox txtUsbDMB1;
        private System.Windows.Forms.TextBox txtUsbDMB2;
        private System.Windows.Forms.TextBox txtUsbMKB3;
        private System.Windows.Forms.TextBox txtUsbMKB2;
        private System.Windows.Forms.TextBox txtUsbMKB1;
        private GTSystemSettingTool.GUIControls.GTMcxAddressSelector mcxSelector;
    }
}
