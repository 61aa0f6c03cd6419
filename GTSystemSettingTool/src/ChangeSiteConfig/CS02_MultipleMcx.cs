/*
 * Lets the user tick which of 32 MCX units are in use. The units are split between a residential
 * grid and a central grid. The residential grid holds MCX1–MCX24 as two label/checkbox column
 * pairs of 12 rows, and the central grid holds MCX25–MCX32. When the page becomes visible, both
 * grids are rebuilt and RefreshDispData copies the site configuration's use list into the checkbox
 * cells by index. User edits mark the configuration as edited, but IsRefresh suppresses that while
 * the code itself writes cells. CheckValue rejects a state with nothing ticked, and FixedSiteConfg
 * writes the checkboxes back in the same order they were read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using static GTSystemSettingTool.Common.SiteConfig;

namespace GTSystemSettingTool.ChangeSiteConfig
{
    [ToolboxItem(false)]
    public class CS02_MultipleMcx : CS00_ChangeSiteConfigBase
    {
        /// <summary>
        /// First MCX number in each section's heading label; FIRST_ID_CENTRAL also sets the central
        /// grid's row labels and its offset into the use list.
        /// </summary>
        const int FIRST_ID_RESIDENTIAL = 1;
        const int FIRST_ID_CENTRAL = 25;
        /// <summary>
        /// Columns per label/checkbox pair; the residential grid places two pairs side by side, so
        /// it has four columns.
        /// </summary>
        const int COLS_COUNT = 2;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private C1.Win.C1FlexGrid.C1FlexGrid gridResidSection;
        private C1.Win.C1FlexGrid.C1FlexGrid gridCentralSection;
        private System.Windows.Forms.Label lblCentralSection;
        private System.Windows.Forms.Label lblResidSection;

        /// <summary>
        /// True while code fills or rebuilds grid cells, so grid_CellChanged does not treat those
        /// writes as user edits.
        /// </summary>
        private bool IsRefresh { get; set; }
        /// <summary>
        /// Unit counts per section; the residential grid shows MAX_RESIDENTIAL / 2 rows per column
        /// pair, so 24 gives 12 data rows plus the header.
        /// </summary>
        private int MAX_CENTRAL = 8;
        private int MAX_RESIDENTIAL = 24;

        /// <summary>コンストラクタ</summary>
        public CS02_MultipleMcx()
        {
            InitializeComponent();
        }

        #region override ChangeSiteConfigBase
        protected override void Initialize()
        {
            // 表示言語の設定
            this.SetLanguage();

            // グリッドの初期化
            InitGrid(gridResidSection, true);
            InitGrid(gridCentralSection, false);
        }

        /// <summary>
        /// Builds the header, column types and read-only MCX label cells for one grid;
        /// isResidStation selects the four-column, two-pair layout. Row 0 is always the header, so
        /// data rows start at 1.
        /// </summary>
        private void InitGrid(C1FlexGrid grid, bool isResidStation)
        {
            this.IsRefresh = true;

            this.AddGridStyle(grid);
            grid.Rows[0].Height = ROW_HEGITH_HEADER;
            grid.Rows[0].StyleNew.WordWrap = true;

            // 行数指定
            grid.Rows.Count = isResidStation ? (MAX_RESIDENTIAL / 2) + 1 : MAX_CENTRAL + 1;
            // Counting the header row, the residential grid gets 13 rows and 4 columns, and the
            // central grid gets 9 rows and 2 columns.
            grid.Cols.Count = isResidStation ? COLS_COUNT * 2 : COLS_COUNT;

            // Col先頭の固定化
            grid.Cols[0].AllowEditing = false;
            grid.Cols[0].Style = grid.Styles[GRID_STYLE_ID];
            if (isResidStation)
            {
                grid.Cols[2].AllowEditing = false;
                grid.Cols[2].Style = grid.Styles[GRID_STYLE_ID];
            }

            // ヘッダ
            grid[0, 0] = GTI.LangFile.LBL_MCX;
            grid[0, 1] = GTI.LangFile.FILE_TERMINAL_ADD_DEL_IPA_ON_OFF;
            if (isResidStation)
            {
                grid[0, 2] = GTI.LangFile.LBL_MCX;
                grid[0, 3] = GTI.LangFile.FILE_TERMINAL_ADD_DEL_IPA_ON_OFF;
            }

            // タイプ設定
            grid.Cols[0].DataType = typeof(string);
            grid.Cols[1].DataType = typeof(Boolean);
            if (isResidStation)
            {
                grid.Cols[2].DataType = typeof(string);
                grid.Cols[3].DataType = typeof(Boolean);
            }

            // すべての行を初期化
            int count = isResidStation ? 1 : FIRST_ID_CENTRAL;
            for (int i = 1; i < grid.Rows.Count; i++)
            {
                grid[i, 0] = GTI.LangFile.LBL_MCX + count.ToString();
                if (isResidStation)
                {
                    // The right-hand pair continues numbering after the left: with 13 rows, row 1
                    // shows MCX1 and MCX13, and row 12 shows MCX12 and MCX24.
                    grid[i, 2] = GTI.LangFile.LBL_MCX + (count + grid.Rows.Count - 1).ToString();
                }

                count++;
            }

            this.IsRefresh = false;
        }

        /// <summary>
        /// 表示文言の切り替え
        /// </summary>
        protected override void SetLanguage()
        {
            // タイトル
            this.lblTitle.Text = GTI.LangFile.FILE_TERMINAL_ADD_DEL_IPA_OPE;

            // Builds the range text from the constants, e.g. 25 + 8 - 1 gives MCX25-MCX32.
            lblCentralSection.Text = string.Format("MCX{0}-MCX{1}:{2}",
                FIRST_ID_CENTRAL, FIRST_ID_CENTRAL + MAX_CENTRAL - 1, GTI.LangFile.LBL_BUILDING_CENTRAL);

            lblResidSection.Text = string.Format("MCX{0}-MCX{1}:{2}",
                FIRST_ID_RESIDENTIAL, FIRST_ID_RESIDENTIAL + MAX_RESIDENTIAL - 1, GTI.LangFile.LBL_BUILDING_RESIDENTIAL);
        }

        protected override void RefreshDispData()
        {
            this.IsRefresh = true;

            // Indexes up to 31 are read below, so the list must hold at least 32 entries: 0–11 for
            // the left residential column, 12–23 for the right, 24–31 for the central grid.
            bool[] McxUseList = GTI.SiteConfig.GetMcxUseList();

            // 画面へのデータ展開
            int i = 1;
            int n = 1;
            while (i < gridResidSection.Rows.Count)
            {
                gridResidSection[i, 1] = McxUseList[n - 1];
                i++;
                n++;
            }

            i = 1;
            // Starts at 13 because the right column continues after the 12 left-hand rows.
            n = 1 + gridResidSection.Rows.Count - 1;
            while (i < gridResidSection.Rows.Count)
            {
                gridResidSection[i, 3] = McxUseList[n - 1];
                i++;
                n++;
            }

            i = 1;
            // Central MCX numbers start at 25, so index n - 1 begins at 24.
            n = FIRST_ID_CENTRAL;
            while (i < gridCentralSection.Rows.Count)
            {
                gridCentralSection[i, 1] = McxUseList[n - 1];
                i++;
                n++;
            }

            this.IsRefresh = false;
        }
        #endregion

        /// <summary> タブ表示イベント </summary>
        private void CS02_MultipleMcx_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Showing the page starts from an unedited state; the grids are then rebuilt and
                // refilled before the selection is cleared.
                FrmMain_ChangeSiteConfig.SetIsConfigEdited(false);

                this.Initialize();
                this.SetLanguage();
                this.RefreshDispData();


                // Row -1 leaves no row selected in either grid.
                gridResidSection.Row = -1;
                gridCentralSection.Row = -1;
            }
        }

        /// <summary> セルの変更を行った時 </summary>
        private void grid_CellChanged(object sender, RowColEventArgs e)
        {
            // Changes to the header row and changes made while IsRefresh is set are ignored; only
            // other cell changes flag the configuration as edited.
            if (this.IsRefresh || e.Row <= 0)
            {
                return;
            }

            FrmMain_ChangeSiteConfig.SetIsConfigEdited(true);
        }

        /// <summary> Key押下イベント </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // 共通のイベント
            this.gridControl_KeyDown(sender, e);
        }

        private void grid_Click(object sender, EventArgs e)
        {
            // クリックされたら、もう一方の選択を解除。
            C1FlexGrid grid = (C1FlexGrid)sender;
            // Compares by Name to tell which grid raised the event, then clears the other grid's
            // row selection so only one grid shows a selection.
            if (grid.Name.Equals(gridCentralSection.Name))
            {
                gridResidSection.Row = -1;
            }
            else
            {
                gridCentralSection.Row = -1;
            }
        }

        /// <summary>
        /// 編集禁止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // タイトル列は編集不可
            if (e.Row > 0)
            {
                // Columns 0 and 2 hold the MCX labels; the central grid has no column 2, so only
                // its column 0 is affected.
                if (e.Col == 0 || e.Col == 2)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 入力内容チェック
        /// </summary>
        public override bool CheckValue()
        {
            // Fails when no MCX is ticked in either grid, showing the error before returning
            // false.
            if (!CheckChangedMcxNumber())
            {
                W09_Error.Show(GTI.LangFile.ERR_TERMINAL_NUMBER);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 各MCXの使用有無チェック
        /// 1:使用チェックが入っていないとNG
        /// </summary>
        /// <returns></returns>
        private bool CheckChangedMcxNumber()
        {
            // 住居グリッド
            for (int i = 1; i < gridResidSection.Rows.Count; i++)
            {
                // A cell never set reads as null and counts as unticked; the first ticked cell in
                // any section ends the search with true.
                if ((gridResidSection[i, 1] != null && (bool)gridResidSection[i, 1])
                    || (gridResidSection[i, 3] != null && (bool)gridResidSection[i, 3]))
                {
                    return true;
                }
            }

            // 集中グリッド
            for (int i = 1; i < gridCentralSection.Rows.Count; i++)
            {
                if (gridCentralSection[i, 1] != null && (bool)gridCentralSection[i, 1] == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 台数情報を固定化
        /// </summary>
        public override bool FixedSiteConfg()
        {
            // Values are collected in the order RefreshDispData reads them: left residential
            // column, right residential column, then central. Position k in the array therefore
            // maps to MCX k+1, and unset cells are stored as false.
            List<bool> mcxList = new List<bool>();
            List<eMCXKind> mcxKindList = new List<eMCXKind>();

            for (int i = 1; i < gridResidSection.Rows.Count; i++)
            {
                mcxList.Add(gridResidSection[i, 1] != null ? (bool)gridResidSection[i, 1] : false);
            }

            for (int i = 1; i < gridResidSection.Rows.Count; i++)
            {
                mcxList.Add(gridResidSection[i, 3] != null ? (bool)gridResidSection[i, 3] : false);
            }

            for (int i = 1; i < gridCentralSection.Rows.Count; i++)
            {
                mcxList.Add(gridCentralSection[i, 1] != null ? (bool)gridCentralSection[i, 1] : false);
            }

            // サイト構成情報にセットする
            GTI.SiteConfig.SetMcxUsable(mcxList.ToArray());

            return true;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only when called from Dispose rather
            // than a finalizer, then lets the base class release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// The row counts set here match what InitGrid assigns, and both grids share the same
        /// BeforeEdit, CellChanged and Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CS02_MultipleMcx));
            this.lblCentralSection = new System.Windows.Forms.Label();
            this.lblResidSection = new System.Windows.Forms.Label();
            this.gridCentralSection = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gridResidSection = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridCentralSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResidSection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCentralSection
            // 
            this.lblCentralSection.AutoSize = true;
            this.lblCentralSection.Location = new System.Drawing.Point(543, 70);
            this.lblCentralSection.Name = "lblCentralSection";
            this.lblCentralSection.Size = new System.Drawing.Size(125, 12);
            this.lblCentralSection.TabIndex = 8;
            this.lblCentralSection.Text = "MCX25-MCX32：集中棟";
            // 
            // lblResidSection
            // 
            this.lblResidSection.AutoSize = true;
            this.lblResidSection.Location = new System.Drawing.Point(31, 70);
            this.lblResidSection.Name = "lblResidSection";
            this.lblResidSection.Size = new System.Drawing.Size(119, 12);
            this.lblResidSection.TabIndex = 9;
            this.lblResidSection.Text = "MCX1-MCX24：住居棟";
            // 
            // gridCentralSection
            // 
            this.gridCentralSection.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridCentralSection.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridCentralSection.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridCentralSection.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridCentralSection.ColumnInfo = resources.GetString("gridCentralSection.ColumnInfo");
            this.gridCentralSection.Location = new System.Drawing.Point(545, 85);
            this.gridCentralSection.Name = "gridCentralSection";
            this.gridCentralSection.Rows.Count = 9;
            this.gridCentralSection.Rows.DefaultSize = 18;
            this.gridCentralSection.Size = new System.Drawing.Size(256, 176);
            this.gridCentralSection.StyleInfo = resources.GetString("gridCentralSection.StyleInfo");
            this.gridCentralSection.TabIndex = 6;
            this.gridCentralSection.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeEdit);
            this.gridCentralSection.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_CellChanged);
            this.gridCentralSection.Click += new System.EventHandler(this.grid_Click);
            // 
            // gridResidSection
            // 
            this.gridResidSection.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridResidSection.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridResidSection.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridResidSection.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridResidSection.ColumnInfo = resources.GetString("gridResidSection.ColumnInfo");
            this.gridResidSection.Location = new System.Drawing.Point(33, 85);
            this.gridResidSection.Name = "gridResidSection";
            this.gridResidSection.Rows.Count = 13;
            this.gridResidSection.Rows.DefaultSize = 18;
            this.gridResidSection.Size = new System.Drawing.Size(490, 248);
            this.gridResidSection.StyleInfo = resources.GetString("gridResidSection.StyleInfo");
            this.gridResidSection.TabIndex = 5;
            this.gridResidSection.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeEdit);
            this.gridResidSection.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_CellChanged);
            this.gridResidSection.Click += new System.EventHandler(this.grid_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(20, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(259, 12);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "各MCXの使用有無及び棟種別の設定をしてください。";
            // 
            // CS02_MultipleMcx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCentralSection);
            this.Controls.Add(this.lblResidSection);
            this.Controls.Add(this.gridCentralSection);
            this.Controls.Add(this.gridResidSection);
            this.Controls.Add(this.lblTitle);
            this.Name = "CS02_MultipleMcx";
            this.VisibleChanged += new System.EventHandler(this.CS02_MultipleMcx_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridCentralSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResidSection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
