/*
 * Shows two settings sources side by side so a greeting message and its scroll speed can be
 * compared and merged. Grid row 2 holds the message text and row 3 the speed; the left data column
 * is bound to CM.Target1.CompareData and the right to CM.Target2.CompareData. Each time the window
 * becomes visible it rebuilds the grid, fills it from both targets and colours each row as same or
 * different. Edits, single-row copies and copy-all change only grid cells: CellChanged recolours
 * the row, raises its flag in m_IsUndo and marks the edited target as being edited. The fix button
 * writes both columns back to the targets and clears the flags, while an undo click reloads one
 * row from the targets.
 */
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool.CompareAndMerge
{
    /// <summary>
    /// 挨拶メッセージ
    /// メッセージ画面
    /// </summary>
    [ToolboxItem(false)]
    public class CM06_Message : CM00_SettingWindowBase
    {
        /// <summary>
        /// Width in pixels given to the key, left-data and right-data columns in InitializeGrid.
        /// </summary>
        private const int COL_WIDHT = 146;                                  //列ヘッダーの幅
        /// <summary>
        /// Two fixed header rows (Rows.Fixed is 2 in InitializeComponent) plus two item rows, so
        /// the item rows are 2 and 3.
        /// </summary>
        private const int ROW_DEFAULT_COUNT = 4;                            //行数      
        /// <summary>
        /// Size of m_IsUndo; item row r uses flag r - ROW_ITEM_1, so row 2 maps to flag 0 and row 3
        /// to flag 1.
        /// </summary>
        private const int MAX_ITEM_NUM = 2;                                 //表現色項目数
        /// <summary>
        /// Greeting message text row: its height is tripled, it gets the multiline editor and its
        /// key presses are length-checked.
        /// </summary>
        private const int ROW_ITEM_1 = 2;                                   //表現色項目１
        /// <summary>
        /// Scroll speed row, picked from a 0 to 9 combo list set in Load and stored as an int by
        /// SetUnitData.
        /// </summary>
        private const int ROW_ITEM_2 = 3;                                   //表現色項目２
        /// <summary>
        /// Character limit passed to CommonFunc.CheckInputChar for key presses in the message row.
        /// </summary>
        private const int MAX_MSG_LEN = 160;                                //最大メッセージ文字数

        private IContainer components;
        private Button btnFix;
        private GTCMBaseGrid gridMessage;
        private GTCMAllCopy gtcmAllCopy;
        
        /// <summary>
        /// True while an item row has been changed in the grid since it was last loaded from or
        /// written to the targets; CellChanged sets it, undo and SetUnitData clear it, and
        /// CheckFixed reads it.
        /// </summary>
        private bool[] m_IsUndo = new bool[MAX_ITEM_NUM];
        /// <summary>
        /// One shared multiline, word-wrapping text box, attached in Load as the cell editor for
        /// the message row only.
        /// </summary>
        private TextBox m_Editor = new TextBox();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CM06_Message()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 言語切替処理
        /// </summary>
        public override void SetLanguage()
        {
            btnFix.Text = GTI.LangFile.BTN_FIX;
            gtcmAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        protected override void InitializeGrid()
        {
            //行数設定
            gridMessage.Rows.Count = ROW_DEFAULT_COUNT;

            //スタイルインスタンス生成
            gridMessage.SetRowHeight();
            // Triples whatever height SetRowHeight just gave the message row; with the 18-pixel
            // default that is 54, leaving room for wrapped text.
            gridMessage.Rows[ROW_ITEM_1].Height = gridMessage.Rows[ROW_ITEM_1].Height * 3; //3倍の高さ
            gridMessage.AddStyles();
            gridMessage.SetCommonStyle();

            //列設定
            gridMessage.SetHeaders(GTCMBaseGrid.eHeaderType.KeySingle_Col1);
            // The three data-bearing columns share one width; the undo and copy columns keep the
            // widths set up by SetHeaders.
            gridMessage.Cols[(int)GTCMBaseGrid.eMessageColIndex.KeyItem].Width = COL_WIDHT;
            gridMessage.Cols[(int)GTCMBaseGrid.eMessageColIndex.LeftData].Width = COL_WIDHT;
            gridMessage.Cols[(int)GTCMBaseGrid.eMessageColIndex.RightData].Width = COL_WIDHT;

            // Key-column labels for the two item rows; SetHeaders fills the header rows above
            // them.
            gridMessage[ROW_ITEM_1, (int)GTCMBaseGrid.eMessageColIndex.KeyItem] = GTI.LangFile.TAB_GREE;
            gridMessage[ROW_ITEM_2, (int)GTCMBaseGrid.eMessageColIndex.KeyItem] = GTI.LangFile.GREETING_SCROLL;
            // Makes the message row hold strings, so its cells are edited as text.
            gridMessage.Rows[ROW_ITEM_1].DataType = typeof(string);

            // Each item row gets the undo caption and both copy-button captions; gridMessage_Click
            // maps clicks on these columns back to actions by column index.
            for (int row = ROW_ITEM_1; row < gridMessage.Rows.Count; row++)
            {
                gridMessage[row, (int)GTCMBaseGrid.eMessageColIndex.Undo] = GTI.LangFile.BTN_UNDO;
                gridMessage[row, (int)GTCMBaseGrid.eMessageColIndex.LeftCopy] = COPY_LEFT;
                gridMessage[row, (int)GTCMBaseGrid.eMessageColIndex.RightCopy] = COPY_RIGHT;
            }

            // Clears the cursor row before every item row is reset to nothing-to-undo with an
            // inactive undo button.
            gridMessage.Row = -1;
            for (int row = ROW_ITEM_1; row < gridMessage.Rows.Count; row++)
            {
                m_IsUndo[row - ROW_ITEM_1] = false;
                gridMessage.SetUndoButtonStyle(false, row, (int)GTCMBaseGrid.eMessageColIndex.Undo);
            }

            // Sizes the grid from the sum of its row heights; with 18-pixel rows and the tripled
            // message row, 18 + 18 + 54 + 18 = 108, and 108 + 40 - 18 = 130.
            int sumHeight = 0;
            for (int row = 0; row < gridMessage.Rows.Count; row++)
            {
                sumHeight = sumHeight + gridMessage.Rows[row].Height;
            }
            gridMessage.Height = sumHeight + 40 - 18;
        }

        /// <summary>
        /// 指定した行単位で差異チェック
        /// </summary>
        /// <param name="row"></param>
        private void CheckDiffRow(int row)
        {
            // Both data cells of the row always get the same style, so the pair shows together as
            // equal or different.
            CellRange Data1 = gridMessage.GetCellRange(row, (int)GTCMBaseGrid.eMessageColIndex.LeftData);
            CellRange Data2 = gridMessage.GetCellRange(row, (int)GTCMBaseGrid.eMessageColIndex.RightData);

            // Values are compared as the strings returned by CM_Common.GetStringValue, using
            // case-sensitive String.Equals.
            if (CM_Common.GetStringValue(gridMessage.GetData(row, (int)GTCMBaseGrid.eMessageColIndex.LeftData)).Equals(CM_Common.GetStringValue(gridMessage.GetData(row, (int)GTCMBaseGrid.eMessageColIndex.RightData))))
            {
                Data1.Style = gridMessage.Styles[STYLE_SAME];
                Data2.Style = gridMessage.Styles[STYLE_SAME];
            }
            else
            {
                Data1.Style = gridMessage.Styles[STYLE_DIFF];
                Data2.Style = gridMessage.Styles[STYLE_DIFF];
            }
        }

        /// <summary>
        /// 全ての行の差異をチェック
        /// </summary>
        private void CheckAllDiff()
        {
            // Only item rows are compared; header rows 0 and 1 are never coloured.
            for (int row = ROW_ITEM_1; row < gridMessage.Rows.Count; row++)
            {
                CheckDiffRow(row);
            }
        }

        /// <summary>
        /// データ入力チェック
        /// </summary>
        /// <returns>入力チェック正常戻り値、正常true、エラーfalse</returns>
        public override bool DataValidated()
        {
            // Moves the grid cursor off every cell; no value is checked, so the fix and copy-all
            // buttons always go on.
            gridMessage.Row = -1;
            return true;
        }

        /// <summary>
        /// 確定状態チェック
        /// </summary>
        /// <returns></returns>
        public override bool CheckFixed()
        {
            // Returns false as soon as any item row still has its undo flag set, meaning grid
            // edits not yet written back; true when all flags are clear.
            for (int row = ROW_ITEM_1; row < gridMessage.Rows.Count; row++)
            {
                if (m_IsUndo[row - ROW_ITEM_1])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 格納データを作成し基本設定にセットする。
        /// </summary>
        /// <returns>処理結果 正常 = true, エラー = false</returns>
        public override bool SetUnitData()
        {
            // With no pending edits there is nothing to write, so the targets stay untouched and
            // success is reported.
            if (CheckFixed())
            {
                return true;
            }

            // The left column goes to Target1 and the right to Target2; the speed cell is turned
            // into an int by CM_Common.GetIntValue.
            CM.Target1.CompareData.DispMessage = CM_Common.GetStringValue(gridMessage[ROW_ITEM_1, (int)GTCMBaseGrid.eMessageColIndex.LeftData]);
            CM.Target1.CompareData.ScrollSpeed = CM_Common.GetIntValue(gridMessage[ROW_ITEM_2, (int)GTCMBaseGrid.eMessageColIndex.LeftData]);
            CM.Target2.CompareData.DispMessage = CM_Common.GetStringValue(gridMessage[ROW_ITEM_1, (int)GTCMBaseGrid.eMessageColIndex.RightData]);
            CM.Target2.CompareData.ScrollSpeed = CM_Common.GetIntValue(gridMessage[ROW_ITEM_2, (int)GTCMBaseGrid.eMessageColIndex.RightData]);

            // After writing, the grid matches the targets, so every flag is cleared and every undo
            // button shown inactive, which makes CheckFixed return true.
            for (int row = ROW_ITEM_1; row < gridMessage.Rows.Count; row++)
            {
                m_IsUndo[row - ROW_ITEM_1] = false;
                gridMessage.SetUndoButtonStyle(false, row, (int)GTCMBaseGrid.eMessageColIndex.Undo);
            }

            return true;
        }

        /// <summary>
        /// 相違表示の更新
        /// </summary>
        public override void RefreshDispData()
        {
            // Fills the grid from both targets, with the speed written as a string; no IsDataLoad
            // guard is set here, so the VisibleChanged caller sets one to keep CellChanged from
            // flagging these writes.
            gridMessage.SetData(ROW_ITEM_1, (int)GTCMBaseGrid.eMessageColIndex.LeftData, CM.Target1.CompareData.DispMessage);
            gridMessage.SetData(ROW_ITEM_2, (int)GTCMBaseGrid.eMessageColIndex.LeftData, CM.Target1.CompareData.ScrollSpeed.ToString());

            gridMessage.SetData(ROW_ITEM_1, (int)GTCMBaseGrid.eMessageColIndex.RightData, CM.Target2.CompareData.DispMessage);
            gridMessage.SetData(ROW_ITEM_2, (int)GTCMBaseGrid.eMessageColIndex.RightData, CM.Target2.CompareData.ScrollSpeed.ToString());

            //差異表示
            CheckAllDiff();
        }

        #region コントロールイベント

        /// <summary>
        /// メッセージ画面が表示状態変更したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CM06_Message_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only on becoming visible; each showing rebuilds the grid, reloads it from the
            // targets and resets every undo flag, so unfixed grid edits are replaced.
            if (Visible)
            {
                SetLanguage();
                IsDataLoad = true;
                InitializeGrid();
                RefreshDispData();
                IsDataLoad = false;

                // Places the copy-all control through CM_Common.GetLeftPositonOfAllCopy using the
                // horizontal scroll offset, then puts the fix button 20 pixels below the grid,
                // whose height InitializeGrid just recomputed.
                gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(gridMessage, gtcmAllCopy, AutoScrollPosition.X);
                btnFix.Top = gridMessage.Top + gridMessage.Height + 20;
            }
        }

        /// <summary>
        /// [ ご挨拶メッセージ] [確定する] クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFix_Click(object sender, EventArgs e)
        {
            // DataValidated always returns true, so this step only moves the cursor off the grid
            // before SetUnitData.
            if (DataValidated() == false) { return; }

            //格納データを作成し基本設定にセットする
            SetUnitData();
        }

        /// <summary>
        /// 【gridMessage】セル変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMessage_CellChanged(object sender, RowColEventArgs e)
        {
            // Ignores writes made during load and undo, so they set no flag and no change mark.
            if (IsDataLoad) { return; }
            
            CheckDiffRow(e.Row);
            // The row is flagged whichever column changed, but only a data column marks its target
            // as being edited: left for Target1, right for Target2.
            m_IsUndo[e.Row - ROW_ITEM_1] = true;
            gridMessage.SetUndoButtonStyle(true, e.Row, (int)GTCMBaseGrid.eMessageColIndex.Undo);

            //目標値0
            if (e.Col == (int)GTCMBaseGrid.eMessageColIndex.LeftData && e.Row >= ROW_ITEM_1)
            {
                CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget1ChangeMark();
            }
            //目標値1
            else if (e.Col == (int)GTCMBaseGrid.eMessageColIndex.RightData && e.Row >= ROW_ITEM_1)
            {
                CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget2ChangeMark();
            }
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMessage_Click(object sender, EventArgs e)
        {
            // Cell under the pointer at the time of the click; every branch below ignores header
            // rows, those below ROW_ITEM_1.
            int MouseCol = gridMessage.MouseCol;
            int MouseRow = gridMessage.MouseRow;

            //元に戻す゛クリックされたとき
            if (MouseCol == (int)GTCMBaseGrid.eMessageColIndex.Undo && MouseRow >= ROW_ITEM_1 && m_IsUndo[MouseRow - ROW_ITEM_1])
            {
                // Raised so the restoring writes below go through CellChanged without setting the
                // flag again.
                IsDataLoad = true;

                // Undo restores both sides of the row from the targets, so an edited left message
                // and an edited right message both go back to the stored texts.
                if (MouseRow == ROW_ITEM_1)
                {
                    gridMessage[MouseRow, (int)GTCMBaseGrid.eMessageColIndex.LeftData] = CM.Target1.CompareData.DispMessage;
                    gridMessage[MouseRow, (int)GTCMBaseGrid.eMessageColIndex.RightData] = CM.Target2.CompareData.DispMessage;
                }
                else if (MouseRow == ROW_ITEM_2)
                {
                    // Speed is restored as the int held in CompareData, whereas RefreshDispData
                    // writes its string form.
                    gridMessage[MouseRow, (int)GTCMBaseGrid.eMessageColIndex.LeftData] = CM.Target1.CompareData.ScrollSpeed;
                    gridMessage[MouseRow, (int)GTCMBaseGrid.eMessageColIndex.RightData] = CM.Target2.CompareData.ScrollSpeed;
                }

                CheckDiffRow(MouseRow);
                m_IsUndo[MouseRow - ROW_ITEM_1] = false;
                gridMessage.SetUndoButtonStyle(false, MouseRow, MouseCol);

                IsDataLoad = false;
            }

            //[S→D]クリックされたとき
            if (MouseCol == (int)GTCMBaseGrid.eMessageColIndex.LeftCopy && MouseRow >= ROW_ITEM_1)
            {
                // No IsDataLoad guard here, so the copy goes through CellChanged, which flags the
                // row and marks Target1 as edited; the right cell is left as it was.
                gridMessage[MouseRow, (int)GTCMBaseGrid.eMessageColIndex.LeftData] = gridMessage[MouseRow, (int)GTCMBaseGrid.eMessageColIndex.RightData];
            }

            //[S←D]クリックされたとき
            if (MouseCol == (int)GTCMBaseGrid.eMessageColIndex.RightCopy && MouseRow >= ROW_ITEM_1)
            {
                // Mirror of the left copy: CellChanged flags the row and marks Target2 as edited.
                gridMessage[MouseRow, (int)GTCMBaseGrid.eMessageColIndex.RightData] = gridMessage[MouseRow, (int)GTCMBaseGrid.eMessageColIndex.LeftData];
            }
        }

        /// <summary>
        /// 【メッセージ画面】ロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CM06_Message_Load(object sender, EventArgs e)
        {
            // Hooked once at load rather than in InitializeGrid, which runs again on every
            // showing.
            gtcmAllCopy.BtnCopyToLeft.Click += AllCopyToLeft_ClickEvent;
            gtcmAllCopy.BtnCopyToRight.Click += AllCopyToRight_ClickEvent;

            m_Editor.Multiline = true;
            m_Editor.WordWrap = true;
            // The shared text box edits only the message row; word wrap in the row style lets the
            // tripled row show several lines.
            gridMessage.Rows[ROW_ITEM_1].Editor = m_Editor;

            gridMessage.Rows[ROW_ITEM_1].Style.WordWrap = true;
            // Limits the scroll speed to the ten choices 0 to 9, which SetUnitData later turns
            // into an int.
            gridMessage.Rows[ROW_ITEM_2].ComboList = "0|1|2|3|4|5|6|7|8|9";
        }

        #region 一括Botton領域
        /// <summary>
        /// [◀ 全て]をクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            // Asks for confirmation before overwriting; any answer other than Yes leaves the grid
            // unchanged.
            if (DataValidated() == false) { return; }

            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) !=  DialogResult.Yes)
            {
                return;
            }

            // Each item row's left cell takes the right value; each write goes through
            // CellChanged, flagging the row and marking Target1 as edited.
            for (int row = ROW_ITEM_1; row < gridMessage.Rows.Count; row++)
            {
                gridMessage[row, (int)GTCMBaseGrid.eMessageColIndex.LeftData] = gridMessage[row, (int)GTCMBaseGrid.eMessageColIndex.RightData];
            }
        }

        /// <summary>
        /// [全て ▶]をクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            if (DataValidated() == false) { return; }

            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            // Each item row's right cell takes the left value; CellChanged flags each row and
            // marks Target2 as edited.
            for (int row = ROW_ITEM_1; row < gridMessage.Rows.Count; row++)
            {
                gridMessage[row, (int)GTCMBaseGrid.eMessageColIndex.RightData] = gridMessage[row, (int)GTCMBaseGrid.eMessageColIndex.LeftData];
            }
        }
        #endregion

        /// <summary>
        /// 入力時の共通チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridUserCode_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Only the selected row (RowSel) is checked, and only when it is the message row;
            // CommonFunc.CheckInputChar judges the key against the greeting-message input type and
            // the 160-character limit, and a false result drops the key by setting Handled.
            if (gridMessage.RowSel == ROW_ITEM_1 && CommonFunc.CheckInputChar(gridMessage, e.KeyChar, eInputType.GreetingMessage, MAX_MSG_LEN) == false)                
            {
                e.Handled = true;
                return;
            }
        }
        #endregion

        /// <summary>
        /// コントロールにフォーカスが当たった時、画面スクロールの調整
        /// </summary>
        /// <param name="activeControl">フォーカスが当たったControl</param>
        /// <returns>スクロール位置</returns>
        protected override Point ScrollToControl(Control activeControl)
        {
            //常に同じ位置になるように、スクロール位置を返す
            return this.AutoScrollPosition;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit dispose, then lets the base
            // class release the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CM06_Message));
            this.gtcmAllCopy = new GTCMAllCopy();
            this.gridMessage = new GTCMBaseGrid();
            this.btnFix = new Button();
            ((ISupportInitialize)(this.gridMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // gtcmAllCopy
            // 
            this.gtcmAllCopy.Location = new Point(307, 16);
            this.gtcmAllCopy.Name = "gtcmAllCopy";
            this.gtcmAllCopy.Size = new Size(317, 26);
            this.gtcmAllCopy.TabIndex = 3;
            // 
            // gridMessage
            // 
            this.gridMessage.AllowMerging = AllowMergingEnum.Custom;
            this.gridMessage.BackColor = SystemColors.Control;
            this.gridMessage.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridMessage.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridMessage.CompareColsCount = 0;
            this.gridMessage.CompareKeyCount = 0;
            this.gridMessage.GridType = GTCMBaseGrid.eGridType.Message;
            this.gridMessage.KeyReadOnly = false;
            this.gridMessage.Location = new Point(8, 58);
            this.gridMessage.Name = "gridMessage";
            this.gridMessage.Rows.DefaultSize = 18;
            this.gridMessage.Rows.Fixed = 2;
            this.gridMessage.Size = new Size(630, 170);
            this.gridMessage.StyleInfo = resources.GetString("gridMessage.StyleInfo");
            this.gridMessage.TabIndex = 2;
            this.gridMessage.KeyPressEdit += new KeyPressEditEventHandler(this.gridUserCode_KeyPressEdit);
            this.gridMessage.CellChanged += new RowColEventHandler(this.gridMessage_CellChanged);
            this.gridMessage.Click += new EventHandler(this.gridMessage_Click);
            // 
            // btnFix
            // 
            this.btnFix.Location = new Point(8, 252);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new Size(120, 23);
            this.btnFix.TabIndex = 0;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new EventHandler(this.btnFix_Click);
            // 
            // CM06_Message
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gtcmAllCopy);
            this.Controls.Add(this.gridMessage);
            this.Controls.Add(this.btnFix);
            this.Name = "CM06_Message";
            this.Load += new EventHandler(this.CM06_Message_Load);
            this.VisibleChanged += new EventHandler(this.CM06_Message_VisibleChanged);
            ((ISupportInitialize)(this.gridMessage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
