/*
 * Shows one search-method setting for two compare targets side by side in a single grid row, with
 * target 1 in column 2 and target 2 in column 5, and lets the user copy values across, undo edits
 * and commit them. Each time the control becomes visible it sets the language text, rebuilds the
 * grid and loads both targets' CompareData values, with IsDataLoad keeping the cell-change handler
 * quiet during the load. A user edit sets IsUndo, recolours both cells by whether they differ and
 * marks the edited target as being edited. The fix button writes both grid values back into each
 * target and clears IsUndo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace GTSystemSettingTool.CompareAndMerge
{
    /// <summary>
    /// Keeps this tab control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class CM15_SearchMethod : CM00_SettingWindowBase
    {
        #region Field

        /// <summary>
        /// Width applied to column 1 (item name) and to columns 2 and 5 (each target's value).
        /// </summary>
        private const Int32 COL_WIDHT = 146;

        private const Int32 ROW_DEFAULT_COUNT = 3;

        /// <summary>
        /// Rows 0 and 1 are the fixed header rows (Rows.Fixed = 2 in InitializeComponent), so the
        /// single setting lives in row 2.
        /// </summary>
        private const Int32 ROW_ITEM_1 = 2;
        #endregion

        #region Constructor

        public CM15_SearchMethod()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Property

        /// <summary>
        /// コンボボックスリスト取得
        /// </summary>
        private String CombListItems { get; set; }

        /// <summary>
        /// Undo状態取得
        /// </summary>
        private Boolean IsUndo { get; set; }
        #endregion

        #region Method
        /// <summary>
        /// GUI/ドキュメント文字列セット
        /// </summary>
        /// <remarks>共通クラスメソッド定義</remarks>
        public override void SetLanguage()
        {
            this.btnFix.Text = GTI.LangFile.BTN_FIX;
        }

        /// <summary>
        /// フレックスグリッド初期設定
        /// </summary>
        /// <remarks>共通クラスメソッド定義</remarks>
        protected override void InitializeGrid()
        {
            #region 行列数とSTYLEの定義
            // Two fixed header rows plus the one data row at ROW_ITEM_1.
            this.gridSerchMethod.Rows.Count = 3;
            this.gridSerchMethod.AddStyles();
            this.gridSerchMethod.SetCommonStyle();
            #endregion

            #region ヘッダーとその列幅及び表示名の設定
            // ヘッダーの設定
            this.gridSerchMethod.SetHeaders(GUIControls.GTCMBaseGrid.eHeaderType.KeySingle_Col1);

            // 列幅の設定
            this.gridSerchMethod.Cols[1].Width = COL_WIDHT;
            this.gridSerchMethod.Cols[2].Width = COL_WIDHT;
            // Columns 3 and 4 are left narrower because they only hold the copy buttons handled in
            // gridSerchMethod_Click.
            this.gridSerchMethod.Cols[5].Width = COL_WIDHT;

            // 項目名
            this.gridSerchMethod[ROW_ITEM_1, 1] = GTI.LangFile.TAB_CALL_SEARCH_METHOD;
            #endregion

            // コンボボックス選択リストデータマップ設定
            this.SetCombListDataMap();

            #region セルの属性及び初期値設定
            // 元に戻す
            this.gridSerchMethod[ROW_ITEM_1, 0] = GTI.LangFile.BTN_UNDO;
            // In the click handler, column 3 copies target 2's value into target 1, and column 4
            // copies target 1's value into target 2.
            this.gridSerchMethod[ROW_ITEM_1, 3] = COPY_LEFT;
            this.gridSerchMethod[ROW_ITEM_1, 4] = COPY_RIGHT;

            #endregion

            #region 行高さの設定（全て設定する）
            this.gridSerchMethod.SetRowHeight();
            #endregion

            #region 最後に再描画
            // rowを-1にして再描画（SetRowHeightで設定すると再描画には機能しないので忘れずにここへ記載すること）
            this.gridSerchMethod.Row = -1;
            #endregion

            // InitializeGrid runs on every show, so any uncommitted edit state is dropped here
            // together with the undo button highlight.
            this.IsUndo = false;

            #region 「元に戻す」ボタンスタイルの設定
            // 初期状態設定／更新後状態設定
            this.gridSerchMethod.SetUndoButtonStyle(false, ROW_ITEM_1, 0);
            #endregion

            // Height is 40 px per row minus 20, so 3 rows give 100 px; the fix button is then
            // placed below this height.
            this.gridSerchMethod.Height = this.gridSerchMethod.Rows.Count * 40 - 20;
        }

        /// <summary>
        /// フレックスグリッドのデータを設定クラスに書き込む
        /// </summary>
        /// <returns>False：処理中断</returns>
        /// <remarks>共通クラスメソッド定義</remarks>
        public override Boolean SetUnitData()
        {
            // 確定チェック
            if (this.CheckFixed())
            {
                // A true result from CheckFixed means there is nothing uncommitted, so nothing is
                // written, yet success is still reported.
                return true;
            }

            // The cell holds the integer key from the data map, hence the Int32 cast; the same
            // value goes into both the DMB_DB and MKB fields of a target.
            CM.Target1.CompareData.DMB_DB_SearchMethod = (Int32)this.gridSerchMethod.GetData(ROW_ITEM_1, 2);
            CM.Target1.CompareData.MKB_SearchMethod = (Int32)this.gridSerchMethod.GetData(ROW_ITEM_1, 2);

            CM.Target2.CompareData.DMB_DB_SearchMethod = (Int32)this.gridSerchMethod.GetData(ROW_ITEM_1, 5);
            CM.Target2.CompareData.MKB_SearchMethod = (Int32)this.gridSerchMethod.GetData(ROW_ITEM_1, 5);

            this.IsUndo = false;
            this.gridSerchMethod.SetUndoButtonStyle(false, ROW_ITEM_1, 0);
            return true;
        }

        /// <summary>
        /// 設定クラスのデータをフレックスグリッドに表示する（呼出す前にフレックスグリッド初期設定を呼出すこと）
        /// </summary>
        /// <remarks>共通クラスメソッド定義</remarks>
        public override void RefreshDispData()
        {
            // Only DMB_DB_SearchMethod is read back for display, although SetUnitData writes both
            // fields from the same cell.
            this.gridSerchMethod.SetData(ROW_ITEM_1, 2, CM.Target1.CompareData.DMB_DB_SearchMethod);
            this.gridSerchMethod.SetData(ROW_ITEM_1, 5, CM.Target2.CompareData.DMB_DB_SearchMethod);

            this.CheckDiff();
        }

        /// <summary>
        /// 確定状態チェック
        /// </summary>
        /// <returns>False：確定＝保存対象 / True：編集中＝保存対象外</returns>
        /// <remarks>共通クラスメソッド定義</remarks>
        public override Boolean CheckFixed()
        {
            // IsUndo is set by CellChanged and cleared by undo, commit and grid initialisation, so
            // true here means there are no pending edits.
            if (this.IsUndo)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 入力データのチェック
        /// </summary>
        /// <returns>False：データ不整合あり</returns>
        /// <remarks>共通クラスメソッド定義</remarks>
        public override Boolean DataValidated()
        {
            // No values are checked here, so this method always lets the fix button proceed.
            this.gridSerchMethod.Row = -1;

            return true;
        }
        #endregion

        #region Event

        /// <summary>
        /// 「検索方法」画面タブオブジェクト表示イベント
        /// </summary>
        private void CM15_SearchMethod_VisibleChanged(Object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Set while values are loaded so that CellChanged ignores the programmatic SetData
                // calls and does not mark targets as edited.
                this.IsDataLoad = true;

                // GUI/ドキュメント文字列セット
                this.SetLanguage();

                // 初期設定
                this.InitializeGrid();
                // The button sits 20 px below the grid; with grid Top 20 and height 100, its Top
                // becomes 140.
                this.btnFix.Top = this.gridSerchMethod.Top + this.gridSerchMethod.Height + 20;

                // データセットしてイベント有効化
                this.RefreshDispData();

                this.IsDataLoad = false;
            }
        }

        /// <summary>
        /// 「検索方法」確定ボタンイベント
        /// </summary>
        private void btnFix_Click(Object sender, EventArgs e)
        {
            if (!this.DataValidated())
            {
                return;
            }

            this.SetUnitData();
        }

        /// <summary>
        /// 「検索方法」グリッドクリックイベント
        /// </summary>
        private void gridSerchMethod_Click(Object sender, EventArgs e)
        {
            // Both are the cell under the mouse; the row > 1 tests below exclude the two header
            // rows.
            Int32 col = this.gridSerchMethod.MouseCol;
            Int32 row = this.gridSerchMethod.MouseRow;

            // Undo only acts on column 0 while edits are pending; it reloads both cells from the
            // stored target data under IsDataLoad, so the reload is not counted as an edit.
            if (col == 0 && row > 1 && this.IsUndo)
            {
                this.IsDataLoad = true;

                this.gridSerchMethod.SetData(row, 2, CM.Target1.CompareData.DMB_DB_SearchMethod);
                this.gridSerchMethod.SetData(row, 5, CM.Target2.CompareData.DMB_DB_SearchMethod);

                this.CheckDiff();
                this.IsUndo = false;
                this.gridSerchMethod.SetUndoButtonStyle(false, row, col);

                this.IsDataLoad = false;
            }

            if (col == 3 && row > 1)
            {
                // IsDataLoad is not set here, unlike in the undo branch, so a copy is handled by
                // CellChanged like a user edit.
                this.gridSerchMethod[row, 2] = this.gridSerchMethod[row, 5];
            }
            if (col == 4 && row > 1)
            {
                this.gridSerchMethod[row, 5] = this.gridSerchMethod[row, 2];
            }
        }

        /// <summary>
        /// 「検索方法」グリッドセル変更イベント
        /// </summary>
        private void gridSerchMethod_CellChanged(Object sender, RowColEventArgs e)
        {
            // Skips changes made while data is loaded or an undo is applied.
            if (this.IsDataLoad)
            {
                return;
            }

            this.CheckDiff();
            this.IsUndo = true;

            // 元に戻すスタイル更新
            this.gridSerchMethod.SetUndoButtonStyle(true, e.Row, 0);

            // Only the target whose column changed gets the editing mark: column 2 is target 1 and
            // column 5 is target 2.
            if (e.Col == 2 && e.Row > 1)
            {
                CM.Target1.CompareData.ChangeState = Common.UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget1ChangeMark();
            }
            else if (e.Col == 5 && e.Row > 1)
            {
                CM.Target2.CompareData.ChangeState = Common.UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget2ChangeMark();
            }
        }
        #endregion

        #region ユーザーイベントハンドラ

        /// <summary>
        /// 差色表示チェック
        /// </summary>
        private void CheckDiff()
        {
            CellRange t1 = this.gridSerchMethod.GetCellRange(ROW_ITEM_1, 2);
            CellRange t2 = this.gridSerchMethod.GetCellRange(ROW_ITEM_1, 5);

            // Boxed cell values are compared with Equals, for example 1 and 1 give the same style
            // for both cells, while 1 and 3 give the diff style.
            if (this.gridSerchMethod[ROW_ITEM_1, 2].Equals(this.gridSerchMethod[ROW_ITEM_1, 5]))
            {
                t1.Style = this.gridSerchMethod.Styles[STYLE_SAME];
                t2.Style = this.gridSerchMethod.Styles[STYLE_SAME];
            }
            else
            {
                t1.Style = this.gridSerchMethod.Styles[STYLE_DIFF];
                t2.Style = this.gridSerchMethod.Styles[STYLE_DIFF];
            }
        }

        /// <summary>
        /// コンボボックスリストセット
        /// </summary>
        public void SetCombListDataMap()
        {
            // Maps stored integer codes to display text, so the row shows text in its combo while
            // its cells keep the integer key; the order of the Add calls gives the drop-down order
            // 1, 2, 0, 3.
            System.Collections.Specialized.ListDictionary list = new System.Collections.Specialized.ListDictionary();

            list.Add(1, GTI.LangFile.RADIO_CALL_SEARCH_METHOD_NAME_NO);
            list.Add(2, GTI.LangFile.RADIO_CALL_SEARCH_METHOD_BUILDINGLIST);
            list.Add(0, GTI.LangFile.RADIO_CALL_SEARCH_METHOD_DIRECT);
            list.Add(3, GTI.LangFile.RADIO_CALL_SEARCH_METHOD_BUILDING_NO);

            this.gridSerchMethod.Rows[ROW_ITEM_1].DataMap = list;
        }

        /// <summary>
        /// Returning the current scroll position stops the panel from scrolling when a child
        /// control takes focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }
        #endregion

        #region Designer

        private IContainer components;

        private GUIControls.GTCMBaseGrid gridSerchMethod;

        private Button btnFix;

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from a finalizer.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CM15_SearchMethod));
            this.gridSerchMethod = new GUIControls.GTCMBaseGrid();
            this.btnFix = new Button();
            ((ISupportInitialize)this.gridSerchMethod).BeginInit();
            this.SuspendLayout();
            // 
            // gridSerchMethod
            // 
            this.gridSerchMethod.AllowMerging = AllowMergingEnum.Custom;
            this.gridSerchMethod.BackColor = Color.White;
            this.gridSerchMethod.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridSerchMethod.ColumnInfo = "6,0,0,0,0,90,Columns:";
            this.gridSerchMethod.CompareColsCount = 0;
            this.gridSerchMethod.CompareKeyCount = 0;
            this.gridSerchMethod.GridType = GUIControls.GTCMBaseGrid.eGridType.Default;
            this.gridSerchMethod.KeyReadOnly = false;
            this.gridSerchMethod.Location = new Point(8, 20);
            this.gridSerchMethod.Name = "gridSerchMethod";
            this.gridSerchMethod.Rows.DefaultSize = 18;
            this.gridSerchMethod.Rows.Fixed = 2;
            this.gridSerchMethod.Size = new Size(630, 80);
            this.gridSerchMethod.StyleInfo = resources.GetString("gridSerchMethod.StyleInfo");
            this.gridSerchMethod.TabIndex = 3;
            this.gridSerchMethod.CellChanged += new RowColEventHandler(this.gridSerchMethod_CellChanged);
            this.gridSerchMethod.Click += new EventHandler(this.gridSerchMethod_Click);
            // 
            // btnFix
            // 
            this.btnFix.Location = new Point(8, 142);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new Size(120, 23);
            this.btnFix.TabIndex = 4;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new EventHandler(this.btnFix_Click);
            // 
            // CM15_SearchMethod
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnFix);
            this.Controls.Add(this.gridSerchMethod);
            this.Name = "CM15_SearchMethod";
            this.VisibleChanged += new EventHandler(this.CM15_SearchMethod_VisibleChanged);
            ((ISupportInitialize)this.gridSerchMethod).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
