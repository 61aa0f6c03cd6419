/*
 * Shows and edits, for each residence row, the elevator relay output values held in the selected
 * unit's data. When the tab becomes visible it takes the selected unit key, and RefreshDispData
 * fills a 500-row grid with IDs, room numbers and names, overlays the stored LcOutput values, and
 * sorts by the combo choice. DispWindow then greys out and locks the columns of elevators whose
 * Connect is 0. Cell edits mark the unit as being edited only while IsRefresh and m_IsSorting are
 * both false, so the code's own grid writes don't count as edits. DataValidated commits any open
 * edit and copies every row's sixteen values back into LcOutput through SetUnitData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool
{
    /// <summary>
    /// 【エレベータ関係設定 - リレー出力設定】
    /// </summary>
    [ToolboxItem(false)]
    public class T08_Lift2 : T00_TabWindowBase
    {
        #region メンバー変数

        /// <summary>
        /// ユニットキー
        /// </summary>
        private String UnitKey
        {
            // Replaced by the selected unit key each time the tab becomes visible; while null or
            // empty, RefreshDispData returns without touching the grid.
            get;
            set;
        }

        /// <summary>
        /// リフレッシュ時のイベント制御用
        /// </summary>
        private Boolean IsRefresh
        {
            // True while SetLanguage or RefreshDispData writes to the controls, so
            // Relay_CellValueChanged ignores those writes; RefreshDispData clears it in finally,
            // so it is reset even after an exception.
            get;
            set;
        }
        #endregion

        #region メソッド
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public T08_Lift2()
        {
            // Must come first because SetLanguage writes to ghLc and cmbSort, which
            // InitializeComponent creates.
            InitializeComponent();
            SetLanguage();
        }
        #endregion

        #region 言語対応
        /// <summary>
        /// 言語設定
        /// </summary>
        public override void SetLanguage()
        {
            // リレー出力設定
            this.IsRefresh = true;
            this.ghLc.menuCellPaste.Text = GTI.LangFile.LIFT2_RMENU_APPLY;
            this.ghLc.menuColCopy.Text = GTI.LangFile.LIFT2_RMENU_1COL_COPY;
            this.ghLc.menuColPaste.Text = GTI.LangFile.LIFT2_RMENU_1COL_PAST;
            this.ghLc.menuRowCopy.Text = GTI.LangFile.LIFT2_RMENU_1ROW_COPY;
            this.ghLc.menuRowPaste.Text = GTI.LangFile.LIFT2_RMENU_1ROW_PAST;
            this.ghLc.ghGridLcRelay.Columns["colID"].HeaderText = GTI.LangFile.RESIDENCE_REGISTRATION_NO;
            this.ghLc.ghGridLcRelay.Columns["colRoomNo"].HeaderText = GTI.LangFile.RESIDENCE_ROOMNO_TITLE;
            this.ghLc.ghGridLcRelay.Columns["colRoomName"].HeaderText = GTI.LangFile.RESIDENCE_NAME_TITLE;
            this.ghLc.gtGridHeader.Headers["colID"].Text = GTI.LangFile.RESIDENCE_REGISTRATION_NO;
            this.ghLc.gtGridHeader.Headers["colRoomNo"].Text = GTI.LangFile.RESIDENCE_ROOMNO_TITLE;
            this.ghLc.gtGridHeader.Headers["colRoomName"].Text = GTI.LangFile.RESIDENCE_NAME_TITLE;
            this.ghLc.gtGridHeader.Headers["colLcIDHead"].Text = GTI.LangFile.LIFT2_LCNO;

            // Labels the sixteen LC header cells colLcID1 to colLcID16 with the numbers 1 to 16.
            for (int i = 0; i < 16; i++)
            {
                this.ghLc.gtGridHeader.Headers[string.Format("colLcID{0}", i + 1)].Text = (i + 1).ToString();
            }

            this.ghLc.gtGridHeader.Refresh();
            this.cmbSort.Items[0] = GTI.LangFile.RESIDENCE_REGNOBTN;
            this.cmbSort.Items[1] = GTI.LangFile.LIFT2_SORT1;
            this.cmbSort.Items[2] = GTI.LangFile.LIFT2_SORT2;
            // If the index actually changes, this raises cmbSort_SelectedIndexChanged, which sorts
            // whatever rows the grid holds at that moment.
            this.cmbSort.SelectedIndex = 0;
            this.lblWarning.Text = GTI.LangFile.LIFT2_RYNO;
            this.lblNotApplicable.Text = string.Format("({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
            this.IsRefresh = false;
        }
        #endregion

        #region データ表示処理
        /// <summary>
        /// データ表示処理
        /// </summary>
        public override void RefreshDispData()
        {
            try
            {
                if (string.IsNullOrEmpty(this.UnitKey))
                {
                    // ユニットキー取得不可の場合は終了
                    return;
                }

                this.IsRefresh = true;

                // 画面クリア
                this.Clear();

                // リレー出力リストを設定
                ResidenceInfo[] relayData = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].GetRegidenceData(ResidenceComparer.eSortItem.RoomNo);
                // Each residence goes to row ID minus one, so ID 1 fills row 0; this relies on
                // Clear having just built 500 rows in ID order, and an ID outside 1..500 has no
                // row, so the exception goes to W99_SystemError.Show.
                for (int i = 0; i < relayData.Length; i++)
                {
                    int rowIndex = relayData[i].ID - 1;
                    this.ghLc.ghGridLcRelay["colID", rowIndex].Value = relayData[i].ID;
                    this.ghLc.ghGridLcRelay["colRoomNo", rowIndex].Value = relayData[i].RoomNo;
                    this.ghLc.ghGridLcRelay["colRoomName", rowIndex].Value = relayData[i].ResidName;
                }

                ResidenceElevatorInfo[] lcOutput = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].LcOutput;
                for (int i = 0; i < lcOutput.Length; i++)
                {
                    int rowIndex = -1;

                    // LcOutput entries are matched by searching every row for a colID cell equal
                    // to the entry's ID rather than by position; entries with no matching row are
                    // skipped.
                    for (int iRow = 0; iRow < this.ghLc.ghGridLcRelay.Rows.Count; iRow++)
                    {
                        if (lcOutput[i].ID.Equals(this.ghLc.ghGridLcRelay["colID", iRow].Value))
                        {
                            rowIndex = iRow;
                            break;
                        }
                    }

                    if (rowIndex >= 0)
                    {
                        for (int n = 0; n < lcOutput[i].ElevatorInfo.Length; n++)
                        {
                            string colName = string.Format("colLcID{0}", n + 1);
                            // Element n goes to column colLcID{n+1}, so ElevatorInfo[0] fills
                            // colLcID1.
                            this.ghLc.ghGridLcRelay[colName, rowIndex].Value = lcOutput[i].ElevatorInfo[n];
                        }        
                    }
                }

                // 並び替え
                switch (this.cmbSort.SelectedIndex)
                {
                    // Uses the same key pairs as cmbSort_SelectedIndexChanged, with the second key
                    // passed to the comparer as the second sort key; any other index, including
                    // -1, falls back to registration order.
                    case 0:
                        // 登録番号順
                        Sort("colID", "colRoomNo");
                        break;

                    case 1:
                        // 部屋番号順
                        Sort("colRoomNo", "colRoomName");
                        break;

                    case 2:
                        // 居住者名
                        Sort("colRoomName", "colRoomNo");
                        break;

                    default:
                        // 登録番号順
                        Sort("colID", "colRoomNo");
                        break;
                }

                // Leaves the current cell on the first LC column of the top row, the same cell
                // that Sort selects at its end.
                this.ghLc.ghGridLcRelay.CurrentCell = this.ghLc.ghGridLcRelay[string.Format("colLcID{0}", 1), 0];
            }
            catch (Exception ex)
            {
                // Any failure while filling or sorting is reported in the error dialog instead of
                // being thrown to the caller.
                W99_SystemError.Show(ex);
            }
            finally
            {
                this.IsRefresh = false;
            }
        }

        /// <summary>
        /// 画面クリア
        /// </summary>
        private void Clear()
        {
            // リレー出力リスト
            this.ghLc.ghGridLcRelay.Rows.Clear();
            // After this, row i holds ID i+1 in both colID and colNo; RefreshDispData's
            // ID-minus-one placement depends on that order.
            this.ghLc.ghGridLcRelay.RowCount = 500;

            for (int i = 0; i < this.ghLc.ghGridLcRelay.RowCount; i++)
            {
                this.ghLc.ghGridLcRelay["colID", i].Value = i + 1;
                this.ghLc.ghGridLcRelay["colNo", i].Value = i + 1;
            }
        }

        /// <summary>
        /// 並び替え
        /// </summary>
        /// <param name="key1">比較キー1</param>
        /// <param name="key2">比較キー2</param>
        private void Sort(string key1, string key2)
        {
            // The current cell is cleared while rows are removed and reinserted, and it is set
            // back to the first LC cell of row 0 at the end.
            this.ghLc.ghGridLcRelay.CurrentCell = null;

            List<DataGridViewRow> rowList = new List<DataGridViewRow>();

            // A row with a room number or a name is always moved. A blank row is moved only for
            // the registration-number sort, so other sorts push blank rows below the filled ones.
            foreach (DataGridViewRow row in this.ghLc.ghGridLcRelay.Rows)
            {
                // リストに移動する行を抽出
                if ((!string.IsNullOrEmpty((string)row.Cells["colRoomNo"].Value)) ||
                    (!string.IsNullOrEmpty((string)row.Cells["colRoomName"].Value)))
                {
                    rowList.Add(row);
                }
                else
                {
                    if (key1.Equals("colID"))
                    {
                        rowList.Add(row);
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            // リストを並び替え
            rowList.Sort(new T04_Residence.ResidenceComparerGrid(key1, key2));
            // 先頭から詰める
            int index = 0;
            // Each row in sorted order is removed and reinserted at the next index, so the moved
            // rows fill the top of the grid. For example, with three filled rows and a room-number
            // sort, they end up in rows 0 to 2.
            foreach (DataGridViewRow row in rowList)
            {
                this.ghLc.ghGridLcRelay.Rows.Remove(row);
                this.ghLc.ghGridLcRelay.Rows.Insert(index, row);
                index++;
            }

            // 行数をMCXの最大数に戻す
            this.ghLc.ghGridLcRelay.RowCount = 500;

            // 行番号振りなおし
            for (int i = 0; i < this.ghLc.ghGridLcRelay.RowCount; i++)
            {
                // colNo is renumbered from 1 so it shows the display position, independent of the
                // colID values that moved with the rows.
                this.ghLc.ghGridLcRelay.Rows[i].Cells["colNo"].Value = i + 1;
            }

            // 登録番号の並び替えの場合、空きデータを挿入
            if (!key1.Equals("colID"))
            {
                // 存在しない登録番号取得
                List<int> noList = new List<int>();

                Boolean isExistsId = false;

                // For the room and name sorts, every ID from 1 to 500 missing from the top
                // rowList.Count rows is collected in ascending order. For example, if only IDs 2
                // and 5 are filled, noList becomes 1, 3, 4, 6…500 (498 values).
                for (int id = 0; id < 500; id++)
                {
                    isExistsId = false;

                    for (int i = 0; i < rowList.Count; i++)
                    {
                        // The boxed int is compared with the cell value, so it matches only when
                        // colID holds an int of the same value.
                        if ((id + 1).Equals(this.ghLc.ghGridLcRelay.Rows[i].Cells["colID"].Value))
                        {
                            isExistsId = true;
                            break;
                        }
                    }

                    if (!isExistsId)
                    {
                        noList.Add(id + 1);
                    }
                }

                // 空の行を下に挿入
                for (int i = 0; i < noList.Count; i++)
                {
                    // The missing IDs are written into the rows after the sorted block; in the
                    // example above, into rows 2 to 499.
                    this.ghLc.ghGridLcRelay.Rows[i + rowList.Count].Cells["colID"].Value = noList[i];
                }
            }

            this.ghLc.ghGridLcRelay.CurrentCell = this.ghLc.ghGridLcRelay[string.Format("colLcID{0}", 1), 0];
        }
        #endregion

        #region 表示
        /// <summary>
        /// 表示
        /// </summary>
        public override void DispWindow()
        {
            this.RefreshDispData();

            // Column colLcID{i+1} follows elevator i. Connect 0 makes the column read-only and
            // grey; any other value makes it editable with white background and black text.
            ElevatorInfo[] elevator = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].Elevator;
            for (int i = 0; i < elevator.Length; i++)
            {
                string columnName = string.Format("colLcID{0}", i + 1);

                if (elevator[i].Connect == 0)
                {
                    this.ghLc.ghGridLcRelay.Columns[columnName].ReadOnly = true;
                    this.ghLc.ghGridLcRelay.Columns[columnName].DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
                    this.ghLc.ghGridLcRelay.Columns[columnName].DefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.ControlDark);
                }
                else 
                {
                    this.ghLc.ghGridLcRelay.Columns[columnName].ReadOnly = false;
                    this.ghLc.ghGridLcRelay.Columns[columnName].DefaultCellStyle.BackColor = Color.White;
                    this.ghLc.ghGridLcRelay.Columns[columnName].DefaultCellStyle.ForeColor = Color.Black;
                }
            }

            this.ghLc.ghGridLcRelay.Refresh();

        }
        #endregion

        #region ユニットデータへのセット
        /// <summary>
        /// ユニットデータへのセット
        /// </summary>
        /// <returns>True:正常終了 False:データ不正</returns>
        public override Boolean SetUnitData()
        {
            // Each row's colID is parsed as an int and used minus one as the LcOutput index. Each
            // of the sixteen LC cells becomes 0 when null or empty, and otherwise is parsed with
            // int.Parse. For example, "3" stores 3 and a blank cell stores 0. A value that is not
            // a number throws, which DataValidated logs and rethrows.
            foreach(DataGridViewRow row in this.ghLc.ghGridLcRelay.Rows)
            {
                int id = int.Parse(row.Cells["colID"].Value.ToString());

                for (int col = 0; col < 16; col++)
                {
                    string columnName = string.Format("colLcID{0}", col + 1);

                    object o = row.Cells[columnName].Value;
                    if (o == null)
                    {
                        o = "";
                    }

                    int setVal = 0;

                    if (string.IsNullOrEmpty(o.ToString()))
                    {
                        setVal = 0;
                    }
                    else
                    {
                        setVal = int.Parse(o.ToString());
                    }

                    GTI.UnitDataGroup.UnitDataDict[this.UnitKey].LcOutput[id-1].ElevatorInfo[col] = setVal;
                }
            }
           
            return true;
        }
        #endregion
        #endregion

        #region コントロールイベント

        /// <summary>
        /// 並び替えコンボボックス - 選択値変更
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void cmbSort_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Sort writes colNo and colID cells, which raises CellValueChanged; this flag keeps
            // those writes from marking the unit as edited.
            m_IsSorting = true;

            switch (this.cmbSort.SelectedIndex)
            {
                case 0:
                    // 登録番号順
                    Sort("colID", "colRoomNo");
                    break;

                case 1:
                    // 部屋番号順
                    Sort("colRoomNo", "colRoomName");
                    break;

                case 2:
                    // 居住者名
                    Sort("colRoomName", "colRoomNo");
                    break;

                default:
                    // 登録番号順
                    Sort("colID", "colRoomNo");
                    break;
            }

            m_IsSorting = false;
        }
        #endregion

        #region windowsイベント

        private Boolean m_IsSorting = false;
        #region 表示イベント
        /// <summary>
        /// 表示イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void T08_Lift2_VisibleChanged(Object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Each time the tab is shown, the unit key is re-read and the whole grid is
                // rebuilt by DispWindow, so unsaved grid edits not yet copied by SetUnitData are
                // replaced by the stored data.
                String unitKey = UnitDataGroup.GetSelectedUnitKey();


                // In every case UnitKey ends up equal to the selected key.
                if (string.IsNullOrEmpty(UnitKey)
                    || (!UnitKey.Equals(unitKey)))
                {
                    UnitKey = unitKey;
                }

                this.DispWindow();

                // The red "not applicable" label shows only in a multiple-MCX site whose parent
                // MCX, looked up at index parent ID minus one, is of the CENTRAL kind.
                if ((GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL) &&
                     GTI.SiteConfig.GetMcxKind(GTI.MainForm.GetParentMcxID() - 1) == SiteConfig.eMCXKind.CENTRAL)
                {
                    lblNotApplicable.Visible = true;
                }
                else
                {
                    lblNotApplicable.Visible = false;
                }
                this.ActiveControl = this.ghLc;
                this.ghLc.Focus();

            }
        }
        #endregion

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void T08_Lift2_Load(Object sender, EventArgs e)
        {
            // The handler is attached on Load rather than in InitializeComponent, so cell writes
            // made in the constructor through SetLanguage raise nothing here.
            this.ghLc.ghGridLcRelay.CellValueChanged += new DataGridViewCellEventHandler(Relay_CellValueChanged);
        }

        /// <summary>
        /// リレー出力設定 - セル値変更
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void Relay_CellValueChanged(Object sender, EventArgs e)
        {
            // The unit is switched to Editting only on the first real edit, so SetChangeMark runs
            // once per editing session and not on every cell change.
            if ((!this.IsRefresh) &&
                (!string.IsNullOrEmpty(this.UnitKey)) &&
                (!m_IsSorting) &&
                (GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ChangeState != UnitData.eChangeState.Editting))
            {
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ChangeState = UnitData.eChangeState.Editting;
                GTI.MainForm.SetChangeMark();
            }
        }
        #endregion


        #region データのバリデート

        public override bool DataValidated()
        {
            // Commits any cell still being edited so that SetUnitData reads its value.
            this.ghLc.ghGridLcRelay.EndEdit();

            try
            {
                this.SetUnitData();


            }
            catch (Exception ex)
            {
                Log.Write("[Data Validated Err : Lift2 Setting (Lift Control)]", Log.eLogType.Err, string.Empty);
                // The rethrown exception's message is the full ToString of the original, including
                // its stack trace.
                throw new Exception(ex.ToString());
            }

            return true;
        }

        #endregion

        #region コンポーネント デザイナー

        private IContainer components = null;
        private ComboBox cmbSort;
        private GTLcOutputControl ghLc;
        private Label lblWarning;
        private Label lblNotApplicable;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose; the base class then
            // releases the control itself.
            if (disposing && (components != null))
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
            this.lblNotApplicable = new Label();
            this.lblWarning = new Label();
            this.cmbSort = new ComboBox();
            this.ghLc = new GTLcOutputControl();
            this.SuspendLayout();
            // 
            // lblNotApplicable
            // 
            this.lblNotApplicable.AutoSize = true;
            this.lblNotApplicable.ForeColor = Color.Red;
            this.lblNotApplicable.Location = new Point(0, 0);
            this.lblNotApplicable.Name = "lblNotApplicable";
            this.lblNotApplicable.Padding = new Padding(4, 0, 0, 0);
            this.lblNotApplicable.Size = new Size(96, 15);
            this.lblNotApplicable.TabIndex = 27;
            this.lblNotApplicable.Text = "(not applicable)";
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new Point(9, 549);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new Size(99, 15);
            this.lblWarning.TabIndex = 4;
            this.lblWarning.Text = "Relat No.RY1-20";
            // 
            // cmbSort
            // 
            this.cmbSort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSort.FlatStyle = FlatStyle.Flat;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "登録番号順",
            "部屋番号順",
            "居住者名順"});
            this.cmbSort.Location = new Point(4, 22);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new Size(278, 23);
            this.cmbSort.TabIndex = 2;
            this.cmbSort.SelectedIndexChanged += new EventHandler(this.cmbSort_SelectedIndexChanged);
            // 
            // ghLc
            // 
            this.ghLc.AutoSize = true;
            this.ghLc.Location = new Point(4, 50);
            this.ghLc.Name = "ghLc";
            this.ghLc.Size = new Size(639, 493);
            this.ghLc.TabIndex = 3;
            // 
            // T08_Lift2
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.Controls.Add(this.lblNotApplicable);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.ghLc);
            this.Controls.Add(this.cmbSort);
            this.Name = "T08_Lift2";
            this.Size = new Size(649, 580);
            this.Load += new EventHandler(this.T08_Lift2_Load);
            this.VisibleChanged += new EventHandler(this.T08_Lift2_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
