/*
 * Shows the entrance records of two compared targets side by side in one grid, lets the user edit,
 * copy and undo them per row, and writes the result back to both targets. InitializeData pairs the
 * records of CM.Target1 and CM.Target2 by building id and entrance id into m_EntData.
 * InitializeGrid then builds the layout and the m_IsUndo flags, and RefreshDispData fills each
 * grid row from m_EntData and colours the differences. Grid row r always maps to m_EntData[r -
 * ROW_ITEM_1] and m_IsUndo[r - ROW_ITEM_1], so the row count, the list and the flag array must be
 * rebuilt together, as UpDataGridAndProgress does. The Fix button runs the DataValidated checks in
 * order, then SetUnitData copies the grid back into both targets and the whole view is reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.CompareAndMerge;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.CompareAndMerge
{
    /// <summary>
    /// Anzeige-Fenster für Entrance Info
    /// </summary>
    [ToolboxItem(false)]
    public class CM11_EntranceInfo : CM00_SettingWindowBase
    {
        /// <summary>Spaltenbreite des Schlüssels distream</summary>
        private const int COL_KEY_WIDHT = 85;

        /// <summary>Spaltenbreite Eintragsinformationen distream</summary>
        private const int COL_WIDHT = 120;

        /// <summary>die erstes Referenz Zeile </summary>
        private const int ROW_ITEM_1 = 2;

        /// <summary>Bereich Gebäude </summary>
        private const int BUILD_ID_MIN = 1;

        /// <summary>Bereich Gebäude </summary>
        private const int BUILD_ID_MAX = 32;

        /// <summary>Bereich Eingang id </summary>
        private const int ENT_ID_MIN = 1;

        /// <summary>Bereich Eingang id </summary>
        private const int ENT_ID_MAX = 16;

        /// <summary>Bereich  Eingangsnr </summary>
        private const int MAX_NO_LENGTH = 6;

        /// <summary>Bereich  Eingangsname </summary>
        private const int MAX_NAME_LENGTH = 32;

        // ===========================================================================
        // Spalten Ziel 1
        /// <summary>die Spalte von Geäude </summary>
        private const int COL_TARGET1_BUILD_ID = 2;

        /// <summary>die Spalte von Eingang id </summary>
        private const int COL_TARGET1_ENT_ID = 3;

        /// <summary>die Spalte von Eingangsnr </summary>
        private const int COL_TARGET1_ENT_NO = 4;

        /// <summary>die Spalte von Eingangsname </summary>
        private const int COL_TARGET1_ENT_NAME = 5;


        // ===========================================================================
        // Spalten aller Kopieren
        /// <summary>die Spalte nach Links kopieren </summary>
        private const int COL_COPY_LEFT = 6;

        /// <summary>die Spalte nach Rechts kopieren </summary>
        private const int COL_COPY_RIGHT = 7;


        // ===========================================================================
        // Spalten Target2
        /// <summary>die Spalte von Geäude </summary>
        private const int COL_TARGET2_BUILD_ID = 8;

        /// <summary>die Spalte von Eingang id </summary>
        private const int COL_TARGET2_ENT_ID = 9;

        /// <summary>die Spalte von Eingangsnr </summary>
        private const int COL_TARGET2_ENT_NO = 10;

        /// <summary>die Spalte von Eingangsname </summary>
        private const int COL_TARGET2_ENT_NAME = 11;



        // ===========================================================================
        // Spalten selbst id
        /// <summary>die Spalte von Konstante</summary>
        private const int SELF_COL_CONST = 0;

        /// <summary>die Spalte von Ziel 1 Info</summary>
        private const int SELF_COL_TARGET1_ITEM = 1;

        /// <summary>die Spalte von Ziel 1 selbst id</summary>
        private const int SELF_COL_TARGET1_BUILD_ID = 2;

        /// <summary>die Spalte von Centert</summary>
        private const int SELF_COL_CENTERT = 3;

        /// <summary>die Spalte von Ziel 2 Info</summary>
        private const int SELF_COL_TARGET2_ITEM = 4;

        /// <summary>die Spalte von Ziel 2 selbst id</summary>
        private const int SELF_COL_TARGET2_BUILD_ID = 5;


        // ===========================================================================

        #region private Field

        /// <summary>Undo Schalter </summary>
        private bool[] m_IsUndo;

        /// <summary>Designer Komponenten</summary>
        private IContainer components;

        /// <summary>Alle kopieren</summary>
        private GTCMAllCopy gtcmAllCopy;

        /// <summary>Grid Eingangsinformation</summary>
        private GTCMBaseGrid gridEntInfo;

        /// <summary>Aktualisieren Taste</summary>
        private Button btnFix;

        /// <summary>Dummy Label</summary>
        private Label lbl_Dummy;

        /// <summary>Grid selbst id</summary>
        private GTCMBaseGrid gridSelfId;

        /// <summary> Eingangsinformation2 </summary>
        private readonly string BUILD_ID = GTCMBaseGrid.COLNAME_NUMERIC;

        /// <summary>Eingangsinformation Daten </summary>
        private List<CM_Common.UndoData> m_EntData =
                 new List<CM_Common.UndoData>();

        #endregion



        /// <summary>
        /// Konstruktor
        /// </summary>
        public CM11_EntranceInfo()
        {
            // Only creates the controls and wires their events. Data and grid layout are built
            // later in UpDataGridAndProgress, each time the control becomes visible.
            InitializeComponent();
        }

     

        /// <summary>
        /// Sprachfeste Bezeichnung anhand der Ini Datei einstellen
        /// </summary>
        public override void SetLanguage()
        {
            // Runs on every VisibleChanged to visible, so the captions follow the current language
            // file each time the page is shown.
            this.btnFix.Text = GTI.LangFile.BTN_FIX;

            this.gtcmAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
        }

        /// <summary>
        /// Data einstellen
        /// </summary>
        private void InitializeData()
        {
            // Only entries that are not null and have a non-empty No take part. Everything else is
            // treated as absent, which matches CreateEntranceInfoFromGrid, where rows without a
            // number are skipped too.
            List<EntranceInfo> list_target1 = new List<EntranceInfo>();
            List<EntranceInfo> list_target2 = new List<EntranceInfo>();

            // Collects the usable entries of the left target; the loop below does the same for the
            // right target.
            foreach (EntranceInfo infoEnt in CM.Target1.CompareData.EntInfo)
            {
                if (infoEnt != null && !string.IsNullOrEmpty(infoEnt.No))
                {
                    list_target1.Add(infoEnt);
                }
            }

            foreach (EntranceInfo infoEnt in CM.Target2.CompareData.EntInfo)
            {
                if (infoEnt != null && !string.IsNullOrEmpty(infoEnt.No))
                {
                    list_target2.Add(infoEnt);
                }
            }

            // The pairing loop below walks both lists as if they were ascending by BulidingID and,
            // within one building, by EntranceID. It emits the smaller key first, so an order that
            // differs from that would split a matching pair into two one-sided rows.
            list_target1.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));
            list_target2.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));

            // InitializeData is rerun on every reload, so the old pairs are dropped before the
            // list is rebuilt. m_EntData is also the undo baseline for the grid rows.
            m_EntData.Clear();

            // The merge is only needed when both sides have entries. If either list is empty, all
            // entries of the other side go through the leftover loops below as one-sided rows.
            if (list_target1.Count > 0 && list_target2.Count > 0)
            {
                // entsprechende register
                List<EntranceInfo> equalList = new List<EntranceInfo>();

                // Two-list merge. idx1 walks target1, while target2 is consumed from its head
                // (list_target2[0]). The loop stops when every target1 entry has been placed,
                // which is tracked by equalList, or when target2 runs out (break below). Example:
                // target1 (1,1),(1,3) and target2 (1,2),(1,3) give the rows (1,1)|empty, then
                // empty|(1,2), then (1,3)|(1,3).
                for (int idx1 = 0; idx1 < list_target1.Count && equalList.Count != list_target1.Count;)
                {
                    // Same building: the entrance ids decide whether the two heads pair up or
                    // which one goes first alone.
                    if (list_target1[idx1].BulidingID == list_target2[0].BulidingID)
                    {
                        // Equal keys become one row holding both records. The target1 entry is
                        // marked as consumed and the target2 head is removed.
                        if (list_target1[idx1].EntranceID == list_target2[0].EntranceID)
                        {
                            m_EntData.Add(
                                         new CM_Common.UndoData(
                                                 list_target1[idx1], list_target2[0]));

                            // equalList records which target1 entries are placed, so the index
                            // step further down advances and the cleanup after the loop removes
                            // them.
                            equalList.Add(list_target1[idx1]);
                            list_target2.Remove(list_target2[0]);
                        }
                        else if (list_target1[idx1].EntranceID < list_target2[0].EntranceID)
                        {
                            // Target1 has the smaller entrance id, so it gets a row with an empty
                            // right side. The target2 head stays for comparison with the next
                            // target1 entry.
                            m_EntData.Add(
                                         new CM_Common.UndoData(
                                                 list_target1[idx1], new EntranceInfo()));
                            equalList.Add(list_target1[idx1]);
                        }
                        else if (list_target1[idx1].EntranceID > list_target2[0].EntranceID)
                        {
                            // Target2 has the smaller entrance id, so it is emitted alone and
                            // dropped. idx1 does not move, so the same target1 entry is compared
                            // with the new target2 head.
                            m_EntData.Add(
                                           new CM_Common.UndoData(
                                                  new EntranceInfo(), list_target2[0]));
                            list_target2.Remove(list_target2[0]);
                        }
                    }
                    else if (list_target1[idx1].BulidingID < list_target2[0].BulidingID)
                    {
                        // Target1 is in a lower building than the target2 head, so it is emitted
                        // alone on the left.
                        m_EntData.Add(
                                      new CM_Common.UndoData(
                                             list_target1[idx1], new EntranceInfo()));
                        equalList.Add(list_target1[idx1]);
                    }

                    else if (list_target1[idx1].BulidingID > list_target2[0].BulidingID)
                    {
                        // Target2 is in a lower building, so it is emitted alone on the right and
                        // removed from its list.
                        m_EntData.Add(
                                      new CM_Common.UndoData(
                                           new EntranceInfo(), list_target2[0]));
                        list_target2.Remove(list_target2[0]);
                    }

                    // Once target2 is used up, no more pairing is possible. The remaining target1
                    // entries are appended by the leftover loop below.
                    if (list_target2.Count <= 0)
                    {
                        break;
                    }

                    // idx1 only advances when the current target1 entry was placed in this pass.
                    // When a target2 entry was emitted instead, the same target1 entry is compared
                    // again.
                    if (equalList.Contains(list_target1[idx1]))
                    {
                        idx1++;
                    }
                }

                // Removes the placed entries so that list_target1 holds only those still unplaced
                // when the loop broke off.
                foreach (EntranceInfo info in equalList)
                {
                    list_target1.Remove(info);
                }

            }

            // Unplaced target1 entries follow in their sorted order, each with an empty right
            // side.
            if (list_target1.Count > 0)
            {
                foreach (EntranceInfo ent in list_target1)
                {
                    m_EntData.Add(new CM_Common.UndoData(ent, new EntranceInfo()));
                }
            }

            // Whatever is left in target2 (all of it if target1 was empty) is appended with an
            // empty left side.
            if (list_target2.Count > 0)
            {
                foreach (EntranceInfo ent in list_target2)
                {
                    m_EntData.Add(new CM_Common.UndoData(new EntranceInfo(), ent));
                }
            }
            // This step's share of the progress dialog. UpDataGridAndProgress sets the counter to
            // 100 at the end anyway.
            ProgCount += 20;
            return;
        }

        /// <summary>
        /// Grid Initialize
        /// </summary>
        protected override void InitializeGrid()
        {
            // Two header rows plus one row per pair. Every later loop starts at ROW_ITEM_1 and
            // indexes m_EntData and m_IsUndo with row - ROW_ITEM_1.
            this.gridEntInfo.Rows.Count = this.m_EntData.Count + ROW_ITEM_1;

            // define Styles
            this.gridEntInfo.AddStyles();

            // Zeilendeffinition
            this.gridEntInfo.SetCommonStyle();

            // Header
            this.gridEntInfo.SetHeaders(
                     2, 2,
                     new string[] { GTI.LangFile.LBL_BUILDING_ID, GTI.LangFile.ENTRANCE_INFO_ID },
                     new string[] { GTI.LangFile.ENTRANCE_INFO_NO, GTI.LangFile.ENTRANCE_INFO_NAME });

            // Progress steps are spread over grid setup; the total is forced to 100 after
            // RefreshDispData.
            ProgCount += 20;
            // Zeileheight einstellel
            this.gridEntInfo.SetRowHeight();
            ProgCount += 10;
            // Spaltebreit einstellen ColorSettingData
            this.gridEntInfo.Cols[COL_TARGET1_BUILD_ID].Width = COL_KEY_WIDHT;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_ID].Width = COL_KEY_WIDHT;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NO].Width = COL_WIDHT;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NAME].Width = COL_WIDHT;
            this.gridEntInfo.Cols[COL_TARGET2_BUILD_ID].Width = COL_KEY_WIDHT;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_ID].Width = COL_KEY_WIDHT;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NO].Width = COL_WIDHT;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NAME].Width = COL_WIDHT;

            // W-Umbruch
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NO].StyleNew.WordWrap = true;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NAME].StyleNew.WordWrap = true;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NO].StyleNew.WordWrap = true;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NAME].StyleNew.WordWrap = true;

            // Datatyp einstellen
            this.gridEntInfo.Cols[COL_TARGET1_BUILD_ID].DataType = typeof(string);
            this.gridEntInfo.Cols[COL_TARGET1_ENT_ID].DataType = typeof(string);
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NO].DataType = typeof(string);
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NAME].DataType = typeof(string);
            this.gridEntInfo.Cols[COL_TARGET2_BUILD_ID].DataType = typeof(string);
            this.gridEntInfo.Cols[COL_TARGET2_ENT_ID].DataType = typeof(string);
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NO].DataType = typeof(string);
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NAME].DataType = typeof(string);

            // Textausrichtung einstellen
            this.gridEntInfo.Cols[COL_TARGET1_BUILD_ID].TextAlign = TextAlignEnum.RightCenter;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_ID].TextAlign = TextAlignEnum.RightCenter;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NO].TextAlign = TextAlignEnum.LeftCenter;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NAME].TextAlign = TextAlignEnum.LeftCenter;
            this.gridEntInfo.Cols[COL_TARGET2_BUILD_ID].TextAlign = TextAlignEnum.RightCenter;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_ID].TextAlign = TextAlignEnum.RightCenter;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NO].TextAlign = TextAlignEnum.LeftCenter;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NAME].TextAlign = TextAlignEnum.LeftCenter;

            // Spaltename einstellen
            this.gridEntInfo.Cols[COL_TARGET1_BUILD_ID].Name = COL_NAME_NUMERIC;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_ID].Name = COL_NAME_NUMERIC;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NO].Name = COL_NAME_NO;
            this.gridEntInfo.Cols[COL_TARGET1_ENT_NAME].Name = COL_NAME_NAME;
            this.gridEntInfo.Cols[COL_TARGET2_BUILD_ID].Name = COL_NAME_NUMERIC;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_ID].Name = COL_NAME_NUMERIC;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NO].Name = COL_NAME_NO;
            this.gridEntInfo.Cols[COL_TARGET2_ENT_NAME].Name = COL_NAME_NAME;

            // Column 1 holds a running number for the data rows: row 2 shows 1, row 3 shows 2, and
            // so on.
            int i = ROW_ITEM_1;
            int sn = 1;
            while (i < this.gridEntInfo.Rows.Count)
            {
                this.gridEntInfo.SetData(i, 1, sn);
                i++;
                sn++;
            }

            // Skipped when there are no data rows, since the range would run from row 2 back to
            // row 1.
            if (this.gridEntInfo.Rows.Count > ROW_ITEM_1)
            {
                CellRange rgSn = this.gridEntInfo.GetCellRange(ROW_ITEM_1, 1, this.gridEntInfo.Rows.Count - 1, 1);
                rgSn.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            }


            // Sums all column widths and widens the grid by 20 pixels more. InitializeComponent
            // keeps a vertical scroll bar always visible and allows no horizontal scroll bar.
            int i32FixedWidth = 0;
            for (int rgCol32Pos = 0; rgCol32Pos < this.gridEntInfo.Cols.Count; rgCol32Pos++)
            {
                i32FixedWidth += this.gridEntInfo.Cols[rgCol32Pos].Width;
            }
            this.gridEntInfo.Width = i32FixedWidth + 20;

            ProgCount += 10;

            // Daten einstellen
            for (int l = ROW_ITEM_1; l < this.gridEntInfo.Rows.Count; l++)
            {
                // Column 0 shows the undo caption and the two copy columns show the copy-left and
                // copy-right markers in every data row. The click handler acts on these columns.
                this.gridEntInfo.SetData(l, 0, GTI.LangFile.BTN_UNDO);
                this.gridEntInfo.SetData(l, COL_COPY_LEFT, CM00_SettingWindowBase.COPY_LEFT);
                this.gridEntInfo.SetData(l, COL_COPY_RIGHT, CM00_SettingWindowBase.COPY_RIGHT);
            }

            ProgCount += 10;
            // Undo Schalter
            this.m_IsUndo = new bool[this.m_EntData.Count];
            // One undo flag per data row, all cleared, and the undo button in column 0 is drawn as
            // inactive. CheckFixed and the undo click read these flags.
            for (int l = ROW_ITEM_1; l < this.gridEntInfo.Rows.Count; l++)
            {
                this.m_IsUndo[l - ROW_ITEM_1] = false;
                this.gridEntInfo.SetUndoButtonStyle(false, l, 0);
            }

            ProgCount += 10;
            #region Daten im Kopf

            // Daten im Kopf
            this.gridSelfId.Cols.Count = 6;
            // gridSelfId is a one-row strip above gridEntInfo. Its six columns are sized from the
            // main grid's columns so that each caption sits over the block it labels.
            this.gridSelfId.AllowMergingFixed = AllowMergingEnum.Custom;
            this.gridSelfId.AllowDragging = AllowDraggingEnum.None;
            // Column widths are sums of main-grid columns. The first spans the undo and number
            // columns, and the centre spans both copy columns. The item column of each side spans
            // building id + entrance id + number (85 + 85 + 120 = 290 with the constants above),
            // and the next one sits over the name column.
            this.gridSelfId.Cols[SELF_COL_CONST].Width =
                        this.gridEntInfo.Cols[0].Width + this.gridEntInfo.Cols[1].Width;
            this.gridSelfId.Cols[SELF_COL_CENTERT].Width =
                        this.gridEntInfo.Cols[COL_COPY_LEFT].Width + this.gridEntInfo.Cols[COL_COPY_RIGHT].Width;
            this.gridSelfId.Cols[SELF_COL_TARGET1_ITEM].Width =
                        (this.gridEntInfo.Cols[COL_TARGET1_BUILD_ID].Width +
                        this.gridEntInfo.Cols[COL_TARGET1_ENT_ID].Width +
                        this.gridEntInfo.Cols[COL_TARGET1_ENT_NO].Width);
            this.gridSelfId.Cols[SELF_COL_TARGET1_BUILD_ID].Width =
                        this.gridEntInfo.Cols[COL_TARGET1_ENT_NAME].Width;
            this.gridSelfId.Cols[SELF_COL_TARGET2_ITEM].Width =
                        this.gridEntInfo.Cols[COL_TARGET2_BUILD_ID].Width +
                        this.gridEntInfo.Cols[COL_TARGET2_ENT_ID].Width +
                        this.gridEntInfo.Cols[COL_TARGET2_ENT_NO].Width;
            this.gridSelfId.Cols[SELF_COL_TARGET2_BUILD_ID].Width =
                        this.gridEntInfo.Cols[COL_TARGET2_ENT_NAME].Width;

            // Same width rule as the main grid, but with only 2 pixels added.
            i32FixedWidth = 0;
            for (int rgCol32Pos = 0; rgCol32Pos < this.gridSelfId.Cols.Count; rgCol32Pos++)
            {
                i32FixedWidth += this.gridSelfId.Cols[rgCol32Pos].Width;
            }
            this.gridSelfId.Width = i32FixedWidth + 2;

            // Each side shows its label and that target's SelfMcxId. The values are centred in
            // their cells.
            this.gridSelfId.SetData(
                                    0,
                                    SELF_COL_TARGET1_ITEM,
                                    GTI.LangFile.LBL_SELF_MCX_ID);
            this.gridSelfId.SetData(
                                    0,
                                    SELF_COL_TARGET1_BUILD_ID,
                                    CM.Target1.CompareData.SelfMcxId);
            CellRange rgHead1 = this.gridSelfId.GetCellRange(0, SELF_COL_TARGET1_BUILD_ID);
            rgHead1.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            this.gridSelfId.SetData(
                                    0,
                                    SELF_COL_TARGET2_ITEM,
                                    GTI.LangFile.LBL_SELF_MCX_ID);
            this.gridSelfId.SetData(
                                    0,
                                    SELF_COL_TARGET2_BUILD_ID,
                                    CM.Target2.CompareData.SelfMcxId);
            CellRange rgHead2 = this.gridSelfId.GetCellRange(0, SELF_COL_TARGET2_BUILD_ID);
            rgHead2.StyleNew.TextAlign = TextAlignEnum.CenterCenter;

            // The header strip row gets a flat border style.
            this.gridSelfId.Rows[0].StyleFixedNew.Border.Style = BorderStyleEnum.Flat;
            #endregion

        }

        /// <summary>
        /// Test leerer Bereich
        /// </summary>
        /// <param name="row"></param>
        /// <param name="startCol"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        private bool CheckEmpty(int row, int startCol, bool style)
        {
            // Returns true only when all four cells of one target block (building id, entrance id,
            // number, name), startCol through startCol + 3, are empty. Example: startCol 8 checks
            // columns 8 to 11. With style true, an empty block is also painted STYLE_EMPTY.
            CellRange rg;

            string str = string.Empty;

            bool isEmpty = false;
            // Stops at the first non-empty cell, so isEmpty stays false and nothing is painted.
            for (int i = startCol; i <= startCol + 3; i++)
            {
                str = CM_Common.GetStringValue(this.gridEntInfo.GetData(row, i));
                if (!string.IsNullOrEmpty(str))
                {
                    break;
                }

                // Reached only if every cell before the last one was empty and the last one is
                // empty too.
                if (i == startCol + 3)
                {
                    isEmpty = true;
                    if (style)
                    {
                        rg = this.gridEntInfo.GetCellRange(row, startCol, row, startCol + 3);
                        rg.Style = this.gridEntInfo.Styles[STYLE_EMPTY];
                    }
                }
            }

            return isEmpty;

        }

        /// <summary>
        /// Einzelne Zeilen nach dem Unterschied prüfen
        /// </summary>
        /// <param name="row">Zeile</param>
        private void CheckDiffRow(int row)
        {
            // Full restyle of one row. Both blocks are tested with CheckEmpty first, which also
            // paints any empty block. Then each left column 2–5 is compared with its right
            // counterpart 8–11.
            CellRange rg1;
            CellRange rg2;
            bool isEmv1 = CheckEmpty(row, COL_TARGET1_BUILD_ID, true);
            bool isEmv2 = CheckEmpty(row, COL_TARGET2_BUILD_ID, true);
            for (int idx = COL_TARGET1_BUILD_ID; idx <= COL_TARGET1_ENT_NAME; idx++)
            {
                rg1 = this.gridEntInfo.GetCellRange(row, idx);
                // Right-side cells are exactly 6 columns after their left counterparts, for
                // example number column 4 pairs with 10.
                rg2 = this.gridEntInfo.GetCellRange(row, idx + 6);
                // Both sides have data: each cell pair is marked different or same by its string
                // value.
                if (!isEmv1 && !isEmv2)
                {
                    if (!CM_Common.GetStringValue(
                            this.gridEntInfo.GetData(row, idx)).Equals(
                            CM_Common.GetStringValue(
                                this.gridEntInfo.GetData(row, idx + 6))))
                    {
                        // unterschied
                        rg1.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_DIFF];
                        rg2.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_DIFF];
                    }
                    else
                    {
                        // gleich
                        rg1.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                        rg2.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    }
                }
                else if (isEmv1 && !isEmv2)
                {
                    rg2.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                }
                else if (!isEmv1)
                {
                    if (isEmv2)
                    {
                        rg1.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    }
                }
            }
        }

        /// <summary>
        /// Alle Zeilen nach dem Unterschied prüfen
        /// </summary>
        private void CheckAllDiff()
        {
            // Restyles every data row. This overwrites any STYLE_ERR marks from an earlier
            // validation run.
            for (int idx = ROW_ITEM_1; idx < this.gridEntInfo.Rows.Count; idx++)
            {
                this.CheckDiffRow(idx);
            }
        }

        /// <summary>
        /// Zeilen nach dem Unterschied prüfen
        /// </summary>
        /// <param name="row">Zeile</param>
        /// <param name="col">aktualisierte Spalte</param>
        /// <param name="isOnly">mit Fehlermeldung</param>
        private void CheckDiffRow(int row, int col, bool isOnly)
        {
            // Restyles after a single edit. begincol is the block that was edited and endcol the
            // opposite one. Example: an edit in column 9 gives begincol 8 and endcol 2.
            int begincol = col < COL_COPY_LEFT ? COL_TARGET1_BUILD_ID : COL_TARGET2_BUILD_ID;
            int endcol = col < COL_COPY_LEFT ? COL_TARGET2_BUILD_ID : COL_TARGET1_BUILD_ID;

            // Both blocks are tested and painted empty where all four cells are empty, just as in
            // the one-argument overload.
            bool isEmv1 = this.CheckEmpty(row, begincol, true);
            bool isEmv2 = this.CheckEmpty(row, endcol, true);

            CellRange rg1, rg2;
            //Target1
            for (int i = 0; i < 4; i++)
            {

                // Offsets 0 to 3 walk building id, entrance id, number and name of both blocks in
                // step.
                rg1 = this.gridEntInfo.GetCellRange(row, begincol + i);
                rg2 = this.gridEntInfo.GetCellRange(row, endcol + i);
                if (!isEmv1 && !isEmv2)
                {
                    // String != compares values, so "3" and "3" count as equal even when taken
                    // from different cells.
                    if (CM_Common.GetStringValue(this.gridEntInfo.GetData(row, begincol + i)) !=
                        CM_Common.GetStringValue(this.gridEntInfo.GetData(row, endcol + i)))
                    {
                        // unterschied              
                        rg1.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_DIFF];
                        // The edited cell is always restyled. The opposite cell is only touched
                        // when isOnly is false and its style is set and is not the error style, so
                        // error marks left by validation on the other side survive.
                        if (!isOnly && rg2.Style != null &&
                           !rg2.Style.Name.Equals(
                               this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR].Name))
                        {
                            rg2.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_DIFF];
                        }
                    }
                    else
                    {
                        // gleich           
                        rg1.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                        if (!isOnly && rg2.Style != null &&
                            !rg2.Style.Name.Equals(
                                this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR].Name))
                        {
                            rg2.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                        }
                    }
                }
                else if (isEmv1 && !isEmv2)
                {
                    // Only the opposite side has data: it is shown as same, unless it carries an
                    // error mark or isOnly is set.
                    if (!isOnly && rg2.Style != null &&
                        !rg2.Style.Name.Equals(
                            this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR].Name))
                    {
                        rg2.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    }
                }
                else if (!isEmv1)
                {
                    // The edited side has data and the other side is empty, so the edited cells
                    // are shown as same.
                    if (isEmv2)
                    {
                        rg1.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                    }
                }
            }

        }

        /// <summary>
        /// Eingangssinformation Data aus Grid
        /// </summary>
        /// <returns></returns>
        private EntranceInfo[] CreateEntranceInfoFromGrid(int col)
        {
            // col is the building id column of one block, and the block is read as col to col + 3.
            // Rows with an empty number (col + 2) are skipped, matching the filter in
            // InitializeData, so a row with only a name or id is dropped here.
            List<EntranceInfo> list = new List<EntranceInfo>();
            for (int row = ROW_ITEM_1; row < this.gridEntInfo.Rows.Count; row++)
            {
                if (string.IsNullOrEmpty(
                     CM_Common.GetStringValue(
                       this.gridEntInfo.GetData(row, col + 2))))
                {
                    continue;
                }

                // An empty id cell becomes 0. SetRowsData shows 0 as an empty cell, so empty ids
                // survive a save and reload.
                int bulidId = string.IsNullOrEmpty(
                                   CM_Common.GetStringValue(
                                      this.gridEntInfo.GetData(row, col)))
                                  ? 0
                                  : CM_Common.GetIntValue(
                                          this.gridEntInfo.GetData(row, col));

                int enterId = string.IsNullOrEmpty(
                                  CM_Common.GetStringValue(
                                     this.gridEntInfo.GetData(row, col + 1)))
                                  ? 0
                                  : CM_Common.GetIntValue(
                                         this.gridEntInfo.GetData(row, col + 1));

                string strNo
                          = CM_Common.GetStringValue(
                                this.gridEntInfo.GetData(row, col + 2));

                string strName
                          = CM_Common.GetStringValue(
                                this.gridEntInfo.GetData(row, col + 3));

                list.Add(new EntranceInfo(bulidId, enterId, strNo, strName));
            }

            // The result is sorted with the same comparer InitializeData uses, so a reload pairs
            // the saved entries the same way.
            list.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));

            return list.ToArray();
        }




        /// <summary>
        /// ID der neuen Gebäude Prüfung
        /// </summary>
        /// <returns></returns>
        private bool CheckInstBuildId()
        {
            // Both targets are checked before the result is decided, so the error marks appear on
            // both sides together, followed by a single message.
            bool isSuc1 = this.CheckInstBuildIdTarget(COL_TARGET1_BUILD_ID);
            bool isSuc2 = this.CheckInstBuildIdTarget(COL_TARGET2_BUILD_ID);

            if (!isSuc1 || !isSuc2)
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_BUILDINGID);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ID der neuen Gebäude Prüfung für Ziel
        /// </summary>
        /// <param name="col">die Ziel Spalte nummer</param>
        /// <returns></returns>
        private bool CheckInstBuildIdTarget(int col)
        {
            // selfId is the default building id. It is only set for a target of type Unit when the
            // site system is not MULTIPUL, and then it is that target's SelfMcxId.
            bool isSuc = true;
            CellRange rg;
            int selfId = 0;
            if (col == COL_TARGET1_BUILD_ID && CM.Target1.TargetType == CM_Common.eTargetType.Unit)
            {
                if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
                {
                    selfId = CM.Target1.CompareData.SelfMcxId;
                }
            }
            else if (col == COL_TARGET2_BUILD_ID && CM.Target2.TargetType == CM_Common.eTargetType.Unit)
            {
                if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
                {
                    selfId = CM.Target2.CompareData.SelfMcxId;
                }
            }

            // Rows with an empty block on this side hold no entry there and are skipped.
            for (int row = ROW_ITEM_1; row < this.gridEntInfo.Rows.Count; row++)
            {

                if (CheckEmpty(row, col, false))
                {
                    continue;
                }

                // A row with data but no building id either gets selfId filled in, when selfId is
                // above 0, or is marked with the error style and fails the check.
                if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row, col))))
                {
                    if (selfId > 0)
                    {
                        this.gridEntInfo.SetData(row, col, selfId);
                    }
                    else
                    {
                        // Rot
                        rg = this.gridEntInfo.GetCellRange(row, col);
                        rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];


                        isSuc = false;
                        continue;
                    }
                }

            }
            return isSuc;
        }

        /// <summary>
        /// eindeutige ID der neuen Eingangsinformation Prüfung
        /// </summary>
        /// <returns></returns>
        private bool CheckInstEntranceId()
        {
            // Every data row is scanned before the message, so all rows with data but no entrance
            // id are marked at once, on both sides.
            CellRange rg;
            bool isFalse = false;
            for (int row = ROW_ITEM_1; row < gridEntInfo.Rows.Count; row++)
            {
                if (!CheckEmpty(row, COL_TARGET1_BUILD_ID, false) &&
                    string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row, COL_TARGET1_ENT_ID))))
                {
                    isFalse = true;

                    //COL_ENT_ID
                    rg = this.gridEntInfo.GetCellRange(row, COL_TARGET1_ENT_ID);
                    rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];

                }
                if (!CheckEmpty(row, COL_TARGET2_BUILD_ID, false) &&
                    string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row, COL_TARGET2_ENT_ID))))
                {
                    isFalse = true;

                    //COL_ENT_ID
                    rg = this.gridEntInfo.GetCellRange(row, COL_TARGET2_ENT_ID);
                    rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }
            if (isFalse)
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_ENTRANCEID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// duplicated ID der neuen Gebäude Prüfung
        /// </summary>
        /// <returns></returns>
        private bool CheckOverlapBuildId()
        {
            // Checks the number of entries per building on each side. The limit is 16, or 15 when
            // the target is a Unit and GTI.SiteConfig.IsUseMcx() is true. Buildings over the limit
            // have every building id cell painted with the error style. This method shows no
            // message of its own.
            bool isFalse = false;
            CellRange rg;

            #region Target1

            // eindeutige Aufzählung vom Gebäude
            List<int> overlapList = new List<int>();

            // The sorted list puts equal building ids next to each other, so a run of equal ids is
            // exactly the entries of one building.
            EntranceInfo[] entInfo = CreateEntranceInfoFromGrid(COL_TARGET1_BUILD_ID);
            int entLength = 16;
            if (CM.Target1.TargetType == CM_Common.eTargetType.Unit && GTI.SiteConfig.IsUseMcx())
            {
                entLength = 15;

            }

            // When the side has no more entries than the limit in total, no building can exceed it
            // and the count is skipped.
            if (entInfo.Length > entLength)
            {
                int idx2;
                // The outer loop jumps to idx2, the first entry of the next building. Example with
                // limit 16: 17 entries in building 3 give count 17, so 3 is flagged.
                for (int idx1 = 0; idx1 < entInfo.Length; idx1 = idx2)
                {
                    int count = 1;
                    for (idx2 = idx1 + 1; idx2 < entInfo.Length; idx2++)
                    {
                        if (entInfo[idx1].BulidingID != entInfo[idx2].BulidingID)
                        {
                            break;
                        }
                        count++;
                    }

                    if (count > entLength)
                    {
                        isFalse = true;
                        overlapList.Add(entInfo[idx1].BulidingID);
                    }
                }
            }

            // Front ID Test
            for (int row = ROW_ITEM_1; row < gridEntInfo.Rows.Count; row++)
            {
                // An empty building cell reads as 0, the same value CreateEntranceInfoFromGrid
                // uses for it.
                int bulid =
                   string.IsNullOrEmpty(CM_Common.GetStringValue(
                        this.gridEntInfo.GetData(row, COL_TARGET1_BUILD_ID)))
                   ? 0
                   : CM_Common.GetIntValue(
                        this.gridEntInfo.GetData(row, COL_TARGET1_BUILD_ID));

                rg = this.gridEntInfo.GetCellRange(row, COL_TARGET1_BUILD_ID);
                if (overlapList.Contains(bulid))
                {
                    rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }
            #endregion

            #region Target2
            // eindeutige Aufzählung vom Gebäude
            overlapList = new List<int>();
            // Same run count for the right side, with its own limit rule.
            entInfo = CreateEntranceInfoFromGrid(COL_TARGET2_BUILD_ID);
            entLength = 16;
            if (CM.Target2.TargetType == CM_Common.eTargetType.Unit && GTI.SiteConfig.IsUseMcx())
            {
                entLength = 15;

            }

            if (entInfo.Length > entLength)
            {
                int idx2;
                for (int idx1 = 0; idx1 < entInfo.Length; idx1 = idx2)
                {
                    int count = 1;
                    for (idx2 = idx1 + 1; idx2 < entInfo.Length; idx2++)
                    {
                        if (entInfo[idx1].BulidingID != entInfo[idx2].BulidingID)
                        {
                            break;
                        }
                        count++;
                    }

                    if (count > entLength)
                    {
                        isFalse = true;
                        overlapList.Add(entInfo[idx1].BulidingID);
                    }
                }
            }

            #endregion

            // Front ID Test
            for (int row = ROW_ITEM_1; row < gridEntInfo.Rows.Count; row++)
            {
                // Paints the right-side building id cells of the flagged buildings.
                int bulid =
                   string.IsNullOrEmpty(CM_Common.GetStringValue(
                        this.gridEntInfo.GetData(row, COL_TARGET2_BUILD_ID)))
                   ? 0
                   : CM_Common.GetIntValue(
                        this.gridEntInfo.GetData(row, COL_TARGET2_BUILD_ID));

                rg = this.gridEntInfo.GetCellRange(row, COL_TARGET2_BUILD_ID);
                if (overlapList.Contains(bulid))
                {
                    rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }


            // A false result here comes with cell marks only.
            if (isFalse)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Bereich der Eingang ID Prüfung
        /// </summary>
        /// <returns></returns>
        private bool CheckRangeEntranceId()
        {
            // Returns true at once when no row has a pending edit (CheckFixed).
            if (this.CheckFixed()) { return true; }

            bool isTrue = true;
            CellRange rg;

            bool isMcxSystem1 = false;
            // The rule below only applies to a target of type Unit, and only when
            // GTI.SiteConfig.IsUseMcx() is true.
            if (CM.Target1.TargetType == CM_Common.eTargetType.Unit)
            {
                isMcxSystem1 = GTI.SiteConfig.IsUseMcx();
            }

            bool isMcxSystem2 = false;
            if (CM.Target2.TargetType == CM_Common.eTargetType.Unit)
            {
                isMcxSystem2 = GTI.SiteConfig.IsUseMcx();
            }

            // On such a side, any non-empty entrance id below 2 is marked as an error. Example: 1
            // is rejected and 2 is accepted.
            if (isMcxSystem1)
            {
                for (int row = ROW_ITEM_1; row < gridEntInfo.Rows.Count; row++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row, COL_TARGET1_ENT_ID))) &&
                                              CM_Common.GetIntValue(this.gridEntInfo.GetData(row, COL_TARGET1_ENT_ID)) < 2)
                    {
                        rg = this.gridEntInfo.GetCellRange(row, COL_TARGET1_ENT_ID);
                        rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                        isTrue = false;
                    }

                }
            }

            if (isMcxSystem2)
            {
                for (int row = ROW_ITEM_1; row < gridEntInfo.Rows.Count; row++)
                {

                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row, COL_TARGET2_ENT_ID))) &&
                                              CM_Common.GetIntValue(this.gridEntInfo.GetData(row, COL_TARGET2_ENT_ID)) < 2)
                    {
                        rg = this.gridEntInfo.GetCellRange(row, COL_TARGET2_ENT_ID);
                        rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                        isTrue = false;
                    }
                }

            }

            // One message covers the marks on both sides.
            if (!isTrue)
            {
                W09_Error.Show(GTI.LangFile.ERR_ENTRANCE_ID_RANGE);
                return false;
            }

            return isTrue;

        }

        /// <summary>
        /// eindeutige ID der neuen Eingangsinformation Prüfung
        /// </summary>
        /// <returns></returns>
        private bool CheckOverlapEntId()
        {
            // Pairwise search for rows with the same (building id, entrance id) on the same side;
            // each side is checked on its own. regList1 and regList2 collect the rows involved. A
            // row can be added more than once, which is harmless because only membership is used.
            bool isFalse = false;
            List<int> regList1 = new List<int>();
            List<int> regList2 = new List<int>();
            for (int row1 = ROW_ITEM_1; row1 < gridEntInfo.Rows.Count; row1++)
            {
                //Target1
                if (!CheckEmpty(row1, COL_TARGET1_BUILD_ID, false) && !regList1.Contains(row1))
                {
                    // DataValidated runs CheckInstEntranceId first, so the entrance id read next
                    // is not empty for rows with data.
                    int build1 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row1, COL_TARGET1_BUILD_ID)))
                                     ? 0
                                     : CM_Common.GetIntValue(this.gridEntInfo.GetData(row1, COL_TARGET1_BUILD_ID));

                    int ent1 = CM_Common.GetIntValue(this.gridEntInfo.GetData(row1, COL_TARGET1_ENT_ID));
                    for (int row2 = row1 + 1; row2 < this.gridEntInfo.Rows.Count; row2++)
                    {
                        if (!CheckEmpty(row2, COL_TARGET1_BUILD_ID, false) && !regList1.Contains(row2))
                        {
                            int build2 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row2, COL_TARGET1_BUILD_ID)))
                                             ? 0
                                             : CM_Common.GetIntValue(this.gridEntInfo.GetData(row2, COL_TARGET1_BUILD_ID));

                            int ent2 = CM_Common.GetIntValue(this.gridEntInfo.GetData(row2, COL_TARGET1_ENT_ID));

                            // Example: left rows 2 and 5 both hold building 3 and entrance 4, so
                            // both rows are recorded and later get error marks on their two key
                            // cells.
                            if (build1 == build2 && ent1 == ent2)
                            {
                                isFalse = true;

                                regList1.Add(row1);
                                regList1.Add(row2);
                            }
                        }
                    }
                }


                //Target2
                if (!CheckEmpty(row1, COL_TARGET2_BUILD_ID, false) && !regList2.Contains(row1))
                {
                    int build1 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row1, COL_TARGET2_BUILD_ID)))
                                     ? 0
                                     : CM_Common.GetIntValue(this.gridEntInfo.GetData(row1, COL_TARGET2_BUILD_ID));

                    int ent1 = CM_Common.GetIntValue(this.gridEntInfo.GetData(row1, COL_TARGET2_ENT_ID));
                    for (int row2 = row1 + 1; row2 < this.gridEntInfo.Rows.Count; row2++)
                    {
                        if (!CheckEmpty(row2, COL_TARGET2_BUILD_ID, false) && !regList2.Contains(row2))
                        {
                            int build2 = string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row2, COL_TARGET2_BUILD_ID)))
                                             ? 0
                                             : CM_Common.GetIntValue(this.gridEntInfo.GetData(row2, COL_TARGET2_BUILD_ID));

                            int ent2 = CM_Common.GetIntValue(this.gridEntInfo.GetData(row2, COL_TARGET2_ENT_ID));

                            if (build1 == build2 && ent1 == ent2)
                            {
                                isFalse = true;

                                regList2.Add(row1);
                                regList2.Add(row2);
                            }
                        }
                    }
                }
            }


            // Marks are painted only after the scan, covering building and entrance id of each
            // recorded row.
            if (isFalse)
            {
                CellRange rg;
                for (int row = ROW_ITEM_1; row < this.gridEntInfo.Rows.Count; row++)
                {
                    if (regList1.Contains(row))
                    {
                        rg = this.gridEntInfo.GetCellRange(row, COL_TARGET1_BUILD_ID, row, COL_TARGET1_ENT_ID);
                        rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }
                    if (regList2.Contains(row))
                    {
                        rg = this.gridEntInfo.GetCellRange(row, COL_TARGET2_BUILD_ID, row, COL_TARGET2_ENT_ID);
                        rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }
                }
                W09_Error.Show(GTI.LangFile.ERR_ENTRANCE_INFO_UNIQUE_ID);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Prüfen, ob die neue eingetragene Nummer leer ist.
        /// </summary>
        /// <returns></returns>
        private bool CheckInstNumber()
        {
            // A row with data but no number would be dropped by CreateEntranceInfoFromGrid on
            // save. This check stops that and marks the empty number cells.
            bool isFalse = false;
            CellRange rg;
            for (int row = ROW_ITEM_1; row < this.gridEntInfo.Rows.Count; row++)
            {
                if (!CheckEmpty(row, COL_TARGET1_BUILD_ID, false) &&
                    string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row, COL_TARGET1_ENT_NO))))
                {
                    isFalse = true;

                    rg = this.gridEntInfo.GetCellRange(row, COL_TARGET1_ENT_NO);
                    rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }

                if (!CheckEmpty(row, COL_TARGET2_BUILD_ID, false) &&
                    string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridEntInfo.GetData(row, COL_TARGET2_ENT_NO))))
                {
                    isFalse = true;

                    rg = this.gridEntInfo.GetCellRange(row, COL_TARGET2_ENT_NO);
                    rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                }
            }

            if (isFalse)
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_ENTRANCENO);
                return false;
            }
            return true;
        }

        /// <summary>
        /// duplicated Nummer der neuen Eingangsinformation Prüfung
        /// </summary>
        /// <returns></returns>
        private bool CheckOverlapNumber()
        {
            // Compares the number strings of every pair of rows on the same side. The comparison
            // is exact and case-sensitive, and empty numbers are never compared.
            bool isFalse = false;
            List<int> regList2 = new List<int>();
            List<int> regList1 = new List<int>();
            for (int row1 = ROW_ITEM_1; row1 < gridEntInfo.Rows.Count; row1++)
            {
                if (!string.IsNullOrEmpty(
                     CM_Common.GetStringValue(
                        this.gridEntInfo.GetData(row1, COL_TARGET1_ENT_NO))) &&
                     !regList1.Contains(row1))
                {
                    for (int row2 = row1 + 1; row2 < this.gridEntInfo.Rows.Count; row2++)
                    {

                        if (!string.IsNullOrEmpty(
                             CM_Common.GetStringValue(
                                this.gridEntInfo.GetData(row2, COL_TARGET1_ENT_NO))) &&
                            !regList1.Contains(row2))
                        {
                            // Both rows of a matching pair are recorded, and regList keeps them
                            // out of later outer passes.
                            if (CM_Common.GetStringValue(
                                 this.gridEntInfo.GetData(row1, COL_TARGET1_ENT_NO)).Equals(
                                 CM_Common.GetStringValue(
                                     this.gridEntInfo.GetData(row2, COL_TARGET1_ENT_NO))))
                            {
                                // duplicated
                                regList1.Add(row1);
                                regList1.Add(row2);

                                isFalse = true;
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(
                       CM_Common.GetStringValue(
                        this.gridEntInfo.GetData(row1, COL_TARGET2_ENT_NO))) &&
                     !regList2.Contains(row1))
                {
                    for (int row2 = row1 + 1; row2 < this.gridEntInfo.Rows.Count; row2++)
                    {

                        if (!string.IsNullOrEmpty(
                             CM_Common.GetStringValue(
                                this.gridEntInfo.GetData(row2, COL_TARGET2_ENT_NO))) &&
                            !regList2.Contains(row2))
                        {
                            if (CM_Common.GetStringValue(
                                 this.gridEntInfo.GetData(row1, COL_TARGET2_ENT_NO)).Equals(
                                 CM_Common.GetStringValue(
                                     this.gridEntInfo.GetData(row2, COL_TARGET2_ENT_NO))))
                            {
                                // duplicated
                                regList2.Add(row1);
                                regList2.Add(row2);

                                isFalse = true;
                            }
                        }
                    }
                }

            }

            // All duplicate number cells are marked before a single message is shown.
            if (isFalse)
            {
                CellRange rg;
                for (int row = ROW_ITEM_1; row < this.gridEntInfo.Rows.Count; row++)
                {
                    if (regList1.Contains(row))
                    {
                        rg = this.gridEntInfo.GetCellRange(row, COL_TARGET1_ENT_NO);
                        rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }

                    if (regList2.Contains(row))
                    {
                        rg = this.gridEntInfo.GetCellRange(row, COL_TARGET2_ENT_NO);
                        rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                    }
                }

                W09_Error.Show(GTI.LangFile.ERR_ENTRANCE_INFO_UNIQUE_NO);

                return false;
            }

            return true;

        }



        /// <summary>
        /// Obergrenze der Datenanzahl
        /// </summary>
        /// <returns></returns>
        private bool CheckCount()
        {
            // Each side may hold at most 512 entries, counted like CreateEntranceInfoFromGrid
            // counts them (rows with a number). Entries past the 512th in grid order are painted
            // as errors and earlier ones as same. Example: 515 entries mark the 513th to 515th
            // rows.
            bool isOver = false;
            CellRange rg;

            if (CreateEntranceInfoFromGrid(COL_TARGET1_BUILD_ID).Length > 512)
            {
                isOver = true;
                int count = 0;
                for (int row = ROW_ITEM_1; row < this.gridEntInfo.Rows.Count; row++)
                {
                    if (!string.IsNullOrEmpty(
                         CM_Common.GetStringValue(
                            this.gridEntInfo.GetData(row, COL_TARGET1_ENT_NO))))
                    {
                        count++;
                        rg = this.gridEntInfo.GetCellRange(row, COL_TARGET1_BUILD_ID, row, COL_TARGET1_ENT_NAME);
                        if (count > 512)
                        {
                            rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                        }
                        else
                        {
                            rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                        }
                    }
                }
            }

            // Same limit and painting for the right side.
            if (CreateEntranceInfoFromGrid(COL_TARGET2_BUILD_ID).Length > 512)
            {
                isOver = true;
                int count = 0;
                for (int row = ROW_ITEM_1; row < this.gridEntInfo.Rows.Count; row++)
                {
                    if (!string.IsNullOrEmpty(
                         CM_Common.GetStringValue(
                            this.gridEntInfo.GetData(row, COL_TARGET2_ENT_NO))))
                    {
                        count++;
                        rg = this.gridEntInfo.GetCellRange(row, COL_TARGET2_BUILD_ID, row, COL_TARGET2_ENT_NAME);
                        if (count > 512)
                        {
                            rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_ERR];
                        }
                        else
                        {
                            rg.Style = this.gridEntInfo.Styles[CM00_SettingWindowBase.STYLE_SAME];
                        }
                    }
                }
            }

            if (isOver)
            {
                W09_Error.Show(GTI.LangFile.ERR_COMPARE_MERGE_OVERFLOW);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Einstellung der Data in der Zeile
        /// </summary>
        private void SetRowsData(int row)
        {
            string strBuild = string.Empty;
            string strEnt = string.Empty;

            // Grid row row shows m_EntData[row - ROW_ITEM_1]. An id of 0 is written as an empty
            // cell, which mirrors how CreateEntranceInfoFromGrid reads an empty cell back as 0.
            strBuild = ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).BulidingID == 0
                             ? string.Empty
                             : ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).BulidingID.ToString();

            strEnt = ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).EntranceID == 0
                             ? string.Empty
                             : ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).EntranceID.ToString();

            this.gridEntInfo.SetData(row, COL_TARGET1_BUILD_ID, strBuild);
            this.gridEntInfo.SetData(row, COL_TARGET1_ENT_ID, strEnt);
            this.gridEntInfo.SetData(row, COL_TARGET1_ENT_NO, ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).No);
            this.gridEntInfo.SetData(row, COL_TARGET1_ENT_NAME, ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).Name);

            // Same conversion for the right-side record of the pair.
            strBuild = ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).BulidingID == 0
                             ? string.Empty
                             : ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).BulidingID.ToString();

            strEnt = ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).EntranceID == 0
                             ? string.Empty
                             : ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).EntranceID.ToString();

            this.gridEntInfo.SetData(row, COL_TARGET2_BUILD_ID, strBuild);
            this.gridEntInfo.SetData(row, COL_TARGET2_ENT_ID, strEnt);
            this.gridEntInfo.SetData(row, COL_TARGET2_ENT_NO, ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).No);
            this.gridEntInfo.SetData(row, COL_TARGET2_ENT_NAME, ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).Name);

        }

        /// <summary>
        /// Grid und ProgressBar aktualisieren
        /// </summary>
        private void UpDataGridAndProgress()
        {
            // IsDataLoad makes gridEntInfo_CellChanged ignore the many SetData calls below.
            // Without it, every loaded cell would be clamped, diffed and flagged for undo. The
            // order matters: data first, then the layout that sizes rows and m_IsUndo from it,
            // then the cell values.
            IsDataLoad = true;
            ProgCount = 0;
            this.ProgressDialog = new CM_Progress();
            this.ProgressDialog.Show();
            this.InitializeData();
            this.InitializeGrid();
            this.RefreshDispData();
            // The steps add 20 + 20 + 10 + 10 + 10 + 10 plus RefreshDispData's share, and the bar
            // is forced to 100 before the dialog closes.
            ProgCount = 100;
            ProgressDialogClose();
            this.ProgressDialog = null;
            IsDataLoad = false;
            // Row -1 leaves no current row selected in either grid after a reload.
            this.gridSelfId.Row = -1;
            this.gridEntInfo.Row = -1;
        }
        #region Override

        /// <summary>
        /// Prüfung von Grid-Eingabe  Modus
        /// </summary>
        /// <returns>true:Korrekte Eingabe/false:Fehlerhafte Eingabe</returns>
        public override bool DataValidated()
        {
            // Sets the grid's current row to -1 before the grid is read.
            this.gridEntInfo.Row = -1;

            // The restyle first removes error marks from an earlier run. The checks then stop at
            // the first failure, each showing its own message. Later checks rely on earlier ones,
            // for example the duplicate-id check reads entrance ids that CheckInstEntranceId has
            // already required to be non-empty.
            this.CheckAllDiff();
            if (!this.CheckInstBuildId())
            {
                return false;
            }

            if (!this.CheckInstEntranceId())
            {
                return false;
            }

            if (!this.CheckOverlapEntId())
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


            if (!this.CheckCount())
            {
                return false;
            }

            return true;


        }

        /// <summary>
        /// Prüfung ist gezeigt das Ziel ist fix
        /// </summary>
        /// <returns>true:fix/false:not fix</returns>
        public override bool CheckFixed()
        {
            // Returns false as soon as any data row has a pending edit. m_IsUndo is created in
            // InitializeGrid, so this must not run before the first load.
            for (int i = ROW_ITEM_1; i < this.gridEntInfo.Rows.Count; i++)
            {
                if (this.m_IsUndo[i - ROW_ITEM_1])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Grid zu Ziel Data
        /// </summary>
        /// <returns>true:normal Eingabe/false: fehlerhafte Eingabe</returns>
        public override bool SetUnitData()
        {
            // With no pending edits there is nothing to write, so the targets are left untouched.
            if (this.CheckFixed()) { return true; }

            //Eingangsinformation
            CM.Target1.CompareData.EntInfo = CreateEntranceInfoFromGrid(COL_TARGET1_BUILD_ID);
            CM.Target2.CompareData.EntInfo = CreateEntranceInfoFromGrid(COL_TARGET2_BUILD_ID);


            // Clears all undo flags. m_EntData is not refreshed here, so btnFix_Click reloads the
            // page afterwards to make the saved data the new undo baseline.
            for (int i = ROW_ITEM_1; i < this.gridEntInfo.Rows.Count; i++)
            {
                this.m_IsUndo[i - ROW_ITEM_1] = false;
                this.gridEntInfo.SetUndoButtonStyle(false, i, 0);
            }
            return true;
        }


        /// <summary>
        /// Anzeige aller Data im Grid
        /// </summary>
        public override void RefreshDispData()
        {
            // Tabellen-Daten
            for (int i = 2; (i - 2) < this.m_EntData.Count; i++)
            {
                // Every grid row whose index is a multiple of 20 adds 10 to the progress. Example:
                // 45 pairs fill rows 2 to 46, so rows 20 and 40 add 20 in total.
                this.SetRowsData(i);
                if (i % 20 == 0)
                {
                    ProgCount += 10;
                }
            }

            // Unterschied prüfen
            this.CheckAllDiff();
        }

        #endregion

        #region Event

        /// <summary>
        /// VisibleChanged event-handler method
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CM11_EntranceInfo_VisibleChanged(object sender, EventArgs e)
        {
            // Prüfung, ob die Anzeige gemacht wird.
            if (this.Visible)
            {
                // Every time the page becomes visible, the captions are set and the grid is
                // rebuilt from the two targets. Grid edits that were not written back are
                // replaced.
                this.SetLanguage();

                this.UpDataGridAndProgress();

                // Aligns the copy-all control with the grid's copy columns, taking the current
                // horizontal scroll offset into account.
                this.gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(
                                                    this.gridEntInfo, this.gtcmAllCopy, this.AutoScrollPosition.X);

                this.ActiveControl = this.btnFix;
            }
        }

        /// <summary>
        /// Click event-handler method
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnFix_Click(object sender, EventArgs e)
        {
            // When any check fails, the grid keeps its edits and error marks so the user can
            // correct them.
            if (!this.DataValidated())
            {
                return;
            }

            this.SetUnitData();
            // Reloads so that the grid, the pairs and the undo baseline reflect what was just
            // written.
            this.UpDataGridAndProgress();
        }

        /// <summary>
        /// CellChanged event-handler method
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RowColEventArgs</param>
        private void gridEntInfo_CellChanged(object sender, RowColEventArgs e)
        {
            // Skips changes made while loading or undoing, which set IsDataLoad.
            if (IsDataLoad) { return; }

            // Building ids are held to BUILD_ID_MIN..BUILD_ID_MAX. Example: 40 becomes 32 and 0
            // becomes 1. After the clamped value is written, the method returns without running
            // the diff check and undo marking below for this event.
            if (e.Col == COL_TARGET1_BUILD_ID ||
                e.Col == COL_TARGET2_BUILD_ID)
            {
                if (!string.IsNullOrEmpty(
                     CM_Common.GetStringValue(
                       this.gridEntInfo.GetData(e.Row, e.Col))))
                {
                    int val = CM_Common.GetIntValue(
                                   this.gridEntInfo.GetData(e.Row, e.Col));

                    if (val < BUILD_ID_MIN)
                    {
                        this.gridEntInfo.SetData(e.Row, e.Col, BUILD_ID_MIN);
                        return;
                    }

                    if (val > BUILD_ID_MAX)
                    {
                        this.gridEntInfo.SetData(e.Row, e.Col, BUILD_ID_MAX);
                        return;
                    }
                }
            }

            // Entrance ids are clamped to ENT_ID_MIN..ENT_ID_MAX in the same way, for example 20
            // becomes 16.
            if (e.Col == COL_TARGET1_ENT_ID ||
                e.Col == COL_TARGET2_ENT_ID)
            {
                if (!string.IsNullOrEmpty(
                     CM_Common.GetStringValue(
                       this.gridEntInfo.GetData(e.Row, e.Col))))
                {
                    int val = CM_Common.GetIntValue(
                                   this.gridEntInfo.GetData(e.Row, e.Col));

                    if (val < ENT_ID_MIN)
                    {
                        this.gridEntInfo.SetData(e.Row, e.Col, ENT_ID_MIN);
                        return;
                    }

                    if (val > ENT_ID_MAX)
                    {
                        this.gridEntInfo.SetData(e.Row, e.Col, ENT_ID_MAX);
                        return;
                    }
                }
            }


            // The edited row is restyled with the edited side as the leading block, and its undo
            // button becomes active.
            this.CheckDiffRow(e.Row, e.Col, false);
            this.m_IsUndo[e.Row - ROW_ITEM_1] = true;
            this.gridEntInfo.SetUndoButtonStyle(true, e.Row, 0);

            if (e.Row > 0)
            {
                // Marks only the target whose block was edited as being edited, and shows its
                // change mark on the main form.
                if (e.Col >= COL_TARGET1_BUILD_ID && e.Col <= COL_TARGET1_ENT_NAME)
                {
                    CM.Target1.CompareData.ChangeState =
                             GTSystemSettingTool.Common.UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget1ChangeMark();
                }
                else if (e.Col >= COL_TARGET2_BUILD_ID && e.Col <= COL_TARGET2_ENT_NAME)
                {
                    CM.Target2.CompareData.ChangeState =
                             GTSystemSettingTool.Common.UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget2ChangeMark();
                }
            }
        }

        /// <summary>
        /// Click event-handler method
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void gridEntInfo_Click(object sender, EventArgs e)
        {
            // Uses the cell under the mouse, so a click on a header row or outside the data rows
            // does nothing.
            int col = this.gridEntInfo.MouseCol;
            int row = this.gridEntInfo.MouseRow;

            // Undo/Redo Prozess
            if (col == 0 &&
                row > ROW_ITEM_1 - 1 &&
                m_IsUndo[row - ROW_ITEM_1])
            {
                // Undo restores both sides of the row from m_EntData. IsDataLoad keeps these
                // writes from flagging the row as edited again. The targets' ChangeState is not
                // reset here.
                this.IsDataLoad = true;

                string strBuild = string.Empty;
                string strEnt = string.Empty;

                strBuild = ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).BulidingID == 0
                                 ? string.Empty
                                 : ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).BulidingID.ToString();

                strEnt = ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).EntranceID == 0
                                 ? string.Empty
                                 : ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).EntranceID.ToString();

                this.gridEntInfo.SetData(row, COL_TARGET1_BUILD_ID, strBuild);
                this.gridEntInfo.SetData(row, COL_TARGET1_ENT_ID, strEnt);
                this.gridEntInfo.SetData(row, COL_TARGET1_ENT_NO, ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).No);
                this.gridEntInfo.SetData(row, COL_TARGET1_ENT_NAME, ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target1).Name);

                strBuild = ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).BulidingID == 0
                                 ? string.Empty
                                 : ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).BulidingID.ToString();

                strEnt = ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).EntranceID == 0
                                 ? string.Empty
                                 : ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).EntranceID.ToString();

                this.gridEntInfo.SetData(row, COL_TARGET2_BUILD_ID, strBuild);
                this.gridEntInfo.SetData(row, COL_TARGET2_ENT_ID, strEnt);
                this.gridEntInfo.SetData(row, COL_TARGET2_ENT_NO, ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).No);
                this.gridEntInfo.SetData(row, COL_TARGET2_ENT_NAME, ((EntranceInfo)m_EntData[row - ROW_ITEM_1].Target2).Name);

                // After restoring, the row is restyled as a whole and its undo flag and button are
                // cleared.
                this.CheckDiffRow(row);
                this.m_IsUndo[row - ROW_ITEM_1] = false;
                this.gridEntInfo.SetUndoButtonStyle(false, row, col);

                this.IsDataLoad = false;
            }

            // Kopie nach Links Prozess
            if (col == COL_COPY_LEFT &&
                row > ROW_ITEM_1 - 1)
            {
                // Copies the right block onto the left block of the clicked row. Unlike the undo
                // branch, IsDataLoad stays false here, so the CellChanged handler is not
                // suppressed for these writes.
                this.gridEntInfo[row, COL_TARGET1_BUILD_ID] = this.gridEntInfo[row, COL_TARGET2_BUILD_ID];
                this.gridEntInfo[row, COL_TARGET1_ENT_ID] = this.gridEntInfo[row, COL_TARGET2_ENT_ID];
                this.gridEntInfo[row, COL_TARGET1_ENT_NO] = this.gridEntInfo[row, COL_TARGET2_ENT_NO];
                this.gridEntInfo[row, COL_TARGET1_ENT_NAME] = this.gridEntInfo[row, COL_TARGET2_ENT_NAME];
            }

            // Kopie nach Rechts Prozess
            if (col == COL_COPY_RIGHT &&
                row > ROW_ITEM_1 - 1)
            {
                // Copies the left block onto the right block of the clicked row, the mirror of the
                // branch above.
                this.gridEntInfo[row, COL_TARGET2_BUILD_ID] = this.gridEntInfo[row, COL_TARGET1_BUILD_ID];
                this.gridEntInfo[row, COL_TARGET2_ENT_ID] = this.gridEntInfo[row, COL_TARGET1_ENT_ID];
                this.gridEntInfo[row, COL_TARGET2_ENT_NO] = this.gridEntInfo[row, COL_TARGET1_ENT_NO];
                this.gridEntInfo[row, COL_TARGET2_ENT_NAME] = this.gridEntInfo[row, COL_TARGET1_ENT_NAME];
            }
        }

        /// <summary>
        /// Load event-handler method
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CM11_EntranceInfo_Load(object sender, EventArgs e)
        {
            // Wires the copy-all buttons once, when the control loads.
            gtcmAllCopy.BtnCopyToLeft.Click += new EventHandler(this.AllCopyToLeft_ClickEvent);
            gtcmAllCopy.BtnCopyToRight.Click += new EventHandler(this.AllCopyToRight_ClickEvent);
        }

        /// <summary> All copy to left side button event </summary>
        /// <param name="sender"> event sender </param>
        /// <param name="e"> button click event args </param>
        private void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            // Nothing is copied unless the user confirms with Yes.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            // Overwrites the left block of every data row with the right block.
            for (int i = ROW_ITEM_1; i < this.gridEntInfo.Rows.Count; i++)
            {
                this.gridEntInfo[i, COL_TARGET1_BUILD_ID] = this.gridEntInfo[i, COL_TARGET2_BUILD_ID];
                this.gridEntInfo[i, COL_TARGET1_ENT_ID] = this.gridEntInfo[i, COL_TARGET2_ENT_ID];
                this.gridEntInfo[i, COL_TARGET1_ENT_NO] = this.gridEntInfo[i, COL_TARGET2_ENT_NO];
                this.gridEntInfo[i, COL_TARGET1_ENT_NAME] = this.gridEntInfo[i, COL_TARGET2_ENT_NAME];
            }
        }

        /// <summary> All copy to right side button event </summary>
        /// <param name="sender"> event sender </param>
        /// <param name="e"> button click event args </param>
        private void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            // Needs the same Yes confirmation before anything is copied.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            // Overwrites the right block of every data row with the left block.
            for (int i = ROW_ITEM_1; i < this.gridEntInfo.Rows.Count; i++)
            {
                this.gridEntInfo[i, COL_TARGET2_BUILD_ID] = this.gridEntInfo[i, COL_TARGET1_BUILD_ID];
                this.gridEntInfo[i, COL_TARGET2_ENT_ID] = this.gridEntInfo[i, COL_TARGET1_ENT_ID];
                this.gridEntInfo[i, COL_TARGET2_ENT_NO] = this.gridEntInfo[i, COL_TARGET1_ENT_NO];
                this.gridEntInfo[i, COL_TARGET2_ENT_NAME] = this.gridEntInfo[i, COL_TARGET1_ENT_NAME];
            }
        }


        /// <summary>
        /// Click event-handler method
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CM11_EntranceInfo_Click(object sender, EventArgs e)
        {
            // A click on the panel background moves focus back to the Fix button.
            this.ActiveControl = this.btnFix;
        }

        /// <summary> Gets the cell inputing type </summary>
        /// <param name="col"> target column </param>
        /// <returns> the cell inputing type </returns>
        private eInputType GetCellInputType(int col)
        {
            // Ascii is the result for any column not listed.
            eInputType eType = eInputType.Ascii;

            // Id columns take numbers, the number columns use the RoomNo type and the name columns
            // use the RoomName type.
            switch (col)
            {
                case COL_TARGET1_BUILD_ID:
                case COL_TARGET1_ENT_ID:
                case COL_TARGET2_BUILD_ID:
                case COL_TARGET2_ENT_ID:
                    eType = eInputType.Numeric;
                    break;

                case COL_TARGET1_ENT_NO:
                case COL_TARGET2_ENT_NO:
                    eType = eInputType.RoomNo;
                    break;

                case COL_TARGET1_ENT_NAME:
                case COL_TARGET2_ENT_NAME:
                    eType = eInputType.RoomName;
                    break;
            }

            return eType;
        }

        /// <summary> Gets the cell max byte length </summary>
        /// <param name="col"> target column </param>
        /// <returns> the max inputing value </returns>
        private int GetMaxByteLength(int col)
        {
            // 0 is the result for any column not listed.
            int maxLength = 0;

            switch (col)
            {
                case COL_TARGET1_BUILD_ID:
                case COL_TARGET1_ENT_ID:
                case COL_TARGET2_BUILD_ID:
                case COL_TARGET2_ENT_ID:
                    // Two characters suffice for ids, since they are clamped to at most 32 and 16.
                    maxLength = 2;
                    break;

                case COL_TARGET1_ENT_NO:
                case COL_TARGET2_ENT_NO:
                    maxLength = MAX_NO_LENGTH;
                    break;

                case COL_TARGET1_ENT_NAME:
                case COL_TARGET2_ENT_NAME:
                    maxLength = MAX_NAME_LENGTH;
                    break;
            }

            return maxLength;
        }

        /// <summary>
        /// KeyPressEdit event for char valid
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void gridUserCode_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Uses the selected column. Only typing in the two data blocks is filtered. A
            // character rejected by CommonFunc.CheckInputChar for that column's type and length is
            // swallowed by setting Handled.
            int colsel = this.gridEntInfo.ColSel;
            if ((colsel >= COL_TARGET1_BUILD_ID && colsel <= COL_TARGET1_ENT_NAME)
                || (colsel >= COL_TARGET2_BUILD_ID && colsel <= COL_TARGET2_ENT_NAME))
            {
                // check char
                if (!CommonFunc.CheckInputChar(
                         this.gridEntInfo, e.KeyChar, this.GetCellInputType(colsel), this.GetMaxByteLength(colsel)))
                {
                    e.Handled = true;
                }
            }
        }

        #endregion



        /// <summary> スクロール時のコントロール位置をトレースする </summary>
        /// <param name="activeControl"> アクティブコントロール </param>
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current position keeps the panel from scrolling when a control, such
            // as the Fix button, receives focus.
            return this.AutoScrollPosition; // do not move scroll position
        }

        #region Designer

        /// <summary>
        /// Verwendete Ressourcen freigeben
        /// </summary>
        /// <param name="disposing">verwaltete Ressourcen freigeben</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, if there is one, before the base class
            // disposes the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Steuerelemente einstellen
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Dummy = new Label();
            this.btnFix = new Button();
            this.gridSelfId = new GTCMBaseGrid();
            this.gridEntInfo = new GTCMBaseGrid();
            this.gtcmAllCopy = new GTCMAllCopy();
            ((ISupportInitialize)this.gridSelfId).BeginInit();
            ((ISupportInitialize)this.gridEntInfo).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Dummy
            // 
            this.lbl_Dummy.AutoSize = true;
            this.lbl_Dummy.Location = new Point(958, 46);
            this.lbl_Dummy.Name = "lbl_Dummy";
            this.lbl_Dummy.Size = new Size(0, 12);
            this.lbl_Dummy.TabIndex = 3;
            // 
            // btnFix
            // 
            this.btnFix.Location = new Point(12, 570);
            this.btnFix.Margin = new Padding(3, 3, 3, 15);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new Size(120, 23);
            this.btnFix.TabIndex = 2;
            this.btnFix.Text = "Aktualisieren";
            this.btnFix.UseVisualStyleBackColor = true;
            this.btnFix.Click += new EventHandler(this.btnFix_Click);
            // 
            // gridSelfId
            // 
            this.gridSelfId.AllowDragging = AllowDraggingEnum.None;
            this.gridSelfId.AllowResizing = AllowResizingEnum.None;
            this.gridSelfId.AllowSorting = AllowSortingEnum.None;
            this.gridSelfId.AutoResize = true;
            this.gridSelfId.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gridSelfId.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridSelfId.CompareColsCount = 0;
            this.gridSelfId.CompareKeyCount = 0;
            this.gridSelfId.GridType = GTCMBaseGrid.eGridType.Language;
            this.gridSelfId.KeyReadOnly = false;
            this.gridSelfId.Location = new Point(12, 46);
            this.gridSelfId.Name = "gridSelfId";
            this.gridSelfId.Rows.Count = 1;
            this.gridSelfId.Rows.DefaultSize = 18;
            this.gridSelfId.Size = new Size(1024, 20);
            this.gridSelfId.TabIndex = 4;
            // 
            // gridEntInfo
            // 
            this.gridEntInfo.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.gridEntInfo.CompareColsCount = 0;
            this.gridEntInfo.CompareKeyCount = 0;
            this.gridEntInfo.GridType = GTCMBaseGrid.eGridType.Entrance;
            this.gridEntInfo.KeyReadOnly = false;
            this.gridEntInfo.Location = new Point(12, 71);
            this.gridEntInfo.Name = "gridEntInfo";
            this.gridEntInfo.Rows.DefaultSize = 18;
            this.gridEntInfo.ScrollBars = ScrollBars.Vertical;
            this.gridEntInfo.ScrollOptions = ScrollFlags.AlwaysVisible;
            this.gridEntInfo.Size = new Size(1042, 487);
            this.gridEntInfo.TabIndex = 1;
            this.gridEntInfo.KeyPressEdit += new KeyPressEditEventHandler(this.gridUserCode_KeyPressEdit);
            this.gridEntInfo.CellChanged += new RowColEventHandler(this.gridEntInfo_CellChanged);
            this.gridEntInfo.Click += new EventHandler(this.gridEntInfo_Click);
            // 
            // gtcmAllCopy
            // 
            this.gtcmAllCopy.Location = new Point(724, 12);
            this.gtcmAllCopy.Name = "gtcmAllCopy";
            this.gtcmAllCopy.Size = new Size(317, 30);
            this.gtcmAllCopy.TabIndex = 0;
            // 
            // CM11_EntranceInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new Size(20, 0);
            this.Controls.Add(this.gridSelfId);
            this.Controls.Add(this.lbl_Dummy);
            this.Controls.Add(this.btnFix);
            this.Controls.Add(this.gridEntInfo);
            this.Controls.Add(this.gtcmAllCopy);
            this.Name = "CM11_EntranceInfo";
            this.Size = new Size(1088, 611);
            this.Load += new EventHandler(this.CM11_EntranceInfo_Load);
            this.VisibleChanged += new EventHandler(this.CM11_EntranceInfo_VisibleChanged);
            this.Click += new EventHandler(this.CM11_EntranceInfo_Click);
            ((ISupportInitialize)this.gridSelfId).EndInit();
            ((ISupportInitialize)this.gridEntInfo).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
