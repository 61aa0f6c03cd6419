/*
 * Shows the timer settings of two targets side by side in a grid, one row for each of three
 * timers, and lets the user edit them, copy values between the two sides, undo a row, and then
 * commit the grid into each target's CompareData. Each time the control becomes visible, the grid
 * is rebuilt and reloaded from CompareData while IsDataLoad is set, so CellChanged ignores those
 * writes. After that, each user edit marks the target as being edited, restyles the row as same or
 * different, and raises that row's flag in m_IsUndo. The undo button puts a row back to its
 * CompareData values, and the fix button writes all six cells into CompareData and clears every
 * flag, so CompareData holds the last committed values until then. Editing uses a numeric editor
 * whose extra handlers are hooked when editing starts and unhooked in ValidateEdit. For users
 * whose authority is not CONTRACTOR, copying is limited to the rows in m_ManagerRowList, which
 * holds only the call-time row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool.CompareAndMerge
{
    /// <summary>
    /// クラス名  ：CM05_Timer
    /// <br></br>
    /// <br>説明      ：タイマー</br>
    /// <br>Create Date：2010.08.22</br>
    /// <br>Update Note：2010.10.19</br>
    /// <br>           ：比較・マージ機能　タイマー画面 新規作成</br>
    /// <br>           ：2010.12.16</br>
    /// <br>           ：AMIS連番No.7468の不具合対応：比較・マージ機能画面、キー入力操作不具合</br>
    /// </summary>
    [ToolboxItem(false)]
    public partial class CM05_Timer : CM00_SettingWindowBase
    {
        #region 定数
        /// <summary>
        /// Width used for columns 1, 2 and 5 in InitializeGrid.
        /// </summary>
        private const int COL_WIDHT = 146;
        private const int ROW_DEFAULT_COUNT = 5;
        /// <summary>
        /// Sizes m_IsUndo to MAX_ITEM_NUM + 1 = 5 entries. Only indexes 0 to 2 are ever set (rows 2
        /// to 4 minus ROW_ITEM_OPETIMER); the other entries stay false and do not affect
        /// CheckFixed.
        /// </summary>
        private const int MAX_ITEM_NUM = 4;
        /// <summary>
        /// First data row; every loop over data rows starts here, and row minus this value gives
        /// the m_IsUndo index, e.g. ROW_ITEM_CALLTIMER 4 maps to index 2.
        /// </summary>
        private const int ROW_ITEM_OPETIMER = 2;
        /// <summary>動画データタイマー行</summary>
        private const int ROW_ITEM_PRGTIMER = 3;
        /// <summary>呼出時間行</summary>
        private const int ROW_ITEM_CALLTIMER = 4;
        /// <summary>入力最大値</summary>
        private const int MAX_SEC_ALL = 99;
        /// <summary>入力最小値（動作表示タイマー）</summary>
        private const int MIN_SEC_OPE = 15;
        /// <summary>入力最小値（動画データタイマー、呼出時間）</summary>
        private const int MIN_SEC_OTHER = 30;
        /// <summary>左向きコピーボタン列</summary>
        private const int COL_COPY_LEFT = 3;
        /// <summary>右向きコピーボタン列</summary>
        private const int COL_COPY_RIGHT = 4;
        #endregion

        /// <summary>編集中の数値入力エディタ</summary>
        private GUIControls.FlexGridNumUD m_EditingNumUD;

        /// <summary>コンストラクタ</summary>
        public CM05_Timer()
        {
            // Only builds the controls; grid contents and data are set up later, in
            // CM05_Timer_VisibleChanged.
            InitializeComponent();
        }

        #region Public Method
        /// <summary>
        /// 言語設定処理
        /// </summary>
        public override void SetLanguage()
        {
            // Texts come from the current language file, so calling this again after a language
            // change relabels the button and the all-copy caption.
            this.btnFix.Text = GTI.LangFile.BTN_FIX;
            this.gtcaAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
        }

        /// <summary>
        /// グリッド初期設定処理
        /// </summary>
        protected override void InitializeGrid()
        {
            #region Header
            //------------------------------------------
            // 全データタイプ　共通設定
            //------------------------------------------

            //----- Create grid contents -----//
            // rows
            this.gridTimer.Rows.Count = ROW_DEFAULT_COUNT;
            // Add Styles (Books normal style が変更されるため、初期化前に)
            this.gridTimer.AddStyles();
            // 共通style作成
            this.gridTimer.SetCommonStyle();
            // Header Line1
            this.gridTimer.SetHeaders(GUIControls.GTCMBaseGrid.eHeaderType.KeySingle_Col1);
            // Column Settings
            gridTimer.Cols[1].Width = COL_WIDHT;
            // Columns 3 and 4 (COL_COPY_LEFT, COL_COPY_RIGHT) keep the width from the designer's
            // ColumnInfo.
            gridTimer.Cols[2].Width = COL_WIDHT;
            gridTimer.Cols[5].Width = COL_WIDHT;

            // Row titles go in column 1, one for each of the three timer rows.
            gridTimer[ROW_ITEM_OPETIMER, 1] = GTI.LangFile.TIMER_OPETITLE;
            gridTimer[ROW_ITEM_PRGTIMER, 1] = GTI.LangFile.TIMER_PRGTITLE;
            gridTimer[ROW_ITEM_CALLTIMER, 1] = GTI.LangFile.TIMER_CALLTITLE;
            #endregion

            #region Body
            // Columns 2 and 5 are right-aligned, as suits the numbers shown in them.
            gridTimer.Cols[2].TextAlign = TextAlignEnum.RightCenter;
            gridTimer.Cols[5].TextAlign = TextAlignEnum.RightCenter;
            // nudの範囲設定
            CM_Common.SetNumericUpDownData(gridTimer.Rows[ROW_ITEM_OPETIMER], MIN_SEC_OPE, MAX_SEC_ALL);
            // Each row gets its own range: 15 to 99 seconds for the operation timer, 30 to 99 for
            // the other two.
            CM_Common.SetNumericUpDownData(gridTimer.Rows[ROW_ITEM_PRGTIMER], MIN_SEC_OTHER, MAX_SEC_ALL);
            CM_Common.SetNumericUpDownData(gridTimer.Rows[ROW_ITEM_CALLTIMER], MIN_SEC_OTHER, MAX_SEC_ALL);

            // フォーカスを外しておく
            gridTimer.Row = -1;
            // Runs over rows 2 to 4, because Rows.Count was set to ROW_DEFAULT_COUNT 5 above.
            for (int i = ROW_ITEM_OPETIMER; i < gridTimer.Rows.Count; i++)
            {
                // Both target cells of the row get the numeric style, which is what lets them be
                // edited as numbers.
                CellRange rangeL = gridTimer.GetCellRange(i, COL1_TARGET1);
                CellRange rangeR = gridTimer.GetCellRange(i, COL1_TARGET2);
                rangeL.Style = gridTimer.Styles[STYLE_NUM];
                rangeR.Style = gridTimer.Styles[STYLE_NUM];

                //「取り消しボタン」表示設定
                gridTimer[i, COL_CONST_UNDO] = GTI.LangFile.BTN_UNDO;
                // The copy columns show arrow markers; gridTimer_Click acts on clicks in these
                // columns.
                gridTimer[i, COL_COPY_LEFT] = COPY_LEFT;
                gridTimer[i, COL_COPY_RIGHT] = COPY_RIGHT;
                // Rebuilding the grid also drops any pending undo state, so every row starts with
                // nothing left to undo.
                m_IsUndo[i - ROW_ITEM_OPETIMER] = false;

                // マージボタンスタイル設定(「取り消し」色変更)
                gridTimer.SetUndoButtonStyle(false, i, COL_CONST_UNDO);
            }
            // Limits editable rows by authority; this must follow the per-row setup above.
            SetEnabledRow();

            // 高さの自動調整
            this.gridTimer.Height = this.gridTimer.Rows.Count * 40 - 20;
            #endregion
        }

        /// <summary>
        /// 表示データ更新処理
        /// </summary>
        public override void RefreshDispData()
        {
            // Loads all six cells from the two targets' CompareData, which holds the last
            // committed values.
            gridTimer.SetData(ROW_ITEM_OPETIMER, COL1_TARGET1, CM.Target1.CompareData.OpeTimer);
            gridTimer.SetData(ROW_ITEM_OPETIMER, COL1_TARGET2, CM.Target2.CompareData.OpeTimer);
            gridTimer.SetData(ROW_ITEM_PRGTIMER, COL1_TARGET1, CM.Target1.CompareData.PrgTimer);
            gridTimer.SetData(ROW_ITEM_PRGTIMER, COL1_TARGET2, CM.Target2.CompareData.PrgTimer);
            gridTimer.SetData(ROW_ITEM_CALLTIMER, COL1_TARGET1, CM.Target1.CompareData.CallTimer);
            gridTimer.SetData(ROW_ITEM_CALLTIMER, COL1_TARGET2, CM.Target2.CompareData.CallTimer);

            // Restyles every row once the values are in, so differing pairs are marked before the
            // user sees them.
            CheckDiffAll();
            gridTimer.SetRowHeight();
        }

        /// <summary>
        /// コントロール→データ登録処理
        /// </summary>
        /// <returns>コントロール内容に誤りがない場合、true</returns>
        public override bool SetUnitData()
        {
            // 未固定がない場合は何もしない
            if (CheckFixed())
            {
                // With no row flagged in m_IsUndo there is nothing uncommitted, so CompareData is
                // left untouched.
                return true;
            }

            // 動作表示タイマー
            CM.Target1.CompareData.OpeTimer = CM_Common.GetIntValue(gridTimer[ROW_ITEM_OPETIMER, COL1_TARGET1]);
            // GetIntValue converts each cell's content to an int before it is stored.
            CM.Target2.CompareData.OpeTimer = CM_Common.GetIntValue(gridTimer[ROW_ITEM_OPETIMER, COL1_TARGET2]);
            // 動画データタイマー
            CM.Target1.CompareData.PrgTimer = CM_Common.GetIntValue(gridTimer[ROW_ITEM_PRGTIMER, COL1_TARGET1]);
            CM.Target2.CompareData.PrgTimer = CM_Common.GetIntValue(gridTimer[ROW_ITEM_PRGTIMER, COL1_TARGET2]);
            // 呼出時間
            CM.Target1.CompareData.CallTimer = CM_Common.GetIntValue(gridTimer[ROW_ITEM_CALLTIMER, COL1_TARGET1]);
            CM.Target2.CompareData.CallTimer = CM_Common.GetIntValue(gridTimer[ROW_ITEM_CALLTIMER, COL1_TARGET2]);

            // After the commit the grid and CompareData agree, so every undo flag and undo button
            // style is reset.
            for (int i = ROW_ITEM_OPETIMER; i < gridTimer.Rows.Count; i++)
            {
                // 取消無
                m_IsUndo[i - ROW_ITEM_OPETIMER] = false;

                // ボタンスタイル設定(「取消無」色変更)
                gridTimer.SetUndoButtonStyle(false, i, COL_CONST_UNDO);
            }

            // Always true; this method has no failing case.
            return true;
        }

        /// <summary>
        /// データ確認処理
        /// </summary>
        /// <returns>データが正しい場合、true</returns>
        public override bool DataValidated()
        {
            //フォーカス解除を行う。
            gridTimer.Row = -1;
            // Row -1 removes the grid's current row. The method always returns true, so callers
            // that check it always go on.
            return true;
        }
        /// <summary>
        /// 設定値未固定チェック
        /// </summary>
        /// <returns>bool型　true:未固定なし，false:未固定あり</returns>
        public override bool CheckFixed()
        {
            // Any single true flag means at least one row holds edits not yet written to
            // CompareData.
            foreach (bool isUndo in m_IsUndo)
            {
                if (isUndo)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Applies only to users whose authority is not CONTRACTOR: the grid gets a list holding
        /// only ROW_ITEM_CALLTIMER. The same list later limits the copy buttons and the all-copy
        /// loops.
        /// </summary>
        private void SetEnabledRow()
        {
            // For CONTRACTOR the list is not filled here, and the copy code skips the list check
            // for that authority.
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                // Cleared first because InitializeGrid, and so this method, runs each time the
                // control is shown; without it the row would be added again on each showing.
                m_ManagerRowList.Clear();
                m_ManagerRowList.Add(ROW_ITEM_CALLTIMER);
                gridTimer.SetEnabledRow(m_ManagerRowList);
            }
        }
        /// <summary>
        /// 差分チェック（行指定）
        /// </summary>
        /// <param name="row"></param>
        private void CheckDiffRow(int row)
        {
            // Only the two target cells of the row are restyled, so the title and button columns
            // keep their styles.
            CellRange rangeL = gridTimer.GetCellRange(row, COL1_TARGET1);
            CellRange rangeR = gridTimer.GetCellRange(row, COL1_TARGET2);
            // Compares the cells as strings, e.g. 30 and 30 give STYLE_SAME, while 30 and 45 give
            // STYLE_DIFF on both cells.
            if (!CM_Common.GetStringValue(gridTimer.GetData(row, COL1_TARGET1)).Equals(CM_Common.GetStringValue(gridTimer.GetData(row, COL1_TARGET2))))
            {
                rangeL.Style = gridTimer.Styles[STYLE_DIFF];
                rangeR.Style = gridTimer.Styles[STYLE_DIFF];
            }
            else
            {
                rangeL.Style = gridTimer.Styles[STYLE_SAME];
                rangeR.Style = gridTimer.Styles[STYLE_SAME];
            }
        }

        /// <summary>
        /// 差分チェック（全行）
        /// </summary>
        private void CheckDiffAll()
        {
            // Covers rows 2 to 4, the three timer rows.
            for (int i = ROW_ITEM_OPETIMER; i < gridTimer.Rows.Count; i++)
            {
                CheckDiffRow(i);
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// VisibleChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CM05_Timer_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only when the control becomes visible; hiding it changes nothing.
            if (this.Visible)
            {
                // Suppresses gridTimer_CellChanged while the grid is rebuilt and filled, so
                // loading is not taken as a user edit.
                IsDataLoad = true;
                // 言語設定処理
                SetLanguage();
                // グリッド初期設定処理
                InitializeGrid();
                // 表示データ更新処理
                RefreshDispData();

                // Positions the all-copy control from the grid's layout and the current horizontal
                // scroll offset.
                gtcaAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(gridTimer, gtcaAllCopy, this.AutoScrollPosition.X);

                // Places the fix button 20 pixels below the grid. With Top 58 and the height of 5
                // * 40 - 20 = 180 set in InitializeGrid, this gives 258.
                btnFix.Top = gridTimer.Top + gridTimer.Height + 20;
                IsDataLoad = false;
            }
        }

        /// <summary>
        /// Gridクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridTimer_Click(object sender, EventArgs e)
        {
            // Uses the cell under the mouse, not the grid's current cell, so all the checks below
            // refer to where the click happened.
            int col = gridTimer.MouseCol;
            int row = gridTimer.MouseRow;
            // ArgumentOutOfRangeException from an index outside the grid or m_IsUndo is caught
            // below, and the click is then ignored.
            try
            {
                // 入力可能欄の確認
                if (gridTimer.Rows[row].AllowEditing
                    && (row > ROW_ITEM_OPETIMER - 1))
                {
                    // Editing starts only on a single selected target cell in an editable data
                    // row; a multi-cell or cross-column selection falls through to the button
                    // checks.
                    if (col == COL1_TARGET1 || col == COL1_TARGET2)
                    {
                        // 単一セルの確認
                        if (gridTimer.Selection.r1 == gridTimer.Selection.r2)
                        {
                            // Both ends of the column selection must be the same target column, so
                            // a selection spanning both targets does not start an edit.
                            if (gridTimer.Selection.c1 == COL1_TARGET1 && gridTimer.Selection.c2 == COL1_TARGET1
                                || gridTimer.Selection.c1 == COL1_TARGET2 && gridTimer.Selection.c2 == COL1_TARGET2)
                            {
                                // 入力モードにする。
                                gridTimer.StartEditing();
                                // Hooks the extra editor handlers; they are unhooked again in
                                // gridTimer_ValidateEdit. The return skips the undo and copy
                                // checks.
                                SetMouseEventForEditor();
                                return;
                            }
                        }
                    }
                }

                // 「取消」クリック
                if ((col == COL_CONST_UNDO) && (row > ROW_ITEM_OPETIMER - 1) && m_IsUndo[row - ROW_ITEM_OPETIMER])
                {
                    // Suppresses CellChanged so that restoring the values is not seen as a new
                    // edit that would set the undo flag again.
                    IsDataLoad = true;
                    // 編集前の値に戻す
                    if (row == ROW_ITEM_OPETIMER)           // 動作表示タイマー
                    {
                        // Restores both sides from CompareData, which keeps the last committed
                        // values, because CellChanged never writes to it.
                        gridTimer[row, COL1_TARGET1] = CM.Target1.CompareData.OpeTimer;
                        gridTimer[row, COL1_TARGET2] = CM.Target2.CompareData.OpeTimer;
                    }
                    else if (row == ROW_ITEM_PRGTIMER)      // 動画データタイマー
                    {
                        gridTimer[row, COL1_TARGET1] = CM.Target1.CompareData.PrgTimer;
                        gridTimer[row, COL1_TARGET2] = CM.Target2.CompareData.PrgTimer;
                    }
                    else if (row == ROW_ITEM_CALLTIMER)      // 呼出時間
                    {
                        gridTimer[row, COL1_TARGET1] = CM.Target1.CompareData.CallTimer;
                        gridTimer[row, COL1_TARGET2] = CM.Target2.CompareData.CallTimer;
                    }

                    // 差分更新
                    CheckDiffRow(row);

                    // 取消無
                    m_IsUndo[row - ROW_ITEM_OPETIMER] = false;

                    // ボタンスタイル設定
                    gridTimer.SetUndoButtonStyle(false, row, col);

                    // 選択行の解除
                    gridTimer.Select(0, 0);
                    // The undo handling ends here, but the copy checks below still run for the
                    // same click.
                    IsDataLoad = false;
                }

                // Targetコピーボタンがクリックされた時にコピー処理を行う。
                // 左向きコピー列が押された場合。
                if (col == COL_COPY_LEFT && (row > (ROW_ITEM_OPETIMER -1) ))
                {
                    // Users whose authority is not CONTRACTOR may copy only rows in
                    // m_ManagerRowList, which holds only ROW_ITEM_CALLTIMER.
                    if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
                    {
                        if(!m_ManagerRowList.Contains(row))
                            return;
                    }
                    // Copies the right target's value onto the left one through the grid, not into
                    // CompareData; the value is written there only by SetUnitData.
                    gridTimer[row, COL1_TARGET1] = gridTimer[row, COL1_TARGET2];
                }
                // 右向きコピー列が押された場合。
                if (col == COL_COPY_RIGHT && (row > (ROW_ITEM_OPETIMER-1) ))
                {
                    if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
                    {
                        if (!m_ManagerRowList.Contains(row))
                            return;
                    }
                    gridTimer[row, COL1_TARGET2] = gridTimer[row, COL1_TARGET1];
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // なにもしない。
            }
        }

        /// <summary>
        /// グリッドセル変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridTimer_CellChanged(object sender, RowColEventArgs e)
        {
            // Writes made while loading or undoing are skipped, so only user changes count as
            // edits.
            if (this.IsDataLoad) { return; }

            // The new cell value as text, compared below with the stored value for the same side.
            String checkData = CM_Common.GetStringValue(gridTimer.GetData(e.Row, e.Col));
            int targetData = 0;
            switch (e.Row)
            {
                case ROW_ITEM_OPETIMER:
                    // Any column other than COL1_TARGET1 is matched to Target2's stored value.
                    targetData = e.Col == COL1_TARGET1 ? CM.Target1.CompareData.OpeTimer : CM.Target2.CompareData.OpeTimer;
                    break;
                case ROW_ITEM_PRGTIMER:
                    targetData = e.Col == COL1_TARGET1 ? CM.Target1.CompareData.PrgTimer : CM.Target2.CompareData.PrgTimer;
                    break;
                case ROW_ITEM_CALLTIMER:
                    targetData = e.Col == COL1_TARGET1 ? CM.Target1.CompareData.CallTimer : CM.Target2.CompareData.CallTimer;
                    break;
            }

            // Three outcomes: a value equal to the stored one only restyles the row; an empty cell
            // is reset to the stored value; any other value is taken as an edit.
            if (!String.IsNullOrEmpty(checkData))
            {
                // E.g. a stored value of 30 and a cell showing "30" count as unchanged, so no undo
                // flag is raised. A flag raised earlier for this row is not cleared here.
                if (checkData.Equals(targetData.ToString()))
                {
                    // 値が変更されていない
                    CheckDiffRow(e.Row);
                    return;
                }
            }
            else
            {
                //空の場合値を戻す
                gridTimer.SetData(e.Row, e.Col, targetData);
                // No undo flag is set for an emptied cell, since its stored value has been put
                // back.
                return;
            }

            //タイトル変更
            if (e.Col == COL1_TARGET1 && e.Row > ROW_ITEM_OPETIMER -1 )
            {
                // Marks the edited target as being edited and shows the change mark for that side
                // in the main window.
                CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget1ChangeMark();
            }
            else if (e.Col == COL1_TARGET2 && e.Row > ROW_ITEM_OPETIMER - 1)
            {
                CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget2ChangeMark();
            }

            // 差分更新
            CheckDiffRow(e.Row);

            // 取消可能(「取消」無効化解除)
            m_IsUndo[e.Row - ROW_ITEM_OPETIMER] = true;
            // ボタンスタイル設定
            gridTimer.SetUndoButtonStyle(true, e.Row, COL_CONST_UNDO);
        }

        /// <summary>
        /// 確定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFix_Click(object sender, EventArgs e)
        {
            // DataValidated always returns true, so the fix button always commits.
            if (!DataValidated())
			{
				return;
			}

            // Writes the grid into CompareData unless no row is flagged for undo.
            SetUnitData();
        }

        /// <summary>
        /// 全体コピー（左向き）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            if (!DataValidated())
            {
                return;
            }
            // The copy runs only after the user answers Yes in the confirmation dialog.
            DialogResult result = W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY);
            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // Runs over rows 2 to 4, from the first data row to the last.
            for (int i = ROW_ITEM_OPETIMER; i != gridTimer.Rows.Count; ++i)
            {
                // For users whose authority is not CONTRACTOR, only rows in m_ManagerRowList are
                // copied and the others are skipped.
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
                {
                    if (!m_ManagerRowList.Contains(i))
                        continue;
                }
                gridTimer[i, COL1_TARGET1] = gridTimer[i, COL1_TARGET2];
            }
        }

        /// <summary>
        /// 全体コピー（右向き）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            if (!DataValidated())
            {
                return;
            }
            DialogResult result = W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY);
            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            for (int i = ROW_ITEM_OPETIMER; i != gridTimer.Rows.Count; ++i)
            {
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
                {
                    if (!m_ManagerRowList.Contains(i))
                        continue;
                }
                gridTimer[i, COL1_TARGET2] = gridTimer[i, COL1_TARGET1];
            }
        }

        /// <summary>
        /// The all-copy buttons belong to the user control, so their Click handlers are hooked here
        /// and not in the designer code.
        /// </summary>
        private void CM05_Timer_Load(object sender, EventArgs e)
        {
            // 全体コピーボタンクリックイベント
            this.gtcaAllCopy.BtnCopyToLeft.Click += new EventHandler(AllCopyToLeft_ClickEvent);
            this.gtcaAllCopy.BtnCopyToRight.Click += new EventHandler(AllCopyToRight_ClickEvent);
        }

        /// <summary>
        /// Runs before an edit is accepted: it first restores the row's real minimum, which
        /// gridTimer_KeyPress lowers to 1 while a first digit is typed.
        /// </summary>
        private void gridTimer_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Row 2 (operation timer) uses 15, rows 3 and 4 use 30, matching the ranges set in
            // InitializeGrid.
            if (e.Row == ROW_ITEM_OPETIMER) // 動作表示タイマー
            {
                // 最小値
                ((GUIControls.FlexGridNumUD)(gridTimer.Editor)).Minimum = MIN_SEC_OPE;
            }
            else                            // 動画データタイマー、呼出時間
            {
                // 最小値
                ((GUIControls.FlexGridNumUD)(gridTimer.Editor)).Minimum = MIN_SEC_OTHER;
            }

            // エディタのイベントハンドラを外す。
            ResetMouseEventForEditor();

            // An emptied editor does not clear the cell; it gets back the stored value of the same
            // side, picked as in gridTimer_CellChanged.
            if (String.IsNullOrEmpty(gridTimer.Editor.Text))
            {
                int targetData = 0;
                switch (e.Row)
                {
                    case ROW_ITEM_OPETIMER:
                        targetData = e.Col == COL1_TARGET1 ? CM.Target1.CompareData.OpeTimer : CM.Target2.CompareData.OpeTimer;
                        break;
                    case ROW_ITEM_PRGTIMER:
                        targetData = e.Col == COL1_TARGET1 ? CM.Target1.CompareData.PrgTimer : CM.Target2.CompareData.PrgTimer;
                        break;
                    case ROW_ITEM_CALLTIMER:
                        targetData = e.Col == COL1_TARGET1 ? CM.Target1.CompareData.CallTimer : CM.Target2.CompareData.CallTimer;
                        break;
                }
                // Sets both the text and Value so the editor shows and holds the same number
                // before editing ends.
                gridTimer.Editor.Text = targetData.ToString();
                ((GUIControls.FlexGridNumUD)(gridTimer.Editor)).Value = targetData;
                // Ends editing with the restored value, not by cancelling.
                gridTimer.FinishEditing(false);
            }
        }

        /// <summary>
        /// 数字キー入力イベント処理
        /// </summary>
        /// <remarks>
        /// AMIS連番No.7468の不具合対応：比較・マージ機能画面、キー入力操作不具合。
        /// </remarks>
        private void gridTimer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key events use the grid's current cell, unlike gridTimer_Click, which uses the cell
            // under the mouse.
            int col = this.gridTimer.Col;
            int row = this.gridTimer.Row;
            if ((row > ROW_ITEM_OPETIMER - 1)
                && this.gridTimer.Rows[row].AllowEditing)
            {
                if (col == COL1_TARGET1 || col == COL1_TARGET2)
                {
                    // Only a digit typed on an editable target cell opens the editor, and that
                    // digit becomes its first character.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    {
                        // 入力モードにする。
                        this.gridTimer.StartEditing();
                        e.Handled = true;
                        GUIControls.FlexGridNumUD nud = 
                            (GUIControls.FlexGridNumUD)this.gridTimer.Editor;
                        // MIN値を変更しないと最小値になってしまうため
                        nud.Minimum = 1;
                        // With the minimum at 1, a first digit below the row minimum stays as
                        // typed; e.g. "2" as the start of 25 would otherwise be raised to 15.
                        nud.Text = e.KeyChar.ToString();
                        // Puts the caret after the typed digit so the next keys are added after
                        // it.
                        nud.Select(nud.Text.Length, 0);
                        SetMouseEventForEditor();
                    }
                }
            }
        }

        /// <summary>
        /// キーDownイベント処理
        /// </summary>
        private void gridTimer_KeyDown(object sender, KeyEventArgs e)
        {
            // Return on an editable target cell opens the editor with the current value, without
            // typing into it.
            int col = this.gridTimer.Col;
            int row = this.gridTimer.Row;
            if ((row > ROW_ITEM_OPETIMER - 1)
                && this.gridTimer.Rows[row].AllowEditing)
            {
                if (col == COL1_TARGET1 || col == COL1_TARGET2)
                {
                    // Keys other than Return are left to the grid and to gridTimer_KeyPress.
                    if (e.KeyCode == Keys.Return)
                    {
                        // 入力モードにする。
                        this.gridTimer.StartEditing();
                        SetMouseEventForEditor();
                    }
                }
            }
        }

        /// <summary>
        /// A mouse press in the editor restores the row's real minimum (15 or 30), which may have
        /// been lowered to 1 by gridTimer_KeyPress.
        /// </summary>
        private void EditingNumUD_MouseDown(object sender, MouseEventArgs e)
        {
            int col = this.gridTimer.Col;
            int row = this.gridTimer.Row;
            if (row > ROW_ITEM_OPETIMER - 1)
            {
                if (col == COL1_TARGET1 || col == COL1_TARGET2)
                {
                    GUIControls.FlexGridNumUD nud = (GUIControls.FlexGridNumUD)this.gridTimer.Editor;
                    int minValue = row == ROW_ITEM_OPETIMER ? MIN_SEC_OPE : MIN_SEC_OTHER;
                    
                    // Set only when different, so a minimum already in place is left as it is.
                    if (nud.Minimum != minValue)
                    {
                        nud.Minimum = minValue;
                    }
                }
            }
        }

        /// <summary>
        /// Up and Down arrows in the editor step the value, so the row minimum is restored first.
        /// </summary>
        private void EditingNumUD_KeyDown(object sender, KeyEventArgs e)
        {
            int col = this.gridTimer.Col;
            int row = this.gridTimer.Row;
            if (row > ROW_ITEM_OPETIMER - 1)
            {
                if (col == COL1_TARGET1 || col == COL1_TARGET2)
                {
                    // Other keys leave the minimum as it is, so typing more digits after the first
                    // one still works.
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        GUIControls.FlexGridNumUD nud = (GUIControls.FlexGridNumUD)this.gridTimer.Editor;
                        int minValue = row == ROW_ITEM_OPETIMER ? MIN_SEC_OPE : MIN_SEC_OTHER;

                        if (nud.Minimum != minValue)
                        {
                            nud.Minimum = minValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the wheel event handled when its args allow it, then ends editing, so the wheel
        /// closes the editor.
        /// </summary>
        private void EditingNumUD_MouseWheel(object sender, MouseEventArgs e)
        {
            // The cast gives null for plain MouseEventArgs, and then only FinishEditing runs.
            HandledMouseEventArgs he = (e as HandledMouseEventArgs);
            if (he != null)
            {
                he.Handled = true;
            }
            // Ending the edit leads to gridTimer_ValidateEdit, which unhooks these handlers.
            this.gridTimer.FinishEditing();
        }

        /// <summary>
        /// Hooks the three editor handlers once per editing session and keeps the editor in
        /// m_EditingNumUD so they can be unhooked later.
        /// </summary>
        private void SetMouseEventForEditor()
        {
            // A non-null m_EditingNumUD means the handlers are already hooked, so a second call
            // does not add them twice; an editor that is not a FlexGridNumUD gets no handlers.
            if ((this.m_EditingNumUD == null)
                && (this.gridTimer.Editor != null)
                && (this.gridTimer.Editor is GUIControls.FlexGridNumUD))
            {
                this.m_EditingNumUD = (GUIControls.FlexGridNumUD)this.gridTimer.Editor;
                this.m_EditingNumUD.KeyDown += new KeyEventHandler(EditingNumUD_KeyDown);
                this.m_EditingNumUD.MouseWheel += new MouseEventHandler(EditingNumUD_MouseWheel);
                this.m_EditingNumUD.MouseDown += new MouseEventHandler(EditingNumUD_MouseDown);
            }
        }

        /// <summary>
        /// Called from gridTimer_ValidateEdit: unhooks the handlers from the stored editor.
        /// </summary>
        private void ResetMouseEventForEditor()
        {
            if (this.m_EditingNumUD != null)
            {
                this.m_EditingNumUD.KeyDown -= new KeyEventHandler(EditingNumUD_KeyDown);
                this.m_EditingNumUD.MouseWheel -= new MouseEventHandler(EditingNumUD_MouseWheel);
                this.m_EditingNumUD.MouseDown -= new MouseEventHandler(EditingNumUD_MouseDown);
                // Clearing the field lets the next SetMouseEventForEditor call hook the handlers
                // again.
                this.m_EditingNumUD = null;
            }
        }

        /// <summary>
        /// 指定コントロールがスクロール位置に来るようにスクロール位置を調整した時に、呼び出されます。
        /// </summary>
        /// <param name="activeControl"></param>
        /// <returns></returns>
        protected override Point ScrollToControl(Control activeControl)
        {
            //Scroll位置を更新しない
            return this.AutoScrollPosition;
        }

        #endregion
    }
}
