/*
 * Shows a building-information comparison screen for two merge targets, side by side, with a small
 * grid for each target's own building ID and a larger grid with a building number, name and IP
 * address for each of 32 building IDs. Each time the control becomes visible it rebuilds both
 * grids, then loads values from CM.Target1/Target2 CompareData, with IsDataLoad raised so the
 * CellChanged handlers skip those writes. User edits, per-row copy buttons and undo clicks update
 * the grids, set per-row undo flags and mark the target as being edited. The fix button validates
 * in stages, confirms any changed own-ID through a dialog when needed, and only then writes the
 * grid contents back into CompareData and clears every undo flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;


namespace GTSystemSettingTool.CompareAndMerge
{
    [ToolboxItem(false)]
    public partial class CM10_BuildingInfo : CM00_SettingWindowBase
    {
        #region 定数の定義

        /// <summary>
        /// Widths in pixels that InitializeGrid applies: the key column, the two number columns,
        /// and the name and IP columns (COL_WIDHT works out to 120).
        /// </summary>
        private const int COL_WIDHT_KEY = 90;
        private const int COL_WIDHT_NO = 60;
        private const int COL_WIDHT = (100 + 20);
        private const int ROW_HEIGHT = 25;
        /// <summary>
        /// One row per building ID plus the two fixed header rows: 32 + 2 = 34 rows, so data rows
        /// run from 2 to 33.
        /// </summary>
        private const int ROW_DEFAULT_COUNT = BUILD_ID_MAX + 2;

        /// <summary>
        /// Range that gridSelfId_CellChanged clamps a typed own-ID into; BUILD_ID_MAX also sizes
        /// m_IsUndo and the number of rows RefreshDispData fills.
        /// </summary>
        private const int BUILD_ID_MIN = 1;
        private const int BUILD_ID_MAX = 32;

        /// <summary>
        /// Per-column input limits that GetMaxByteLength hands to CommonFunc.CheckInputChar for the
        /// number, name and IP columns.
        /// </summary>
        private const int MAX_NO_LENGTH = 4;
        private const int MAX_NAME_LENGTH = 32;
        private const int MAX_IPADDR_LENGTH = 39;

        /// <summary>
        /// Layout of gridBuildInfo: column 1 holds the building ID key, columns 2-4 belong to
        /// Target1, columns 5 and 6 hold the copy-left and copy-right buttons, and columns 7-9
        /// belong to Target2, so a Target2 column is always its Target1 partner plus 5.
        /// </summary>
        private const int ROW_ITEM_1 = 2;
        private const int COL_TARGET1_NO = 2;
        private const int COL_TARGET1_NAME = 3;
        private const int COL_TARGET1_IPADD = 4;
        private const int COL_TARGET2_NO = 7;
        private const int COL_TARGET2_NAME = 8;
        private const int COL_TARGET2_IPADD = 9;

        #endregion

        #region メンバ変数とプロパティ

        /// <summary>
        /// One undo flag per building row, indexed by grid row minus ROW_ITEM_1; a true entry means
        /// the row holds values not yet written back by SetUnitData.
        /// </summary>
        bool[] m_IsUndo = new bool[BUILD_ID_MAX];
        /// <summary>
        /// Undo flag for the own-ID row of gridSelfId; CheckFixed treats it like the per-row flags.
        /// </summary>
        bool m_IsUndo_Id = false;
        /// <summary>
        /// Makes InitializeGrid set the own-ID row's edit permission and styles only once per
        /// display; the VisibleChanged handler clears it again.
        /// </summary>
        bool m_SelfIdEnabledSetedFlg = false;
        /// <summary>
        /// Own-ID values for each target that undo restores and that ConfirmData compares against;
        /// they are taken from CompareData on display and refreshed by SetUnitData.
        /// </summary>
        int m_Target1_OrignalId;
        int m_Target2_OrignalId;

        List<CM_Common.UndoData> m_UndoData = new List<CM_Common.UndoData>();

        /// <summary>
        /// Read-only views of the stored own IDs, used by the undo, compare and confirm paths.
        /// </summary>
        private int Target1_OrignalId { get { return m_Target1_OrignalId; } }
        private int Target2_OrignalId { get { return m_Target2_OrignalId; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The designer setup also wires the Load, VisibleChanged and grid event handlers used
        /// below.
        /// </summary>
        public CM10_BuildingInfo()
        {
            InitializeComponent();
        }

        #endregion

        #region 共通メソッド

        /// <summary>
        /// 画面の表示文言を設定
        /// </summary>
        public override void SetLanguage()
        {
            // Replaces the designer's fixed captions with text from the active language file.
            lblBuilding.Text = GTI.LangFile.TAB_BUILDING_INFO;
            btnFix.Text = GTI.LangFile.BTN_FIX;
            gtcmAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
        }

        /// <summary>
        /// Gridを初期化します
        /// </summary>
        protected override void InitializeGrid()
        {
            // Row count has to be set before styles, headers and per-row values are applied, since
            // the loops below walk Rows.Count.
            this.gridBuildInfo.Rows.Count = ROW_DEFAULT_COUNT;
            this.gridBuildInfo.AddStyles();
            this.gridBuildInfo.SetCommonStyle();
            this.gridBuildInfo.SetHeaders(GTCMBaseGrid.eHeaderType.KeySingle_Col3);
            this.gridBuildInfo.SetRowHeight();
            this.gridBuildInfo.SetDataRowTextAlign(TextAlignEnum.LeftCenter);
            // The first header row is made taller than the rest so the wrapped item captions fit.
            this.gridBuildInfo.Rows[0].Height = 40;

            // Columns 5 and 6, the copy buttons, keep whatever width the grid's header setup gives
            // them.
            this.gridBuildInfo.Cols[1].Width = COL_WIDHT_KEY;
            this.gridBuildInfo.Cols[2].Width = COL_WIDHT_NO;
            this.gridBuildInfo.Cols[3].Width = COL_WIDHT;
            this.gridBuildInfo.Cols[4].Width = COL_WIDHT;
            this.gridBuildInfo.Cols[7].Width = COL_WIDHT_NO;
            this.gridBuildInfo.Cols[8].Width = COL_WIDHT;
            this.gridBuildInfo.Cols[9].Width = COL_WIDHT;

            this.gridBuildInfo.SetKeyCaption(GTI.LangFile.LBL_BUILDING_ID);
            // Centres the building ID key in every data row, from row 2 to the last row.
            this.gridBuildInfo.GetCellRange(ROW_ITEM_1, 1, this.gridBuildInfo.Rows.Count - 1, 1).StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            this.gridBuildInfo.SetItemCaption(GTI.LangFile.BUILDING_INFO_NO, GTI.LangFile.BUILDING_INFO_NAME, GTI.LangFile.LBL_BUILDING_IPADDRESS);

            for (int i = 0; i < this.gridBuildInfo.Cols.Count; i++)
            {
                this.gridBuildInfo.Cols[i].StyleNew.WordWrap = true;
            }

            // Each data row gets an undo caption and the two copy arrows; gridBuildInfo_Click
            // recognises these columns by their index, not by their text.
            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                this.gridBuildInfo[i, COL_CONST_UNDO] = GTI.LangFile.BTN_UNDO;
                this.gridBuildInfo[i, 5] = COPY_LEFT;
                this.gridBuildInfo[i, 6] = COPY_RIGHT;
            }

            // Starts every row with no pending undo and with the undo button drawn as inactive.
            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                m_IsUndo[i - ROW_ITEM_1] = false;
                this.gridBuildInfo.SetUndoButtonStyle(false, i, COL_CONST_UNDO);
            }

            // Forces string data so that building numbers such as leading-zero values are stored
            // and compared as typed text rather than converted to numbers.
            this.gridBuildInfo.Cols[COL_TARGET1_NO].DataType = typeof(string);
            this.gridBuildInfo.Cols[COL_TARGET1_NAME].DataType = typeof(string);
            this.gridBuildInfo.Cols[COL_TARGET1_IPADD].DataType = typeof(string);
            this.gridBuildInfo.Cols[COL_TARGET2_NO].DataType = typeof(string);
            this.gridBuildInfo.Cols[COL_TARGET2_NAME].DataType = typeof(string);
            this.gridBuildInfo.Cols[COL_TARGET2_IPADD].DataType = typeof(string);

            // Both targets' columns share the same names, so code that works by column name treats
            // the two sides alike.
            this.gridBuildInfo.Cols[COL_TARGET1_NO].Name = COL_NAME_NO;
            this.gridBuildInfo.Cols[COL_TARGET1_NAME].Name = COL_NAME_NAME;
            this.gridBuildInfo.Cols[COL_TARGET1_IPADD].Name = COL_NAME_IPADDR;
            this.gridBuildInfo.Cols[COL_TARGET2_NO].Name = COL_NAME_NO;
            this.gridBuildInfo.Cols[COL_TARGET2_NAME].Name = COL_NAME_NAME;
            this.gridBuildInfo.Cols[COL_TARGET2_IPADD].Name = COL_NAME_IPADDR;
            // The IP columns are shown when either target's unit key contains the MCX label, but
            // each side can be edited only when its own target is MCX; the other side stays
            // visible and read-only.
            if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) || CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                this.gridBuildInfo.Cols[COL_TARGET1_IPADD].Visible = true;
                this.gridBuildInfo.Cols[COL_TARGET1_IPADD].AllowEditing = (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX)) ? true : false;
                this.gridBuildInfo.Cols[COL_TARGET2_IPADD].Visible = true;
                this.gridBuildInfo.Cols[COL_TARGET2_IPADD].AllowEditing = (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX)) ? true : false;
            }
            else
            {
                // With no MCX target the IP columns are hidden with zero width, and the name
                // columns widen to 240 to take up the freed space.
                this.gridBuildInfo.Cols[COL_TARGET1_IPADD].Visible = false;
                this.gridBuildInfo.Cols[COL_TARGET1_IPADD].Width = 0;
                this.gridBuildInfo.Cols[COL_TARGET2_IPADD].Visible = false;
                this.gridBuildInfo.Cols[COL_TARGET2_IPADD].Width = 0;
                this.gridBuildInfo.Cols[COL_TARGET1_NAME].Width = 240;
                this.gridBuildInfo.Cols[COL_TARGET2_NAME].Width = 240;
            }

            // The grid width is the sum of all column widths plus 20 pixels; for example, widths
            // of 30+90+60+120+120+30+30+60+120+120 = 780 would give 800.
            int total = 0;
            for (int i = 0; i < this.gridBuildInfo.Cols.Count; i++)
            {
                total += this.gridBuildInfo.Cols[i].Width;
            }
            // The width is recomputed on every display because the IP columns may have been hidden
            // or shown for the current targets.
            this.gridBuildInfo.Width = total + 20;

            // Clears the current row so no cell is selected when the screen opens.
            this.gridBuildInfo.Row = -1;

            //棟固有ＩＤ
            this.gridSelfId.Rows.Count = 3;
            // The own-ID grid has one data row (row 2) under two header rows, with one column per
            // target plus undo and copy columns.
            this.gridSelfId.Cols.Count = 6;
            this.gridSelfId.AddStyles();
            this.gridSelfId.SetCommonStyle();
            this.gridSelfId.SetHeaders(GTCMBaseGrid.eHeaderType.KeySingle_Col1);
            this.gridSelfId.Cols[COL_CONST2].Width = 150;
            this.gridSelfId.Cols[COL1_TARGET1].Width = 240;
            this.gridSelfId.Cols[COL1_TARGET2].Width = 240;
            this.gridSelfId[2, COL_CONST2] = GTI.LangFile.LBL_SELF_MCX_ID;
            this.gridSelfId[2, COL_CONST_UNDO] = GTI.LangFile.BTN_UNDO;
            this.gridSelfId[2, COL1_COPY_LEFT] = COPY_LEFT;
            this.gridSelfId[2, COL1_COPY_RIGHT] = COPY_RIGHT;

            this.gridSelfId.SetRowHeight();

            m_IsUndo_Id = false;
            this.gridSelfId.SetUndoButtonStyle(false, 2, COL_CONST_UNDO);

            // Runs only on the first InitializeGrid call after the control becomes visible; while
            // the flag stays set, the row keeps the permission and colours chosen here.
            if (!m_SelfIdEnabledSetedFlg)
            {
                if (!EnabledSelfIdEdit())
                {
                    this.gridSelfId.Rows[2].AllowEditing = false;
                    this.gridSelfId.Cols[COL1_COPY_LEFT].Style = this.gridSelfId.Styles[STYLE_UNDO_OFF];
                    this.gridSelfId.Cols[COL1_COPY_RIGHT].Style = this.gridSelfId.Styles[STYLE_UNDO_OFF];
                    this.gridSelfId.Cols[COL1_TARGET1].StyleNew.ForeColor = Color.DimGray;
                    this.gridSelfId.Cols[COL1_TARGET2].StyleNew.ForeColor = Color.DimGray;
                }
                else
                {
                    this.gridSelfId.Rows[2].AllowEditing = true;
                    this.gridSelfId.Cols[COL1_COPY_LEFT].Style = this.gridSelfId.Styles[STYLE_UNDO_ON];
                    this.gridSelfId.Cols[COL1_COPY_RIGHT].Style = this.gridSelfId.Styles[STYLE_UNDO_ON];
                    this.gridSelfId.Cols[COL1_TARGET1].StyleNew.ForeColor = Color.Black;
                    this.gridSelfId.Cols[COL1_TARGET2].StyleNew.ForeColor = Color.Black;
                }
                m_SelfIdEnabledSetedFlg = true; //棟固有IDは編集可能か不可かを無制限に設定を繰り返さないようにするために最初だけ設定させる

                // Height comes from the row count: 3 rows × 40 − 20 = 100 pixels.
                this.gridSelfId.Height = this.gridSelfId.Rows.Count * 40 - 20;
            }

            // Both own-ID columns are named as numeric so name-based handling treats them as
            // numbers.
            this.gridSelfId.Cols[COL1_TARGET1].Name = COL_NAME_NUMERIC;
            this.gridSelfId.Cols[COL1_TARGET2].Name = COL_NAME_NUMERIC;
        }

        /// <summary>
        /// 棟固有IDがエディット可能かどうか
        /// </summary>
        /// <returns></returns>
        private bool EnabledSelfIdEdit()
        {
            // Editing of the own ID is allowed only when both targets are units and the site
            // system is not MULTIPUL; any other combination returns false.
            if (CM.Target1.TargetType != CM_Common.eTargetType.Unit ||
                CM.Target2.TargetType != CM_Common.eTargetType.Unit)
            {
                return false;
            }
            //マルチなのにGT以外が一つも無いなら、エディット不可
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL &&
                CM.Target1.TargetType == CM_Common.eTargetType.Unit &&
                    CM.Target2.TargetType == CM_Common.eTargetType.Unit)
            {
                return false;
            }

            // Reached only with two unit targets on a site system other than MULTIPUL.
            return true;
        }

        //棟固有IDのUndoボタンの活性制御
        private void SetEnabledForSelfIdGridUndoBtn()
        {
            // Reads both own-ID cells as integers and turns the undo button on if either one
            // differs from the value stored when the screen was shown or last fixed; for example,
            // a stored 3 and a cell of 5 turn it on.
            int id1 = CM_Common.GetIntValue(this.gridSelfId.GetData(2, COL1_TARGET1));
            int id2 = CM_Common.GetIntValue(this.gridSelfId.GetData(2, COL1_TARGET2));

            if (Target1_OrignalId != id1 || Target2_OrignalId != id2)
            {
                //棟固有IDは読込んだ値とUndoボタンを活性にする値が違っていたらUndoボタン活性
                m_IsUndo_Id = true;
                this.gridSelfId.SetUndoButtonStyle(true, 2, COL_CONST_UNDO);
            }
            else
            {
                m_IsUndo_Id = false;
                this.gridSelfId.SetUndoButtonStyle(false, 2, COL_CONST_UNDO);
            }
        }

        /// <summary>
        /// 機器固有IDを比較し、色の制御を行う
        /// </summary>
        private void CheckDiffSelfId()
        {
            // Colours both own-ID cells with the diff style when their text differs and with the
            // same style when it matches, for example "3" and "3" are the same, while "3" and "03"
            // are not.
            CellRange target1 = this.gridSelfId.GetCellRange(2, COL1_TARGET1);
            CellRange target2 = this.gridSelfId.GetCellRange(2, COL1_TARGET2);

            //アスキー文字列として比較
            if (!CM_Common.GetStringValue(this.gridSelfId.GetData(2, COL1_TARGET1)).Equals(CM_Common.GetStringValue(this.gridSelfId.GetData(2, COL1_TARGET2))))
            {
                target1.Style = this.gridSelfId.Styles[STYLE_DIFF];
                target2.Style = this.gridSelfId.Styles[STYLE_DIFF];
            }
            else
            {
                target1.Style = this.gridSelfId.Styles[STYLE_SAME];
                target2.Style = this.gridSelfId.Styles[STYLE_SAME];
            }
        }

        /// <summary>
        /// 画面表示データを比較し、差分があった場合は赤色にする。
        /// </summary>
        private void CheckDiffRow(int row)
        {
            // Compares the Target1 number, name and IP cells of one row with their Target2
            // partners five columns to the right and colours each pair.
            string style = string.Empty;

            for (int col = COL_TARGET1_NO; col <= COL_TARGET1_IPADD; col++)
            {
                CellRange target1 = this.gridBuildInfo.GetCellRange(row, col);
                // Partner column: for example, column 3 (Target1 name) is paired with 3 + (7 − 2)
                // = 8 (Target2 name).
                CellRange target2 = this.gridBuildInfo.GetCellRange(row, col + (COL_TARGET2_NO - COL_TARGET1_NO));

                //アスキー文字列として比較
                if (!CM_Common.GetStringValue(this.gridBuildInfo.GetData(row, col)).Equals(CM_Common.GetStringValue(this.gridBuildInfo.GetData(row, col + (COL_TARGET2_NO - COL_TARGET1_NO)))))
                {
                    style = STYLE_DIFF;
                }
                else
                {
                    style = STYLE_SAME;
                }

                // IP cells go through SetIpAddrCellBackColor so that a non-MCX side gets the
                // invalid style instead of a diff colour.
                if (col != COL_TARGET1_IPADD)
                {
                    target1.Style = this.gridBuildInfo.Styles[style];
                    target2.Style = this.gridBuildInfo.Styles[style];
                }
                else
                {
                    SetIpAddrCellBackColor(style, row, COL_TARGET1_IPADD);
                    SetIpAddrCellBackColor(style, row, COL_TARGET2_IPADD);
                }
            }
        }

        /// <summary>
        /// 画面表示データを比較し、差分があった場合は赤色にする。
        /// </summary>
        private void CheckAllDiff()
        {
            // Recolours every data row; DataValidated and CheckOverlapNumber use it to replace
            // earlier error styles with diff or same styles.
            for (int row = ROW_ITEM_1; row < this.gridBuildInfo.Rows.Count; row++)
            {
                CheckDiffRow(row);
            }
        }

        /// <summary>
        /// 指定されたセルで差分チェックを行う。
        /// 相違していたら背景色をセルの背景を赤色にする
        /// </summary>
        /// <param name="isOnly">isOnly=TRUEなら先方の棟情報は初期化されているので赤色にしない</param>
        private void CheckDiffCell(int row, int col, bool isOnly)
        {
            // Finds the partner column on the other side: columns below 5 are Target1 and shift
            // right by 5, others shift left by 5, so column 8 pairs with 3 and column 2 with 7.
            int target2Col = (col < 5) ? col + (COL_TARGET2_NO - COL_TARGET1_NO) : col - (COL_TARGET2_NO - COL_TARGET1_NO);
            CellRange target1 = this.gridBuildInfo.GetCellRange(row, col);
            CellRange target2 = this.gridBuildInfo.GetCellRange(row, target2Col);
            string style = STYLE_DIFF;

            //アスキー文字列として比較
            if (CM_Common.GetStringValue(this.gridBuildInfo.GetData(row, col)) == CM_Common.GetStringValue(this.gridBuildInfo.GetData(row, target2Col)))
            {
                style = STYLE_SAME;
            }
            // Only the edited cell is always recoloured; its partner is recoloured only when
            // isOnly is false and the partner does not currently carry the error style, so a
            // validation mark on the other side survives an edit here.
            switch (col)
            {
                //IPアドレス
                case COL_TARGET1_IPADD:
                case COL_TARGET2_IPADD:
                    SetIpAddrCellBackColor(style, row, col);
                    if (isOnly == false && !target2.Style.Name.Equals(this.gridBuildInfo.Styles[STYLE_ERR].Name))
                    {
                        SetIpAddrCellBackColor(style, row, target2Col);
                    }
                    break;

                default:
                    target1.Style = this.gridBuildInfo.Styles[style];
                    if (isOnly == false && !target2.Style.Name.Equals(this.gridBuildInfo.Styles[STYLE_ERR].Name))
                    {
                        target2.Style = this.gridBuildInfo.Styles[style];
                    }
                    break;
            }
        }

        /// <summary>
        /// Gridの選択データを棟情報クラスの配列にして返します
        /// </summary>
        private BuildingInfo[] CreateBuildingInfoFromGrid(int col)
        {
            // Builds one BuildingInfo for each grid data row, 32 in all, including rows whose
            // fields are empty.
            List<BuildingInfo> retVal = new List<BuildingInfo>();
            // col must be the number column of one target; any value other than COL_TARGET1_NO
            // reads Target2's unit key.
            string unitKey = (col == COL_TARGET1_NO) ? CM.Target1.UnitKey : CM.Target2.UnitKey;

            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                // The building ID comes from the shared key column, so both targets' arrays carry
                // the same ID for a given row.
                int id = CM_Common.GetIntValue(this.gridBuildInfo.GetData(i, COL_CONST2));
                string no = CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, col));
                string name = CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, col + 1));
                // For a non-MCX target the IP is stored as an empty string, whatever the hidden IP
                // cell contains.
                string ipAddr = (!unitKey.Contains(GTI.LangFile.LBL_MCX)) ? string.Empty : CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, col + 2));
                retVal.Add(new BuildingInfo(id, no, name, ipAddr));
            }
            return retVal.ToArray();
        }

        /// <summary>
        /// Marks as an error every target number cell that is empty while its row has a name, or
        /// has an IP on an MCX target, then shows one message and returns false if any were found.
        /// </summary>
        private bool CheckInstNumber()
        {
            bool isError = false;
            CellRange flexCell;

            // Both targets are checked for every row before the message is shown, so all missing
            // numbers are marked at once.
            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                #region Targe1
                //名称またはＩＰが入っているにもかかわらず、棟番号が未入力になっていたら、エラー
                if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET1_NAME))) ||
                    (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) && !string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET1_IPADD)))))
                {
                    //棟番号が未入力の場合はエラー
                    if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET1_NO))))
                    {
                        isError = true;
                        flexCell = this.gridBuildInfo.GetCellRange(i, COL_TARGET1_NO);
                        flexCell.Style = this.gridBuildInfo.Styles[STYLE_ERR];
                    }
                }
                #endregion

                #region Targe2
                //名称またはＩＰが入っているにもかかわらず、棟番号が未入力になっていたら、エラー
                if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET2_NAME))) ||
                    (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX) && !string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET2_IPADD)))))
                {
                    //棟番号が未入力の場合はエラー
                    if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET2_NO))))
                    {
                        isError = true;
                        flexCell = this.gridBuildInfo.GetCellRange(i, COL_TARGET2_NO);
                        flexCell.Style = this.gridBuildInfo.Styles[STYLE_ERR];
                    }
                }
                #endregion
            }

            // Error styles set here stay in place until a later CheckAllDiff or cell edit
            // recolours them.
            if (isError)
            {
                //棟情報の名称またはＩＰが入力されているとき棟番号の入力は必須です
                W09_Error.Show(GTI.LangFile.ERR_INST_BUILDINGNO);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Looks for building numbers that are repeated within one target's column; each target is
        /// checked on its own, so the same number on both sides is allowed.
        /// </summary>
        private bool CheckOverlapNumber()
        {
            bool isError = false;
            List<int> errRowIds = new List<int>();
            List<int> errRowNames = new List<int>();

            // Pairwise scan that skips empty cells and rows already marked; for example, with "A"
            // in rows 2, 5 and 9, pair (2,5) adds 2 and 5, then pair (2,9) adds 9, so all three
            // are marked.
            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET1_NO))) && !errRowIds.Contains(i))
                {
                    for (int j = (i + 1); j < this.gridBuildInfo.Rows.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(j, COL_TARGET1_NO))) && !errRowIds.Contains(j) &&
                            CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET1_NO)).Equals(CM_Common.GetStringValue(this.gridBuildInfo.GetData(j, COL_TARGET1_NO))))
                        {
                            errRowIds.Add(i);
                            errRowIds.Add(j);
                            isError = true;
                        }
                    }
                }
            }

            // Same scan for Target2's numbers, collecting into errRowNames.
            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET2_NO))) && !errRowNames.Contains(i))
                {
                    for (int j = (i + 1); j < this.gridBuildInfo.Rows.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(j, COL_TARGET2_NO))) && !errRowNames.Contains(j) &&
                            CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET2_NO)).Equals(CM_Common.GetStringValue(this.gridBuildInfo.GetData(j, COL_TARGET2_NO))))
                        {
                            errRowNames.Add(i);
                            errRowNames.Add(j);
                            isError = true;
                        }
                    }
                }
            }

            // Duplicates on either side are marked with the error style and reported with a single
            // message.
            if (isError)
            {
                CellRange flexCell;

                for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
                {
                    if (errRowIds.Contains(i))
                    {
                        flexCell = this.gridBuildInfo.GetCellRange(i, COL_TARGET1_NO);
                        flexCell.Style = this.gridBuildInfo.Styles[STYLE_ERR];
                    }
                    if (errRowNames.Contains(i))
                    {
                        flexCell = this.gridBuildInfo.GetCellRange(i, COL_TARGET2_NO);
                        flexCell.Style = this.gridBuildInfo.Styles[STYLE_ERR];
                    }
                }

                W09_Error.Show(GTI.LangFile.ERR_BUILDING_INFO_UNIQUE_NO);
                return false;
            }

            // When there are no duplicates, every row is recoloured by diff so that error styles
            // left by earlier checks are cleared.
            CheckAllDiff();

            return true;
        }

        /// <summary>
        /// Marks IP addresses repeated within a target's column, checking only the sides whose unit
        /// key is MCX, then shows one message and returns false if any were found.
        /// </summary>
        private bool CheckOverlapIpAddress()
        {
            bool isError = false;
            List<int> errRowIds = new List<int>();
            List<int> errRowNames = new List<int>();

            // Target1 uses the same pairwise, skip-marked scan as CheckOverlapNumber.
            if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET1_IPADD))) && !errRowIds.Contains(i))
                    {
                        for (int j = (i + 1); j < this.gridBuildInfo.Rows.Count; j++)
                        {
                            if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(j, COL_TARGET1_IPADD))) && !errRowIds.Contains(j) &&
                                CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET1_IPADD)).Equals(CM_Common.GetStringValue(this.gridBuildInfo.GetData(j, COL_TARGET1_IPADD))))
                            {
                                errRowIds.Add(i);
                                errRowIds.Add(j);
                                isError = true;
                            }
                        }
                    }
                }
            }

            // Target2 compares every non-empty IP against every later one; each matching pair adds
            // both rows to errRowNames.
            if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET2_IPADD))))
                    {
                        if (errRowNames.Contains(i))
                        {
                            errRowNames.Add(i);
                        }

                        for (int j = (i + 1); j < this.gridBuildInfo.Rows.Count; j++)
                        {
                            if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridBuildInfo.GetData(j, COL_TARGET2_IPADD))))
                            {
                                if (errRowNames.Contains(j))
                                {
                                    errRowNames.Add(j);
                                }

                                if (CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET2_IPADD)).Equals(CM_Common.GetStringValue(this.gridBuildInfo.GetData(j, COL_TARGET2_IPADD))))
                                {
                                    errRowNames.Add(i);
                                    errRowNames.Add(j);
                                    isError = true;
                                }
                            }
                        }
                    }
                }
            }

            // All marked IP cells on both sides get the error style before the single message is
            // shown.
            if (isError)
            {
                CellRange flexCell;

                for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
                {
                    flexCell = this.gridBuildInfo.GetCellRange(i, COL_TARGET1_IPADD);
                    if (errRowIds.Contains(i))
                    {
                        flexCell.Style = this.gridBuildInfo.Styles[STYLE_ERR];
                    }
                    flexCell = this.gridBuildInfo.GetCellRange(i, COL_TARGET2_IPADD);
                    if (errRowNames.Contains(i))
                    {
                        flexCell.Style = this.gridBuildInfo.Styles[STYLE_ERR];
                    }
                }

                W09_Error.Show(GTI.LangFile.ERR_BUILDING_INFO_UNIQUE_IPADDRESS);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs CheckIPAddress from each MCX target's CompareData on that target's IP cell in every
        /// data row, empty ones included, and marks every cell it rejects.
        /// </summary>
        private bool CheckFormatIpAddress()
        {
            bool isError = false;
            string data = string.Empty;

            // With no MCX target there are no IP values to check, so the check passes at once.
            if (!CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) &&
                !CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                return true;
            }

            // Every row is checked before the message is shown, so all rejected cells are marked
            // together.
            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                {
                    data = CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET1_IPADD));
                    if (!CM.Target1.CompareData.CheckIPAddress(data, UnitData.eIpAddressType.Ip))
                    {
                        isError = true;
                        CellRange flexCell = this.gridBuildInfo.GetCellRange(i, COL_TARGET1_IPADD);
                        flexCell.Style = this.gridBuildInfo.Styles[STYLE_ERR];
                    }
                }

                if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                {
                    data = CM_Common.GetStringValue(this.gridBuildInfo.GetData(i, COL_TARGET2_IPADD));
                    if (!CM.Target2.CompareData.CheckIPAddress(data, UnitData.eIpAddressType.Ip))
                    {
                        isError = true;
                        CellRange flexCell = this.gridBuildInfo.GetCellRange(i, COL_TARGET2_IPADD);
                        flexCell.Style = this.gridBuildInfo.Styles[STYLE_ERR];
                    }
                }
            }

            // Reports all format errors with one message.
            if (isError)
            {
                W09_Error.Show(GTI.LangFile.ERR_BUILDING_INFO_FORMAT_IPADDRESS);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 画面の確定処理時にチェックを行う処理
        /// </summary>
        /// <returns>問題なければ</returns>
        public override bool DataValidated()
        {
            // Clears the current row of both grids so no cell is left selected while checks
            // recolour cells and dialogs open.
            this.gridSelfId.Row = -1;
            this.gridBuildInfo.Row = -1;

            // Resets styles first so that error marks from an earlier failed attempt do not
            // linger.
            CheckAllDiff();

            // The checks run in order and stop at the first failure: missing numbers, duplicate
            // numbers, IP format, then duplicate IPs; ConfirmData is reached only when all pass.
            if (!CheckInstNumber()) { return false; }

            if (!CheckOverlapNumber()) { return false; }

            if (!CheckFormatIpAddress()) { return false; }

            if (!CheckOverlapIpAddress()) { return false; }

            // Handles changed own IDs, which may open a confirmation dialog and may put a declined
            // ID back to its stored value.
            ConfirmData();

            return true;
        }

        /// <summary>
        /// 各データが確定されているかどうかを調べる
        /// </summary>
        public override bool CheckFixed()
        {
            // Any pending undo flag, for the own ID or for any building row, means the screen
            // holds changes that are not yet fixed.
            if (m_IsUndo_Id) { return false; }
            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                if (m_IsUndo[i - ROW_ITEM_1]) { return false; }
            }
            return true;
        }

        /// <summary>
        /// 画面表示の各データをデータクラスに格納する
        /// </summary>
        public override bool SetUnitData()
        {
            //確定されていないデータがなければ反映しない
            if (CheckFixed()) { return true; }

            // When nothing is pending the method returns at once, so grid values are written to
            // CompareData only after an edit has set an undo flag.
            string data = CM_Common.GetStringValue(this.gridSelfId.GetData(2, COL1_TARGET1));
            if (!string.IsNullOrEmpty(data))
            {
                // An empty cell leaves SelfMcxId unchanged; int.Parse relies on ConfirmData having
                // refilled empty cells and on the numeric-only key filter.
                CM.Target1.CompareData.SelfMcxId = int.Parse(data);
                // The written value also becomes the new stored own ID, so later undo clicks
                // return to it.
                m_Target1_OrignalId = int.Parse(data);
            }

            //棟情報
            CM.Target1.CompareData.Buildinfo = CreateBuildingInfoFromGrid(COL_TARGET1_NO);

            data = CM_Common.GetStringValue(this.gridSelfId.GetData(2, COL1_TARGET2));
            if (!string.IsNullOrEmpty(data))
            {
                CM.Target2.CompareData.SelfMcxId = int.Parse(data);
                m_Target2_OrignalId = int.Parse(data);
            }

            //棟情報
            CM.Target2.CompareData.Buildinfo = CreateBuildingInfoFromGrid(COL_TARGET2_NO);

            // After writing back, every undo flag and button is cleared, which makes CheckFixed
            // report the screen as fixed.
            m_IsUndo_Id = false;
            this.gridSelfId.SetUndoButtonStyle(false, 2, COL_CONST_UNDO);

            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                m_IsUndo[i - ROW_ITEM_1] = false;
                this.gridBuildInfo.SetUndoButtonStyle(false, i, COL_CONST_UNDO);
            }

            // Clears the current row of both grids.
            this.gridSelfId.Row = -1;
            this.gridBuildInfo.Row = -1;

            return true;
        }

        /// <summary>
        /// データをデータクラスからそれぞれのコントロールに表示する
        /// </summary>
        public override void RefreshDispData()
        {
            //棟固有ＩＤ
            this.gridSelfId.SetData(2, COL1_TARGET1, CM.Target1.CompareData.SelfMcxId.ToString());
            // Own IDs are written as strings; CheckDiffSelfId then colours the pair.
            this.gridSelfId.SetData(2, COL1_TARGET2, CM.Target2.CompareData.SelfMcxId.ToString());
            CheckDiffSelfId();

            //棟情報
            for (int i = 0; i < BUILD_ID_MAX; i++)
            {
                // Expects each target's Buildinfo to hold at least 32 entries, one per data row in
                // order.
                this.gridBuildInfo.SetData(i + ROW_ITEM_1, COL_CONST2, CM.Target1.CompareData.Buildinfo[i].ID);
                this.gridBuildInfo.SetData(i + ROW_ITEM_1, COL_TARGET1_NO, CM.Target1.CompareData.Buildinfo[i].No);
                this.gridBuildInfo.SetData(i + ROW_ITEM_1, COL_TARGET1_NAME, CM.Target1.CompareData.Buildinfo[i].Name);
                this.gridBuildInfo.SetData(i + ROW_ITEM_1, COL_TARGET1_IPADD, CM.Target1.CompareData.Buildinfo[i].IpAdress);

                this.gridBuildInfo.SetData(i + ROW_ITEM_1, COL_TARGET2_NO, CM.Target2.CompareData.Buildinfo[i].No);
                this.gridBuildInfo.SetData(i + ROW_ITEM_1, COL_TARGET2_NAME, CM.Target2.CompareData.Buildinfo[i].Name);
                this.gridBuildInfo.SetData(i + ROW_ITEM_1, COL_TARGET2_IPADD, CM.Target2.CompareData.Buildinfo[i].IpAdress);
            }

            // Colours all rows once after loading; this runs while IsDataLoad is still true, so
            // CellChanged handlers do nothing during the load.
            CheckAllDiff();
        }

        #endregion

        #region UIイベント
        
        /// <summary>
        /// ユーザーコントロールの表示変更イベント
        /// </summary>
        private void CM10_BuildingInfo_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the control rebuilds the whole screen from CompareData, so edits that were
            // not fixed before it was hidden are not kept.
            if (this.Visible)
            {
                // Clearing the flag makes InitializeGrid decide the own-ID row's edit permission
                // again for the current targets.
                m_SelfIdEnabledSetedFlg = false; //棟固有IDの編集可否を再設定させる
                m_Target1_OrignalId = CM.Target1.CompareData.SelfMcxId;
                m_Target2_OrignalId = CM.Target2.CompareData.SelfMcxId;

                SetLanguage();
                // InitializeGrid must run before RefreshDispData so the 34 rows exist; IsDataLoad
                // keeps the loaded values from being treated as user edits.
                this.IsDataLoad = true;      // データロード中フラグをON
                InitializeGrid();
                RefreshDispData();
                this.IsDataLoad = false;      // データロード中フラグをOFF

                // Places the copy-all control relative to the grid, whose width InitializeGrid has
                // just recomputed, taking the current scroll offset into account.
                gtcmAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(gridBuildInfo, gtcmAllCopy, AutoScrollPosition.X);

                // Focus goes to the fix button so no grid cell starts in edit mode.
                ActiveControl = btnFix;
            }
        }

        /// <summary>
        /// 確定ボタンのクリックイベント
        /// </summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            // A failed check leaves the grids and undo flags as they are, so the user can correct
            // the marked cells and press the button again.
            if (!DataValidated()) 
            {
                //確定ボタンを押下して、エラーが出た場合はまだ確定できる状態なので、リターンする
                return;
            }

            //確定が押下された場合は表示データをデータクラスに反映し、データクラスを確定済みに更新する
            SetUnitData();
        }

        /// <summary>
        /// 棟固有IDグリッドのセル変更イベント
        /// </summary>
        private void gridSelfId_CellChanged(object sender, RowColEventArgs e)
        {
            // Writes made while loading, undoing or confirming are skipped here.
            if (this.IsDataLoad)    // データのロード中は処理しない
            {
                return;
            }

            // A value outside 1..32 is replaced with the nearest limit and the handler returns;
            // for example, 0 becomes 1 and 45 becomes 32.
            if (!string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridSelfId.GetData(e.Row, e.Col))))
            {
                // Input is limited to numeric characters by gridSelfId_KeyPressEdit, which
                // int.Parse here relies on.
                int num = int.Parse(CM_Common.GetStringValue(this.gridSelfId.GetData(e.Row, e.Col)));

                //1未満の値は1に変換
                if (num < BUILD_ID_MIN)
                {
                    this.gridSelfId.SetData(e.Row, e.Col, BUILD_ID_MIN);
                    return;
                }

                //32を超える値は32に変換
                if (num > BUILD_ID_MAX)
                {
                    this.gridSelfId.SetData(e.Row, e.Col, BUILD_ID_MAX);
                    return;
                }
            }
            else
            {
                // A cleared cell is treated as a pending edit: the cells are recoloured, undo is
                // turned on and the target is marked as being edited.
                CheckDiffSelfId();

                m_IsUndo_Id = true;
                this.gridSelfId.SetUndoButtonStyle(true, e.Row, COL_CONST_UNDO);

                if (e.Col == COL1_TARGET1)
                {
                    CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget1ChangeMark();
                }
                else if (e.Col == COL1_TARGET2)
                {
                    CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget2ChangeMark();
                }
                return;
            }

            // A value within range marks its target as being edited; undo is then turned on or off
            // by comparing against the stored IDs.
            if (e.Col == COL1_TARGET1)
            {
                CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget1ChangeMark();
            }
            else if (e.Col == COL1_TARGET2)
            {
                CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget2ChangeMark();
            }

            CheckDiffSelfId();
            SetEnabledForSelfIdGridUndoBtn();
        }

        /// <summary>
        /// 棟情報グリッドのセル変更イベント
        /// </summary>
        private void gridBuildInfo_CellChanged(object sender, RowColEventArgs e)
        {
            // Data writes during loading and row undo are skipped here.
            if (this.IsDataLoad)    // データのロード中は処理しない
            {
                return;
            }

            // IP cells are diff-checked only when both targets are MCX; otherwise the IP colours
            // set by SetIpAddrCellBackColor are left alone.
            if ((CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX)) ||
                (e.Col != COL_TARGET1_IPADD && e.Col != COL_TARGET2_IPADD))
            {
                this.CheckDiffCell(e.Row, e.Col, false);
            }

            // Any change to a data row turns on that row's undo button, even if the new value
            // matches the stored one.
            m_IsUndo[e.Row - ROW_ITEM_1] = true;
            this.gridBuildInfo.SetUndoButtonStyle(true, e.Row, COL_CONST_UNDO);

            // Changes in a target's number, name or IP columns on a data row mark that target as
            // being edited in the main form.
            if (e.Col == COL_TARGET1_NO || e.Col == COL_TARGET1_NAME || e.Col == COL_TARGET1_IPADD)
            {
                if (e.Row > (ROW_ITEM_1 - 1))
                {
                    CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget1ChangeMark();
                }
            }

            if (e.Col == COL_TARGET2_NO || e.Col == COL_TARGET2_NAME || e.Col == COL_TARGET2_IPADD)
            {
                if (e.Row > (ROW_ITEM_1 - 1))
                {
                    CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                    CM.MainFrm.SetTarget2ChangeMark();
                }
            }
        }
                
        /// <summary>
        /// 棟固有ＩＤグリッドのクリックイベント
        /// </summary>
        private void gridSelfId_Click(object sender, EventArgs e)
        {
            // Reads the cell under the mouse, since the click event carries no cell coordinates.
            int mouseCol = this.gridSelfId.MouseCol;
            int mouseRow = this.gridSelfId.MouseRow;

            //この画面が編集可能な条件でない場合は編集させない
            if (!EnabledSelfIdEdit()) { return; }

            //棟固有ＩＤ　クリック処理
            if (mouseRow == 2)
            {
                //棟固有ＩＤ Undoボタンタイプ
                if (mouseCol == COL_CONST_UNDO && m_IsUndo_Id)
                {
                    // Undo puts back the stored own ID on any side whose cell is empty or differs
                    // from it, then recolours the cells and recomputes the undo button.
                    if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridSelfId.GetData(mouseRow, COL1_TARGET1))) ||
                            Target1_OrignalId != CM_Common.GetIntValue(this.gridSelfId.GetData(mouseRow, COL1_TARGET1)))
                    {
                        this.gridSelfId.SetData(mouseRow, COL1_TARGET1, Target1_OrignalId);
                    }

                    if (string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridSelfId.GetData(mouseRow, COL1_TARGET2))) ||
                            Target2_OrignalId != CM_Common.GetIntValue(this.gridSelfId.GetData(mouseRow, COL1_TARGET2)))
                    {
                        this.gridSelfId.SetData(mouseRow, COL1_TARGET2, Target2_OrignalId);
                    }

                    CheckDiffSelfId();
                    SetEnabledForSelfIdGridUndoBtn();
                }

                // Copy-left puts Target2's own ID into Target1; copying is skipped when
                // InitializeGrid gave the copy column the undo-off style, which it does when
                // own-ID editing is not allowed.
                if (mouseCol == COL1_COPY_LEFT && this.gridSelfId.Cols[COL1_COPY_LEFT].Style != this.gridSelfId.Styles[STYLE_UNDO_OFF])    // Undo の状態を見て処理するか判別
                {
                    this.gridSelfId[mouseRow, COL1_TARGET1] = this.gridSelfId[mouseRow, COL1_TARGET2];
                }

                if (mouseCol == COL1_COPY_RIGHT && this.gridSelfId.Cols[COL1_COPY_LEFT].Style != this.gridSelfId.Styles[STYLE_UNDO_OFF])    // Undo の状態を見て処理するか判別
                {
                    this.gridSelfId[mouseRow, COL1_TARGET2] = this.gridSelfId[mouseRow, COL1_TARGET1];
                }
            }
        }

        /// <summary>
        /// 棟情報グリッドのクリックイベント
        /// </summary>
        private void gridBuildInfo_Click(object sender, EventArgs e)
        {
            // Clicks on the two header rows are ignored; only rows 2 and above act.
            int mouseCol = this.gridBuildInfo.MouseCol;
            int mouseRow = this.gridBuildInfo.MouseRow;

            //棟情報　クリック処理
            if ((mouseRow > (ROW_ITEM_1 - 1)))
            {
                //棟情報 Undoボタンタイプ
                if (mouseCol == COL_CONST_UNDO)
                {
                    // Row undo reloads both targets' number, name and IP for that row from
                    // CompareData.Buildinfo, which holds the values last loaded or fixed.
                    if (m_IsUndo[mouseRow - ROW_ITEM_1])
                    {
                        // IsDataLoad is raised so gridBuildInfo_CellChanged, which returns early
                        // while it is true, does not flag the restored values as new edits.
                        IsDataLoad = true;
                        this.gridBuildInfo.SetData(mouseRow, COL_TARGET1_NO, CM.Target1.CompareData.Buildinfo[mouseRow - ROW_ITEM_1].No);
                        this.gridBuildInfo.SetData(mouseRow, COL_TARGET1_NAME, CM.Target1.CompareData.Buildinfo[mouseRow - ROW_ITEM_1].Name);
                        this.gridBuildInfo.SetData(mouseRow, COL_TARGET1_IPADD, CM.Target1.CompareData.Buildinfo[mouseRow - ROW_ITEM_1].IpAdress);
                        this.gridBuildInfo.SetData(mouseRow, COL_TARGET2_NO, CM.Target2.CompareData.Buildinfo[mouseRow - ROW_ITEM_1].No);
                        this.gridBuildInfo.SetData(mouseRow, COL_TARGET2_NAME, CM.Target2.CompareData.Buildinfo[mouseRow - ROW_ITEM_1].Name);
                        this.gridBuildInfo.SetData(mouseRow, COL_TARGET2_IPADD, CM.Target2.CompareData.Buildinfo[mouseRow - ROW_ITEM_1].IpAdress);

                        CheckDiffRow(mouseRow);
                        m_IsUndo[mouseRow - ROW_ITEM_1] = false;
                        this.gridBuildInfo.SetUndoButtonStyle(false, mouseRow, mouseCol);

                        IsDataLoad = false;
                    }
                }

                // Column 5 copies the row from Target2 to Target1; the IP is copied only when both
                // targets are MCX, matching which IP cells can be edited.
                if (mouseCol == 5)
                {
                    this.gridBuildInfo[mouseRow, COL_TARGET1_NO] = this.gridBuildInfo[mouseRow, COL_TARGET2_NO];
                    this.gridBuildInfo[mouseRow, COL_TARGET1_NAME] = this.gridBuildInfo[mouseRow, COL_TARGET2_NAME];
                    if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        this.gridBuildInfo[mouseRow, COL_TARGET1_IPADD] = this.gridBuildInfo[mouseRow, COL_TARGET2_IPADD];
                    }
                }

                // Column 6 copies the row from Target1 to Target2 under the same IP rule.
                if (mouseCol == 6)
                {
                    this.gridBuildInfo[mouseRow, COL_TARGET2_NO] = this.gridBuildInfo[mouseRow, COL_TARGET1_NO];
                    this.gridBuildInfo[mouseRow, COL_TARGET2_NAME] = this.gridBuildInfo[mouseRow, COL_TARGET1_NAME];
                    if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        this.gridBuildInfo[mouseRow, COL_TARGET2_IPADD] = this.gridBuildInfo[mouseRow, COL_TARGET1_IPADD];
                    }
                }
            }
        }

        /// <summary>
        /// ユーザーコントロールのロードイベント
        /// </summary>
        private void CM10_BuildingInfo_Load(object sender, EventArgs e)
        {
            // Hooks the copy-all buttons of the embedded control to the handlers below; Load runs
            // once, so they are attached only once.
            this.gtcmAllCopy.BtnCopyToLeft.Click += new EventHandler(AllCopyToLeft_ClickEvent);
            this.gtcmAllCopy.BtnCopyToRight.Click += new EventHandler(AllCopyToRight_ClickEvent);
        }

        /// <summary>
        /// マウスホイールを回した際に画面がスクロールしないようにする処置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            // スクロールさせないために処理済みにする
            System.Windows.Forms.HandledMouseEventArgs h = e as HandledMouseEventArgs;

            // Marking the wheel event handled stops it from scrolling the control; focus then
            // moves to the zero-size dummy label so the grid loses focus.
            if (h != null)
            {
                h.Handled = true;
            }
            ActiveControl = lbl_Dummy;
        }

        /// <summary>
        /// データのコピー(左へ)
        /// </summary>
        private void AllCopyToLeft_ClickEvent(object sender, EventArgs e)
        {
            // Copy-all asks for confirmation first, and any answer other than Yes leaves the grid
            // unchanged.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            // Copies every data row from Target2 to Target1; unlike the row-undo path, IsDataLoad
            // is not raised here.
            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                this.gridBuildInfo[i, COL_TARGET1_NO] = this.gridBuildInfo[i, COL_TARGET2_NO];
                this.gridBuildInfo[i, COL_TARGET1_NAME] = this.gridBuildInfo[i, COL_TARGET2_NAME];
                if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                {
                    this.gridBuildInfo[i, COL_TARGET1_IPADD] = this.gridBuildInfo[i, COL_TARGET2_IPADD];
                }
            }
        }

        /// <summary>
        /// データのコピー(右へ)
        /// </summary>
        private void AllCopyToRight_ClickEvent(object sender, EventArgs e)
        {
            // Same confirmation as the left copy.
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            for (int i = ROW_ITEM_1; i < this.gridBuildInfo.Rows.Count; i++)
            {
                this.gridBuildInfo[i, COL_TARGET2_NO] = this.gridBuildInfo[i, COL_TARGET1_NO];
                this.gridBuildInfo[i, COL_TARGET2_NAME] = this.gridBuildInfo[i, COL_TARGET1_NAME];
                if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                {
                    this.gridBuildInfo[i, COL_TARGET2_IPADD] = this.gridBuildInfo[i, COL_TARGET1_IPADD];
                }
            }
        }

        /// <summary>
        /// ユーザコントロールのクリックイベント
        /// </summary>
        private void CM10_BuildingInfo_Click(object sender, EventArgs e)
        {
            // Clicking the empty area of the control moves focus to the fix button.
            ActiveControl = btnFix;
        }

        #endregion

        #region データチェック
                
        /// <summary>
        /// Prepares and confirms changed own IDs; returns false when a change was declined and put
        /// back, though DataValidated carries on either way.
        /// </summary>
        private bool ConfirmData()
        {
            int selfId;

            bool isSuccessed = true;

            // IsDataLoad stays raised while cells are refilled or reverted so
            // gridSelfId_CellChanged does not treat those writes as edits.
            IsDataLoad = true;

            // An empty own-ID cell is refilled from CompareData before int.Parse runs below.
            if (this.gridSelfId.GetData(2, COL1_TARGET1) == null || string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridSelfId.GetData(2, COL1_TARGET1))))
            { //エラーチェックの際に数値でないコントロールを持っていると、データ型の間違いでエラーが発生するため。
                this.gridSelfId.SetData(2, COL1_TARGET1, CM.Target1.CompareData.SelfMcxId.ToString());
            }

            if (this.gridSelfId.GetData(2, COL1_TARGET2) == null || string.IsNullOrEmpty(CM_Common.GetStringValue(this.gridSelfId.GetData(2, COL1_TARGET2))))
            { //エラーチェックの際に数値でないコントロールを持っていると、データ型の間違いでエラーが発生するため。
                this.gridSelfId.SetData(2, COL1_TARGET2, CM.Target2.CompareData.SelfMcxId.ToString());
            }

            //機器固有ＩＤのチェック
            selfId = int.Parse(CM_Common.GetStringValue(gridSelfId.GetData(2, COL1_TARGET1)));

            // Only an ID that differs from the stored one is confirmed; for example, stored 3 and
            // cell 3 skip the dialog entirely.
            if (Target1_OrignalId != selfId)
            {
                if (!ConfirmData(COL1_TARGET1, selfId))
                {
                    // A declined or cancelled change puts the stored ID back in the cell.
                    this.gridSelfId.SetData(2, COL1_TARGET1, Target1_OrignalId);
                    isSuccessed = false;
                }
            }

            selfId = int.Parse(CM_Common.GetStringValue(this.gridSelfId.GetData(2, COL1_TARGET2)));

            if (Target2_OrignalId != selfId)
            {
                if (!ConfirmData(COL1_TARGET2, selfId))
                {
                    this.gridSelfId.SetData(2, COL1_TARGET2, Target2_OrignalId);
                    isSuccessed = false;
                }
            }

            CheckDiffSelfId();

            IsDataLoad = false;

            return isSuccessed;
        }

        /// <summary>
        /// 棟固有IDを確認する
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        private bool ConfirmData(int col, int selfId)
        {
            // Starts as false, so closing the dialog with any result other than OK or No counts as
            // a decline.
            bool isSuccessed = false;
            bool isTarget1 = (col == COL1_TARGET1);
            string msg = string.Empty;

            // When CheckOverwriteOfBuildingId returns false for this side, the new ID is stored in
            // CompareData without asking.
            if (!CM_Common.CheckOverwriteOfBuildingId(isTarget1))
            {
                //機器固有ＩＤは警告無しでセットすればよい
                if (isTarget1)
                {
                    CM.Target1.CompareData.SelfMcxId = selfId;
                }
                else
                {
                    CM.Target2.CompareData.SelfMcxId = selfId;
                }
                isSuccessed = true;
            }
            else
            {
                if (isTarget1)
                {
                    msg = string.Format("[{0}]\n{1}", GTI.LangFile.COMPARE_MERGE_TARGET1, GTI.LangFile.COMPARE_MERGE_MSG_SELFID_CHANGED);
                }
                else
                {
                    msg = string.Format("[{0}]\n{1}", GTI.LangFile.COMPARE_MERGE_TARGET2, GTI.LangFile.COMPARE_MERGE_MSG_SELFID_CHANGED);
                }
                // The dialog offers three outcomes: OK applies the ID through
                // CM_Common.ConfirmData, No stores only the ID in SelfMcxId, and any other result
                // changes nothing.
                using (W17_SelfIdPutTogetherConfirm f = new W17_SelfIdPutTogetherConfirm(msg, W17_SelfIdPutTogetherConfirm.eBtnType.YesNoCancel))
                {
                    DialogResult result = (f.ShowDialog());

                    // The using block disposes the dialog after the result has been read.
                    if (result == DialogResult.OK)
                    {
                        CM_Common.ConfirmData(isTarget1, selfId);
                        isSuccessed = true;
                    }
                    else if (result == DialogResult.No)
                    {
                        //機器固有ＩＤは警告無しでセットすればよい
                        if (isTarget1)
                        {
                            CM.Target1.CompareData.SelfMcxId = selfId;
                        }
                        else
                        {
                            CM.Target2.CompareData.SelfMcxId = selfId;
                        }
                        isSuccessed = true;
                    }
                }
            }

            return isSuccessed;
        }

        #endregion

        #region イベハンドークラス

        /// <summary>
        /// 入力できる文字のタイプ
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        private eInputType GetCellInputType(int col)
        {
            // Columns other than the number, name and IP columns fall back to Ascii input.
            eInputType retVal = eInputType.Ascii;
            switch (col)
            {
                case COL_TARGET1_NO:    // 棟番号
                case COL_TARGET2_NO:
                    retVal = eInputType.RoomNo;
                    break;

                case COL_TARGET1_NAME:   // 棟名称
                case COL_TARGET2_NAME:
                    retVal = eInputType.RoomName;
                    break;

                case COL_TARGET1_IPADD:   // IPアドレス
                case COL_TARGET2_IPADD:
                    retVal = eInputType.IPAddress;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// 最大の長さ
        /// </summary>
        private int GetMaxByteLength(int col)
        {
            // Columns without a listed limit get 0.
            int retVal = 0;
            switch (col)
            {
                case COL_TARGET1_NO:    // 棟番号
                case COL_TARGET2_NO:
                    retVal = MAX_NO_LENGTH;
                    break;

                case COL_TARGET1_NAME:   // 棟名称
                case COL_TARGET2_NAME:
                    retVal = MAX_NAME_LENGTH;
                    break;

                case COL_TARGET1_IPADD:   // IPアドレス
                case COL_TARGET2_IPADD:
                    retVal = MAX_IPADDR_LENGTH;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// キー文字チェック処理
        /// </summary>
        private void gridBuildInfo_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Uses the selected column to choose the input type and length limit, and rejects the
            // key by setting Handled when CheckInputChar refuses it.
            int col = this.gridBuildInfo.ColSel;

            //棟番号、名称、IP列
            if ((col >= COL_TARGET1_NO && col <= COL_TARGET1_IPADD) ||
                 (col >= COL_TARGET2_NO && col <= COL_TARGET2_IPADD))
            {
                // Columns 5 and 6 and the key column fall outside both ranges and are not filtered
                // here.
                if (!CommonFunc.CheckInputChar(this.gridBuildInfo, e.KeyChar, GetCellInputType(col), GetMaxByteLength(col)))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// キー文字チェック処理
        /// </summary>
        private void gridSelfId_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Own-ID input is numeric and limited to 2 characters, which together with the 1..32
            // clamp in CellChanged keeps the value in range.
            if (!CommonFunc.CheckInputChar(this.gridSelfId, e.KeyChar, eInputType.Numeric, 2))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returning the current scroll position stops the scrollable control from jumping to a
        /// control when it receives focus.
        /// </summary>
        protected override System.Drawing.Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            return this.AutoScrollPosition;
        }

        /// <summary>
        /// IPアドレスのセルの外観を更新する
        /// </summary>
        /// <param name="style"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void SetIpAddrCellBackColor(string style, int row, int col)
        {
            // Sets the style of one IP cell: invalid when its own target is not MCX; otherwise the
            // given style, except that a diff becomes same when the other target is not MCX.
            CellRange flexCell = this.gridBuildInfo.GetCellRange(row, col);

            // Columns before 7 belong to Target1 and the rest to Target2.
            string unitKey = (col < COL_TARGET2_NO) ? CM.Target1.UnitKey : CM.Target2.UnitKey;
            if (!unitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                flexCell.Style = this.gridBuildInfo.Styles[STYLE_INVALID];
            }
            else
            {
                // A difference is shown only when both sides can hold IPs; for example, an MCX
                // side paired with a non-MCX side is always styled as same.
                if (style.Equals(STYLE_DIFF))
                {
                    //どちらかがMCXでない場合は差分表示にしない
                    if (!CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX) || !CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        style = STYLE_SAME;
                    }
                }
                flexCell.Style = this.gridBuildInfo.Styles[style];
            }
        }
        #endregion
    }
}
