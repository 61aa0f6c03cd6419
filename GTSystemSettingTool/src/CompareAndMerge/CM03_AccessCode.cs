/*
 * Shows two units' access-code settings side by side for comparing and merging: one small grid
 * holds each unit's PIN digit count, and a 500-row grid holds each unit's access-code entries.
 * Each time the control becomes visible, UpDataGridAndProgress rebuilds both grids with
 * InitializeGrid and fills them from CM.Target1 and CM.Target2 with RefreshDispData. Edits raise
 * CellChanged, which recolours differences, sets a per-row undo flag and marks that side as being
 * edited. The fix button runs DataValidated, then SetUnitData writes the grids back into the
 * compare data, and the display and undo state are rebuilt. IsDataLoad is shared state: while it
 * is true, the CellChanged handlers ignore the changes the code itself makes.
 */
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool.CompareAndMerge
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class CM03_AccessCode : CM00_SettingWindowBase
    {
        #region 定数

        /// <summary> 列幅(暗証番号桁数) </summary>
        private const int COL_WIDHT = 146;

        /// <summary> ROW初期数  (暗証番号桁数) </summary>
        private const int ROW_DEFAULT_COUNT_FIGURE = 3;

        /// <summary> INDEX(暗証番号桁数行) </summary>
        private const int ROW_ITEM_1 = 2;

        /// <summary> COL初期数（電気錠暗証番号) </summary>
        private const int COL_DEFAULT_COUNT_ACCCODE = 10;

        /// <summary> INDEX(種別対象1) </summary>
        private const int COL_TARGET1_KIND = 2;

        /// <summary> INDEX(カード・暗証番号対象1) </summary>
        private const int COL_TARGET1_ACCCODE = 3;

        /// <summary> INDEX(備考対象1) </summary>
        private const int COL_TARGET1_NOTE = 4;

        /// <summary> INDEX(対象←保存用) </summary>
        private const int COL_COPY_LEFT = 5;

        /// <summary> INDEX(保存→対象用) </summary>
        private const int COL_COPY_RIGHT = 6;

        /// <summary> INDEX(種別対象2) </summary>
        private const int COL_TARGET2_KIND = 7;

        /// <summary> INDEX(カード・暗証番号対象2) </summary>
        private const int COL_TARGET2_ACCCODE = 8;

        /// <summary> INDEX(備考対象2) </summary>
        private const int COL_TARGET2_NOTE = 9;

        /// <summary> 最大桁数(暗証番号) </summary>
        private const int MAX_LENGHT_ACCCODE = 20;

        /// <summary> 最大桁数(備考) </summary>
        private const int MAX_LENGHT_NOTE = 16;

        /// <summary> 列幅(共通) </summary>
        private const int COL_WIDHT_KEY = 90;

        /// <summary> 列幅(種別) </summary>
        private const int COL_WIDHT_KIND = 110;

        /// <summary> 列幅(カード・暗証番号) </summary>
        private const int COL_WIDHT_ACCCODE = 145;

        /// <summary> 列幅(備考) </summary>
        private const int COL_WIDHT_NOTES = 120;
        #endregion

        #region メンバー変数
        /// <summary> 戻す可能フラグ ※暗証番号桁数 </summary>
        private bool IsUndo_figure { get; set; }

        /// <summary> 戻す可能フラグ ※電気錠暗証番号グリッド </summary>
        private bool[] m_IsUndo_AccCode = null;
        #endregion

        #region 初期化・表示系
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CM03_AccessCode()
        {
            // Creates the child controls and hooks Load, Click and VisibleChanged; the grid
            // contents are built later, each time the control is shown.
            InitializeComponent();
        }

        /// <summary>
        /// 言語変更
        /// </summary>
        public override void SetLanguage()
        {
            // Runs on every show, before the grids are rebuilt, so the labels follow the current
            // language file.
            this.lbl_Figure.Text = GTI.LangFile.ACCESSCODE_FIGURE;  // 暗証番号桁数
            this.lbl_AccCodeTitle.Text = GTI.LangFile.TAB_ACCCD;    // 電気錠暗証番号
            this.btnFix.Text = GTI.LangFile.BTN_FIX;                // 確定する
            // The all-copy control exposes its own label, which is set here alongside the form's
            // labels.
            this.gtcmAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;  // 全件コピー
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        protected override void InitializeGrid()
        {
            #region 暗証番号桁数
            // Three rows: the two fixed header rows plus the single data row at ROW_ITEM_1.
            this.gridAccFiguer.Rows.Count = ROW_DEFAULT_COUNT_FIGURE;
            gridAccFiguer.SetRowHeight();

            // Style設定
            this.gridAccFiguer.AddStyles();

            // 共通Style設定
            this.gridAccFiguer.SetCommonStyle();

            // ヘッダー情報
            this.gridAccFiguer.SetHeaders(GTCMBaseGrid.eHeaderType.KeySingle_Col1);

            // 列幅
            this.gridAccFiguer.Cols[1].Width = COL_WIDHT;
            this.gridAccFiguer.Cols[2].Width = COL_WIDHT;
            // Column 1 holds the key text, and columns 2 and 5 hold the first and second unit's
            // digit counts; RefreshDispData, SetUnitData and CheckDiffFigure all read those two
            // column numbers directly.
            this.gridAccFiguer.Cols[5].Width = COL_WIDHT;

            // Key行
            this.gridAccFiguer[ROW_ITEM_1, 1] = GTI.LangFile.ACCESSCODE_FIGURE;

            // コンボリスト
            this.gridAccFiguer.Rows[ROW_ITEM_1].ComboList = "4|5|6";

            // ボタンテキスト
            this.gridAccFiguer[ROW_ITEM_1, 0] = GTI.LangFile.BTN_UNDO;
            // In this grid the constants from the code grid serve as the copy-button columns:
            // column 3 copies right to left and column 4 copies left to right, matching the checks
            // in gridAccFiguer_Click.
            this.gridAccFiguer[ROW_ITEM_1, COL_TARGET1_ACCCODE] = COPY_LEFT;
            this.gridAccFiguer[ROW_ITEM_1, COL_TARGET1_NOTE] = COPY_RIGHT;

            // Index初期化
            this.gridAccFiguer.Row = -1;

            // 行数からグリッドの高さを計算
            this.gridAccFiguer.Height = ((this.gridAccFiguer.Rows.Count) * 40) - MAX_LENGHT_ACCCODE;

            // プログレス加算
            this.ProgCount += COL_DEFAULT_COUNT_ACCCODE;
            #endregion

            #region 電気錠暗証番号
            // Two fixed header rows plus 500 data rows; row i holds entry i - 2 of each unit's
            // AccCode array.
            this.gridAccessCode.Rows.Count = 502; // キー範囲スタート行 + 500件という事にしておく
            gridAccessCode.SetRowHeight();
            // プログレス加算
            this.ProgCount += COL_DEFAULT_COUNT_ACCCODE;

            // Style設定
            this.gridAccessCode.AddStyles();

            // 共通Style設定
            this.gridAccessCode.SetCommonStyle();

            // ヘッダ情報
            this.SetAccCodeHeaders();

            // Key行のKey値とStyle
            for (int i = ROW_ITEM_1, j = 1; i < this.gridAccessCode.Rows.Count; ++i, ++j)
            {
                // Fills the key column with 1-based entry numbers, so data row 2 shows 1 and row
                // 501 shows 500.
                this.gridAccessCode.SetData(i, 1, j);
            }

            // Key列の文字寄せ
            CellRange cell = this.gridAccessCode.GetCellRange(2, 1, this.gridAccessCode.Rows.Count - 1, 1);
            // Covers only the data rows (2 to 501) of the key column, so the header cells keep
            // their own alignment.
            cell.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            // プログレス加算
            this.ProgCount += COL_DEFAULT_COUNT_ACCCODE;

            // 種別
            object[] types = { GTI.LangFile.ACCESSCODE_PIN_CODE, GTI.LangFile.ACCESSCODE_NFC_ID };
            // Elsewhere in this class Kind 0 is treated as a PIN, and the PIN label is the first
            // entry in this list; both kind columns share the same list.
            CM_Common.SetCombListDataMap(this.gridAccessCode.Cols[COL_TARGET1_KIND], types, TextAlignEnum.LeftCenter);
            CM_Common.SetCombListDataMap(this.gridAccessCode.Cols[COL_TARGET2_KIND], types, TextAlignEnum.LeftCenter);

            // カード・暗証番号は折り返し設定
            for (int i = 1; i < this.gridAccessCode.Cols.Count; ++i)
            {
                // Applies to every column except column 0, the undo-button column.
                this.gridAccessCode.Cols[i].StyleNew.WordWrap = true;
            }

            // ボタンテキスト & ボタンスタイル
            for (int i = ROW_ITEM_1; i < this.gridAccessCode.Rows.Count; ++i)
            {
                // Each data row gets its own undo, copy-left and copy-right cell texts, so a click
                // on columns 0, 5 or 6 can be handled per row.
                this.gridAccessCode[i, 0] = GTI.LangFile.BTN_UNDO;
                this.gridAccessCode[i, COL_COPY_LEFT] = COPY_LEFT;
                this.gridAccessCode[i, COL_COPY_RIGHT] = COPY_RIGHT;
            }

            // 列幅からグリッドの幅を計算
            int gridWidth = 0;
            // With the widths set in SetAccCodeHeaders the ten columns sum to 70 + 90 + 110 + 145
            // + 120 + 60 + 60 + 110 + 145 + 120 = 1030 pixels.
            for (int index = 0; index < this.gridAccessCode.Cols.Count; ++index)
            {
                gridWidth += this.gridAccessCode.Cols[index].Width;
            }
            // Adds 20 pixels to the column sum, 1030 + 20 = 1050 with the current widths, so the
            // vertical scroll bar fits beside the columns.
            this.gridAccessCode.Width = gridWidth + MAX_LENGHT_ACCCODE;
            // プログレス加算
            this.ProgCount += 40;

            // Index初期化
            this.gridAccessCode.Row = -1;

            // Must run after the row count is final, because it sizes m_IsUndo_AccCode from
            // gridAccessCode.Rows.Count; CheckFixed and the click and change handlers index that
            // array.
            InitUndoButtonEnabled();
            #endregion
        }

        /// <summary>
        /// 電気錠暗証番号のヘッダ情報
        /// </summary>
        private void SetAccCodeHeaders()
        {
            // Custom merging lets only the ranges added to MergedRanges below merge in the fixed
            // header rows.
            this.gridAccessCode.AllowMergingFixed = AllowMergingEnum.Custom;

            // The column count must be set before any column below is indexed.
            this.gridAccessCode.Cols.Count = COL_DEFAULT_COUNT_ACCCODE;

            CellRange cell;

            // Key
            cell = this.gridAccessCode.GetCellRange(0, 0, 1, 0);
            // A blank over both header rows of the undo column, merged into one cell.
            cell.Data = " ";
            this.gridAccessCode.MergedRanges.Add(cell);

            // Key
            cell = this.gridAccessCode.GetCellRange(0, 1, 1, 1);
            cell.Data = GTI.LangFile.COMPARE_MERGE_HEAD_KEY;
            this.gridAccessCode.MergedRanges.Add(cell);

            // 電気錠暗証番号
            cell = this.gridAccessCode.GetCellRange(0, 2, 0, 4);
            // Spans columns 2 to 4 of header row 0, the first unit's kind, code and note; header
            // row 1 labels each of them.
            cell.Data = GTI.LangFile.COMPARE_MERGE_TARGET1;
            cell.StyleNew.ForeColor = Color.Red;
            cell.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);
            this.gridAccessCode.MergedRanges.Add(cell);

            // ヘッダ 行2
            this.gridAccessCode.SetData(1, COL_TARGET1_ACCCODE, GTI.LangFile.ACCESSCODE_HEADER);                     // バッヂNo・ICカードID
            this.gridAccessCode.SetData(1, COL_TARGET1_KIND, GTI.LangFile.ACCESSCODE_CODE_KIND);         // 種別
            this.gridAccessCode.SetData(1, COL_TARGET1_NOTE, GTI.LangFile.ACCESSCODE_CODE_NOTE);             // 備考

            // コピー
            cell = this.gridAccessCode.GetCellRange(0, 5, 0, 6);
            // Spans the two copy-button columns 5 and 6 in header row 0.
            cell.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY;
            this.gridAccessCode.MergedRanges.Add(cell);

            // ヘッダ 行2
            this.gridAccessCode.SetData(1, COL_COPY_LEFT, GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_LEFT);     // ←
            this.gridAccessCode.SetData(1, COL_COPY_RIGHT, GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_RIGHT);   // →


            // 保存側
            cell = this.gridAccessCode.GetCellRange(0, 7, 0, 9);
            // Spans columns 7 to 9, the second unit's block, which lines up column for column with
            // the first block shifted by 5; the compare methods rely on that offset.
            cell.Data = GTI.LangFile.COMPARE_MERGE_TARGET2;
            cell.StyleNew.ForeColor = Color.Blue;
            cell.StyleNew.Font = new Font("Arial", 9, FontStyle.Bold);
            this.gridAccessCode.MergedRanges.Add(cell);

            // ヘッダ 行2
            this.gridAccessCode.SetData(1, COL_TARGET2_ACCCODE, GTI.LangFile.ACCESSCODE_HEADER);                     // バッヂNo・ICカードID
            this.gridAccessCode.SetData(1, COL_TARGET2_KIND, GTI.LangFile.ACCESSCODE_CODE_KIND);         // 種別
            this.gridAccessCode.SetData(1, COL_TARGET2_NOTE, GTI.LangFile.ACCESSCODE_CODE_NOTE);             // 備考

            // 戻す
            this.gridAccessCode.Cols[0].Width = 70;
            // Key
            this.gridAccessCode.Cols[1].Width = COL_WIDHT_KEY;
            // 種別 対象
            this.gridAccessCode.Cols[COL_TARGET1_KIND].Width = COL_WIDHT_KIND;
            // カード・暗証番号 対象
            this.gridAccessCode.Cols[COL_TARGET1_ACCCODE].Width = COL_WIDHT_ACCCODE;
            // 備考 対象
            this.gridAccessCode.Cols[COL_TARGET1_NOTE].Width = COL_WIDHT_NOTES;

            // 対象←保存
            this.gridAccessCode.Cols[COL_COPY_LEFT].Width = 60;
            // 保存→対象
            this.gridAccessCode.Cols[COL_COPY_RIGHT].Width = 60;

            // 種別 保存
            this.gridAccessCode.Cols[COL_TARGET2_KIND].Width = COL_WIDHT_KIND;
            // カード・暗証番号 保存
            this.gridAccessCode.Cols[COL_TARGET2_ACCCODE].Width = COL_WIDHT_ACCCODE;
            // 備考 保存
            this.gridAccessCode.Cols[COL_TARGET2_NOTE].Width = COL_WIDHT_NOTES;

            // Header row 1 carries the sub-headers and is set to 40 pixels high.
            this.gridAccessCode.Rows[1].Height = 40;

            // カード・暗証番号の文字寄せ
            this.gridAccessCode.Cols[COL_TARGET1_ACCCODE].TextAlign = TextAlignEnum.LeftCenter;
            // Only the two code columns are left aligned here; the kind columns get their
            // alignment from SetCombListDataMap.
            this.gridAccessCode.Cols[COL_TARGET2_ACCCODE].TextAlign = TextAlignEnum.LeftCenter;

            // 編集可不可
            this.gridAccessCode.Cols[0].AllowEditing = false;
            // The undo, key and copy columns hold button or key text and cannot be edited, so
            // clicks on them are handled only by gridAccessCode_Click.
            this.gridAccessCode.Cols[1].AllowEditing = false;
            this.gridAccessCode.Cols[COL_COPY_LEFT].AllowEditing = false;
            this.gridAccessCode.Cols[COL_COPY_RIGHT].AllowEditing = false;

            // 値タイプ
            this.gridAccessCode.Cols[COL_TARGET1_ACCCODE].DataType = typeof(string);
            // Code and note are stored as strings, so a numeric-looking PIN such as 0123 keeps its
            // leading zero.
            this.gridAccessCode.Cols[COL_TARGET1_NOTE].DataType = typeof(string);
            this.gridAccessCode.Cols[COL_TARGET2_ACCCODE].DataType = typeof(string);
            this.gridAccessCode.Cols[COL_TARGET2_NOTE].DataType = typeof(string);

            // 列Nameの設定
            this.gridAccessCode.Cols[COL_TARGET1_KIND].Name = COL_NAME_ACC_KIND;
            // Both sides use the same column names, so a name alone does not tell the first unit's
            // column from the second's.
            this.gridAccessCode.Cols[COL_TARGET1_ACCCODE].Name = COL_NAME_ACC_CODE;
            this.gridAccessCode.Cols[COL_TARGET1_NOTE].Name = COL_NAME_ACC_NOTE;
            this.gridAccessCode.Cols[COL_TARGET2_KIND].Name = COL_NAME_ACC_KIND;
            this.gridAccessCode.Cols[COL_TARGET2_ACCCODE].Name = COL_NAME_ACC_CODE;
            this.gridAccessCode.Cols[COL_TARGET2_NOTE].Name = COL_NAME_ACC_NOTE;

            // 固定
            this.gridAccessCode.Cols[0].Style = this.gridAccessCode.Styles[STYLE_UNDO_OFF];
            this.gridAccessCode.Cols[1].Style = this.gridAccessCode.Styles.Fixed;
            this.gridAccessCode.Cols[COL_COPY_LEFT].Style = this.gridAccessCode.Styles[STYLE_COPY];
            this.gridAccessCode.Cols[COL_COPY_RIGHT].Style = this.gridAccessCode.Styles[STYLE_COPY];

            // For columns 3 and 4, (col / 4) is 0 and then 1, so this loop adds 10 to the progress
            // count in all.
            for (int col = COL_TARGET1_ACCCODE; col <= COL_TARGET1_NOTE; ++col)
            {
                this.gridAccessCode.Cols[col].StyleNew.BackColor = Color.White;
                this.gridAccessCode.Cols[col].StyleNew.Border.Style = BorderStyleEnum.Inset;

                // プログレス加算
                this.ProgCount += (col / 4) * COL_DEFAULT_COUNT_ACCCODE;
            }

            // For columns 8 and 9, (col / 8) is 1 both times, so this loop adds 20 to the progress
            // count.
            for (int col = COL_TARGET2_ACCCODE; col <= COL_TARGET2_NOTE; ++col)
            {
                this.gridAccessCode.Cols[col].StyleNew.BackColor = Color.White;
                this.gridAccessCode.Cols[col].StyleNew.Border.Style = BorderStyleEnum.Inset;

                // プログレス加算
                this.ProgCount += (col / 8) * COL_DEFAULT_COUNT_ACCCODE;
            }
        }
        #endregion

        #region データ反映関連
        /// <summary>
        /// コントロールに表示
        /// </summary>
        public override void RefreshDispData()
        {
            #region 暗証番号桁数
            // The stored digit count is written as a string, matching the combo entries, which
            // CheckDiffFigure compares with Equals.
            this.gridAccFiguer[ROW_ITEM_1, 2] = CM.Target1.CompareData.AccessCodeFigure.ToString();
            this.gridAccFiguer[ROW_ITEM_1, 5] = CM.Target2.CompareData.AccessCodeFigure.ToString();

            // Recolours the digit-count cells after both sides have been written.
            this.CheckDiffFigure();
            #endregion
            #region 電気錠暗証番号
            // Reads AccCode[0] to AccCode[499] of both units, so each AccCode array must hold at
            // least 500 entries.
            for (int i = ROW_ITEM_1, j = 0; i < this.gridAccessCode.Rows.Count && j < 500; ++i, ++j)
            {
                string accCode;

                #region 対象
                accCode = CM.Target1.CompareData.AccCode[j].AccCode;
                // 暗証番号で種類が暗証番号だった場合
                if (CM.Target1.CompareData.AccCode[j].Kind == 0)
                {
                    // For PIN entries (Kind 0) a code longer than the unit's digit count is cut to
                    // that count, e.g. count 4 turns 123456 into 1234; null, empty or shorter
                    // codes are shown unchanged.
                    accCode = string.IsNullOrEmpty(accCode) || accCode.Length < CM.Target1.CompareData.AccessCodeFigure ? accCode : accCode.Substring(0, CM.Target1.CompareData.AccessCodeFigure);
                }
                // Kind is written as its stored number; the column's data map shows it as a type
                // label.
                this.gridAccessCode.SetData(i, COL_TARGET1_KIND, CM.Target1.CompareData.AccCode[j].Kind);
                this.gridAccessCode.SetData(i, COL_TARGET1_ACCCODE, accCode);
                this.gridAccessCode.SetData(i, COL_TARGET1_NOTE, CM.Target1.CompareData.AccCode[j].Note);
                #endregion
                #region 保存
                accCode = CM.Target2.CompareData.AccCode[j].AccCode;
                // 暗証番号で種類が暗証番号だった場合
                if (CM.Target2.CompareData.AccCode[j].Kind == 0)
                {
                    // Same truncation rule for the second unit, using that unit's own digit count.
                    accCode = string.IsNullOrEmpty(accCode) || accCode.Length < CM.Target2.CompareData.AccessCodeFigure ? accCode : accCode.Substring(0, CM.Target2.CompareData.AccessCodeFigure);
                }
                this.gridAccessCode.SetData(i, COL_TARGET2_KIND, CM.Target2.CompareData.AccCode[j].Kind);
                this.gridAccessCode.SetData(i, COL_TARGET2_ACCCODE, accCode);
                this.gridAccessCode.SetData(i, COL_TARGET2_NOTE, CM.Target2.CompareData.AccCode[j].Note);

                #endregion

                // プログレス加算
                if (i % 20 == 0)
                    this.ProgCount += COL_DEFAULT_COUNT_ACCCODE;

            }
            #endregion

            // 比較処理
            this.CheckAllDiffAccCode();
        }
        /// <summary>
        /// 保存用格納データに反映
        /// </summary>
        public override bool SetUnitData()
        {
            // When no undo flag is set, nothing has changed since the last commit, so nothing is
            // written back and the call counts as success.
            if (this.CheckFixed())
                return true;

            // If reading any cell throws, the error is logged, false is returned and the undo
            // flags stay set, so CheckFixed still reports unsaved changes.
            try
            {
                // 暗証番号桁数
                CM.Target1.CompareData.AccessCodeFigure = CM_Common.GetIntValue(this.gridAccFiguer.GetData(ROW_ITEM_1, 2));
                // GetIntValue converts the combo's string value back into the stored digit count.
                CM.Target2.CompareData.AccessCodeFigure = CM_Common.GetIntValue(this.gridAccFiguer.GetData(ROW_ITEM_1, 5));

                // 電気錠暗証番号
                CM.Target1.CompareData.AccCode = this.CreateAccessCodeGrid(COL_TARGET1_ACCCODE);
                // Replaces each unit's whole AccCode array with a new one holding one entry per
                // data row.
                CM.Target2.CompareData.AccCode = this.CreateAccessCodeGrid(COL_TARGET2_ACCCODE);
            }
            catch (Exception ex)
            {
                // Only the exception is logged; the caller sees just the false result.
                GTSystemSettingTool.Common.Log.Write("Comparete And Marage Data UpData Err", Log.eLogType.Err, ex.ToString());
                return false;
            }

            // 戻す可能フラグを戻しておく
            // 暗証番号桁数
            this.IsUndo_figure = false;
            // After a successful write-back the undo buttons show off, because the grid now
            // matches the stored data.
            this.gridAccFiguer.SetUndoButtonStyle(false, ROW_ITEM_1, 0);
            // 電気錠暗証番号
            for (int i = ROW_ITEM_1; i < this.gridAccessCode.Rows.Count; ++i)
            {
                // Row i maps to flag i - 2, so flags 0 to 499 are cleared; the array's last two
                // slots are never used.
                m_IsUndo_AccCode[i - ROW_ITEM_1] = false;
                this.gridAccessCode.SetUndoButtonStyle(false, i, 0);
            }

            return true;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        public override bool DataValidated()
        {
            // Collects errors over all rows, so every bad cell is marked before the single message
            // is shown.
            bool isErr = false;

            // 入力専用セルを黒背景白文字にするため
            this.gridAccFiguer.Row = -1;
            // With both grids unselected, no input cell keeps the current-row highlight while
            // error styles are applied.
            this.gridAccessCode.Row = -1;

            // 暗証番号桁数
            int accessCodeFigure1 = CM_Common.GetIntValue(this.gridAccFiguer.GetData(2, 2));
            // Row 2, columns 2 and 5, are the digit-count cells; each side's codes are checked
            // against that side's own count.
            int accessCodeFigure2 = CM_Common.GetIntValue(this.gridAccFiguer.GetData(2, 5));

            // 電気錠グリッドの比較処理
            this.CheckAllDiffAccCode();

            // 対象エラーチェック
            for (int i = 2; i < this.gridAccessCode.Rows.Count; ++i)
            {
                #region 対象
                // Column 3 holds the first unit's code and column 2 its kind; an empty code is
                // never an error.
                var value = CM_Common.GetStringValue(this.gridAccessCode.GetData(i, 3));
                if (string.IsNullOrEmpty(value) == false)
                {
                    // The compare pass just before this loop resets every value cell to the same
                    // or diff style, so error marks from an earlier validation disappear before
                    // this one.
                    int kind = CM_Common.GetIntValue(this.gridAccessCode.GetData(i, 2));
                    CellRange cell = this.gridAccessCode.GetCellRange(i, 3);
                    // 暗証番号であれば
                    if (kind == 0)
                    {
                        // 暗証番号の桁数設定と等しくないか桁数違う場合
                        if (CM.Target1.CompareData.CheckAccessCode(value, accessCodeFigure1) == false || value.Length != accessCodeFigure1)
                        {
                            isErr = true;
                            cell.Style = this.gridAccessCode.Styles[STYLE_ERR];
                        }
                    }
                    // ICカードでのチェック
                    else
                    {
                        // Any kind other than 0 is checked as an NFC ID by CheckAccessCodeNFC,
                        // whatever its number.
                        if (CM.Target1.CompareData.CheckAccessCodeNFC(value) == false)
                        {
                            isErr = true;
                            cell.Style = this.gridAccessCode.Styles[STYLE_ERR];
                        }
                    }
                }
                #endregion

                #region 保存
                // Columns 8 and 7 hold the second unit's code and kind, checked the same way
                // against that unit's digit count.
                value = CM_Common.GetStringValue(this.gridAccessCode.GetData(i, 8));
                if (string.IsNullOrEmpty(value) == false)
                {
                    int kind = CM_Common.GetIntValue(this.gridAccessCode.GetData(i, 7));
                    CellRange cell = this.gridAccessCode.GetCellRange(i, 8);
                    // 暗証番号であれば
                    if (kind == 0)
                    {
                        // 暗証番号の桁数設定と等しくないか桁数違う場合
                        if (CM.Target2.CompareData.CheckAccessCode(value, accessCodeFigure2) == false || value.Length != accessCodeFigure2)
                        {
                            isErr = true;
                            cell.Style = this.gridAccessCode.Styles[STYLE_ERR];
                        }
                    }
                    // ICカードでのチェック
                    else
                    {
                        if (CM.Target2.CompareData.CheckAccessCodeNFC(value) == false)
                        {
                            isErr = true;
                            cell.Style = this.gridAccessCode.Styles[STYLE_ERR];
                        }
                    }
                }
                #endregion
            }

            if (isErr)
            {
                // One message, the digit-count error text, is shown for PIN and NFC errors alike;
                // the STYLE_ERR cells show where they are.
                W09_Error.Show(GTI.LangFile.ERR_ACCESSCODE_FIGURE);
                return false;
            }

            // No code cell failed, so the caller may commit.
            return true;

        }

        /// <summary>
        /// 確定済みか
        /// </summary>
        public override bool CheckFixed()
        {
            // 暗証番号桁数
            if (this.IsUndo_figure)
                return false;

            // 電気錠暗証番号
            foreach (var b in m_IsUndo_AccCode)
            {
                // Any single row with a pending undo means the page is not committed.
                if (b == true)
                    return false;
            }

            // Reached only when the digit-count flag and every row flag are false; CheckFixed
            // needs m_IsUndo_AccCode to have been created by InitUndoButtonEnabled first.
            return true;
        }
        #endregion

        #region 比較描画関連
        /// <summary>
        /// 暗証番号桁数の差異を確認する
        /// </summary>
        private void CheckDiffFigure()
        {
            // Compares the two digit-count cells as a pair; both always get the same style.
            var cell1 = this.gridAccFiguer.GetCellRange(2, 2);
            var cell2 = this.gridAccFiguer.GetCellRange(2, 5);

            // 一緒かどうか
            if (this.gridAccFiguer[2, 2].Equals(this.gridAccFiguer[2, 5]))
            {
                // Equals compares the string values, for example "4" and "4" are the same while
                // "4" and "5" differ.
                cell1.Style = this.gridAccFiguer.Styles[STYLE_SAME];
                cell2.Style = this.gridAccFiguer.Styles[STYLE_SAME];
            }
            else
            {
                cell1.Style = this.gridAccFiguer.Styles[STYLE_DIFF];
                cell2.Style = this.gridAccFiguer.Styles[STYLE_DIFF];
            }
        }

        /// <summary>
        /// 指定した行の差異を確認する
        /// </summary>
        /// <param name="row"></param>
        private void CheckDiffAccCode(int row)
        {
            // Columns 2, 3 and 4 are compared with 7, 8 and 9, using the fixed offset of 5 between
            // the two blocks.
            for (int i = 2; i <= 4; ++i)
            {
                var cell1 = this.gridAccessCode.GetCellRange(row, i);
                var cell2 = this.gridAccessCode.GetCellRange(row, i + 5);

                // 一緒かどうか
                if (CM_Common.GetStringValue(this.gridAccessCode.GetData(row, i))
                     != CM_Common.GetStringValue(this.gridAccessCode.GetData(row, i + 5)))
                {
                    // Values are compared as strings via GetStringValue, so a kind stored as a
                    // number and the same kind as text compare equal when their text matches.
                    cell1.Style = this.gridAccessCode.Styles[STYLE_DIFF];
                    cell2.Style = this.gridAccessCode.Styles[STYLE_DIFF];
                }
                else
                {
                    cell1.Style = this.gridAccessCode.Styles[STYLE_SAME];
                    cell2.Style = this.gridAccessCode.Styles[STYLE_SAME];
                }
            }
        }

        /// <summary>
        /// 電気錠グリッドの全件比較処理
        /// </summary>
        private void CheckAllDiffAccCode()
        {
            // Restyles every data row; this also removes any STYLE_ERR marks left on value cells.
            for (int i = ROW_ITEM_1; i < this.gridAccessCode.Rows.Count; ++i)
            {
                this.CheckDiffAccCode(i);
            }
        }

        /// <summary>
        /// 暗証番号変更時、その行のスタイルのみ書き換える
        /// </summary>
        private void CheckDiffAccCode(int row, int col, bool isOnly)
        {
            // Finds the matching cell on the other side, for example column 3 pairs with 8 and
            // column 9 pairs with 4.
            int copyCol = col < COL_COPY_LEFT ? col + 5 : col - 5;

            var cell1 = this.gridAccessCode.GetCellRange(row, col);
            var cell2 = this.gridAccessCode.GetCellRange(row, copyCol);

            if (CM_Common.GetStringValue(this.gridAccessCode.GetData(row, col))
                    != CM_Common.GetStringValue(this.gridAccessCode.GetData(row, copyCol)))
            {
                // The changed cell always gets the new style, while its partner keeps STYLE_ERR if
                // it has it, so an error mark on the other side stays visible until the next full
                // compare.
                cell1.Style = this.gridAccessCode.Styles[STYLE_DIFF];
                // 変更がない && エラーではない
                if (isOnly == false && cell2.Style.Name.Equals(this.gridAccessCode.Styles[STYLE_ERR].Name) == false)
                    cell2.Style = this.gridAccessCode.Styles[STYLE_DIFF];
            }
            else
            {
                // Equal values turn both cells back to the same style, under the same rule that
                // the partner's error style is kept.
                cell1.Style = this.gridAccessCode.Styles[STYLE_SAME];
                // 変更がない && エラーではない
                if (isOnly == false && cell2.Style.Name.Equals(this.gridAccessCode.Styles[STYLE_ERR].Name) == false)
                    cell2.Style = this.gridAccessCode.Styles[STYLE_SAME];
            }
        }
        #endregion

        #region その他 関数
        /// <summary>
        /// 電気錠暗証番号グリッド情報から電気錠暗証番号作成
        /// </summary>
        /// <returns></returns>
        private AccessCode[] CreateAccessCodeGrid(int colAccCode)
        {
            // Builds one AccessCode for every data row, so the result has 500 entries in row
            // order.
            var list = new System.Collections.Generic.List<AccessCode>();

            // 暗証情報 作成
            for (int i = 2; i < this.gridAccessCode.Rows.Count; i++)
            {
                // colAccCode is a code column; its kind sits one column to the left and its note
                // one to the right, in both blocks.
                string accCode = CM_Common.GetStringValue(this.gridAccessCode.GetData(i, colAccCode));
                if (string.IsNullOrEmpty(accCode))
                {
                    // A row with an empty code becomes a default entry, and any kind or note typed
                    // in that row is not kept.
                    list.Add(new AccessCode());
                }
                else
                {
                    // Kind and note are read only when a code is present.
                    int kind = CM_Common.GetIntValue(this.gridAccessCode.GetData(i, colAccCode - 1));
                    string note = CM_Common.GetStringValue(this.gridAccessCode.GetData(i, colAccCode + 1));
                    list.Add(new AccessCode(accCode, kind, note));
                }
            }

            // Index i - 2 in the array matches grid row i, the same mapping RefreshDispData uses
            // when reading.
            return list.ToArray();
        }

        /// <summary>
        /// グリッド更新処理
        /// </summary>
        private void UpDataGridAndProgress()
        {
            // IsDataLoad makes both CellChanged handlers return at once, so filling the grids does
            // not set undo flags or edit marks.
            this.IsDataLoad = true;
            this.ProgCount = 0;
            this.ProgressDialog = new CM_Progress();
            this.ProgressDialog.Show();
            // The grid must be built before RefreshDispData writes into its rows and columns.
            this.InitializeGrid();
            this.RefreshDispData();
            // Sets the progress to full before the dialog is closed, whatever count the steps
            // added up to.
            this.ProgCount = 100;
            this.ProgressDialogClose();
            this.ProgressDialog = null;
            // Edits made after this point count as user changes again.
            this.IsDataLoad = false;
        }

        /// <summary>
        /// Undo状態リセット
        /// </summary>
        private void InitUndoButtonEnabled()
        {
            // ボタン戻す可能フラグ
            this.IsUndo_figure = false;
            this.gridAccFiguer.SetUndoButtonStyle(false, ROW_ITEM_1, 0);
            // A new array replaces the old one, so all undo flags are dropped and the array
            // matches the current row count.
            this.m_IsUndo_AccCode = new bool[this.gridAccessCode.Rows.Count];
            for (int i = ROW_ITEM_1; i < this.gridAccessCode.Rows.Count; ++i)
            {
                // Row i maps to flag i - 2, the same mapping the click, change and commit code
                // uses.
                this.m_IsUndo_AccCode[i - ROW_ITEM_1] = false;
                this.gridAccessCode.SetUndoButtonStyle(false, i, 0);
            }
        }

        #endregion

        #region Event処理
        /// <summary>
        /// 表示処理
        /// </summary>
        private void CM03_AccessCode_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every show, so any grid edits not committed through the fix button are
            // replaced by the stored data of both units.
            if (this.Visible == true)
            {
                this.SetLanguage();
                // Shows the progress dialog while the grids are rebuilt and refilled.
                this.UpDataGridAndProgress();

                // Placed after the grid is rebuilt, so the all-copy control lines up with the
                // grid's final width and the current scroll offset.
                gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(gridAccessCode, gtcmAllCopy, this.AutoScrollPosition.X);

                // フォーカス先をずらす
                // （前面表示時にセルに"5桁入力してください"と表示されてしまい、Undo,Copyのボタンが表示されなくなってしまうのを防ぐ）
                this.ActiveControl = this.lbl_Figure;
            }
        }

        /// <summary>
        /// 暗証番号桁数のCLICK処理
        /// </summary>
        private void gridAccFiguer_Click(object sender, EventArgs e)
        {
            // Mouse row and column can be -1 outside the cells; the row >= ROW_ITEM_1 checks below
            // skip those clicks.
            int col = this.gridAccFiguer.MouseCol;
            int row = this.gridAccFiguer.MouseRow;

            // Undo ボタンが有効で戻す可能な場合
            if (col == 0 && row >= ROW_ITEM_1 && this.IsUndo_figure)
            {
                // The undo writes below must not raise edit handling, or the row would be marked
                // as changed again.
                this.IsDataLoad = true;

                // Undo reloads both sides from the stored compare data, not from an earlier grid
                // state.
                this.gridAccFiguer[row, 2] = CM.Target1.CompareData.AccessCodeFigure.ToString();
                this.gridAccFiguer[row, 5] = CM.Target2.CompareData.AccessCodeFigure.ToString();

                this.CheckDiffFigure();

                this.IsUndo_figure = false;
                this.gridAccFiguer.SetUndoButtonStyle(false, row, col);

                this.IsDataLoad = false;
            }
            // 左に保存する
            if (col == COL_TARGET1_ACCCODE && row >= ROW_ITEM_1)
            {
                // Copies the second unit's count into the first; this write is not guarded by
                // IsDataLoad, so any CellChanged it raises is handled as a user edit.
                this.gridAccFiguer[row, 2] = this.gridAccFiguer[row, 5];
            }
            // 右に保存する
            if (col == COL_TARGET1_NOTE && row >= ROW_ITEM_1)
            {
                // Copies the first unit's count into the second, handled the same way.
                this.gridAccFiguer[row, 5] = this.gridAccFiguer[row, 2];
            }
        }

        /// <summary>
        /// 電気錠暗証番号のCLICK処理
        /// </summary>
        private void gridAccessCode_Click(object sender, EventArgs e)
        {
            // The undo check reads m_IsUndo_AccCode only after row >= ROW_ITEM_1, so a header or
            // outside click never indexes the array.
            int col = this.gridAccessCode.MouseCol;
            int row = this.gridAccessCode.MouseRow;

            // Undo ボタンが有効で戻す可能な場合
            if (col == 0 && row >= ROW_ITEM_1 && m_IsUndo_AccCode[row - ROW_ITEM_1])
            {
                this.IsDataLoad = true;
                string accCode;

                #region 対象
                accCode = CM.Target1.CompareData.AccCode[row - ROW_ITEM_1].AccCode;
                // 暗証番号で種類が暗証番号だった場合
                if (CM.Target1.CompareData.AccCode[row - ROW_ITEM_1].Kind == 0)
                {
                    // Same PIN truncation as RefreshDispData, except a null code is written as an
                    // empty string.
                    accCode = string.IsNullOrEmpty(accCode) ? string.Empty : accCode.Length < CM.Target1.CompareData.AccessCodeFigure ? accCode : accCode.Substring(0, CM.Target1.CompareData.AccessCodeFigure);
                }
                this.gridAccessCode.SetData(row, COL_TARGET1_ACCCODE, accCode);
                this.gridAccessCode.SetData(row, COL_TARGET1_KIND, CM.Target1.CompareData.AccCode[row - ROW_ITEM_1].Kind);
                this.gridAccessCode.SetData(row, COL_TARGET1_NOTE, CM.Target1.CompareData.AccCode[row - ROW_ITEM_1].Note);

                #endregion
                #region 保存
                accCode = CM.Target2.CompareData.AccCode[row - ROW_ITEM_1].AccCode;
                // 暗証番号で種類が暗証番号だった場合
                if (CM.Target2.CompareData.AccCode[row - ROW_ITEM_1].Kind == 0)
                {
                    accCode = string.IsNullOrEmpty(accCode) ? string.Empty : accCode.Length < CM.Target2.CompareData.AccessCodeFigure ? accCode : accCode.Substring(0, CM.Target2.CompareData.AccessCodeFigure);
                }
                this.gridAccessCode.SetData(row, COL_TARGET2_ACCCODE, accCode);
                this.gridAccessCode.SetData(row, COL_TARGET2_KIND, CM.Target2.CompareData.AccCode[row - ROW_ITEM_1].Kind);
                this.gridAccessCode.SetData(row, COL_TARGET2_NOTE, CM.Target2.CompareData.AccCode[row - ROW_ITEM_1].Note);
                #endregion

                // 比較
                this.CheckDiffAccCode(row);

                // The row is back to the stored data, so its flag and button are cleared.
                this.m_IsUndo_AccCode[row - ROW_ITEM_1] = false;
                this.gridAccessCode.SetUndoButtonStyle(false, row, col);

                this.IsDataLoad = false;
            }
            // 左に保存する
            if (col == COL_COPY_LEFT && row >= ROW_ITEM_1)
            {
                // Copies kind, code and note from the second unit into the first for this row
                // only.
                this.gridAccessCode[row, COL_TARGET1_ACCCODE] = this.gridAccessCode[row, COL_TARGET2_ACCCODE];
                this.gridAccessCode[row, COL_TARGET1_KIND] = this.gridAccessCode[row, COL_TARGET2_KIND];
                this.gridAccessCode[row, COL_TARGET1_NOTE] = this.gridAccessCode[row, COL_TARGET2_NOTE];
            }
            // 右に保存する
            if (col == COL_COPY_RIGHT && row >= ROW_ITEM_1)
            {
                // Copies the first unit's row into the second unit's columns.
                this.gridAccessCode[row, COL_TARGET2_ACCCODE] = this.gridAccessCode[row, COL_TARGET1_ACCCODE];
                this.gridAccessCode[row, COL_TARGET2_KIND] = this.gridAccessCode[row, COL_TARGET1_KIND];
                this.gridAccessCode[row, COL_TARGET2_NOTE] = this.gridAccessCode[row, COL_TARGET1_NOTE];
            }
        }

        /// <summary>
        /// 暗証番号桁数のセル内値が変更された時の処理
        /// </summary>
        private void gridAccFiguer_CellChanged(object sender, RowColEventArgs e)
        {
            // Skips changes the code makes while loading or undoing.
            if (this.IsDataLoad)
                return;

            // 文字色を設定
            this.CheckDiffFigure();

            // A digit-count change enables undo whichever column changed.
            this.IsUndo_figure = true;
            this.gridAccFiguer.SetUndoButtonStyle(true, ROW_ITEM_1, 0);

            if (e.Col == 2 && e.Row >= ROW_ITEM_1)
            {
                // Marks the unit whose column changed as being edited and updates its change mark
                // in the main form.
                CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget1ChangeMark();
            }
            else if (e.Col == 5 && e.Row >= ROW_ITEM_1)
            {
                CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget2ChangeMark();
            }
        }

        /// <summary>
        /// 電気錠暗証番号のセル内値が変更された時の処理
        /// </summary>
        private void gridAccessCode_CellChanged(object sender, RowColEventArgs e)
        {
            // Skips changes the code makes while loading or undoing.
            if (this.IsDataLoad)
                return;

            // Passing false lets the partner cell be restyled too, unless it shows an error.
            this.CheckDiffAccCode(e.Row, e.Col, false);

            // Row e.Row maps to flag e.Row - 2.
            this.m_IsUndo_AccCode[e.Row - ROW_ITEM_1] = true;
            this.gridAccessCode.SetUndoButtonStyle(true, e.Row, 0);

            // Columns 2 to 4 belong to the first unit and 7 to 9 to the second; only the side
            // whose column changed is marked.
            if ((e.Col == 2 || e.Col == 3 || e.Col == 4) && e.Row >= ROW_ITEM_1)
            {
                CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget1ChangeMark();
            }
            else if ((e.Col == 7 || e.Col == 8 || e.Col == 9) && e.Row >= ROW_ITEM_1)
            {
                CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget2ChangeMark();
            }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            // Nothing is written back while any code cell fails validation.
            if (this.DataValidated() == false)
                return;

            // Writes both units' counts and entries into the compare data.
            this.SetUnitData();
            // Reloads the grid from the data just written, which also applies PIN truncation and
            // recolours the rows.
            this.RefreshDispData();
            // Clears every undo flag and button.
            this.InitUndoButtonEnabled();
        }

        /// <summary>
        /// 全件ボタン 対象←保存
        /// </summary>
        private void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            // Any answer other than Yes cancels the whole copy.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            // Copies every data row from the second unit into the first.
            for (int i = ROW_ITEM_1; i < this.gridAccessCode.Rows.Count; ++i)
            {
                this.gridAccessCode[i, COL_TARGET1_ACCCODE] = this.gridAccessCode[i, COL_TARGET2_ACCCODE];
                this.gridAccessCode[i, COL_TARGET1_KIND] = this.gridAccessCode[i, COL_TARGET2_KIND];
                this.gridAccessCode[i, COL_TARGET1_NOTE] = this.gridAccessCode[i, COL_TARGET2_NOTE];
            }
        }

        /// <summary>
        /// 全件ボタン 保存→対象
        /// </summary>
        private void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            // Copies every data row from the first unit into the second.
            for (int i = ROW_ITEM_1; i < this.gridAccessCode.Rows.Count; ++i)
            {
                this.gridAccessCode[i, COL_TARGET2_ACCCODE] = this.gridAccessCode[i, COL_TARGET1_ACCCODE];
                this.gridAccessCode[i, COL_TARGET2_KIND] = this.gridAccessCode[i, COL_TARGET1_KIND];
                this.gridAccessCode[i, COL_TARGET2_NOTE] = this.gridAccessCode[i, COL_TARGET1_NOTE];
            }
        }

        /// <summary>
        /// ロード時の処理（全件コピーボタンのイベント登録）
        /// </summary>
        private void CM03_AccessCode_Load(object sender, EventArgs e)
        {
            // The all-copy buttons belong to the child control, so their handlers are attached
            // here.
            this.gtcmAllCopy.BtnCopyToLeft.Click += AllCopyToLeft_ClickEvent;
            this.gtcmAllCopy.BtnCopyToRight.Click += AllCopyToRight_ClickEvent;
        }

        /// <summary>
        /// ウィンドウ内でマウスホイールが動作したときの処理
        /// （ホイール動作をキャンセルし、フォーカスを移動させる）
        /// </summary>
        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only HandledMouseEventArgs can be marked as handled; with any other args the scroll
            // is not cancelled, but focus still moves.
            HandledMouseEventArgs normallyEventArgs = e as HandledMouseEventArgs;

            if (normallyEventArgs != null)
            {
                // Handled stops the control under the mouse from scrolling with the wheel.
                normallyEventArgs.Handled = true;
            }

            // 必ずフォーカスを移動させる。
            this.ActiveControl = lbl_AccCodeTitle;
        }

        /// <summary>
        /// Clicking the empty area moves focus to a label and away from any grid cell.
        /// </summary>
        private void CM03_AccessCode_Click(object sender, EventArgs e)
        {
            // 必ずフォーカスを移動させる。
            this.ActiveControl = lbl_AccCodeTitle;
        }

        /// <summary>
        /// Code columns take NFC ID characters and note columns the greeting-message set; any other
        /// column falls back to ASCII.
        /// </summary>
        private GUIControls.eInputType GetCellInputType(int col)
        {
            GUIControls.eInputType type = GUIControls.eInputType.Ascii;
            switch (col)
            {
                case COL_TARGET1_ACCCODE: case COL_TARGET2_ACCCODE: // バッジNo・ICカードID
                    type = GUIControls.eInputType.NfcId;
                    break;

                case COL_TARGET1_NOTE: case COL_TARGET2_NOTE: // 備考
                    type = GUIControls.eInputType.GreetingMessage;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Code columns allow 20 characters and note columns 16; any other column returns 0.
        /// </summary>
        private int GetMaxByteLength(int col)
        {
            int len = 0;
            switch (col)
            {
                case COL_TARGET1_ACCCODE: case COL_TARGET2_ACCCODE: // バッジNo・ICカードID
                    len = MAX_LENGHT_ACCCODE;
                    break;
                case COL_TARGET1_NOTE: case COL_TARGET2_NOTE: // 備考
                    len = MAX_LENGHT_NOTE;
                    break;
            }
            return len;
        }

        /// <summary>
        /// Uses the selected column, since that is the cell being edited.
        /// </summary>
        private void gridAccessCode_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            int row = this.gridAccessCode.RowSel;
            int col = this.gridAccessCode.ColSel;

            // Only code and note columns are filtered; kind columns edit through their combo list.
            if ((col == COL_TARGET1_ACCCODE) || (col == COL_TARGET1_NOTE) || (col == COL_TARGET2_ACCCODE) || (col == COL_TARGET2_NOTE))
            {
                if (CommonFunc.CheckInputChar(this.gridAccessCode, e.KeyChar, this.GetCellInputType(col), this.GetMaxByteLength(col)) == false)
                {
                    // Handled drops the key, so a character outside the column's input type or
                    // beyond its limit never reaches the cell.
                    e.Handled = true;

                    return;
                }

            }
        }

        /// <summary>
        /// Returning the current scroll position keeps the control from scrolling when a child
        /// control gets focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }

        #endregion

        /// <summary>
        /// Widens the drop-down list of the kind columns when an editor opens on a data row.
        /// </summary>
        private void gridAccessCode_SetupEditor(object sender, RowColEventArgs e)
        {
            // 必要な場合のみ。
            if (e.Row >= ROW_ITEM_1)
            {
                if (e.Col == COL_TARGET1_KIND || e.Col == COL_TARGET2_KIND)
                {
                    // コンボリスト取得　＆　幅を大きくする
                    ComboBox comboBox = (ComboBox)this.gridAccessCode.Editor;
                    // The list opens 140 pixels wide, wider than the 110-pixel kind column, so the
                    // type labels fit.
                    comboBox.DropDownWidth = 140;
                }
            }
        }

    }
}
