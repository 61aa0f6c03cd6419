/*
 * Shows a side-by-side comparison grid of 16 elevator entries for two targets, where the user can
 * edit each row, copy it across and undo it before confirming. Each time the control becomes
 * visible, it rebuilds the grid and loads it from CM.Target1 and CM.Target2 with IsDataLoad set,
 * so these loading writes are not treated as edits. A cell change recolors its row as same or
 * different, raises that row's undo flag and marks the edited side as changed. The fix button
 * first lets pending editor input settle, then writes every row back to both targets and clears
 * the flags. The two time columns have their own editing path: a key or click opens a numeric
 * editor, whose wheel event is hooked while editing and released on the next cell change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.CompareAndMerge
{
    [ToolboxItem(false)]
    public partial class CM07_Lift1: CM00_SettingWindowBase
    {
        #region Constants
        /// <summary>
        /// Width in pixels of the ID key column; the six item columns use COL_WIDHT.
        /// </summary>
        private const int COL_KEY_WIDHT = 90;	//横幅
        private const int COL_WIDHT = 80;	//横幅
        /// <summary>
        /// Two header rows plus 16 data rows, matching the 16 entries of m_IsUndo and the 16
        /// Elevator entries copied in SetUnitData and RefreshDispData.
        /// </summary>
        private const int ROW_DEFAULT_COUNT = 18; //グリッド行数
        /// <summary>
        /// First data row. Grid row r maps to Elevator and m_IsUndo index r - 2, so row 2 is entry
        /// 0 and row 17 is entry 15.
        /// </summary>
        private const int ROW_ITEM_1 = 2;			//項目行 no1
        /// <summary>
        /// Range given to the numeric editor of both time columns, in the same units as ActionTime.
        /// </summary>
        private const int MIN_TIME = 1;		//最小値
        private const int MAX_TIME = 600;		//最大値
        #region グリッド列番号
        /// <summary>
        /// Target1 uses columns 2 to 4 and Target2 uses columns 7 to 9, in the same order. Column 0
        /// holds the undo button, column 1 the ID, and columns 5 and 6 the copy-left and copy-right
        /// buttons.
        /// </summary>
        private const int COL_TARGET1_CONNECT = 2;
        private const int COL_TARGET1_TYPE = 3;
        private const int COL_TARGET1_TIME = 4;
        private const int COL_TARGET2_CONNECT = 7;
        private const int COL_TARGET2_TYPE = 8;
        private const int COL_TARGET2_TIME = 9;
        #endregion
        #endregion

        #region Private Declarations
        /// <summary>
        /// One flag per data row, true while the row holds an edit that SetUnitData has not yet
        /// written back. CheckFixed reads these flags, and each undo button's style mirrors its
        /// flag.
        /// </summary>
        private bool[] m_IsUndo = new bool[16];
        #region アンドゥデータ格納用リスト　2009.04.01
        private System.Collections.Generic.List<CM_Common.UndoData> m_UndoData = new System.Collections.Generic.List<CM_Common.UndoData>();
        #endregion
        #endregion

        #region Constructors
        public CM07_Lift1()
        {
            InitializeComponent();
        }
        #endregion

        #region Setting Windows Common Functions
        /// <summary>
        /// 言語切り替え　2009/04/13
        /// </summary>
        public override void SetLanguage()
        {
            // Called on every show before InitializeGrid, so button texts follow the current
            // language file.
            btnFix.Text = GTI.LangFile.BTN_FIX;
            gtcmAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        protected override void InitializeGrid()
        {
            // InitializeGrid runs again on every show, and every loop below depends on this fixed
            // row count.
            gridLift1.Rows.Count = ROW_DEFAULT_COUNT;

            gridLift1.AddStyles();
            gridLift1.SetCommonStyle();
            gridLift1.SetHeaders(GUIControls.GTCMBaseGrid.eHeaderType.KeySingle_Col3);

            // IDを中央揃えにする
            CellRange cr = gridLift1.GetCellRange(ROW_ITEM_1, 1, (gridLift1.Rows.Count - 1), 1);	//結果範囲Ｃｒ
            // Covers rows 2 to 17 of column 1 only.
            cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;		//中央に寄せる

            gridLift1.SetRowHeight();	//ROWの高さを設定
            // Set after SetRowHeight so the taller first header row is not overwritten.
            gridLift1.Rows[0].Height = 40;

            ////観音開きの形が出るようにColWidth変更
            gridLift1.Cols[1].Width = COL_KEY_WIDHT;
            gridLift1.Cols[COL_TARGET1_CONNECT].Width = COL_WIDHT;
            gridLift1.Cols[COL_TARGET1_TYPE].Width = COL_WIDHT;
            gridLift1.Cols[COL_TARGET1_TIME].Width = COL_WIDHT;
            gridLift1.Cols[COL_TARGET2_CONNECT].Width = COL_WIDHT;
            gridLift1.Cols[COL_TARGET2_TYPE].Width = COL_WIDHT;
            gridLift1.Cols[COL_TARGET2_TIME].Width = COL_WIDHT;


            gridLift1.SetKeyCaption("ID");	//key名称
            gridLift1.SetItemCaption(GTI.LangFile.LIFT1_TITLE_CONNECT,
                        GTI.LangFile.LIFT1_TITLE_RELAY, GTI.LangFile.LIFT1_TITLE_TIME);
            // Both connect columns get the same two items, and both type columns likewise, so the
            // left and right cells of a row share one value set and CheckDiffRow can compare them
            // directly.
            CM_Common.SetCombListDataMap(gridLift1.Cols[COL_TARGET1_CONNECT],
                new string[] { GTI.LangFile.CMB_NOTCONNECT,
                    GTI.LangFile.CMB_CONNECT }, TextAlignEnum.LeftCenter);
            CM_Common.SetCombListDataMap(gridLift1.Cols[COL_TARGET2_CONNECT],
                new string[] { GTI.LangFile.CMB_NOTCONNECT, GTI.LangFile.CMB_CONNECT }, TextAlignEnum.LeftCenter);
            CM_Common.SetCombListDataMap(gridLift1.Cols[COL_TARGET1_TYPE],
                new string[] { GTI.LangFile.CMB_MAKE,
                    GTI.LangFile.CMB_BREAK }, TextAlignEnum.LeftCenter);
            CM_Common.SetCombListDataMap(gridLift1.Cols[COL_TARGET2_TYPE],
                new string[] { GTI.LangFile.CMB_MAKE, GTI.LangFile.CMB_BREAK }, TextAlignEnum.LeftCenter);

            // The time columns are typed as Int32 so the value is kept as a number, bounded by
            // MIN_TIME and MAX_TIME.
            CM_Common.SetNumericUpDownData(gridLift1.Cols[COL_TARGET1_TIME], MIN_TIME, MAX_TIME);
            gridLift1.Cols[COL_TARGET1_TIME].DataType = typeof(System.Int32);
            CM_Common.SetNumericUpDownData(gridLift1.Cols[COL_TARGET2_TIME], MIN_TIME, MAX_TIME);
            gridLift1.Cols[COL_TARGET2_TIME].DataType = typeof(System.Int32);


            // Fills the button columns 0, 5 and 6 for data rows only; the header rows keep their
            // captions.
            for (int i = ROW_ITEM_1; i < gridLift1.Rows.Count; i++)
            {
                gridLift1[i, 0] = GTI.LangFile.BTN_UNDO;
                gridLift1[i, 5] = CM00_SettingWindowBase.COPY_LEFT;
                gridLift1[i, 6] = CM00_SettingWindowBase.COPY_RIGHT;

            }
            // A freshly built grid holds only confirmed data, so every undo flag is cleared and
            // every undo button is drawn as inactive.
            for (int i = ROW_ITEM_1; i < gridLift1.Rows.Count; i++)
            {
                m_IsUndo[i - ROW_ITEM_1] = false;
                gridLift1.SetUndoButtonStyle(false, i, 0);
            }


            // The grid becomes as wide as the sum of its column widths plus 20, and the control's
            // AutoScroll handles any overflow.
            int allWidth = 0;
            for (int i = 0; i < gridLift1.Cols.Count; i++)
            {
                allWidth += gridLift1.Cols[i].Width;
            }

            //グリッドの幅を広げる
            gridLift1.Width = allWidth + 20;

            // 「動作（秒）」に初期フォーカスが当たってしまうのを防ぐ
            gridLift1.Row = -1;

        }

        /// <summary>
        /// 行の色の更新
        /// </summary>
        /// <param name="row"></param>
        private void CheckDiffRow(int row)
        {
            // For each of the three item columns, compares the left cell with the cell five
            // columns to its right (7 - 2) and gives both cells the same style. Example: on row 4,
            // column 3 is compared with column 8; values 0 and 1 give both cells the diff style.
            CellRange cr1;	//結果範囲cr     
            CellRange cr2;

            for (int col = COL_TARGET1_CONNECT; col <= COL_TARGET1_TIME; col++)
            {
                cr1 = gridLift1.GetCellRange(row, col);
                //col2～4は左側の項目 col7～9は右側の項目
                //なので、colに5を足すことによって
                //同じ行で違う方のセット（左と右）が取得できる
                cr2 = gridLift1.GetCellRange(row, col + (COL_TARGET2_CONNECT - COL_TARGET1_CONNECT));

                // Both values go through GetIntValue, so two cells that convert to the same int
                // count as the same.
                if (CM_Common.GetIntValue(gridLift1.GetData(row, col)) !=
                    CM_Common.GetIntValue(gridLift1.GetData(row, col + (COL_TARGET2_CONNECT - COL_TARGET1_CONNECT))))
                {
                    //違ったらDiffのStyle設定
                    cr1.Style = gridLift1.Styles[CM00_SettingWindowBase.STYLE_DIFF];
                    cr2.Style = gridLift1.Styles[CM00_SettingWindowBase.STYLE_DIFF];
                }
                else
                {
                    //同じだったらSameのStyle設定
                    cr1.Style = gridLift1.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    cr2.Style = gridLift1.Styles[CM00_SettingWindowBase.STYLE_SAME];
                }
            }
        }

        /// <summary>
        /// 全行の色を更新
        /// </summary>
        private void CheckAllDiff()
        {
            // Only data rows are recolored; the header rows are left alone.
            for (int row = ROW_ITEM_1; row < gridLift1.Rows.Count; row++)
            {
                CheckDiffRow(row);
            }
        }

        /// <summary>
        /// フォーカスの移動、データチェック、アンドゥボタン設定の変更回数などチェック
        /// </summary>
        /// <returns></returns>
        public override bool DataValidated()
        {
            // Leaving the current row lets the last typed value settle into its cell before the
            // grid is read. The method always returns true, so btnFix_Click always goes on to
            // SetUnitData.
            gridLift1.Row = -1; // ← 最後のデータの入力状態が安定するように
            return true; // エディットコントロールのValidatingイベント参照
        }

        /// <summary>
        /// Fixしているか
        /// </summary>
        public override bool CheckFixed()
        {
            // Returns false as soon as any data row carries an undo flag, so true means no
            // unconfirmed edit remains.
            for (int i = ROW_ITEM_1; i < gridLift1.Rows.Count; i++)
            {
                if (m_IsUndo[i - ROW_ITEM_1])
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 選択データセット情報をUnitの一時エリアに設定
        /// </summary>
        public override bool SetUnitData()
        {
            // With no flagged rows the targets already match the grid, so nothing is written.
            if (CheckFixed())
            {
                return true;
            }

            // Writes all 16 rows into both targets, not only the flagged ones. Both sides take
            // their ID from the shared column 1.
            for (int i = 0; i < 16; i ++)
            {
                CM.Target1.CompareData.Elevator[i].ID = CM_Common.GetIntValue(gridLift1.GetData(i + ROW_ITEM_1, 1));
                CM.Target1.CompareData.Elevator[i].Connect = CM_Common.GetIntValue(gridLift1.GetData(i + ROW_ITEM_1, COL_TARGET1_CONNECT));
                CM.Target1.CompareData.Elevator[i].ContactType = CM_Common.GetIntValue(gridLift1.GetData(i + ROW_ITEM_1, COL_TARGET1_TYPE));
                CM.Target1.CompareData.Elevator[i].ActionTime = CM_Common.GetIntValue(gridLift1.GetData(i + ROW_ITEM_1, COL_TARGET1_TIME));

                CM.Target2.CompareData.Elevator[i].ID = CM_Common.GetIntValue(gridLift1.GetData(i + ROW_ITEM_1, 1));
                CM.Target2.CompareData.Elevator[i].Connect = CM_Common.GetIntValue(gridLift1.GetData(i + ROW_ITEM_1, COL_TARGET2_CONNECT));
                CM.Target2.CompareData.Elevator[i].ContactType = CM_Common.GetIntValue(gridLift1.GetData(i + ROW_ITEM_1, COL_TARGET2_TYPE));
                CM.Target2.CompareData.Elevator[i].ActionTime = CM_Common.GetIntValue(gridLift1.GetData(i + ROW_ITEM_1, COL_TARGET2_TIME));
            }

            // After the write the grid and the targets agree, so every row's undo state is
            // cleared.
            for (int i = ROW_ITEM_1; i < gridLift1.Rows.Count; i++)
            {
                m_IsUndo[i - ROW_ITEM_1] = false;
                gridLift1.SetUndoButtonStyle(false, i, 0);
            }

            // 「動作（秒）」に初期フォーカスが当たってしまうのを防ぐ
            gridLift1.Row = -1;

            return true;
        }

        /// <summary>
        /// 画面に表示しているデータを更新する。
        /// </summary>
        public override void RefreshDispData()
        {
            // Reloads all 16 rows, then recolors every row. Column 1 shows Target1's ID only;
            // Target2's ID is never displayed.
            for (int i = 0; i < 16; i++)
            {
                gridLift1.SetData(i + ROW_ITEM_1, 1, CM.Target1.CompareData.Elevator[i].ID);
                gridLift1.SetData(i + ROW_ITEM_1, COL_TARGET1_CONNECT, CM.Target1.CompareData.Elevator[i].Connect);
                gridLift1.SetData(i + ROW_ITEM_1, COL_TARGET1_TYPE, CM.Target1.CompareData.Elevator[i].ContactType);
                gridLift1.SetData(i + ROW_ITEM_1, COL_TARGET1_TIME, CM.Target1.CompareData.Elevator[i].ActionTime);

                gridLift1.SetData(i + ROW_ITEM_1, COL_TARGET2_CONNECT, CM.Target2.CompareData.Elevator[i].Connect);
                gridLift1.SetData(i + ROW_ITEM_1, COL_TARGET2_TYPE, CM.Target2.CompareData.Elevator[i].ContactType);
                gridLift1.SetData(i + ROW_ITEM_1, COL_TARGET2_TIME, CM.Target2.CompareData.Elevator[i].ActionTime);
            }

            CheckAllDiff();
        }
        #endregion

        #region Events
        /// <summary>
        /// Grid初期化
        /// </summary>
        //--------ADD-S 2010/11/30 不具合一覧No28.画面表示切り替えの負荷軽減
        private void M07_Lift1_VisibleChanged(object sender, System.EventArgs e)
        {
            // Runs on every show, not only the first, so the grid is rebuilt and reloaded from the
            // targets each time and any unconfirmed grid edit is replaced.
            if (Visible)
            {
                SetLanguage();
                // While IsDataLoad is true, gridLift1_CellChanged returns at once, so the writes
                // made by RefreshDispData raise no undo flags or change marks.
                IsDataLoad = true;	//システム画面構築中
                InitializeGrid();
                RefreshDispData();
                IsDataLoad = false;	//システム画面構築完了

                // ALLコピーボタンの位置制御
                gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(gridLift1, gtcmAllCopy, AutoScrollPosition.X);

                // Focus goes to the fix button, and the ScrollToControl override keeps this from
                // scrolling the panel.
                ActiveControl = btnFix;
            }
        }
        //--------ADD-E 2010/11/30

        #region ファンクションキー動作
        /// <summary>
        /// 確定ボタンイベント(F2)
        /// </summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            // セルの入力状態をデータ値に反映させるため
            if (!DataValidated()) { return; }
            // The return value is ignored; every path of SetUnitData shown returns true.
            SetUnitData();
        }
       #endregion

        /// <summary>
        /// セル値変更イベント
        /// </summary>
        private void gridLift1_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Skips writes made while loading or undoing, since both set IsDataLoad.
            if (IsDataLoad) { return; }

            #region /* 編集中の時間はイベントを解除（値が変わるたびにイベントが登録されるため）*/
            // Releases any numeric editor hooked by SetMouseEventForEditor, so the next edit can
            // hook its own editor.
            ResetMouseEventForEditor();
            #endregion

            #region /* 時間が変更された場合は、編集終了後の処理を実施する */
            if ((e.Col == COL_TARGET1_TIME) ||
                (e.Col == COL_TARGET2_TIME))
            {
                // chg is the confirmed time for this row and side. If the typed text equals it,
                // the row is only recolored and no undo flag is set here. Example: with 30 stored,
                // changing 45 back to 30 takes this path, although the flag raised by 45 stays
                // set.
                string data = CM_Common.GetStringValue(gridLift1.GetData(e.Row, e.Col));
                int chg = (e.Col == COL_TARGET1_TIME) ?
                    CM.Target1.CompareData.Elevator[e.Row - ROW_ITEM_1].ActionTime :
                    CM.Target2.CompareData.Elevator[e.Row - ROW_ITEM_1].ActionTime;
                if (!string.IsNullOrEmpty(data))
                {
                    if (data.Equals(chg.ToString()))
                    {
                        // 編集時の変更を元に戻した場合は下記の後続処理を行わず終了する
                        CheckDiffRow(e.Row); // ← マージ中・ダウンロード中と編集中の処理の競合により画面に反映されないケースがあるため
                        return;
                    }
                }
                else
                {
                    // 編集中から未入力値にした場合は変更値を破棄し終了する
                    gridLift1.SetData(e.Row, e.Col, chg);
                    return;
                }
            }
            #endregion

            // e.Row - 2 maps the grid row to its flag, so only rows 2 to 17 may reach this point.
            CheckDiffRow(e.Row);
            m_IsUndo[e.Row - 2] = true;
            gridLift1.SetUndoButtonStyle(true, e.Row, 0);

            // A change in columns 2 to 4 marks Target1 as being edited, and a change in columns 7
            // to 9 marks Target2. The row check always holds for data rows.
            if ((e.Col == 2) || (e.Col == 3) || (e.Col == 4))
            {
                if (e.Row > 1) //データ列
                {
                    CM.Target1.CompareData.ChangeState = Common.UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget1ChangeMark();
                }
            }
            if ((e.Col == 7) || (e.Col == 8) || (e.Col == 9))
            {
                if (e.Row > 1) //データ列
                {
                    CM.Target2.CompareData.ChangeState = Common.UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget2ChangeMark();
                }
            }
        }
        
        /// <summary>
        /// グリッドクリックイベント
        /// </summary>
        private void gridLift1_Click(object sender, System.EventArgs e)
        {
            // The mouse position, not the current selection, decides which cell was clicked.
            int col = gridLift1.MouseCol;
            int row = gridLift1.MouseRow;

            #region /* マウスダウンは動作（秒）のデータ行、かつ、動作（秒）のセル制御（１回クリックしたら編集開始）*/
            // Clicking a time cell that is the only selected cell opens its editor at once instead
            // of waiting for a second click, then hooks the editor's wheel event.
            if ((row > 1) && ((col == 4) || (col == 9)))
            {
                if ((gridLift1.Selection.r1 == gridLift1.Selection.r2) &&
                    (((gridLift1.Selection.c1 == 4) && (gridLift1.Selection.c2 == 4)) ||
                     ((gridLift1.Selection.c1 == 9) && (gridLift1.Selection.c2 == 9))))
                {
                    this.gridLift1.StartEditing();
                    SetMouseEventForEditor();
                    return;
                }
            }
            #endregion

            // 元に戻す
            if (col == 0)
            {
                // Undo restores all six item cells of the row from the targets, which hold the
                // values last written by SetUnitData or loaded by RefreshDispData. IsDataLoad
                // keeps these writes from flagging the row again.
                if ((row > 1) && (m_IsUndo[row - 2]))
                {
                    IsDataLoad = true;	//システム画面構築中
                    gridLift1.SetData(row, 2, CM.Target1.CompareData.Elevator[row - 2].Connect);//CT1 
                    gridLift1.SetData(row, 3, CM.Target1.CompareData.Elevator[row - 2].ContactType);
                    gridLift1.SetData(row, 4, CM.Target1.CompareData.Elevator[row - 2].ActionTime);
                    gridLift1.SetData(row, 7, CM.Target2.CompareData.Elevator[row - 2].Connect);//CT2
                    gridLift1.SetData(row, 8, CM.Target2.CompareData.Elevator[row - 2].ContactType);
                    gridLift1.SetData(row, 9, CM.Target2.CompareData.Elevator[row - 2].ActionTime);
                    CheckDiffRow(row);
                    m_IsUndo[row - 2] = false;
                    gridLift1.SetUndoButtonStyle(false, row, col);
                    IsDataLoad = false;	//システム画面構築完了
                }
            }

            // 左へコピー 
            if (col == 5)
            {
                if (row > 1)
                {
                    // These copies are not wrapped in IsDataLoad, so gridLift1_CellChanged handles
                    // any cell change they raise as a user edit: the row is recolored and flagged,
                    // and the receiving side is marked as changed.
                    gridLift1[row, 2] = gridLift1[row, 7];//CT1
                    gridLift1[row, 3] = gridLift1[row, 8];
                    gridLift1[row, 4] = gridLift1[row, 9];
                }
            }

            // 右へコピー
            if (col == 6)
            {
                if (row > 1)
                {
                    // Mirror of copy left: Target1's connect, type and time overwrite Target2's in
                    // the same row.
                    gridLift1[row, 7] = gridLift1[row, 2];//CT2
                    gridLift1[row, 8] = gridLift1[row, 3];
                    gridLift1[row, 9] = gridLift1[row, 4];
                }
            }
        }

        //------ADD-S 2011/05/31 C O D E R E V I E W
        /// <summary>
        /// フォームロードイベント(A-コードレビュー実施)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void M07_Lift1_Load(object sender, EventArgs e)
        {
            // These handlers are attached in Load rather than in the visible handler, so
            // rebuilding the grid on each show does not attach them again.
            gtcmAllCopy.BtnCopyToLeft.Click += new System.EventHandler(AllCopyToLeft_ClickEvent);
            gtcmAllCopy.BtnCopyToRight.Click += new EventHandler(AllCopyToRight_ClickEvent);
            //--------ADD 2013/12/15 不具合対出力_No.1
            gridLift1.MouseWheel += new System.Windows.Forms.MouseEventHandler(Control_MouseWheel);
            //--------ADD 2013/12/15 不具合対出力_No.1
        }
        //------ADD-E 2011/05/31 C O D E R E V I E W

        /// <summary>
        /// グリッドのマウスホイール操作を無効にする
        /// </summary>
        //--------ADD-S 2013/12/15 不具合対出力_No.1
        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the wheel event handled stops the grid from scrolling or stepping a value;
            // events that are not HandledMouseEventArgs pass through unchanged.
            HandledMouseEventArgs args = e as HandledMouseEventArgs;
            if (args != null)
            {
                args.Handled = true;
            }
        }
        //--------ADD-E 2013/12/15 不具合対出力_No.1

        /// <summary>
        /// 編集中の時間のマウスホイールイベント
        /// </summary>
        private void EditingNumUD_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs args = e as HandledMouseEventArgs;
            if (args != null)
            {
                args.Handled = true;
            }
            // Ending the edit stores the value typed so far instead of letting the wheel step it.
            gridLift1.FinishEditing(); // 編集完了することにより入力値のデータセットを行う
        }

        /// <summary>
        /// ALLコピー処理
        /// </summary>
        //--------ADD-S 2010/11/30 フォーカスの制御変更
        private void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            // Only a Yes answer copies; each data row's right-side values then replace its
            // left-side values.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            for (int row = ROW_ITEM_1; row < gridLift1.Rows.Count; row++)
            {
                gridLift1[row, 2] = gridLift1[row, 7];
                gridLift1[row, 3] = gridLift1[row, 8];
                gridLift1[row, 4] = gridLift1[row, 9];
            }
        }
        private void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            // Same as AllCopyToLeft_ClickEvent, with the direction reversed.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            for (int row = ROW_ITEM_1; row < gridLift1.Rows.Count; row++)
            {
                gridLift1[row, 7] = gridLift1[row, 2];
                gridLift1[row, 8] = gridLift1[row, 3];
                gridLift1[row, 9] = gridLift1[row, 4];
            }
        }

        #region - グリッドキー制御（パフォーマンス向上を目的とし画面側で制御） -

        /// <summary>
        /// グリッドのキー操作（数値のみで時間のみ編集開始、それ以外の項目はパスする）
        /// </summary>
        private void gridLift1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int col = this.gridLift1.Col;
            int row = this.gridLift1.Row;

            // Only time cells of data rows react; every other cell keeps the grid's own key
            // handling.
            if ((row <= 1) || ((col != 4) && (col != 9))) { return; } // 対象のコントロール以外なら処理しない

            // A digit opens the editor and replaces its text with that digit, with the caret after
            // it, so a following digit is appended to the new value instead of the old one.
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                this.gridLift1.StartEditing();
                e.Handled = true;
                // The cast assumes a time column's editor is a FlexGridNumUD.
                FlexGridNumUD numUD = (FlexGridNumUD)gridLift1.Editor;
                numUD.Text = e.KeyChar.ToString();
                numUD.Select(numUD.Text.Length, 0);

                SetMouseEventForEditor();
            }
        }

        /// <summary>
        /// グリッドのキー操作（Enterで時間も編集開始）
        /// </summary>
        private void gridLift1_KeyDown(object sender, KeyEventArgs e)
        {
            int col = this.gridLift1.Col;
            int row = this.gridLift1.Row;

            if ((row <= 1) || ((col != 4) && (col != 9))) { return; } // 対象のコントロール以外なら処理しない

            // Enter opens the time editor without changing its value.
            if (e.KeyCode == Keys.Enter)
            {
                this.gridLift1.StartEditing();

                SetMouseEventForEditor();
            }
        }

        /// <summary>
        /// 編集中の時間にイベント追加
        /// </summary>
        private void SetMouseEventForEditor()
        {
            // Hooks only one editor at a time: while m_EditingNumUD is set, later calls do nothing
            // until ResetMouseEventForEditor clears it.
            if ((m_EditingNumUD == null) && (this.gridLift1.Editor != null) && (this.gridLift1.Editor is FlexGridNumUD))
            {
                m_EditingNumUD = gridLift1.Editor as FlexGridNumUD;
                m_EditingNumUD.MouseWheel += new MouseEventHandler(EditingNumUD_MouseWheel);
            }
        }

        /// <summary>
        /// 編集中の時間からイベント除去
        /// </summary>
        private void ResetMouseEventForEditor()
        {
            if (m_EditingNumUD != null)
            {
                // A new delegate with the same target and method compares equal to the one added
                // in SetMouseEventForEditor, so this removal detaches it.
                m_EditingNumUD.MouseWheel -= new MouseEventHandler(EditingNumUD_MouseWheel);
                m_EditingNumUD = null;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Returning the current scroll position stops the panel from scrolling to a control when
        /// it gains focus, such as btnFix after each show.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            // 自動追随させない
            return AutoScrollPosition;
        }

        // 以下、Target1とTarget2のColによってコンボボックスの挙動を変えるために必要なコード

        private FlexGridNumUD m_EditingNumUD = null;

        /// <summary>
        /// When an editor opens in a contact type column and it is a ComboBox, its drop-down is
        /// widened to 120 pixels; other columns and other editors are left unchanged.
        /// </summary>
        private void gridLift1_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 接点タイプの列でないなら処理不要
            if ((e.Col != COL_TARGET1_TYPE) && (e.Col != COL_TARGET2_TYPE)) { return; }

            if ((e.Row > 0) && (e.Row <= ROW_DEFAULT_COUNT))
            {
                // 編集中のコンボボックスがShowしたとき
                ComboBox ed = gridLift1.Editor as ComboBox;
                if (ed != null)
                {
                    // 今ならCol決め打ちでやってる
                    ed.DropDownWidth = 120;
                }
            }
        }
    }
}
