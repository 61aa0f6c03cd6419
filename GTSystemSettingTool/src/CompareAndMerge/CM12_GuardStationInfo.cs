/*
 * Shows the guard station lists of two targets, CM.Target1 and CM.Target2, side by side in one
 * grid so the user can compare them, edit either side, copy rows across, undo a row and write both
 * lists back. UpDataGridAndProgress drives every reload: InitializeData pairs the two sorted lists
 * into m_GuardData, InitializeGrid builds the columns and the self-ID header grid, and
 * RefreshDispData fills the rows and colours the differences. Edits pass through
 * gridGuardStation_CellChanged, which clamps IDs, clears checkbox flags, recolours the row and
 * marks it as undoable and its target as being edited. btnFix_Click runs the DataValidated chain
 * of checks and, if all pass, SetUnitData rebuilds each target's GuardInfo from the grid before
 * the page reloads. m_IsUndo and m_GuardData are indexed by grid row minus 2, because the first
 * two grid rows are fixed headers.
 */
namespace GTSystemSettingTool.CompareAndMerge
{
    using C1.Win.C1FlexGrid;
    using GTSystemSettingTool.Common;
    using GTSystemSettingTool.GUIControls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Grid columns: 0 is the undo button and 1 the row number. Columns 2–8 hold target 1's
    /// building ID, guard ID, No, name, call, forwarding and emergency. Columns 9 and 10 are the
    /// copy buttons, and columns 11–17 hold target 2's fields in the same order. A field at column
    /// c on the left therefore sits at c+9 on the right, and several methods rely on that offset.
    /// </summary>
    [ToolboxItem(false)]
    public class CM12_GuardStationInfo : CM00_SettingWindowBase
    {
        /// <summary>
        /// Widths are in pixels; 0x55 is 85, used for the two narrow key columns on each side.
        /// </summary>
        private const int COL_KEY_WIDHT = 0x55;
        private const int COL_WIDHT = 120;
        private const int COL_NAME_WIDHT_MINI = 100;
        private const int COL_NO_WIDHT_MINI = 100;
        private const int COL_CHECK_WIDHT = 90;
        /// <summary>
        /// Data rows start at 2 because gridGuardStation has two fixed header rows; every loop in
        /// this class starts there.
        /// </summary>
        private const int ROW_ITEM_1 = 2;
        /// <summary>
        /// gridGuardStation_CellChanged clamps building IDs to the range 1–32 and guard IDs to the
        /// range 1–4.
        /// </summary>
        private const int BUILD_ID_MIN = 1;
        private const int BUILD_ID_MAX = 0x20;
        private const int GUARD_ID_MIN = 1;
        private const int GUARD_ID_MAX = 4;
        /// <summary>
        /// These match the byte limits GetMaxByteLength returns for the No and name columns.
        /// </summary>
        private const int MAX_NO_LENGTH = 6;
        private const int MAX_NAME_LENGTH = 0x20;
        /// <summary>
        /// Equals the per-column limit of four checked rows that CheckOverlapIsChecked enforces.
        /// </summary>
        private const int MAX_CHECK_COUNT = 4;
        private const int COL_TARGET1_BUILD_ID = 2;
        private const int COL_TARGET1_GUARD_ID = 3;
        private const int COL_TARGET1_GUARD_NO = 4;
        private const int COL_TARGET1_GUARD_NAME = 5;
        private const int COL_TARGET1_GUARD_CALL = 6;
        private const int COL_TARGET1_GUARD_FORWARDING = 7;
        private const int COL_TARGET1_GUARD_EMERGENCY = 8;
        private const int COL_COPY_LEFT = 9;
        private const int COL_COPY_RIGHT = 10;
        private const int COL_TARGET2_BUILD_ID = 11;
        private const int COL_TARGET2_GUARD_ID = 12;
        private const int COL_TARGET2_GUARD_NO = 13;
        private const int COL_TARGET2_GUARD_NAME = 14;
        private const int COL_TARGET2_GUARD_CALL = 15;
        private const int COL_TARGET2_GUARD_FORWARDING = 0x10;
        private const int COL_TARGET2_GUARD_EMERGENCY = 0x11;
        /// <summary>
        /// Column indices of gridSelfId; InitializeGrid sizes each one as a sum of gridGuardStation
        /// column widths so the two grids line up.
        /// </summary>
        private const int SELF_COL_CONST = 0;
        private const int SELF_COL_TARGET1_ITEM = 1;
        private const int SELF_COL_TARGET1_BUILD_ID = 2;
        private const int SELF_COL_CENTERT = 3;
        private const int SELF_COL_TARGET2_ITEM = 4;
        private const int SELF_COL_TARGET2_BUILD_ID = 5;
        private System.ComponentModel.IContainer components;
        private Button btnFix;
        private GTCMBaseGrid gridGuardStation;
        private GTCMBaseGrid gridSelfId;
        /// <summary>
        /// One flag per data row, at index row-2. It is set by any edit and cleared by that row's
        /// undo click or by SetUnitData. CheckFixed reports unsaved edits while any flag is set.
        /// The array is only created in InitializeGrid, so the grid event handlers assume a load
        /// has already run.
        /// </summary>
        private bool[] m_IsUndo;
        /// <summary>
        /// One pair per data row. Target1 and Target2 hold GuardStationInfo objects, and a freshly
        /// constructed GuardStationInfo fills the side that has no matching entry. SetRowsData
        /// restores a row from this list when the user undoes it.
        /// </summary>
        private List<CM_Common.UndoData> m_GuardData = new List<CM_Common.UndoData>();
        private GTCMAllCopy gtcmAllCopy;
        /// <summary>
        /// Zero-size label that takes focus when the page background is clicked.
        /// </summary>
        private Label lbl_Dummy;

        public CM12_GuardStationInfo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Called each time the page becomes visible, so a language change shows up on the next
        /// display.
        /// </summary>
        public override void SetLanguage()
        {
            this.btnFix.Text = GTI.LangFile.BTN_FIX;
            this.gtcmAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
        }

