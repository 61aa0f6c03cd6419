/*
 * Turns a C1FlexGrid into a two-sided compare-and-edit grid. It has two fixed header rows, an
 * undo-button column, a key column, left and right value blocks, and a pair of copy columns
 * between them. Callers set the look with SetCommonStyle and AddStyles, build the header layout
 * with one of the SetHeaders overloads, then adjust data rows with the row helpers;
 * SetHeaders(eHeaderType) and SetUndoButtonStyle fetch styles that AddStyles registers. Delete,
 * Ctrl+X, Ctrl+C and Ctrl+V are routed to the cell-range methods, and both pasting and in-cell
 * editing pass text through GridType-driven rules built on CheckChara and CheckLength. Those two
 * helpers share private confirm flags, which each paste or edit resets, so every warning dialog
 * appears at most once per operation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using GTSystemSettingTool.Common;
using C1.Win.C1FlexGrid;

namespace GTSystemSettingTool.GUIControls {
    public partial class GTCMBaseGrid : C1FlexGrid {
        /// <summary>
        /// Sets up the two fixed header rows, then hooks KeyDown for Delete and the Ctrl clipboard
        /// keys and ValidateEdit for checking typed text; no columns are created here, because
        /// column counts come from SetHeaders.
        /// </summary>
        public GTCMBaseGrid() {
            Initialization();
            this.KeyDown += new KeyEventHandler(GTCMBaseGrid_KeyDown);
            ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(grid_ValidateEdit);
        }
        #region 定義       
        private int CopyLeftCols { get; set; }
        private int CopyRightCols { get; set; }
        /// <summary>
        /// The show flags and the checked flags are reset together at the start of CellRangePaste
        /// and grid_ValidateEdit. CheckChara and CheckLength set a show flag the first time they
        /// raise their dialog and keep the user's answer in the matching checked flag, which then
        /// decides the result for every later cell in the same operation without asking again.
        /// </summary>
        private bool IsShowPasteCharaCheckConfirm { get; set; }     //文字チェックの確認ダイアログ表示有無
        private bool IsShowPasteLengthCheckConfirm { get; set; }    //桁数チェックの確認ダイアログ表示有無
        private bool IsShowPasteConfirm { get; set; }               //除外される文字チェックの確認ダイアログ表示有無
        private bool IsPasteCharaChecked { get; set; }              //tureならば文字チェックの確認ダイアログでYesを選択
        private bool IsPasteLengthChecked { get; set; }             //tureならば桁数チェックの確認ダイアログでYesを選択
        #endregion

        #region プロパティ
        /// <summary>
        /// Read by CellRangeDelete, CellRangePaste and grid_ValidateEdit to choose which row or
        /// column rules apply; with the value Default, pasted text is written unchecked and typed
        /// edits pass through without filtering.
        /// </summary>
        [Category("表示"), Browsable(true)]
        public eGridType GridType { set; get; }
        private eHeaderType HeaderType { set; get; }
        [Category("表示"), Browsable(true)]
        public int CompareColsCount { set; get; }
        [Category("表示"), Browsable(true)]
        public int CompareKeyCount { set; get; }
        [Category("表示"), Browsable(true)]
        public bool KeyReadOnly { set; get; }

        #endregion

        #region グリッドの初期化
        /// <summary>
        /// Row 0 holds the group titles and row 1 the item titles, which is why every data-row loop
        /// in this class starts at index 2; with no fixed columns, the undo and key columns are
        /// kept read-only through AllowEditing instead.
        /// </summary>
        private void Initialization() {
            /*列数はデザイン変更する。*/
            this.Rows.Fixed = 2;        //上部　　ＣＯＬタイトル
            this.Cols.Fixed = 0;
        }
        /// <summary>
        /// Applies the shared appearance and interaction settings: cell-range selection, no user
        /// sorting, dragging or resizing, and AutoClipboard switched on, while GTCMBaseGrid_KeyDown
        /// also catches Ctrl+C, Ctrl+X and Ctrl+V and builds or reads the clipboard text itself.
        /// </summary>
        public void SetCommonStyle() {                              //+ rev.181
            this.Styles.Normal.Border.Color = SystemColors.ControlDark;
            BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            BackColor = Color.White;                                //共通スタイル
            ShowCellLabels = true;                                  //セルラベル表示
            SelectionMode = SelectionModeEnum.CellRange;
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AllowResizing = AllowResizingEnum.None;
            AutoClipboard = true;                                   //CTRL+Cでコピー、CTRL+Vでペーストを行う自動設定
        }

        /// <summary>
        /// Registers the named cell styles that this class and its callers refer to by string:
        /// three comparison states (same, different, empty) with inset borders, an error style,
        /// raised gray copy buttons, enabled and disabled undo buttons, and an invalid-cell style.
        /// </summary>
        public void AddStyles() {
            CellStyle style;
            style = this.Styles.Add(STYLE_SAME);
            style.BackColor = COLOR_NORMAL;
            style.Border.Style = BorderStyleEnum.Inset;

            style = this.Styles.Add(STYLE_DIFF);
            style.BackColor = COLOR_DIFF;
            style.Border.Style = BorderStyleEnum.Inset;

            style = this.Styles.Add(STYLE_EMPTY);
            style.BackColor = COLOR_EMPTY;
            style.Border.Style = BorderStyleEnum.Inset;

            // The error style sets only a red background and keeps the default border, unlike the
            // three comparison styles above.
            style = this.Styles.Add(STYLE_ERR);
            style.BackColor = COLOR_ERR;

            style = this.Styles.Add(STYLE_COPY);
            style.BackColor = Color.LightGray;
            style.Border.Style = BorderStyleEnum.Raised;
            style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            // UndoOn and UndoOff share background, border, alignment and wrapping and differ only
            // in black versus dark-gray text.
            style = this.Styles.Add(STYLE_UNDO_ON);
            style.WordWrap = true;
            style.ForeColor = Color.Black;
            style.BackColor = Color.LightGray;
            style.Border.Style = BorderStyleEnum.Raised;
            style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            style = this.Styles.Add(STYLE_UNDO_OFF);
            style.WordWrap = true;
            style.ForeColor = Color.DarkGray;
            style.BackColor = Color.LightGray;
            style.Border.Style = BorderStyleEnum.Raised;
            style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            // Uses the system Control color so an invalid cell takes the same shade as a standard
            // form background.
            style = this.Styles.Add(STYLE_INVALID);
            style.BackColor = Color.FromKnownColor(KnownColor.Control);
            style.Border.Style = BorderStyleEnum.Inset;
        }

        /// <summary>
        /// Switches one cell between the UndoOn and UndoOff styles; only the look changes, because
        /// AllowEditing is not touched, and the two styles must already exist from AddStyles.
        /// </summary>
        public void SetUndoButtonStyle(bool enable, int row, int col) {
            CellRange range = this.GetCellRange(row, col);
            if (enable == true) {
                range.Style = this.Styles[STYLE_UNDO_ON];
            } else {
                range.Style = this.Styles[STYLE_UNDO_OFF];
            }
        }
        #endregion

        #region Headerの設定

        /// <summary>
        /// HeaderパターンによるHeader設定
        /// </summary>
        public void SetHeaders(eHeaderType type) {
            // Custom merging joins only the ranges added to MergedRanges below; neighbouring
            // header cells with equal text are not merged automatically.
            this.AllowMergingFixed = AllowMergingEnum.Custom;

            switch (type) {
                case eHeaderType.KeySingle_Col1:           //1物件
                    // KeySingle_Col1 builds six columns: 0 undo, 1 key, 2 left value, 3 copy-left,
                    // 4 copy-right, 5 right value. The undo and key columns are merged down both
                    // header rows, and row 0 over columns 3 and 4 becomes one copy title.
                    this.Cols.Count = COL1_COLS_COUNT;
                    this.Rows[1].Height = ROW_HEIGHT;
                    CellRange range;
                    range = this.GetCellRange(ROW_CONST1, COL_CONST_UNDO, ROW_CONST2, COL_CONST_UNDO);
                    range.Data = " ";
                    MergedRanges.Add(range);
                    range = this.GetCellRange(ROW_CONST1, COL_CONST2, ROW_CONST2, COL_CONST2);
                    range.Data = GTI.LangFile.COMPARE_MERGE_HEAD_ITEM;
                    MergedRanges.Add(range);
                    this.SetData(0, COL1_TARGET1, GTI.LangFile.COMPARE_MERGE_TARGET1);
                    this.SetData(1, COL1_TARGET1_ITEM, GTI.LangFile.COMPARE_MERGE_HEAD_VALUE);
                    // GetCellRange(0, 2) is the left target title at COL1_TARGET1, drawn in red
                    // bold; the right title at COL1_TARGET2 is drawn in blue, the same color
                    // pairing used by the other layouts.
                    range = this.GetCellRange(0, 2);
                    range.StyleNew.ForeColor = Color.Red;
                    range.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);
                    range = this.GetCellRange(0, COL1_COPY_LEFT, 0, COL1_COPY_RIGHT);
                    range.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY;
                    MergedRanges.Add(range);
                    this.SetData(1, COL1_COPY_LEFT, GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_LEFT);
                    this.SetData(1, COL1_COPY_RIGHT, GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_RIGHT);
                    this.SetData(0, COL1_TARGET2, GTI.LangFile.COMPARE_MERGE_TARGET2);
                    this.SetData(1, COL1_TARGET2_ITEM, GTI.LangFile.COMPARE_MERGE_HEAD_VALUE);
                    range = this.GetCellRange(0, COL1_TARGET2);
                    range.StyleNew.ForeColor = Color.Blue;
                    range.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);

                    // Copy columns are ROW_HEIGHT + 20 = 60 wide. Undo, key and both copy columns
                    // are made read-only, so typing, Delete and paste all skip them.
                    this.Cols[COL_CONST_UNDO].Width = COL_UNDO_WIDHT;
                    this.Cols[COL1_COPY_LEFT].Width = COL_COPY_WIDHT;
                    this.Cols[COL1_COPY_RIGHT].Width = COL_COPY_WIDHT;
                    this.Cols[COL_CONST_UNDO].AllowEditing = false;
                    this.Cols[COL_CONST2].AllowEditing = false;
                    this.Cols[COL1_COPY_LEFT].AllowEditing = false;
                    this.Cols[COL1_COPY_RIGHT].AllowEditing = false;

                    // The undo column starts in the disabled UndoOff look until SetUndoButtonStyle
                    // changes single cells, the key column takes the fixed-row style so it reads
                    // like a header, and the two value columns get white inset cells.
                    this.Cols[COL_CONST_UNDO].Style = this.Styles[STYLE_UNDO_OFF];
                    this.Cols[COL_CONST2].Style = this.Styles.Fixed;
                    this.Cols[COL1_COPY_LEFT].Style = this.Styles[STYLE_COPY];
                    this.Cols[COL1_COPY_RIGHT].Style = this.Styles[STYLE_COPY];
                    this.Cols[COL1_TARGET1].StyleNew.BackColor = Color.White;
                    this.Cols[COL1_TARGET2].StyleNew.Border.Style = BorderStyleEnum.Inset;
                    this.Cols[COL1_TARGET2].StyleNew.BackColor = Color.White;
                    this.Cols[COL1_TARGET2].StyleNew.Border.Style = BorderStyleEnum.Inset;
                    break;
                case eHeaderType.KeySingle_Col3:           //1物件  アカウントコード履歴向け
                    // KeySingle_Col3 builds ten columns: 0 undo, 1 key, 2-4 left items, 5-6 copy,
                    // 7-9 right items. Only the undo column spans both header rows; the key title
                    // sits in row 0 alone, leaving row 1 of column 1 for SetKeyCaption, and the
                    // item titles in row 1 come from SetItemCaption.
                    this.Cols.Count = COL3_COLS_COUNT;
                    this.Rows[1].Height = ROW_HEIGHT;
                    range = this.GetCellRange(ROW_CONST1, COL_CONST_UNDO, ROW_CONST2, COL_CONST_UNDO);
                    range.Data = " ";
                    MergedRanges.Add(range);
                    this.SetData(0, COL_CONST2, GTI.LangFile.COMPARE_MERGE_HEAD_KEY);
                    // Each target title is merged across row 0 of its three item columns, for
                    // example columns 2 to 4 on the left and 7 to 9 on the right.
                    range = this.GetCellRange(ROW_CONST1, COL3_TARGET1_ITEM1, ROW_CONST1, COL3_TARGET1_ITEM3);
                    range.Data = GTI.LangFile.COMPARE_MERGE_TARGET1;
                    range.StyleNew.ForeColor = Color.Red;
                    range.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);
                    MergedRanges.Add(range);
                    range = this.GetCellRange(ROW_CONST1, COL3_COPY_LEFT, ROW_CONST1, COL3_COPY_RIGHT);
                    range.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY;
                    MergedRanges.Add(range);
                    this.SetData(1, COL3_COPY_LEFT, GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_LEFT);
                    this.SetData(1, COL3_COPY_RIGHT, GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_RIGHT);
                    range = this.GetCellRange(ROW_CONST1, COL3_TARGET2_ITEM1, ROW_CONST1, COL3_TARGET2_ITEM3);
                    range.Data = GTI.LangFile.COMPARE_MERGE_TARGET2;
                    range.StyleNew.ForeColor = Color.Blue;
                    range.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);
                    MergedRanges.Add(range);

                    this.Cols[COL_CONST_UNDO].Width = COL_UNDO_WIDHT;
                    this.Cols[COL3_COPY_LEFT].Width = COL_COPY_WIDHT;
                    this.Cols[COL3_COPY_RIGHT].Width = COL_COPY_WIDHT;
                    this.Cols[COL_CONST_UNDO].AllowEditing = false;
                    this.Cols[COL_CONST2].AllowEditing = false;
                    this.Cols[COL3_COPY_LEFT].AllowEditing = false;
                    this.Cols[COL3_COPY_RIGHT].AllowEditing = false;

                    this.Cols[COL_CONST_UNDO].Style = this.Styles[STYLE_UNDO_OFF];
                    this.Cols[COL_CONST2].Style = this.Styles.Fixed;
                    this.Cols[COL3_COPY_LEFT].Style = this.Styles[STYLE_COPY];
                    this.Cols[COL3_COPY_RIGHT].Style = this.Styles[STYLE_COPY];
                    // Both loops are inclusive, covering columns 2, 3, 4 and then 7, 8, 9 with
                    // white inset cells.
                    for (int i = COL3_TARGET1_ITEM1; i <= COL3_TARGET1_ITEM3; i++) {
                        this.Cols[i].StyleNew.BackColor = Color.White;
                        this.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
                    }
                    for (int i = COL3_TARGET2_ITEM1; i <= COL3_TARGET2_ITEM3; i++) {
                        this.Cols[i].StyleNew.BackColor = Color.White;
                        this.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
                    }
                    break;
                // Any other type, such as Free, leaves the column count and header text untouched;
                // only the merge mode and the word wrap below are applied.
                default:
                    break;
            }

            // Word wrap on every column lets long titles and values break across lines inside the
            // taller rows.
            for (int i = 0; i < this.Cols.Count; i++) {
                this.Cols[i].StyleNew.WordWrap = true;
            }

        }
        /// <summary>
        /// Headerの名称とCol設定
        /// 件数が片方にずらす
        /// </summary>
        /// <param name="keyNum">キー件数</param>
        /// <param name="itemNum">アイテム項目件数</param>
        /// <param name="keyName">キー項目名称</param>
        /// <param name="itemName">アイテム項目名称</param>
        public void SetHeaders(int keyNum, int itemNum, string[] keyNames, string[] itemNames) {
            // Lays out two mirrored halves, each a key block followed by an item block, around the
            // two copy columns. For example, keyNum = 1 and itemNum = 3 give 1*2 + 3*2 + 4 = 12
            // columns: 0 undo, 1 number, 2 left key, 3-5 left items, 6-7 copy, 8 right key, 9-11
            // right items. The 4 covers the undo, number and two copy columns.
            this.AllowMergingFixed = AllowMergingEnum.Custom;
            //必要なサイズで再設定
            this.Cols.Count = (keyNum * 2) + (itemNum * 2) + 4;
            this.Rows[1].Height = ROW_HEIGHT;

            //1行目をマージ
            CellRange range = this.GetCellRange(ROW_CONST1, COL_CONST_UNDO, ROW_CONST2, 1);
            // Unlike KeySingle_Col1, this merge spans both columns 0 and 1 across both header
            // rows, giving one blank title over the undo and number columns.
            range.Data = " ";
            MergedRanges.Add(range);

            //1行目　キー
            int startCol = 2;
            // Each block title is merged across row 0 of that block's columns; when keyNum or
            // itemNum is 1, the range is a single cell.
            range = this.GetCellRange(ROW_CONST1, startCol, ROW_CONST1, startCol + keyNum - 1);
            range.Data = GTI.LangFile.COMPARE_MERGE_HEAD_KEY;
            range.StyleNew.ForeColor = Color.Red;
            range.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);
            MergedRanges.Add(range);
            {
                int i = 0;
                int col = startCol;
                // Names go into row 1 one per column from the block start, so keyNames should hold
                // keyNum entries and itemNames itemNum entries; a longer array would write into
                // the next block's titles.
                while (i < keyNames.Length) {
                    this.SetData(ROW_CONST2, col, keyNames[i]);
                    i++;
                    col++;
                }
            }

            //1行目　対象１
            int target1 = startCol + keyNum;
            range = this.GetCellRange(ROW_CONST1, target1, ROW_CONST1, target1 + itemNum - 1);
            range.Data = GTI.LangFile.COMPARE_MERGE_TARGET1; ;
            range.StyleNew.ForeColor = Color.Red;
            range.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);
            MergedRanges.Add(range);
            {
                int i = 0;
                int col = target1;
                while (i < itemNames.Length) {
                    this.SetData(ROW_CONST2, col, itemNames[i]);
                    i++;
                    col++;
                }
            }
            //1行目　コピー
            int copy = target1 + itemNum;
            // The two copy columns sit right after the left item block, for example columns 6 and
            // 7 in the twelve-column example.
            range = this.GetCellRange(ROW_CONST1, copy, ROW_CONST1, copy + 1);
            range.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY;
            MergedRanges.Add(range);
            this.SetData(ROW_CONST2, copy, GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_LEFT);
            this.SetData(ROW_CONST2, copy + 1, GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_RIGHT);

            //1行目　対象2
            int target2 = copy + 2;
            // The right half repeats the key title and key names in blue, and target3 starts right
            // after them for the right-hand items.
            range = this.GetCellRange(ROW_CONST1, target2, ROW_CONST1, target2 + keyNum - 1);
            range.Data = GTI.LangFile.COMPARE_MERGE_HEAD_KEY;
            range.StyleNew.ForeColor = Color.Blue;
            range.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);
            MergedRanges.Add(range);
            {
                int i = 0;
                int col = target2;
                while (i < keyNames.Length) {
                    this.SetData(ROW_CONST2, col, keyNames[i]);
                    i++;
                    col++;
                }
            }

            //1行目　対象2
            int target3 = target2 + keyNum;
            range = this.GetCellRange(ROW_CONST1, target3, ROW_CONST1, target3 + itemNum - 1);
            range.Data = GTI.LangFile.COMPARE_MERGE_TARGET2;
            range.StyleNew.ForeColor = Color.Blue;
            range.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);
            MergedRanges.Add(range);
            {
                int i = 0;
                int col = target3;
                while (i < itemNames.Length) {
                    this.SetData(ROW_CONST2, col, itemNames[i]);
                    i++;
                    col++;
                }
            }

            //列幅調整
            this.Cols[COL_CONST_UNDO].Width = COL_UNDO_WIDHT;
            // Column 1 gets the narrow COL_NO_WIDHT width of 30, while key and item columns keep
            // the grid's default width.
            this.Cols[COL_CONST2].Width = COL_NO_WIDHT;
            this.Cols[copy].Width = COL_COPY_WIDHT;
            this.Cols[copy + 1].Width = COL_COPY_WIDHT;

            this.Cols[COL_CONST_UNDO].AllowEditing = false;
            this.Cols[COL_CONST2].AllowEditing = false;
            this.Cols[copy].AllowEditing = false;
            this.Cols[copy + 1].AllowEditing = false;

            // The undo column is styled directly rather than through STYLE_UNDO_OFF, so this
            // overload does not rely on AddStyles having run.
            this.Cols[COL_CONST_UNDO].StyleNew.ForeColor = Color.DarkGray;
            this.Cols[COL_CONST_UNDO].StyleNew.BackColor = Color.LightGray;
            this.Cols[COL_CONST_UNDO].StyleNew.Border.Style = BorderStyleEnum.Flat;
            this.Cols[COL_CONST_UNDO].StyleNew.TextAlign = TextAlignEnum.CenterCenter;

            this.Cols[COL_CONST2].Style = this.Styles.Fixed;

            this.Cols[copy].StyleNew.BackColor = Color.LightGray;
            this.Cols[copy].StyleNew.Border.Style = BorderStyleEnum.Raised;
            this.Cols[copy].StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            this.Cols[copy + 1].StyleNew.BackColor = Color.LightGray;
            this.Cols[copy + 1].StyleNew.Border.Style = BorderStyleEnum.Raised;
            this.Cols[copy + 1].StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            // All four data blocks get white inset cells, using the same start offsets as the
            // header code above.
            for (int i = startCol; i < startCol + keyNum; i++) {
                this.Cols[i].StyleNew.BackColor = Color.White;
                this.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
            }
            for (int i = target1; i < target1 + itemNum; i++) {
                this.Cols[i].StyleNew.BackColor = Color.White;
                this.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
            }
            for (int i = target2; i < target2 + keyNum; i++) {
                this.Cols[i].StyleNew.BackColor = Color.White;
                this.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
            }
            for (int i = target3; i < target3 + itemNum; i++) {
                this.Cols[i].StyleNew.BackColor = Color.White;
                this.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
            }
            for (int i = 0; i < this.Cols.Count; i++) {
                this.Cols[i].StyleNew.WordWrap = true;
            }

        }
        /// <summary>
        /// Row設定
        /// </summary>
        public void SetRowHeight() {
            // Changes only rows that exist when it is called, so it belongs after the data rows
            // are added; header rows 0 and 1 are skipped.
            for (int i = 2; i < Rows.Count; i++) {
                this.Rows[i].Height = ROW_HEIGHT;
            }
        }
        /// <summary>
        /// Walks the same data rows as SetRowHeight but uses a height chosen by the caller.
        /// </summary>
        public void SetDataRowHeight(int hegiht) {
            for (int i = 2; i < Rows.Count; i++) {
                this.Rows[i].Height = hegiht;
            }
        }
        /// <summary>
        /// Sets alignment on data rows only, so the header text keeps its own alignment.
        /// </summary>
        public void SetDataRowTextAlign(TextAlignEnum align) {
            for (int i = 2; i < Rows.Count; i++) {
                this.Rows[i].TextAlign = align;
            }
        }
        /// <summary>
        /// アイテム項目名
        /// </summary>
        public void SetItemCaption(string item1, string item2, string item3) {
            // Targets the KeySingle_Col3 item columns 2-4 and 7-9 and writes the same three
            // captions to both halves.
            this.SetData(ROW_CONST2, COL3_TARGET1_ITEM1,   item1);
            this.SetData(ROW_CONST2, COL3_TARGET1_ITEM2,   item2);
            this.SetData(ROW_CONST2, COL3_TARGET1_ITEM3,   item3);
            this.SetData(ROW_CONST2, COL3_TARGET2_ITEM1,   item1);
            this.SetData(ROW_CONST2, COL3_TARGET2_ITEM2,   item2);
            this.SetData(ROW_CONST2, COL3_TARGET2_ITEM3,   item3);
        }
        /// <summary>
        /// キー項目名
        /// </summary>
        public void SetKeyCaption(string key) {
            // Fills row 1 of column 1, the key title cell that the KeySingle_Col3 layout leaves
            // empty.
            this.SetData(ROW_CONST2, COL_CONST2,key);
        }
        /// <summary>
        /// キー項目名　配列対応
        /// </summary>
        public void SetKeyCaption(string[] key) {
            // Captions go into row 1 starting at column 1: key[0] goes to column 1, key[1] to
            // column 2 and so on, so a two-name array fills columns 1 and 2.
            for(int i=1;i<key.Length+1;i++){
                this.SetData(ROW_CONST2,i,key[i - 1]);
            }
        }
        //グリッド入力制御
        public void SetEnabledRow(List<int> rowList) {
            // Every data row whose index is missing from rowList becomes read-only with gray text.
            // Rows in the list are left as they are, not re-enabled, and an empty list locks all
            // data rows. Indexes count the two header rows, so the first data row is 2.
            for (int i = 2; i < this.Rows.Count; i++) {
                if (!rowList.Contains(i)) {
                    this.Rows[i].AllowEditing = false;
                    this.Rows[i].StyleNew.ForeColor = Color.DimGray;
                    this.Rows[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
                }
            }

        }
        #endregion

        #region グリッドキーイベント
        //Deleteキーが押された
        private void GTCMBaseGrid_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                CellRangeDelete();      //選択領域をdelete
                e.Handled = true;
                return;
            }
            // Ctrl+X copies first and then clears, so the clipboard gets the text before
            // CellRangeDelete's rules decide which cells are emptied; cells those rules skip are
            // copied but stay filled.
            if (e.KeyData == (Keys.X | Keys.Control)) {
                CellRangeCopy();
                CellRangeDelete();
                e.Handled = true;
                return;
            }
            if (e.KeyData == (Keys.C | Keys.Control)) {
                CellRangeCopy();
                e.Handled = true;
                return;
            }
            // Paste reads the clipboard through GetPasteData and applies the GridType rules, so
            // confirmation dialogs can open during this call.
            if (e.KeyData == (Keys.V | Keys.Control)) {
                CellRangePaste();
                e.Handled = true;
            }
        }

        private void CellRangeDelete() {
            // In Residence grids, only the CONTRACTOR authority may clear cells; other users get
            // no change and no message.
            if ((GridType == eGridType.Residence) && (GTI.Authorized.Authority != Common.Authorized.eEditAuthority.CONTRACTOR)) {
                return;
            }

            // Walks the whole selection from r1 to r2 and from c1 to c2, both inclusive, and
            // includes hidden rows and columns, unlike CellRangeCopy.
            CellRange cr = this.Selection;
            for (int i = cr.r1; i <= cr.r2; i++) {
                // A whole row is skipped when it is read-only, when it carries a row DataMap or
                // ComboList, or whenever the grid is Timer or Lift1, so Delete changes no cell in
                // those two grid types.
                if (Rows[i].AllowEditing == false) {
                    continue;
                } else if ((Rows[i].DataMap != null && Rows[i].DataMap.Count > 0) ||
                    (Rows[i].ComboList != null && Rows[i].ComboList.Length > 0)) { 
                    continue; 
                } else if ((GridType == eGridType.Timer)||(GridType == eGridType.Lift1)){ 
                     continue; 
                }
                for (int j = cr.c1; j <= cr.c2; j++) {
                    // Within a row, read-only columns are skipped. Mapped or list columns are
                    // reset only in Residence and AccCode grids and are untouched otherwise. Bool
                    // columns become false, and everything else becomes an empty string.
                    if (Cols[j].AllowEditing == false) {
                        continue;
                    } else if ((Cols[j].DataMap != null && Cols[j].DataMap.Count > 0) ||
                        (Cols[j].ComboList != null && Cols[j].ComboList.Length > 0)) {
                        if ((GridType == eGridType.Residence) || (GridType == eGridType.AccCode)) {
                            // Writes key 0, so the cell then shows whatever entry its DataMap or
                            // ComboList gives for 0.
                            SetData(i, j, 0);
                        }
                    } else if (Cols[j].DataType == typeof(bool)) {
                        this[i, j] = false;
                    } else {
                        this[i, j] = String.Empty;
                    }
                }
            }
        }

        private void CellRangeCopy() {
            try {
                // Builds tab-separated text from the visible cells of the selection and ends every
                // row with a newline. For example, a two-by-two selection showing A, B over C, D
                // yields "A\tB\nC\tD\n".
                CellRange cr = this.Selection;
                string str = "";
                //copy transaction
                for (int i = cr.r1; i <= cr.r2; i++) {
                    if (Rows[i].Visible == false) {
                        continue;
                    }
                    for (int j = cr.c1; j <= cr.c2; j++) {
                        if (Cols[j].Visible == false) {
                            continue;
                        }
                        // DataDisplay copies the text the cell shows, so mapped cells copy their
                        // display value, which is the form CellRangePaste matches against DataMap
                        // entries.
                        str += Convert.ToString(this.GetCellRange(i, j).DataDisplay);
                        if (j != cr.c2) {
                            str += "\t";
                        }
                    }
                    str += "\n";
                }
                Clipboard.SetDataObject(str);
            } catch (Exception er) {
                throw er;
            }
        }
        private void CellRangePaste() {
            if ((GridType == eGridType.Residence) && (GTI.Authorized.Authority != Common.Authorized.eEditAuthority.CONTRACTOR)) {
                return;
            }

            try {
                CellRange cr = this.Selection;
                // Only the top-left corner of the selection is used, and the size of the pasted
                // block sets the target area. For example, 2 rows by 3 columns pasted with the
                // cursor at row 3, column 2 target rows 3-4 and columns 2-4, whatever else was
                // selected.
                int R1 = cr.r1;
                int C1 = cr.c1;
                int R2 = cr.r2;
                int C2 = cr.c2;
                int num_Col = 0;
                int num_Row = 0;
                String[][] pasteData = GetPasteData();
                num_Row = pasteData.Length;
                // num_Col takes the widest pasted row, because rows split on tabs can differ in
                // length.
                for (int i = 0; i < pasteData.Length; i++) {
                    if (pasteData[i].Length > num_Col) {
                        num_Col = pasteData[i].Length;
                    }
                }
                // An empty clipboard or non-text content gives zero rows and ends the paste
                // without changing anything.
                if (num_Row == 0) {
                    return;
                }

                R2 = R1 + num_Row - 1;
                C2 = C1 + num_Col - 1;
                // The target area is clipped to the grid's last row and column, and source cells
                // beyond the edge are dropped. For example, with 6 columns, pasting 4 columns at
                // column 4 gives C2 = 7, which is clipped to 5.
                if (R2 >= Rows.Count) {
                    R2 = Rows.Count - 1;
                }
                if (C2 >= Cols.Count) {
                    C2 = Cols.Count - 1;
                }

                // Resets the shared confirm state so this paste asks each question at most once
                // and starts from an assumed Yes; grid_ValidateEdit does the same reset.
                IsShowPasteCharaCheckConfirm = false;
                IsShowPasteLengthCheckConfirm = false;
                IsPasteCharaChecked = true;
                IsPasteLengthChecked = true;

                string tmpResult = string.Empty;
                int intVal;
                int tmpR1 = R1;
                int tmpC1 = C1;
                // i and j index the pasted text, while tmpR1 + i and tmpC1 + j are grid positions.
                // Read-only or hidden rows and columns are skipped without shifting the data, so
                // the value aimed at a skipped cell is lost rather than moved to the next cell.
                for (int i = 0; i < pasteData.Length && tmpR1 + i <= R2; i++) {
                    if (Rows[tmpR1 + i].AllowEditing == false) {
                        continue;
                    }else if (Rows[tmpR1 + i].Visible == false){
                        continue;
                    }
                    for (int j = 0; j < pasteData[i].Length && tmpC1 + j <= C2; j++) {
                        if (Cols[tmpC1 + j].AllowEditing == false) {
                            continue;
                        } else if (Cols[tmpC1 + j].Visible == false) {
                            continue;
                        }

                        string val;
                        // Tests run in a fixed order and the first match finishes the cell: row
                        // DataMap, column DataMap, row ComboList, column ComboList, bool column,
                        // then the GridType branch.
                        if ((Rows[tmpR1 + i].DataMap != null) && (Rows[tmpR1 + i].DataMap.Count > 0)) {
                            // A mapped cell accepts only text equal to one of the map's display
                            // values and stores the matching key, not the text; a value with no
                            // match leaves the cell unchanged.
                            foreach (int itemKey in Rows[tmpR1 + i].DataMap.Keys) {
                                val = Rows[tmpR1 + i].DataMap[itemKey].ToString();
                                if (val.Equals(pasteData[i][j])) {
                                    SetData(tmpR1 + i, tmpC1 + j, itemKey);
                                    break;
                                }
                            }
                            // The row-map cell is finished whether or not a key matched. The next
                            // test ignores column maps in Terminal_Entrance, Terminal_Guard,
                            // Message, NetWork and Schedule grids, so those cells go on to their
                            // GridType branch.
                            continue;
                        }
                        //端末情報はデータマップを使用する
                        if ((GridType != eGridType.Terminal_Entrance) && (GridType != eGridType.Terminal_Guard) && (GridType != eGridType.Message)
                            && (GridType != eGridType.NetWork) && (GridType != eGridType.Schedule) && (Cols[tmpC1 + j].DataMap != null) && (Cols[tmpC1 + j].DataMap.Count > 0)) {
                            foreach (int itemKey in Cols[tmpC1 + j].DataMap.Keys) {
                                // Column map values are cast to string, so these maps are expected
                                // to hold strings, whereas row map values go through ToString.
                                val = (string)Cols[tmpC1 + j].DataMap[itemKey];
                                if (val.Equals(pasteData[i][j])) {
                                    SetData(tmpR1 + i, tmpC1 + j, itemKey);
                                    break;
                                }
                            }
                            continue;
                        }
                        if ((Rows[tmpR1 + i].ComboList != null) && (Rows[tmpR1 + i].ComboList.Length > 0)) {
                            string comboVal = Rows[tmpR1 + i].ComboList;
                            // ComboList is one string, so Contains is a substring test: any pasted
                            // text found anywhere inside the list string is stored as typed.
                            if (comboVal.Contains(pasteData[i][j])) {
                                SetData(tmpR1 + i, tmpC1 + j, pasteData[i][j]);
                            }
                            continue;
                        }
                        //端末情報はコンボリストを使用する
                        if ((GridType != eGridType.Terminal_Entrance) && (GridType != eGridType.Terminal_Guard) && (GridType != eGridType.Message)
                            && (GridType != eGridType.NetWork) && (GridType != eGridType.Schedule) && (Cols[tmpC1 + j].ComboList != null) && (Cols[tmpC1 + j].ComboList.Length > 0)) {
                            string comboVal = Cols[tmpC1 + j].ComboList;
                            if (comboVal.Contains(pasteData[i][j])) {
                                SetData(tmpR1 + i, tmpC1 + j, pasteData[i][j]);
                            }
                            continue;
                        }
                        // A bool column accepts only TRUE or FALSE in any letter case and stores
                        // it upper-cased, so "true" becomes "TRUE"; any other text leaves the
                        // checkbox alone.
                        if (Cols[tmpC1 + j].DataType == typeof(bool)) {
                            //false/trueのみを設定
                            if (string.Compare(pasteData[i][j], CHECKBOX_ON, true) == 0 ||
                                string.Compare(pasteData[i][j], CHECKBOX_OFF, true) == 0) {
                                SetData(tmpR1 + i, tmpC1 + j, pasteData[i][j].ToUpper());
                            }
                            continue;
                        }

                        // UserCode accepts pasted text only in value columns 2 and 5 and only in
                        // rows 2 to 5; every other UserCode cell ignores it.
                        if (GridType == eGridType.UserCode) {
                            //利用者コード番号PIN
                            if (((tmpC1 + j) == COL1_TARGET1_ITEM) || ((tmpC1 + j) == COL1_TARGET2_ITEM)) {
                                if ((tmpR1 + i) == 2) {
                                    //管理者
                                    bool ret = false;
                                    // Row 2's character rule depends on the signed-in authority:
                                    // CONTRACTOR uses the contractor PIN set and every other
                                    // authority the manager set, and both are limited to 5
                                    // characters.
                                    if (GTI.Authorized.Authority != Common.Authorized.eEditAuthority.CONTRACTOR) {
                                        ret = this.CheckChara(pasteData[i][j], eInputType.ManagerPINCode, out tmpResult);
                                    } else {
                                        ret = this.CheckChara(pasteData[i][j], eInputType.ContractorPINCode, out tmpResult);
                                    }
                                    // CheckLength runs only when CheckChara returned true, and
                                    // both write into tmpResult, so the stored value is the
                                    // filtered and then truncated text. For example, a
                                    // six-character PIN accepted at the length dialog is stored as
                                    // its first five characters.
                                    if (ret && this.CheckLength(tmpResult, LENGTH_PIN_CODE, out tmpResult)) {
                                        SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                    }
                                } else if ((tmpR1 + i) == 4) {
                                    //管理者パスコード
                                    if (this.CheckChara(pasteData[i][j], eInputType.ManagerPINCode, out tmpResult) 
                                        && this.CheckLength(tmpResult, LENGTH_PIN_CODE, out tmpResult)) {
                                        SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                    }
                                } else if (((tmpR1 + i) == 3) || ((tmpR1 + i) == 5)) {
                                    //基準NFCID,鍵用カードNFCID
                                    if (this.CheckChara(pasteData[i][j], eInputType.NfcId, out tmpResult) 
                                        && this.CheckLength(tmpResult, LENGTH_NFCID, out tmpResult)) {
                                        SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                    }
                                }
                            }
                        } else if (GridType == eGridType.AccCode) {
                            //キー用カードNFCID
                            if (Cols[tmpC1 + j].Name.Equals(COLNAME_ACC_CODE)) {
                                // AccCode columns are recognized by Name rather than position:
                                // AccCode gets the NFCID rule with 20 characters, and AccNote gets
                                // the greeting-message characters with 16.
                                if (this.CheckChara(pasteData[i][j], eInputType.NfcId, out tmpResult) 
                                    && this.CheckLength(tmpResult, LENGTH_NFCID, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                                //キー用メモ
                            } else if (Cols[tmpC1 + j].Name.Equals(COLNAME_ACC_NOTE)) {
                                if (this.CheckChara(pasteData[i][j], eInputType.GreetingMessage, out tmpResult) 
                                    && this.CheckLength(tmpResult, LENGTH_ACC_NOTE, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                            }
                        } else if (GridType == eGridType.Residence) {
                            //部屋情報
                            if (Cols[tmpC1 + j].Name.Equals(COLNAME_NUMERIC)) {
                                // A numeric column takes only text that int.TryParse accepts and
                                // stores the parsed int, so " 12" is stored as 12, while "1.5" or
                                // an empty cell is ignored.
                                if (int.TryParse(pasteData[i][j], out intVal)) {
                                    SetData(tmpR1 + i, tmpC1 + j, intVal);
                                }
                                //部屋番号
                            } else if (Cols[tmpC1 + j].Name.Equals(COLNAME_ROOMNO)) {
                                if (this.CheckChara(pasteData[i][j], eInputType.RoomNo, out tmpResult) 
                                    && this.CheckLength(tmpResult, LENGTH_ROOMNO, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                                //部屋名
                            } else if (Cols[tmpC1 + j].Name.Equals(COLNAME_RESIDNAME)) {
                                if (this.CheckChara(pasteData[i][j], eInputType.RoomName, out tmpResult) 
                                    && this.CheckLength(tmpResult, LENGTH_RESIDNAME, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                                //リンクID
                            } else if (Cols[tmpC1 + j].Name.Equals(COLNAME_RESID_LINK)) {
                                if (this.CheckChara(pasteData[i][j], eInputType.LinkDisp, out tmpResult) 
                                    && this.CheckLength(tmpResult, LENGTH_LINK_ID, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                            }
                        } else if (GridType == eGridType.Message) {
                            // Message accepts text only in row 2 of value columns 2 and 5,
                            // filtered to greeting-message characters and cut to 160.
                            if ((tmpR1 + i == 2) && ((tmpC1 + j == 2) || (tmpC1 + j == 5))) {
                                //メッセージ
                                if (this.CheckChara(pasteData[i][j], eInputType.GreetingMessage, out tmpResult) 
                                    && this.CheckLength(tmpResult, LENGTH_MESSAGE, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                            }
                        } else if (GridType == eGridType.Timer) {
                            // Timer and Lift1 accept an integer in any cell that reaches this
                            // point and store it as int; text that is not a number is ignored.
                            if (int.TryParse(pasteData[i][j], out intVal)) {
                                SetData(tmpR1 + i, tmpC1 + j, intVal);
                            }
                        } else if (GridType == eGridType.Lift1) {
                            if (int.TryParse(pasteData[i][j], out intVal)) {
                                SetData(tmpR1 + i, tmpC1 + j, intVal);
                            }
                        } else if (GridType == eGridType.Lift2) {
                            // Lift2 also accepts an empty cell: TryParse fails and leaves intVal
                            // at 0, so an empty pasted value stores 0.
                            if (int.TryParse(pasteData[i][j], out intVal) || string.IsNullOrEmpty(pasteData[i][j])) {
                                SetData(tmpR1 + i, tmpC1 + j, intVal);
                            }
                        } else if (GridType == eGridType.Terminal_Entrance) {
                            // Only row 13 takes pasted values: an integer is stored as int, empty
                            // text clears the cell, and anything else is ignored.
                            if (tmpR1+i == 13) {
                                if (int.TryParse(pasteData[i][j], out intVal)) {
                                    SetData(tmpR1 + i, tmpC1 + j, intVal);
                                } else if (string.IsNullOrEmpty(pasteData[i][j])) {
                                    SetData(tmpR1 + i, tmpC1 + j, pasteData[i][j]);
                                }
                            }
                            
                        } else if (GridType == eGridType.Building) {
                            //新住所DB対応 ↓

                            //項目名称の長さが統一されていないため、項目名称で判別した。
                            //部屋情報
                            if (Cols[tmpC1 + j].Name.Equals(COLNAME_NUMERIC)) {
                                if (int.TryParse(pasteData[i][j], out intVal)) {
                                    // Unlike Residence, a Building numeric cell keeps the pasted
                                    // text once it parses, not the int.
                                    SetData(tmpR1 + i, tmpC1 + j, pasteData[i][j]);
                                }
                                //部屋番号
                            } else if (Cols[tmpC1 + j].Name.Equals(COLNAME_ROOMNO)) {
                                // The RoomNo-named column in Building grids uses the room-number
                                // characters but the 4-character LENGTH_BUILDNO limit, so "12345"
                                // is cut to "1234" once the length dialog is answered Yes.
                                if (this.CheckChara(pasteData[i][j], eInputType.RoomNo, out tmpResult)
                                    && this.CheckLength(tmpResult, LENGTH_BUILDNO, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                                //部屋名
                            } else if (Cols[tmpC1 + j].Name.Equals(COLNAME_RESIDNAME)) {
                                if (this.CheckChara(pasteData[i][j], eInputType.RoomName, out tmpResult)
                                    && this.CheckLength(tmpResult, LENGTH_RESIDNAME, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                                //IPアドレス
                            } else if (Cols[tmpC1 + j].Name.Equals(COLNAME_IPADDR)) {
                                if (this.CheckChara(pasteData[i][j], eInputType.IPAddress, out tmpResult)
                                    && this.CheckLength(tmpResult, LENGTH_IPADDR, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                            }
                        //新住所DB対応 ↑

                        //玄関子機
                        } else if ((GridType == eGridType.Entrance) || (GridType == eGridType.GuardInfo)) {
                            //部屋情報
                            if (Cols[tmpC1 + j].Name.Equals(COLNAME_NUMERIC)) {                       
                                // Entrance and GuardInfo numeric cells accept an integer or empty
                                // text and store the text unchanged.
                                if (int.TryParse(pasteData[i][j], out intVal) || string.IsNullOrEmpty(pasteData[i][j])) {
                                    SetData(tmpR1 + i, tmpC1 + j, pasteData[i][j]);
                                }
                                //部屋番号
                            } else if (Cols[tmpC1 + j].Name.Equals(COLNAME_ROOMNO)) {
                                if (this.CheckChara(pasteData[i][j], eInputType.RoomNo, out tmpResult) 
                                    && this.CheckLength(tmpResult, LENGTH_ROOMNO, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                                //部屋名
                            } else if (Cols[tmpC1 + j].Name.Equals(COLNAME_RESIDNAME)) {
                                if (this.CheckChara(pasteData[i][j], eInputType.RoomName, out tmpResult) 
                                    && this.CheckLength(tmpResult, LENGTH_RESIDNAME, out tmpResult)) {
                                    SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                }
                            }
                        } else if (GridType == eGridType.NetWork) {
                            // NetWork rows are fixed by index in value columns 2 and 5: row 2 is
                            // the site name; rows 4 and 6-8 are IP addresses; row 9 is the NTP
                            // server; row 18 is the password; and row 10 (the value of
                            // COL3_COLS_COUNT) plus rows 14-17 are integers. Other rows ignore
                            // pasted text.
                            if ((tmpC1 + j == COL1_TARGET1_ITEM) || (tmpC1 + j == COL1_TARGET2_ITEM)) {
                                if (tmpR1 + i == 2) {
                                    //住宅名
                                    if (this.CheckChara(pasteData[i][j], eInputType.SiteName, out tmpResult) && 
                                        this.CheckLength(tmpResult, LENGTH_SITENAME, out tmpResult)) {
                                        SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                    }
                                    //IPアドレス
                                } else if ((tmpR1 + i == 4) || ((tmpR1 + i >= 6) && (tmpR1 + i <= 8))) {
                                    if (this.CheckChara(pasteData[i][j], eInputType.IPAddress, out tmpResult) && 
                                        this.CheckLength(tmpResult, LENGTH_IPADDR, out tmpResult)) {
                                        SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                    }
                                //NtpServer
                                } else if (tmpR1 + i == 9) {
                                    if (this.CheckChara(pasteData[i][j], eInputType.NtpServer, out tmpResult) && 
                                        this.CheckLength(tmpResult, LENGTH_NTPSERVER, out tmpResult)) {
                                        SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                    }
                                //パスワード
                                } else if (tmpR1 + i == 18) {
                                    if (this.CheckChara(pasteData[i][j], eInputType.Password, out tmpResult) && 
                                        this.CheckLength(tmpResult, LENGTH_PASSWORD, out tmpResult)) {
                                        SetData(tmpR1 + i, tmpC1 + j, tmpResult);
                                    }
                                //数値入力欄
                                } else if ((tmpR1 + i == COL3_COLS_COUNT) || ((tmpR1 + i >= 14) && (tmpR1 + i <= 17))) {
                                    if (int.TryParse(pasteData[i][j], out intVal)) {
                                        SetData(tmpR1 + i, tmpC1 + j, intVal);
                                    }
                                }
                            }
                        } else if (GridType == eGridType.Schedule) {
                            // Schedule accepts text that DateTime.TryParse understands under the
                            // current culture in rows 3, 4, 6 and 7 and stores only its 24-hour
                            // time, so "9:05" becomes "09:05" and any date part is dropped.
                            if (((tmpR1 + i == 3) || (tmpR1 + i == 4) || (tmpR1 + i == 6) || (tmpR1 + i == 7)) && DateTime.TryParse(pasteData[i][j], out DateTime dateVal)) {
                                SetData(tmpR1 + i, tmpC1 + j, dateVal.ToString("HH:mm"));
                            }
                        } else {
                            // The remaining grid types, Default, Language, AccCodeFigure and
                            // Terminal_Guard, store the pasted text as it is.
                            SetData(tmpR1 + i, tmpC1 + j, pasteData[i][j]);
                        }
                    }
                }
                // Selects the clipped target area so the user sees the whole region the paste
                // covered, including cells that were skipped.
                Select(R1, C1, R2, C2, true);
            } catch (Exception er) {
                throw er;
            }
        }

        /// <summary>
        /// Splits clipboard text into rows on newlines and into cells on tabs. For example,
        /// "a\tb\r\nc\r\n" loses its trailing line break and its \r, giving "a\tb\nc" and the rows
        /// {"a","b"} and {"c"}. Rows may hold different cell counts, and a missing data object or
        /// non-text content gives an empty array.
        /// </summary>
        private string[][] GetPasteData() {
            IDataObject dataObject = Clipboard.GetDataObject();
            if (dataObject == null) {
                return new string[0][];
            }
            string clipboardtext = (string)dataObject.GetData(DataFormats.UnicodeText);
            if (clipboardtext == null) {
                return new string[0][];
            }
            //最後の改行コードを取る　EX:\r\n\r\n→\r\n
            clipboardtext = Regex.Replace(clipboardtext, "[\r\n]+$", "");
            // Removing \r after the trim turns Windows line ends into plain \n, so one Split
            // handles both styles.
            clipboardtext = clipboardtext.Replace("\r", "");
            string[] s1 = clipboardtext.Split('\n');
            // After the trim, the last element is empty only when the whole text was empty or only
            // line breaks, so such a clipboard becomes zero rows.
            if (string.IsNullOrEmpty(s1[s1.Length - 1])) {
                Array.Resize(ref s1, s1.Length - 1);
            }
            string[][] pasteData = new string[s1.Length][];
            for (int i = 0; i < pasteData.Length; i++) {
                pasteData[i] = s1[i].Split('\t');
            }
            return pasteData;
        }

        /// <summary>入力文字チェック
        /// <para>入力文字をチェックし、入力禁止文字と判定された場合は入力文字を除外する。</para>
        /// </summary>
        /// <param name="sPasteData">入力文字列</param>
        /// <param name="inputType">入力種別</param>
        /// <param name="sTmpData">除外した文字列</param>
        /// <returns></returns>
        private bool CheckChara(string sPasteData, eInputType inputType, out string sTmpData) {
            // Builds sTmpData from the characters CommonFunc.CheckChar accepts and drops the rest.
            // The first rejected character in an operation shows the illegal-character dialog;
            // answering No stops the scan, so only characters accepted before that point are kept.
            // Returns true when nothing was removed, otherwise the remembered answer. For example,
            // if one character of a five-character string is rejected and the user answered Yes,
            // four remain, the lengths differ, and the result is true.
            sTmpData = string.Empty;
            char checkChr;
            
            foreach (char chr in sPasteData) {
                checkChr = chr;

                if (!CommonFunc.CheckChar(checkChr, inputType)) {
                    // Once the dialog has been shown in this operation, later rejected characters
                    // are dropped silently and the earlier answer stands.
                    if (!this.IsShowPasteCharaCheckConfirm) {
                        this.IsShowPasteCharaCheckConfirm = true;
                        if (W08_Confirm.Show(GTI.LangFile.RESIDENCE_ILLEGALCHAR) != DialogResult.Yes) {
                            this.IsPasteCharaChecked = false;
                            break;
                        }
                        this.IsPasteCharaChecked = true;
                    }
                } else {
                    sTmpData += checkChr;
                }
            }

            // 改行コード除去
            if (sTmpData.IndexOf('\n') > -1 || sTmpData.IndexOf('\r') > -1) {
                if (!this.IsShowPasteCharaCheckConfirm) {
                    this.IsShowPasteCharaCheckConfirm = true;
                    if (W08_Confirm.Show(GTI.LangFile.RESIDENCE_ILLEGALCHAR) != DialogResult.Yes) {
                        this.IsPasteCharaChecked = false;
                    } else {
                        this.IsPasteCharaChecked = true;
                    }
                }
                sTmpData = GTICommonFunc.RemoveNewLineCoeds(sTmpData);
            }

            if (sPasteData.Length == sTmpData.Length) {
                //不正な文字なし
                return true;
            }
            return this.IsPasteCharaChecked;

        }

        /// <summary>桁数チェック
        /// <para>入力文字の桁数をチェックし、桁数を超えていた場合、制限値で入力値を制限する。</para>
        /// </summary>
        /// <param name="sPasteData">入力文字列</param>
        /// <param name="sTmpData">制限後文字列</param>
        /// <returns></returns>
        private bool CheckLength(string sPasteData, int length, out string sTmpData) {
            // Cuts the text to its first length characters when it is longer, so "123456" with
            // length 5 becomes "12345", asking at most once per operation whether to accept the
            // cut. Text within the limit returns true untouched, while cut text returns the
            // remembered answer; in both cases sTmpData holds the resulting value.
            sTmpData = sPasteData;

            if (sPasteData.Length > length) {
                if (!this.IsShowPasteLengthCheckConfirm) {
                    this.IsShowPasteLengthCheckConfirm = true;
                    if (W08_Confirm.Show(GTI.LangFile.RESIDENCE_ILLEGALLENGTH) != DialogResult.Yes) {
                        this.IsPasteLengthChecked = false;
                    } else {
                        this.IsPasteLengthChecked = true;
                    }
                }
                sTmpData = sPasteData.Remove(length);
            } else {
                return true;
            }
            return this.IsPasteLengthChecked;
        }

        /// <summary>
        /// Checks the editor text before a cell edit is committed, using the same cell-kind order
        /// and GridType rules as CellRangePaste. Accepted text is written back to Editor.Text, so
        /// the filtered or truncated value is what the cell takes. Rejected text sets e.Cancel, and
        /// numeric cells instead swap bad text for the cell's current value.
        /// </summary>
        private void grid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e) {
            int row = e.Row;
            int col = e.Col;
            int tmpInt = 0;
            string tmpString = string.Empty;
            string editText = string.Empty;

            // Bool columns are never checked here.
            if (base.Cols[col].DataType == typeof(bool)) {
                return;
            }

            // Resets the shared confirm state so each dialog appears at most once for this edit;
            // editText is read from the editor because the new value has not reached the cell yet.
            this.IsShowPasteCharaCheckConfirm = false;
            this.IsShowPasteLengthCheckConfirm = false;
            this.IsPasteCharaChecked = true;
            this.IsPasteLengthChecked = true;
            editText = base.Editor.Text;

            // Mapped and list cells return without checks, with the same GridType exceptions for
            // column maps and lists as in CellRangePaste.
            if (base.Rows[row].DataMap != null && base.Rows[row].DataMap.Count > 0) {
                return;
            }
            //端末情報はデータマップを使用する
            if ((GridType != eGridType.Terminal_Entrance) && (GridType != eGridType.Terminal_Guard) && (GridType != eGridType.Message) 
                && (GridType != eGridType.NetWork) && (GridType != eGridType.Schedule) && ((base.Cols[col].DataMap != null) && (base.Cols[col].DataMap.Count > 0))) {
                return;
            }
            if ((base.Rows[row].ComboList != null) && (base.Rows[row].ComboList.Length > 0)) {
                return;
            }
            //端末情報はコンボリストを使用する
            if ((GridType != eGridType.Terminal_Entrance) && (GridType != eGridType.Terminal_Guard) && (GridType != eGridType.Message)
                && (GridType != eGridType.NetWork) && (GridType != eGridType.Schedule) && ((base.Cols[col].ComboList != null) && (base.Cols[col].ComboList.Length > 0))) {
                return;
            }

            if (GridType == eGridType.UserCode) {
                // Uses the same rows, columns and authority switch as the UserCode paste branch,
                // but a failure cancels the edit instead of leaving the cell alone.
                if ((col == COL1_TARGET1_ITEM) || (col == COL1_TARGET2_ITEM)) {
                    if (row == 2) {
                        bool ret = false;
                        if (GTI.Authorized.Authority != Common.Authorized.eEditAuthority.CONTRACTOR) {
                            ret = CheckChara(editText, eInputType.ManagerPINCode, out tmpString);
                        } else {
                            ret = CheckChara(editText, eInputType.ContractorPINCode, out tmpString);
                        }
                        if (ret && CheckLength(tmpString, LENGTH_PIN_CODE, out tmpString)) {
                            base.Editor.Text = tmpString;
                        } else {
                            e.Cancel = true;
                        }

                    } else if (row == 4) {
                        if (CheckChara(editText, eInputType.ManagerPINCode, out tmpString) && CheckLength(tmpString, LENGTH_PIN_CODE, out tmpString)) {
                            base.Editor.Text = tmpString;
                        } else {
                            e.Cancel = true;
                        }
                    } else if ((row == 3) || (row == 5)) {
                        if (CheckChara(editText, eInputType.NfcId, out tmpString) && CheckLength(tmpString, LENGTH_NFCID, out tmpString)) {
                            base.Editor.Text = tmpString;
                        } else {
                            e.Cancel = true;
                        }
                    }
                }
            } else if (GridType == eGridType.AccCode) {
                if (base.Cols[col].Name.Equals(COLNAME_ACC_CODE)) {
                    if (CheckChara(editText, eInputType.NfcId, out tmpString) && CheckLength(tmpString, LENGTH_NFCID, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;
                    }
                } else if (base.Cols[col].Name.Equals(COLNAME_ACC_NOTE)) {
                    if (CheckChara(editText, eInputType.GreetingMessage, out tmpString) && CheckLength(tmpString, LENGTH_ACC_NOTE, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;
                    }
                }
            } else if (GridType == eGridType.Residence) {
                //数値カラムは数値しか入力できないようする。
                if (base.Cols[col].Name.Equals(COLNAME_NUMERIC)) {                        //数値入力欄
                    // A parsing value is kept and empty text is let through; any other text is
                    // replaced by the cell's current value, so that edit leaves the cell
                    // unchanged.
                    if (int.TryParse(editText, out tmpInt)) {                             //数値チェック
                        base.Editor.Text = editText;
                    } else {
                        //セルに直前の値を張り付ける。
                        if (!string.IsNullOrEmpty(editText)) {
                            base.Editor.Text = base[e.Row, e.Col].ToString();
                        }
                    }
                } else if (base.Cols[col].Name.Equals(COLNAME_ROOMNO)) {          //部屋番号
                    if (CheckChara(editText, eInputType.RoomNo, out tmpString) && CheckLength(tmpString, LENGTH_ROOMNO, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;  //不正な文字があるためキャンセルする。
                    }
                } else if (base.Cols[col].Name.Equals(COLNAME_RESIDNAME)) {       //部屋名
                    if (CheckChara(editText, eInputType.RoomName, out tmpString) && CheckLength(tmpString, LENGTH_RESIDNAME, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;  //不正な文字があるためキャンセルする。
                    }
                } else if (base.Cols[col].Name.Equals(COLNAME_RESID_LINK)) {      //リンクID
                    if (CheckChara(editText, eInputType.LinkDisp, out tmpString) && CheckLength(tmpString, LENGTH_LINK_ID, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;  //不正な文字があるためキャンセルする。
                    }
                }
            }else if (GridType == eGridType.Terminal_Entrance) {
                // Row 13 follows the same rule as the Residence numeric cells: keep a number,
                // allow empty text, or restore the old value.
                if (row == 13) {                                               //許容到着遅れ時間
                    if (int.TryParse(editText, out tmpInt)) {                       //数値チェック
                        base.Editor.Text = editText;
                    } else {
                        //セルに直前の値を張り付ける。
                        if (!string.IsNullOrEmpty(editText)) {
                            base.Editor.Text = base[e.Row, e.Col].ToString();
                        }
                    }
                }
            }else if (GridType == eGridType.Timer) {                            //起動タイマ（分）
                // Timer restores the old value for any text that is not a number, empty text
                // included, so a timer cell cannot be cleared by editing.
                if (!int.TryParse(editText, out tmpInt)) {                      //数値チェック
                    //入力セルに直前の値を入れる
                    base.Editor.Text = base[e.Row, e.Col].ToString();
                } else {
                    base.Editor.Text = editText;
                }
            } else if (GridType == eGridType.Message) {                         //挨拶メッセージ
                if ((row == 2) && ((col == COL1_TARGET1_ITEM) || (col == COL1_TARGET2_ITEM))) {
                    //メッセージ
                    if (CheckChara(editText, eInputType.GreetingMessage, out tmpString) && CheckLength(tmpString, LENGTH_MESSAGE, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;  //不正な文字があるためキャンセルする。
                    }
                }
            } else if (GridType == eGridType.Lift1) {
                // Lift1 likewise restores the old value when the text is empty.
                if (!string.IsNullOrEmpty(editText)) {
                    if (!int.TryParse(editText, out tmpInt)) {                      //数値チェック
                        //入力セルに直前の値を入れる
                        base.Editor.Text = base[e.Row, e.Col].ToString();
                    } else {
                        //セルに張り付ける。
                        base.Editor.Text = editText;
                    }
                } else {
                    base.Editor.Text = base[e.Row, e.Col].ToString();
                }
            } else if (GridType == eGridType.Lift2) {
                // Lift2 normalises a number through int, so "007" becomes "7"; empty text clears
                // the cell, and anything else restores the old value.
                if (int.TryParse(editText, out tmpInt)) {
                    base.Editor.Text = tmpInt.ToString();
                } else if (!string.IsNullOrEmpty(editText)) {
                    base.Editor.Text = base[e.Row, e.Col].ToString();
                }
            } else if (GridType == eGridType.Building) {
                //新住所DB対応 ↓

                //項目名称の長さが統一されていないため、項目名称で判別した。
                //部屋情報
                if (base.Cols[col].Name.Equals(COLNAME_NUMERIC)) {                        //数値入力欄
                    // Building numeric text is normalised through int like Lift2, while Residence,
                    // Entrance and GuardInfo keep the typed digits unchanged.
                    if (int.TryParse(editText, out tmpInt)) {                             //数値チェック
                        base.Editor.Text = tmpInt.ToString();
                    } else {
                        //セルに直前の値を張り付ける。
                        if (!string.IsNullOrEmpty(editText)) {
                            base.Editor.Text = base[e.Row, e.Col].ToString();
                        }
                    }
                    //棟番号
                } else if (base.Cols[col].Name.Equals(COLNAME_ROOMNO)) {
                    // Uses the 4-character LENGTH_BUILDNO limit with room-number characters,
                    // matching the Building paste branch.
                    if (CheckChara(editText, eInputType.RoomNo, out tmpString) && CheckLength(tmpString, LENGTH_BUILDNO, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;  //不正な文字があるためキャンセルする。
                    }
                    } else if (base.Cols[col].Name.Equals(COLNAME_RESIDNAME)) {       //部屋名
                    //部屋名
                    if (CheckChara(editText, eInputType.RoomName, out tmpString) && CheckLength(tmpString, LENGTH_RESIDNAME, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;  //不正な文字があるためキャンセルする。
                    }
                } else if (base.Cols[col].Name.Equals(COLNAME_IPADDR)) {        //IPアドレス
                    if (CheckChara(editText, eInputType.IPAddress, out tmpString) && CheckLength(tmpString, LENGTH_IPADDR, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;  //不正な文字があるためキャンセルする。
                    }
                }
            //新住所DB対応 ↑

            //玄関子機
            } else if ((GridType == eGridType.Entrance) || (GridType == eGridType.GuardInfo)) {
                //部屋情報
                if (base.Cols[col].Name.Equals(COLNAME_NUMERIC)) {                        //数値入力欄
                    if (int.TryParse(editText, out tmpInt)) {                             //数値チェック
                        base.Editor.Text = editText;
                    } else {
                        //セルに直前の値を張り付ける。
                        if (!string.IsNullOrEmpty(editText)) {
                            base.Editor.Text = base[e.Row, e.Col].ToString();
                        }
                    }
                    //部屋番号
                } else if (base.Cols[col].Name.Equals(COLNAME_ROOMNO)) {
                    if (CheckChara(editText, eInputType.RoomNo, out tmpString) && CheckLength(tmpString, LENGTH_ROOMNO, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;  //不正な文字があるためキャンセルする。
                    }
                } else if (base.Cols[col].Name.Equals(COLNAME_RESIDNAME)) {       //部屋名
                    //部屋名
                    if (CheckChara(editText, eInputType.RoomName, out tmpString) && CheckLength(tmpString, LENGTH_RESIDNAME, out tmpString)) {
                        base.Editor.Text = tmpString;
                    } else {
                        e.Cancel = true;  //不正な文字があるためキャンセルする。
                    }
                }
            } else if (GridType == eGridType.NetWork) {
            	// NetWork uses the same row map as its paste branch; number rows restore the old
            	// value for any text that is not a number, empty text included.
            	if ((col == COL1_TARGET1_ITEM) || (col == COL1_TARGET2_ITEM)) {
                    if (row == 2) {                     //住宅名
                        if (CheckChara(editText, eInputType.SiteName, out tmpString) && CheckLength(tmpString, LENGTH_SITENAME, out tmpString)) {
                            base.Editor.Text = tmpString;
                        } else {
                            e.Cancel = true;    //不正な文字があるためキャンセルする。
                        }
                    } else if ((row == 4) || ((row >= 6) && (row <= 8))) {            //iPAddress 
                        if (CheckChara(editText, eInputType.IPAddress, out tmpString) && CheckLength(tmpString, LENGTH_IPADDR, out tmpString)) {
                            base.Editor.Text = tmpString;
                        } else {
                            e.Cancel = true;    //不正な文字があるためキャンセルする。
                        }
                    } else if (row == 9) {            //NtpServer
                        if (CheckChara(editText, eInputType.NtpServer, out tmpString) && CheckLength(tmpString, LENGTH_NTPSERVER, out tmpString)) {
                            base.Editor.Text = tmpString;
                        }
                        else {
                            e.Cancel = true;    //不正な文字があるためキャンセルする。
                        }
                    } else if (row == 18) {            //パスワード
                        if (CheckChara(editText, eInputType.Password, out tmpString) && CheckLength(tmpString, LENGTH_PASSWORD, out tmpString)) {
                            base.Editor.Text = tmpString;
                        }
                        else {
                            e.Cancel = true;    //不正な文字があるためキャンセルする。
                        }
                    } else if ((row == COL3_COLS_COUNT) || ((row >= 14) && (row <= 17))) { //数値入力欄
                        if (int.TryParse(editText, out tmpInt)) {                       //数値チェック
                            base.Editor.Text = editText;
                        } else {
                            //セルに直前の値を張り付ける。
                            base.Editor.Text = base[e.Row, e.Col].ToString();
                        }
                    }
            	}
            } else if (GridType == eGridType.Schedule) {
                // Schedule rows 3, 4, 6 and 7 take parsed times reformatted as HH:mm, so "9:05"
                // becomes "09:05"; anything else, empty text included, restores the old value, and
                // other Schedule rows are not checked.
                if ((row == 3) || (row == 4) || (row == 6) || (row == 7)) {
                    if (DateTime.TryParse(editText, out DateTime dateVal)) {
                        base.Editor.Text = dateVal.ToString("HH:mm");
                    } else {
                        //セルに直前の値を張り付ける。
                        base.Editor.Text = base[e.Row, e.Col].ToString();
                    }
                }
            }
        }
        #endregion
    }
}
