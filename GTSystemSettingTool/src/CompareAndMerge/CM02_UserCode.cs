/*
 * Shows and merges the user codes of two compared units side by side: column 2 holds the Target1
 * value, column 5 the Target2 value, and between them column 0 is an undo cell, column 1 the item
 * title, and columns 3 and 4 the copy-left and copy-right cells. Rows 0 and 1 are header rows and
 * data starts at row 2, with even rows holding PIN codes and odd rows NFC tag IDs. The current
 * edit authority, and whether either unit key contains LBL_BCXB, decide which of three layouts is
 * used (two, four or one data rows), and every load, save, undo and validation step branches on
 * that same choice. When the panel becomes visible it rebuilds the grid and loads values from
 * CM.Target1/Target2.CompareData. Edits only mark rows as changed in m_IsUndo, and the fix button
 * or the save path must call DataValidated before SetUnitData writes the grid back to CompareData.
 * IsDataLoad is raised around every programmatic fill so that gridUserCode_CellChanged ignores it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.CompareAndMerge
{
    /// <summary>
    /// ユーザアカウント画面
    /// </summary>
    [ToolboxItem(false)]
    public partial class CM02_UserCode : CM00_SettingWindowBase
    {
        #region 定数

        /// <summary>
        /// Width in pixels given to the title column and to both value columns (1, 2 and 5).
        /// </summary>
        private const int COL_WIDHT = 146;

        /// <summary>
        /// Two header rows plus two data rows; this is the layout used whenever the authority is
        /// not CONTRACTOR.
        /// </summary>
        private const int ROW_DEFAULT_COUNT = 4;

        /// <summary>
        /// Size of m_IsUndo, one flag per data row. The largest layout has rows 2 to 5, which map
        /// to indexes 0 to 3.
        /// </summary>
        private const int MAX_ITEM_NUM = 4;

        /// <summary>
        /// 行：サービス契約者ID（PINコード）
        /// </summary>
        private const int ROW_ITEM_1 = 2;

        /// <summary>
        /// 行：サービス契約者ID（NFCタグID）
        /// </summary>
        private const int ROW_ITEM_2 = 3;

        /// <summary>
        /// 行：承認者（PINコード）
        /// </summary>
        private const int ROW_ITEM_3 = 4;

        /// <summary>
        /// 行：承認者（NFCタグID）
        /// </summary>
        private const int ROW_ITEM_4 = 5;

        /// <summary>
        /// Maximum length passed to the input check for PIN code rows, which are the even rows.
        /// </summary>
        private const int MAX_LENGHT_CODE = 5;

        /// <summary>
        /// Maximum length passed to the input check for NFC tag ID rows, which are the odd rows.
        /// The same value of 20 is also used as a pixel offset when sizing the grid and placing
        /// btnFix.
        /// </summary>
        private const int MAX_LENGHT_NFC = 20;

        #endregion 定数

        /// <summary>
        /// Pending-edit flag per data row, indexed by row - ROW_ITEM_1. A true flag means the grid
        /// differs from CompareData and the undo cell is active.
        /// </summary>
        private bool[] m_IsUndo = new bool[MAX_ITEM_NUM];

        /// <summary>
        /// Message for invalid ID input. It is chosen by authority in SetLanguage and shown by
        /// DataValidated.
        /// </summary>
        private string m_PinCodeErrMsg = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CM02_UserCode()
        {
            // Raised while the designer builds the grid so that gridUserCode_CellChanged ignores
            // any changes made during setup.
            IsDataLoad = true;
            InitializeComponent();
            IsDataLoad = false;
        }

        /// <summary>
        /// 言語変更
        /// </summary>
        public override void SetLanguage()
        {
            btnFix.Text = GTI.LangFile.BTN_FIX;
            gtcaAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;

            // Any authority other than CONTRACTOR uses the manager message, which matches the
            // manager-only layout built in InitializeGrid.
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                m_PinCodeErrMsg = GTI.LangFile.ERR_USERCODE_INPUTDATA_MANAGER;
            }
            else
            {
                m_PinCodeErrMsg = GTI.LangFile.ERR_USERCODE_INPUTDATA;
            }
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        protected override void InitializeGrid()
        {
            // Default layout of two data rows, holding the manager PIN and manager NFC. It applies
            // to every authority except CONTRACTOR.
            gridUserCode.Rows.Count = ROW_DEFAULT_COUNT;

            // A contractor gets four data rows (contractor PIN/NFC, then manager PIN/NFC) unless
            // either compared unit key contains LBL_BCXB. In that case only one data row, the
            // contractor PIN, is shown (3 rows in all).
            if (GTI.Authorized.Authority == Authorized.eEditAuthority.CONTRACTOR)
            {
                if (!CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB)
                    && !CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
                {
                    gridUserCode.Rows.Count = 6;
                }
                else
                {
                    gridUserCode.Rows.Count = 3;
                }
            }

            // Styles must be registered before the header, height and alignment helpers apply
            // them.
            gridUserCode.AddStyles();
            gridUserCode.SetCommonStyle();

            //行ヘッダーを設定
            gridUserCode.SetHeaders(GTCMBaseGrid.eHeaderType.KeySingle_Col1);

            //行の高さを設定
            gridUserCode.SetRowHeight();

            //行のテキスト位置を設定
            gridUserCode.SetDataRowTextAlign(C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter);

            // Column 1 is the title column and columns 2 and 5 are the two value columns. Columns
            // 0, 3 and 4 hold the undo and copy cells and keep their default width.
            gridUserCode.Cols[1].Width = COL_WIDHT;
            gridUserCode.Cols[2].Width = COL_WIDHT;
            gridUserCode.Cols[5].Width = COL_WIDHT;

            // Forcing string type keeps PIN codes such as leading-zero digits from being treated
            // as numbers.
            gridUserCode.Cols[2].DataType = typeof(string);
            gridUserCode.Cols[5].DataType = typeof(string);

            // set row title
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                gridUserCode[ROW_ITEM_1, 1] = GTI.LangFile.USERCODE_MANAGER_CODE;
                gridUserCode[ROW_ITEM_2, 1] = GTI.LangFile.USERCODE_MANAGER_NFC;
            }
            else if (!CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB) && !CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
            {
                gridUserCode[ROW_ITEM_1, 1] = GTI.LangFile.USERCODE_CONTRACTOR_CODE;
                gridUserCode[ROW_ITEM_2, 1] = GTI.LangFile.USERCODE_CONTRACTOR_NFC;
                gridUserCode[ROW_ITEM_3, 1] = GTI.LangFile.USERCODE_MANAGER_CODE;
                gridUserCode[ROW_ITEM_4, 1] = GTI.LangFile.USERCODE_MANAGER_NFC;
            }
            else
            {
                gridUserCode[ROW_ITEM_1, 1] = GTI.LangFile.USERCODE_CONTRACTOR_CODE;
            }

            // Every data row gets an undo label and the two copy arrows; gridUserCode_Click reacts
            // to clicks on these cells.
            for (int row = ROW_ITEM_1; row < gridUserCode.Rows.Count; row++)
            {
                gridUserCode[row, 0] = GTI.LangFile.BTN_UNDO;
                gridUserCode[row, 3] = COPY_LEFT;
                gridUserCode[row, 4] = COPY_RIGHT;
            }

            // The current row is cleared, and every pending-edit flag and undo style is reset,
            // because the grid is rebuilt each time the panel becomes visible.
            gridUserCode.Row = -1;
            for (int row = ROW_ITEM_1; row < gridUserCode.Rows.Count; row++)
            {
                m_IsUndo[row - ROW_ITEM_1] = false;
                gridUserCode.SetUndoButtonStyle(false, row, 0);
            }

            // Height grows by 40 pixels per row minus 20; for example, 6 rows give 220, 4 rows
            // give 140 and 3 rows give 100.
            gridUserCode.Height = gridUserCode.Rows.Count * 40 - MAX_LENGHT_NFC;
        }

        /// <summary>
        /// 指定行の比較結果が違うなら「差分あり」のセルスタイルにする
        /// </summary>
        /// <param name="row"></param>
        private void CheckDiffRow(int row)
        {
            // Both value cells of the row are restyled together as either same or different. This
            // overwrites any error style left by DataValidated.
            C1.Win.C1FlexGrid.CellRange cr1 = gridUserCode.GetCellRange(row, 2);
            C1.Win.C1FlexGrid.CellRange cr2 = gridUserCode.GetCellRange(row, 5);

            // Values are compared as strings through CM_Common.GetStringValue, so both cells are
            // read the same way before the ordinal Equals.
            if (CM_Common.GetStringValue(gridUserCode.GetData(row, 2)).Equals(CM_Common.GetStringValue(gridUserCode.GetData(row, 5))))
            {
                cr1.Style = gridUserCode.Styles[STYLE_SAME];
                cr2.Style = gridUserCode.Styles[STYLE_SAME];
            }
            else
            {
                cr1.Style = gridUserCode.Styles[STYLE_DIFF];
                cr2.Style = gridUserCode.Styles[STYLE_DIFF];
            }
        }

        /// <summary>
        /// 全ての行の比較結果を調べる
        /// 各行について、「差分あり」のスタイルにする
        /// </summary>
        private void CheckAllDiff()
        {
            for (int row = ROW_ITEM_1; row < gridUserCode.Rows.Count; row++)
            {
                CheckDiffRow(row);
            }
        }

        /// <summary>
        /// 指定セルの比較結果が違うなら「差分あり」のセルスタイルにし、isOnlyがfalseなら隣のセルも「差分あり」にする
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="isOnly"></param>
        private void CheckDiffCell(int row, int col, bool isOnly)
        {
            // The partner cell is the opposite value column: column 2 pairs with column 5, and any
            // other column is paired with column 2.
            int col2 = (col == 2) ? 5 : 2;

            C1.Win.C1FlexGrid.CellRange cr1 = gridUserCode.GetCellRange(row, col);
            C1.Win.C1FlexGrid.CellRange cr2 = gridUserCode.GetCellRange(row, col2);

            // The edited cell always gets the same or diff style. Its partner is only restyled
            // when isOnly is false and it does not already carry the error style, so an error mark
            // on the other side survives an edit here.
            if (CM_Common.GetStringValue(gridUserCode.GetData(row, col)) != CM_Common.GetStringValue(gridUserCode.GetData(row, col2)))
            {
                cr1.Style = gridUserCode.Styles[STYLE_DIFF];
                if (!isOnly && !cr2.Style.Name.Equals(gridUserCode.Styles[STYLE_ERR].Name))
                {
                    cr2.Style = gridUserCode.Styles[STYLE_DIFF];
                }
            }
            else
            {
                cr1.Style = gridUserCode.Styles[STYLE_SAME];
                if (!isOnly && !cr2.Style.Name.Equals(gridUserCode.Styles[STYLE_ERR].Name))
                {
                    cr2.Style = gridUserCode.Styles[STYLE_SAME];
                }
            }
        }

        /// <summary>
        /// データの有効性チェック
        /// </summary>
        /// <returns></returns>
        public override bool DataValidated()
        {
            // Any failure from the per-row format checks is reported with m_PinCodeErrMsg. A
            // duplicate-NFC failure is reported with ERR_NFCID_UNIQUE instead, and that check only
            // runs when every format check passed.
            bool hasError = false;

            // Clearing the current row runs before the checks read cell values.
            gridUserCode.Row = -1;

            // Styles are first reset to same/diff, so error marks from an earlier run are cleared
            // before new ones are applied.
            CheckAllDiff();

            // Empty PIN cells are filled with their default codes before validation, so an empty
            // PIN cell never fails here.
            CheckInputPinCode();
            for (int row = ROW_ITEM_1; row < gridUserCode.Rows.Count; row++)
            {
                // Even rows are PIN codes. Only the contractor PIN in row 2 under CONTRACTOR
                // authority is checked as a contractor code; every other PIN row is checked as a
                // manager code.
                if (row % 2 == 0)
                {
                    Authorized.eEditAuthority pEdAuthority;
                    if (GTI.Authorized.Authority == Authorized.eEditAuthority.CONTRACTOR && row == ROW_ITEM_1)
                    {
                        pEdAuthority = Authorized.eEditAuthority.CONTRACTOR;
                    }
                    else
                    {
                        pEdAuthority = Authorized.eEditAuthority.MANAGER;
                    }

                    // Each side is validated by its own target's CompareData, and both sides are
                    // always checked, so every bad cell gets the error style, not only the first.
                    if (!CM.Target1.CompareData.CheckIdCode(CM_Common.GetStringValue(gridUserCode[row, 2]), pEdAuthority))
                    {
                        //エラー発生
                        C1.Win.C1FlexGrid.CellRange cr1 = gridUserCode.GetCellRange(row, 2);
                        cr1.Style = gridUserCode.Styles[STYLE_ERR];
                        hasError = true;
                    }
                    if (!CM.Target2.CompareData.CheckIdCode(CM_Common.GetStringValue(gridUserCode[row, 5]), pEdAuthority))
                    {
                        //エラー発生
                        C1.Win.C1FlexGrid.CellRange cr2 = gridUserCode.GetCellRange(row, 5);
                        cr2.Style = gridUserCode.Styles[STYLE_ERR];
                        hasError = true;
                    }
                }
                else
                {
                    // Odd rows hold NFC tag IDs, which are checked without regard to authority.
                    if (!CM.Target1.CompareData.CheckNfcTagId(CM_Common.GetStringValue(gridUserCode[row, 2])))
                    {
                        //エラー発生
                        C1.Win.C1FlexGrid.CellRange cr1 = gridUserCode.GetCellRange(row, 2);
                        cr1.Style = gridUserCode.Styles[STYLE_ERR];

                        hasError = true;
                    }
                    if (!CM.Target2.CompareData.CheckNfcTagId(CM_Common.GetStringValue(gridUserCode[row, 5])))
                    {
                        //エラー発生
                        C1.Win.C1FlexGrid.CellRange cr2 = gridUserCode.GetCellRange(row, 5);
                        cr2.Style = gridUserCode.Styles[STYLE_ERR];

                        hasError = true;
                    }
                }
            }

            if (!hasError)
            {
                // 契約者ID 及び承認者 NFCタグID 不可値チェック
                string value1 = string.Empty;
                string value2 = string.Empty;
                // Outside MANAGER authority the check only runs in the four-row layout. Within
                // each value column it compares row 3 (contractor NFC) with row 5 (manager NFC);
                // two equal non-empty values are both marked as errors. Empty values never count
                // as duplicates.
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.MANAGER)
                {
                    if (!CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB) && !CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
                    {
                        value1 = CM_Common.GetStringValue(gridUserCode[3, 2]);
                        value2 = CM_Common.GetStringValue(gridUserCode[5, 2]);
                        if (!string.IsNullOrEmpty(value1) && !string.IsNullOrEmpty(value2) && value1.Equals(value2))
                        {
                            C1.Win.C1FlexGrid.CellRange cr1 = gridUserCode.GetCellRange(3, 2);
                            C1.Win.C1FlexGrid.CellRange cr2 = gridUserCode.GetCellRange(5, 2);
                            cr1.Style = gridUserCode.Styles[STYLE_ERR];
                            cr2.Style = gridUserCode.Styles[STYLE_ERR];

                            hasError = true;
                        }

                        value1 = CM_Common.GetStringValue(gridUserCode[3, 5]);
                        value2 = CM_Common.GetStringValue(gridUserCode[5, 5]);
                        if (!string.IsNullOrEmpty(value1) && !string.IsNullOrEmpty(value2) && value1.Equals(value2))
                        {
                            C1.Win.C1FlexGrid.CellRange cr1 = gridUserCode.GetCellRange(3, 5);
                            C1.Win.C1FlexGrid.CellRange cr2 = gridUserCode.GetCellRange(5, 5);
                            cr1.Style = gridUserCode.Styles[STYLE_ERR];
                            cr2.Style = gridUserCode.Styles[STYLE_ERR];

                            hasError = true;
                        }
                    }
                }
                else
                {
                    // Under MANAGER authority the contractor NFC is not in the grid, so the stored
                    // ContractorNfcTagId of each target is compared against that target's manager
                    // NFC in row 3.
                    value1 = CM_Common.GetStringValue(CM.Target1.CompareData.ContractorNfcTagId);
                    value2 = CM_Common.GetStringValue(gridUserCode[3, 2]);
                    if (!string.IsNullOrEmpty(value1) && !string.IsNullOrEmpty(value2) && value1.Equals(value2))
                    {
                        C1.Win.C1FlexGrid.CellRange cr1 = gridUserCode.GetCellRange(3, 2);
                        cr1.Style = gridUserCode.Styles[STYLE_ERR];

                        hasError = true;
                    }

                    value1 = CM_Common.GetStringValue(CM.Target2.CompareData.ContractorNfcTagId);
                    value2 = CM_Common.GetStringValue(gridUserCode[3, 5]);
                    if (!string.IsNullOrEmpty(value1) && !string.IsNullOrEmpty(value2) && value1.Equals(value2))
                    {
                        C1.Win.C1FlexGrid.CellRange cr2 = gridUserCode.GetCellRange(3, 5);
                        cr2.Style = gridUserCode.Styles[STYLE_ERR];

                        hasError = true;
                    }
                }

                // Reached only when the format checks passed, so at this point any error is a
                // duplicate NFC tag ID.
                if (hasError)
                {
                    W09_Error.Show(GTI.LangFile.ERR_NFCID_UNIQUE);
                    return false;
                }
            }
            else
            {
                // At least one ID or NFC cell failed its format check and now carries the error
                // style.
                W09_Error.Show(m_PinCodeErrMsg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 修正したデータが有るかチェック
        /// </summary>
        /// <returns></returns>
        public override bool CheckFixed()
        {
            // Returns true when no data row has a pending edit. SetUnitData uses this to skip
            // writing back when nothing changed.
            for (int row = ROW_ITEM_1; row < gridUserCode.Rows.Count; row++)
            {
                if (m_IsUndo[row - ROW_ITEM_1])
                {
                    //修正したデータがある場合
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// データの設定
        /// </summary>
        /// <returns></returns>
        public override bool SetUnitData()
        {
            // Nothing to save, so CompareData is left untouched and the call counts as a success.
            // The row loop only covers rows of the current layout.
            if (CheckFixed()) return true;

            // The grid rows are written back into the same CompareData fields that RefreshDispData
            // loaded them from, using the same three-way layout choice. The two must stay in step
            // or values would land in the wrong fields.
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                // 承認者として変更

                // Data Setting
                CM.Target1.CompareData.ManagerCode = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 2]);
                CM.Target1.CompareData.ManagerNfcTagId = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_2, 2]);
                CM.Target2.CompareData.ManagerCode = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 5]);
                CM.Target2.CompareData.ManagerNfcTagId = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_2, 5]);
            }
            else
            {
                // 契約者/[契約者/承認者]として変更
                if (!CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB) && !CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
                {
                    // [契約者/承認者]

                    // Data Setting
                    CM.Target1.CompareData.ContractorCode = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 2]);
                    CM.Target1.CompareData.ContractorNfcTagId = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_2, 2]);
                    CM.Target1.CompareData.ManagerCode = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_3, 2]);
                    CM.Target1.CompareData.ManagerNfcTagId = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_4, 2]);
                    CM.Target2.CompareData.ContractorCode = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 5]);
                    CM.Target2.CompareData.ContractorNfcTagId = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_2, 5]);
                    CM.Target2.CompareData.ManagerCode = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_3, 5]);
                    CM.Target2.CompareData.ManagerNfcTagId = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_4, 5]);
                }
                else
                {
                    // [契約者]

                    // Data Setting
                    CM.Target1.CompareData.ContractorCode = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 2]);
                    CM.Target2.CompareData.ContractorCode = CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 5]);
                }
            }
            // After a save the grid matches CompareData, so every undo flag and undo style is
            // cleared.
            for (int row = ROW_ITEM_1; row < gridUserCode.Rows.Count; row++)
            {
                m_IsUndo[row - ROW_ITEM_1] = false;
                gridUserCode.SetUndoButtonStyle(false, row, 0);
            }
            return true;
        }

        /// <summary>
        /// 表示内容（グリッド）の更新を行う
        /// </summary>
        public override void RefreshDispData()
        {
            // 承認者として表示
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                gridUserCode.SetData(ROW_ITEM_1, 2, CM.Target1.CompareData.ManagerCode);
                gridUserCode.SetData(ROW_ITEM_2, 2, CM.Target1.CompareData.ManagerNfcTagId);
                gridUserCode.SetData(ROW_ITEM_1, 5, CM.Target2.CompareData.ManagerCode);
                gridUserCode.SetData(ROW_ITEM_2, 5, CM.Target2.CompareData.ManagerNfcTagId);
            }
            else
            {
                // [契約者/承認者]
                if (!CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB) && !CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
                {
                    gridUserCode.SetData(ROW_ITEM_1, 2, CM.Target1.CompareData.ContractorCode);
                    gridUserCode.SetData(ROW_ITEM_2, 2, CM.Target1.CompareData.ContractorNfcTagId);
                    gridUserCode.SetData(ROW_ITEM_3, 2, CM.Target1.CompareData.ManagerCode);
                    gridUserCode.SetData(ROW_ITEM_4, 2, CM.Target1.CompareData.ManagerNfcTagId);
                    gridUserCode.SetData(ROW_ITEM_1, 5, CM.Target2.CompareData.ContractorCode);
                    gridUserCode.SetData(ROW_ITEM_2, 5, CM.Target2.CompareData.ContractorNfcTagId);
                    gridUserCode.SetData(ROW_ITEM_3, 5, CM.Target2.CompareData.ManagerCode);
                    gridUserCode.SetData(ROW_ITEM_4, 5, CM.Target2.CompareData.ManagerNfcTagId);
                }
                else
                {
                    // [契約者]

                    // 現在値
                    gridUserCode.SetData(ROW_ITEM_1, 2, CM.Target1.CompareData.ContractorCode);
                    gridUserCode.SetData(ROW_ITEM_1, 5, CM.Target2.CompareData.ContractorCode);
                }
            }

            // Diff styles are recomputed from the freshly loaded values; this also clears any
            // leftover error styles.
            CheckAllDiff();
        }

        private void CM02_UserCode_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // SetLanguage must run before InitializeGrid because it reads LangFile texts for
                // titles and labels. RefreshDispData must run after InitializeGrid, once the row
                // count is set. IsDataLoad stays raised across all of it so none of the fills
                // count as user edits.
                IsDataLoad = true;
                SetLanguage();
                InitializeGrid();
                // Set position of button "Fixed"
                btnFix.Top = gridUserCode.Top + gridUserCode.Height + MAX_LENGHT_NFC;
                // The fix button is placed 20 pixels below the grid, whose height was just
                // recomputed.
                RefreshDispData();
                IsDataLoad = false;
                // set position of all copy
                gtcaAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(gridUserCode, gtcaAllCopy, AutoScrollPosition.X);
            }
        }

        private void btnFix_Click(object sender, EventArgs e)
        {
            // Nothing is written back unless every cell passes validation. DataValidated may also
            // have filled empty PIN cells with defaults.
            if (!DataValidated())
                return;

            SetUnitData();
        }

        /// <summary>
        /// Fills empty PIN cells with fixed default codes. Manager PIN cells get "#2222" and the
        /// contractor PIN cell gets "*1111". In the contractor layout, the manager PIN in row 4 is
        /// filled only when no unit key contains LBL_BCXB, which is exactly when that row exists.
        /// </summary>
        private void CheckInputPinCode()
        {
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                if (string.IsNullOrEmpty(CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 2])))
                {
                    gridUserCode.SetData(ROW_ITEM_1, 2, "#2222");
                }

                if (string.IsNullOrEmpty(CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 5])))
                {
                    gridUserCode.SetData(ROW_ITEM_1, 5, "#2222");
                }
            }
            else
            {
                // [契約者/承認者]
                if (string.IsNullOrEmpty(CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 2])))
                {
                    // Under CONTRACTOR authority row 2 is always the contractor PIN, in both the
                    // four-row and one-row layouts.
                    gridUserCode.SetData(ROW_ITEM_1, 2, "*1111");
                }

                if (string.IsNullOrEmpty(CM_Common.GetStringValue(gridUserCode[ROW_ITEM_1, 5])))
                {
                    gridUserCode.SetData(ROW_ITEM_1, 5, "*1111");
                }

                if (!CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB) && !CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
                {
                    if (string.IsNullOrEmpty(CM_Common.GetStringValue(gridUserCode[ROW_ITEM_3, 2])))
                    {
                        gridUserCode.SetData(ROW_ITEM_3, 2, "#2222");
                    }

                    if (string.IsNullOrEmpty(CM_Common.GetStringValue(gridUserCode[ROW_ITEM_3, 5])))
                    {
                        gridUserCode.SetData(ROW_ITEM_3, 5, "#2222");
                    }
                }
            }
        }
        /// <summary>
        /// グリッド内の値が変わったイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridUserCode_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Programmatic fills (construction, visibility refresh and undo) raise IsDataLoad and
            // are not treated as user edits.
            if (IsDataLoad)
                return;

            // The edited cell and its partner are restyled right away, and the row's undo flag and
            // undo style become active.
            CheckDiffCell(e.Row, e.Col, false);
            m_IsUndo[e.Row - ROW_ITEM_1] = true;
            gridUserCode.SetUndoButtonStyle(true, e.Row, 0);

            // Rows above 1 are data rows. The edited side's CompareData is flagged as being
            // edited, and the main frame shows the change mark for that target.
            if (e.Col == 2 && e.Row > 1)
            {
                CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget1ChangeMark();
            }
            else if (e.Col == 5 && e.Row > 1)
            {
                CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget2ChangeMark();             
            }
        }
        /// <summary>
        /// グリッドのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridUserCode_Click(object sender, EventArgs e)
        {
            // MouseCol and MouseRow give the cell under the pointer, which tells undo clicks apart
            // from copy-arrow clicks.
            int col = gridUserCode.MouseCol;
            int row = gridUserCode.MouseRow;

            // Undo only reacts in column 0 on a data row whose flag is set; m_IsUndo[row - 2] uses
            // the same index as row - ROW_ITEM_1.
            if (col == 0 && row > 1 && m_IsUndo[row - 2])
            {
                // Undo restores both value columns of the row from CompareData, using the
                // row-to-field mapping of the current layout. For example, row 2 maps to
                // ManagerCode under manager authority and to ContractorCode under contractor
                // authority. IsDataLoad keeps the restore from marking the row as edited again.
                IsDataLoad = true;
                // Undo ボタンが押された

                // 元に戻す
                if (row == ROW_ITEM_1)
                {
                    if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
                    {
                        gridUserCode[row, 2] = CM.Target1.CompareData.ManagerCode;
                        gridUserCode[row, 5] = CM.Target2.CompareData.ManagerCode;
                    }
                    else
                    {
                        gridUserCode[row, 2] = CM.Target1.CompareData.ContractorCode;
                        gridUserCode[row, 5] = CM.Target2.CompareData.ContractorCode;
                    }
                }
                else if (row == ROW_ITEM_2)
                {
                    if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
                    {
                        gridUserCode[row, 2] = CM.Target1.CompareData.ManagerNfcTagId;
                        gridUserCode[row, 5] = CM.Target2.CompareData.ManagerNfcTagId;
                    }
                    else
                    {
                        gridUserCode[row, 2] = CM.Target1.CompareData.ContractorNfcTagId;
                        gridUserCode[row, 5] = CM.Target2.CompareData.ContractorNfcTagId;
                    }
                }
                else if (row == ROW_ITEM_3)
                {
                    gridUserCode[row, 2] = CM.Target1.CompareData.ManagerCode;
                    gridUserCode[row, 5] = CM.Target2.CompareData.ManagerCode;
                }
                else if (row == ROW_ITEM_4)
                {
                    gridUserCode[row, 2] = CM.Target1.CompareData.ManagerNfcTagId;
                    gridUserCode[row, 5] = CM.Target2.CompareData.ManagerNfcTagId;
                }
                // Both cells are restyled together; an error style on the row is cleared.
                CheckDiffRow(row);
                m_IsUndo[row - ROW_ITEM_1] = false;
                gridUserCode.SetUndoButtonStyle(false, row, col);
                IsDataLoad = false;
            }

            // 右の値を左にコピー
            if (col == 3 && row > 1)
            {
                // Unlike undo, IsDataLoad stays false here, so a CellChanged raised by this copy
                // is handled as a normal edit and marks the row for undo.
                gridUserCode[row, 2] = gridUserCode[row, 5];
            }
            // 左の値を右にコピー
            if (col == 4 && row > 1)
            {
                gridUserCode[row, 5] = gridUserCode[row, 2];
            }
        }

        private void CM02_UserCode_Load(object sender, EventArgs e)
        {
            // The all-copy buttons belong to the GTCMAllCopy control, so their handlers are
            // attached here instead of in the designer.
            gtcaAllCopy.BtnCopyToLeft.Click += AllCopyToLeft_ClickEvent;
            gtcaAllCopy.BtnCopyToRight.Click += AllCopyToRight_ClickEvent;
        }

        private void AllCopyToLeft_ClickEvent(System.Object sender, EventArgs e)
        {
            // Both sides must pass validation before a bulk copy, and the user must then confirm.
            // Either failure leaves the grid unchanged.
            if (DataValidated() == false)
            {
                return;
            }
            
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            // Each data row of the current layout is copied from Target2 (column 5) into Target1
            // (column 2).
            for (int i = ROW_ITEM_1; i < gridUserCode.Rows.Count; i++)
            {
                gridUserCode[i, 2] = gridUserCode[i, 5];
            }
        }

        private void AllCopyToRight_ClickEvent(System.Object sender, EventArgs e)
        {
            if (DataValidated() == false)
            {
                return;
            }
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY) != DialogResult.Yes)
            {
                return;
            }

            for (int i = ROW_ITEM_1; i < gridUserCode.Rows.Count; i++)
            {
                gridUserCode[i, 5] = gridUserCode[i, 2];
            }
        }

        /// <summary>
        /// Picks the character rule for the selected row. Even rows are PIN codes, and only row 2
        /// under CONTRACTOR authority is a contractor PIN, matching the authority chosen in
        /// DataValidated. Odd rows are NFC tag IDs.
        /// </summary>
        private eInputType GetCellInputType()
        {
            int row = gridUserCode.RowSel;
            if (row % 2 == 0)
            {
                eInputType type = eInputType.ContractorPINCode;
                if (GTI.Authorized.Authority == Authorized.eEditAuthority.CONTRACTOR && row == ROW_ITEM_1)
                {
                    type = eInputType.ContractorPINCode;
                }
                else
                {
                    type = eInputType.ManagerPINCode;
                }
                return type;
            }
            else
            {
                return eInputType.NfcId;
            }
        }

        /// <summary>
        /// Length limit for the selected row: 5 for even PIN rows and 20 for odd NFC rows.
        /// </summary>
        private int GetMaxByteLength()
        {
            int row = gridUserCode.RowSel;
            if (row % 2 == 0)
            {
                return MAX_LENGHT_CODE;
            }
            else
            {
                return MAX_LENGHT_NFC;
            }
        }
        private void gridUserCode_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            // Characters that fail the check for the row's input type and length are dropped by
            // marking the key as handled.
            if (CommonFunc.CheckInputChar(gridUserCode, e.KeyChar, GetCellInputType(), GetMaxByteLength()) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returning the current scroll position keeps the scrollable panel from jumping when a
        /// child control such as the grid gets focus.
        /// </summary>
        protected override System.Drawing.Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            return this.AutoScrollPosition;
        }

        private void gridUserCode_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // After every edit, a PIN cell left empty is refilled with its default code.
            CheckInputPinCode();
        }
    }
}
