/*
 * Shows the schedule settings of two compared targets side by side in one grid, lets the user
 * edit, copy and undo them row by row, and writes them back to each target's compare data when the
 * fix button is pressed. Each time the control becomes visible it rebuilds the grid layout, fills
 * it from CM.Target1 and CM.Target2, colours every row as same or different and snapshots the
 * values for undo. An edit marks its row as pending in m_IsUndo and flags the edited target as
 * being edited. SetUnitData saves only when some row is pending, then clears all marks. IsDataLoad
 * is raised around programmatic fills so the cell-change handler does not treat them as user
 * edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.CompareAndMerge
{
    [ToolboxItem(false)]
    public partial class CM14_Schedule : CM00_SettingWindowBase
    {
        #region 定数宣言

        private const int COL_KEY_WIDHT = 160;
        private const int COL_WIDHT = 146;
        private const int ROW_DEFAULT_COUNT = 8;
        private const int MAX_ITEM_NUM = 2;
        private const int ROW_ITEM_1 = 2;
        private const int MAX_MSG_LEN = 160;

        #endregion

        #region メンバ変数

        /// <summary>
        /// One pending flag per item row, indexed by row minus ROW_ITEM_1: 8 rows less the 2 header
        /// rows gives 6 entries for grid rows 2 to 7. A true entry means the row was edited since
        /// the last load or fix and its undo button is active.
        /// </summary>
        private bool[] m_IsUndo = new bool[ROW_DEFAULT_COUNT - 2];
        /// <summary>
        /// Snapshot of both setting columns for each item row, in row order, taken after each load
        /// and each fix; the undo click restores a row from the entry at row minus ROW_ITEM_1.
        /// </summary>
        private List<CM_Common.UndoData> m_UndoData = new List<CM_Common.UndoData>();

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CM14_Schedule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面表示文字を言語に合わせて変更
        /// </summary>
        public override void SetLanguage()
        {
            btnFix.Text = GTI.LangFile.BTN_FIX;                 // 確定
            gtcmAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
        }

        /// <summary>
        /// 画面表示用データを更新
        /// </summary>
        protected override void InitializeGrid()
        {
            // Two fixed header rows plus six schedule rows: on/off, start and end for each of the
            // two schedule times.
            gridSchedule.Rows.Count = ROW_DEFAULT_COUNT;

            gridSchedule.SetRowHeight();
            gridSchedule.AddStyles();
            gridSchedule.SetCommonStyle();

            gridSchedule.SetHeaders(GTCMBaseGrid.eHeaderType.KeySingle_Col1);

            gridSchedule.Cols[(int)GTCMBaseGrid.eHeaderColumn.KEY].Width = COL_KEY_WIDHT;
            gridSchedule.Cols[(int)GTCMBaseGrid.eHeaderColumn.SETTING_1].Width = COL_WIDHT;
            gridSchedule.Cols[(int)GTCMBaseGrid.eHeaderColumn.SETTING_2].Width = COL_WIDHT;

            //スケジュール項目設定
            for (int row = ROW_ITEM_1; row < gridSchedule.Rows.Count; row++)
            {
                // Every item row gets the undo text in the mark column and the copy arrows in the
                // two copy columns; gridSchedule_Click decides what to do from which of these
                // columns was clicked.
                gridSchedule[row, (int)GTCMBaseGrid.eHeaderColumn.MARK] = GTI.LangFile.BTN_UNDO;
                gridSchedule[row, (int)GTCMBaseGrid.eHeaderColumn.HEADER_COPY_LEFT_1] = COPY_LEFT;
                gridSchedule[row, (int)GTCMBaseGrid.eHeaderColumn.HEADER_COPY_RIGHT_2] = COPY_RIGHT;
            }

            //スケジュール時刻１
            gridSchedule[2, 1] = GTI.LangFile.SCHEDULE_TIME1;
            // The on/off row is edited through a two-entry list of the off and on texts.
            CM_Common.SetCombListDataMap(gridSchedule.Rows[2], new string[] { GTI.LangFile.SCHEDULE_TIME_OFF, GTI.LangFile.SCHEDULE_TIME_ON });

            gridSchedule[3, 1] = GTI.LangFile.SCHEDULE_TIME_START;
            // Start and end rows show times as HH:mm and take input through a four-digit 99:99
            // mask.
            gridSchedule.Rows[3].Format = "HH:mm";
            gridSchedule.Rows[3].EditMask = "99:99";

            gridSchedule[4, 1] = GTI.LangFile.SCHEDULE_TIME_END;
            gridSchedule.Rows[4].Format = "HH:mm";
            gridSchedule.Rows[4].EditMask = "99:99";

            //スケジュール時刻２
            gridSchedule[5, 1] = GTI.LangFile.SCHEDULE_TIME2;
            CM_Common.SetCombListDataMap(gridSchedule.Rows[5], new string[] { GTI.LangFile.SCHEDULE_TIME_OFF, GTI.LangFile.SCHEDULE_TIME_ON });

            gridSchedule[6, 1] = GTI.LangFile.SCHEDULE_TIME_START;
            gridSchedule.Rows[6].Format = "HH:mm";
            gridSchedule.Rows[6].EditMask = "99:99";

            gridSchedule[7, 1] = GTI.LangFile.SCHEDULE_TIME_END;
            gridSchedule.Rows[7].Format = "HH:mm";
            gridSchedule.Rows[7].EditMask = "99:99";

            // Clearing the current row and resetting every pending flag makes a freshly built grid
            // start with no pending edits and all undo buttons drawn inactive.
            gridSchedule.Row = -1;
            for (int row = ROW_ITEM_1; row < gridSchedule.Rows.Count; row++)
            {
                m_IsUndo[row - ROW_ITEM_1] = false;
                gridSchedule.SetUndoButtonStyle(false, row, (int)GTCMBaseGrid.eHeaderColumn.MARK);
            }

            // Height is derived from the row count: 8 * 20 * 2 - 20 = 300 pixels, which the
            // visible handler also uses to place the fix button below the grid.
            gridSchedule.Height = gridSchedule.Rows.Count * 20 * MAX_ITEM_NUM - 20;
        }

        /// <summary>
        /// Turns a cell value into the text used for comparing and saving: null gives an empty
        /// string, a string is returned as is, and a DateTime keeps only its time, so 9:05 gives
        /// "09:05". Any other value is unboxed as int, so a boxed 1 gives "1", while any non-int
        /// type makes the cast throw.
        /// </summary>
        private string GetStringData(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (value.GetType() == typeof(string))
            {
                return (string)value;
            }
            else if (value.GetType() == typeof(DateTime))
            {
                return ((DateTime)value).ToString("HH:mm");
            }
            return ((int)value).ToString();
        }

        /// <summary>
        /// Colours both setting cells of a row with the same or the diff style by comparing their
        /// text forms, so a DateTime of 09:00 in one column and the string "09:00" in the other
        /// count as equal.
        /// </summary>
        private void CheckDiffRow(int row)
        {
            CellRange rgTmp = gridSchedule.GetCellRange(row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1);
            CellRange rgTmp2 = gridSchedule.GetCellRange(row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2);
            if (GetStringData(gridSchedule.GetData(row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1)).Equals(GetStringData(gridSchedule.GetData(row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2))))
            {
                rgTmp.Style = gridSchedule.Styles[STYLE_SAME];
                rgTmp2.Style = gridSchedule.Styles[STYLE_SAME];
            }
            else
            {
                rgTmp.Style = gridSchedule.Styles[STYLE_DIFF];
                rgTmp2.Style = gridSchedule.Styles[STYLE_DIFF];
            }
        }

        private void CheckAllDiff()
        {
            for (int row = ROW_ITEM_1; row < gridSchedule.Rows.Count; row++)
            {
                CheckDiffRow(row);
            }
        }

        /// <summary>
        /// Replaces the whole undo snapshot with the current values of both columns, one entry per
        /// item row; it must run after the grid is filled so the entries line up with rows 2 to 7.
        /// </summary>
        private void UpdataUndoDataArray()
        {
            m_UndoData.Clear();
            for (int row = ROW_ITEM_1; row < gridSchedule.Rows.Count; row++)
            {
                m_UndoData.Add(new CM_Common.UndoData(gridSchedule.GetData(row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1), gridSchedule.GetData(row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2)));
            }
        }

        public override bool DataValidated()
        {
            // No further checks follow this line, so validation always succeeds once any edit in
            // progress has been committed.
            gridSchedule.Row = -1;           // Tabで IsEditing = False になるけどその列のエラーも検出したいため

            /***** 画面表示項目の入力チェック 必須ではない *****/

            return true;
        }

        /// <summary>
        /// Returns false as soon as any item row has a pending edit and true when none has, so true
        /// means there is nothing left to save.
        /// </summary>
        public override bool CheckFixed()
        {
            // 確定ボタンがまだ押されていないか？（一つでも未確定があったらFalse）
            for (int row = ROW_ITEM_1; row < gridSchedule.Rows.Count; row++)
            {
                if (m_IsUndo[row - ROW_ITEM_1])
                {
                    return false;
                }
            }
            return true;
        }

        public override bool SetUnitData()
        {
            if (CheckFixed())
            {
                return true;        // 確定ボタンがまだ押されていない場合は何もしない
            }

            // 編集を保存する

            /****** 画面からの設定値 ******/
            // スケジュール時刻１
            CM.Target1.CompareData.ScheduleTime1 = CM_Common.GetIntValue(gridSchedule[2, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1]);
            // Times go through GetStringData, so a DateTime in the cell is saved as HH:mm text and
            // an empty cell as an empty string; the on/off rows go through CM_Common.GetIntValue
            // instead.
            CM.Target1.CompareData.ScheduleTime1Start = GetStringData(gridSchedule[3, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1]);
            CM.Target1.CompareData.ScheduleTime1End = GetStringData(gridSchedule[4, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1]);

            // スケジュール時刻２
            CM.Target1.CompareData.ScheduleTime2 = CM_Common.GetIntValue(gridSchedule[5, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1]);
            CM.Target1.CompareData.ScheduleTime2Start = GetStringData(gridSchedule[6, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1]);
            CM.Target1.CompareData.ScheduleTime2End = GetStringData(gridSchedule[7, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1]);

            /****** 画面からの設定値 ******/
            // スケジュール時刻１
            CM.Target2.CompareData.ScheduleTime1 = CM_Common.GetIntValue(gridSchedule[2, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2]);
            // The same six rows of the second setting column go to the second target.
            CM.Target2.CompareData.ScheduleTime1Start = GetStringData(gridSchedule[3, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2]);
            CM.Target2.CompareData.ScheduleTime1End = GetStringData(gridSchedule[4, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2]);

            // スケジュール時刻２
            CM.Target2.CompareData.ScheduleTime2 = CM_Common.GetIntValue(gridSchedule[5, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2]);
            CM.Target2.CompareData.ScheduleTime2Start = GetStringData(gridSchedule[6, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2]);
            CM.Target2.CompareData.ScheduleTime2End = GetStringData(gridSchedule[7, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2]);

            // Once both targets are written, every row is marked as saved and its undo button
            // inactive, so CheckFixed reports true until the next edit.
            for (int row = ROW_ITEM_1; row < gridSchedule.Rows.Count; row++)
            {
                m_IsUndo[row - ROW_ITEM_1] = false;
                gridSchedule.SetUndoButtonStyle(false, row, (int)GTCMBaseGrid.eHeaderColumn.MARK);
            }
            return true;
        }

        /// <summary>
        /// Fills both setting columns from the two targets by literal column index, Target1 into
        /// column 2 and Target2 into column 5, using the same row layout that SetUnitData reads
        /// back. It then recolours every row and retakes the undo snapshot, so undo returns to the
        /// values just loaded.
        /// </summary>
        public override void RefreshDispData()
        {
            //スケジュール設定を表示
            // スケジュール時刻１
            gridSchedule.SetData(2, 2, CM.Target1.CompareData.ScheduleTime1);
            gridSchedule.SetData(3, 2, CM.Target1.CompareData.ScheduleTime1Start);
            gridSchedule.SetData(4, 2, CM.Target1.CompareData.ScheduleTime1End);

            // スケジュール時刻２
            gridSchedule.SetData(5, 2, CM.Target1.CompareData.ScheduleTime2);
            gridSchedule.SetData(6, 2, CM.Target1.CompareData.ScheduleTime2Start);
            gridSchedule.SetData(7, 2, CM.Target1.CompareData.ScheduleTime2End);

            //スケジュール設定を表示
            // スケジュール時刻１
            gridSchedule.SetData(2, 5, CM.Target2.CompareData.ScheduleTime1);
            gridSchedule.SetData(3, 5, CM.Target2.CompareData.ScheduleTime1Start);
            gridSchedule.SetData(4, 5, CM.Target2.CompareData.ScheduleTime1End);

            // スケジュール時刻２
            gridSchedule.SetData(5, 5, CM.Target2.CompareData.ScheduleTime2);
            gridSchedule.SetData(6, 5, CM.Target2.CompareData.ScheduleTime2Start);
            gridSchedule.SetData(7, 5, CM.Target2.CompareData.ScheduleTime2End);
            // Diff colouring and the undo snapshot must follow the writes so they see the loaded
            // values.
            CheckAllDiff();
            UpdataUndoDataArray();
        }

        #endregion

        #region イベント

        /// <summary>
        /// Each time the control becomes visible, the grid is rebuilt and refilled from the
        /// targets, which also clears every pending flag, so grid values not yet saved with
        /// SetUnitData are replaced.
        /// </summary>
        private void CM14_Schedule_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                SetLanguage();
                // IsDataLoad stays raised while the grid is rebuilt and filled, so the cell-change
                // handler returns early for every programmatic write.
                IsDataLoad = true;
                InitializeGrid();
                RefreshDispData();
                IsDataLoad = false;
                // Aligns the copy-all control against the grid, passing the current horizontal
                // scroll offset.
                gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(gridSchedule, gtcmAllCopy, AutoScrollPosition.X);
                // Depends on the height set in InitializeGrid: with 300 pixels and the designer
                // top of 58, the button lands at 378.
                btnFix.Top = gridSchedule.Top + gridSchedule.Height + 20;
            }
        }

        private void btnFix_Click(object sender, EventArgs e)
        {
            if (!DataValidated())
                return;
            // SetUnitData saves only if some row is pending; the snapshot is then retaken so a
            // later undo returns to the saved values.
            SetUnitData();
            UpdataUndoDataArray();
        }

        private void gridSchedule_CellChanged(object sender, RowColEventArgs e)
        {
            if (IsDataLoad)
                return;
            // An edit that leaves the cell empty is replaced with "00:00" and returns before any
            // marking; the row is marked only by whatever change handling that replacement write
            // itself triggers.
            string strTmp = GetStringData(gridSchedule.GetData(e.Row, e.Col));
            if (string.IsNullOrEmpty(strTmp))
            {
                gridSchedule.SetData(e.Row, e.Col, "00:00");
                return;
            }
            CheckDiffRow(e.Row);
            // Marks the row pending and activates its undo button; e.Row minus 2 indexes m_IsUndo,
            // so item rows 2 to 7 map to entries 0 to 5.
            m_IsUndo[e.Row - ROW_ITEM_1] = true;
            gridSchedule.SetUndoButtonStyle(true, e.Row, (int)GTCMBaseGrid.eHeaderColumn.MARK);
            // Only the target whose column changed is flagged as being edited, and the main form
            // is asked to show that target's change mark.
            if (e.Col == (int)GTCMBaseGrid.eHeaderColumn.SETTING_1 && e.Row > 1)
            {
                CM.Target1.CompareData.ChangeState = GTSystemSettingTool.Common.UnitData.eChangeState.Editting;     // 編集中
                CM.MainFrm.SetTarget1ChangeMark();
            }
            else if (e.Col == (int)GTCMBaseGrid.eHeaderColumn.SETTING_2 && e.Row > 1)
            {
                CM.Target2.CompareData.ChangeState = GTSystemSettingTool.Common.UnitData.eChangeState.Editting;     // 編集中
                CM.MainFrm.SetTarget2ChangeMark();
            }
        }

        private void gridSchedule_Click(object sender, EventArgs e)
        {
            int nCol = gridSchedule.MouseCol;
            int nRow = gridSchedule.MouseRow;
            // Undo applies only to item rows whose flag is set; MouseRow above 1 also excludes -1
            // outside the grid. It puts back both columns from the snapshot with IsDataLoad
            // raised, so the restore is not counted as a new edit, then recolours the row and
            // clears its flag.
            if (nCol == (int)GTCMBaseGrid.eHeaderColumn.MARK && nRow > 1 && m_IsUndo[nRow - ROW_ITEM_1])
            {
                IsDataLoad = true;
                gridSchedule.SetData(nRow, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1, m_UndoData[nRow - ROW_ITEM_1].Target1);
                gridSchedule.SetData(nRow, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2, m_UndoData[nRow - ROW_ITEM_1].Target2);
                CheckDiffRow(nRow);
                m_IsUndo[nRow - ROW_ITEM_1] = false;
                gridSchedule.SetUndoButtonStyle(false, nRow, nCol);
                IsDataLoad = false;
            }
            else if (nCol == (int)GTCMBaseGrid.eHeaderColumn.HEADER_COPY_LEFT_1 && nRow > 1)
            {
                // Copy-left takes the second column's value into the first; the write is not
                // wrapped in IsDataLoad, so any change event it raises is handled like a user edit
                // and marks the row.
                gridSchedule[nRow, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1] = gridSchedule[nRow, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2];
            }
            else if (nCol == (int)GTCMBaseGrid.eHeaderColumn.HEADER_COPY_RIGHT_2 && nRow > 1)
            {
                gridSchedule[nRow, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2] = gridSchedule[nRow, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1];
            }
        }

        /// <summary>
        /// Load runs once for the control, so the copy-all buttons are wired a single time even
        /// though the grid is rebuilt on every show.
        /// </summary>
        private void CM14_Schedule_Load(object sender, EventArgs e)
        {
            gtcmAllCopy.BtnCopyToLeft.Click += AllCopyToLeft_ClickEvent;
            gtcmAllCopy.BtnCopyToRight.Click += AllCopyToRight_ClickEvent;
        }

        private void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            // Nothing is copied unless the user answers Yes; then every item row's first column
            // takes the second column's value, with IsDataLoad left lowered.
            DialogResult ret = W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY);
            if (ret != DialogResult.Yes)
            {
                return;
            }
            for (int row = ROW_ITEM_1; row < gridSchedule.Rows.Count; row++)
            {
                gridSchedule[row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1] = gridSchedule[row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2];
            }
        }
        /// <summary>
        /// Mirror of copy-to-left: after a Yes, every item row's second column takes the first
        /// column's value.
        /// </summary>
        private void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            DialogResult ret = W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY);
            if (ret != DialogResult.Yes)
            {
                return;
            }
            for (int row = ROW_ITEM_1; row < gridSchedule.Rows.Count; row++)
            {
                gridSchedule[row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_2] = gridSchedule[row, (int)GTCMBaseGrid.eHeaderColumn.SETTING_1];
            }
        }

        /// <summary>
        /// Returning the current scroll position keeps the scrolled view where it is when a child
        /// control such as the grid gets focus, instead of letting the base class scroll to bring
        /// it into view.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return AutoScrollPosition;
        }

        #endregion
    }
}
