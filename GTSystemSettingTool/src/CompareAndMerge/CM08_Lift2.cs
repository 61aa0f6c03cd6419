/*
 * Shows a side-by-side merge grid for the lift setting 2 data of two compared units, Target1 and
 * Target2. It has 500 item rows keyed 1 to 500; each row shows a room number and resident name
 * from the residence lists, plus 16 LC cells per target taken from CompareData.LcOutput[row -
 * 3].ElevatorInfo. Each time the control becomes visible, the grid is rebuilt and refilled under a
 * progress dialog, with IsDataLoad set so that the change handler ignores the load. Typed edits,
 * the per-row copy buttons and the all-copy buttons change only grid cells, and every changed row
 * is flagged in m_IsUndo so it can be restored from CompareData. btnFix then calls SetUnitData,
 * which writes the LC cells of every row back to ElevatorInfo when any row is flagged, and then
 * clears all flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace GTSystemSettingTool.CompareAndMerge
{
    /// <summary>リフト設定2画面</summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class CM08_Lift2 : CM00_SettingWindowBase
    {
        #region 定数

        /// <summary>行数</summary>
        private const int ROWS_COUNT = 503;
        /// <summary>列数</summary>
        private const int COLS_COUNT = 40;
        /// <summary>Keyカラムの幅</summary>
        private const int COL_KEY_WIDHT = 90;
        /// <summary>居住者No.カラムの幅</summary>
        private const int COL_RESIDNAME_WIDHT = 80;
        /// <summary>部屋番号カラムの幅</summary>
        private const int COL_ROOMNO_WIDHT = 65;
        /// <summary>ＬＣ番号カラムの幅</summary>
        private const int COL_LCID_WIDHT = 22;
        /// <summary>ＬＣ番号固定行番号</summary>
        private const int ROW_LC_ID = 2;
        /// <summary>居住者No行の開始行</summary>
        private const int ROW_ITEM_1 = 3;
        /// <summary>呼び戻しＬＣ番号MinLCID(表記上のＩＤ)</summary>
        private const int LC_ID_MIN = 1;
        /// <summary>呼び戻しＬＣ番号MaxLCID(表記上のＩＤ)</summary>
        private const int LC_ID_MAX = 16;
        /// <summary>リレー番号最小</summary>
        private const int RELAY_NO_MIN = 1;
        /// <summary>リレー番号最大</summary>
        private const int RELAY_NO_MAX = 20;
        /// <summary>リレー番号Length</summary>
        private const int RELAY_NO_LENGTH = 2;

        /// <summary>Keyカラム</summary>
        private const int COL_KEY = 1;
        /// <summary>部屋番号カラム</summary>
        private const int COL_TARGET1_ROOMNO = 2;
        /// <summary>居住者Noカラム</summary>
        private const int COL_TARGET1_RESIDNAME = 3;
        /// <summary>呼び戻しＬＣ番号１カラム</summary>
        private const int COL_TARGET1_LCID1 = 4;
        /// <summary>ターゲット1を→ＣＨＳにコピーカラム</summary>
        private const int COL_COPY_LEFT = 20;
        /// <summary>ターゲット1を→ＧＴに登録変更カラム</summary>
        private const int COL_COPY_RIGHT = 21;
        /// <summary>部屋番号カラム</summary>
        private const int COL_TARGET2_ROOMNO = 22;
        /// <summary>居住者Noカラム</summary>
        private const int COL_TARGET2_RESIDNAME = 23;
        /// <summary>呼び戻しＬＣ番号１カラム</summary>
        private const int COL_TARGET2_LCID1 = 24;
        #endregion

        //----------------------------------------------------------------------
        #region メンバー変数
        /// <summary>「元に戻す」状態</summary>
        private bool[] m_IsUndo;
        #endregion
        //----------------------------------------------------------------------
        #region イニシャライズ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CM08_Lift2()
        {
            // Only the designer layout is built here; rows, columns and data are set up later by
            // InitializeGrid, which runs from the VisibleChanged handler through
            // UpDataGridAndProgress.
            InitializeComponent();
        }

        /// <summary>（継承）言語切り替え</summary>
        public override void SetLanguage()
        {
            // Replaces the designer's fixed texts with strings from the current language file;
            // VisibleChanged calls this each time the control is shown.
            this.lblWarning.Text = GTI.LangFile.COMPARE_MERGE_LIFT2_WARNING;
            this.btnFix.Text = GTI.LangFile.BTN_FIX;
            this.gtcmAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
        }

        /// <summary>グリッドを初期化する</summary>
        protected override void InitializeGrid()
        {
            // 503 rows are three header rows (0 to 2) plus 500 item rows (3 to 502), and 40
            // columns hold the undo button, the key and two 18-column target blocks around the two
            // copy columns.
            this.gridLift2.Rows.Count = ROWS_COUNT;
            this.gridLift2.Cols.Count = COLS_COUNT;

            //グリッド基本設定
            this.gridLift2.AddStyles();
            this.gridLift2.SetCommonStyle();
            // The fixed rows are raised to 3 so that the LC number row (ROW_LC_ID = 2) is part of
            // the header. The 2 fixed columns are the undo column 0 and the key column 1.
            this.gridLift2.Rows.Fixed = 3;
            this.gridLift2.Cols.Fixed = 2;
            this.SetLift2Headers();
            // ProgCount drives the progress dialog that UpDataGridAndProgress opens; this method
            // adds 20 + 20 + 40 = 80 in total.
            ProgCount += 20;
            this.gridLift2.SetRowHeight();
            ProgCount += 20;

            // One flag per item row, indexed by row - ROW_ITEM_1, so rows 3 to 502 map to indexes
            // 0 to 499; the size must stay equal to ROWS_COUNT - 3.
            m_IsUndo = new bool[500];

            //データソース設定
            int row = ROW_ITEM_1;
            // Key IDs start at 1 and rise with the row, so row 3 gets key 1 and row 502 gets key
            // 500. RefreshDispData and SetUnitData match residence and LcOutput IDs against this
            // column.
            int id = LC_ID_MIN;
            while (row < this.gridLift2.Rows.Count)
            {
                this.gridLift2.SetData(row, COL_KEY, id);
                // Column 0 shows the undo text, and the two copy columns show the base class's
                // COPY_LEFT and COPY_RIGHT marks that gridLift2_Click reacts to.
                this.gridLift2.SetData(row, 0, GTI.LangFile.BTN_UNDO);
                this.gridLift2.SetData(row, COL_COPY_LEFT, COPY_LEFT);
                this.gridLift2.SetData(row, COL_COPY_RIGHT, COPY_RIGHT);

                // Every row starts with no pending edit, and its undo cell starts in the off
                // style.
                m_IsUndo[row - 3] = false;
                this.gridLift2.SetUndoButtonStyle(false, row, 0);

                row++;
                id++;
            }

            //グリッドサイズ調整
            int gridWidth = 0;
            // All 40 widths are set explicitly in SetLift2Headers: 70 + 90 + 65 + 80 + 16×22 + 60
            // + 60 + 65 + 80 + 16×22 = 1274, so the grid becomes 1294 pixels wide including the
            // 20-pixel allowance.
            for (int i = 0; i < this.gridLift2.Cols.Count; i++)
            {
                gridWidth += this.gridLift2.Cols[i].Width;
            }
            this.gridLift2.Width = gridWidth + 20;

            //居住者ＩＤセルの書式設定
            CellRange cr = this.gridLift2.GetCellRange(ROW_ITEM_1, COL_KEY, this.gridLift2.Rows.Count - 1, COL_KEY);
            // Centers only the item cells of the key column; the header cells of that column keep
            // their own style.
            cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;

            ProgCount += COLS_COUNT;
        }

        /// <summary>Lift2グリッドヘッダー設定処理</summary>
        private void SetLift2Headers()
        {
            // With Custom merging, only the ranges added to MergedRanges below are drawn merged.
            this.gridLift2.AllowMergingFixed = AllowMergingEnum.Custom;

            //1行目
            this.gridLift2.Rows[0].Height = COLS_COUNT;

            // Column 0 rows 0 to 2 form one blank header cell above the undo buttons.
            CellRange unit = this.gridLift2.GetCellRange(0, 0, 2, 0);
            unit.Data = " ";
            this.gridLift2.MergedRanges.Add(unit);
            this.gridLift2.SetData(0, COL_KEY, GTI.LangFile.COMPARE_MERGE_HEAD_KEY);
            unit = this.gridLift2.GetCellRange(0, COL_KEY);
            unit.StyleNew.WordWrap = true;
            // The key column header is split: row 0 holds the key title, and rows 1 to 2 are
            // merged for the registration number label.
            unit = this.gridLift2.GetCellRange(1, COL_KEY, 2, COL_KEY);
            unit.Data = GTI.LangFile.RESIDENCE_REGISTRATION_NO;
            this.gridLift2.MergedRanges.Add(unit);
            unit.StyleNew.WordWrap = true;

            // The Target1 banner spans columns 2 to 19 in red bold. Target2 gets a matching blue
            // banner over columns 22 to 39 further down.
            unit = this.gridLift2.GetCellRange(0, COL_TARGET1_ROOMNO, 0, COL_COPY_LEFT - 1);
            unit.Data = GTI.LangFile.COMPARE_MERGE_TARGET1;
            unit.StyleNew.ForeColor = Color.Red;
            unit.StyleNew.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.gridLift2.MergedRanges.Add(unit);
            unit = this.gridLift2.GetCellRange(1, COL_TARGET1_ROOMNO, 2, COL_TARGET1_ROOMNO);
            unit.Data = GTI.LangFile.RESIDENCE_ROOMNO_TITLE;
            this.gridLift2.MergedRanges.Add(unit);
            unit.StyleNew.WordWrap = true;
            unit = this.gridLift2.GetCellRange(1, COL_TARGET1_RESIDNAME, 2, COL_TARGET1_RESIDNAME);
            unit.Data = GTI.LangFile.RESIDENCE_NAME_TITLE;
            this.gridLift2.MergedRanges.Add(unit);
            unit.StyleNew.WordWrap = true;
            // Row 1 over columns 4 to 19 carries one merged LC-number label, while row 2 receives
            // the individual numbers 1 to 16 from the loop below.
            unit = this.gridLift2.GetCellRange(1, COL_TARGET1_LCID1, 1, COL_COPY_LEFT - 1);
            unit.Data = GTI.LangFile.LIFT2_LCNO;
            this.gridLift2.MergedRanges.Add(unit);
            int id = LC_ID_MIN;
            int l = COL_TARGET1_LCID1;
            // Runs 16 times for columns 4 to 19. The header cell in row 2 is centered, while the
            // column's item cells align right. The string data type lets cells be blank and
            // receive the strings written by SetRowsData.
            while (id <= LC_ID_MAX)
            {
                this.gridLift2.Cols[l].DataType = typeof(string);
                this.gridLift2.SetData(ROW_LC_ID, l, id);
                CellRange cell = this.gridLift2.GetCellRange(ROW_LC_ID, l);
                cell.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                this.gridLift2.Cols[l].StyleNew.TextAlign = TextAlignEnum.RightCenter;

                id++;
                l++;
            }
            // The two copy columns 20 and 21 share one merged title in row 0 and have separate
            // titles in rows 1 to 2.
            unit = this.gridLift2.GetCellRange(0, COL_COPY_LEFT, 0, COL_COPY_RIGHT);
            unit.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY;
            this.gridLift2.MergedRanges.Add(unit);
            unit = this.gridLift2.GetCellRange(1, COL_COPY_LEFT, 2, COL_COPY_LEFT);
            unit.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_LEFT;
            this.gridLift2.MergedRanges.Add(unit);
            unit.StyleNew.WordWrap = true;
            unit = this.gridLift2.GetCellRange(1, COL_COPY_RIGHT, 2, COL_COPY_RIGHT);
            unit.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_RIGHT;
            this.gridLift2.MergedRanges.Add(unit);
            unit.StyleNew.WordWrap = true;

            unit = this.gridLift2.GetCellRange(0, COL_TARGET2_ROOMNO, 0, COLS_COUNT - 1);
            unit.Data = GTI.LangFile.COMPARE_MERGE_TARGET2;
            unit.StyleNew.ForeColor = Color.Blue;
            unit.StyleNew.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.gridLift2.MergedRanges.Add(unit);
            unit = this.gridLift2.GetCellRange(1, COL_TARGET2_ROOMNO, 2, COL_TARGET2_ROOMNO);
            unit.Data = GTI.LangFile.RESIDENCE_ROOMNO_TITLE;
            this.gridLift2.MergedRanges.Add(unit);
            unit.StyleNew.WordWrap = true;
            unit = this.gridLift2.GetCellRange(1, COL_TARGET2_RESIDNAME, 2, COL_TARGET2_RESIDNAME);
            unit.Data = GTI.LangFile.RESIDENCE_NAME_TITLE;
            this.gridLift2.MergedRanges.Add(unit);
            unit.StyleNew.WordWrap = true;
            unit = this.gridLift2.GetCellRange(1, COL_TARGET2_LCID1, 1, COLS_COUNT - 1);
            unit.Data = GTI.LangFile.LIFT2_LCNO;
            this.gridLift2.MergedRanges.Add(unit);
            id = LC_ID_MIN;
            int r = COL_TARGET2_LCID1;
            // Same layout as the Target1 loop, shifted by 20 columns to cover columns 24 to 39.
            while (id <= LC_ID_MAX)
            {
                this.gridLift2.Cols[r].DataType = typeof(string);
                this.gridLift2.SetData(ROW_LC_ID, r, id);
                CellRange cell = this.gridLift2.GetCellRange(ROW_LC_ID, r);
                cell.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                this.gridLift2.Cols[r].StyleNew.TextAlign = TextAlignEnum.RightCenter;

                id++;
                r++;
            }

            // Every column width is assigned here; InitializeGrid relies on this when it sums
            // widths for the grid size.
            this.gridLift2.Cols[0].Width = 70;
            this.gridLift2.Cols[COL_COPY_LEFT].Width = 60;
            this.gridLift2.Cols[COL_COPY_RIGHT].Width = 60;
            this.gridLift2.Cols[COL_KEY].Width = COL_KEY_WIDHT;
            this.gridLift2.Cols[COL_TARGET1_ROOMNO].Width = COL_ROOMNO_WIDHT;
            this.gridLift2.Cols[COL_TARGET1_RESIDNAME].Width = COL_RESIDNAME_WIDHT;
            for (int col = COL_TARGET1_LCID1; col < COL_COPY_LEFT; col++)
            {
                this.gridLift2.Cols[col].Width = COL_LCID_WIDHT;
            }
            this.gridLift2.Cols[COL_TARGET2_ROOMNO].Width = COL_ROOMNO_WIDHT;
            this.gridLift2.Cols[COL_TARGET2_RESIDNAME].Width = COL_RESIDNAME_WIDHT;
            for (int col = COL_TARGET2_LCID1; col < COLS_COUNT; col++)
            {
                this.gridLift2.Cols[col].Width = COL_LCID_WIDHT;
            }
            this.gridLift2.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            this.gridLift2.Cols[COL_COPY_LEFT].TextAlign = TextAlignEnum.CenterCenter;
            this.gridLift2.Cols[COL_COPY_RIGHT].TextAlign = TextAlignEnum.CenterCenter;
            this.gridLift2.Cols[COL_TARGET1_ROOMNO].DataType = typeof(string);
            this.gridLift2.Cols[COL_TARGET1_RESIDNAME].DataType = typeof(string);
            this.gridLift2.Cols[COL_TARGET2_ROOMNO].DataType = typeof(string);
            this.gridLift2.Cols[COL_TARGET2_RESIDNAME].DataType = typeof(string);

            // Room number and name cells of every item row get left alignment as cell-level
            // styles, separate from the column styles set below.
            for (int row = ROW_ITEM_1; row < this.gridLift2.Rows.Count; row++)
            {
                unit = this.gridLift2.GetCellRange(row, COL_TARGET1_ROOMNO);
                unit.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                unit = this.gridLift2.GetCellRange(row, COL_TARGET1_RESIDNAME);
                unit.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                unit = this.gridLift2.GetCellRange(row, COL_TARGET2_ROOMNO);
                unit.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                unit = this.gridLift2.GetCellRange(row, COL_TARGET2_RESIDNAME);
                unit.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            }

            // Only the 32 LC columns (4 to 19 and 24 to 39) stay editable. Undo, key, room number,
            // name and copy columns are display or button cells.
            this.gridLift2.Cols[0].AllowEditing = false;
            this.gridLift2.Cols[COL_KEY].AllowEditing = false;
            this.gridLift2.Cols[COL_TARGET1_ROOMNO].AllowEditing = false;
            this.gridLift2.Cols[COL_TARGET1_RESIDNAME].AllowEditing = false;
            this.gridLift2.Cols[COL_COPY_LEFT].AllowEditing = false;
            this.gridLift2.Cols[COL_COPY_RIGHT].AllowEditing = false;
            this.gridLift2.Cols[COL_TARGET2_ROOMNO].AllowEditing = false;
            this.gridLift2.Cols[COL_TARGET2_RESIDNAME].AllowEditing = false;

            // Assigning Styles.Fixed shares the grid's Fixed style object, so the WordWrap
            // settings made through these columns change that shared style itself.
            this.gridLift2.Cols[0].Style = this.gridLift2.Styles[STYLE_UNDO_OFF];
            this.gridLift2.Cols[COL_KEY].Style = this.gridLift2.Styles.Fixed;
            this.gridLift2.Cols[COL_TARGET1_ROOMNO].Style = this.gridLift2.Styles.Fixed;
            this.gridLift2.Cols[COL_TARGET1_ROOMNO].Style.WordWrap = true;
            this.gridLift2.Cols[COL_TARGET1_RESIDNAME].Style = this.gridLift2.Styles.Fixed;
            this.gridLift2.Cols[COL_TARGET1_RESIDNAME].Style.WordWrap = true;
            this.gridLift2.Cols[COL_TARGET2_ROOMNO].Style = this.gridLift2.Styles.Fixed;
            this.gridLift2.Cols[COL_TARGET2_ROOMNO].Style.WordWrap = true;
            this.gridLift2.Cols[COL_TARGET2_RESIDNAME].Style = this.gridLift2.Styles.Fixed;
            this.gridLift2.Cols[COL_TARGET2_RESIDNAME].Style.WordWrap = true;
            this.gridLift2.Cols[COL_COPY_LEFT].Style = this.gridLift2.Styles[STYLE_COPY];
            this.gridLift2.Cols[COL_COPY_RIGHT].Style = this.gridLift2.Styles[STYLE_COPY];

            // Gives the editable LC columns a white, inset look that sets them apart from the
            // read-only fixed-style columns.
            for (int col = COL_TARGET1_LCID1; col < COL_COPY_LEFT; col++)
            {
                this.gridLift2.Cols[col].StyleNew.BackColor = Color.White;
                this.gridLift2.Cols[col].StyleNew.Border.Style = BorderStyleEnum.Inset;
            }
            for (int col = COL_TARGET2_LCID1; col < COLS_COUNT; col++)
            {
                this.gridLift2.Cols[col].StyleNew.BackColor = Color.White;
                this.gridLift2.Cols[col].StyleNew.Border.Style = BorderStyleEnum.Inset;
            }
        }
        #endregion
        #region グリッド関連

        /// <summary>居住者情報をクリアする</summary>
        private void ClearResidInfo()
        {
            // Blanks the room number and name cells of all item rows, so rows with no matching
            // residence stay empty after RefreshDispData refills the others.
            for (int row = ROW_ITEM_1; row < this.gridLift2.Rows.Count; row++)
            {
                this.gridLift2.SetData(row, COL_TARGET1_ROOMNO, string.Empty);
                this.gridLift2.SetData(row, COL_TARGET1_RESIDNAME, string.Empty);
                this.gridLift2.SetData(row, COL_TARGET2_ROOMNO, string.Empty);
                this.gridLift2.SetData(row, COL_TARGET2_RESIDNAME, string.Empty);
            }
        }

        /// <summary>行の差分を表示する</summary>
        private void CheckDiffRow(int row)
        {
            // ターゲット１、２差分chk
            CellRange eCell1;
            // Pairs each Target1 column from 2 to 19 with the column 20 to its right (22 to 39).
            // For example, LC column 4 is compared with 24, and room number 2 with 22. Values are
            // compared as strings, so a blank cell and a blank cell count as equal.
            CellRange eCell2;
            for (int i = COL_TARGET1_ROOMNO; i < COL_COPY_LEFT; i++)
            {
                eCell1 = this.gridLift2.GetCellRange(row, i);
                eCell2 = this.gridLift2.GetCellRange(row, i + (COL_TARGET2_LCID1 - COL_TARGET1_LCID1));
                if (!CM_Common.GetStringValue(this.gridLift2.GetData(row, i)).Equals(CM_Common.GetStringValue(this.gridLift2.GetData(row, i + (COL_TARGET2_LCID1 - COL_TARGET1_LCID1)))))
                {
                    //値が違う
                    if (i != COL_TARGET1_ROOMNO
                     && i != COL_TARGET1_RESIDNAME
                     && i != COL_TARGET2_ROOMNO
                     && i != COL_TARGET2_RESIDNAME)
                    {
                        //差分のスタイルに設定
                        eCell1.Style = this.gridLift2.Styles[STYLE_DIFF];
                        // LC cells take the grid's shared STYLE_DIFF or STYLE_SAME style. Room
                        // number and name cells instead get a cell-level background, so their
                        // alignment from SetLift2Headers is kept.
                        eCell2.Style = this.gridLift2.Styles[STYLE_DIFF];
                    }
                    else
                    {
                        //「(部屋番号、居住者Noの場合は)」桃色
                        eCell1.StyleNew.BackColor = Color.PeachPuff;
                        // The peach background with a raised border marks differing room numbers
                        // or names on both sides.
                        eCell1.StyleNew.Border.Style = BorderStyleEnum.Raised;
                        eCell2.StyleNew.BackColor = Color.PeachPuff;
                        eCell2.StyleNew.Border.Style = BorderStyleEnum.Raised;
                    }
                }
                else
                {
                    //値が同じ
                    if (i != COL_TARGET1_ROOMNO
                     && i != COL_TARGET1_RESIDNAME
                     && i != COL_TARGET2_ROOMNO
                     && i != COL_TARGET2_RESIDNAME)
                    {
                        //使用しているセルに設定
                        eCell1.Style = this.gridLift2.Styles[STYLE_SAME];
                        eCell2.Style = this.gridLift2.Styles[STYLE_SAME];
                    }
                    else
                    {
                        //「(部屋番号、居住者Noの場合は)」編集不可セル色
                        eCell1.StyleNew.BackColor = SystemColors.ButtonFace;
                        // When values match, the room number and name cells go back to the
                        // button-face color of read-only cells.
                        eCell2.StyleNew.BackColor = SystemColors.ButtonFace;
                    }
                }
            }
        }

        /// <summary>すべての行の差分を表示する</summary>
        private void CheckAllDiff()
        {
            // Rechecks rows 3 to 502; RefreshDispData calls this only after every row is filled.
            for (int row = ROW_ITEM_1; row < this.gridLift2.Rows.Count; row++)
            {
                this.CheckDiffRow(row);
            }
        }

        /// <summary>グリッドの情報を更新する</summary>
        private void UpDataGridAndProgress()
        {
            // IsDataLoad makes gridLift2_CellChanged return at once, so the SetData calls made
            // while rebuilding neither mark rows for undo nor flag targets as edited.
            IsDataLoad = true;
            //進捗状況表示設定
            ProgCount = 0;
            ProgressDialog = new CM_Progress();
            ProgressDialog.Show();
            //Grid更新
            InitializeGrid();
            // Order matters: InitializeGrid lays out the rows and keys, ClearResidInfo empties old
            // residence text, and RefreshDispData then fills rows and computes differences.
            ClearResidInfo();
            RefreshDispData();
            //進捗状況100％
            ProgCount = 100;
            //進捗状態終わり
            ProgressDialogClose();
            // The progress dialog is created per refresh and dropped after closing, so the next
            // VisibleChanged opens a fresh one.
            ProgressDialog = null;
            IsDataLoad = false;

            // Row -1 leaves no row selected after the refresh.
            this.gridLift2.Row = -1;
        }

        /// <summary>行のデータを表示する</summary>
        private void SetRowsData(int row)
        {
            int corr;
            // Row r reads LcOutput[r - 3], the same index used for m_IsUndo. Element i of
            // ElevatorInfo goes to column 4 + i for Target1 and 24 + i for Target2. A stored 0 is
            // shown as a blank cell; SetUnitData turns blank back into 0.
            for (int i = 0; i < CM.Target1.CompareData.LcOutput[row - ROW_ITEM_1].ElevatorInfo.Length; i++)
            {
                corr = CM.Target1.CompareData.LcOutput[row - ROW_ITEM_1].ElevatorInfo[i];
                this.gridLift2.SetData(row, COL_TARGET1_LCID1 + i, (corr == 0 ? string.Empty : corr.ToString()));
            }
            for (int i = 0; i < CM.Target2.CompareData.LcOutput[row - ROW_ITEM_1].ElevatorInfo.Length; i++)
            {
                corr = CM.Target2.CompareData.LcOutput[row - ROW_ITEM_1].ElevatorInfo[i];
                this.gridLift2.SetData(row, COL_TARGET2_LCID1 + i, (corr == 0 ? string.Empty : corr.ToString()));
            }
        }
        #endregion
        //----------------------------------------------------------------------
        #region 公開メソッド
        /// <summary>（継承）データのバリデーション</summary>
        public override bool DataValidated()
        {
            // Always succeeds; its only effect is to clear the current row before btnFix_Click
            // goes on to SetUnitData.
            this.gridLift2.Row = -1;
            return true;
        }

        /// <summary>（継承）もとに戻すチェック</summary>
        public override bool CheckFixed()
        {
            // Returns false as soon as any row is flagged in m_IsUndo, which means the grid holds
            // changes not yet written to CompareData; returns true when no row is flagged.
            for (int row = ROW_ITEM_1; row < this.gridLift2.Rows.Count; row++)
            {
                if (m_IsUndo[row - ROW_ITEM_1])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>（継承）共通設定タブの編集情報を原紙の設定情報に反映する</summary>
        public override bool SetUnitData()
        {
            // With no flagged row, CompareData already matches the grid, so nothing is written.
            if (CheckFixed())
            {
                // もとに戻すボタンが１つもOnになってないとき
                return true;
            }
            // When at least one row is flagged, all 500 rows are written back, not only the
            // flagged ones.
            for (int row = ROW_ITEM_1; row < this.gridLift2.Rows.Count; row++)
            {
                int key = CM_Common.GetIntValue(this.gridLift2.GetData(row, COL_KEY));
                // A target's values are written only when the LcOutput entry at this row's index
                // has the same ID as the key cell; for row 3 that means an entry with ID 1.
                if (CM.Target1.CompareData.LcOutput[row - ROW_ITEM_1].ID == key)
                {
                    // Copies at most 16 values, grid columns 4 to 19 into ElevatorInfo[0] to [15].
                    // A blank cell is stored as 0, which is the value SetRowsData shows as blank.
                    for (int col = 0, kol = COL_TARGET1_LCID1; col < LC_ID_MAX && kol < COL_COPY_LEFT; col++, kol++)
                    {
                        int val = 0;
                        if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridLift2.GetData(row, kol))))
                        {
                            val = 0;
                        }
                        else
                        {
                            val = CM_Common.GetIntValue(this.gridLift2.GetData(row, kol));
                        }
                        CM.Target1.CompareData.LcOutput[row - ROW_ITEM_1].ElevatorInfo[col] = val;
                    }
                }
                if (CM.Target2.CompareData.LcOutput[row - ROW_ITEM_1].ID == key)
                {
                    // Same write-back for Target2, reading columns 24 to 39.
                    for (int col = 0, kol = COL_TARGET2_LCID1; col < LC_ID_MAX && kol < COLS_COUNT; col++, kol++)
                    {
                        int val = 0;
                        if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridLift2.GetData(row, kol))))
                        {
                            val = 0;
                        }
                        else
                        {
                            val = CM_Common.GetIntValue(this.gridLift2.GetData(row, kol));
                        }
                        CM.Target2.CompareData.LcOutput[row - ROW_ITEM_1].ElevatorInfo[col] = val;
                    }
                }
            }

            //［元に戻す］ボタンをすべてOFFにする
            for (int row = ROW_ITEM_1; row < this.gridLift2.Rows.Count; row++)
            {
                // After writing, every row's grid values are the new baseline, so all undo flags
                // and undo button styles are reset.
                m_IsUndo[row - ROW_ITEM_1] = false;
                this.gridLift2.SetUndoButtonStyle(false, row, 0);
            }
            this.gridLift2.Row = -1;
            return true;
        }

        /// <summary>（継承）本体からＰＣに取得したデータを画面に表示する</summary>
        public override void RefreshDispData()
        {
            // 画面に表示
            List<GTSystemSettingTool.Common.ResidenceInfo> resid1 = new List<GTSystemSettingTool.Common.ResidenceInfo>();
            // The residence entries are gathered into local lists, so the sorting and removal
            // below leave CompareData.Residence unchanged.
            resid1.AddRange(CM.Target1.CompareData.Residence);
            // Both lists are sorted by resident ID, the same order as the key column.
            resid1.Sort(new GTSystemSettingTool.Common.ResidenceComparer(GTSystemSettingTool.Common.ResidenceComparer.eSortItem.Id));
            List<GTSystemSettingTool.Common.ResidenceInfo> resid2 = new List<GTSystemSettingTool.Common.ResidenceInfo>();
            resid2.AddRange(CM.Target2.CompareData.Residence);
            resid2.Sort(new GTSystemSettingTool.Common.ResidenceComparer(GTSystemSettingTool.Common.ResidenceComparer.eSortItem.Id));

            GTSystemSettingTool.Common.ResidenceInfo resinfo1 = null;
            GTSystemSettingTool.Common.ResidenceInfo resinfo2 = null;
            for (int row = ROW_ITEM_1; row < this.gridLift2.Rows.Count; row++)
            {
                foreach (GTSystemSettingTool.Common.ResidenceInfo info in resid1)
                {
                    // Takes the first residence whose ID equals this row's key. Keys with no
                    // matching residence leave the cells blank from ClearResidInfo.
                    if (info.ID == CM_Common.GetIntValue(this.gridLift2.GetData(row, COL_KEY)))
                    {
                        this.gridLift2.SetData(row, COL_TARGET1_ROOMNO, info.RoomNo);
                        this.gridLift2.SetData(row, COL_TARGET1_RESIDNAME, info.ResidName);
                        resinfo1 = info;
                        break;
                    }
                }
                if (resinfo1 != null)
                {
                    // Removing the matched entry shortens the search for later rows.
                    resid1.Remove(resinfo1);
                    resinfo1 = null;
                }
                foreach (GTSystemSettingTool.Common.ResidenceInfo info in resid2)
                {
                    if (info.ID == CM_Common.GetIntValue(this.gridLift2.GetData(row, COL_KEY)))
                    {
                        this.gridLift2.SetData(row, COL_TARGET2_ROOMNO, info.RoomNo);
                        this.gridLift2.SetData(row, COL_TARGET2_RESIDNAME, info.ResidName);
                        resinfo2 = info;
                        break;
                    }
                }
                if (resinfo2 != null)
                {
                    resid1.Remove(resinfo2);
                    resinfo2 = null;
                }

                // 行データ
                SetRowsData(row);

                // Rows 20, 40 and so on up to 500 match here, adding 25 × 10 to ProgCount;
                // UpDataGridAndProgress then sets it to 100.
                if ((row % 20) == 0)
                {
                    ProgCount += 10;
                }
            }

            // 差分計算
            this.CheckAllDiff();
        }
        #endregion
        //----------------------------------------------------------------------
        #region イベント

        /// <summary>VisibleChanged</summary>
        private void C08_Lift2_VisibleChanged(object sender, EventArgs e)
        {
            // Only the showing direction matters. Each time the control appears, texts, layout and
            // all data are rebuilt from CompareData, which discards unfixed grid edits and undo
            // flags.
            if (this.Visible)
            {
                SetLanguage();
                UpDataGridAndProgress();

                // Places the all-copy control from the grid, the control itself and the current
                // horizontal scroll offset.
                this.gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(this.gridLift2, this.gtcmAllCopy, this.AutoScrollPosition.X);
                // Moves focus to the empty dummy label after the rebuild.
                this.ActiveControl = this.lbl_Dummy;
            }
        }

        /// <summary>決定ボタン押下時のイベント</summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            // 共通チェック処理
            if (!this.DataValidated()) return;
            // 原紙に反映させる
            this.SetUnitData();
        }

        /// <summary>グリッドのセルが変更された時のイベント</summary>
        private void gridLift2_CellChanged(object sender, RowColEventArgs e)
        {
            #region Check
            // Skips everything while loading or undoing; those paths set IsDataLoad around their
            // own SetData calls.
            if (this.IsDataLoad)
            {
                return;
            }
            // A typed or copied LC value must be 1 to 20 (RELAY_NO_MIN to RELAY_NO_MAX).
            // Out-of-range values such as 0 or 25 are blanked and the handler stops, so this
            // change neither marks the row nor flags the target.
            if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridLift2.GetData(e.Row, e.Col))))
            {
                int temp = CM_Common.GetIntValue(this.gridLift2.GetData(e.Row, e.Col));
                if (temp < RELAY_NO_MIN || temp > RELAY_NO_MAX)
                {
                    this.gridLift2.SetData(e.Row, e.Col, string.Empty);
                    return;
                }
            }
            #endregion
            // Recolors just this row, then flags it so the undo button turns on and CheckFixed
            // reports pending edits.
            CheckDiffRow(e.Row);

            m_IsUndo[e.Row - ROW_ITEM_1] = true;
            this.gridLift2.SetUndoButtonStyle(true, e.Row, 0);
            if (e.Row > 0)
            {
                // Edits in columns 4 to 19 flag Target1 as being edited, and edits in columns 24
                // to 39 flag Target2. Each flag also sets the matching change mark on the main
                // form.
                if (e.Col >= COL_TARGET1_LCID1 && e.Col < COL_COPY_LEFT)
                {
                    //グリッドの内容が変更された場合はFlgをセット
                    CM.Target1.CompareData.ChangeState = GTSystemSettingTool.Common.UnitData.eChangeState.Editting;
                    //NextButtonの点灯
                    CM.MainFrm.SetTarget1ChangeMark();
                }
                else if (e.Col >= COL_TARGET2_LCID1 && e.Col < COLS_COUNT)
                {
                    //グリッドの内容が変更された場合はFlgをセット
                    CM.Target2.CompareData.ChangeState = GTSystemSettingTool.Common.UnitData.eChangeState.Editting;
                    //NextButtonの点灯
                    CM.MainFrm.SetTarget2ChangeMark();
                }
            }
        }

        /// <summary>
        /// グリッドのセルがクリックされたイベント
        /// </summary>
        private void gridLift2_Click(object sender, EventArgs e)
        {
            // The mouse position at the moment of the click decides the button, so clicks on
            // header rows (below row 3) do nothing.
            int col = gridLift2.MouseCol;
            int row = gridLift2.MouseRow;

            //「元に戻す」ボタン押下
            if (col == 0)
            {
                if (row >= ROW_ITEM_1)
                {
                    // Undo applies only to flagged rows. It reloads the row from CompareData,
                    // which still holds the last fixed values, and recolors the row. IsDataLoad
                    // keeps these SetData calls from flagging the row again.
                    if (m_IsUndo[row - ROW_ITEM_1])
                    {
                        IsDataLoad = true;
                        SetRowsData(row);         //データラインを更新する
                        CheckDiffRow(row);        //比較表示
                        m_IsUndo[row - ROW_ITEM_1] = false;
                        this.gridLift2.SetUndoButtonStyle(false, row, col);
                        IsDataLoad = false;
                    }
                }
            }

            //「Copy」ボタン押下
            if (col == COL_COPY_LEFT)
            {
                if (row >= ROW_ITEM_1)
                {
                    // Copies Target2's 16 LC values (columns 24 to 39) into Target1 (columns 4 to
                    // 19) of this row. Each assignment passes through gridLift2_CellChanged, which
                    // validates the value and flags the row.
                    for (int i = COL_TARGET1_LCID1; i < COL_COPY_LEFT; i++)
                    {
                        gridLift2[row, i] = gridLift2[row, i + (COL_TARGET2_LCID1 - COL_TARGET1_LCID1)];
                    }
                }
            }
            //「Copy」ボタン押下
            if (col == COL_COPY_RIGHT)
            {
                if (row >= ROW_ITEM_1)
                {
                    // The reverse copy: Target1 columns 4 to 19 into Target2 columns 24 to 39,
                    // with the same per-cell change handling.
                    for (int i = COL_TARGET2_LCID1; i < COLS_COUNT; i++)
                    {
                        gridLift2[row, i] = gridLift2[row, i - (COL_TARGET2_LCID1 - COL_TARGET1_LCID1)];
                    }
                }
            }
        }

        /// <summary>
        /// ロード時
        /// </summary>
        private void CM08_Lift2_Load(object sender, EventArgs e)
        {
            // The all-copy buttons live inside gtcmAllCopy, so their click handlers are attached
            // here.
            this.gtcmAllCopy.BtnCopyToLeft.Click += new EventHandler(AllCopyToLeft_ClickEvent);
            this.gtcmAllCopy.BtnCopyToRight.Click += new EventHandler(AllCopyToRight_ClickEvent);
        }

        /// <summary>
        /// 全項目コピー デバイス→サーバ
        /// </summary>
        private void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            // Nothing is copied unless the user answers Yes. After that, all 500 rows take
            // Target2's LC values into Target1's columns, each cell going through the change
            // handler.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
                return;

            for (int row = ROW_ITEM_1; row < this.gridLift2.Rows.Count; row++)
            {
                for (int i = COL_TARGET1_LCID1; i < COL_COPY_LEFT; i++)
                {
                    this.gridLift2[row, i] = this.gridLift2[row, i + (COL_TARGET2_LCID1 - COL_TARGET1_LCID1)];
                }
            }
        }

        /// <summary>
        /// 全項目コピー サーバ→デバイス
        /// </summary>
        private void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            // Same confirmation; copies Target1's LC values into Target2's columns for all rows.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
                return;

            for (int row = ROW_ITEM_1; row < this.gridLift2.Rows.Count; row++)
            {
                for (int i = COL_TARGET2_LCID1; i < COLS_COUNT; i++)
                {
                    this.gridLift2[row, i] = this.gridLift2[row, i - (COL_TARGET2_LCID1 - COL_TARGET1_LCID1)];
                }
            }
        }

        /// <summary>
        /// 設定一括ロック状態でクリックしたらボタンにフォーカスを戻す
        /// </summary>
        private void CM08_Lift2_Click(object sender, EventArgs e)
        {
            // A click on the control's own surface moves focus to the fix button.
            this.ActiveControl = this.btnFix;
        }

        /// <summary>
        /// 入力文字制限
        /// </summary>
        private void gridUserCode_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Colのデータタイプを見て入力文字制限をかける
            int Column = this.gridLift2.ColSel;
            // Limits typing in the LC columns to numeric characters, at most 2 long
            // (RELAY_NO_LENGTH). Rejected keys are marked Handled so the editor ignores them; the
            // 1 to 20 range is checked later in CellChanged.
            if ((Column >= COL_TARGET1_LCID1 && Column < COL_COPY_LEFT)
             || (Column >= COL_TARGET2_LCID1 && Column < COLS_COUNT))
            {
                if (!GUIControls.CommonFunc.CheckInputChar(gridLift2, e.KeyChar, GTSystemSettingTool.GUIControls.eInputType.Numeric, RELAY_NO_LENGTH))
                    e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Returning the current scroll position keeps the auto-scroll panel from jumping to a
        /// control when it gets focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }
    }
}
