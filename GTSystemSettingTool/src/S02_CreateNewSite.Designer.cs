namespace GTSystemSettingTool {
    partial class S02_CreateNewSite {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S02_CreateNewSite));
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelParent = new System.Windows.Forms.Panel();
            this.panelMultipleSetting = new System.Windows.Forms.Panel();
            this.gridCentralSection = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblCentralSection = new System.Windows.Forms.Label();
            this.gridResiSection = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblResidSection = new System.Windows.Forms.Label();
            this.lblNameWarning_Multi = new System.Windows.Forms.Label();
            this.txtBoxName_Multi = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.lblName_Multi = new System.Windows.Forms.Label();
            this.lblText_Multi = new System.Windows.Forms.Label();
            this.panelSystemSelect = new System.Windows.Forms.Panel();
            this.lblSelectOpe = new System.Windows.Forms.Label();
            this.cmbEditMode = new System.Windows.Forms.ComboBox();
            this.cmbSiteConfig = new System.Windows.Forms.ComboBox();
            this.lblEditMode = new System.Windows.Forms.Label();
            this.lblSiteConfig = new System.Windows.Forms.Label();
            this.panelSingleSetting = new System.Windows.Forms.Panel();
            this.lblNameWarning_Single = new System.Windows.Forms.Label();
            this.numUdDmbSingle = new System.Windows.Forms.NumericUpDown();
            this.numUdMkbSingle = new System.Windows.Forms.NumericUpDown();
            this.cmbMCX_Single = new System.Windows.Forms.ComboBox();
            this.cmbBCXB_Single = new System.Windows.Forms.ComboBox();
            this.txtBoxName_Single = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.lblDMB_Single = new System.Windows.Forms.Label();
            this.lblMKB_Single = new System.Windows.Forms.Label();
            this.lblMCX_Single = new System.Windows.Forms.Label();
            this.lblBCX_Single = new System.Windows.Forms.Label();
            this.lblName_Single = new System.Windows.Forms.Label();
            this.lblText_Single = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnRev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.panelParent.SuspendLayout();
            this.panelMultipleSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCentralSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResiSection)).BeginInit();
            this.panelSystemSelect.SuspendLayout();
            this.panelSingleSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUdDmbSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUdMkbSingle)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(516, 573);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panelParent
            // 
            this.panelParent.BackColor = System.Drawing.SystemColors.Control;
            this.panelParent.Controls.Add(this.panelMultipleSetting);
            this.panelParent.Controls.Add(this.panelSystemSelect);
            this.panelParent.Controls.Add(this.panelSingleSetting);
            this.panelParent.Location = new System.Drawing.Point(0, 0);
            this.panelParent.Name = "panelParent";
            this.panelParent.Size = new System.Drawing.Size(810, 557);
            this.panelParent.TabIndex = 0;
            // 
            // panelMultipleSetting
            // 
            this.panelMultipleSetting.AutoScrollMargin = new System.Drawing.Size(20, 20);
            this.panelMultipleSetting.BackColor = System.Drawing.SystemColors.Control;
            this.panelMultipleSetting.Controls.Add(this.gridCentralSection);
            this.panelMultipleSetting.Controls.Add(this.lblCentralSection);
            this.panelMultipleSetting.Controls.Add(this.gridResiSection);
            this.panelMultipleSetting.Controls.Add(this.lblResidSection);
            this.panelMultipleSetting.Controls.Add(this.lblNameWarning_Multi);
            this.panelMultipleSetting.Controls.Add(this.txtBoxName_Multi);
            this.panelMultipleSetting.Controls.Add(this.lblName_Multi);
            this.panelMultipleSetting.Controls.Add(this.lblText_Multi);
            this.panelMultipleSetting.Location = new System.Drawing.Point(0, 0);
            this.panelMultipleSetting.Name = "panelMultipleSetting";
            this.panelMultipleSetting.Size = new System.Drawing.Size(810, 547);
            this.panelMultipleSetting.TabIndex = 1;
            this.panelMultipleSetting.Visible = false;
            this.panelMultipleSetting.VisibleChanged += new System.EventHandler(this.panelMultipleSetting_VisibleChanged);
            // 
            // gridCentralSection
            // 
            this.gridCentralSection.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridCentralSection.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridCentralSection.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridCentralSection.AutoClipboard = true;
            this.gridCentralSection.AutoGenerateColumns = false;
            this.gridCentralSection.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridCentralSection.ColumnInfo = "10,0,0,0,0,100,Columns:";
            this.gridCentralSection.Location = new System.Drawing.Point(30, 400);
            this.gridCentralSection.Name = "gridCentralSection";
            this.gridCentralSection.Rows.Count = 5;
            this.gridCentralSection.Rows.DefaultSize = 20;
            this.gridCentralSection.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridCentralSection.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gridCentralSection.Size = new System.Drawing.Size(759, 122);
            this.gridCentralSection.StyleInfo = resources.GetString("gridCentralSection.StyleInfo");
            this.gridCentralSection.TabIndex = 8;
            this.gridCentralSection.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridMultipul_BeforeEdit);
            this.gridCentralSection.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridMultipul_CellChanged);
            this.gridCentralSection.Click += new System.EventHandler(this.gridMultipul_Click);
            this.gridCentralSection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMultipul_KeyDown);
            // 
            // lblCentralSection
            // 
            this.lblCentralSection.AutoSize = true;
            this.lblCentralSection.Location = new System.Drawing.Point(28, 378);
            this.lblCentralSection.Name = "lblCentralSection";
            this.lblCentralSection.Size = new System.Drawing.Size(125, 12);
            this.lblCentralSection.TabIndex = 7;
            this.lblCentralSection.Text = "MCX25-MCX32：集中棟";
            // 
            // gridResiSection
            // 
            this.gridResiSection.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridResiSection.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridResiSection.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridResiSection.AutoClipboard = true;
            this.gridResiSection.AutoGenerateColumns = false;
            this.gridResiSection.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridResiSection.ColumnInfo = "10,0,0,0,0,100,Columns:";
            this.gridResiSection.Location = new System.Drawing.Point(30, 139);
            this.gridResiSection.Name = "gridResiSection";
            this.gridResiSection.Rows.Count = 13;
            this.gridResiSection.Rows.DefaultSize = 20;
            this.gridResiSection.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridResiSection.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gridResiSection.Size = new System.Drawing.Size(759, 219);
            this.gridResiSection.StyleInfo = resources.GetString("gridResiSection.StyleInfo");
            this.gridResiSection.TabIndex = 8;
            this.gridResiSection.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridMultipul_BeforeEdit);
            this.gridResiSection.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridMultipul_CellChanged);
            this.gridResiSection.Click += new System.EventHandler(this.gridMultipul_Click);
            this.gridResiSection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMultipul_KeyDown);
            // 
            // lblResidSection
            // 
            this.lblResidSection.AutoSize = true;
            this.lblResidSection.Location = new System.Drawing.Point(28, 117);
            this.lblResidSection.Name = "lblResidSection";
            this.lblResidSection.Size = new System.Drawing.Size(119, 12);
            this.lblResidSection.TabIndex = 7;
            this.lblResidSection.Text = "MCX1-MCX24：住居棟";
            // 
            // lblNameWarning_Multi
            // 
            this.lblNameWarning_Multi.Location = new System.Drawing.Point(159, 80);
            this.lblNameWarning_Multi.Name = "lblNameWarning_Multi";
            this.lblNameWarning_Multi.Size = new System.Drawing.Size(630, 27);
            this.lblNameWarning_Multi.TabIndex = 6;
            this.lblNameWarning_Multi.Text = "サイト名：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@、#、&、欧州特殊文字） A-Z Capitals only";
            // 
            // txtBoxName_Multi
            // 
            this.txtBoxName_Multi.InputType = GTSystemSettingTool.GUIControls.eInputType.SiteName;
            this.txtBoxName_Multi.Location = new System.Drawing.Point(154, 55);
            this.txtBoxName_Multi.MaxLength = 32;
            this.txtBoxName_Multi.Name = "txtBoxName_Multi";
            this.txtBoxName_Multi.Size = new System.Drawing.Size(425, 21);
            this.txtBoxName_Multi.TabIndex = 2;
            this.txtBoxName_Multi.TextChanged += new System.EventHandler(this.txtBoxName_Multi_TextChanged);
            // 
            // lblName_Multi
            // 
            this.lblName_Multi.AutoSize = true;
            this.lblName_Multi.Location = new System.Drawing.Point(28, 59);
            this.lblName_Multi.Name = "lblName_Multi";
            this.lblName_Multi.Size = new System.Drawing.Size(47, 12);
            this.lblName_Multi.TabIndex = 1;
            this.lblName_Multi.Text = "サイト名";
            // 
            // lblText_Multi
            // 
            this.lblText_Multi.Location = new System.Drawing.Point(13, 13);
            this.lblText_Multi.Name = "lblText_Multi";
            this.lblText_Multi.Size = new System.Drawing.Size(776, 27);
            this.lblText_Multi.TabIndex = 0;
            this.lblText_Multi.Text = "サイト名、棟数、棟毎の棟種別及び使用端末台数を入力してください。";
            // 
            // panelSystemSelect
            // 
            this.panelSystemSelect.BackColor = System.Drawing.SystemColors.Control;
            this.panelSystemSelect.Controls.Add(this.lblSelectOpe);
            this.panelSystemSelect.Controls.Add(this.cmbEditMode);
            this.panelSystemSelect.Controls.Add(this.cmbSiteConfig);
            this.panelSystemSelect.Controls.Add(this.lblEditMode);
            this.panelSystemSelect.Controls.Add(this.lblSiteConfig);
            this.panelSystemSelect.Location = new System.Drawing.Point(0, 0);
            this.panelSystemSelect.Name = "panelSystemSelect";
            this.panelSystemSelect.Size = new System.Drawing.Size(522, 180);
            this.panelSystemSelect.TabIndex = 1;
            // 
            // lblSelectOpe
            // 
            this.lblSelectOpe.AutoSize = true;
            this.lblSelectOpe.Location = new System.Drawing.Point(13, 20);
            this.lblSelectOpe.Name = "lblSelectOpe";
            this.lblSelectOpe.Size = new System.Drawing.Size(210, 12);
            this.lblSelectOpe.TabIndex = 4;
            this.lblSelectOpe.Text = "編集権限とサイト構成を選択して下さい。";
            // 
            // cmbEditMode
            // 
            this.cmbEditMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEditMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbEditMode.FormattingEnabled = true;
            this.cmbEditMode.Items.AddRange(new object[] {
            "管理人",
            "施工者"});
            this.cmbEditMode.Location = new System.Drawing.Point(194, 65);
            this.cmbEditMode.Name = "cmbEditMode";
            this.cmbEditMode.Size = new System.Drawing.Size(303, 20);
            this.cmbEditMode.TabIndex = 2;
            // 
            // cmbSiteConfig
            // 
            this.cmbSiteConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSiteConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSiteConfig.FormattingEnabled = true;
            this.cmbSiteConfig.Items.AddRange(new object[] {
            "単棟システム",
            "多棟システム"});
            this.cmbSiteConfig.Location = new System.Drawing.Point(194, 135);
            this.cmbSiteConfig.Name = "cmbSiteConfig";
            this.cmbSiteConfig.Size = new System.Drawing.Size(303, 20);
            this.cmbSiteConfig.TabIndex = 3;
            // 
            // lblEditMode
            // 
            this.lblEditMode.AutoSize = true;
            this.lblEditMode.Location = new System.Drawing.Point(30, 68);
            this.lblEditMode.Name = "lblEditMode";
            this.lblEditMode.Size = new System.Drawing.Size(53, 12);
            this.lblEditMode.TabIndex = 2;
            this.lblEditMode.Text = "編集権限";
            // 
            // lblSiteConfig
            // 
            this.lblSiteConfig.AutoSize = true;
            this.lblSiteConfig.Location = new System.Drawing.Point(30, 138);
            this.lblSiteConfig.Name = "lblSiteConfig";
            this.lblSiteConfig.Size = new System.Drawing.Size(83, 12);
            this.lblSiteConfig.TabIndex = 2;
            this.lblSiteConfig.Text = "サイト構成選択";
            // 
            // panelSingleSetting
            // 
            this.panelSingleSetting.AutoScrollMargin = new System.Drawing.Size(20, 20);
            this.panelSingleSetting.BackColor = System.Drawing.SystemColors.Control;
            this.panelSingleSetting.Controls.Add(this.lblNameWarning_Single);
            this.panelSingleSetting.Controls.Add(this.numUdDmbSingle);
            this.panelSingleSetting.Controls.Add(this.numUdMkbSingle);
            this.panelSingleSetting.Controls.Add(this.cmbMCX_Single);
            this.panelSingleSetting.Controls.Add(this.cmbBCXB_Single);
            this.panelSingleSetting.Controls.Add(this.txtBoxName_Single);
            this.panelSingleSetting.Controls.Add(this.lblDMB_Single);
            this.panelSingleSetting.Controls.Add(this.lblMKB_Single);
            this.panelSingleSetting.Controls.Add(this.lblMCX_Single);
            this.panelSingleSetting.Controls.Add(this.lblBCX_Single);
            this.panelSingleSetting.Controls.Add(this.lblName_Single);
            this.panelSingleSetting.Controls.Add(this.lblText_Single);
            this.panelSingleSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSingleSetting.Name = "panelSingleSetting";
            this.panelSingleSetting.Size = new System.Drawing.Size(604, 321);
            this.panelSingleSetting.TabIndex = 1;
            this.panelSingleSetting.Visible = false;
            // 
            // lblNameWarning_Single
            // 
            this.lblNameWarning_Single.Location = new System.Drawing.Point(145, 68);
            this.lblNameWarning_Single.Name = "lblNameWarning_Single";
            this.lblNameWarning_Single.Size = new System.Drawing.Size(434, 44);
            this.lblNameWarning_Single.TabIndex = 7;
            this.lblNameWarning_Single.Text = "サイト名：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@、#、&、欧州特殊文字） A-Z Capitals only";
            // 
            // numUdDmbSingle
            // 
            this.numUdDmbSingle.Location = new System.Drawing.Point(200, 274);
            this.numUdDmbSingle.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numUdDmbSingle.Name = "numUdDmbSingle";
            this.numUdDmbSingle.Size = new System.Drawing.Size(120, 21);
            this.numUdDmbSingle.TabIndex = 6;
            this.numUdDmbSingle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUdDmbSingle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUdDmbSingle.ValueChanged += new System.EventHandler(this.numUpDwonSingle_ValueChanged);
            this.numUdDmbSingle.Validated += new System.EventHandler(this.SingleSettingNumUpDwn_Validated);
            // 
            // numUdMkbSingle
            // 
            this.numUdMkbSingle.Location = new System.Drawing.Point(200, 224);
            this.numUdMkbSingle.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numUdMkbSingle.Name = "numUdMkbSingle";
            this.numUdMkbSingle.Size = new System.Drawing.Size(120, 21);
            this.numUdMkbSingle.TabIndex = 5;
            this.numUdMkbSingle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUdMkbSingle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUdMkbSingle.ValueChanged += new System.EventHandler(this.numUpDwonSingle_ValueChanged);
            this.numUdMkbSingle.Validated += new System.EventHandler(this.SingleSettingNumUpDwn_Validated);
            // 
            // cmbMCX_Single
            // 
            this.cmbMCX_Single.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMCX_Single.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMCX_Single.FormattingEnabled = true;
            this.cmbMCX_Single.Items.AddRange(new object[] {
            "",
            ""});
            this.cmbMCX_Single.Location = new System.Drawing.Point(200, 124);
            this.cmbMCX_Single.Name = "cmbMCX_Single";
            this.cmbMCX_Single.Size = new System.Drawing.Size(144, 20);
            this.cmbMCX_Single.TabIndex = 3;
            this.cmbMCX_Single.SelectedIndexChanged += new System.EventHandler(this.cmb_Single_SelectedIndexChanged);
            // 
            // cmbBCXB_Single
            // 
            this.cmbBCXB_Single.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBCXB_Single.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbBCXB_Single.FormattingEnabled = true;
            this.cmbBCXB_Single.Items.AddRange(new object[] {
            "",
            ""});
            this.cmbBCXB_Single.Location = new System.Drawing.Point(200, 174);
            this.cmbBCXB_Single.Name = "cmbBCXB_Single";
            this.cmbBCXB_Single.Size = new System.Drawing.Size(144, 20);
            this.cmbBCXB_Single.TabIndex = 4;
            this.cmbBCXB_Single.SelectedIndexChanged += new System.EventHandler(this.cmb_Single_SelectedIndexChanged);
            // 
            // txtBoxName_Single
            // 
            this.txtBoxName_Single.InputType = GTSystemSettingTool.GUIControls.eInputType.SiteName;
            this.txtBoxName_Single.Location = new System.Drawing.Point(125, 43);
            this.txtBoxName_Single.MaxLength = 32;
            this.txtBoxName_Single.Name = "txtBoxName_Single";
            this.txtBoxName_Single.Size = new System.Drawing.Size(457, 21);
            this.txtBoxName_Single.TabIndex = 2;
            this.txtBoxName_Single.TextChanged += new System.EventHandler(this.txtBoxName_Single_TextChanged);
            // 
            // lblDMB_Single
            // 
            this.lblDMB_Single.AutoSize = true;
            this.lblDMB_Single.Location = new System.Drawing.Point(28, 278);
            this.lblDMB_Single.Name = "lblDMB_Single";
            this.lblDMB_Single.Size = new System.Drawing.Size(65, 12);
            this.lblDMB_Single.TabIndex = 4;
            this.lblDMB_Single.Text = "集合玄関機";
            // 
            // lblMKB_Single
            // 
            this.lblMKB_Single.AutoSize = true;
            this.lblMKB_Single.Location = new System.Drawing.Point(28, 228);
            this.lblMKB_Single.Name = "lblMKB_Single";
            this.lblMKB_Single.Size = new System.Drawing.Size(65, 12);
            this.lblMKB_Single.TabIndex = 3;
            this.lblMKB_Single.Text = "管理室親機";
            // 
            // lblMCX_Single
            // 
            this.lblMCX_Single.Location = new System.Drawing.Point(28, 117);
            this.lblMCX_Single.Name = "lblMCX_Single";
            this.lblMCX_Single.Size = new System.Drawing.Size(166, 35);
            this.lblMCX_Single.TabIndex = 2;
            this.lblMCX_Single.Text = "棟制御機";
            this.lblMCX_Single.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBCX_Single
            // 
            this.lblBCX_Single.Location = new System.Drawing.Point(28, 167);
            this.lblBCX_Single.Name = "lblBCX_Single";
            this.lblBCX_Single.Size = new System.Drawing.Size(166, 35);
            this.lblBCX_Single.TabIndex = 2;
            this.lblBCX_Single.Text = "拡張制御機";
            this.lblBCX_Single.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName_Single
            // 
            this.lblName_Single.AutoSize = true;
            this.lblName_Single.Location = new System.Drawing.Point(28, 47);
            this.lblName_Single.Name = "lblName_Single";
            this.lblName_Single.Size = new System.Drawing.Size(47, 12);
            this.lblName_Single.TabIndex = 1;
            this.lblName_Single.Text = "サイト名";
            // 
            // lblText_Single
            // 
            this.lblText_Single.AutoSize = true;
            this.lblText_Single.Location = new System.Drawing.Point(13, 13);
            this.lblText_Single.Name = "lblText_Single";
            this.lblText_Single.Size = new System.Drawing.Size(251, 12);
            this.lblText_Single.TabIndex = 0;
            this.lblText_Single.Text = "サイト名、各端末の使用台数を入力してください。";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(435, 573);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnRev
            // 
            this.btnRev.Enabled = false;
            this.btnRev.Location = new System.Drawing.Point(353, 572);
            this.btnRev.Name = "btnRev";
            this.btnRev.Size = new System.Drawing.Size(75, 23);
            this.btnRev.TabIndex = 7;
            this.btnRev.Text = "戻る";
            this.btnRev.UseVisualStyleBackColor = true;
            this.btnRev.Click += new System.EventHandler(this.btnRev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(435, 572);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // S02_CreateNewSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(813, 607);
            this.Controls.Add(this.panelParent);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnRev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "S02_CreateNewSite";
            this.Text = "新規サイト作成";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S02_CreateNewSite_FormClosing);
            this.Load += new System.EventHandler(this.S02_CreateNewSite_Load);
            this.VisibleChanged += new System.EventHandler(this.S02_CreateNewSite_VisibleChanged);
            this.panelParent.ResumeLayout(false);
            this.panelMultipleSetting.ResumeLayout(false);
            this.panelMultipleSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCentralSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResiSection)).EndInit();
            this.panelSystemSelect.ResumeLayout(false);
            this.panelSystemSelect.PerformLayout();
            this.panelSingleSetting.ResumeLayout(false);
            this.panelSingleSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUdDmbSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUdMkbSingle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelParent;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnRev;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panelSystemSelect;
        private System.Windows.Forms.Panel panelMultipleSetting;
        private System.Windows.Forms.Label lblSiteConfig;
        private System.Windows.Forms.Panel panelSingleSetting;
        private GTSystemSettingTool.GUIControls.GTTextBox txtBoxName_Multi;
        private System.Windows.Forms.Label lblName_Multi;
        private System.Windows.Forms.Label lblText_Multi;
        private System.Windows.Forms.ComboBox cmbBCXB_Single;
        private GTSystemSettingTool.GUIControls.GTTextBox txtBoxName_Single;
        private System.Windows.Forms.Label lblDMB_Single;
        private System.Windows.Forms.Label lblMKB_Single;
        private System.Windows.Forms.Label lblBCX_Single;
        private System.Windows.Forms.Label lblName_Single;
        private System.Windows.Forms.Label lblText_Single;
        private System.Windows.Forms.NumericUpDown numUdDmbSingle;
        private System.Windows.Forms.NumericUpDown numUdMkbSingle;
        private System.Windows.Forms.ComboBox cmbMCX_Single;
        private System.Windows.Forms.Label lblMCX_Single;
        private System.Windows.Forms.ComboBox cmbEditMode;
        private System.Windows.Forms.ComboBox cmbSiteConfig;
        private System.Windows.Forms.Label lblEditMode;
        private System.Windows.Forms.Label lblSelectOpe;
        private System.Windows.Forms.Label lblNameWarning_Single;
        private System.Windows.Forms.Label lblNameWarning_Multi;
        private System.Windows.Forms.Label lblResidSection;
        private C1.Win.C1FlexGrid.C1FlexGrid gridCentralSection;
        private System.Windows.Forms.Label lblCentralSection;
        private C1.Win.C1FlexGrid.C1FlexGrid gridResiSection;
    }
}
