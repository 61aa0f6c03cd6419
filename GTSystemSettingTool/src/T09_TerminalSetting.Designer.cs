namespace GTSystemSettingTool
{
    partial class T09_TerminalSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label_gtdm = new System.Windows.Forms.Label();
            this.label_gtmk = new System.Windows.Forms.Label();
            this.grpDMB = new System.Windows.Forms.GroupBox();
            this.numUD_DB_LightBtn = new System.Windows.Forms.NumericUpDown();
            this.groupCallZoomPoint = new System.Windows.Forms.GroupBox();
            this.radZoom7 = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radZoom4 = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radZoom1 = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radZoom8 = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radZoom5 = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radZoom9 = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radZoom6 = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radZoom2 = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.radZoom3 = new GTSystemSettingTool.GUIControls.GTRadioButton();
            this.cmb_DMB_DispDesign = new System.Windows.Forms.ComboBox();
            this.lbl_DMB_DispDesign = new System.Windows.Forms.Label();
            this.cmb_DMB_NightLight = new System.Windows.Forms.ComboBox();
            this.lbl_DMB_NightLight = new System.Windows.Forms.Label();
            this.lbl_DB_LightBtn = new System.Windows.Forms.Label();
            this.lblCallZoomPoint = new System.Windows.Forms.Label();
            this.cmb_DMB_PriorityCamera = new System.Windows.Forms.ComboBox();
            this.lbl_DMB_PriorityCamera = new System.Windows.Forms.Label();
            this.cmb_DMB_StandByScreen = new System.Windows.Forms.ComboBox();
            this.lbl_DMB_StandByScreen = new System.Windows.Forms.Label();
            this.cmb_DMB_ChangeCamera = new System.Windows.Forms.ComboBox();
            this.lbl_DMB_ChangeCamera = new System.Windows.Forms.Label();
            this.trb_DMB_Brightness = new System.Windows.Forms.TrackBar();
            this.lbl_DMB_Light = new System.Windows.Forms.Label();
            this.lbl_DMB_Monitor = new System.Windows.Forms.Label();
            this.lbl_DMB_Dark = new System.Windows.Forms.Label();
            this.lbl_DMB_Brightness = new System.Windows.Forms.Label();
            this.lbl_NDM_Sec = new System.Windows.Forms.Label();
            this.cmb_DMB_DB_SearchOrder = new System.Windows.Forms.ComboBox();
            this.lbl_DMB_DB_Visibilty = new System.Windows.Forms.Label();
            this.lbl_DMB_CallDisp = new System.Windows.Forms.Label();
            this.lbl_DMB_Unlock = new System.Windows.Forms.Label();
            this.lbl_SortOrder = new System.Windows.Forms.Label();
            this.cmb_DMB_SoundLang = new System.Windows.Forms.ComboBox();
            this.cmb_DMB_Monitor = new System.Windows.Forms.ComboBox();
            this.lbl_DMB_SoundLang = new System.Windows.Forms.Label();
            this.cmb_DMB_DB_Visibilty = new System.Windows.Forms.ComboBox();
            this.cmb_DMB_CallWindow = new System.Windows.Forms.ComboBox();
            this.cmb_DMB_DB_RoomNoDisp = new System.Windows.Forms.ComboBox();
            this.lblRoomNo = new System.Windows.Forms.Label();
            this.cmb_DMB_UnlockTime = new System.Windows.Forms.ComboBox();
            this.grpMKB = new System.Windows.Forms.GroupBox();
            this.lbl_MKB_OneTouch = new System.Windows.Forms.Label();
            this.lbl_MKB_RoomCall = new System.Windows.Forms.Label();
            this.cmb_MKB_RoomCall = new System.Windows.Forms.ComboBox();
            this.cmb_MKB_OnetouchMonitor = new System.Windows.Forms.ComboBox();
            this.lbl_MKB_IhoCall = new System.Windows.Forms.Label();
            this.cmb_MKB_SearchOrder = new System.Windows.Forms.ComboBox();
            this.cmb_MKB_EmergencyEx = new System.Windows.Forms.ComboBox();
            this.lbl_MKB_IhoEmergency = new System.Windows.Forms.Label();
            this.cmb_MKB_CallEx = new System.Windows.Forms.ComboBox();
            this.lbl_MKB_SortOrder = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpDMB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_DB_LightBtn)).BeginInit();
            this.groupCallZoomPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trb_DMB_Brightness)).BeginInit();
            this.grpMKB.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_gtdm
            // 
            this.label_gtdm.AutoSize = true;
            this.label_gtdm.Location = new System.Drawing.Point(0, 300);
            this.label_gtdm.Name = "label_gtdm";
            this.label_gtdm.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.label_gtdm.Size = new System.Drawing.Size(111, 35);
            this.label_gtdm.TabIndex = 9;
            this.label_gtdm.Text = "集合玄関機の設定";
            // 
            // label_gtmk
            // 
            this.label_gtmk.AutoSize = true;
            this.label_gtmk.Location = new System.Drawing.Point(0, 0);
            this.label_gtmk.Name = "label_gtmk";
            this.label_gtmk.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.label_gtmk.Size = new System.Drawing.Size(111, 35);
            this.label_gtmk.TabIndex = 8;
            this.label_gtmk.Text = "管理室親機の設定";
            // 
            // grpDMB
            // 
            this.grpDMB.AutoSize = true;
            this.grpDMB.Controls.Add(this.numUD_DB_LightBtn);
            this.grpDMB.Controls.Add(this.groupCallZoomPoint);
            this.grpDMB.Controls.Add(this.cmb_DMB_DispDesign);
            this.grpDMB.Controls.Add(this.lbl_DMB_DispDesign);
            this.grpDMB.Controls.Add(this.cmb_DMB_NightLight);
            this.grpDMB.Controls.Add(this.lbl_DMB_NightLight);
            this.grpDMB.Controls.Add(this.lbl_DB_LightBtn);
            this.grpDMB.Controls.Add(this.lblCallZoomPoint);
            this.grpDMB.Controls.Add(this.cmb_DMB_PriorityCamera);
            this.grpDMB.Controls.Add(this.lbl_DMB_PriorityCamera);
            this.grpDMB.Controls.Add(this.cmb_DMB_StandByScreen);
            this.grpDMB.Controls.Add(this.lbl_DMB_StandByScreen);
            this.grpDMB.Controls.Add(this.cmb_DMB_ChangeCamera);
            this.grpDMB.Controls.Add(this.lbl_DMB_ChangeCamera);
            this.grpDMB.Controls.Add(this.trb_DMB_Brightness);
            this.grpDMB.Controls.Add(this.lbl_DMB_Light);
            this.grpDMB.Controls.Add(this.lbl_DMB_Monitor);
            this.grpDMB.Controls.Add(this.lbl_DMB_Dark);
            this.grpDMB.Controls.Add(this.lbl_DMB_Brightness);
            this.grpDMB.Controls.Add(this.lbl_NDM_Sec);
            this.grpDMB.Controls.Add(this.cmb_DMB_DB_SearchOrder);
            this.grpDMB.Controls.Add(this.lbl_DMB_DB_Visibilty);
            this.grpDMB.Controls.Add(this.lbl_DMB_CallDisp);
            this.grpDMB.Controls.Add(this.lbl_DMB_Unlock);
            this.grpDMB.Controls.Add(this.lbl_SortOrder);
            this.grpDMB.Controls.Add(this.cmb_DMB_SoundLang);
            this.grpDMB.Controls.Add(this.cmb_DMB_Monitor);
            this.grpDMB.Controls.Add(this.lbl_DMB_SoundLang);
            this.grpDMB.Controls.Add(this.cmb_DMB_DB_Visibilty);
            this.grpDMB.Controls.Add(this.cmb_DMB_CallWindow);
            this.grpDMB.Controls.Add(this.cmb_DMB_DB_RoomNoDisp);
            this.grpDMB.Controls.Add(this.lblRoomNo);
            this.grpDMB.Controls.Add(this.cmb_DMB_UnlockTime);
            this.grpDMB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDMB.Location = new System.Drawing.Point(39, 345);
            this.grpDMB.Name = "grpDMB";
            this.grpDMB.Size = new System.Drawing.Size(512, 825);
            this.grpDMB.TabIndex = 6;
            this.grpDMB.TabStop = false;
            // 
            // numUD_DB_LightBtn
            // 
            this.numUD_DB_LightBtn.BackColor = System.Drawing.Color.White;
            this.numUD_DB_LightBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numUD_DB_LightBtn.Location = new System.Drawing.Point(257, 582);
            this.numUD_DB_LightBtn.Name = "numUD_DB_LightBtn";
            this.numUD_DB_LightBtn.Size = new System.Drawing.Size(77, 21);
            this.numUD_DB_LightBtn.TabIndex = 33;
            this.numUD_DB_LightBtn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupCallZoomPoint
            // 
            this.groupCallZoomPoint.Controls.Add(this.radZoom7);
            this.groupCallZoomPoint.Controls.Add(this.radZoom4);
            this.groupCallZoomPoint.Controls.Add(this.radZoom1);
            this.groupCallZoomPoint.Controls.Add(this.radZoom8);
            this.groupCallZoomPoint.Controls.Add(this.radZoom5);
            this.groupCallZoomPoint.Controls.Add(this.radZoom9);
            this.groupCallZoomPoint.Controls.Add(this.radZoom6);
            this.groupCallZoomPoint.Controls.Add(this.radZoom2);
            this.groupCallZoomPoint.Controls.Add(this.radZoom3);
            this.groupCallZoomPoint.Location = new System.Drawing.Point(257, 625);
            this.groupCallZoomPoint.Name = "groupCallZoomPoint";
            this.groupCallZoomPoint.Size = new System.Drawing.Size(177, 110);
            this.groupCallZoomPoint.TabIndex = 35;
            this.groupCallZoomPoint.TabStop = false;
            // 
            // radZoom7
            // 
            this.radZoom7.AutoSize = true;
            this.radZoom7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radZoom7.Location = new System.Drawing.Point(17, 76);
            this.radZoom7.Name = "radZoom7";
            this.radZoom7.Size = new System.Drawing.Size(38, 19);
            this.radZoom7.TabIndex = 0;
            this.radZoom7.Text = "[7]";
            this.radZoom7.UseVisualStyleBackColor = true;
            this.radZoom7.Value = "7";
            // 
            // radZoom4
            // 
            this.radZoom4.AutoSize = true;
            this.radZoom4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radZoom4.Location = new System.Drawing.Point(17, 48);
            this.radZoom4.Name = "radZoom4";
            this.radZoom4.Size = new System.Drawing.Size(38, 19);
            this.radZoom4.TabIndex = 0;
            this.radZoom4.Text = "[4]";
            this.radZoom4.UseVisualStyleBackColor = true;
            this.radZoom4.Value = "4";
            // 
            // radZoom1
            // 
            this.radZoom1.AutoSize = true;
            this.radZoom1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radZoom1.Location = new System.Drawing.Point(17, 19);
            this.radZoom1.Name = "radZoom1";
            this.radZoom1.Size = new System.Drawing.Size(38, 19);
            this.radZoom1.TabIndex = 0;
            this.radZoom1.Text = "[1]";
            this.radZoom1.UseVisualStyleBackColor = true;
            this.radZoom1.Value = "1";
            // 
            // radZoom8
            // 
            this.radZoom8.AutoSize = true;
            this.radZoom8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radZoom8.Location = new System.Drawing.Point(70, 76);
            this.radZoom8.Name = "radZoom8";
            this.radZoom8.Size = new System.Drawing.Size(38, 19);
            this.radZoom8.TabIndex = 0;
            this.radZoom8.Text = "[8]";
            this.radZoom8.UseVisualStyleBackColor = true;
            this.radZoom8.Value = "8";
            // 
            // radZoom5
            // 
            this.radZoom5.AutoSize = true;
            this.radZoom5.Checked = true;
            this.radZoom5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radZoom5.Location = new System.Drawing.Point(70, 48);
            this.radZoom5.Name = "radZoom5";
            this.radZoom5.Size = new System.Drawing.Size(38, 19);
            this.radZoom5.TabIndex = 0;
            this.radZoom5.TabStop = true;
            this.radZoom5.Text = "[5]";
            this.radZoom5.UseVisualStyleBackColor = true;
            this.radZoom5.Value = "5";
            // 
            // radZoom9
            // 
            this.radZoom9.AutoSize = true;
            this.radZoom9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radZoom9.Location = new System.Drawing.Point(122, 76);
            this.radZoom9.Name = "radZoom9";
            this.radZoom9.Size = new System.Drawing.Size(38, 19);
            this.radZoom9.TabIndex = 0;
            this.radZoom9.Text = "[9]";
            this.radZoom9.UseVisualStyleBackColor = true;
            this.radZoom9.Value = "9";
            // 
            // radZoom6
            // 
            this.radZoom6.AutoSize = true;
            this.radZoom6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radZoom6.Location = new System.Drawing.Point(122, 48);
            this.radZoom6.Name = "radZoom6";
            this.radZoom6.Size = new System.Drawing.Size(38, 19);
            this.radZoom6.TabIndex = 0;
            this.radZoom6.Text = "[6]";
            this.radZoom6.UseVisualStyleBackColor = true;
            this.radZoom6.Value = "6";
            // 
            // radZoom2
            // 
            this.radZoom2.AutoSize = true;
            this.radZoom2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radZoom2.Location = new System.Drawing.Point(70, 19);
            this.radZoom2.Name = "radZoom2";
            this.radZoom2.Size = new System.Drawing.Size(38, 19);
            this.radZoom2.TabIndex = 0;
            this.radZoom2.Text = "[2]";
            this.radZoom2.UseVisualStyleBackColor = true;
            this.radZoom2.Value = "2";
            // 
            // radZoom3
            // 
            this.radZoom3.AutoSize = true;
            this.radZoom3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radZoom3.Location = new System.Drawing.Point(123, 19);
            this.radZoom3.Name = "radZoom3";
            this.radZoom3.Size = new System.Drawing.Size(38, 19);
            this.radZoom3.TabIndex = 0;
            this.radZoom3.Text = "[3]";
            this.radZoom3.UseVisualStyleBackColor = true;
            this.radZoom3.Value = "3";
            // 
            // cmb_DMB_DispDesign
            // 
            this.cmb_DMB_DispDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_DispDesign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_DispDesign.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_DispDesign.FormattingEnabled = true;
            this.cmb_DMB_DispDesign.Location = new System.Drawing.Point(257, 344);
            this.cmb_DMB_DispDesign.Name = "cmb_DMB_DispDesign";
            this.cmb_DMB_DispDesign.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_DispDesign.TabIndex = 23;
            // 
            // lbl_DMB_DispDesign
            // 
            this.lbl_DMB_DispDesign.AutoSize = true;
            this.lbl_DMB_DispDesign.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_DispDesign.Location = new System.Drawing.Point(6, 347);
            this.lbl_DMB_DispDesign.Name = "lbl_DMB_DispDesign";
            this.lbl_DMB_DispDesign.Size = new System.Drawing.Size(103, 15);
            this.lbl_DMB_DispDesign.TabIndex = 22;
            this.lbl_DMB_DispDesign.Text = "画面デザイン(DMB)";
            // 
            // cmb_DMB_NightLight
            // 
            this.cmb_DMB_NightLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_NightLight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_NightLight.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_NightLight.FormattingEnabled = true;
            this.cmb_DMB_NightLight.Location = new System.Drawing.Point(257, 530);
            this.cmb_DMB_NightLight.Name = "cmb_DMB_NightLight";
            this.cmb_DMB_NightLight.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_NightLight.TabIndex = 31;
            // 
            // lbl_DMB_NightLight
            // 
            this.lbl_DMB_NightLight.AutoSize = true;
            this.lbl_DMB_NightLight.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_NightLight.Location = new System.Drawing.Point(8, 532);
            this.lbl_DMB_NightLight.Name = "lbl_DMB_NightLight";
            this.lbl_DMB_NightLight.Size = new System.Drawing.Size(89, 15);
            this.lbl_DMB_NightLight.TabIndex = 30;
            this.lbl_DMB_NightLight.Text = "夜間照明(DMB)";
            // 
            // lbl_DB_LightBtn
            // 
            this.lbl_DB_LightBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DB_LightBtn.Location = new System.Drawing.Point(8, 582);
            this.lbl_DB_LightBtn.Name = "lbl_DB_LightBtn";
            this.lbl_DB_LightBtn.Size = new System.Drawing.Size(226, 31);
            this.lbl_DB_LightBtn.TabIndex = 32;
            this.lbl_DB_LightBtn.Text = "照明ボタン設定(DB)";
            // 
            // lblCallZoomPoint
            // 
            this.lblCallZoomPoint.AutoSize = true;
            this.lblCallZoomPoint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCallZoomPoint.Location = new System.Drawing.Point(8, 633);
            this.lblCallZoomPoint.Name = "lblCallZoomPoint";
            this.lblCallZoomPoint.Size = new System.Drawing.Size(121, 15);
            this.lblCallZoomPoint.TabIndex = 34;
            this.lblCallZoomPoint.Text = "呼出時画面ズーム位置";
            // 
            // cmb_DMB_PriorityCamera
            // 
            this.cmb_DMB_PriorityCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_PriorityCamera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_PriorityCamera.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_PriorityCamera.FormattingEnabled = true;
            this.cmb_DMB_PriorityCamera.Location = new System.Drawing.Point(257, 486);
            this.cmb_DMB_PriorityCamera.Name = "cmb_DMB_PriorityCamera";
            this.cmb_DMB_PriorityCamera.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_PriorityCamera.TabIndex = 29;
            // 
            // lbl_DMB_PriorityCamera
            // 
            this.lbl_DMB_PriorityCamera.AutoSize = true;
            this.lbl_DMB_PriorityCamera.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_PriorityCamera.Location = new System.Drawing.Point(8, 488);
            this.lbl_DMB_PriorityCamera.Name = "lbl_DMB_PriorityCamera";
            this.lbl_DMB_PriorityCamera.Size = new System.Drawing.Size(114, 15);
            this.lbl_DMB_PriorityCamera.TabIndex = 28;
            this.lbl_DMB_PriorityCamera.Text = "優先カメラ設定(DMB)";
            // 
            // cmb_DMB_StandByScreen
            // 
            this.cmb_DMB_StandByScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_StandByScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_StandByScreen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_StandByScreen.FormattingEnabled = true;
            this.cmb_DMB_StandByScreen.Location = new System.Drawing.Point(257, 299);
            this.cmb_DMB_StandByScreen.Name = "cmb_DMB_StandByScreen";
            this.cmb_DMB_StandByScreen.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_StandByScreen.TabIndex = 21;
            // 
            // lbl_DMB_StandByScreen
            // 
            this.lbl_DMB_StandByScreen.AutoSize = true;
            this.lbl_DMB_StandByScreen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_StandByScreen.Location = new System.Drawing.Point(6, 300);
            this.lbl_DMB_StandByScreen.Name = "lbl_DMB_StandByScreen";
            this.lbl_DMB_StandByScreen.Size = new System.Drawing.Size(79, 15);
            this.lbl_DMB_StandByScreen.TabIndex = 20;
            this.lbl_DMB_StandByScreen.Text = "待受画面設定";
            // 
            // cmb_DMB_ChangeCamera
            // 
            this.cmb_DMB_ChangeCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_ChangeCamera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_ChangeCamera.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_ChangeCamera.FormattingEnabled = true;
            this.cmb_DMB_ChangeCamera.Location = new System.Drawing.Point(257, 438);
            this.cmb_DMB_ChangeCamera.Name = "cmb_DMB_ChangeCamera";
            this.cmb_DMB_ChangeCamera.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_ChangeCamera.TabIndex = 27;
            // 
            // lbl_DMB_ChangeCamera
            // 
            this.lbl_DMB_ChangeCamera.AutoSize = true;
            this.lbl_DMB_ChangeCamera.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_ChangeCamera.Location = new System.Drawing.Point(8, 440);
            this.lbl_DMB_ChangeCamera.Name = "lbl_DMB_ChangeCamera";
            this.lbl_DMB_ChangeCamera.Size = new System.Drawing.Size(114, 15);
            this.lbl_DMB_ChangeCamera.TabIndex = 26;
            this.lbl_DMB_ChangeCamera.Text = "監視カメラ切替(DMB)";
            // 
            // trb_DMB_Brightness
            // 
            this.trb_DMB_Brightness.AutoSize = false;
            this.trb_DMB_Brightness.LargeChange = 1;
            this.trb_DMB_Brightness.Location = new System.Drawing.Point(245, 750);
            this.trb_DMB_Brightness.Maximum = 9;
            this.trb_DMB_Brightness.Name = "trb_DMB_Brightness";
            this.trb_DMB_Brightness.Size = new System.Drawing.Size(189, 32);
            this.trb_DMB_Brightness.TabIndex = 37;
            this.trb_DMB_Brightness.Value = 6;
            // 
            // lbl_DMB_Light
            // 
            this.lbl_DMB_Light.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_Light.Location = new System.Drawing.Point(381, 789);
            this.lbl_DMB_Light.Name = "lbl_DMB_Light";
            this.lbl_DMB_Light.Size = new System.Drawing.Size(89, 20);
            this.lbl_DMB_Light.TabIndex = 20;
            this.lbl_DMB_Light.Text = "9(明るい)";
            // 
            // lbl_DMB_Monitor
            // 
            this.lbl_DMB_Monitor.AutoSize = true;
            this.lbl_DMB_Monitor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_Monitor.Location = new System.Drawing.Point(6, 21);
            this.lbl_DMB_Monitor.Name = "lbl_DMB_Monitor";
            this.lbl_DMB_Monitor.Size = new System.Drawing.Size(116, 15);
            this.lbl_DMB_Monitor.TabIndex = 10;
            this.lbl_DMB_Monitor.Text = "モニター可/不可(DMB)";
            // 
            // lbl_DMB_Dark
            // 
            this.lbl_DMB_Dark.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_Dark.Location = new System.Drawing.Point(242, 789);
            this.lbl_DMB_Dark.Name = "lbl_DMB_Dark";
            this.lbl_DMB_Dark.Size = new System.Drawing.Size(92, 20);
            this.lbl_DMB_Dark.TabIndex = 19;
            this.lbl_DMB_Dark.Text = "0(暗い)";
            // 
            // lbl_DMB_Brightness
            // 
            this.lbl_DMB_Brightness.AutoSize = true;
            this.lbl_DMB_Brightness.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_Brightness.Location = new System.Drawing.Point(8, 758);
            this.lbl_DMB_Brightness.Name = "lbl_DMB_Brightness";
            this.lbl_DMB_Brightness.Size = new System.Drawing.Size(94, 15);
            this.lbl_DMB_Brightness.TabIndex = 36;
            this.lbl_DMB_Brightness.Text = "明るさ調整(DMB)";
            // 
            // lbl_NDM_Sec
            // 
            this.lbl_NDM_Sec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_NDM_Sec.Location = new System.Drawing.Point(473, 393);
            this.lbl_NDM_Sec.Name = "lbl_NDM_Sec";
            this.lbl_NDM_Sec.Size = new System.Drawing.Size(33, 20);
            this.lbl_NDM_Sec.TabIndex = 14;
            this.lbl_NDM_Sec.Text = "秒";
            this.lbl_NDM_Sec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_DMB_DB_SearchOrder
            // 
            this.cmb_DMB_DB_SearchOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_DB_SearchOrder.DropDownWidth = 200;
            this.cmb_DMB_DB_SearchOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_DB_SearchOrder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_DB_SearchOrder.FormattingEnabled = true;
            this.cmb_DMB_DB_SearchOrder.Location = new System.Drawing.Point(257, 253);
            this.cmb_DMB_DB_SearchOrder.Name = "cmb_DMB_DB_SearchOrder";
            this.cmb_DMB_DB_SearchOrder.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_DB_SearchOrder.TabIndex = 19;
            // 
            // lbl_DMB_DB_Visibilty
            // 
            this.lbl_DMB_DB_Visibilty.AutoSize = true;
            this.lbl_DMB_DB_Visibilty.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_DB_Visibilty.Location = new System.Drawing.Point(6, 115);
            this.lbl_DMB_DB_Visibilty.Name = "lbl_DMB_DB_Visibilty";
            this.lbl_DMB_DB_Visibilty.Size = new System.Drawing.Size(70, 15);
            this.lbl_DMB_DB_Visibilty.TabIndex = 12;
            this.lbl_DMB_DB_Visibilty.Text = "みやすさ設定";
            // 
            // lbl_DMB_CallDisp
            // 
            this.lbl_DMB_CallDisp.AutoSize = true;
            this.lbl_DMB_CallDisp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_CallDisp.Location = new System.Drawing.Point(6, 68);
            this.lbl_DMB_CallDisp.Name = "lbl_DMB_CallDisp";
            this.lbl_DMB_CallDisp.Size = new System.Drawing.Size(125, 15);
            this.lbl_DMB_CallDisp.TabIndex = 12;
            this.lbl_DMB_CallDisp.Text = "呼出時画面設定(DMB)";
            // 
            // lbl_DMB_Unlock
            // 
            this.lbl_DMB_Unlock.AutoSize = true;
            this.lbl_DMB_Unlock.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_Unlock.Location = new System.Drawing.Point(6, 393);
            this.lbl_DMB_Unlock.Name = "lbl_DMB_Unlock";
            this.lbl_DMB_Unlock.Size = new System.Drawing.Size(149, 15);
            this.lbl_DMB_Unlock.TabIndex = 24;
            this.lbl_DMB_Unlock.Text = "電気錠解錠時間設定(DMB)";
            // 
            // lbl_SortOrder
            // 
            this.lbl_SortOrder.AutoSize = true;
            this.lbl_SortOrder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SortOrder.Location = new System.Drawing.Point(6, 256);
            this.lbl_SortOrder.Name = "lbl_SortOrder";
            this.lbl_SortOrder.Size = new System.Drawing.Size(79, 15);
            this.lbl_SortOrder.TabIndex = 18;
            this.lbl_SortOrder.Text = "検索順序設定";
            // 
            // cmb_DMB_SoundLang
            // 
            this.cmb_DMB_SoundLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_SoundLang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_SoundLang.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_SoundLang.FormattingEnabled = true;
            this.cmb_DMB_SoundLang.Location = new System.Drawing.Point(257, 206);
            this.cmb_DMB_SoundLang.Name = "cmb_DMB_SoundLang";
            this.cmb_DMB_SoundLang.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_SoundLang.TabIndex = 17;
            // 
            // cmb_DMB_Monitor
            // 
            this.cmb_DMB_Monitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_Monitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_Monitor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_Monitor.FormattingEnabled = true;
            this.cmb_DMB_Monitor.Location = new System.Drawing.Point(257, 19);
            this.cmb_DMB_Monitor.Name = "cmb_DMB_Monitor";
            this.cmb_DMB_Monitor.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_Monitor.TabIndex = 11;
            // 
            // lbl_DMB_SoundLang
            // 
            this.lbl_DMB_SoundLang.AutoSize = true;
            this.lbl_DMB_SoundLang.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DMB_SoundLang.Location = new System.Drawing.Point(6, 209);
            this.lbl_DMB_SoundLang.Name = "lbl_DMB_SoundLang";
            this.lbl_DMB_SoundLang.Size = new System.Drawing.Size(159, 15);
            this.lbl_DMB_SoundLang.TabIndex = 16;
            this.lbl_DMB_SoundLang.Text = "音声ガイダンス言語設定(DMB)";
            // 
            // cmb_DMB_DB_Visibilty
            // 
            this.cmb_DMB_DB_Visibilty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_DB_Visibilty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_DB_Visibilty.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_DB_Visibilty.FormattingEnabled = true;
            this.cmb_DMB_DB_Visibilty.Location = new System.Drawing.Point(257, 111);
            this.cmb_DMB_DB_Visibilty.Name = "cmb_DMB_DB_Visibilty";
            this.cmb_DMB_DB_Visibilty.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_DB_Visibilty.TabIndex = 13;
            // 
            // cmb_DMB_CallWindow
            // 
            this.cmb_DMB_CallWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_CallWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_CallWindow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_CallWindow.FormattingEnabled = true;
            this.cmb_DMB_CallWindow.Location = new System.Drawing.Point(257, 65);
            this.cmb_DMB_CallWindow.Name = "cmb_DMB_CallWindow";
            this.cmb_DMB_CallWindow.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_CallWindow.TabIndex = 13;
            // 
            // cmb_DMB_DB_RoomNoDisp
            // 
            this.cmb_DMB_DB_RoomNoDisp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_DB_RoomNoDisp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_DB_RoomNoDisp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_DB_RoomNoDisp.FormattingEnabled = true;
            this.cmb_DMB_DB_RoomNoDisp.Location = new System.Drawing.Point(257, 159);
            this.cmb_DMB_DB_RoomNoDisp.Name = "cmb_DMB_DB_RoomNoDisp";
            this.cmb_DMB_DB_RoomNoDisp.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_DB_RoomNoDisp.TabIndex = 15;
            // 
            // lblRoomNo
            // 
            this.lblRoomNo.AutoSize = true;
            this.lblRoomNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoomNo.Location = new System.Drawing.Point(6, 162);
            this.lblRoomNo.Name = "lblRoomNo";
            this.lblRoomNo.Size = new System.Drawing.Size(91, 15);
            this.lblRoomNo.TabIndex = 14;
            this.lblRoomNo.Text = "部屋番号非表示";
            // 
            // cmb_DMB_UnlockTime
            // 
            this.cmb_DMB_UnlockTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DMB_UnlockTime.DropDownWidth = 200;
            this.cmb_DMB_UnlockTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_DMB_UnlockTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_DMB_UnlockTime.FormattingEnabled = true;
            this.cmb_DMB_UnlockTime.Location = new System.Drawing.Point(257, 391);
            this.cmb_DMB_UnlockTime.Name = "cmb_DMB_UnlockTime";
            this.cmb_DMB_UnlockTime.Size = new System.Drawing.Size(209, 23);
            this.cmb_DMB_UnlockTime.TabIndex = 25;
            // 
            // grpMKB
            // 
            this.grpMKB.AutoSize = true;
            this.grpMKB.Controls.Add(this.lbl_MKB_OneTouch);
            this.grpMKB.Controls.Add(this.lbl_MKB_RoomCall);
            this.grpMKB.Controls.Add(this.cmb_MKB_RoomCall);
            this.grpMKB.Controls.Add(this.cmb_MKB_OnetouchMonitor);
            this.grpMKB.Controls.Add(this.lbl_MKB_IhoCall);
            this.grpMKB.Controls.Add(this.cmb_MKB_SearchOrder);
            this.grpMKB.Controls.Add(this.cmb_MKB_EmergencyEx);
            this.grpMKB.Controls.Add(this.lbl_MKB_IhoEmergency);
            this.grpMKB.Controls.Add(this.cmb_MKB_CallEx);
            this.grpMKB.Controls.Add(this.lbl_MKB_SortOrder);
            this.grpMKB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMKB.Location = new System.Drawing.Point(39, 45);
            this.grpMKB.Name = "grpMKB";
            this.grpMKB.Size = new System.Drawing.Size(512, 244);
            this.grpMKB.TabIndex = 4;
            this.grpMKB.TabStop = false;
            // 
            // lbl_MKB_OneTouch
            // 
            this.lbl_MKB_OneTouch.AutoSize = true;
            this.lbl_MKB_OneTouch.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MKB_OneTouch.Location = new System.Drawing.Point(6, 162);
            this.lbl_MKB_OneTouch.Name = "lbl_MKB_OneTouch";
            this.lbl_MKB_OneTouch.Size = new System.Drawing.Size(145, 15);
            this.lbl_MKB_OneTouch.TabIndex = 6;
            this.lbl_MKB_OneTouch.Text = "ワンタッチ転送モニター先集玄";
            // 
            // lbl_MKB_RoomCall
            // 
            this.lbl_MKB_RoomCall.AutoSize = true;
            this.lbl_MKB_RoomCall.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MKB_RoomCall.Location = new System.Drawing.Point(6, 205);
            this.lbl_MKB_RoomCall.Name = "lbl_MKB_RoomCall";
            this.lbl_MKB_RoomCall.Size = new System.Drawing.Size(55, 15);
            this.lbl_MKB_RoomCall.TabIndex = 8;
            this.lbl_MKB_RoomCall.Text = "居室発呼";
            // 
            // cmb_MKB_RoomCall
            // 
            this.cmb_MKB_RoomCall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MKB_RoomCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_MKB_RoomCall.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_MKB_RoomCall.FormattingEnabled = true;
            this.cmb_MKB_RoomCall.Location = new System.Drawing.Point(257, 202);
            this.cmb_MKB_RoomCall.Name = "cmb_MKB_RoomCall";
            this.cmb_MKB_RoomCall.Size = new System.Drawing.Size(209, 23);
            this.cmb_MKB_RoomCall.TabIndex = 9;
            // 
            // cmb_MKB_OnetouchMonitor
            // 
            this.cmb_MKB_OnetouchMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MKB_OnetouchMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_MKB_OnetouchMonitor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_MKB_OnetouchMonitor.FormattingEnabled = true;
            this.cmb_MKB_OnetouchMonitor.Location = new System.Drawing.Point(257, 156);
            this.cmb_MKB_OnetouchMonitor.Name = "cmb_MKB_OnetouchMonitor";
            this.cmb_MKB_OnetouchMonitor.Size = new System.Drawing.Size(209, 23);
            this.cmb_MKB_OnetouchMonitor.TabIndex = 7;
            // 
            // lbl_MKB_IhoCall
            // 
            this.lbl_MKB_IhoCall.AutoSize = true;
            this.lbl_MKB_IhoCall.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MKB_IhoCall.Location = new System.Drawing.Point(6, 21);
            this.lbl_MKB_IhoCall.Name = "lbl_MKB_IhoCall";
            this.lbl_MKB_IhoCall.Size = new System.Drawing.Size(103, 15);
            this.lbl_MKB_IhoCall.TabIndex = 0;
            this.lbl_MKB_IhoCall.Text = "呼出移報出力設定";
            // 
            // cmb_MKB_SearchOrder
            // 
            this.cmb_MKB_SearchOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MKB_SearchOrder.DropDownWidth = 200;
            this.cmb_MKB_SearchOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_MKB_SearchOrder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_MKB_SearchOrder.FormattingEnabled = true;
            this.cmb_MKB_SearchOrder.Location = new System.Drawing.Point(257, 110);
            this.cmb_MKB_SearchOrder.Name = "cmb_MKB_SearchOrder";
            this.cmb_MKB_SearchOrder.Size = new System.Drawing.Size(209, 23);
            this.cmb_MKB_SearchOrder.TabIndex = 5;
            // 
            // cmb_MKB_EmergencyEx
            // 
            this.cmb_MKB_EmergencyEx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MKB_EmergencyEx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_MKB_EmergencyEx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_MKB_EmergencyEx.FormattingEnabled = true;
            this.cmb_MKB_EmergencyEx.Location = new System.Drawing.Point(257, 64);
            this.cmb_MKB_EmergencyEx.Name = "cmb_MKB_EmergencyEx";
            this.cmb_MKB_EmergencyEx.Size = new System.Drawing.Size(209, 23);
            this.cmb_MKB_EmergencyEx.TabIndex = 3;
            // 
            // lbl_MKB_IhoEmergency
            // 
            this.lbl_MKB_IhoEmergency.AutoSize = true;
            this.lbl_MKB_IhoEmergency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MKB_IhoEmergency.Location = new System.Drawing.Point(6, 68);
            this.lbl_MKB_IhoEmergency.Name = "lbl_MKB_IhoEmergency";
            this.lbl_MKB_IhoEmergency.Size = new System.Drawing.Size(103, 15);
            this.lbl_MKB_IhoEmergency.TabIndex = 2;
            this.lbl_MKB_IhoEmergency.Text = "非常移報出力設定";
            // 
            // cmb_MKB_CallEx
            // 
            this.cmb_MKB_CallEx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MKB_CallEx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_MKB_CallEx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_MKB_CallEx.FormattingEnabled = true;
            this.cmb_MKB_CallEx.Location = new System.Drawing.Point(257, 18);
            this.cmb_MKB_CallEx.Name = "cmb_MKB_CallEx";
            this.cmb_MKB_CallEx.Size = new System.Drawing.Size(209, 23);
            this.cmb_MKB_CallEx.TabIndex = 1;
            this.cmb_MKB_CallEx.SelectedIndexChanged += new System.EventHandler(this.Control_ChangedValue);
            // 
            // lbl_MKB_SortOrder
            // 
            this.lbl_MKB_SortOrder.AutoSize = true;
            this.lbl_MKB_SortOrder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MKB_SortOrder.Location = new System.Drawing.Point(6, 115);
            this.lbl_MKB_SortOrder.Name = "lbl_MKB_SortOrder";
            this.lbl_MKB_SortOrder.Size = new System.Drawing.Size(79, 15);
            this.lbl_MKB_SortOrder.TabIndex = 4;
            this.lbl_MKB_SortOrder.Text = "検索順序設定";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(13, 15);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "  ";
            // 
            // T09_TerminalSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScrollMargin = new System.Drawing.Size(0, 20);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label_gtdm);
            this.Controls.Add(this.label_gtmk);
            this.Controls.Add(this.grpDMB);
            this.Controls.Add(this.grpMKB);
            this.Name = "T09_TerminalSetting";
            this.Size = new System.Drawing.Size(587, 1203);
            this.Load += new System.EventHandler(this.T09_TerminalSetting_Load);
            this.VisibleChanged += new System.EventHandler(this.T09_TerminalSetting_VisibleChanged);
            this.grpDMB.ResumeLayout(false);
            this.grpDMB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_DB_LightBtn)).EndInit();
            this.groupCallZoomPoint.ResumeLayout(false);
            this.groupCallZoomPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trb_DMB_Brightness)).EndInit();
            this.grpMKB.ResumeLayout(false);
            this.grpMKB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_MKB_IhoEmergency;
        private System.Windows.Forms.Label lbl_MKB_SortOrder;
        private System.Windows.Forms.Label lbl_MKB_IhoCall;
        private System.Windows.Forms.ComboBox cmb_MKB_SearchOrder;
        private System.Windows.Forms.ComboBox cmb_MKB_EmergencyEx;
        private System.Windows.Forms.ComboBox cmb_MKB_CallEx;
        private System.Windows.Forms.TrackBar trb_DMB_Brightness;
        private System.Windows.Forms.ComboBox cmb_DMB_CallWindow;
        private System.Windows.Forms.ComboBox cmb_DMB_Monitor;
        private System.Windows.Forms.Label lbl_SortOrder;
        private System.Windows.Forms.Label lbl_DMB_CallDisp;
        private System.Windows.Forms.Label lbl_DMB_Monitor;
        private System.Windows.Forms.ComboBox cmb_DMB_DB_SearchOrder;
        private System.Windows.Forms.Label lbl_DMB_Brightness;
        private System.Windows.Forms.ComboBox cmb_DMB_SoundLang;
        private System.Windows.Forms.Label lbl_DMB_SoundLang;
        private System.Windows.Forms.ComboBox cmb_DMB_DB_RoomNoDisp;
        private System.Windows.Forms.Label lblRoomNo;
        private System.Windows.Forms.Label lbl_DMB_Unlock;
        private System.Windows.Forms.Label lbl_DMB_Light;
        private System.Windows.Forms.Label lbl_DMB_Dark;
        private System.Windows.Forms.Label lbl_NDM_Sec;
        private System.Windows.Forms.GroupBox grpMKB;
        private System.Windows.Forms.GroupBox grpDMB;
        private System.Windows.Forms.ComboBox cmb_DMB_UnlockTime;
        private System.Windows.Forms.ComboBox cmb_DMB_ChangeCamera;
        private System.Windows.Forms.Label lbl_DMB_ChangeCamera;
        private System.Windows.Forms.Label label_gtmk;
        private System.Windows.Forms.Label label_gtdm;
        private System.Windows.Forms.ComboBox cmb_MKB_OnetouchMonitor;
        private System.Windows.Forms.ComboBox cmb_DMB_StandByScreen;
        private System.Windows.Forms.Label lbl_DMB_StandByScreen;
        private System.Windows.Forms.Label lblCallZoomPoint;
        private System.Windows.Forms.ComboBox cmb_DMB_PriorityCamera;
        private System.Windows.Forms.Label lbl_DMB_PriorityCamera;
        private System.Windows.Forms.ComboBox cmb_DMB_DispDesign;
        private System.Windows.Forms.Label lbl_DMB_DispDesign;
        private System.Windows.Forms.ComboBox cmb_DMB_NightLight;
        private System.Windows.Forms.Label lbl_DMB_NightLight;
        private System.Windows.Forms.Label lbl_DB_LightBtn;
        private System.Windows.Forms.NumericUpDown numUD_DB_LightBtn;
        private System.Windows.Forms.GroupBox groupCallZoomPoint;
        private GTSystemSettingTool.GUIControls.GTRadioButton radZoom7;
        private GTSystemSettingTool.GUIControls.GTRadioButton radZoom4;
        private GTSystemSettingTool.GUIControls.GTRadioButton radZoom1;
        private GTSystemSettingTool.GUIControls.GTRadioButton radZoom8;
        private GTSystemSettingTool.GUIControls.GTRadioButton radZoom5;
        private GTSystemSettingTool.GUIControls.GTRadioButton radZoom9;
        private GTSystemSettingTool.GUIControls.GTRadioButton radZoom6;
        private GTSystemSettingTool.GUIControls.GTRadioButton radZoom2;
        private GTSystemSettingTool.GUIControls.GTRadioButton radZoom3;
        private System.Windows.Forms.Label lbl_MKB_RoomCall;
        private System.Windows.Forms.ComboBox cmb_MKB_RoomCall;
        private System.Windows.Forms.Label lbl_MKB_OneTouch;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lbl_DMB_DB_Visibilty;
        private System.Windows.Forms.ComboBox cmb_DMB_DB_Visibilty;
    }
}
