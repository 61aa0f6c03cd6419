/*
 * Shows the residence entries of two compared units side by side in one C1FlexGrid, lets the
 * contractor authority edit, copy and undo them, and writes them back to both units.
 * InitializeData pairs the two sides' entries into m_ResidData by the chosen key (registration
 * number, room number and name, or call button). InitializeGrid, SetColsNumber and
 * SetResidenceHeaders then lay out 21 columns whose positions depend on that key, and
 * RefreshDispData fills each data row from m_ResidData. Cell edits pass through
 * gridResidence_CellChanged, which recolours differences, spreads link IDs, marks the row as
 * pending in m_IsUndo and flags the unit as edited. DataValidated runs the checks in a fixed order
 * and SetUnitData rebuilds both units' residence arrays from the grid; IsDataLoad, IsUndo and the
 * copy flags are raised around bulk writes so the change handler skips or narrows its work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.GUIControls;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool.CompareAndMerge
{
    [ToolboxItem(false)]
    public partial class CM04_Residence : CM00_SettingWindowBase
    {
        #region 変数
        /// <summary>
        /// イベント識別変数（画面表示イベント中か）
        /// </summary>
        private bool IsVisibleChanging
        { get; set; }

        /// <summary>
        /// イベント識別変数（コンボボックスドロップダウン時の選択値）
        /// </summary>
        private int BeforCmbSelectedId
        { get; set; }

        /// <summary>
        /// 列コードの数
        /// </summary>
        private const int COLS_COUNT = 21;

        /// <summary>
        /// 列定義のID
        /// </summary>
        private int COL_TARGET1_ROOMNO
        { get; set; }
        /// <summary>
        /// These column indices are assigned by SetColsNumber and differ between layouts. With the
        /// room/name or registration key, Target1 uses ROOMNO 2, RESIDNAME 3, QUICK 4, CALLBTN 5
        /// and LINK 6–9. With the call-button key, CALLBTN moves to 2 and room number, name and
        /// quick list shift up to 3, 4 and 5. Target2 always mirrors Target1 eleven columns to the
        /// right, and CheckDiffRow relies on that offset.
        /// </summary>
        private int COL_TARGET1_RESIDNAME
        { get; set; }
        /// <summary>
        /// The copy-arrow columns stay at 10 and 11 in both layouts. Any column below 10 therefore
        /// belongs to Target1 and any column above 11 to Target2, and several methods pick the side
        /// with exactly that test.
        /// </summary>
        private int COL_COPY_LEFT = 10;
        private int COL_COPY_RIGHT = 11;
        /// <summary>
        /// Target2's registration number sits at 12, so its eight data columns are 13–20, which is
        /// Target1's 2–9 plus 11.
        /// </summary>
        private int COL_TARGET2_REGISTNO = 12;
        private int COL_TARGET2_ROOMNO
        { get; set; }
        private int COL_TARGET2_RESIDNAME
        { get; set; }
        private int COL_TARGET1_CALLBTN
        { get; set; }
        private int COL_TARGET1_QUICK
        { get; set; }
        private int COL_TARGET1_LINK_ID1
        { get; set; }
        private int COL_TARGET1_LINK_ID2
        { get; set; }
        private int COL_TARGET1_LINK_ID3
        { get; set; }
        private int COL_TARGET1_LINK_ID4
        { get; set; }
        private int COL_TARGET2_CALLBTN
        { get; set; }
        private int COL_TARGET2_QUICK
        { get; set; }
        private int COL_TARGET2_LINK_ID1
        { get; set; }
        private int COL_TARGET2_LINK_ID2
        { get; set; }
        private int COL_TARGET2_LINK_ID3
        { get; set; }
        private int COL_TARGET2_LINK_ID4
        { get; set; }
        /// <summary>
        /// Raised while a single-row copy writes cells. The room number that the copy writes then
        /// does not pull link IDs from another row, so the copied link IDs are kept.
        /// </summary>
        private bool IsChangingForRowCopy
        { get; set; }
        /// <summary>
        /// Raised during a full copy so that CellChanged skips all link-ID propagation while every
        /// row is overwritten.
        /// </summary>
        private bool IsChangingForAllCopy
        { get; set; }
        /// <summary>
        /// Raised while an undo restores a row. CellChanged then does not give a new registration
        /// number to a side whose number is still blank during the restore.
        /// </summary>
        private bool IsUndo
        { get; set; }

        /// <summary>
        /// ソートに使用
        /// </summary>
        protected enum eComparateKey
        {
            /// <summary>
            /// RegistrationNo is used only when either unit key contains LBL_BCXB. The other two
            /// values come from cmbSort index 0 and index 1.
            /// </summary>
            RegistrationNo,
            RoomNoAndResidName,
            CallBtnNo,
        }
        /// <summary>
        /// The current pairing and layout key. VisibleChanged or the sort combo sets it, and
        /// UpDataGridAndProgress passes it to InitializeData and InitializeGrid on every rebuild.
        /// </summary>
        private eComparateKey CompareteKey
        { get; set; }

        /// <summary>
        /// グリッドに列幅（定数）
        /// </summary>
        private const int COL_REGISTNO_WIDHT = 85;
        /// <summary>
        /// The _KEY widths go to whichever column is the current comparison key, so the
        /// registration-number and call-button columns widen from 85 to 90 when they are the key.
        /// </summary>
        private const int COL_REGISTNO_WIDHT_KEY = 90;
        private const int COL_ROOMNO_WIDHT = 65;
        private const int COL_RESIDNAME_WIDHT = 100;
        private const int COL_CALLBTN_WIDHT = 85;
        private const int COL_CALLBTN_WIDHT_KEY = 90;
        private const int COL_QUICK_WIDHT = 60;
        private const int COL_LINK_ID_WIDHT = 40;

        /// <summary>
        /// Rows 0 and 1 are header rows. Data row r therefore corresponds to m_ResidData[r - 2] and
        /// m_IsUndo[r - 2], and that offset of 2 appears throughout the class.
        /// </summary>
        private const int ROW_ITEM_1 = 2;
        /// <summary>
        /// Target1's registration number is always column 1, with its eight data fields following
        /// in columns 2–9.
        /// </summary>
        private const int COL_TARGET1_REGISTNO = 1;

        /// <summary>
        /// バリデータに使用する値
        /// </summary>
        private const int CALL_BTN_MIN = 1;
        /// <summary>
        /// CellChanged clamps a typed call-button value into CALL_BTN_MIN..CALL_BTN_MAX, which is
        /// 1..100.
        /// </summary>
        private const int CALL_BTN_MAX = 100;
        /// <summary>
        /// The *_LENGTH values are per-column input limits that GetMaxByteLength hands to
        /// CommonFunc.CheckInputChar. LINKID_LENGTH also serves as the count of link columns per
        /// side and as the zero-padding width of stored link IDs.
        /// </summary>
        private const int CALL_BTN_LENGTH = 3;
        private const int ROOM_NO_LENGTH = 6;
        private const int RESIDNAME_LENGTH = 32;
        private const int LINKID_LENGTH = 4;
        /// <summary>
        /// ROOMNO_UNIQUE_MAX lets up to four entries on one side share a room number. A fifth entry
        /// with the same number makes CheckOverlapRoomNo fail.
        /// </summary>
        private const int ROOMNO_UNIQUE_MAX = 4;
        private const int QUICK_LIST_MAX = 4;
        /// <summary>
        /// Holds one flag per data row, true while the row has edits that are not yet stored.
        /// InitializeGrid sizes it, and CheckFixed, the undo click, CopyLinkID and SetUnitData read
        /// or reset it.
        /// </summary>
        private bool[] m_IsUndo;

        // 内部データ
        private List<CM_Common.UndoData> m_ResidData = new List<CM_Common.UndoData>();
        #endregion

        //------------------------------------------------------------------------
        // Public methods
        //------------------------------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CM04_Residence()
        {
            InitializeComponent();
            IsVisibleChanging = false;
            IsChangingForRowCopy = false;
            IsChangingForAllCopy = false;
            IsUndo = false;
        }

        /// <summary>
        /// 言語リソースデータを更新する
        /// </summary>
        public override void SetLanguage()
        {
            // Replaces the two combo items in place. Index 0 stays the room-and-name sort and
            // index 1 the call-button sort, which is the mapping cmbSort_SelectedIndexChanged
            // applies.
            this.btnFix.Text = GTI.LangFile.BTN_FIX;
            this.gtcmAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
            this.cmbSort.Items[0] = string.Format("{0}. {1}", GTI.LangFile.RESIDENCE_ROOMNO_TITLE, GTI.LangFile.RESIDENCE_NAME_TITLE);
            this.cmbSort.Items[1] = GTI.LangFile.RESIDENCE_CALLNUMBTN;
        }

        //------------------------------------------------------------------------
        // Protected methods
        //------------------------------------------------------------------------

        /// <summary>
        /// 内部データを初期化する
        /// </summary>
        private void InitializeData(eComparateKey key)
        {
            // ◆比較データの用意
            List<ResidenceInfo> resid1List = new List<ResidenceInfo>();
            // Entries with neither a room number nor a call button are treated as unused slots and
            // left out, and null entries are skipped as well. The same filter is applied to
            // Target2 below.
            foreach (ResidenceInfo info in CM.Target1.CompareData.Residence)
            {
                if (info != null)
                {
                    if (!string.IsNullOrEmpty(info.RoomNo) || info.CallBtn != 0)
                    {
                        resid1List.Add(info);
                    }
                }
            }
            List<ResidenceInfo> resid2List = new List<ResidenceInfo>();
            foreach (ResidenceInfo info in CM.Target2.CompareData.Residence)
            {
                if (info != null)
                {
                    if (!string.IsNullOrEmpty(info.RoomNo) || info.CallBtn != 0)
                    {
                        resid2List.Add(info);
                    }
                }
            }

            // ◆比較データの設定
            m_ResidData.Clear();
            // When both sides have entries, they are merged like two sorted lists. resid1List is
            // walked by index i and resid2List is consumed from its front, and each step emits one
            // paired row or one one-sided row into m_ResidData. deleteList records the Target1
            // entries already emitted; i advances only once the current entry is in it, so one
            // Target1 entry can be compared against several Target2 heads in turn.
            if (resid1List.Count > 0 && resid2List.Count > 0)
            {
                // ・バラツキ比較
                List<ResidenceInfo> deleteList = new List<ResidenceInfo>();
                List<ResidenceInfo> targetList;
                switch (key)
                {
                    case eComparateKey.RoomNoAndResidName:
                        resid1List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.RoomNo));
                        resid2List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.RoomNo));
                        // Example with rooms only: left [99, 101] and right [101, 102].
                        // CompareValue orders by length first, so 99 < 101 gives the row (99,
                        // empty) and i moves on. Then 101 equals 101 with equal names, giving
                        // (101, 101) and removing the right head. The loop ends when i reaches 2,
                        // and the leftover 102 is appended later as (empty, 102).
                        for (int i = 0; i < resid1List.Count; )
                        {
                            if (deleteList.Count == resid1List.Count)
                            {
                                break;
                            }
                            if (CompareValue(ResidenceComparer.eSortItem.RoomNo, resid1List[i].RoomNo, resid2List[0].RoomNo) == 0)
                            {
                                // With equal room numbers the residence names decide. Equal names
                                // pair the two entries; a smaller left name emits the left entry
                                // alone; otherwise the right head is emitted alone and removed
                                // from resid2List.
                                if (CompareValue(ResidenceComparer.eSortItem.ResidName, resid1List[i].ResidName, resid2List[0].ResidName) == 0)
                                {
                                    m_ResidData.Add(new CM_Common.UndoData(resid1List[i], resid2List[0]));
                                    deleteList.Add(resid1List[i]);
                                    resid2List.Remove(resid2List[0]);
                                }
                                else if (CompareValue(ResidenceComparer.eSortItem.ResidName, resid1List[i].ResidName, resid2List[0].ResidName) < 0)
                                {
                                    m_ResidData.Add(new CM_Common.UndoData(resid1List[i], new ResidenceInfo()));
                                    deleteList.Add(resid1List[i]);
                                }
                                else
                                {
                                    m_ResidData.Add(new CM_Common.UndoData(new ResidenceInfo(), resid2List[0]));
                                    resid2List.Remove(resid2List[0]);
                                }
                            }
                            else if (CompareValue(ResidenceComparer.eSortItem.RoomNo, resid1List[i].RoomNo, resid2List[0].RoomNo) < 0)
                            {
                                m_ResidData.Add(new CM_Common.UndoData(resid1List[i], new ResidenceInfo()));
                                deleteList.Add(resid1List[i]);
                            }
                            else
                            {
                                m_ResidData.Add(new CM_Common.UndoData(new ResidenceInfo(), resid2List[0]));
                                resid2List.Remove(resid2List[0]);
                            }
                            // Once Target2 is used up the loop stops. Target1 entries that are not
                            // yet in deleteList are appended as left-only rows after the switch.
                            if (resid2List.Count <= 0)
                            {
                                break;
                            }
                            if (deleteList.Contains(resid1List[i]))
                            {
                                i++;
                            }
                        }
                        break;
                    case eComparateKey.CallBtnNo:
                        // For call-button pairing, an unset button (0) is changed to 999 so that
                        // sorting puts those entries last, and the loop below stops at the first
                        // such entry on the left. 999 is above CALL_BTN_MAX, so it cannot equal a
                        // real button.
                        foreach (ResidenceInfo info in resid1List)
                        {
                            if (info.CallBtn == 0)
                            {
                                info.CallBtn = 999;
                            }
                        }
                        foreach (ResidenceInfo info in resid2List)
                        {
                            if (info.CallBtn == 0)
                            {
                                info.CallBtn = 999;
                            }
                        }
                        resid1List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.CallBtn));
                        resid2List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.CallBtn));
                        // Runs the same merge as above on the numeric button value: equal numbers
                        // pair, and the side with the smaller number is emitted alone. Example:
                        // left [1, 2] and right [2, 3] give (1, empty), then (2, 2), and the loop
                        // exits when i reaches 2, leaving right [3].
                        for (int i = 0; i < resid1List.Count && resid1List[i].CallBtn != 999; )
                        {
                            if (resid1List[i].CallBtn == resid2List[0].CallBtn)
                            {
                                m_ResidData.Add(new CM_Common.UndoData(resid1List[i], resid2List[0]));
                                deleteList.Add(resid1List[i]);
                                resid2List.Remove(resid2List[0]);
                            }
                            else if (resid1List[i].CallBtn < resid2List[0].CallBtn)
                            {
                                m_ResidData.Add(new CM_Common.UndoData(resid1List[i], new ResidenceInfo()));
                                deleteList.Add(resid1List[i]);
                            }
                            else
                            {
                                m_ResidData.Add(new CM_Common.UndoData(new ResidenceInfo(), resid2List[0]));
                                resid2List.Remove(resid2List[0]);
                            }
                            if (resid2List.Count <= 0)
                            {
                                break;
                            }
                            if (deleteList.Contains(resid1List[i]))
                            {
                                i++;
                            }
                        }
                        // The 999 values are turned back into 0 on both lists, so the entries end
                        // up with their original button value.
                        foreach (ResidenceInfo info in resid1List)
                        {
                            if (info.CallBtn == 999)
                            {
                                info.CallBtn = 0;
                            }
                        }
                        foreach (ResidenceInfo info in resid2List)
                        {
                            if (info.CallBtn == 999)
                            {
                                info.CallBtn = 0;
                            }
                        }
                        // Remaining Target2 entries that have a real button are emitted here, so
                        // only button-less Target2 entries are left for the append step below.
                        // They are collected in targetList and removed afterwards, so that
                        // removing inside the indexed loop does not shift entries past it.
                        targetList = new List<ResidenceInfo>();
                        for (int i = 0; i < resid2List.Count; ++i)
                        {
                            if (resid2List[i].CallBtn != 0)
                            {
                                m_ResidData.Add(new CM_Common.UndoData(new ResidenceInfo(), resid2List[i]));
                                targetList.Add(resid2List[i]);
                            }
                        }
                        foreach (ResidenceInfo info in targetList)
                        {
                            resid2List.Remove(info);
                        }
                        break;
                    case eComparateKey.RegistrationNo:
                        resid1List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.Id));
                        resid2List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.Id));
                        for (int i = 0; i < resid1List.Count; )
                        {
                            if (deleteList.Count == resid1List.Count)
                            {
                                break;
                            }
                            if (resid1List[i].ID == resid2List[0].ID)
                            {
                                m_ResidData.Add(new CM_Common.UndoData(resid1List[i], resid2List[0]));
                                deleteList.Add(resid1List[i]);
                                resid2List.Remove(resid2List[0]);
                            }
                            else if (resid1List[i].ID < resid2List[0].ID)
                            {
                                m_ResidData.Add(new CM_Common.UndoData(resid1List[i], new ResidenceInfo()));
                                deleteList.Add(resid1List[i]);
                            }
                            else
                            {
                                m_ResidData.Add(new CM_Common.UndoData(new ResidenceInfo(), resid2List[0]));
                                resid2List.Remove(resid2List[0]);
                            }
                            if (resid2List.Count <= 0)
                            {
                                break;
                            }
                            if (deleteList.Contains(resid1List[i]))
                            {
                                i++;
                            }
                        }
                        break;
                }
                // Removing the emitted Target1 entries leaves only unpaired ones for the append
                // step below.
                foreach (ResidenceInfo info in deleteList)
                {
                    resid1List.Remove(info);
                }
            }
            else if (resid1List.Count > 0 && resid2List.Count == 0)
            {
                // ・居住者を登録していない
                switch (key)
                {
                    case eComparateKey.RoomNoAndResidName:
                        resid1List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.RoomNo));
                        break;
                    // With only one side populated there is nothing to pair, so the list is just
                    // sorted by the key. The same temporary 999 value keeps button-less entries at
                    // the end of the call-button order.
                    case eComparateKey.CallBtnNo:
                        foreach (ResidenceInfo info in resid1List)
                        {
                            if (info.CallBtn == 0)
                            {
                                info.CallBtn = 999;
                            }
                        }
                        resid1List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.CallBtn));
                        foreach (ResidenceInfo info in resid1List)
                        {
                            if (info.CallBtn == 999)
                            {
                                info.CallBtn = 0;
                            }
                        }
                        break;
                    case eComparateKey.RegistrationNo:
                        resid1List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.Id));
                        break;
                }
            }
            else if (resid1List.Count == 0 && resid2List.Count > 0)
            {
                // ・居住者を登録していない
                switch (key)
                {
                    case eComparateKey.RoomNoAndResidName:
                        resid2List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.RoomNo));
                        break;
                    case eComparateKey.CallBtnNo:
                        foreach (ResidenceInfo info in resid2List)
                        {
                            if (info.CallBtn == 0)
                            {
                                info.CallBtn = 999;
                            }
                        }
                        resid2List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.CallBtn));
                        foreach (ResidenceInfo info in resid2List)
                        {
                            if (info.CallBtn == 999)
                            {
                                info.CallBtn = 0;
                            }
                        }
                        break;
                    case eComparateKey.RegistrationNo:
                        resid2List.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.Id));
                        break;
                }
            }
            // Everything still unpaired is appended, Target1 leftovers as (entry, empty) rows and
            // then Target2 leftovers as (empty, entry) rows. SetRowsData shows an ID or call
            // button of 0 as a blank cell.
            if (resid1List.Count > 0)
            {
                foreach (ResidenceInfo info in resid1List)
                {
                    m_ResidData.Add(new CM_Common.UndoData(info, new ResidenceInfo()));
                }
            }
            if (resid2List.Count > 0)
            {
                foreach (ResidenceInfo info in resid2List)
                {
                    m_ResidData.Add(new CM_Common.UndoData(new ResidenceInfo(), info));
                }
            }

            // ◆呼出ボタン№で並び替える場合には、呼出ボタン№に隙間を入れる
            if (key == eComparateKey.CallBtnNo)
            {
                // max starts at 1 and ends as the highest call button on either side of any row.
                int max = 1;
                for (int i = 0; i < m_ResidData.Count; ++i)
                {
                    if (((ResidenceInfo)m_ResidData[i].Target1).CallBtn > max)
                    {
                        max = ((ResidenceInfo)m_ResidData[i].Target1).CallBtn;
                    }
                    if (((ResidenceInfo)m_ResidData[i].Target2).CallBtn > max)
                    {
                        max = ((ResidenceInfo)m_ResidData[i].Target2).CallBtn;
                    }
                }
                // Rows are padded with empty pairs so that row position i-1 holds button i.
                // targetId takes Target1's button and falls back to Target2's when the left side
                // is 0. Example: buttons [1, 3] with max 3: at i=2 the row at index 1 has button
                // 3, so one empty pair is inserted at index 1 and i becomes 3, giving [1, empty,
                // 3].
                for (int i = 1; i <= max; ++i)
                {
                    int targetId = ((ResidenceInfo)m_ResidData[i - 1].Target1).CallBtn != 0 ?
                            ((ResidenceInfo)m_ResidData[i - 1].Target1).CallBtn : ((ResidenceInfo)m_ResidData[i - 1].Target2).CallBtn;
                    for (; i < targetId; i++)
                    {
                        m_ResidData.Insert(i - 1, new CM_Common.UndoData(new ResidenceInfo(), new ResidenceInfo()));
                    }
                }
            }

            // ・プログレスバーの更新
            ProgCount += 10;
        }

        /// <summary>
        /// データグリッドを初期化する
        /// </summary>
        protected void InitializeGrid(eComparateKey key)
        {
            // ◆グリッドサイズを設定
            this.gridResidence.Clear();
            // Two header rows plus one row per m_ResidData entry. InitializeData must therefore
            // run first, which is the order UpDataGridAndProgress uses.
            this.gridResidence.Rows.Count = m_ResidData.Count + ROW_ITEM_1;
            this.gridResidence.Cols.Count = COLS_COUNT;
            this.gridResidence.AddStyles();
            this.gridResidence.SetCommonStyle();

            // ◆固定行数の設定
            this.gridResidence.Rows.Fixed = 2;
            this.gridResidence.Cols.Fixed = 1;

            // ◆行数情報を設定する。（CAXBと一緒）
            SetColsNumber(key);

            // ◆ヘッダーを設定する。
            SetResidenceHeaders(key);

            // ◆やり直しボタンを設定する。
            ProgCount += 20;
            // Each data row gets the undo label in column 0 and the copy arrows in columns 10 and
            // 11. gridResidence_Click recognises clicks on these cells by column number alone.
            this.gridResidence.SetRowHeight();
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                this.gridResidence.SetData(i, 0, GTI.LangFile.BTN_UNDO);
                this.gridResidence.SetData(i, COL_COPY_LEFT, COPY_LEFT);
                this.gridResidence.SetData(i, COL_COPY_RIGHT, COPY_RIGHT);
            }
            ProgCount += 10;

            // ◆内部データを初期化する。
            this.m_IsUndo = new bool[this.m_ResidData.Count];
            // m_IsUndo is recreated with one false flag per data row, so every rebuild discards
            // any pending-edit state.
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                this.m_IsUndo[i - ROW_ITEM_1] = false;
            }
            ProgCount += 10;
        }

        /// <summary>
        /// 列数情報を設定する
        /// </summary>
        private void SetColsNumber(eComparateKey key)
        {
            // The registration-number and room/name keys share one layout. Only the call-button
            // key moves CALLBTN to the first data column, next to the registration number. Columns
            // 0, 1, 10, 11 and 12 never move, and both layouts end at LINK_ID4 = 9 and 20.
            switch (key)
            {
                case eComparateKey.RegistrationNo:
                case eComparateKey.RoomNoAndResidName:
                    COL_TARGET1_ROOMNO = 2;
                    COL_TARGET1_RESIDNAME = COL_TARGET1_ROOMNO + 1;
                    COL_TARGET1_QUICK = COL_TARGET1_RESIDNAME + 1;
                    COL_TARGET1_CALLBTN = COL_TARGET1_QUICK + 1;
                    COL_TARGET1_LINK_ID1 = COL_TARGET1_CALLBTN + 1;
                    COL_TARGET1_LINK_ID2 = COL_TARGET1_LINK_ID1 + 1;
                    COL_TARGET1_LINK_ID3 = COL_TARGET1_LINK_ID2 + 1;
                    COL_TARGET1_LINK_ID4 = COL_TARGET1_LINK_ID3 + 1;
                    COL_TARGET2_ROOMNO = COL_TARGET2_REGISTNO + 1;
                    COL_TARGET2_RESIDNAME = COL_TARGET2_ROOMNO + 1;
                    COL_TARGET2_QUICK = COL_TARGET2_RESIDNAME + 1;
                    COL_TARGET2_CALLBTN = COL_TARGET2_QUICK + 1;
                    COL_TARGET2_LINK_ID1 = COL_TARGET2_CALLBTN + 1;
                    COL_TARGET2_LINK_ID2 = COL_TARGET2_LINK_ID1 + 1;
                    COL_TARGET2_LINK_ID3 = COL_TARGET2_LINK_ID2 + 1;
                    COL_TARGET2_LINK_ID4 = COL_TARGET2_LINK_ID3 + 1;
                    break;
                case eComparateKey.CallBtnNo:
                    COL_TARGET1_CALLBTN = 2;
                    COL_TARGET1_ROOMNO = COL_TARGET1_CALLBTN + 1;
                    COL_TARGET1_RESIDNAME = COL_TARGET1_ROOMNO + 1;
                    COL_TARGET1_QUICK = COL_TARGET1_RESIDNAME + 1;
                    COL_TARGET1_LINK_ID1 = COL_TARGET1_QUICK + 1;
                    COL_TARGET1_LINK_ID2 = COL_TARGET1_LINK_ID1 + 1;
                    COL_TARGET1_LINK_ID3 = COL_TARGET1_LINK_ID2 + 1;
                    COL_TARGET1_LINK_ID4 = COL_TARGET1_LINK_ID3 + 1;
                    COL_TARGET2_CALLBTN = COL_TARGET2_REGISTNO + 1;
                    COL_TARGET2_ROOMNO = COL_TARGET2_CALLBTN + 1;
                    COL_TARGET2_RESIDNAME = COL_TARGET2_ROOMNO + 1;
                    COL_TARGET2_QUICK = COL_TARGET2_RESIDNAME + 1;
                    COL_TARGET2_LINK_ID1 = COL_TARGET2_QUICK + 1;
                    COL_TARGET2_LINK_ID2 = COL_TARGET2_LINK_ID1 + 1;
                    COL_TARGET2_LINK_ID3 = COL_TARGET2_LINK_ID2 + 1;
                    COL_TARGET2_LINK_ID4 = COL_TARGET2_LINK_ID3 + 1;
                    break;
            }
        }

        /// <summary>
        /// ヘッダー情報を設定する
        /// </summary>
        private void SetResidenceHeaders(eComparateKey key)
        {
            // Header merges use custom ranges. The undo-column header spans rows 0–1, and row 0
            // above the copy columns carries a shared label. Row 1 holds a title per field, with
            // the four link columns merged under one title on each side.
            this.gridResidence.AllowMergingFixed = AllowMergingEnum.Custom;
            // Row 0 gets a height of -1 in room/name mode and 35 otherwise. Row 1 takes the value
            // 40 held in COL_LINK_ID_WIDHT.
            this.gridResidence.Rows[0].Height = key == eComparateKey.RoomNoAndResidName ? -1 : 35;
            this.gridResidence.Rows[1].Height = COL_LINK_ID_WIDHT;
            CellRange cell = this.gridResidence.GetCellRange(0, 0, 1, 0);
            cell.Data = " ";
            this.gridResidence.MergedRanges.Add(cell);
            cell = this.gridResidence.GetCellRange(0, COL_COPY_LEFT, 0, COL_COPY_RIGHT);
            cell.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY;
            this.gridResidence.MergedRanges.Add(cell);
            cell = this.gridResidence.GetCellRange(1, COL_COPY_LEFT);
            cell.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_LEFT;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_COPY_RIGHT);
            cell.Data = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_RIGHT;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_TARGET1_ROOMNO);
            cell.Data = GTI.LangFile.RESIDENCE_ROOMNO_TITLE;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_TARGET1_RESIDNAME);
            cell.Data = GTI.LangFile.RESIDENCE_NAME_TITLE;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_TARGET1_CALLBTN);
            cell.Data = GTI.LangFile.RESIDENCE_CALLNUM_TITLE;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_TARGET1_QUICK);
            cell.Data = GTI.LangFile.RESIDENCE_QUICKLIST_TITLE;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_TARGET1_LINK_ID1, 1, COL_TARGET1_LINK_ID4);
            cell.Data = GTI.LangFile.RESIDENCE_LINK_TITLE;
            cell.StyleNew.WordWrap = true;
            this.gridResidence.MergedRanges.Add(cell);
            cell = this.gridResidence.GetCellRange(1, COL_TARGET2_ROOMNO);
            cell.Data = GTI.LangFile.RESIDENCE_ROOMNO_TITLE;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_TARGET2_RESIDNAME);
            cell.Data = GTI.LangFile.RESIDENCE_NAME_TITLE;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_TARGET2_CALLBTN);
            cell.Data = GTI.LangFile.RESIDENCE_CALLNUM_TITLE;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_TARGET2_QUICK);
            cell.Data = GTI.LangFile.RESIDENCE_QUICKLIST_TITLE;
            this.gridResidence.MergedRanges.Add(cell);
            cell.StyleNew.WordWrap = true;
            cell = this.gridResidence.GetCellRange(1, COL_TARGET2_LINK_ID1, 1, COL_TARGET2_LINK_ID4);
            cell.Data = GTI.LangFile.RESIDENCE_LINK_TITLE;
            cell.StyleNew.WordWrap = true;
            this.gridResidence.MergedRanges.Add(cell);
            this.gridResidence.Rows[0].StyleNew.WordWrap = true;
            // Row 0 then marks the key columns on each side in bold, red for Target1 and blue for
            // Target2, and labels the remaining field columns as Target1 or Target2. For room/name
            // the key spans room number and name; for call button it is the single button column;
            // for registration number it is columns 1 and 12.
            switch (key)
            {
                case eComparateKey.RoomNoAndResidName:
                    cell = this.gridResidence.GetCellRange(0, 1, 1, 1);
                    cell.Data = GTI.LangFile.RESIDENCE_REGISTRATION_NO;
                    cell.StyleNew.Clear();
                    this.gridResidence.MergedRanges.Add(cell);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET2_REGISTNO, 1, COL_TARGET2_REGISTNO);
                    cell.Data = GTI.LangFile.RESIDENCE_REGISTRATION_NO;
                    cell.StyleNew.Clear();
                    this.gridResidence.MergedRanges.Add(cell);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET1_ROOMNO, 0, COL_TARGET1_RESIDNAME);
                    cell.StyleNew.ForeColor = System.Drawing.Color.Red;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    cell.Data = GTI.LangFile.COMPARE_MERGE_HEAD_KEY;
                    this.gridResidence.MergedRanges.Add(cell);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET2_ROOMNO, 0, COL_TARGET2_RESIDNAME);
                    cell.Data = GTI.LangFile.COMPARE_MERGE_HEAD_KEY;
                    cell.StyleNew.ForeColor = System.Drawing.Color.Blue;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    this.gridResidence.MergedRanges.Add(cell);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET1_QUICK, 0, COL_TARGET1_LINK_ID4);
                    cell.Data = GTI.LangFile.COMPARE_MERGE_TARGET1;
                    cell.StyleNew.ForeColor = System.Drawing.Color.Red;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    this.gridResidence.MergedRanges.Add(cell);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET2_QUICK, 0, COL_TARGET2_LINK_ID4);
                    cell.Data = GTI.LangFile.COMPARE_MERGE_TARGET2;
                    cell.StyleNew.ForeColor = System.Drawing.Color.Blue;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    this.gridResidence.MergedRanges.Add(cell);
                    break;
                case eComparateKey.CallBtnNo:
                    cell = this.gridResidence.GetCellRange(0, 1, 1, 1);
                    cell.Data = GTI.LangFile.RESIDENCE_REGISTRATION_NO;
                    cell.StyleNew.Clear();
                    this.gridResidence.MergedRanges.Add(cell);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET2_REGISTNO, 1, COL_TARGET2_REGISTNO);
                    cell.Data = GTI.LangFile.RESIDENCE_REGISTRATION_NO;
                    cell.StyleNew.Clear();
                    this.gridResidence.MergedRanges.Add(cell);
                    this.gridResidence.SetData(0, COL_TARGET1_CALLBTN, GTI.LangFile.COMPARE_MERGE_HEAD_KEY);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET1_CALLBTN);
                    cell.StyleNew.ForeColor = System.Drawing.Color.Red;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    this.gridResidence.SetData(0, COL_TARGET2_CALLBTN, GTI.LangFile.COMPARE_MERGE_HEAD_KEY);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET2_CALLBTN);
                    cell.StyleNew.ForeColor = System.Drawing.Color.Blue;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET1_ROOMNO, 0, COL_TARGET1_LINK_ID4);
                    cell.Data = GTI.LangFile.COMPARE_MERGE_TARGET1;
                    cell.StyleNew.ForeColor = System.Drawing.Color.Red;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    this.gridResidence.MergedRanges.Add(cell);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET2_ROOMNO, 0, COL_TARGET2_LINK_ID4);
                    cell.Data = GTI.LangFile.COMPARE_MERGE_TARGET2;
                    cell.StyleNew.ForeColor = System.Drawing.Color.Blue;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    this.gridResidence.MergedRanges.Add(cell);
                    break;
                case eComparateKey.RegistrationNo:
                    this.gridResidence.SetData(0, 1, GTI.LangFile.COMPARE_MERGE_HEAD_KEY);
                    cell = this.gridResidence.GetCellRange(0, 1, 0, 1);
                    cell.StyleNew.ForeColor = System.Drawing.Color.Red;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    cell = this.gridResidence.GetCellRange(1, 1);
                    cell.Data = GTI.LangFile.RESIDENCE_REGISTRATION_NO;
                    cell.StyleNew.WordWrap = true;
                    this.gridResidence.SetData(0, COL_TARGET2_REGISTNO, GTI.LangFile.COMPARE_MERGE_HEAD_KEY);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET2_REGISTNO, 0, COL_TARGET2_REGISTNO);
                    cell.StyleNew.ForeColor = System.Drawing.Color.Blue;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    cell = this.gridResidence.GetCellRange(1, COL_TARGET2_REGISTNO);
                    cell.Data = GTI.LangFile.RESIDENCE_REGISTRATION_NO;
                    cell.StyleNew.WordWrap = true;
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET1_ROOMNO, 0, COL_TARGET1_LINK_ID4);
                    cell.Data = GTI.LangFile.COMPARE_MERGE_TARGET1;
                    cell.StyleNew.ForeColor = System.Drawing.Color.Red;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    cell.StyleNew.WordWrap = true;
                    this.gridResidence.MergedRanges.Add(cell);
                    cell = this.gridResidence.GetCellRange(0, COL_TARGET2_ROOMNO, 0, COL_TARGET2_LINK_ID4);
                    cell.Data = GTI.LangFile.COMPARE_MERGE_TARGET2;
                    cell.StyleNew.ForeColor = System.Drawing.Color.Blue;
                    cell.StyleNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    cell.StyleNew.WordWrap = true;
                    this.gridResidence.MergedRanges.Add(cell);
                    break;
            }

            // ・エディット定義
            this.gridResidence.Cols[COL_TARGET1_ROOMNO].DataMap = null;
            // The same physical column holds different fields in the two layouts; for example,
            // column 4 is Quick in one and ResidName in the other. Data maps and types left by the
            // previous layout are therefore cleared on every column that can move, before the
            // current layout's types are set.
            this.gridResidence.Cols[COL_TARGET1_RESIDNAME].DataMap = null;
            this.gridResidence.Cols[COL_TARGET1_CALLBTN].DataMap = null;
            this.gridResidence.Cols[COL_TARGET1_QUICK].DataMap = null;
            this.gridResidence.Cols[COL_TARGET2_ROOMNO].DataMap = null;
            this.gridResidence.Cols[COL_TARGET2_RESIDNAME].DataMap = null;
            this.gridResidence.Cols[COL_TARGET2_CALLBTN].DataMap = null;
            this.gridResidence.Cols[COL_TARGET2_QUICK].DataMap = null;
            this.gridResidence.Cols[COL_TARGET1_ROOMNO].DataType = typeof(Object);
            this.gridResidence.Cols[COL_TARGET1_RESIDNAME].DataType = typeof(Object);
            this.gridResidence.Cols[COL_TARGET1_CALLBTN].DataType = typeof(Object);
            this.gridResidence.Cols[COL_TARGET1_QUICK].DataType = typeof(Object);
            this.gridResidence.Cols[COL_TARGET2_ROOMNO].DataType = typeof(Object);
            this.gridResidence.Cols[COL_TARGET2_RESIDNAME].DataType = typeof(Object);
            this.gridResidence.Cols[COL_TARGET2_CALLBTN].DataType = typeof(Object);
            this.gridResidence.Cols[COL_TARGET2_QUICK].DataType = typeof(Object);

            // ・エディット定義
            this.gridResidence.Cols[COL_TARGET1_ROOMNO].DataType = typeof(string);
            this.gridResidence.Cols[COL_TARGET1_ROOMNO].TextAlign = TextAlignEnum.LeftCenter;
            this.gridResidence.Cols[COL_TARGET1_RESIDNAME].DataType = typeof(string);
            this.gridResidence.Cols[COL_TARGET1_RESIDNAME].TextAlign = TextAlignEnum.LeftCenter;
            this.gridResidence.Cols[COL_TARGET1_CALLBTN].DataType = typeof(string);
            this.gridResidence.Cols[COL_TARGET1_CALLBTN].TextAlign = TextAlignEnum.RightCenter;
            // Quick-list cells get a drop-down with blank and 1–4. CheckQuickList treats a value
            // of 0 as unset.
            CM_Common.SetCombListDataMap(this.gridResidence.Cols[COL_TARGET1_QUICK]
                , new object[] { "", "1", "2", "3", "4" }
                , TextAlignEnum.RightCenter);
            for (int i = 0; i < LINKID_LENGTH; i++)
            {
                this.gridResidence.Cols[COL_TARGET1_LINK_ID1 + i].DataType = typeof(string);
            }
            this.gridResidence.Cols[COL_TARGET2_ROOMNO].DataType = typeof(string);
            this.gridResidence.Cols[COL_TARGET2_ROOMNO].TextAlign = TextAlignEnum.LeftCenter;
            this.gridResidence.Cols[COL_TARGET2_RESIDNAME].DataType = typeof(string);
            this.gridResidence.Cols[COL_TARGET2_RESIDNAME].TextAlign = TextAlignEnum.LeftCenter;
            this.gridResidence.Cols[COL_TARGET2_CALLBTN].DataType = typeof(string);
            this.gridResidence.Cols[COL_TARGET2_CALLBTN].TextAlign = TextAlignEnum.RightCenter;
            CM_Common.SetCombListDataMap(this.gridResidence.Cols[COL_TARGET2_QUICK]
                , new object[] { "", "1", "2", "3", "4" }
                , TextAlignEnum.RightCenter);
            this.gridResidence.Cols[COL_TARGET2_QUICK].TextAlign = TextAlignEnum.RightCenter;
            for (int i = 0; i < LINKID_LENGTH; i++)
            {
                this.gridResidence.Cols[COL_TARGET2_LINK_ID1 + i].DataType = typeof(string);
            }
            // Both sides get the same name for each field kind, so a column name tells the field
            // type but not which target the column belongs to.
            this.gridResidence.Cols[COL_TARGET1_ROOMNO].Name = COL_NAME_NO;
            this.gridResidence.Cols[COL_TARGET1_RESIDNAME].Name = COL_NAME_NAME;
            this.gridResidence.Cols[COL_TARGET1_CALLBTN].Name = COL_NAME_NUMERIC;
            for (int i = 0; i < LINKID_LENGTH; i++)
            {
                this.gridResidence.Cols[COL_TARGET1_LINK_ID1 + i].Name = COL_NAME_RESID_LINK;
            }
            this.gridResidence.Cols[COL_TARGET2_ROOMNO].Name = COL_NAME_NO;
            this.gridResidence.Cols[COL_TARGET2_RESIDNAME].Name = COL_NAME_NAME;
            this.gridResidence.Cols[COL_TARGET2_CALLBTN].Name = COL_NAME_NUMERIC;
            for (int i = 0; i < LINKID_LENGTH; i++)
            {
                this.gridResidence.Cols[COL_TARGET2_LINK_ID1 + i].Name = COL_NAME_RESID_LINK;
            }

            // ・列幅
            this.gridResidence.Cols[0].Width = 70;
            this.gridResidence.Cols[COL_COPY_LEFT].Width = COL_QUICK_WIDHT;
            this.gridResidence.Cols[COL_COPY_RIGHT].Width = COL_QUICK_WIDHT;
            this.gridResidence.Cols[1].Width = key == eComparateKey.RegistrationNo ? COL_REGISTNO_WIDHT_KEY : COL_REGISTNO_WIDHT;
            this.gridResidence.Cols[COL_TARGET2_REGISTNO].Width = key == eComparateKey.RegistrationNo ? COL_REGISTNO_WIDHT_KEY : COL_REGISTNO_WIDHT;
            this.gridResidence.Cols[COL_TARGET1_ROOMNO].Width = COL_ROOMNO_WIDHT;
            this.gridResidence.Cols[COL_TARGET2_ROOMNO].Width = COL_ROOMNO_WIDHT;
            this.gridResidence.Cols[COL_TARGET1_RESIDNAME].Width = COL_RESIDNAME_WIDHT;
            this.gridResidence.Cols[COL_TARGET2_RESIDNAME].Width = COL_RESIDNAME_WIDHT;
            this.gridResidence.Cols[COL_TARGET1_CALLBTN].Width = key == eComparateKey.CallBtnNo ? COL_CALLBTN_WIDHT_KEY : COL_CALLBTN_WIDHT;
            this.gridResidence.Cols[COL_TARGET2_CALLBTN].Width = key == eComparateKey.CallBtnNo ? COL_CALLBTN_WIDHT_KEY : COL_CALLBTN_WIDHT;
            this.gridResidence.Cols[COL_TARGET1_QUICK].Width = COL_QUICK_WIDHT;
            this.gridResidence.Cols[COL_TARGET2_QUICK].Width = COL_QUICK_WIDHT;
            for (int i = COL_TARGET1_LINK_ID1; i <= COL_TARGET1_LINK_ID4; i++)
            {
                this.gridResidence.Cols[i].Width = COL_LINK_ID_WIDHT;
            }
            for (int i = COL_TARGET2_LINK_ID1; i <= COL_TARGET2_LINK_ID4; i++)
            {
                this.gridResidence.Cols[i].Width = COL_LINK_ID_WIDHT;
            }
            // The grid's width is set to the sum of all column widths plus 20.
            int width = 0;
            for (int i = 0; i < this.gridResidence.Cols.Count; i++)
            {
                width += this.gridResidence.Cols[i].Width;
            }
            this.gridResidence.Width = width + 20;

            // ・列のテキストアライメント
            this.gridResidence.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            this.gridResidence.Cols[COL_COPY_LEFT].TextAlign = TextAlignEnum.CenterCenter;
            this.gridResidence.Cols[COL_COPY_RIGHT].TextAlign = TextAlignEnum.CenterCenter;
            // The registration-number cells of the data rows are centred. The guard avoids
            // building a range from row 2 to row 1 when there are no data rows.
            if (m_ResidData.Count > 0)
            {
                cell = this.gridResidence.GetCellRange(ROW_ITEM_1, 1, this.gridResidence.Rows.Count - 1, 1);
                cell.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                cell = this.gridResidence.GetCellRange(ROW_ITEM_1, COL_TARGET2_REGISTNO, this.gridResidence.Rows.Count - 1, COL_TARGET2_REGISTNO);
                cell.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            }

            // ・列の読み込みセルのスタイル
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                // 保守員モード：読み取り専用
                this.gridResidence.AllowEditing = false;
            }
            else
            {
                // 施工業者モード：読み取り専用列はあり
                this.gridResidence.Cols[0].AllowEditing = false;
                // Contractor mode leaves the data columns editable but locks the undo column, both
                // registration-number columns and the copy arrows, so registration numbers are
                // only ever set by code.
                this.gridResidence.Cols[1].AllowEditing = false;
                this.gridResidence.Cols[COL_COPY_LEFT].AllowEditing = false;
                this.gridResidence.Cols[COL_COPY_RIGHT].AllowEditing = false;
                this.gridResidence.Cols[COL_TARGET2_REGISTNO].AllowEditing = false;
            }
            this.gridResidence.Cols[0].Style = this.gridResidence.Styles[STYLE_UNDO_OFF];
            this.gridResidence.Cols[1].Style = this.gridResidence.Styles.Fixed;
            this.gridResidence.Cols[COL_TARGET2_REGISTNO].Style = this.gridResidence.Styles.Fixed;
            // Columns 2 through Target1's LINK_ID4 (9) and 13 through 20 are the data fields.
            // Read-only mode greys their text, and contractor mode gives them a white background;
            // both use inset borders and word wrap.
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                // 保守員モード：読み取り専用 ON色
                this.gridResidence.Cols[COL_COPY_LEFT].Style = this.gridResidence.Styles[STYLE_UNDO_OFF];
                this.gridResidence.Cols[COL_COPY_RIGHT].Style = this.gridResidence.Styles[STYLE_UNDO_OFF];
                for (int i = 2; i <= (int)COL_TARGET1_LINK_ID4; i++)
                {
                    this.gridResidence.Cols[i].StyleNew.ForeColor = System.Drawing.Color.DimGray;
                    this.gridResidence.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
                    this.gridResidence.Cols[i].StyleNew.WordWrap = true;
                }
                for (int i = (int)COL_TARGET2_REGISTNO + 1; i <= (int)COL_TARGET2_LINK_ID4; i++)
                {
                    this.gridResidence.Cols[i].StyleNew.ForeColor = System.Drawing.Color.DimGray;
                    this.gridResidence.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
                    this.gridResidence.Cols[i].StyleNew.WordWrap = true;
                }
            }
            else
            {
                // 施工業者モード：矢印のスタイルを変える
                this.gridResidence.Cols[COL_COPY_LEFT].Style = this.gridResidence.Styles[STYLE_COPY];
                this.gridResidence.Cols[COL_COPY_RIGHT].Style = this.gridResidence.Styles[STYLE_COPY];
                for (int i = 2; i <= (int)COL_TARGET1_LINK_ID4; i++)
                {
                    this.gridResidence.Cols[i].StyleNew.BackColor = System.Drawing.Color.White;
                    this.gridResidence.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
                    this.gridResidence.Cols[i].StyleNew.WordWrap = true;
                }
                for (int i = (int)COL_TARGET2_REGISTNO + 1; i <= (int)COL_TARGET2_LINK_ID4; i++)
                {
                    this.gridResidence.Cols[i].StyleNew.BackColor = System.Drawing.Color.White;
                    this.gridResidence.Cols[i].StyleNew.Border.Style = BorderStyleEnum.Inset;
                    this.gridResidence.Cols[i].StyleNew.WordWrap = true;
                }
            }
        }

        /// <summary>
        /// 指定行の空データ入力をしていないチェックと表示を行う
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="idCol">登録番号コラム</param>
        /// <remarks>true:空  false:空でない</remarks>
        private bool CheckEmpty(int row, int idCol, bool style)
        {
            // Scans the eight field columns to the right of idCol by their displayed text and
            // returns true only when all of them are blank. For example, idCol 1 scans columns 2–9
            // and idCol 12 scans 13–20. When style is set, an empty side is painted with
            // STYLE_EMPTY across those eight cells.
            string data = string.Empty;
            bool retVal = false;
            for (int i = idCol + 1; i <= idCol + 8; i++)
            {
                data = CM_Common.GetStringValue(this.gridResidence.GetDataDisplay(row, i));
                if (!string.IsNullOrEmpty(data))
                {
                    break;
                }
                if (i == idCol + 8)
                {
                    retVal = true;
                    if (style)
                    {
                        CellRange cell = this.gridResidence.GetCellRange(row, idCol + 1, row, idCol + 8);
                        cell.Style = this.gridResidence.Styles[CM00_SettingWindowBase.STYLE_EMPTY];
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// 指定行の空データ入力をしていないチェックと表示を行う
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="idCol">登録番号コラム</param>
        /// <remarks>true:空  false:空でない</remarks>
        private bool CheckEmptyOtherThanRegistNo(int row, int idCol)
        {
            // Uses the same scan as CheckEmpty but reads raw cell data and paints nothing.
            string data = string.Empty;
            bool retVal = false;
            for (int i = idCol + 1; i <= idCol + 8; i++)
            {
                data = CM_Common.GetStringValue(this.gridResidence.GetData(row, i));
                if (!string.IsNullOrEmpty(data))
                {
                    break;
                }
                if (i == idCol + 8)
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 指定行の差分チェックと表示を行う
        /// </summary>
        /// <param name="row">対象行</param>
        private void CheckDiffRow(int row)
        {
            // Paints each of the eight field pairs, column i against column i+11. When both sides
            // have data, differing values get STYLE_DIFF and equal ones STYLE_SAME; when only one
            // side has data, that side's cells get STYLE_SAME. The empty side keeps the
            // STYLE_EMPTY that CheckEmpty just applied. Values are compared as strings, so "01"
            // and "1" differ.
            CellRange cell1;
            CellRange cell2;
            bool target1Empty = CheckEmpty(row, COL_TARGET1_REGISTNO, true);
            bool target2Empty = CheckEmpty(row, COL_TARGET2_REGISTNO, true);
            for (int i = 2; i <= COL_TARGET1_LINK_ID4; i++)
            {
                cell1 = this.gridResidence.GetCellRange(row, i);
                cell2 = this.gridResidence.GetCellRange(row, i + 11);
                if (!target1Empty && !target2Empty)
                {
                    if (!CM_Common.GetStringValue(this.gridResidence.GetData(row, i)).Equals(CM_Common.GetStringValue(this.gridResidence.GetData(row, i + 11))))
                    {
                        cell1.Style = this.gridResidence.Styles[STYLE_DIFF];
                        cell2.Style = this.gridResidence.Styles[STYLE_DIFF];
                    }
                    else
                    {
                        cell1.Style = this.gridResidence.Styles[STYLE_SAME];
                        cell2.Style = this.gridResidence.Styles[STYLE_SAME];
                    }
                }
                else if (target1Empty && !target2Empty)
                {
                    cell2.Style = this.gridResidence.Styles[STYLE_SAME];
                }
                else if (!target1Empty)
                {
                    if (target2Empty)
                    {
                        cell1.Style = this.gridResidence.Styles[STYLE_SAME];
                    }
                }
            }
        }

        /// <summary>
        /// 指定行の差分チェックと表示を行う（セル入力後に使用する）
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="mainCol">変更した列</param>
        private void CheckDiffRow(int row, int mainCol)
        {
            // A registration-number edit does not affect the field comparison, so nothing is
            // repainted for it.
            if (mainCol == COL_TARGET1_REGISTNO || mainCol == COL_TARGET2_REGISTNO)
            {
                return;
            }
            CellRange cell1;
            CellRange cell2;
            // col is the first field column of the edited side and targetCol that of the other
            // side. Example: mainCol 4 (below 10) gives col 2 and targetCol 13, while mainCol 15
            // gives col 13 and targetCol 2.
            int col = (mainCol < COL_COPY_LEFT) ? 2 : COL_TARGET2_REGISTNO + 1;
            int targetCol = (mainCol < COL_COPY_LEFT) ? COL_TARGET2_REGISTNO + 1 : 2;
            bool pathOneEmpty = CheckEmpty(row, (mainCol < COL_COPY_LEFT) ? COL_TARGET1_REGISTNO : COL_TARGET2_REGISTNO, true);
            bool pathTwoEmpty = CheckEmpty(row, (targetCol < COL_COPY_LEFT) ? COL_TARGET1_REGISTNO : COL_TARGET2_REGISTNO, true);
            for (int i = 0; i < 8; i++)
            {
                cell1 = this.gridResidence.GetCellRange(row, col + i);
                cell2 = this.gridResidence.GetCellRange(row, targetCol + i);
                if (!pathOneEmpty && !pathTwoEmpty)
                {
                    if (!CM_Common.GetStringValue(this.gridResidence.GetData(row, col + i)).Equals(CM_Common.GetStringValue(this.gridResidence.GetData(row, targetCol + i))))
                    {
                        cell1.Style = this.gridResidence.Styles[STYLE_DIFF];
                        // The other side's cell keeps an error style already placed by validation,
                        // so editing one side does not hide an error shown on the opposite cell. A
                        // cell whose Style is null is also left as it is.
                        if (cell2.Style != null && !cell2.Style.Name.Equals(this.gridResidence.Styles[STYLE_ERR].Name))
                        {
                            cell2.Style = this.gridResidence.Styles[STYLE_DIFF];
                        }
                    }
                    else
                    {
                        cell1.Style = this.gridResidence.Styles[STYLE_SAME];
                        if (cell2.Style != null && !cell2.Style.Name.Equals(this.gridResidence.Styles[STYLE_ERR].Name))
                        {
                            cell2.Style = this.gridResidence.Styles[STYLE_SAME];
                        }
                    }
                }
                else if (pathOneEmpty && !pathTwoEmpty)
                {
                    if (cell2.Style != null && !cell2.Style.Name.Equals(this.gridResidence.Styles[STYLE_ERR].Name))
                    {
                        cell2.Style = this.gridResidence.Styles[STYLE_SAME];
                    }
                }
                else if (!pathOneEmpty)
                {
                    if (pathTwoEmpty)
                    {
                        cell1.Style = this.gridResidence.Styles[STYLE_SAME];
                    }
                }
            }
        }

        /// <summary>
        /// 全行の差分チェックと表示を行う
        /// </summary>
        private void CheckAllDiff()
        {
            // Repaints every data row; this runs after each full fill and at the start of
            // DataValidated.
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                CheckDiffRow(i);
            }
        }

        /// <summary>
        /// 指定列の指定行の差分チェックをする
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="col1">変化させた列（１枚目）</param>
        /// <param name="col2">変化させた列（２枚目）</param>
        private bool CheckDiffCol(int row, int col1, int col2)
        {
            // Returns true only when both sides of the row have data and the two given cells
            // differ as strings; it paints nothing.
            bool retVal = false;
            if (!CheckEmpty(row, COL_TARGET1_REGISTNO, false) && !CheckEmpty(row, COL_TARGET2_REGISTNO, false))
            {
                if (!CM_Common.GetStringValue(this.gridResidence.GetData(row, col1))
                            .Equals(CM_Common.GetStringValue(this.gridResidence.GetData(row, col2))))
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// グリッドのデータを使用して情報テーブルを作成
        /// </summary>
        /// <param name="col">１枚目：COL_TARGET1_REGISTNO  ２枚目：COL_TARGET2_REGISTNO</param>
        private ResidenceInfo[] CreateResidenceFromGrid(int col)
        {
            // Only the two registration-number columns select a side, and any other value throws.
            if (col != COL_TARGET1_REGISTNO && col != COL_TARGET2_REGISTNO)
            {
                throw new Exception("Param Err");
            }
            List<ResidenceInfo> info = new List<ResidenceInfo>();
            string data = string.Empty;
            int roomCol = col == COL_TARGET1_REGISTNO ? COL_TARGET1_ROOMNO : COL_TARGET2_ROOMNO;
            int residCol = col == COL_TARGET1_REGISTNO ? COL_TARGET1_RESIDNAME : COL_TARGET2_RESIDNAME;
            int callBtnCol = col == COL_TARGET1_REGISTNO ? COL_TARGET1_CALLBTN : COL_TARGET2_CALLBTN;
            int quickCol = col == COL_TARGET1_REGISTNO ? COL_TARGET1_QUICK : COL_TARGET2_QUICK;
            int linkCol = col == COL_TARGET1_REGISTNO ? COL_TARGET1_LINK_ID1 : COL_TARGET2_LINK_ID1;
            // A row counts as an entry when the side has a room number or a call button, the same
            // test InitializeData applies to the loaded entries. ID and button are read with
            // int.Parse, so a blank becomes 0 and non-numeric text throws. Link IDs are converted
            // back to their stored form by GetSettingLinkId.
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, roomCol)))
                        || !string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, callBtnCol))))
                {
                    data = CM_Common.GetStringValue(this.gridResidence.GetData(i, col));
                    int id = string.IsNullOrEmpty(data) ? 0 : int.Parse(data);
                    string roomNo = CM_Common.GetStringValue(this.gridResidence.GetData(i, roomCol));
                    string resid = CM_Common.GetStringValue(this.gridResidence.GetData(i, residCol));
                    data = CM_Common.GetStringValue(this.gridResidence.GetData(i, callBtnCol));
                    int CallBtn = string.IsNullOrEmpty(data) ? 0 : int.Parse(data);
                    int quick = CM_Common.GetIntValue(this.gridResidence.GetData(i, quickCol));
                    string[] linkId = new string[LINKID_LENGTH];
                    for (int j = 0; j < linkId.Length; j++)
                    {
                        linkId[j] = GetSettingLinkId(this.gridResidence.GetData(i, linkCol + j));
                    }
                    info.Add(new ResidenceInfo(id, roomNo, resid, CallBtn, quick, linkId));
                }
            }
            // The result is sorted with the room-number comparer, and CheckOverlapRoomNo counts
            // runs of equal room numbers in this order for Target1.
            info.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.RoomNo));
            return info.ToArray();
        }

        /// <summary>
        /// 登録番号の重複時に使う登録番号を変更する
        /// </summary>
        private void UpDateDuplicateRegistId(int row)
        {
            // After an undo restores a row, both sides are checked so that the restored
            // registration numbers stay unique within their column.
            UpDateDuplicateRegistId(row, COL_TARGET1_REGISTNO);
            UpDateDuplicateRegistId(row, COL_TARGET2_REGISTNO);
        }

        /// <summary>
        /// 登録番号の重複時に使う登録番号を変更する
        /// </summary>
        private void UpDateDuplicateRegistId(int row, int col)
        {
            // If the row's number, compared by display text, also appears in other rows of the
            // same column, each of those other rows gets a new number from GetRegistId, and the
            // restored row keeps its own. An empty number in the row means there is nothing to
            // check.
            List<int> duplicateList = new List<int>();
            if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence[row, col])))
            {
                return;
            }
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                if (row == i)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence[i, col])))
                {
                    continue;
                }
                if (this.gridResidence.GetDataDisplay(row, col) == this.gridResidence.GetDataDisplay(i, col))
                {
                    duplicateList.Add(i);
                }
            }
            for (int i = 0; i < duplicateList.Count; i++)
            {
                GetRegistId(duplicateList[i], col);
            }
        }

        /// <summary>
        /// 新しい登録番号を取得して設定する
        /// </summary>
        private void GetRegistId(int setRow, int idCol)
        {
            // Picks the smallest number from 1 to 500 that is not used in the column and writes it
            // to setRow. Example: with 1, 2 and 4 in use, 3 is written. If all 500 are taken,
            // nothing is written. The SetData call fires CellChanged, which returns at once for
            // registration columns.
            bool isNew = true;
            for (int i = 1; i <= 500; i++)
            {
                for (int j = ROW_ITEM_1; j < this.gridResidence.Rows.Count; j++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(j, idCol)))
                            && i == CM_Common.GetIntValue(this.gridResidence.GetData(j, idCol)))
                    {
                        isNew = false;
                        break;
                    }
                }
                if (isNew)
                {
                    this.gridResidence.SetData(setRow, idCol, i);
                    return;
                }
                isNew = true;
            }
        }

        /// <summary>
        /// 指定行のLink情報を複写
        /// </summary>
        /// <param name="setRow"></param>
        /// <param name="setCol"></param>
        /// <param name="isSelfCopy"></param>
        private void CopyLinkID(int setRow, int setCol, bool isSelfCopy)
        {
            // Link IDs are shared by all rows on one side that have the same room number. The side
            // is chosen by comparing setCol with the copy columns, and a blank room number leaves
            // nothing to share.
            int roomCol = setCol < COL_COPY_LEFT ? COL_TARGET1_ROOMNO : COL_TARGET2_ROOMNO;
            int idCol = setCol < COL_COPY_LEFT ? COL_TARGET1_LINK_ID1 : COL_TARGET2_LINK_ID1;
            string value = CM_Common.GetStringValue(this.gridResidence.GetData(setRow, roomCol));
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            // IsDataLoad is raised so that the link-cell writes below do not re-enter
            // gridResidence_CellChanged and cascade further; it is lowered again at the end.
            IsDataLoad = true;
            // When isSelfCopy is set (a room number was just edited), the row takes the four link
            // IDs from the first other row with the same room number. Otherwise (a link ID was
            // edited), every other row with that room number receives this row's four link IDs.
            // Because CellChanged is suppressed, those rows are marked pending and their undo
            // buttons lit here.
            if (isSelfCopy)
            {
                for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
                {
                    string data = CM_Common.GetStringValue(this.gridResidence.GetData(i, roomCol));
                    if (i != setRow && !string.IsNullOrEmpty(data) && value.Equals(data))
                    {
                        for (int j = 0; j < LINKID_LENGTH; j++)
                        {
                            this.gridResidence[setRow, idCol + j] = this.gridResidence[i, idCol + j];
                        }
                        CheckDiffRow(i, idCol);
                        break;
                    }
                }
            }
            else
            {
                for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
                {
                    string data = CM_Common.GetStringValue(this.gridResidence.GetData(i, roomCol));
                    if (i != setRow && !string.IsNullOrEmpty(data) && value.Equals(data))
                    {
                        for (int j = 0; j < LINKID_LENGTH; j++)
                        {
                            this.gridResidence[i, idCol + j] = this.gridResidence[setRow, idCol + j];
                        }
                        CheckDiffRow(i, idCol);
                        this.m_IsUndo[i - 2] = true;
                        this.gridResidence.SetUndoButtonStyle(true, i, 0);
                    }
                }
            }
            IsDataLoad = false;
        }

        /// <summary>
        /// Link情報を数値から表示文字に変換する
        /// </summary>
        /// <param name="value">表示する値</param>
        /// <returns>変換後の値</returns>
        private string GetDispLinkId(string value)
        {
            // The stored link value is read as hexadecimal. Numbers outside the six accepted
            // ranges (0–500, 2048–2548, 4096–4596, 1537–1538, 3585–3586, 5633–5634) are blanked
            // before CommonFunc.ConvertLinkData turns the value into display text. Example: "01F4"
            // is 500 and passes, while "01F5" is 501 and is blanked. Text that is not hexadecimal
            // makes Convert.ToInt32 throw.
            if (!string.IsNullOrEmpty(value))
            {
                int convertValue = Convert.ToInt32(value, 16);
                if (convertValue < 0 || convertValue > 500)
                {
                    if (convertValue < 2048 || convertValue > 2548)
                    {
                        if (convertValue < 4096 || convertValue > 4596)
                        {
                            if (convertValue < 1537 || convertValue > 1538)
                            {
                                if (convertValue < 3585 || convertValue > 3586)
                                {
                                    if (convertValue < 5633 || convertValue > 5634)
                                    {
                                        value = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return CommonFunc.ConvertLinkData(value, true);
        }

        /// <summary>
        /// Link情報を文字からデータベースの数値を変換する
        /// </summary>
        /// <param name="value">表示する値</param>
        /// <returns>変換後の値</returns>
        private string GetSettingLinkId(object value)
        {
            // Converts the other way from GetDispLinkId: display text goes through
            // CommonFunc.ConvertLinkData with false and is left-padded with zeros to four
            // characters. A conversion failure is logged and yields an empty string, so that link
            // is dropped instead of stopping CreateResidenceFromGrid.
            string retVal = CM_Common.GetStringValue(value);
            if (!string.IsNullOrEmpty(retVal))
            {
                try
                {
                    retVal = CommonFunc.ConvertLinkData(retVal, false).PadLeft(LINKID_LENGTH, '0');
                }
                catch (Exception e)
                {
                    retVal = string.Empty;
                    Log.Write("Link ID Convert Err", Log.eLogType.Err, e.ToString());
                }
            }
            else
            {
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// 指定行に指定行番号のデータを設定
        /// </summary>
        /// <param name="row"></param>
        private void SetRowsData(int row)
        {
            // Writes both sides of m_ResidData[row - 2] into the row, showing an ID or button of 0
            // as blank so empty sides look empty; link values pass through GetDispLinkId. It
            // serves both the initial fill and undo, which returns the row to its loaded values.
            int registNo = ((ResidenceInfo)this.m_ResidData[row - 2].Target1).ID;
            int CallBtn = ((ResidenceInfo)this.m_ResidData[row - 2].Target1).CallBtn;
            this.gridResidence.SetData(row, COL_TARGET1_REGISTNO, registNo == 0 ? string.Empty : registNo.ToString());
            this.gridResidence.SetData(row, COL_TARGET1_ROOMNO, ((ResidenceInfo)this.m_ResidData[row - 2].Target1).RoomNo);
            this.gridResidence.SetData(row, COL_TARGET1_RESIDNAME, ((ResidenceInfo)this.m_ResidData[row - 2].Target1).ResidName);
            this.gridResidence.SetData(row, COL_TARGET1_CALLBTN, CallBtn == 0 ? string.Empty : CallBtn.ToString());
            this.gridResidence.SetData(row, COL_TARGET1_QUICK, ((ResidenceInfo)this.m_ResidData[row - 2].Target1).QuickList);
            for (int i = 0; i < ((ResidenceInfo)this.m_ResidData[row - 2].Target1).Link.Length; i++)
            {
                var dispLinkId = GetDispLinkId(((ResidenceInfo)this.m_ResidData[row - 2].Target1).Link[i]);
                this.gridResidence.SetData(row, COL_TARGET1_LINK_ID1 + i, dispLinkId);
            }
            registNo = ((ResidenceInfo)this.m_ResidData[row - 2].Target2).ID;
            CallBtn = ((ResidenceInfo)this.m_ResidData[row - 2].Target2).CallBtn;
            this.gridResidence.SetData(row, COL_TARGET2_REGISTNO, registNo == 0 ? string.Empty : registNo.ToString());
            this.gridResidence.SetData(row, COL_TARGET2_ROOMNO, ((ResidenceInfo)this.m_ResidData[row - 2].Target2).RoomNo);
            this.gridResidence.SetData(row, COL_TARGET2_RESIDNAME, ((ResidenceInfo)this.m_ResidData[row - 2].Target2).ResidName);
            this.gridResidence.SetData(row, COL_TARGET2_CALLBTN, CallBtn == 0 ? string.Empty : CallBtn.ToString());
            this.gridResidence.SetData(row, COL_TARGET2_QUICK, ((ResidenceInfo)this.m_ResidData[row - 2].Target2).QuickList);
            for (int i = 0; i < ((ResidenceInfo)this.m_ResidData[row - 2].Target2).Link.Length; i++)
            {
                var dispLinkId = GetDispLinkId(((ResidenceInfo)this.m_ResidData[row - 2].Target2).Link[i]);
                this.gridResidence.SetData(row, COL_TARGET2_LINK_ID1 + i, dispLinkId);
            }
        }

        /// <summary>
        /// 指定用登録番号の重複チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckRegistNo(ResidenceInfo[] residInfo, object value)
        {
            // Returns true only when value is a non-zero number that residInfo does not already
            // use as an ID. CopyToLeft and CopyToRight call it before carrying a registration
            // number across.
            int intValue = string.IsNullOrEmpty(CM_Common.GetStringValue(value)) ? 0 : CM_Common.GetIntValue(value);
            if (intValue == 0)
                return false;
            foreach (ResidenceInfo info in residInfo)
            {
                if (info.ID == intValue)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ２枚目のデータをコピーする
        /// </summary>
        /// <param name="row"></param>
        private void CopyToLeft(int row, bool isAll)
        {
            // wasEmpty is read before copying because each cell assignment below fires
            // CellChanged, which gives an empty registration cell a new number through
            // GetRegistId.
            bool wasEmpty = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(row, COL_TARGET1_REGISTNO)));
            this.gridResidence[row, COL_TARGET1_ROOMNO] = this.gridResidence[row, COL_TARGET2_ROOMNO];
            this.gridResidence[row, COL_TARGET1_RESIDNAME] = this.gridResidence[row, COL_TARGET2_RESIDNAME];
            this.gridResidence[row, COL_TARGET1_CALLBTN] = this.gridResidence[row, COL_TARGET2_CALLBTN];
            this.gridResidence[row, COL_TARGET1_QUICK] = this.gridResidence[row, COL_TARGET2_QUICK];
            this.gridResidence[row, COL_TARGET1_LINK_ID1] = this.gridResidence[row, COL_TARGET2_LINK_ID1];
            this.gridResidence[row, COL_TARGET1_LINK_ID2] = this.gridResidence[row, COL_TARGET2_LINK_ID2];
            this.gridResidence[row, COL_TARGET1_LINK_ID3] = this.gridResidence[row, COL_TARGET2_LINK_ID3];
            this.gridResidence[row, COL_TARGET1_LINK_ID4] = this.gridResidence[row, COL_TARGET2_LINK_ID4];
            // On a single-row copy, a left side that already had a number keeps it. An empty one
            // takes the right side's number only if the left column does not use it yet. A full
            // copy always takes the right side's number.
            if (!isAll)
            {
                if (!wasEmpty)
                {
                    return;
                }
                if (CheckRegistNo(CreateResidenceFromGrid(COL_TARGET1_REGISTNO), this.gridResidence[row, COL_TARGET2_REGISTNO]))
                {
                    this.gridResidence[row, COL_TARGET1_REGISTNO] = this.gridResidence[row, COL_TARGET2_REGISTNO];
                }
            }
            else
            {
                this.gridResidence[row, COL_TARGET1_REGISTNO] = this.gridResidence[row, COL_TARGET2_REGISTNO];
            }
        }

        /// <summary>
        /// １枚目のデータをコピーする
        /// </summary>
        /// <param name="row"></param>
        private void CopyToRight(int row, bool isAll)
        {
            // Mirrors CopyToLeft with Target1 as the source; the same registration-number rules
            // apply to the Target2 column.
            bool wasEmpty = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(row, COL_TARGET2_REGISTNO)));
            this.gridResidence[row, COL_TARGET2_ROOMNO] = this.gridResidence[row, COL_TARGET1_ROOMNO];
            this.gridResidence[row, COL_TARGET2_RESIDNAME] = this.gridResidence[row, COL_TARGET1_RESIDNAME];
            this.gridResidence[row, COL_TARGET2_CALLBTN] = this.gridResidence[row, COL_TARGET1_CALLBTN];
            this.gridResidence[row, COL_TARGET2_QUICK] = this.gridResidence[row, COL_TARGET1_QUICK];
            this.gridResidence[row, COL_TARGET2_LINK_ID1] = this.gridResidence[row, COL_TARGET1_LINK_ID1];
            this.gridResidence[row, COL_TARGET2_LINK_ID2] = this.gridResidence[row, COL_TARGET1_LINK_ID2];
            this.gridResidence[row, COL_TARGET2_LINK_ID3] = this.gridResidence[row, COL_TARGET1_LINK_ID3];
            this.gridResidence[row, COL_TARGET2_LINK_ID4] = this.gridResidence[row, COL_TARGET1_LINK_ID4];
            if (!isAll)
            {
                if (!wasEmpty)
                {
                    return;
                }
                if (CheckRegistNo(CreateResidenceFromGrid(COL_TARGET2_REGISTNO), this.gridResidence[row, COL_TARGET1_REGISTNO]))
                {
                    this.gridResidence[row, COL_TARGET2_REGISTNO] = this.gridResidence[row, COL_TARGET1_REGISTNO];
                }
            }
            else
            {
                this.gridResidence[row, COL_TARGET2_REGISTNO] = this.gridResidence[row, COL_TARGET1_REGISTNO];
            }
        }

        /// <summary>
        /// データの更新、プログレスバーの更新、データセットを行う
        /// </summary>
        private void UpDataGridAndProgress()
        {
            // IsDataLoad stays true for the whole rebuild, so the many SetData calls in
            // RefreshDispData do not run the edit logic in CellChanged. The order matters:
            // InitializeData fills m_ResidData, InitializeGrid sizes the rows from it and numbers
            // the columns, and only then can RefreshDispData place values. Redraw is off meanwhile
            // and the progress dialog counts up to 100.
            this.IsDataLoad = true;
            this.ProgCount = 0;
            this.ProgressDialog = new CM_Progress();
            this.ProgressDialog.Show();
            this.gridResidence.Redraw = false;
            this.InitializeData(this.CompareteKey);
            this.InitializeGrid(this.CompareteKey);
            this.RefreshDispData();
            this.gridResidence.Redraw = true;
            this.ProgCount = 100;
            ProgressDialogClose();
            this.ProgressDialog = null;
            this.IsDataLoad = false;
            ((C1FlexGrid)this.gridResidence).Row = -1;  // 最下位行が選択された状態にならないようにするため
        }

        /// <summary>
        /// データ入力チェック：部屋番号の未入力チェック
        /// </summary>
        /// <returns>チェック結果：true:OK , false:NG</returns>
        private bool CheckInstNumber()
        {
            // A side of a row is in error when its room number is blank but its name, call button
            // or any link ID is filled; that room cell is painted STYLE_ERR. All rows are checked
            // before a single message is shown.
            bool isErr = false;
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                CellRange cell;
                cell = this.gridResidence.GetCellRange(i, COL_TARGET1_ROOMNO);
                if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_ROOMNO))))
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_RESIDNAME)))
                            || !string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_CALLBTN))))
                    {
                        isErr = true;
                        cell.Style = this.gridResidence.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }
                    else
                    {
                        for (int j = 0; j < LINKID_LENGTH; j++)
                        {
                            if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_LINK_ID1 + j))))
                            {
                                isErr = true;
                                cell.Style = this.gridResidence.Styles[CM00_SettingWindowBase.STYLE_ERR];
                            }
                        }
                    }
                }
                cell = this.gridResidence.GetCellRange(i, COL_TARGET2_ROOMNO);
                if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_ROOMNO))))
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_RESIDNAME)))
                        || !string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_CALLBTN))))
                    {
                        isErr = true;
                        cell.Style = this.gridResidence.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }
                    else
                    {
                        for (int j = 0; j < LINKID_LENGTH; j++)
                        {
                            if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_LINK_ID1 + j))))
                            {
                                isErr = true;
                                cell.Style = this.gridResidence.Styles[CM00_SettingWindowBase.STYLE_ERR];
                            }
                        }
                    }
                }
            }
            if (isErr)
            {
                W09_Error.Show(GTI.LangFile.RESIDENCE_NONUMBER);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 居住者：情報テーブルの部屋番号、居住者名の重複チェック
        /// </summary>
        private bool CheckOverlapRoomNoAndName()
        {
            // Both checks run before the result is tested so that each one paints its error cells;
            // a single shared message covers either failure.
            bool isRoomOverlap = CheckOverlapRoomNo();
            bool isResidOverlap = CheckOverlapResidName();
            if (!isRoomOverlap || !isResidOverlap)
            {
                W09_Error.Show(GTI.LangFile.RESIDENCE_UNIQUE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 居住者：情報テーブルの部屋番号の重複チェック
        /// </summary>
        private bool CheckOverlapRoomNo()
        {
            // Each side may use one room number on at most ROOMNO_UNIQUE_MAX (4) entries. With
            // four or fewer entries in total no count is needed.
            bool isErr = false;
            CellRange cell;
            List<string> target1OverlapRoomNoList = new List<string>();
            ResidenceInfo[] Target1ResidenceInfoArry = CreateResidenceFromGrid(COL_TARGET1_REGISTNO);
            if (Target1ResidenceInfoArry.Length > ROOMNO_UNIQUE_MAX)
            {
                // Target1 is counted by runs of equal room numbers in the array from
                // CreateResidenceFromGrid, which is sorted with the room-number comparer; i then
                // jumps past each run. Example: rooms [101 ×5, 102] give a run of 5 for 101, which
                // is over 4, so 101 is listed.
                for (int i = 0; i < Target1ResidenceInfoArry.Length; )
                {
                    int count = 1;
                    for (int j = i + 1; j < Target1ResidenceInfoArry.Length; j++)
                    {
                        if (Target1ResidenceInfoArry[i].RoomNo.Equals(Target1ResidenceInfoArry[j].RoomNo))
                        {
                            ++count;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (count > ROOMNO_UNIQUE_MAX)
                    {
                        target1OverlapRoomNoList.Add(Target1ResidenceInfoArry[i].RoomNo);
                    }
                    i = i + count;
                }
            }
            if (target1OverlapRoomNoList.Count > 0)
            {
                isErr = true;
                for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_ROOMNO))))
                    {
                        if (target1OverlapRoomNoList.Contains(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_ROOMNO))))
                        {
                            cell = this.gridResidence.GetCellRange(i, COL_TARGET1_ROOMNO);
                            cell.Style = this.gridResidence.Styles[STYLE_ERR];
                        }
                    }

                }
            }
            List<string> target2OverlapRoomNoList = new List<string>();
            ResidenceInfo[] Target2ResidenceInfoArry = CreateResidenceFromGrid(COL_TARGET2_REGISTNO);
            if (Target2ResidenceInfoArry.Length > ROOMNO_UNIQUE_MAX)
            {
                // Target2 is counted by comparing each entry with all later ones and skipping room
                // numbers already listed, so equal room numbers do not need to be adjacent.
                for (int i = 0; i < Target2ResidenceInfoArry.Length; i++)
                {
                    if (!target2OverlapRoomNoList.Contains(Target2ResidenceInfoArry[i].RoomNo))
                    {
                        int count = 1;
                        for (int j = i + 1; j < Target2ResidenceInfoArry.Length; j++)
                        {
                            if (!target2OverlapRoomNoList.Contains(Target2ResidenceInfoArry[j].RoomNo)
                                    && Target2ResidenceInfoArry[i].RoomNo.Equals(Target2ResidenceInfoArry[j].RoomNo))
                            {
                                ++count;
                            }
                        }
                        if (count > ROOMNO_UNIQUE_MAX)
                        {
                            target2OverlapRoomNoList.Add(Target2ResidenceInfoArry[i].RoomNo);
                        }
                    }
                }
            }
            // Every Target2 cell whose room number is in the list is painted STYLE_ERR.
            if (target2OverlapRoomNoList.Count > 0)
            {
                isErr = true;
                for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_ROOMNO))))
                    {
                        if (target2OverlapRoomNoList.Contains(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_ROOMNO))))
                        {
                            cell = this.gridResidence.GetCellRange(i, COL_TARGET2_ROOMNO);
                            cell.Style = this.gridResidence.Styles[STYLE_ERR];
                        }
                    }
                }
            }
            return !isErr;
        }

        /// <summary>
        /// 居住者：情報テーブルの居住者名の重複チェック
        /// </summary>
        private bool CheckOverlapResidName()
        {
            // Rows on one side with the same room number clash when both names are equal (both
            // rows flagged) or when one name is blank and the other is not (only the blank one
            // flagged). Examples: (101, "A") with (101, "A") flags both rows; (101, "") with (101,
            // "B") flags the first; (101, "A") with (101, "B") passes. Flagged rows are skipped as
            // later partners, and name cells are painted at the end.
            bool isErr = false;
            CellRange cell;
            List<int> target1OverlapList = new List<int>();
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                if (!target1OverlapList.Contains(i))
                {
                    string roomNo, residNo;
                    roomNo = CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_ROOMNO));
                    residNo = CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_RESIDNAME));
                    if (!string.IsNullOrEmpty(roomNo) || !string.IsNullOrEmpty(residNo))
                    {
                        for (int j = i + 1; j < this.gridResidence.Rows.Count; j++)
                        {
                            if (target1OverlapList.Contains(j))
                            {
                                continue;
                            }
                            string checkRoomNo, checkResidNo;
                            checkRoomNo = CM_Common.GetStringValue(this.gridResidence.GetData(j, COL_TARGET1_ROOMNO));
                            checkResidNo = CM_Common.GetStringValue(this.gridResidence.GetData(j, COL_TARGET1_RESIDNAME));
                            if (!string.IsNullOrEmpty(roomNo) || !string.IsNullOrEmpty(residNo))
                            {
                                if (roomNo.Equals(checkRoomNo))
                                {
                                    if (string.IsNullOrEmpty(residNo) && !string.IsNullOrEmpty(checkResidNo))
                                    {
                                        target1OverlapList.Add(i);
                                    }
                                    else if (!string.IsNullOrEmpty(residNo) && string.IsNullOrEmpty(checkResidNo))
                                    {
                                        target1OverlapList.Add(j);
                                    }
                                    else if (residNo.Equals(checkResidNo))
                                    {
                                        target1OverlapList.Add(i);
                                        target1OverlapList.Add(j);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            List<int> target2OverlapList = new List<int>();
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                if (!target2OverlapList.Contains(i))
                {
                    string roomNo, residNo;
                    roomNo = CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_ROOMNO));
                    residNo = CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_RESIDNAME));
                    if (!string.IsNullOrEmpty(roomNo) || !string.IsNullOrEmpty(residNo))
                    {
                        for (int j = i + 1; j < this.gridResidence.Rows.Count; j++)
                        {
                            if (target2OverlapList.Contains(j))
                            {
                                continue;
                            }
                            string checkRoomNo, checkResidNo;
                            checkRoomNo = CM_Common.GetStringValue(this.gridResidence.GetData(j, COL_TARGET2_ROOMNO));
                            checkResidNo = CM_Common.GetStringValue(this.gridResidence.GetData(j, COL_TARGET2_RESIDNAME));
                            if (!string.IsNullOrEmpty(roomNo) || !string.IsNullOrEmpty(residNo))
                            {
                                if (roomNo.Equals(checkRoomNo))
                                {
                                    if (string.IsNullOrEmpty(residNo) && !string.IsNullOrEmpty(checkResidNo))
                                    {
                                        target2OverlapList.Add(i);
                                    }
                                    else if (!string.IsNullOrEmpty(residNo) && string.IsNullOrEmpty(checkResidNo))
                                    {
                                        target2OverlapList.Add(j);
                                    }
                                    else if (residNo.Equals(checkResidNo))
                                    {
                                        target2OverlapList.Add(i);
                                        target2OverlapList.Add(j);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                if (target1OverlapList.Contains(i))
                {
                    isErr = true;
                    cell = this.gridResidence.GetCellRange(i, COL_TARGET1_RESIDNAME);
                    cell.Style = this.gridResidence.Styles[STYLE_ERR];
                }
                if (target2OverlapList.Contains(i))
                {
                    isErr = true;
                    cell = this.gridResidence.GetCellRange(i, COL_TARGET2_RESIDNAME);
                    cell.Style = this.gridResidence.Styles[STYLE_ERR];
                }
            }
            return !isErr;
        }

        /// <summary>
        /// 居住者クイックリスト重複チェック
        /// </summary>
        private bool CheckQuickList()
        {
            // A quick-list slot from 1 to 4 may be used by only one row per side, and 0 means
            // unset. Each duplicate pair is listed and its cells are painted STYLE_ERR. Example:
            // rows with Quick 2, 0, 2 flag the first and the third.
            bool isErr = false;
            CellRange cell;
            List<int> target1QuickList = new List<int>();
            List<int> target2QuickList = new List<int>();
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                int target1value = CM_Common.GetIntValue(this.gridResidence.GetData(i, COL_TARGET1_QUICK));
                if (target1value != 0 && !target1QuickList.Contains(i))
                {
                    for (int j = i + 1; j < this.gridResidence.Rows.Count; j++)
                    {
                        int checkValue1 = CM_Common.GetIntValue(this.gridResidence.GetData(j, COL_TARGET1_QUICK));
                        if (target1value != 0 && !target1QuickList.Contains(j) && target1value == checkValue1)
                        {
                            target1QuickList.Add(i);
                            target1QuickList.Add(j);
                        }
                    }
                }
            }
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                int target2value = CM_Common.GetIntValue(this.gridResidence.GetData(i, COL_TARGET2_QUICK));
                if (target2value != 0 && !target2QuickList.Contains(i))
                {
                    for (int j = i + 1; j < this.gridResidence.Rows.Count; j++)
                    {
                        int checkValue2 = CM_Common.GetIntValue(this.gridResidence.GetData(j, COL_TARGET2_QUICK));
                        if (target2value != 0 && !target2QuickList.Contains(j) && target2value == checkValue2)
                        {
                            target2QuickList.Add(i);
                            target2QuickList.Add(j);
                        }
                    }
                }
            }
            if (target1QuickList.Count > 0)
            {
                isErr = true;
                foreach (int i in target1QuickList)
                {
                    cell = this.gridResidence.GetCellRange(i, COL_TARGET1_QUICK);
                    cell.Style = this.gridResidence.Styles[STYLE_ERR];
                }
            }
            if (target2QuickList.Count > 0)
            {
                isErr = true;
                foreach (int i in target2QuickList)
                {
                    cell = this.gridResidence.GetCellRange(i, COL_TARGET2_QUICK);
                    cell.Style = this.gridResidence.Styles[STYLE_ERR];
                }
            }
            if (isErr)
            {
                W09_Error.Show(GTI.LangFile.ERR_RESIDENCE_QUICKLIST);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 居住者：登録５００名のチェック
        /// </summary>
        private bool CheckAllCount()
        {
            // Each side may hold at most 500 entries. When a side exceeds that, rows with a room
            // number are counted from the top: the first 500 are painted STYLE_SAME from
            // registration number to the last link and the rest STYLE_ERR, which shows the user
            // where the limit falls.
            bool isErr = false;
            ResidenceInfo[] Target1ResidenceInfoArry = CreateResidenceFromGrid(COL_TARGET1_REGISTNO);
            ResidenceInfo[] Target2ResidenceInfoArry = CreateResidenceFromGrid(COL_TARGET2_REGISTNO);
            if (Target1ResidenceInfoArry.Length > 500)
            {
                isErr = true;
                int count = 0;
                for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_ROOMNO))))
                    {
                        ++count;
                        CellRange cell = this.gridResidence.GetCellRange(i, COL_TARGET1_REGISTNO, i, COL_TARGET1_LINK_ID4);
                        if (count > 500)
                        {
                            cell.Style = this.gridResidence.Styles[STYLE_ERR];
                        }
                        else
                        {
                            cell.Style = this.gridResidence.Styles[STYLE_SAME];
                        }
                    }
                }
            }
            if (Target2ResidenceInfoArry.Length > 500)
            {
                isErr = true;
                int count = 0;
                for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_ROOMNO))))
                    {
                        ++count;
                        CellRange cell = this.gridResidence.GetCellRange(i, COL_TARGET2_REGISTNO, i, COL_TARGET2_LINK_ID4);
                        if (count > 500)
                        {
                            cell.Style = this.gridResidence.Styles[STYLE_ERR];
                        }
                        else
                        {
                            cell.Style = this.gridResidence.Styles[STYLE_SAME];
                        }
                    }
                }
            }
            if (isErr)
            {
                W09_Error.Show(GTI.LangFile.ERR_COMPARE_MERGE_OVERFLOW);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 居住者：呼出ボタンの重複チェック
        /// </summary>
        private bool CheckOverlapCallBtn()
        {
            // Non-blank call buttons must be unique within a side, and blank cells read as 0 and
            // are ignored. Duplicates are collected pairwise as in CheckQuickList and painted
            // before one message is shown.
            bool isErr = false;
            CellRange cell;
            List<int> target1CallBtnList = new List<int>();
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                int value = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_CALLBTN))) ?
                        0 : CM_Common.GetIntValue(this.gridResidence.GetData(i, COL_TARGET1_CALLBTN));
                if (!target1CallBtnList.Contains(i) && value != 0)
                {
                    for (int j = i + 1; j < this.gridResidence.Rows.Count; j++)
                    {
                        int checkValue = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(j, COL_TARGET1_CALLBTN))) ?
                                0 : CM_Common.GetIntValue(this.gridResidence.GetData(j, COL_TARGET1_CALLBTN));
                        if (!target1CallBtnList.Contains(j) && checkValue != 0 && value == checkValue)
                        {
                            target1CallBtnList.Add(i);
                            target1CallBtnList.Add(j);
                        }
                    }
                }
            }
            List<int> target2CallBtnList = new List<int>();
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                int value = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_CALLBTN))) ?
                        0 : CM_Common.GetIntValue(this.gridResidence.GetData(i, COL_TARGET2_CALLBTN));
                if (value != 0 && !target2CallBtnList.Contains(i))
                {
                    for (int j = i + 1; j < this.gridResidence.Rows.Count; j++)
                    {
                        int checkValue = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(j, COL_TARGET2_CALLBTN))) ?
                                0 : CM_Common.GetIntValue(this.gridResidence.GetData(j, COL_TARGET2_CALLBTN));
                        if (checkValue != 0 && !target2CallBtnList.Contains(j) && value == checkValue)
                        {
                            target2CallBtnList.Add(i);
                            target2CallBtnList.Add(j);
                        }
                    }
                }
            }
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                if (target1CallBtnList.Contains(i))
                {
                    isErr = true;
                    cell = this.gridResidence.GetCellRange(i, COL_TARGET1_CALLBTN);
                    cell.Style = this.gridResidence.Styles[STYLE_ERR];
                }
                if (target2CallBtnList.Contains(i))
                {
                    isErr = true;
                    cell = this.gridResidence.GetCellRange(i, COL_TARGET2_CALLBTN);
                    cell.Style = this.gridResidence.Styles[STYLE_ERR];
                }
            }
            if (isErr)
            {
                W09_Error.Show(GTI.LangFile.ERR_RESIDENCE_UNIQUE_CALLNUM);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Link IDチェック
        /// </summary>
        private bool CheckLinkId()
        {
            // Both checks run before testing, so format errors and duplicate errors are painted
            // together under one message.
            bool formatRet = CheckFormatLinkId();
            bool overlapRet = CheckOverlapLinkId();
            if (!formatRet || !overlapRet)
            {
                W09_Error.Show(GTI.LangFile.LINK_ERRMSG);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Link IDフォーマットのチェック
        /// </summary>
        /// <remarks>
        /// 空白、A1～500(A/B/S)、CA-1,CA-2(CA/CB/CS)は存在可能
        /// 以下の場合は異常
        ///   ・フォーマットと桁数が異常
        ///   ・501以上の値
        ///   ・CA-1,CA-2以外のCA-*
        /// </remarks>
        private bool CheckFormatLinkId()
        {
            // Each of the four link cells on both sides of every row goes through checkRengLinkId.
            // Failures are painted STYLE_ERR, and the method returns false if any cell failed.
            CellRange cell;
            bool retVal = false;
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    cell = this.gridResidence.GetCellRange(i, COL_TARGET1_LINK_ID1 + j);
                    object data = this.gridResidence.GetData(i, COL_TARGET1_LINK_ID1 + j);
                    if (!checkRengLinkId(CM_Common.GetStringValue(data)))
                    {
                        retVal = true;
                        cell.Style = this.gridResidence.Styles[STYLE_ERR];
                    }
                    cell = this.gridResidence.GetCellRange(i, COL_TARGET2_LINK_ID1 + j);
                    data = this.gridResidence.GetData(i, COL_TARGET2_LINK_ID1 + j);
                    if (!checkRengLinkId(CM_Common.GetStringValue(data)))
                    {
                        retVal = true;
                        cell.Style = this.gridResidence.Styles[STYLE_ERR];
                    }
                }
            }
            return !retVal;
        }

        /// <summary>
        /// LINKのチェック
        /// </summary>
        /// <param name="data">LINKデータ</param>
        /// <returns>true:正常</returns>
        private bool checkRengLinkId(string data)
        {
            // Accepts a blank value; a C followed by A, B or S and then 1 or 2; or an A, B or S
            // followed by a number from 1 to 500. Examples: "A12" and "CB2" pass, while "A501",
            // "CA3", "X5" and a lone "A" fail. int.TryParse reads everything after the letters, so
            // that remainder must parse as one integer.
            bool isOk = false;
            if (string.IsNullOrEmpty(data))
            {
                isOk = true;
            }
            else
            {
                if (data.Length >= 2)
                {
                    if (data[0] == 'C')
                    {
                        int i;
                        if ((data[1] == 'A' || data[1] == 'B' || data[1] == 'S') &&
                            int.TryParse(data.Substring(2), out i) &&
                            ((i == 1) || (i == 2)))
                        {
                            isOk = true;
                        }
                    }
                    else if (data[0] == 'A' || data[0] == 'B' || data[0] == 'S')
                    {
                        int i;
                        if (int.TryParse(data.Substring(1), out i) && (i >= 1) && (i <= 500))
                        {
                            isOk = true;
                        }
                    }
                }
            }
            return isOk;
        }

        /// <summary>
        /// Link IDの重複もチェックを行う
        /// </summary>
        /// <remarks>
        /// CAXBは空欄+ CA-1 + CA-2は有り得る
        /// </remarks>
        /// <returns></returns>
        private bool CheckOverlapLinkId()
        {
            // Within one row and one side, no two non-blank link cells may convert to the same
            // value through CommonFunc.ConvertLinkData with false; both cells of a clash are
            // painted STYLE_ERR. A pair whose conversion throws is skipped here.
            bool retVal = false;
            CellRange cellIndex;
            CellRange cellNexet;
            string valueIndex = string.Empty;
            string valueNext = string.Empty;
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    valueIndex = CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_LINK_ID1 + j));
                    if (!string.IsNullOrEmpty(valueIndex))
                    {
                        for (int k = j + 1; k < 4; k++)
                        {
                            valueNext = CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET1_LINK_ID1 + k));
                            if (!string.IsNullOrEmpty(valueNext))
                            {
                                try
                                {
                                    if (CommonFunc.ConvertLinkData(valueIndex, false).Equals(CommonFunc.ConvertLinkData(valueNext, false)))
                                    {
                                        retVal = true;
                                        cellIndex = this.gridResidence.GetCellRange(i, COL_TARGET1_LINK_ID1 + j);
                                        cellNexet = this.gridResidence.GetCellRange(i, COL_TARGET1_LINK_ID1 + k);
                                        cellIndex.Style = this.gridResidence.Styles[STYLE_ERR];
                                        cellNexet.Style = this.gridResidence.Styles[STYLE_ERR];
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                for (int j = 0; j < 4; j++)
                {
                    valueIndex = CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_LINK_ID1 + j));
                    if (!string.IsNullOrEmpty(valueIndex))
                    {
                        for (int k = j + 1; k < 4; k++)
                        {
                            valueNext = CM_Common.GetStringValue(this.gridResidence.GetData(i, COL_TARGET2_LINK_ID1 + k));
                            if (!string.IsNullOrEmpty(valueNext))
                            {
                                try
                                {
                                    if (CommonFunc.ConvertLinkData(valueIndex, false).Equals(CommonFunc.ConvertLinkData(valueNext, false)))
                                    {
                                        retVal = true;
                                        cellIndex = this.gridResidence.GetCellRange(i, COL_TARGET2_LINK_ID1 + j);
                                        cellNexet = this.gridResidence.GetCellRange(i, COL_TARGET2_LINK_ID1 + k);
                                        cellIndex.Style = this.gridResidence.Styles[STYLE_ERR];
                                        cellNexet.Style = this.gridResidence.Styles[STYLE_ERR];
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            return !retVal;
        }

        //------------------------------------------------------------------------
        // 下位クラスのオーバーライドメソッド
        //------------------------------------------------------------------------

        // 下位クラスで DataValidated を override し、表示データの入力チェックを行う。
        // 返り値をボタンイベントで参照し、integrate 可能か判断する。
        public override bool DataValidated()
        {
            ((C1FlexGrid)this.gridResidence).Row = -1;  // 最下位行が選択された状態にならないようにするため
            // CheckAllDiff repaints every row first, replacing the styles of the field cells left
            // by an earlier run. The checks then run in a fixed order and stop at the first
            // failure, so only one message appears and later checks paint nothing.
            CheckAllDiff();
            if (!CheckInstNumber())
            {
                return false;
            }
            if (!CheckOverlapRoomNoAndName())
            {
                return false;
            }
            if (!CheckOverlapCallBtn())
            {
                return false;
            }
            if (!CheckQuickList())
            {
                return false;
            }
            if (!CheckLinkId())
            {
                return false;
            }
            if (!CheckAllCount())
            {
                return false;
            }
            return true;
        }
        //------------------------------------------------------------------------
        // Common Methods
        //------------------------------------------------------------------------

        // 要修正判断メソッド
        public override bool CheckFixed()
        {
            // Returns true when no data row has pending edits and false as soon as one row is
            // marked in m_IsUndo; callers treat false as unsaved changes.
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                if (this.m_IsUndo[i - ROW_ITEM_1])
                {
                    return false;
                }
            }
            return true;
        }

        // 比較一致データ作成メソッド
        public override bool SetUnitData()
        {
            // With nothing edited, both units are left untouched. Otherwise both units' residence
            // arrays are rebuilt from the grid, which also drops blank rows and the padding rows
            // of the call-button layout, and every row's pending flag and undo button are reset.
            if (CheckFixed())
            {
                return true;
            }
            CM.Target1.CompareData.Residence = CreateResidenceFromGrid(COL_TARGET1_REGISTNO);
            CM.Target2.CompareData.Residence = CreateResidenceFromGrid(COL_TARGET2_REGISTNO);
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; i++)
            {
                this.m_IsUndo[i - ROW_ITEM_1] = false;
                gridResidence.SetUndoButtonStyle(false, i, 0);
            }
            return true;
        }
        public override void RefreshDispData()
        {
            // Fills each data row from m_ResidData and then recolours all rows. Progress advances
            // by 10 at every row number that is a multiple of 20.
            if (this.m_ResidData.Count <= 0)
            {
                return;
            }
            for (int count = ROW_ITEM_1; count < this.gridResidence.Rows.Count; count++)
            {
                SetRowsData(count);
                if (count % 20 == 0)
                {
                    ProgCount += 10;
                }
            }
            CheckAllDiff();
        }

        /// <summary>
        /// 表示時にメニューを更新する。
        /// </summary>
        private void CM04_Residence_VisibleChanged(object sender, EventArgs e)
        {
            // Runs each time the control becomes visible: it picks the key, rebuilds the grid and
            // places the copy-all control. IsVisibleChanging is raised so that setting
            // cmbSort.SelectedIndex here does not start a second rebuild through
            // cmbSort_SelectedIndexChanged.
            if (this.Visible)
            {
                IsVisibleChanging = true;
                // ・比較方法の取得
                if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB)
                        || CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
                {
                    // If either unit key contains LBL_BCXB, entries are paired by registration
                    // number and the sort choice is hidden; otherwise room number and name is the
                    // starting key.
                    CompareteKey = eComparateKey.RegistrationNo;
                    this.cmbSort.Visible = false;
                }
                else
                {
                    CompareteKey = eComparateKey.RoomNoAndResidName;
                    this.cmbSort.Visible = true;
                    this.cmbSort.SelectedIndex = 0;
                }
                // Only the contractor authority sees the copy-all control and the fix button, in
                // line with the editing rights set in SetResidenceHeaders.
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
                {
                    this.gtcmAllCopy.Visible = false;
                    this.btnFix.Visible = false;
                }
                else
                {
                    this.gtcmAllCopy.Visible = true;
                    this.btnFix.Visible = true;
                }
                SetLanguage();
                UpDataGridAndProgress();
                this.gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(this.gridResidence, this.gtcmAllCopy,
                        this.AutoScrollPosition.X, 1);
                // The sort choice is disabled when neither unit has any residence entry.
                if (CM.Target1.CompareData.Residence.Length <= 0 && CM.Target2.CompareData.Residence.Length <= 0)
                {
                    this.cmbSort.Enabled = false;
                }
                else
                {
                    this.cmbSort.Enabled = true;
                }
                // Focus moves to lbl_Dummy, a zero-width label, so no visible control holds it.
                this.ActiveControl = lbl_Dummy;
                IsVisibleChanging = false;
            }
        }

        /// <summary>
        /// 確定ボタンを選択時に更新する。
        /// </summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            // Stores only after validation passes, then rebuilds so the grid is paired again from
            // the stored data. SetUnitData returns without writing when nothing was edited.
            if (!DataValidated())
            {
                return;
            }
            SetUnitData();
            UpDataGridAndProgress();
        }

        /// <summary>
        /// 値を変更時に各セルのチェックを行う。
        /// </summary>
        private void gridResidence_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Does nothing while code is loading data (IsDataLoad) or for registration-number
            // cells, which only code writes.
            if (IsDataLoad)
            {
                return;
            }
            if (e.Col == COL_TARGET1_REGISTNO || e.Col == COL_TARGET2_REGISTNO)
            {
                return;
            }
            // Call-button values are clamped to 1..100. Writing the clamped value fires
            // CellChanged again, and that second pass does the rest of the work, so this pass
            // returns. Example: typing 150 stores 100 and typing 0 stores 1.
            if (e.Col == COL_TARGET1_CALLBTN || e.Col == COL_TARGET2_CALLBTN)
            {
                if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(e.Row, e.Col))))
                {
                    int data = CM_Common.GetIntValue(this.gridResidence.GetData(e.Row, e.Col));
                    if (data < CALL_BTN_MIN)
                    {
                        this.gridResidence.SetData(e.Row, e.Col, CALL_BTN_MIN);
                        return;
                    }
                    else if (data > CALL_BTN_MAX)
                    {
                        this.gridResidence.SetData(e.Row, e.Col, CALL_BTN_MAX);
                        return;
                    }
                }
            }
            // After recolouring, link IDs follow room numbers: a typed room number pulls links
            // from a row with the same room, and a typed link ID pushes to such rows. Row copies
            // skip the pull and full copies skip both, since they write the links themselves.
            CheckDiffRow(e.Row, e.Col);
            if (!IsChangingForAllCopy)
            {
                if (!IsChangingForRowCopy
                        &&(e.Col == COL_TARGET1_ROOMNO || e.Col == COL_TARGET2_ROOMNO))
                {
                    CopyLinkID(e.Row, e.Col, true);
                }
                else if ((e.Col >= COL_TARGET1_LINK_ID1 && e.Col <= COL_TARGET1_LINK_ID4)
                        || (e.Col >= COL_TARGET2_LINK_ID1 && e.Col <= COL_TARGET2_LINK_ID4))
                {
                    CopyLinkID(e.Row, e.Col, false);
                }
            }
            // Any change marks the row as pending and lights its undo button. Columns 1–9 then
            // flag Target1 as being edited, and columns 13–20 flag Target2.
            this.m_IsUndo[e.Row - 2] = true;
            this.gridResidence.SetUndoButtonStyle(true, e.Row, 0);
            if (e.Row > 0)
            {
                if (e.Col >= COL_TARGET1_REGISTNO && e.Col <= COL_TARGET1_LINK_ID4)
                {
                    CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget1ChangeMark();
                }
                else if (e.Col >= COL_TARGET2_REGISTNO + 1 && e.Col <= COL_TARGET2_LINK_ID4)
                {
                    CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget2ChangeMark();
                }
            }
            // Columns to the right of the copy arrows (above 11) belong to Target2. A side that
            // still has no registration number gets the smallest free one, except during undo,
            // where SetRowsData restores the original and UpDateDuplicateRegistId resolves any
            // clash.
            int idCol = COL_TARGET1_REGISTNO;
            if (e.Col > COL_COPY_RIGHT)
            {// TARGET2
                idCol = COL_TARGET2_REGISTNO;
            }
            if (!IsUndo && string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridResidence.GetData(e.Row, idCol))))
            {
                GetRegistId(e.Row, idCol);
            }
        }

        /// <summary>
        /// グリッドのセルを選択時にセルの処理を行う。
        /// </summary>
        private void gridResidence_Click(object sender, EventArgs e)
        {
            // Only the contractor authority can undo or copy by clicking.
            int col = this.gridResidence.MouseCol;
            int row = this.gridResidence.MouseRow;
            if(GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                return;
            }
            // Clicking column 0 of a row with pending edits restores it from m_ResidData. IsUndo
            // keeps CellChanged from assigning registration numbers during the restore. The
            // pending flag is cleared only after SetRowsData, because each restored cell fires
            // CellChanged, which sets the flag again.
            if (col == 0 && row >= ROW_ITEM_1)
            {
                if (this.m_IsUndo[row - 2])
                {
                    this.IsUndo = true;
                    SetRowsData(row);
                    UpDateDuplicateRegistId(row);
                    this.m_IsUndo[row - 2] = false;
                    this.gridResidence.SetUndoButtonStyle(false, row, col);
                    this.IsUndo = false;
                }
            }
            // Clicking an arrow copies that row across. IsChangingForRowCopy stops the copied room
            // number from pulling link IDs from another row, so the copied links stay as they are.
            if (col == COL_COPY_LEFT && row >= 2)
            {
                this.IsChangingForRowCopy = true;
                CopyToLeft(row,false);
                this.IsChangingForRowCopy = false;
            }
            else if (col == COL_COPY_RIGHT && row >= 2)
            {
                this.IsChangingForRowCopy = true;
                CopyToRight(row,false);
                this.IsChangingForRowCopy = false;
            }
        }

        /// <summary>
        /// 全行コピー機能のコールバック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CM04_Residence_Load(object sender, EventArgs e)
        {
            // Hooks the copy-all buttons, blocks the mouse wheel on cmbSort, and switches the grid
            // to owner drawing so that gridResidence_OwnerDrawCell can add row separators.
            this.gtcmAllCopy.BtnCopyToLeft.Click += new System.EventHandler(AllCopyToLeft_ClickEvent);
            this.gtcmAllCopy.BtnCopyToRight.Click += new System.EventHandler(AllCopyToRight_ClickEvent);
            this.cmbSort.MouseWheel += new MouseEventHandler(Control_MouseWheel);
            this.gridResidence.DrawMode = DrawModeEnum.OwnerDraw;
        }
        void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            // After confirmation, every data row takes Target2's values including registration
            // numbers. IsChangingForAllCopy turns off link propagation in CellChanged for the
            // duration.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            IsChangingForAllCopy = true;
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; ++i)
            {
                CopyToLeft(i, true);
            }
            IsChangingForAllCopy = false;
        }
        void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            // Mirrors the left copy: after confirmation, every data row takes Target1's values,
            // with link propagation off.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            IsChangingForAllCopy = true;
            for (int i = ROW_ITEM_1; i < this.gridResidence.Rows.Count; ++i)
            {
                CopyToRight(i, true);
            }
            IsChangingForAllCopy = false;
        }

        private void CM04_Residence_Click(object sender, EventArgs e)
        {
            // Clicking the empty panel area moves focus to the fix button.
            this.ActiveControl = btnFix;
        }
        private void cmbSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsVisibleChanging)
            {
                return;
            }
            // BeforCmbSelectedId holds the index from when the list opened, so choosing the same
            // entry does nothing. Resetting SelectedIndex to that value below re-enters this
            // handler, which then returns here.
            if (cmbSort.SelectedIndex == BeforCmbSelectedId)
            {
                return;
            }
            // With pending edits, the user must confirm storing them. Cancelling, failed
            // validation or an exception while storing all restore the previous sort choice and
            // keep the current grid.
            if (!CheckFixed())
            {
                using (var cmd = new W10_Dialog(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_FIX_MSG, GTButtons.OKCancel))
                {
                    if (cmd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        cmbSort.SelectedIndex = BeforCmbSelectedId;
                        return;
                    }
                    if (!DataValidated())
                    {
                        cmbSort.SelectedIndex = BeforCmbSelectedId;
                        return;
                    }
                    try
                    {
                        SetUnitData();
                    }
                    catch (Exception ex)
                    {
                        cmbSort.SelectedIndex = BeforCmbSelectedId;
                        W99_SystemError.Show(ex);
                        return;
                    }
                }
            }
            // Index 0 pairs by room number and name and index 1 by call button. The grid is then
            // rebuilt and the copy-all control repositioned against it.
            if (cmbSort.SelectedIndex == 0)
            {
                CompareteKey = eComparateKey.RoomNoAndResidName;
            }
            else
            {
                CompareteKey = eComparateKey.CallBtnNo;
            }
            UpDataGridAndProgress();
            this.gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(this.gridResidence, this.gtcmAllCopy,
                    this.AutoScrollPosition.X, 1);
        }
        private void cmbSort_DropDown(object sender, EventArgs e)
        {
            // Records the selection when the list opens, so that a rejected change can be reverted
            // to it.
            BeforCmbSelectedId = cmbSort.SelectedIndex;
        }
        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marks the wheel event as handled so scrolling over the closed combo does not change
            // the sort, and moves focus away from the combo.
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;
            if (hme != null)
            {
                hme.Handled = true;
            }
            this.ActiveControl = lbl_Dummy;
        }

        private void gridResidence_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // The cell is drawn normally, then a 2-pixel gray line is added along the bottom of
            // rows 5, 9, 13 and so on. This groups the data rows in fours: 2–5, 6–9, and so on.
            e.DrawCell();
            Pen p = new Pen(Color.Gray, 2);
            if (e.Row != 0 && e.Row != 1 && e.Row % 4 == 1)
            {
                float y = e.Bounds.Bottom - p.Width + 1;
                e.Graphics.DrawLine(p, e.Bounds.Left, y, e.Bounds.Right, y);
            }
        }

        private eInputType GetCellInputType(int col)
        {
            // Maps a column to the input class that CommonFunc.CheckInputChar enforces; any column
            // not listed falls back to Ascii.
            eInputType inputType = eInputType.Ascii;
            if (col == COL_TARGET1_ROOMNO || col == COL_TARGET2_ROOMNO)
            {
                inputType = eInputType.RoomNo;
            }
            else if (col == COL_TARGET1_RESIDNAME || col == COL_TARGET2_RESIDNAME)
            {
                inputType = eInputType.RoomName;
            }
            else if (col == COL_TARGET1_CALLBTN || col == COL_TARGET2_CALLBTN)
            {
                inputType = eInputType.Numeric;
            }
            else if ((col >= COL_TARGET1_LINK_ID1 && col <= COL_TARGET1_LINK_ID4)
                        || (col >= COL_TARGET2_LINK_ID1 && col <= COL_TARGET2_LINK_ID4))
            {
                inputType = eInputType.LinkDisp;
            }
            return inputType;
        }

        private int GetMaxByteLength(int col)
        {
            // Returns the length limit of each field: room number 6, name 32, call button 3 and
            // link 4. Other columns get 0.
            int value = 0;
            if (col == COL_TARGET1_ROOMNO || col == COL_TARGET2_ROOMNO)
            {
                value = ROOM_NO_LENGTH;
            }
            else if (col == COL_TARGET1_RESIDNAME || col == COL_TARGET2_RESIDNAME)
            {
                value = RESIDNAME_LENGTH;
            }
            else if (col == COL_TARGET1_CALLBTN || col == COL_TARGET2_CALLBTN)
            {
                value = CALL_BTN_LENGTH;
            }
            else if ((col >= COL_TARGET1_LINK_ID1 && col <= COL_TARGET1_LINK_ID4)
                        || (col >= COL_TARGET2_LINK_ID1 && col <= COL_TARGET2_LINK_ID4))
            {
                value = LINKID_LENGTH;
            }
            return value;
        }

        private void gridResidence_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Quick-list cells are filled from the drop-down and are not filtered. Only data
            // columns 2–9 and 13–20 are checked, and a rejected key is marked as handled so it is
            // not entered.
            int currCol = gridResidence.ColSel;
            if (currCol == COL_TARGET1_QUICK || currCol == COL_TARGET2_QUICK)
                return;
            if (((currCol <= 1) || (currCol > COL_TARGET1_LINK_ID4)) &&
                ((currCol <= COL_TARGET2_REGISTNO) || (currCol > COL_TARGET2_LINK_ID4)))
                return;
            if (!CommonFunc.CheckInputChar(gridResidence, e.KeyChar, GetCellInputType(currCol), GetMaxByteLength(currCol)))
            {
                e.Handled = true;
            }
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current scroll position stops the scrollable control from jumping when
            // a child control such as the grid gains focus.
            return this.AutoScrollPosition;
        }

        /// <summary>
        /// 文字列を比較する
        /// </summary>
        /// <param name="sort">並び替え項目</param>
        /// <param name="s1">比較先文字列</param>
        /// <param name="s2">比較元文字列</param>
        /// <returns>
        /// 負の値：比較元が大きい
        /// 0：同じ大きさ
        /// 正の値：比較先が大きい
        /// </returns>
        private int CompareValue(ResidenceComparer.eSortItem sort, string s1, string s2)
        {
            // For room numbers, the shorter string sorts first and only equal lengths fall back to
            // string comparison, so "99" comes before "101". Names are first passed through
            // CommonFunc.ConvertNameSortSpecialChar on both sides. The merge in InitializeData
            // walks lists sorted by ResidenceComparer using this comparison, so the two orders
            // need to agree.
            int retVal = 0;
            if (sort == ResidenceComparer.eSortItem.RoomNo)
            {
                retVal = s1.Length.CompareTo(s2.Length);
            }
            else if (sort == ResidenceComparer.eSortItem.ResidName)
            {
                s1 = CommonFunc.ConvertNameSortSpecialChar(s1);
                s2 = CommonFunc.ConvertNameSortSpecialChar(s2);
            }
            if (retVal == 0)
            {
                retVal = s1.CompareTo(s2);
            }
            return retVal;
        }
    }
}