        /// <summary>
        /// Merges the two lists into aligned pairs. Entries that are null or have an empty No are
        /// dropped, and both lists are sorted by building ID. The loop compares the current left
        /// entry with the head of the remaining right list: equal building and guard IDs form a
        /// pair, the smaller key is paired with a blank, and consumed right entries are removed.
        /// For example, left (1,1),(1,2),(2,1) and right (1,2),(3,1) give (1,1)|blank, (1,2)|(1,2),
        /// (2,1)|blank and blank|(3,1).
        /// </summary>
        private void InitializeData()
        {
            List<GuardStationInfo> list = new List<GuardStationInfo>();
            foreach (GuardStationInfo info in CM.Target1.CompareData.GuardInfo)
            {
                if ((info != null) && !string.IsNullOrEmpty(info.No))
                {
                    list.Add(info);
                }
            }
            List<GuardStationInfo> list2 = new List<GuardStationInfo>();
            foreach (GuardStationInfo info in CM.Target2.CompareData.GuardInfo)
            {
                if ((info != null) && !string.IsNullOrEmpty(info.No))
                {
                    list2.Add(info);
                }
            }
            list.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));
            list2.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));
            this.m_GuardData.Clear();
            // If either list is empty, no matching is done and every entry is paired with a blank
            // by the two loops that follow.
            if ((list.Count > 0) && (list2.Count > 0))
            {
                List<GuardStationInfo> matched = new List<GuardStationInfo>();
                int index = 0;
                // Stops when every left entry has been paired. The break further down also stops
                // it once the right list is used up.
                while ((index < list.Count) && (matched.Count != list.Count))
                {
                    GuardStationInfo info1 = list[index];
                    GuardStationInfo info2 = list2[0];
                    // The head of list2 is taken afresh on each pass, because matched or consumed
                    // right entries are removed from it.
                    if (info1.BulidingID == info2.BulidingID)
                    {
                        if (info1.GuardStationID == info2.GuardStationID)
                        {
                            this.m_GuardData.Add(new CM_Common.UndoData(info1, info2));
                            matched.Add(info1);
                            list2.Remove(info2);
                        }
                        else if (info1.GuardStationID < info2.GuardStationID)
                        {
                            this.m_GuardData.Add(new CM_Common.UndoData(info1, new GuardStationInfo()));
                            matched.Add(info1);
                        }
                        else
                        {
                            this.m_GuardData.Add(new CM_Common.UndoData(new GuardStationInfo(), info2));
                            list2.Remove(info2);
                        }
                    }
                    else if (info1.BulidingID < info2.BulidingID)
                    {
                        this.m_GuardData.Add(new CM_Common.UndoData(info1, new GuardStationInfo()));
                        matched.Add(info1);
                    }
                    else
                    {
                        this.m_GuardData.Add(new CM_Common.UndoData(new GuardStationInfo(), info2));
                        list2.Remove(info2);
                    }
                    // Once the right list is empty, the remaining left entries are handled by the
                    // blank-pairing loop below.
                    if (list2.Count <= 0)
                    {
                        break;
                    }
                    // The index moves on only when the left entry was consumed. Otherwise the same
                    // left entry is compared again with the next head of list2.
                    if (matched.Contains(info1))
                    {
                        index++;
                    }
                }
                // Removes the consumed left entries, so only unpaired ones reach the leftover
                // loop.
                foreach (GuardStationInfo info in matched)
                {
                    list.Remove(info);
                }
            }
            foreach (GuardStationInfo info in list)
            {
                this.m_GuardData.Add(new CM_Common.UndoData(info, new GuardStationInfo()));
            }
            foreach (GuardStationInfo info in list2)
            {
                this.m_GuardData.Add(new CM_Common.UndoData(new GuardStationInfo(), info));
            }
            // Progress steps add up toward the 100 that UpDataGridAndProgress sets when it
            // finishes.
            base.ProgCount += 20;
        }

        /// <summary>
        /// Builds the grid shape from m_GuardData, so InitializeData must run first. Row count is
        /// pairs plus two header rows. The method sets widths, types, alignment, the undo and copy
        /// cells, and checkbox visibility that depends on the unit keys. It then lays out
        /// gridSelfId to match.
        /// </summary>
        protected override void InitializeGrid()
        {
            this.gridGuardStation.Rows.Count = this.m_GuardData.Count + 2;
            this.gridGuardStation.AddStyles();
            this.gridGuardStation.SetCommonStyle();
            string[] keyHeaders = new string[] { GTI.LangFile.LBL_BUILDING_ID, GTI.LangFile.MANAGEMENTUNIT_INFO_ID };
            string[] itemHeaders = new string[] { GTI.LangFile.MANAGEMENTUNIT_INFO_NO, GTI.LangFile.MANAGEMENTUNIT_INFO_NAME, GTI.LangFile.MANAGEMENTUNIT_INFO_CALL, GTI.LangFile.MANAGEMENTUNIT_INFO_CALL_FORWARDING, GTI.LangFile.MANAGEMENTUNIT_INFO_EMERGENCY };
            // Passes two key header texts and five item header texts, which the grid repeats for
            // both sides.
            this.gridGuardStation.SetHeaders(2, 5, keyHeaders, itemHeaders);
            base.ProgCount += 20;
            this.gridGuardStation.SetRowHeight();
            this.gridGuardStation.Rows[1].StyleNew.WordWrap = true;
            base.ProgCount += 10;
            this.gridGuardStation.Cols[2].Width = COL_KEY_WIDHT;
            this.gridGuardStation.Cols[3].Width = COL_KEY_WIDHT;
            this.gridGuardStation.Cols[6].Width = COL_CHECK_WIDHT;
            this.gridGuardStation.Cols[7].Width = COL_CHECK_WIDHT;
            this.gridGuardStation.Cols[8].Width = COL_CHECK_WIDHT;
            this.gridGuardStation.Cols[11].Width = COL_KEY_WIDHT;
            this.gridGuardStation.Cols[12].Width = COL_KEY_WIDHT;
            this.gridGuardStation.Cols[15].Width = COL_CHECK_WIDHT;
            this.gridGuardStation.Cols[0x10].Width = COL_CHECK_WIDHT;
            this.gridGuardStation.Cols[0x11].Width = COL_CHECK_WIDHT;
            this.gridGuardStation.Cols[4].StyleNew.WordWrap = true;
            this.gridGuardStation.Cols[5].StyleNew.WordWrap = true;
            this.gridGuardStation.Cols[13].StyleNew.WordWrap = true;
            this.gridGuardStation.Cols[14].StyleNew.WordWrap = true;
            this.gridGuardStation.Cols[2].DataType = typeof(string);
            this.gridGuardStation.Cols[3].DataType = typeof(string);
            this.gridGuardStation.Cols[4].DataType = typeof(string);
            this.gridGuardStation.Cols[5].DataType = typeof(string);
            this.gridGuardStation.Cols[11].DataType = typeof(string);
            this.gridGuardStation.Cols[12].DataType = typeof(string);
            this.gridGuardStation.Cols[13].DataType = typeof(string);
            this.gridGuardStation.Cols[14].DataType = typeof(string);
            this.gridGuardStation.Cols[2].TextAlign = TextAlignEnum.RightCenter;
            this.gridGuardStation.Cols[3].TextAlign = TextAlignEnum.RightCenter;
            this.gridGuardStation.Cols[4].TextAlign = TextAlignEnum.LeftCenter;
            this.gridGuardStation.Cols[5].TextAlign = TextAlignEnum.LeftCenter;
            this.gridGuardStation.Cols[11].TextAlign = TextAlignEnum.RightCenter;
            this.gridGuardStation.Cols[12].TextAlign = TextAlignEnum.RightCenter;
            this.gridGuardStation.Cols[13].TextAlign = TextAlignEnum.LeftCenter;
            this.gridGuardStation.Cols[14].TextAlign = TextAlignEnum.LeftCenter;
            this.gridGuardStation.Cols[2].Name = COL_NAME_NUMERIC;
            this.gridGuardStation.Cols[3].Name = COL_NAME_NUMERIC;
            this.gridGuardStation.Cols[4].Name = COL_NAME_NO;
            this.gridGuardStation.Cols[5].Name = COL_NAME_NAME;
            this.gridGuardStation.Cols[11].Name = COL_NAME_NUMERIC;
            this.gridGuardStation.Cols[12].Name = COL_NAME_NUMERIC;
            this.gridGuardStation.Cols[13].Name = COL_NAME_NO;
            this.gridGuardStation.Cols[14].Name = COL_NAME_NAME;
            // Column 1 numbers the data rows from 1, so grid row 2 shows 1.
            int rowNo = 1;
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                this.gridGuardStation.SetData(i, 1, rowNo);
                rowNo++;
            }
            if (this.gridGuardStation.Rows.Count > 2)
            {
                CellRange range = this.gridGuardStation.GetCellRange(2, 1, this.gridGuardStation.Rows.Count - 1, 1);
                range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            }
            base.ProgCount += 10;
            // Writes the undo text into column 0 and the copy arrows into columns 9 and 10 of
            // every data row. gridGuardStation_Click acts on those cells by their column index.
            for (int j = 2; j < this.gridGuardStation.Rows.Count; j++)
            {
                this.gridGuardStation.SetData(j, 0, GTI.LangFile.BTN_UNDO);
                this.gridGuardStation.SetData(j, 9, CM00_SettingWindowBase.COPY_LEFT);
                this.gridGuardStation.SetData(j, 10, CM00_SettingWindowBase.COPY_RIGHT);
            }
            base.ProgCount += 10;
            // 0x41 is 65 pixels for the undo column and 0x37 is 55 for each copy column.
            this.gridGuardStation.Cols[0].Width = 0x41;
            this.gridGuardStation.Cols[9].Width = 0x37;
            this.gridGuardStation.Cols[10].Width = 0x37;
            // Recreated on every load, so any pending undo marks are discarded when the page is
            // rebuilt.
            this.m_IsUndo = new bool[this.m_GuardData.Count];
            for (int k = 2; k < this.gridGuardStation.Rows.Count; k++)
            {
                this.m_IsUndo[k - 2] = false;
                this.gridGuardStation.SetUndoButtonStyle(false, k, 0);
            }
            base.ProgCount += 10;
            // The call, forwarding and emergency columns on both sides are typed bool so they show
            // as centred checkboxes.
            for (int m = 6; m <= 8; m++)
            {
                this.gridGuardStation.Cols[m].DataType = typeof(bool);
                this.gridGuardStation.Cols[m].ImageAlign = ImageAlignEnum.CenterCenter;
            }
            for (int n = 15; n <= 0x11; n++)
            {
                this.gridGuardStation.Cols[n].DataType = typeof(bool);
                this.gridGuardStation.Cols[n].ImageAlign = ImageAlignEnum.CenterCenter;
            }
            // If either unit key contains LBL_MCX, all six checkbox columns are shown, but each
            // side's columns are editable only when that side's own key contains it. The header
            // row grows to 75 pixels and the No and name columns shrink from 120 to 100 to make
            // room. Otherwise the checkbox columns are hidden.
            if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) || CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                bool target1Mcx = CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX);
                bool target2Mcx = CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX);
                this.gridGuardStation.Cols[6].Visible = true;
                this.gridGuardStation.Cols[7].Visible = true;
                this.gridGuardStation.Cols[8].Visible = true;
                this.gridGuardStation.Cols[6].AllowEditing = target1Mcx;
                this.gridGuardStation.Cols[7].AllowEditing = target1Mcx;
                this.gridGuardStation.Cols[8].AllowEditing = target1Mcx;
                this.gridGuardStation.Cols[15].Visible = true;
                this.gridGuardStation.Cols[0x10].Visible = true;
                this.gridGuardStation.Cols[0x11].Visible = true;
                this.gridGuardStation.Cols[15].AllowEditing = target2Mcx;
                this.gridGuardStation.Cols[0x10].AllowEditing = target2Mcx;
                this.gridGuardStation.Cols[0x11].AllowEditing = target2Mcx;
                this.gridGuardStation.Rows[1].Height = 0x4b;
                this.gridGuardStation.Cols[4].Width = COL_NO_WIDHT_MINI;
                this.gridGuardStation.Cols[5].Width = COL_NAME_WIDHT_MINI;
                this.gridGuardStation.Cols[13].Width = COL_NO_WIDHT_MINI;
                this.gridGuardStation.Cols[14].Width = COL_NAME_WIDHT_MINI;
            }
            else
            {
                this.gridGuardStation.Cols[6].Visible = false;
                this.gridGuardStation.Cols[7].Visible = false;
                this.gridGuardStation.Cols[8].Visible = false;
                this.gridGuardStation.Cols[15].Visible = false;
                this.gridGuardStation.Cols[0x10].Visible = false;
                this.gridGuardStation.Cols[0x11].Visible = false;
                this.gridGuardStation.Rows[1].Height = 40;
                this.gridGuardStation.Cols[4].Width = COL_WIDHT;
                this.gridGuardStation.Cols[5].Width = COL_WIDHT;
                this.gridGuardStation.Cols[13].Width = COL_WIDHT;
                this.gridGuardStation.Cols[14].Width = COL_WIDHT;
            }
            // The grid width is the sum of the visible column widths plus 20.
            int width = 0;
            for (int x = 0; x < this.gridGuardStation.Cols.Count; x++)
            {
                if (this.gridGuardStation.Cols[x].Visible)
                {
                    width += this.gridGuardStation.Cols[x].Width;
                }
            }
            this.gridGuardStation.Width = width + 20;
            // Six header cells mirror gridGuardStation. Cell 0 covers columns 0–1, cell 1 covers
            // 2–4, cell 2 covers 5 (plus 6–8 when visible), cell 3 covers the copy columns 9–10,
            // cell 4 covers 11–13 and cell 5 covers 14 (plus 15–17).
            this.gridSelfId.Cols.Count = 6;
            this.gridSelfId.AllowMergingFixed = AllowMergingEnum.Custom;
            this.gridSelfId.AllowDragging = AllowDraggingEnum.None;
            this.gridSelfId.Cols[0].Width = this.gridGuardStation.Cols[0].Width + this.gridGuardStation.Cols[1].Width;
            this.gridSelfId.Cols[3].Width = this.gridGuardStation.Cols[9].Width + this.gridGuardStation.Cols[10].Width;
            this.gridSelfId.Cols[1].Width = this.gridGuardStation.Cols[2].Width + this.gridGuardStation.Cols[3].Width + this.gridGuardStation.Cols[4].Width;
            this.gridSelfId.Cols[4].Width = this.gridGuardStation.Cols[11].Width + this.gridGuardStation.Cols[12].Width + this.gridGuardStation.Cols[13].Width;
            if (this.gridGuardStation.Cols[6].Visible)
            {
                this.gridSelfId.Cols[2].Width = this.gridGuardStation.Cols[5].Width + this.gridGuardStation.Cols[6].Width + this.gridGuardStation.Cols[7].Width + this.gridGuardStation.Cols[8].Width;
                this.gridSelfId.Cols[5].Width = this.gridGuardStation.Cols[14].Width + this.gridGuardStation.Cols[15].Width + this.gridGuardStation.Cols[0x10].Width + this.gridGuardStation.Cols[0x11].Width;
            }
            else
            {
                this.gridSelfId.Cols[2].Width = this.gridGuardStation.Cols[5].Width;
                this.gridSelfId.Cols[5].Width = this.gridGuardStation.Cols[14].Width;
            }
            width = 0;
            for (int y = 0; y < this.gridSelfId.Cols.Count; y++)
            {
                width += this.gridSelfId.Cols[y].Width;
            }
            this.gridSelfId.Width = width + 2;
            // Cells 1 and 4 hold the label, and cells 2 and 5 hold each target's SelfMcxId.
            this.gridSelfId.SetData(0, 1, GTI.LangFile.LBL_SELF_MCX_ID);
            this.gridSelfId.SetData(0, 2, CM.Target1.CompareData.SelfMcxId);
            CellRange selfRange = this.gridSelfId.GetCellRange(0, 2);
            selfRange.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            this.gridSelfId.SetData(0, 4, GTI.LangFile.LBL_SELF_MCX_ID);
            this.gridSelfId.SetData(0, 5, CM.Target2.CompareData.SelfMcxId);
            selfRange = this.gridSelfId.GetCellRange(0, 5);
            selfRange.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            this.gridSelfId.Rows[0].StyleFixedNew.Border.Style = BorderStyleEnum.Flat;
        }

        /// <summary>
        /// After a Yes in the confirmation, copies every data row from right to left with the same
        /// per-row rule as the column 9 button.
        /// </summary>
        private void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) == DialogResult.Yes)
            {
                for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
                {
                    this.CopyToLeft(i);
                }
            }
        }

        /// <summary>
        /// Mirror of AllCopyToLeft_ClickEvent, copying each row from left to right.
        /// </summary>
        private void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) == DialogResult.Yes)
            {
                for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
                {
                    this.CopyToRight(i);
                }
            }
        }

        /// <summary>
        /// Writes data only if validation passes. The reload that follows rebuilds the row pairing
        /// from the lists SetUnitData has just stored.
        /// </summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            if (this.DataValidated())
            {
                this.SetUnitData();
                this.UpDataGridAndProgress();
            }
        }

        /// <summary>
        /// Limits each side to 128 (0x80) entries, counted as the rows whose No cell is filled;
        /// that is the same rule CreateGuardStationInfoFromGrid uses. When a side is over the
        /// limit, its filled rows are recoloured in grid order: the first 128 get STYLE_SAME and
        /// the rest STYLE_ERR. For example, 130 filled rows on the left turn the 129th and 130th
        /// red across columns 2–8.
        /// </summary>
        private bool CheckCount()
        {
            bool flag = false;
            if (this.CreateGuardStationInfoFromGrid(2).Length > 0x80)
            {
                flag = true;
                int num = 0;
                for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 4))))
                    {
                        num++;
                        CellRange range = this.gridGuardStation.GetCellRange(i, 2, i, 8);
                        if (num > 0x80)
                        {
                            range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                        }
                        else
                        {
                            range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_SAME];
                        }
                    }
                }
            }
            if (this.CreateGuardStationInfoFromGrid(11).Length > 0x80)
            {
                flag = true;
                int num3 = 0;
                for (int j = 2; j < this.gridGuardStation.Rows.Count; j++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(j, 13))))
                    {
                        num3++;
                        CellRange range2 = this.gridGuardStation.GetCellRange(j, 11, j, 0x11);
                        if (num3 > 0x80)
                        {
                            range2.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                        }
                        else
                        {
                            range2.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_SAME];
                        }
                    }
                }
            }
            if (flag)
            {
                W09_Error.Show(GTI.LangFile.ERR_COMPARE_MERGE_OVERFLOW);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Recolours a whole row. CheckEmpty with style true paints an all-empty side as
        /// STYLE_EMPTY. When both sides have data, each field at column i is compared as text with
        /// column i+9: columns 2–5 get DIFF or SAME, and checkbox columns 6–8 go through
        /// SetCheckBoxBackColor. When only one side has data, that side's cells get SAME.
        /// </summary>
        private void CheckDiffRow(int row)
        {
            int startCol = 2;
            int num2 = 11;
            bool style = this.CheckEmpty(row, startCol, true);
            bool flag2 = this.CheckEmpty(row, num2, true);
            // The loop runs i from 2 to 8 and pairs each left column with i+9, so i<6 picks the
            // text and ID columns and i>=6 the checkboxes.
            for (int i = 2; i <= 8; i++)
            {
                CellRange range = this.gridGuardStation.GetCellRange(row, i);
                CellRange range2 = this.gridGuardStation.GetCellRange(row, i + 9);
                if (!style && !flag2)
                {
                    if (!CM_Common.GetStringValue(this.gridGuardStation.GetData(row, i)).Equals(CM_Common.GetStringValue(this.gridGuardStation.GetData(row, i + 9))))
                    {
                        if (i < 6)
                        {
                            range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_DIFF];
                            range2.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_DIFF];
                        }
                        else
                        {
                            this.SetCheckBoxBackColor(CM00_SettingWindowBase.STYLE_DIFF, row, i);
                            this.SetCheckBoxBackColor(CM00_SettingWindowBase.STYLE_DIFF, row, i + 9);
                        }
                    }
                    else if (i < 6)
                    {
                        range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_SAME];
                        range2.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    }
                    else
                    {
                        this.SetCheckBoxBackColor(CM00_SettingWindowBase.STYLE_SAME, row, i);
                        this.SetCheckBoxBackColor(CM00_SettingWindowBase.STYLE_SAME, row, i + 9);
                    }
                }
                else if (style && !flag2)
                {
                    if (i < 6)
                    {
                        range2.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    }
                    else
                    {
                        this.SetCheckBoxBackColor(CM00_SettingWindowBase.STYLE_SAME, row, i + 9);
                    }
                }
                else if (!style && flag2)
                {
                    if (i < 6)
                    {
                        range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    }
                    else
                    {
                        this.SetCheckBoxBackColor(CM00_SettingWindowBase.STYLE_SAME, row, i);
                    }
                }
            }
        }

        /// <summary>
        /// Called after loads, successful duplicate checks and at the start of validation, so all
        /// colouring is worked out again from the current cell values.
        /// </summary>
        private void CheckAllDiff()
        {
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                this.CheckDiffRow(i);
            }
        }

        /// <summary>
        /// Recolours one row after an edit in column col. The side containing col is the own side,
        /// and its first column, the other side's first column and its own checkbox range are
        /// chosen from col&lt;9. The seven fields are compared at matching offsets. When isOnly is
        /// false the counterpart cell is recoloured too, but only if it already has a style that is
        /// not STYLE_ERR, so error marks on the other side survive an edit.
        /// </summary>
        private void CheckDiffRow(int row, int col, bool isOnly)
        {
            int startCol;
            int num2;
            int num3;
            int num4;
            bool flag2;
            bool flag3;
            CellRange range;
            string str = string.Empty;
            // Left side: the own fields are 2–8, the counterpart starts at 11 and the checkboxes
            // are 6–8. Right side: the own fields are 11–17, the counterpart starts at 2 and the
            // checkboxes are 15–17.
            if (col < 9)
            {
                startCol = 2;
                num2 = 11;
                num3 = 6;
                num4 = 8;
            }
            else
            {
                startCol = 11;
                num2 = 2;
                num3 = 15;
                num4 = 0x11;
            }
            flag2 = this.CheckEmpty(row, startCol, true);
            flag3 = this.CheckEmpty(row, num2, true);
            for (int i = 0; i < 7; i++)
            {
                CellRange range2 = this.gridGuardStation.GetCellRange(row, startCol + i);
                range = this.gridGuardStation.GetCellRange(row, num2 + i);
                // Both sides hold data: every field pair gets DIFF or SAME by string comparison.
                if (!(flag2 || flag3))
                {
                    if (!CM_Common.GetStringValue(this.gridGuardStation.GetData(row, startCol + i)).Equals(CM_Common.GetStringValue(this.gridGuardStation.GetData(row, num2 + i))))
                    {
                        str = CM00_SettingWindowBase.STYLE_DIFF;
                    }
                    else
                    {
                        str = CM00_SettingWindowBase.STYLE_SAME;
                    }
                    if ((startCol + i) >= num3 && (startCol + i) <= num4)
                    {
                        this.SetCheckBoxBackColor(str, row, startCol + i);
                        if (!isOnly && ((range.Style != null) && !range.Style.Name.Equals(this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR].Name)))
                        {
                            this.SetCheckBoxBackColor(str, row, num2 + i);
                        }
                        continue;
                    }
                    range2.Style = this.gridGuardStation.Styles[str];
                    if (!isOnly && ((range.Style != null) && !range.Style.Name.Equals(this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR].Name)))
                    {
                        range.Style = this.gridGuardStation.Styles[str];
                    }
                    continue;
                }
                // The edited side is empty (CheckEmpty has just painted it STYLE_EMPTY), so only
                // the other side's cells are restyled.
                if (flag2 && !flag3)
                {
                    if (isOnly || ((range.Style == null) || range.Style.Name.Equals(this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR].Name)))
                    {
                        continue;
                    }
                    if ((startCol + i) >= num3 && (startCol + i) <= num4)
                    {
                        this.SetCheckBoxBackColor(str, row, num2 + i);
                        continue;
                    }
                    range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    continue;
                }
                // The other side is empty, so only the edited side's cells are restyled.
                if (!flag2 && flag3)
                {
                    if ((startCol + i) >= num3 && (startCol + i) <= num4)
                    {
                        this.SetCheckBoxBackColor(str, row, startCol + i);
                    }
                    else
                    {
                        range2.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    }
                }
            }
        }

        /// <summary>
        /// Moving focus to the zero-size label takes it off the grid and the button when the
        /// background is clicked.
        /// </summary>
        private void CM12_GuardStationInfo_Click(object sender, EventArgs e)
        {
            base.ActiveControl = this.lbl_Dummy;
        }

        /// <summary>
        /// The all-copy buttons belong to a child control, so their handlers are attached here
        /// rather than in InitializeComponent.
        /// </summary>
        private void CM12_GuardStationInfo_Load(object sender, EventArgs e)
        {
            this.gtcmAllCopy.BtnCopyToLeft.Click += new EventHandler(this.AllCopyToLeft_ClickEvent);
            this.gtcmAllCopy.BtnCopyToRight.Click += new EventHandler(this.AllCopyToRight_ClickEvent);
        }

        /// <summary>
        /// Each time the page becomes visible, it is fully rebuilt from the targets' stored data,
        /// so grid edits not yet written by SetUnitData are replaced. The all-copy control is
        /// placed relative to the grid, taking the current horizontal scroll into account.
        /// </summary>
        private void CM12_GuardStationInfo_VisibleChanged(object sender, EventArgs e)
        {
            if (base.Visible)
            {
                this.SetLanguage();
                this.UpDataGridAndProgress();
                this.gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(this.gridGuardStation, this.gtcmAllCopy, base.AutoScrollPosition.X);
                base.ActiveControl = this.btnFix;
            }
        }

        /// <summary>
        /// Returns true only if all seven cells from startCol to startCol+6 are empty, and stops at
        /// the first non-empty one. When style is true and the block is empty, it paints the whole
        /// block STYLE_EMPTY. The validation checks pass false so they can test rows without
        /// changing colours.
        /// </summary>
        private bool CheckEmpty(int row, int startCol, bool style)
        {
            bool flag = false;
            string stringValue = string.Empty;
            for (int i = startCol; i <= (startCol + 6); i++)
            {
                stringValue = CM_Common.GetStringValue(this.gridGuardStation.GetData(row, i));
                if (!string.IsNullOrEmpty(stringValue))
                {
                    break;
                }
                if (i == (startCol + 6))
                {
                    flag = true;
                    if (style)
                    {
                        CellRange range = this.gridGuardStation.GetCellRange(row, startCol, row, startCol + 6);
                        range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_EMPTY];
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// True when no row carries an edit mark. SetUnitData and CheckRangeGurdStationId skip
        /// their work in that case.
        /// </summary>
        public override bool CheckFixed()
        {
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                if (this.m_IsUndo[i - 2])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// On each side, a row with any content must have a guard ID (column 3 or 12). Every
        /// missing cell is painted STYLE_ERR before the single error message is shown.
        /// </summary>
        private bool CheckInsGuardStationId()
        {
            bool flag = false;
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                CellRange range;
                if (!(this.CheckEmpty(i, 2, false) || !string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 3)))))
                {
                    flag = true;
                    range = this.gridGuardStation.GetCellRange(i, 3);
                    range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
                if (!(this.CheckEmpty(i, 11, false) || !string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 12)))))
                {
                    flag = true;
                    range = this.gridGuardStation.GetCellRange(i, 12);
                    range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }
            if (flag)
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_GURADSTATIONID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as CheckInsGuardStationId, applied to the No columns 4 and 13.
        /// </summary>
        private bool CheckInstNumber()
        {
            bool flag = false;
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                CellRange range;
                if (!(this.CheckEmpty(i, 2, false) || !string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 4)))))
                {
                    flag = true;
                    range = this.gridGuardStation.GetCellRange(i, 4);
                    range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
                if (!(this.CheckEmpty(i, 11, false) || !string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 13)))))
                {
                    flag = true;
                    range = this.gridGuardStation.GetCellRange(i, 13);
                    range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }
            if (flag)
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_GURADSTATIONNO);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both sides are checked before the result is tested, so missing cells are marked on both
        /// sides even when the left side already fails.
        /// </summary>
        private bool CheckInstBuildId()
        {
            bool flag2 = this.CheckInstBuildIdTarget(2);
            bool flag3 = this.CheckInstBuildIdTarget(11);
            if (!(flag2 && flag3))
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_BUILDINGID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds rows on one side (col 2 or 11) that have content but no building ID. If that
        /// side's TargetType is 0 and the site system is not MULTIPUL, the blank is filled with the
        /// target's SelfMcxId when that value is above 0. For example, SelfMcxId 5 writes 5 into
        /// each blank building cell. Otherwise each blank is marked STYLE_ERR and the method
        /// returns false.
        /// </summary>
        private bool CheckInstBuildIdTarget(int col)
        {
            bool flag = true;
            int num = 0;
            if (col == 2)
            {
                if ((CM.Target1.TargetType == 0) && (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL))
                {
                    num = CM.Target1.CompareData.SelfMcxId;
                }
            }
            else if ((col == 11) && (CM.Target2.TargetType == 0))
            {
                if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
                {
                    num = CM.Target2.CompareData.SelfMcxId;
                }
            }
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                if (!this.CheckEmpty(i, col, false) && string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, col))))
                {
                    if (num > 0)
                    {
                        this.gridGuardStation.SetData(i, col, num);
                    }
                    else
                    {
                        CellRange range = this.gridGuardStation.GetCellRange(i, col);
                        range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                        flag = false;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Limits how many entries per side may share a building ID. The limit is 4, or 3 when the
        /// target's TargetType is 0 and the site is MULTIPUL or IsUseMcx is true. The sorted array
        /// from CreateGuardStationInfoFromGrid keeps equal building IDs together, so run lengths
        /// give the counts. For example, with limit 3, building IDs [1,1,1,1,2] give a run of 4, so
        /// every row with building 1 is painted red. This method shows no message itself.
        /// </summary>
        private bool CheckOverlapBuildId()
        {
            bool flag = false;
            List<int> list = new List<int>();
            GuardStationInfo[] infoArray = this.CreateGuardStationInfoFromGrid(2);
            int num = 4;
            if ((CM.Target1.TargetType == 0) && ((GTI.SiteConfig.SiteSystem == GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL) || GTI.SiteConfig.IsUseMcx()))
            {
                num = 3;
            }
            // A side with no more entries than the limit cannot exceed it for any single building,
            // so the scan is skipped.
            if (infoArray.Length > num)
            {
                int index = 0;
                while (index < infoArray.Length)
                {
                    int num3 = 1;
                    int num4 = index + 1;
                    while (num4 < infoArray.Length)
                    {
                        if (infoArray[index].BulidingID != infoArray[num4].BulidingID)
                        {
                            break;
                        }
                        num3++;
                        num4++;
                    }
                    if (num3 > num)
                    {
                        flag = true;
                        list.Add(infoArray[index].BulidingID);
                    }
                    index = num4;
                }
            }
            // An empty building cell is read as 0, matching how CreateGuardStationInfoFromGrid
            // stores it, so a flagged building 0 also highlights blank cells.
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                int num5 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 2))) ? 0 : CM_Common.GetIntValue(this.gridGuardStation.GetData(i, 2));
                CellRange range = this.gridGuardStation.GetCellRange(i, 2);
                if (list.Contains(num5))
                {
                    range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }
            List<int> list2 = new List<int>();
            GuardStationInfo[] infoArray2 = this.CreateGuardStationInfoFromGrid(11);
            int num6 = 4;
            if ((CM.Target2.TargetType == 0) && ((GTI.SiteConfig.SiteSystem == GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL) || GTI.SiteConfig.IsUseMcx()))
            {
                num6 = 3;
            }
            if (infoArray2.Length > num6)
            {
                int index = 0;
                while (index < infoArray2.Length)
                {
                    int num8 = 1;
                    int num9 = index + 1;
                    while (num9 < infoArray2.Length)
                    {
                        if (infoArray2[index].BulidingID != infoArray2[num9].BulidingID)
                        {
                            break;
                        }
                        num8++;
                        num9++;
                    }
                    if (num8 > num6)
                    {
                        flag = true;
                        list2.Add(infoArray2[index].BulidingID);
                    }
                    index = num9;
                }
            }
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                int num10 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 11))) ? 0 : CM_Common.GetIntValue(this.gridGuardStation.GetData(i, 11));
                CellRange range2 = this.gridGuardStation.GetCellRange(i, 11);
                if (list2.Contains(num10))
                {
                    range2.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }
            if (flag)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Building ID plus guard ID must be unique per side among non-empty rows. Each row is
        /// compared pairwise with every later one. Rows already recorded are skipped as a starting
        /// row, so three equal rows are all caught from the first one. Offending key cells are
        /// painted red and one message is shown. On success the whole grid is recoloured from its
        /// values.
        /// </summary>
        private bool CheckOverlapGuardStationId()
        {
            bool flag = false;
            List<int> list = new List<int>();
            List<int> list2 = new List<int>();
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                if (!(this.CheckEmpty(i, 2, false) || list.Contains(i)))
                {
                    int num2 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 2))) ? 0 : CM_Common.GetIntValue(this.gridGuardStation.GetData(i, 2));
                    int num3 = CM_Common.GetIntValue(this.gridGuardStation.GetData(i, 3));
                    for (int j = i + 1; j < this.gridGuardStation.Rows.Count; j++)
                    {
                        if (!(this.CheckEmpty(j, 2, false) || list.Contains(j)))
                        {
                            int num5 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(j, 2))) ? 0 : CM_Common.GetIntValue(this.gridGuardStation.GetData(j, 2));
                            int num6 = CM_Common.GetIntValue(this.gridGuardStation.GetData(j, 3));
                            if ((num2 == num5) && (num3 == num6))
                            {
                                flag = true;
                                list.Add(i);
                                list.Add(j);
                            }
                        }
                    }
                }
            }
            for (int k = 2; k < this.gridGuardStation.Rows.Count; k++)
            {
                if (!(this.CheckEmpty(k, 11, false) || list2.Contains(k)))
                {
                    int num8 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(k, 11))) ? 0 : CM_Common.GetIntValue(this.gridGuardStation.GetData(k, 11));
                    int num9 = CM_Common.GetIntValue(this.gridGuardStation.GetData(k, 12));
                    for (int m = k + 1; m < this.gridGuardStation.Rows.Count; m++)
                    {
                        if (!(this.CheckEmpty(m, 11, false) || list2.Contains(m)))
                        {
                            int num11 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(m, 11))) ? 0 : CM_Common.GetIntValue(this.gridGuardStation.GetData(m, 11));
                            int num12 = CM_Common.GetIntValue(this.gridGuardStation.GetData(m, 12));
                            if ((num8 == num11) && (num9 == num12))
                            {
                                flag = true;
                                list2.Add(k);
                                list2.Add(m);
                            }
                        }
                    }
                }
            }
            if (flag)
            {
                for (int n = 2; n < this.gridGuardStation.Rows.Count; n++)
                {
                    CellRange range;
                    if (list.Contains(n))
                    {
                        range = this.gridGuardStation.GetCellRange(n, 2, n, 3);
                        range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }
                    if (list2.Contains(n))
                    {
                        range = this.gridGuardStation.GetCellRange(n, 11, n, 12);
                        range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }
                }
                W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_UNIQUE_ID);
                return false;
            }
            this.CheckAllDiff();
            return true;
        }

        /// <summary>
        /// Call flags use columns 6 and 15.
        /// </summary>
        private bool CheckOverlapIsCall()
        {
            if (this.CheckOverlapIsChecked(6, 15))
            {
                return true;
            }
            W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_CALL);
            return false;
        }

        /// <summary>
        /// Counts the rows whose checkbox cell in col1 or col2 holds a value that converts to 1. If
        /// more than four are checked in one column, every checked cell there is painted STYLE_ERR.
        /// For example, five checked call boxes on the left all turn red. ParseBoolData throws for
        /// any value other than 0 or 1, so non-null cells must convert to one of those.
        /// </summary>
        private bool CheckOverlapIsChecked(int col1, int col2)
        {
            bool flag = false;
            List<int> list = new List<int>();
            List<int> list2 = new List<int>();
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                if (this.gridGuardStation.GetData(i, col1) != null)
                {
                    if (this.ParseBoolData(CM_Common.GetIntValue(this.gridGuardStation.GetData(i, col1))))
                    {
                        list.Add(i);
                    }
                }
                if (this.gridGuardStation.GetData(i, col2) != null)
                {
                    if (this.ParseBoolData(CM_Common.GetIntValue(this.gridGuardStation.GetData(i, col2))))
                    {
                        list2.Add(i);
                    }
                }
            }
            if (list.Count > 4)
            {
                flag = true;
                foreach (int num2 in list)
                {
                    CellRange range = this.gridGuardStation.GetCellRange(num2, col1);
                    range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }
            if (list2.Count > 4)
            {
                flag = true;
                foreach (int num3 in list2)
                {
                    CellRange range2 = this.gridGuardStation.GetCellRange(num3, col2);
                    range2.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }
            return !flag;
        }

        /// <summary>
        /// Emergency flags use columns 8 and 17 (0x11).
        /// </summary>
        private bool CheckOverlapIsEmergency()
        {
            if (this.CheckOverlapIsChecked(8, 0x11))
            {
                return true;
            }
            W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_EMERGENCY);
            return false;
        }

        /// <summary>
        /// Forwarding flags use columns 7 and 16 (0x10).
        /// </summary>
        private bool CheckOverlapIsForwarding()
        {
            if (this.CheckOverlapIsChecked(7, 0x10))
            {
                return true;
            }
            W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_CALL_FORWARDING);
            return false;
        }

        /// <summary>
        /// No values must be unique per side. They are compared with string Equals, so case and
        /// spacing matter, and empty No cells are ignored. Both rows of each duplicate pair are
        /// painted STYLE_ERR before one message is shown.
        /// </summary>
        private bool CheckOverlapNumber()
        {
            bool flag = false;
            List<int> list = new List<int>();
            List<int> list2 = new List<int>();
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                if (!(string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 4))) || list.Contains(i)))
                {
                    for (int j = i + 1; j < this.gridGuardStation.Rows.Count; j++)
                    {
                        if (!((string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(j, 4))) || list.Contains(j)) || !CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 4)).Equals(CM_Common.GetStringValue(this.gridGuardStation.GetData(j, 4)))))
                        {
                            list.Add(i);
                            list.Add(j);
                            flag = true;
                        }
                    }
                }
            }
            for (int k = 2; k < this.gridGuardStation.Rows.Count; k++)
            {
                if (!(string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(k, 13))) || list2.Contains(k)))
                {
                    for (int m = k + 1; m < this.gridGuardStation.Rows.Count; m++)
                    {
                        if (!((string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(m, 13))) || list2.Contains(m)) || !CM_Common.GetStringValue(this.gridGuardStation.GetData(k, 13)).Equals(CM_Common.GetStringValue(this.gridGuardStation.GetData(m, 13)))))
                        {
                            list2.Add(k);
                            list2.Add(m);
                            flag = true;
                        }
                    }
                }
            }
            if (flag)
            {
                for (int n = 2; n < this.gridGuardStation.Rows.Count; n++)
                {
                    CellRange range;
                    if (list.Contains(n))
                    {
                        range = this.gridGuardStation.GetCellRange(n, 4);
                        range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }
                    if (list2.Contains(n))
                    {
                        range = this.gridGuardStation.GetCellRange(n, 13);
                        range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }
                }
                W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_UNIQUE_NO);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies only when there are unsaved edits. For each side whose TargetType is 0, when
        /// IsUseMcx is true, a non-empty guard ID below 2 is painted red. For example, guard ID 1
        /// fails and 2 passes.
        /// </summary>
        private bool CheckRangeGurdStationId()
        {
            if (this.CheckFixed())
            {
                return true;
            }
            bool flag = true;
            bool flag2 = false;
            if (CM.Target1.TargetType == 0)
            {
                flag2 = GTI.SiteConfig.IsUseMcx();
            }
            bool flag3 = false;
            if (CM.Target2.TargetType == 0)
            {
                flag3 = GTI.SiteConfig.IsUseMcx();
            }
            if (flag2)
            {
                for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
                {
                    if (!(string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, 3))) || (CM_Common.GetIntValue(this.gridGuardStation.GetData(i, 3)) >= 2)))
                    {
                        CellRange range = this.gridGuardStation.GetCellRange(i, 3);
                        range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                        flag = false;
                    }
                }
            }
            if (flag3)
            {
                for (int j = 2; j < this.gridGuardStation.Rows.Count; j++)
                {
                    if (!(string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(j, 12))) || (CM_Common.GetIntValue(this.gridGuardStation.GetData(j, 12)) >= 2)))
                    {
                        CellRange range2 = this.gridGuardStation.GetCellRange(j, 12);
                        range2.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_ERR];
                        flag = false;
                    }
                }
            }
            if (!flag)
            {
                W09_Error.Show(GTI.LangFile.ERR_GUARD_ID_RANGE);
                return false;
            }
            return flag;
        }

        /// <summary>
        /// Copies building ID, guard ID, No and name from right to left. The checkbox flags are
        /// copied only when both unit keys equal LBL_MCX exactly; this test uses Equals, so a key
        /// that only contains LBL_MCX leaves the flags alone.
        /// </summary>
        private void CopyToLeft(int row)
        {
            this.gridGuardStation[row, 2] = this.gridGuardStation[row, 11];
            this.gridGuardStation[row, 3] = this.gridGuardStation[row, 12];
            this.gridGuardStation[row, 4] = this.gridGuardStation[row, 13];
            this.gridGuardStation[row, 5] = this.gridGuardStation[row, 14];
            if (CM.Target1.UnitKey.Equals(GTI.LangFile.LBL_MCX) && CM.Target2.UnitKey.Equals(GTI.LangFile.LBL_MCX))
            {
                this.gridGuardStation[row, 6] = this.gridGuardStation[row, 15];
                this.gridGuardStation[row, 7] = this.gridGuardStation[row, 0x10];
                this.gridGuardStation[row, 8] = this.gridGuardStation[row, 0x11];
            }
        }

        /// <summary>
        /// Mirror of CopyToLeft, copying from left to right under the same flag rule.
        /// </summary>
        private void CopyToRight(int row)
        {
            this.gridGuardStation[row, 11] = this.gridGuardStation[row, 2];
            this.gridGuardStation[row, 12] = this.gridGuardStation[row, 3];
            this.gridGuardStation[row, 13] = this.gridGuardStation[row, 4];
            this.gridGuardStation[row, 14] = this.gridGuardStation[row, 5];
            if (CM.Target1.UnitKey.Equals(GTI.LangFile.LBL_MCX) && CM.Target2.UnitKey.Equals(GTI.LangFile.LBL_MCX))
            {
                this.gridGuardStation[row, 15] = this.gridGuardStation[row, 6];
                this.gridGuardStation[row, 0x10] = this.gridGuardStation[row, 7];
                this.gridGuardStation[row, 0x11] = this.gridGuardStation[row, 8];
            }
        }

        /// <summary>
        /// Returning the current scroll position stops the scrollable page from jumping to a child
        /// control when it gains focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return base.AutoScrollPosition;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Picks the character filter used by gridUserCode_KeyPressEdit: numeric for the ID
        /// columns, RoomNo for No and RoomName for name. Any other column falls back to Ascii.
        /// </summary>
        private GTSystemSettingTool.GUIControls.eInputType GetCellInputType(int col)
        {
            GTSystemSettingTool.GUIControls.eInputType inputType = GTSystemSettingTool.GUIControls.eInputType.Ascii;
            switch (col)
            {
                case 2:
                case 3:
                case 11:
                case 12:
                    return GTSystemSettingTool.GUIControls.eInputType.Numeric;

                case 4:
                case 13:
                    return GTSystemSettingTool.GUIControls.eInputType.RoomNo;

                case 5:
                case 14:
                    return GTSystemSettingTool.GUIControls.eInputType.RoomName;
            }
            return inputType;
        }

        /// <summary>
        /// Byte limits for typing: 2 for building ID, 1 for guard ID, 6 for No and 32 for name. Any
        /// other column gets 0. For example, a two-digit building ID such as 40 can be typed and is
        /// then clamped to 32 by gridGuardStation_CellChanged.
        /// </summary>
        private int GetMaxByteLength(int col)
        {
            int num = 0;
            switch (col)
            {
                case 2:
                case 11:
                    return 2;

                case 3:
                case 12:
                    return 1;

                case 4:
                case 13:
                    return 6;

                case 5:
                case 14:
                    return 0x20;
            }
            return num;
        }

        /// <summary>
        /// Builds one side's list from the grid, where col is that side's first column (2 or 11).
        /// Only rows with a non-empty No (col+2) are included, so rows with other content but no No
        /// are left out. Empty building and guard IDs become 0, and flags are read as integers. The
        /// result is sorted by building ID, which CheckOverlapBuildId's run counting depends on.
        /// </summary>
        private GuardStationInfo[] CreateGuardStationInfoFromGrid(int col)
        {
            List<GuardStationInfo> list = new List<GuardStationInfo>();
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, col + 2))))
                {
                    int buildingId = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, col))) ? 0 : CM_Common.GetIntValue(this.gridGuardStation.GetData(i, col));
                    int guardStatioId = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(i, col + 1))) ? 0 : CM_Common.GetIntValue(this.gridGuardStation.GetData(i, col + 1));
                    string no = CM_Common.GetStringValue(this.gridGuardStation.GetData(i, col + 2));
                    string name = CM_Common.GetStringValue(this.gridGuardStation.GetData(i, col + 3));
                    int isCall = CM_Common.GetIntValue(this.gridGuardStation.GetData(i, col + 4));
                    int isForward = CM_Common.GetIntValue(this.gridGuardStation.GetData(i, col + 5));
                    int isEmergency = CM_Common.GetIntValue(this.gridGuardStation.GetData(i, col + 6));
                    list.Add(new GuardStationInfo(buildingId, guardStatioId, no, name, isCall, isForward, isEmergency));
                }
            }
            list.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));
            return list.ToArray();
        }

        /// <summary>
        /// Returns Single when every entry has value[0]'s building ID and Multiple at the first one
        /// that differs. value must have at least one element, since value[0] is read first.
        /// </summary>
        private CM_Common.eDataType GetDataType(GuardStationInfo[] value)
        {
            int buildingID = value[0].BulidingID;
            CM_Common.eDataType single = CM_Common.eDataType.Single;
            int index = 1;
            while (index < value.Length)
            {
                if (value[0].BulidingID != value[index].BulidingID)
                {
                    single = CM_Common.eDataType.Multiple;
                    break;
                }
                index++;
            }
            return single;
        }

        /// <summary>
        /// Cancels editing of a checkbox cell in a data row when IsEnabledForCheckBoxCell rejects
        /// it, so disabled flags cannot be toggled.
        /// </summary>
        private void gridGuardStation_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Row >= 2)
            {
                if (((e.Col >= 6) && (e.Col <= 8)) || ((e.Col >= 15) && (e.Col <= 0x11)))
                {
                    if (!this.IsEnabledForCheckBoxCell(e.Row, e.Col))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Ignored while IsDataLoad is set, so loads and undo restores do not count as edits. For
        /// building and guard ID cells, an out-of-range value is rewritten to the nearest bound and
        /// the method returns at once, skipping the rest of this call. For example, 40 becomes 32
        /// and 0 becomes 1.
        /// </summary>
        private void gridGuardStation_CellChanged(object sender, RowColEventArgs e)
        {
            if (!this.IsDataLoad)
            {
                if ((e.Col == 2) || (e.Col == 11))
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(e.Row, e.Col))))
                    {
                        int intValue = CM_Common.GetIntValue(this.gridGuardStation.GetData(e.Row, e.Col));
                        if (intValue < 1)
                        {
                            this.gridGuardStation.SetData(e.Row, e.Col, 1);
                            return;
                        }
                        if (intValue > 0x20)
                        {
                            this.gridGuardStation.SetData(e.Row, e.Col, 0x20);
                            return;
                        }
                    }
                    // Any building ID change clears that side's three flags, because whether they
                    // can be enabled depends on the building ID.
                    if (e.Col == 2)
                    {
                        this.gridGuardStation.SetData(e.Row, 6, false);
                        this.gridGuardStation.SetData(e.Row, 7, false);
                        this.gridGuardStation.SetData(e.Row, 8, false);
                    }
                    else
                    {
                        this.gridGuardStation.SetData(e.Row, 15, false);
                        this.gridGuardStation.SetData(e.Row, 0x10, false);
                        this.gridGuardStation.SetData(e.Row, 0x11, false);
                    }
                }
                if ((e.Col == 3) || (e.Col == 12))
                {
                    int num2 = 0;
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation.GetData(e.Row, e.Col))))
                    {
                        num2 = CM_Common.GetIntValue(this.gridGuardStation.GetData(e.Row, e.Col));
                        if (num2 < 1)
                        {
                            this.gridGuardStation.SetData(e.Row, e.Col, 1);
                            return;
                        }
                        if (num2 > 4)
                        {
                            this.gridGuardStation.SetData(e.Row, e.Col, 4);
                            return;
                        }
                    }
                    // An empty guard ID, or guard ID 1, clears that side's flags;
                    // IsEnabledForCheckBoxCell only allows them when the guard ID is above 1.
                    if (num2 <= 1)
                    {
                        if (e.Col == 3)
                        {
                            this.gridGuardStation.SetData(e.Row, 6, false);
                            this.gridGuardStation.SetData(e.Row, 7, false);
                            this.gridGuardStation.SetData(e.Row, 8, false);
                        }
                        else
                        {
                            this.gridGuardStation.SetData(e.Row, 15, false);
                            this.gridGuardStation.SetData(e.Row, 0x10, false);
                            this.gridGuardStation.SetData(e.Row, 0x11, false);
                        }
                    }
                }
                // The row is recoloured unless the changed cell is a checkbox and the unit keys do
                // not both contain LBL_MCX.
                int startCol = (e.Col < 9) ? 6 : 15;
                int num3 = (e.Col < 9) ? 8 : 0x11;
                if ((CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX)) || ((e.Col < startCol) || (e.Col > num3)))
                {
                    this.CheckDiffRow(e.Row, e.Col, false);
                }
                // Marks the row as undoable and flags the edited target as Editting, so the main
                // frame shows its change mark.
                this.m_IsUndo[e.Row - 2] = true;
                this.gridGuardStation.SetUndoButtonStyle(true, e.Row, 0);
                if (e.Row > 0)
                {
                    if ((e.Col >= 2) && (e.Col <= 8))
                    {
                        CM.Target1.CompareData.ChangeState = GTSystemSettingTool.Common.UnitData.eChangeState.Editting;
                        CM.MainFrm.SetTarget1ChangeMark();
                    }
                    else if ((e.Col >= 11) && (e.Col <= 0x11))
                    {
                        CM.Target2.CompareData.ChangeState = GTSystemSettingTool.Common.UnitData.eChangeState.Editting;
                        CM.MainFrm.SetTarget2ChangeMark();
                    }
                }
            }
        }

        /// <summary>
        /// Column 0 restores the row from m_GuardData, but only when the row is marked edited.
        /// IsDataLoad is raised around the restore so the cell-change handler skips its edit
        /// bookkeeping. Columns 9 and 10 copy the row left or right. Header rows, and clicks
        /// outside any row, fail the row &gt; 1 test.
        /// </summary>
        private void gridGuardStation_Click(object sender, EventArgs e)
        {
            int mouseCol = this.gridGuardStation.MouseCol;
            int mouseRow = this.gridGuardStation.MouseRow;
            if (((mouseCol == 0) && (mouseRow > 1)) && this.m_IsUndo[mouseRow - 2])
            {
                this.IsDataLoad = true;
                this.SetRowsData(mouseRow);
                this.CheckDiffRow(mouseRow);
                this.m_IsUndo[mouseRow - 2] = false;
                this.gridGuardStation.SetUndoButtonStyle(false, mouseRow, mouseCol);
                this.IsDataLoad = false;
            }
            if ((mouseCol == 9) && (mouseRow > 1))
            {
                this.CopyToLeft(mouseRow);
            }
            if ((mouseCol == 10) && (mouseRow > 1))
            {
                this.CopyToRight(mouseRow);
            }
        }

        /// <summary>
        /// Filters typed characters for the ID, No and name columns on both sides, using each
        /// column's input type and byte limit. Rejected keys are marked handled so they are not
        /// entered.
        /// </summary>
        private void gridUserCode_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            int colSel = this.gridGuardStation.ColSel;
            if (((colSel >= 2) && (colSel <= 5)) || ((colSel >= 11) && (colSel <= 14)))
            {
                if (!GTSystemSettingTool.GUIControls.CommonFunc.CheckInputChar(this.gridGuardStation, e.KeyChar, this.GetCellInputType(colSel), this.GetMaxByteLength(colSel)))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Designer layout. Rows.Fixed = 2 on gridGuardStation is why data rows start at index 2
        /// everywhere in this class.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CM12_GuardStationInfo));
            this.lbl_Dummy = new Label();
            this.btnFix = new Button();
            this.gridSelfId = new GTCMBaseGrid();
            this.gridGuardStation = new GTCMBaseGrid();
            this.gtcmAllCopy = new GTCMAllCopy();
            ((ISupportInitialize) this.gridSelfId).BeginInit();
            ((ISupportInitialize) this.gridGuardStation).BeginInit();
            base.SuspendLayout();
            this.lbl_Dummy.AutoSize = true;
            this.lbl_Dummy.Location = new Point(0x3ca, 0x35);
            this.lbl_Dummy.Name = "lbl_Dummy";
            this.lbl_Dummy.Size = new Size(0, 12);
            this.lbl_Dummy.TabIndex = 3;
            this.btnFix.Location = new Point(12, 570);
            this.btnFix.Margin = new Padding(3, 3, 3, 15);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new Size(120, 0x17);
            this.btnFix.TabIndex = 0;
            this.btnFix.Text = "確定する";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new EventHandler(this.btnFix_Click);
            this.gridSelfId.AllowDragging = AllowDraggingEnum.None;
            this.gridSelfId.AllowResizing = AllowResizingEnum.None;
            this.gridSelfId.AllowSorting = AllowSortingEnum.None;
            this.gridSelfId.AutoResize = true;
            this.gridSelfId.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridSelfId.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridSelfId.CompareColsCount = 0;
            this.gridSelfId.CompareKeyCount = 0;
            this.gridSelfId.GridType = GTCMBaseGrid.eGridType.Default;
            this.gridSelfId.KeyReadOnly = false;
            this.gridSelfId.Location = new Point(12, 0x2e);
            this.gridSelfId.Name = "gridSelfId";
            this.gridSelfId.Rows.Count = 1;
            this.gridSelfId.Rows.DefaultSize = 0x12;
            this.gridSelfId.Size = new Size(0x432, 20);
            this.gridSelfId.TabIndex = 5;
            this.gridGuardStation.AllowMerging = AllowMergingEnum.Custom;
            this.gridGuardStation.BackColor = SystemColors.Control;
            this.gridGuardStation.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridGuardStation.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridGuardStation.CompareColsCount = 0;
            this.gridGuardStation.CompareKeyCount = 0;
            this.gridGuardStation.GridType = GTCMBaseGrid.eGridType.GuardInfo;
            this.gridGuardStation.KeyReadOnly = false;
            this.gridGuardStation.Location = new Point(12, 0x47);
            this.gridGuardStation.Name = "gridGuardStation";
            this.gridGuardStation.Rows.DefaultSize = 0x12;
            this.gridGuardStation.Rows.Fixed = 2;
            this.gridGuardStation.ScrollBars = ScrollBars.Vertical;
            this.gridGuardStation.ScrollOptions = ScrollFlags.DelayedScroll;
            this.gridGuardStation.Size = new Size(0x444, 0x1e7);
            this.gridGuardStation.StyleInfo = resources.GetString("gridGuardStation.StyleInfo");
            this.gridGuardStation.TabIndex = 2;
            this.gridGuardStation.BeforeEdit += new RowColEventHandler(this.gridGuardStation_BeforeEdit);
            this.gridGuardStation.KeyPressEdit += new KeyPressEditEventHandler(this.gridUserCode_KeyPressEdit);
            this.gridGuardStation.CellChanged += new RowColEventHandler(this.gridGuardStation_CellChanged);
            this.gridGuardStation.Click += new EventHandler(this.gridGuardStation_Click);
            this.gtcmAllCopy.Location = new Point(0x315, 12);
            this.gtcmAllCopy.Name = "gtcmAllCopy";
            this.gtcmAllCopy.Size = new Size(0x13d, 0x1a);
            this.gtcmAllCopy.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoScroll = true;
            base.AutoScrollMargin = new Size(20, 0);
            base.Controls.Add(this.gridSelfId);
            base.Controls.Add(this.lbl_Dummy);
            base.Controls.Add(this.gridGuardStation);
            base.Controls.Add(this.gtcmAllCopy);
            base.Controls.Add(this.btnFix);
            base.Name = "CM12_GuardStationInfo";
            base.Size = new Size(0x475, 0x273);
            base.Load += new EventHandler(this.CM12_GuardStationInfo_Load);
            base.VisibleChanged += new EventHandler(this.CM12_GuardStationInfo_VisibleChanged);
            ((ISupportInitialize) this.gridSelfId).EndInit();
            ((ISupportInitialize) this.gridGuardStation).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// A checkbox cell is editable only if all four hold: its column allows editing (set in
        /// InitializeGrid), its side's unit key contains LBL_MCX, the row's building ID is above 24
        /// (0x18), and its guard ID is above 1. Empty IDs count as 0. For example, building 25 with
        /// guard 2 is enabled, while building 24 or guard 1 is not.
        /// </summary>
        private bool IsEnabledForCheckBoxCell(int row, int col)
        {
            bool flag = false;
            string str = string.Empty;
            RowCol col2 = this.gridGuardStation.Cols[col];
            if (col2.AllowEditing)
            {
                int num;
                int num2;
                int intValue;
                int num4;
                if (col < 9)
                {
                    str = CM.Target1.UnitKey;
                    num = 2;
                    num2 = 3;
                }
                else
                {
                    str = CM.Target2.UnitKey;
                    num = 11;
                    num2 = 12;
                }
                if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation[row, num])))
                {
                    intValue = CM_Common.GetIntValue(this.gridGuardStation.GetData(row, num));
                }
                else
                {
                    intValue = 0;
                }
                if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridGuardStation[row, num2])))
                {
                    num4 = CM_Common.GetIntValue(this.gridGuardStation.GetData(row, num2));
                }
                else
                {
                    num4 = 0;
                }
                if (str.Contains(GTI.LangFile.LBL_MCX) && ((intValue > 0x18) && (num4 > 1)))
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Disabled checkbox cells always get STYLE_INVALID. For enabled cells, a DIFF request
        /// becomes SAME unless both unit keys contain LBL_MCX, so flags are only shown as differing
        /// when both sides have them.
        /// </summary>
        private void SetCheckBoxBackColor(string style, int row, int col)
        {
            CellRange range = this.gridGuardStation.GetCellRange(row, col);
            if (this.IsEnabledForCheckBoxCell(row, col))
            {
                if (style.Equals(CM00_SettingWindowBase.STYLE_DIFF) && (!CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) || !CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX)))
                {
                    style = CM00_SettingWindowBase.STYLE_SAME;
                }
                range.Style = this.gridGuardStation.Styles[style];
            }
            else
            {
                range.Style = this.gridGuardStation.Styles[CM00_SettingWindowBase.STYLE_INVALID];
            }
        }

        /// <summary>
        /// Writes pair row-2 back into both sides of the row. Building and guard IDs of 0 are
        /// written as empty text, so a blank side shows empty cells. Flags pass through
        /// ParseBoolData, which throws if a stored value is not 0 or 1.
        /// </summary>
        private void SetRowsData(int row)
        {
            string str = string.Empty;
            string str2 = string.Empty;
            if (((GuardStationInfo) this.m_GuardData[row - 2].Target1).BulidingID != 0)
            {
                int bulidingID = ((GuardStationInfo) this.m_GuardData[row - 2].Target1).BulidingID;
                str = bulidingID.ToString();
            }
            else
            {
                str = string.Empty;
            }
            if (((GuardStationInfo) this.m_GuardData[row - 2].Target1).GuardStationID != 0)
            {
                int guardStationID = ((GuardStationInfo) this.m_GuardData[row - 2].Target1).GuardStationID;
                str2 = guardStationID.ToString();
            }
            else
            {
                str2 = string.Empty;
            }
            this.gridGuardStation.SetData(row, 2, str);
            this.gridGuardStation.SetData(row, 3, str2);
            this.gridGuardStation.SetData(row, 4, ((GuardStationInfo) this.m_GuardData[row - 2].Target1).No);
            this.gridGuardStation.SetData(row, 5, ((GuardStationInfo) this.m_GuardData[row - 2].Target1).Name);
            this.gridGuardStation.SetData(row, 6, this.ParseBoolData(((GuardStationInfo) this.m_GuardData[row - 2].Target1).IsCall));
            this.gridGuardStation.SetData(row, 7, this.ParseBoolData(((GuardStationInfo) this.m_GuardData[row - 2].Target1).IsForward));
            this.gridGuardStation.SetData(row, 8, this.ParseBoolData(((GuardStationInfo) this.m_GuardData[row - 2].Target1).IsEmergency));
            if (((GuardStationInfo) this.m_GuardData[row - 2].Target2).BulidingID != 0)
            {
                int num3 = ((GuardStationInfo) this.m_GuardData[row - 2].Target2).BulidingID;
                str = num3.ToString();
            }
            else
            {
                str = string.Empty;
            }
            if (((GuardStationInfo) this.m_GuardData[row - 2].Target2).GuardStationID != 0)
            {
                int num4 = ((GuardStationInfo) this.m_GuardData[row - 2].Target2).GuardStationID;
                str2 = num4.ToString();
            }
            else
            {
                str2 = string.Empty;
            }
            this.gridGuardStation.SetData(row, 11, str);
            this.gridGuardStation.SetData(row, 12, str2);
            this.gridGuardStation.SetData(row, 13, ((GuardStationInfo) this.m_GuardData[row - 2].Target2).No);
            this.gridGuardStation.SetData(row, 14, ((GuardStationInfo) this.m_GuardData[row - 2].Target2).Name);
            this.gridGuardStation.SetData(row, 15, this.ParseBoolData(((GuardStationInfo) this.m_GuardData[row - 2].Target2).IsCall));
            this.gridGuardStation.SetData(row, 0x10, this.ParseBoolData(((GuardStationInfo) this.m_GuardData[row - 2].Target2).IsForward));
            this.gridGuardStation.SetData(row, 0x11, this.ParseBoolData(((GuardStationInfo) this.m_GuardData[row - 2].Target2).IsEmergency));
        }

        /// <summary>
        /// Strict conversion: 0 gives false, 1 gives true, and any other value throws.
        /// </summary>
        private bool ParseBoolData(int value)
        {
            if (value == 0)
            {
                return false;
            }
            if (value != 1)
            {
                throw new Exception("Bool Parse Err : 0 or 1 only");
            }
            return true;
        }

        /// <summary>
        /// With no edit marks nothing is written. Otherwise both targets' GuardInfo are replaced by
        /// lists rebuilt from the grid, in building ID order and without rows that have an empty
        /// No, and all edit marks are cleared. The method returns true in every case.
        /// </summary>
        public override bool SetUnitData()
        {
            if (this.CheckFixed())
            {
                return true;
            }
            CM.Target1.CompareData.GuardInfo = this.CreateGuardStationInfoFromGrid(2);
            CM.Target2.CompareData.GuardInfo = this.CreateGuardStationInfoFromGrid(11);
            for (int i = 2; i < this.gridGuardStation.Rows.Count; i++)
            {
                this.m_IsUndo[i - 2] = false;
                this.gridGuardStation.SetUndoButtonStyle(false, i, 0);
            }
            return true;
        }

        /// <summary>
        /// The order matters: InitializeData fills m_GuardData, InitializeGrid sizes the rows from
        /// it, and RefreshDispData fills those rows. IsDataLoad stays set for the whole rebuild so
        /// the cell writes are not treated as edits. Setting Row to -1 leaves both grids with no
        /// selected row.
        /// </summary>
        private void UpDataGridAndProgress()
        {
            this.IsDataLoad = true;
            base.ProgCount = 0;
            base.ProgressDialog = new CM_Progress();
            base.ProgressDialog.Show();
            this.InitializeData();
            this.InitializeGrid();
            this.RefreshDispData();
            base.ProgCount = 100;
            base.ProgressDialogClose();
            base.ProgressDialog = null;
            this.IsDataLoad = false;
            this.gridSelfId.Row = -1;
            this.gridGuardStation.Row = -1;
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, so only that check's
        /// message appears. CheckAllDiff runs first to recolour every cell from its value, which
        /// replaces red marks left by an earlier attempt. CheckInstBuildId may also write default
        /// building IDs into the grid before the later checks read it.
        /// </summary>
        public override bool DataValidated()
        {
            this.gridGuardStation.Row = -1;
            this.CheckAllDiff();
            if (!this.CheckInstBuildId())
            {
                return false;
            }
            if (!this.CheckInsGuardStationId())
            {
                return false;
            }
            if (!this.CheckOverlapGuardStationId())
            {
                return false;
            }
            if (!this.CheckInstNumber())
            {
                return false;
            }
            if (!this.CheckOverlapNumber())
            {
                return false;
            }
            if (!this.CheckOverlapIsCall())
            {
                return false;
            }
            if (!this.CheckOverlapIsForwarding())
            {
                return false;
            }
            if (!this.CheckOverlapIsEmergency())
            {
                return false;
            }
            if (!this.CheckCount())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills each pair into row i. Progress rises by 10 whenever i is a multiple of 20; for
        /// example, 45 pairs fill rows 2–46 and add 20 at rows 20 and 40. The whole grid is
        /// recoloured at the end.
        /// </summary>
        public override void RefreshDispData()
        {
            for (int i = 2; (i - 2) < this.m_GuardData.Count; i++)
            {
                this.SetRowsData(i);
                if ((i % 20) == 0)
                {
                    base.ProgCount += 10;
                }
            }
            this.CheckAllDiff();
        }
    }
}
