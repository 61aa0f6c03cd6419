/*
 * Edits the single-site part of the site configuration: two radio groups switch Mcx and Bcxb on or
 * off, and two grids hold a use flag in column 1 for each Mkb terminal (rows 1–4) and each DmbDb
 * terminal (rows 1–16). Each time the control becomes visible, it loads labels and SiteConfig
 * values while IsRefresh is set, then greys out and clears the rows the radio choices rule out.
 * Later radio changes reapply those rules and mark the configuration edited. BeforeEdit blocks
 * unchecking the last checked terminal, CheckValue rejects a save with none checked, and
 * FixedSiteConfg gathers the flags, forces ruled-out slots to false and writes them back to
 * SiteConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static GTSystemSettingTool.GTI;
using C1.Win.C1FlexGrid;

namespace GTSystemSettingTool.ChangeSiteConfig
{
    /// <summary>
    /// CS01_SingleSite
    /// </summary>
    [ToolboxItem(false)]
    public class CS01_SingleSite : CS00_ChangeSiteConfigBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox groupMcx;
        private System.Windows.Forms.GroupBox groupBcxb;
        /// <summary>
        /// Five rows: the header at row 0 and four terminals, so grid row r holds Mkb use-list
        /// index r − 1.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridMkb;
        /// <summary>
        /// Seventeen rows: the header and sixteen terminals, with the same row r to index r − 1
        /// mapping.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridDmbDb;
        private System.Windows.Forms.RadioButton radioMcxOff;
        private System.Windows.Forms.RadioButton radioMcxOn;
        private System.Windows.Forms.RadioButton radioBcxbOff;
        private System.Windows.Forms.RadioButton radioBcxbOn;
        private System.Windows.Forms.Label lblMkb;
        private System.Windows.Forms.Label lblDmbDb;

        //------------------------------------
        //初期化
        //------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CS01_SingleSite()
        {
            // Must run first, because the grids indexed below are created inside it.
            InitializeComponent();

            //高さを再設定する
            gridMkb.Rows[0].Height = ROW_HEGITH_HEADER;
            gridDmbDb.Rows[0].Height = ROW_HEGITH_HEADER;

            // Gridのスタイルを追加します。
            AddGridStyle(gridMkb);
            // Runs once per instance, before any visibility change can reach SetMkbGrid and
            // SetDmbGrid, which read named styles from each grid's Styles collection.
            AddGridStyle(gridDmbDb);
        }

        //データの再読み込み中
        private Boolean IsRefresh
        {
            // True only inside the visible-changed load, so that the CheckedChanged and
            // CellChanged handlers ignore the writes the load itself makes.
            get;
            set;
        }

        //------------------------------------
        //言語対応
        //------------------------------------
        //言語ファイルからラベルのテキストを設定する
        protected override void SetLanguage()
        {
            //<棟、管理室>
            //端末追加・削除・運用設定
            lblTitle.Text = LangFile.FILE_TERMINAL_ADD_DEL_OPE;

            //棟制御機
            groupMcx.Text = LangFile.NEW_SITE_MCX;
            //棟制御機ありのラジオボタン
            radioMcxOn.Text = LangFile.NEW_SITE_BCX_ON_CMB;
            //棟制御機なしのラジオボタン
            radioMcxOff.Text = LangFile.NEW_SITE_BCX_OFF_CMB;

            //拡張制御機
            groupBcxb.Text = LangFile.NEW_SITE_BCX;
            //拡張制御機ありのラジオボタン
            radioBcxbOn.Text = LangFile.NEW_SITE_BCX_ON_CMB;
            //拡張制御機なしのラジオボタン
            radioBcxbOff.Text = LangFile.NEW_SITE_BCX_OFF_CMB;

            //管理室
            lblMkb.Text = LangFile.FILE_TERMINAL_ADD_DEL_MK;
            //ヘッダ 端末名
            gridMkb.SetData(0, 0, LangFile.FILE_TERMINAL_ADD_DEL_NAME, false);
            //ヘッダ 端末使用
            gridMkb.SetData(0, 1, LangFile.FILE_TERMINAL_ADD_DEL_IPA_ON_OFF, false);

            //管理室親機
            for (Int32 row = 1, cnt = 1; row < gridMkb.Rows.Count; row++, cnt++)
            {
                // Numbers the rows from 1 by appending the counter to the label text, so rows 1 to
                // 4 get suffixes 1 to 4.
                gridMkb.SetData(row, 0, LangFile.LBL_MKB + cnt);
            }

            //集合玄関機
            lblDmbDb.Text = LangFile.FILE_TERMINAL_ADD_DEL_DM;
            //ヘッダ 端末名
            gridDmbDb.SetData(0, 0, LangFile.FILE_TERMINAL_ADD_DEL_NAME, false);
            //ヘッダ 端末使用
            gridDmbDb.SetData(0, 1, LangFile.FILE_TERMINAL_ADD_DEL_IPA_ON_OFF, false);

            for (Int32 row = 1, cnt = 1; row < gridDmbDb.Rows.Count; row++, cnt++)
            {
                // The same numbering, here giving suffixes 1 to 16.
                gridDmbDb.SetData(row, 0, LangFile.LBL_DMB_DB + cnt);
            }
        }

        //------------------------------------
        //表示データの更新
        //------------------------------------
        //表示データを更新する
        protected override void RefreshDispData()
        {
            //棟制御機
            if (!SiteConfig.IsUseMcx())
            {
                //なし
                radioMcxOff.Checked = true;
            }
            else
            {
                //あり
                radioMcxOn.Checked = true;
            }

            //拡張制御機
            if (!SiteConfig.GetBcxbUse())
            {
                //なし
                radioBcxbOff.Checked = true;
            }
            else
            {
                //あり
                radioBcxbOn.Checked = true;
            }

            //管理室
            Boolean[] mkbUsable = SiteConfig.GetMkbUseList();
            Int32 rowMkb, cntMkb;
            // Row r reads index r − 1; for example, row 4 reads mkbUsable[3]. The array therefore
            // needs at least Rows.Count − 1 entries (4 here, 16 for DmbDb), or indexing throws.
            for (rowMkb = 1, cntMkb = 0; rowMkb < gridMkb.Rows.Count; rowMkb++, cntMkb++)
            {
                //端末の使用状態
                gridMkb.SetData(rowMkb, 1, mkbUsable[cntMkb]);
            }

            //集合玄関機
            Boolean[] dmbUsable = SiteConfig.GetDmbUseList();
            for (Int32 rowDmb = 1, cntDmb = 0; rowDmb < gridDmbDb.Rows.Count; rowDmb++, cntDmb++)
            {
                //端末の使用状態
                gridDmbDb.SetData(rowDmb, 1, dmbUsable[cntDmb]);
            }

            //管理室をデフォルトでフォーカス
            gridMkb.Select(0, 0);

            //管理室か集合玄関どちらかをデフォルトでフォーカス
            gridDmbDb.Select(0, 0);
        }

        /// <summary>
        /// Both grids depend on both radio groups, so each grid is rebuilt in full from the current
        /// radio state, and repeated calls give the same result.
        /// </summary>
        private void SetUsableUnitMcxOrBcxb()
        {
            //<管理室、集合玄関>
            SetMkbGrid();
            SetDmbGrid();
        }

        /// <summary>
        /// Rows 3–4 are editable only while Bcxb is on, and row 1 only while Mcx is off; row 2 is
        /// never touched. Disabling a row also unchecks it, but re-enabling does not restore the
        /// old check.
        /// </summary>
        private void SetMkbGrid()
        {
            //入力可否（行）
            if (!radioBcxbOn.Checked)
            {
                //拡張制御機がなしの場合
                for (Int32 row = 03; row < gridMkb.Rows.Count; row++)
                {
                    //入力可否
                    gridMkb.Rows[row].AllowEditing = false;
                    //スタイルセット
                    gridMkb.Rows[row].Style = gridMkb.Styles[GRID_STYLE_INVALID];
                    //チェックボックスのOFF
                    gridMkb.SetData(row, 1, false);
                }
            }
            else
            {
                //拡張制御機がありの場合
                for (Int32 row = 03; row < gridMkb.Rows.Count; row++)
                {
                    //入力可否
                    gridMkb.Rows[row].AllowEditing = true;
                    //スタイルセット
                    gridMkb.Rows[row].Style = gridMkb.Styles[GRID_STYLE_VALID];
                }
            }

            //入力可否（棟インターホン親機）
            if (!radioMcxOn.Checked)
            {
                //棟制御がリモコン連動なしの場合
                gridMkb.Rows[01].AllowEditing = true;
                //スタイルセット
                gridMkb.Rows[01].Style = gridMkb.Styles[GRID_STYLE_VALID];
            }
            else
            {
                //棟制御がリモコン連動ありの場合
                gridMkb.Rows[01].AllowEditing = false;
                //スタイルセット
                gridMkb.Rows[01].Style = gridMkb.Styles[GRID_STYLE_INVALID];
                // Clearing row 1 here is what FixedSiteConfg's index 0 reset matches when Mcx is
                // on.
                gridMkb.SetData(01, 1, false);
            }
        }
        /// <summary>
        /// Same rules as SetMkbGrid, except that the Bcxb-dependent range is rows 6 through 16.
        /// </summary>
        private void SetDmbGrid()
        {
            //入力可否（行）
            if (!radioBcxbOn.Checked)
            {
                //拡張制御機がなしの場合
                for (Int32 row = 06; row < gridDmbDb.Rows.Count; row++)
                {
                    //入力可否
                    gridDmbDb.Rows[row].AllowEditing = false;
                    //スタイルセット
                    gridDmbDb.Rows[row].Style = gridDmbDb.Styles[GRID_STYLE_INVALID];
                    //チェックボックスのOFF
                    gridDmbDb.SetData(row, 1, false);
                }
            }
            else
            {
                //拡張制御機がありの場合
                for (Int32 row = 06; row < gridDmbDb.Rows.Count; row++)
                {
                    //入力可否
                    gridDmbDb.Rows[row].AllowEditing = true;
                    //スタイルセット
                    gridDmbDb.Rows[row].Style = gridDmbDb.Styles[GRID_STYLE_VALID];
                }
            }

            //入力可否（棟インターホン親機）
            if (!radioMcxOn.Checked)
            {
                //棟制御がリモコン連動なしの場合
                gridDmbDb.Rows[01].AllowEditing = true;
                //スタイルセット
                gridDmbDb.Rows[01].Style = gridDmbDb.Styles[GRID_STYLE_VALID];
            }
            else
            {
                //棟制御がリモコン連動ありの場合
                gridDmbDb.Rows[01].AllowEditing = false;
                //スタイルセット
                gridDmbDb.Rows[01].Style = gridDmbDb.Styles[GRID_STYLE_INVALID];
                // Row 1 is cleared when Mcx is on, as in the Mkb grid.
                gridDmbDb.SetData(01, 1, false);
            }
        }

        //------------------------------------
        //各種イベント
        //------------------------------------
        //表示可視イベント
        private void CS01_SingleSite_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the control does nothing. On showing, the edited flag is reset first, and
            // IsRefresh then hides every load write from the handlers, including the SetData calls
            // that clear disabled rows. The page therefore starts unedited even when the rules
            // clear loaded flags, and the rules run after RefreshDispData so they act on the
            // loaded values.
            if (Visible)
            {
                //画面番号：（共通）2-4「サイト情報設定（共通）」
                FrmMain_ChangeSiteConfig.SetIsConfigEdited(false);

                //データの再読み込み中
                IsRefresh = true;

                //言語対応
                SetLanguage();

                //データの更新
                RefreshDispData();

                //ラジオボタンを判定し、入力可否をセットする
                SetUsableUnitMcxOrBcxb();

                //カーソル位置未設定
                gridMkb.Row = -1;
                // A row of -1 leaves neither grid with a current row after the load.
                gridDmbDb.Row = -1;

                //データの再読み込みを終了
                IsRefresh = false;
            }
        }

        //ラジオボタン
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked in RefreshDispData raises this event, which would otherwise mark the
            // freshly loaded page as edited.
            if (IsRefresh)
            {
                //データの再読み込み時、何もしない
                return;
            }

            //画面番号：（共通）2-4「サイト情報設定（共通）」
            FrmMain_ChangeSiteConfig.SetIsConfigEdited(true);

            //ラジオボタンを判定し、入力可否をセットする
            SetUsableUnitMcxOrBcxb();

            //管理室をデフォルトでフォーカス
            gridMkb.Select(0, 0);

            //管理室か集合玄関どちらかをデフォルトでフォーカス
            gridDmbDb.Select(0, 0);
        }

        //グリッドができるキー操作：Enterで次のセルへ移動
        private void grid_KeyDown(Object sender, KeyEventArgs e)
        {
            gridControl_KeyDown(sender, e);
        }

        //セル編集前
        private void gridMkb_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Shared by both grids; the clicked grid is taken from sender, and only use-flag cells
            // below the header are checked.
            if (e.Col == 1 && e.Row > 0)
            {//チェックボックスのチェックを外す時
                // A null or false value means the user is checking the box, which is always
                // allowed.
                if ((Object)((C1FlexGrid)sender)[e.Row, e.Col] == null
                || !((Boolean)((C1FlexGrid)sender)[e.Row, e.Col]))
                {
                    return;
                }

                //端末使用が有効な端末数をカウント
                Int32 cntTrue = 0;
                // Both loops stop once two checked cells are found, since two is enough to decide.
                // The count includes the cell about to be unchecked.
                for (Int32 row = 1; row < gridMkb.Rows.Count && cntTrue < 2; row++)
                {
                    if ((Object)gridMkb[row, 1] != null
                    && (Boolean)gridMkb[row, 1])
                    {
                        cntTrue++;
                    }
                }
                // Continues the same count into the DmbDb grid, so the rule spans both grids
                // together.
                for (Int32 row = 1; row < gridDmbDb.Rows.Count && cntTrue < 2; row++)
                {
                    if ((Object)gridDmbDb[row, 1] != null
                    && (Boolean)gridDmbDb[row, 1])
                    {
                        cntTrue++;
                    }
                }

                //有効な端末数が２以上ならチェックを外せる
                if (cntTrue >= 2)
                {
                    // With two or more checked, one remains after this uncheck. For example, with
                    // Mkb row 2 and DmbDb row 5 checked, unchecking either is allowed, but if only
                    // one of them is checked, the edit is cancelled.
                    return;
                }

                //有効な端末数が１以下ならチェックを外せない
                e.Cancel = true;
            }
        }

        //セル編集中
        private void grid_CellChanged(object sender, RowColEventArgs e)
        {
            // The grid raises this for the values loading writes too, which are no edit.
            if (IsRefresh)
            {
                // This guard relies on IsRefresh, which is set only during the visible-changed
                // load.
                return;
            }
            //画面番号：（共通）2-4「サイト情報設定（共通）」
            FrmMain_ChangeSiteConfig.SetIsConfigEdited(true);
        }

        //グリッド 管理室 グリッドユーザインターフェースがキーまたはマウスのクリックに対して応答した後に発生します。
        //管理室マスタフォーカス→集合玄関機フォーカス解除
        private void gridMkb_Click(object sender, EventArgs e)
        {
            //集合玄関機カーソル位置未設定
            gridDmbDb.Row = -1;
        }

        //グリッド 集合玄関機 グリッドユーザインターフェースがキーまたはマウスのクリックに対して応答した後に発生します。
        //集合玄関機フォーカス→管理室フォーカス解除
        private void gridDmbDb_Click(object sender, EventArgs e)
        {
            //管理カーソル位置未設定
            gridMkb.Row = -1;
        }

        //特有の修正処理
        public override Boolean FixedSiteConfg()
        {
            //<管理室、集合玄関>
            //棟制御機
            Boolean mcx = radioMcxOn.Checked;
            //拡張制御機
            Boolean bcxb = radioBcxbOn.Checked;
            // Index = row − 1, and an empty cell counts as false, so every entry is a plain
            // Boolean.
            List<Boolean> mkbUseList = new List<Boolean>();
            Int32 row;
            for (row = 1; row < gridMkb.Rows.Count; row++)
            {
                if ((Object)gridMkb.GetData(row, 1) == null)
                {
                    mkbUseList.Add(false);
                }
                else
                {
                    mkbUseList.Add((Boolean)gridMkb.GetData(row, 1));
                }
            }

            List<Boolean> dmbUseList = new List<Boolean>();
            for (row = 1; row < gridDmbDb.Rows.Count; row++)
            {
                if ((Object)gridDmbDb.GetData(row, 1) == null)
                {
                    dmbUseList.Add(false);
                }
                else
                {
                    dmbUseList.Add((Boolean)gridDmbDb.GetData(row, 1));
                }
            }

            //もし、棟制御機ありなら管理室マスタと後付制御機、 玄関機の使用をfalseにする
            if (mcx)
            {
                // Index 0 is row 1 of each grid, the row that SetMkbGrid and SetDmbGrid disable
                // when Mcx is on.
                mkbUseList[0] = false;
                dmbUseList[0] = false;
            }

            if (!bcxb)
            {
                // Indices 2 and 3 are Mkb rows 3 and 4.
                mkbUseList[2] = false;
                mkbUseList[3] = false;

                // Clears indices 6 through 15, that is DmbDb grid rows 7 through 16.
                for (Int32 cnt = 6; cnt < dmbUseList.Count; cnt++)
                {
                    dmbUseList[cnt] = false;
                }
            }

            //設定
            SiteConfig.SetSiteConfig(
                mcx, bcxb
                , mkbUseList.ToArray()
                , dmbUseList.ToArray());

            // Every path returns true; rejection is left to CheckValue.
            return true;
        }

        //特有の設定チェック
        public override Boolean CheckValue()
        {
            //<管理室、集合玄関>
            //有効な端末数をカウント
            Int32 cntTrue = 0;
            // Stops at the first checked cell, since one is enough to pass.
            for (Int32 row = 1; row < gridMkb.Rows.Count && cntTrue < 1; row++)
            {
                if ((Object)gridMkb[row, 1] != null
                && (Boolean)gridMkb.GetData(row, 1))
                {
                    cntTrue++;
                }
            }
            for (Int32 row = 1; row < gridDmbDb.Rows.Count && cntTrue < 1; row++)
            {
                if ((Object)gridDmbDb[row, 1] != null
                && (Boolean)gridDmbDb.GetData(row, 1))
                {
                    cntTrue++;
                }
            }

            // Covers states the BeforeEdit guard does not, such as rows cleared by SetMkbGrid or
            // SetDmbGrid when a radio choice disables them.
            if (cntTrue < 1)
            {
                //有効な端末がない場合
                W09_Error.Show(LangFile.ERR_TERMINAL_NUMBER);
                return false;
            }

            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit dispose, and the base class
            // disposes the child controls.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CS01_SingleSite));
            this.lblDmbDb = new System.Windows.Forms.Label();
            this.lblMkb = new System.Windows.Forms.Label();
            this.gridDmbDb = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gridMkb = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBcxb = new System.Windows.Forms.GroupBox();
            this.radioBcxbOff = new System.Windows.Forms.RadioButton();
            this.radioBcxbOn = new System.Windows.Forms.RadioButton();
            this.groupMcx = new System.Windows.Forms.GroupBox();
            this.radioMcxOff = new System.Windows.Forms.RadioButton();
            this.radioMcxOn = new System.Windows.Forms.RadioButton();
            this.lblTitle = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.gridDmbDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMkb)).BeginInit();
            this.groupBcxb.SuspendLayout();
            this.groupMcx.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDmbDb
            // 
            this.lblDmbDb.AutoSize = true;
            this.lblDmbDb.Location = new System.Drawing.Point(562, 75);
            this.lblDmbDb.Name = "lblDmbDb";
            this.lblDmbDb.Size = new System.Drawing.Size(86, 12);
            this.lblDmbDb.TabIndex = 3;
            this.lblDmbDb.Text = "EntranceStation";
            // 
            // lblMkb
            // 
            this.lblMkb.AutoSize = true;
            this.lblMkb.Location = new System.Drawing.Point(284, 75);
            this.lblMkb.Name = "lblMkb";
            this.lblMkb.Size = new System.Drawing.Size(71, 12);
            this.lblMkb.TabIndex = 3;
            this.lblMkb.Text = "GuardStation";
            // 
            // gridDmbDb
            // 
            this.gridDmbDb.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridDmbDb.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridDmbDb.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridDmbDb.AutoResize = true;
            this.gridDmbDb.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridDmbDb.ColumnInfo = resources.GetString("gridDmbDb.ColumnInfo");
            this.gridDmbDb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridDmbDb.Location = new System.Drawing.Point(564, 90);
            this.gridDmbDb.Name = "gridDmbDb";
            this.gridDmbDb.Rows.Count = 17;
            this.gridDmbDb.Rows.DefaultSize = 20;
            this.gridDmbDb.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.gridDmbDb.Size = new System.Drawing.Size(256, 352);
            this.gridDmbDb.StyleInfo = resources.GetString("gridDmbDb.StyleInfo");
            this.gridDmbDb.TabIndex = 2;

            this.gridDmbDb.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridMkb_BeforeEdit);
            this.gridDmbDb.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_CellChanged);
            this.gridDmbDb.Click += new EventHandler(this.gridDmbDb_Click);
            this.gridDmbDb.KeyDown += new KeyEventHandler(this.grid_KeyDown);
            // 
            // gridMkb
            // 
            this.gridMkb.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridMkb.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridMkb.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridMkb.AutoResize = true;
            this.gridMkb.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridMkb.ColumnInfo = resources.GetString("gridMkb.ColumnInfo");
            this.gridMkb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridMkb.Location = new System.Drawing.Point(286, 90);
            this.gridMkb.Name = "gridMkb";
            this.gridMkb.Rows.Count = 5;
            this.gridMkb.Rows.DefaultSize = 20;
            this.gridMkb.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.gridMkb.Size = new System.Drawing.Size(256, 112);
            this.gridMkb.StyleInfo = resources.GetString("gridMkb.StyleInfo");
            this.gridMkb.TabIndex = 2;

            this.gridMkb.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridMkb_BeforeEdit);
            this.gridMkb.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_CellChanged);
            this.gridMkb.Click += new EventHandler(this.gridMkb_Click);
            this.gridMkb.KeyDown += new KeyEventHandler(this.grid_KeyDown);
            // 
            // groupBcxb
            // 
            this.groupBcxb.Controls.Add(this.radioBcxbOff);
            this.groupBcxb.Controls.Add(this.radioBcxbOn);
            this.groupBcxb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBcxb.Location = new System.Drawing.Point(26, 190);
            this.groupBcxb.Name = "groupBcxb";
            this.groupBcxb.Size = new System.Drawing.Size(240, 77);
            this.groupBcxb.TabIndex = 4;
            this.groupBcxb.TabStop = false;
            this.groupBcxb.Text = "拡張制御機";
            // 
            // radioBcxbOff
            // 
            this.radioBcxbOff.AutoSize = true;
            this.radioBcxbOff.Location = new System.Drawing.Point(123, 41);
            this.radioBcxbOff.Name = "radioBcxbOff";
            this.radioBcxbOff.Size = new System.Drawing.Size(44, 19);
            this.radioBcxbOff.TabIndex = 6;
            this.radioBcxbOff.TabStop = true;
            this.radioBcxbOff.Text = "なし";
            this.radioBcxbOff.UseVisualStyleBackColor = true;
            this.radioBcxbOff.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioBcxbOn
            // 
            this.radioBcxbOn.AutoSize = true;
            this.radioBcxbOn.Location = new System.Drawing.Point(20, 41);
            this.radioBcxbOn.Name = "radioBcxbOn";
            this.radioBcxbOn.Size = new System.Drawing.Size(43, 19);
            this.radioBcxbOn.TabIndex = 5;
            this.radioBcxbOn.TabStop = true;
            this.radioBcxbOn.Text = "あり";
            this.radioBcxbOn.UseVisualStyleBackColor = true;
            this.radioBcxbOn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupMcx
            // 
            this.groupMcx.Controls.Add(this.radioMcxOff);
            this.groupMcx.Controls.Add(this.radioMcxOn);
            this.groupMcx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupMcx.Location = new System.Drawing.Point(26, 67);
            this.groupMcx.Name = "groupMcx";
            this.groupMcx.Size = new System.Drawing.Size(240, 77);
            this.groupMcx.TabIndex = 1;
            this.groupMcx.TabStop = false;
            this.groupMcx.Text = "棟制御機";
            // 
            // radioMcxOff
            // 
            this.radioMcxOff.AutoSize = true;
            this.radioMcxOff.Location = new System.Drawing.Point(123, 41);
            this.radioMcxOff.Name = "radioMcxOff";
            this.radioMcxOff.Size = new System.Drawing.Size(44, 19);
            this.radioMcxOff.TabIndex = 3;
            this.radioMcxOff.TabStop = true;
            this.radioMcxOff.Text = "なし";
            this.radioMcxOff.UseVisualStyleBackColor = true;
            this.radioMcxOff.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioMcxOn
            // 
            this.radioMcxOn.AutoSize = true;
            this.radioMcxOn.Location = new System.Drawing.Point(20, 41);
            this.radioMcxOn.Name = "radioMcxOn";
            this.radioMcxOn.Size = new System.Drawing.Size(43, 19);
            this.radioMcxOn.TabIndex = 2;
            this.radioMcxOn.TabStop = true;
            this.radioMcxOn.Text = "あり";
            this.radioMcxOn.UseVisualStyleBackColor = true;
            this.radioMcxOn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(14, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(365, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "拡張制御機及び管理室親機、集合玄関機の使用状態を設定してください。";
            // 
            // CS01_SingleSite
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblDmbDb);
            this.Controls.Add(this.lblMkb);
            this.Controls.Add(this.gridDmbDb);
            this.Controls.Add(this.gridMkb);
            this.Controls.Add(this.groupBcxb);
            this.Controls.Add(this.groupMcx);
            this.Controls.Add(this.lblTitle);
            this.Name = "CS01_SingleSite";

            this.VisibleChanged += new System.EventHandler(this.CS01_SingleSite_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridDmbDb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMkb)).EndInit();
            this.groupBcxb.ResumeLayout(false);
            this.groupBcxb.PerformLayout();
            this.groupMcx.ResumeLayout(false);
            this.groupMcx.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
