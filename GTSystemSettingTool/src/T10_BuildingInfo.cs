/*
 * Runs the building-information tab: a fixed 32-row grid of ID, number, name and IP address, plus
 * a self-ID text box, all backed by the unit stored under UnitKey in
 * GTI.UnitDataGroup.UnitDataDict. When the tab becomes visible it clears the grid if the selected
 * unit changed, sets enabled states and cell colors, and loads the stored values through
 * RefreshDispData. User edits mark the unit as being edited through SetChangeStatus, while the
 * IsReset and IsRefresh flags keep the code's own writes from counting as edits. DataValidated
 * commits the grid, runs the required, duplicate and IP checks, asks how to apply a changed self
 * ID, then writes the grid back with SetUnitData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool
{
    /// <summary>
    /// 棟情報画面です。
    /// </summary>
    [ToolboxItem(false)]
    public partial class T10_BuildingInfo : T00_TabWindowBase
    {
        #region 定数

        /// <summary>
        /// ID列
        /// </summary>
        public const string COL_ID = "colID";

        /// <summary>
        /// No列
        /// </summary>
        public const string COL_NO = "colNum";

        /// <summary>
        /// 名称列
        /// </summary>
        public const string COL_NAME = "colName";

        /// <summary>
        /// IPアドレス列
        /// </summary>
        public const string COL_IPADDRESS = "colIpAddress";

        //-----<<ver.2.0.0.9 №2,№4 棟情報画面 ヘッダのずれ修正 2016/07/28>>-----
        #region 列幅
        /// <summary>
        /// ID列幅
        /// </summary>
        private const int COL_WIDTH_ID = 65;

        /// <summary>
        /// No列幅
        /// </summary>
        private const int COL_WIDTH_NUM = 70;

        /// <summary>
        /// 名称列幅
        /// </summary>
        private const int COL_WIDTH_NAME = 230;

        /// <summary>
        /// IPアドレス列幅
        /// </summary>
        private const int COL_WIDTH_IPADDRESS = 230;

        #endregion
        //-----<<ver.2.0.0.9 №2,№4 棟情報画面 ヘッダのずれ修正 2016/07/28>>-----

        /// <summary>
        /// 棟情報の最大列
        /// </summary>
        private const int MAX_BUILD_NUM = 32;

        #endregion
        //-----------------------------------------------
        #region プロパティ

        /// <summary>
        /// リセット中
        /// </summary>
        private bool IsReset
        {
            // True only while Clear rebuilds the rows, so the value-change handlers and
            // SetChangeStatus ignore the cell writes Clear makes.
            get;
            set;
        }

        /// <summary>
        /// ユニットキー
        /// </summary>
        private string UnitKey
        {
            // Key of the unit currently shown. It is empty until the tab is first made visible,
            // and most methods return early or skip work while it is empty. Several checks and
            // layouts test it with Contains against the LBL_MCX or LBL_DMB language strings.
            get;
            set;
        }

        /// <summary>
        /// 再表示中
        /// </summary>
        private bool IsRefresh
        {
            // True only while RefreshDispData copies stored data into the controls, so those
            // writes are not treated as user edits.
            get;
            set;
        }

        /// <summary>
        /// MCXID
        /// </summary>
        private int beforeSelfId
        {
            // Self ID as last loaded or confirmed. txtSelfId_Validated and ConfirmSelfId restore
            // the text box from it when the box is left empty.
            get;
            set;
        }

        #endregion
        //----------------------------------------
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        //-----<<ver.2.0.0.1 №4 引渡し時の一時対応廃止 2016/06/24>>-----
        //-----<<ver.2.0.0.3 №8 棟情報一時対応廃止 2016/07/19>>-----
        public T10_BuildingInfo()
        {
            // Must run first, because InitializeGrid uses the grid and header controls created
            // here.
            InitializeComponent();

            // SetLanguage indexes columns and headers by name, so it can only run after
            // InitializeGrid has added them.
            InitializeGrid();
            SetLanguage();
        }
        //-----<<ver.2.0.0.3 №8 棟情報一時対応廃止 2016/07/19>>-----
        //-----<<ver.2.0.0.1 №4 引渡し時の一時対応廃止 2016/06/24>>-----

        #endregion
        //----------------------------------------
        #region 初期設定
        /// <summary>
        /// グリットを初期化します。
        /// </summary>
        private void InitializeGrid()
        {
            // Empty until RefreshDispData loads the stored self ID for a unit.
            txtSelfId.Text = string.Empty;

            // Visual header styles are turned off and the header height is fixed at 45, so the
            // separate gtGtidHeader control can be sized to cover the grid's own header exactly.
            gtGridBuildInfo.EnableHeadersVisualStyles = false;
            gtGridBuildInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gtGridBuildInfo.ColumnHeadersHeight = 45;
            // The overlay header takes the grid's header height and sits one pixel inside the
            // grid's corner, drawn over the built-in column headers.
            gtGtidHeader.Height = gtGridBuildInfo.ColumnHeadersHeight;
            //-----<<ver.2.0.0.11 №1 棟リストのサイズ不具合 2016/08/12>>-----
            gtGtidHeader.Width = 596;
            //-----<<ver.2.0.0.11 №1 棟リストのサイズ不具合 2016/08/12>>-----
            gtGtidHeader.Location = new System.Drawing.Point(gtGridBuildInfo.Location.X + 1, gtGridBuildInfo.Location.Y + 1);

            // Each overlay header uses the same key and width as its grid column, so header cells
            // line up with the columns below. Their text is filled in later by SetLanguage.
            gtGtidHeader.Headers.Add(COL_ID, new GTSystemSettingTool.GUIControls.GTGtidHeader.ClsHeader(string.Empty, COL_WIDTH_ID, true, System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control)));
            gtGtidHeader.Headers.Add(COL_NO, new GTSystemSettingTool.GUIControls.GTGtidHeader.ClsHeader(string.Empty, COL_WIDTH_NUM, true, System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control)));
            gtGtidHeader.Headers.Add(COL_NAME, new GTSystemSettingTool.GUIControls.GTGtidHeader.ClsHeader(string.Empty, COL_WIDTH_NAME, true, System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control)));
            gtGtidHeader.Headers.Add(COL_IPADDRESS, new GTSystemSettingTool.GUIControls.GTGtidHeader.ClsHeader(string.Empty, COL_WIDTH_IPADDRESS, true, System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control)));

            // Sets the grid type used by the custom grid control, then adds the four text columns
            // in display order: ID, number, name and IP address.
            gtGridBuildInfo.GridType = GUIControls.GTGrid.eGridType.BulidInfo;
            // The ID column's header text comes from the same language entry SetLanguage uses. Its
            // width and alignment match the overlay header added above.
            gtGridBuildInfo.Columns.Add(new GUIControls.GTGridTextBoxColumn(COL_ID, GTI.LangFile.LBL_BUILDING_ID, COL_WIDTH_ID, DataGridViewContentAlignment.MiddleCenter, true, eInputType.Numeric, -1));
            gtGridBuildInfo.Columns.Add(new GUIControls.GTGridTextBoxColumn(COL_NO, GTI.LangFile.BUILDING_INFO_NO, COL_WIDTH_NUM, DataGridViewContentAlignment.MiddleLeft, false, eInputType.RoomNo, 4));
            // The name column passes MAX_BUILD_NUM (32) as its last argument, the same constant
            // that fixes the row count.
            gtGridBuildInfo.Columns.Add(new GUIControls.GTGridTextBoxColumn(COL_NAME, GTI.LangFile.BUILDING_INFO_NAME, COL_WIDTH_NAME, DataGridViewContentAlignment.MiddleLeft, false, eInputType.RoomName, MAX_BUILD_NUM));
            //-----<<ver.2.0.0.9 №3 No.、名称にIPアドレスフォーマット設定 2016/07/29>>-----
            gtGridBuildInfo.Columns.Add(new GUIControls.GTGridTextBoxColumn(COL_IPADDRESS, GTI.LangFile.LBL_BUILDING_IPADDRESS, COL_WIDTH_IPADDRESS, DataGridViewContentAlignment.MiddleLeft, false, eInputType.IPAddress, 39));
            //-----<<ver.2.0.0.9 №3 No.、名称にIPアドレスフォーマット設定 2016/07/29>>-----

            (gtGridBuildInfo.Columns[COL_NO] as GUIControls.GTGridTextBoxColumn).IsShowPasteConfirm = true;
            (gtGridBuildInfo.Columns[COL_NAME] as GUIControls.GTGridTextBoxColumn).IsShowPasteConfirm = true;
            (gtGridBuildInfo.Columns[COL_IPADDRESS] as GUIControls.GTGridTextBoxColumn).IsShowPasteConfirm = true;

            // The grid always holds exactly MAX_BUILD_NUM rows, because the designer turns off
            // adding and deleting rows. Each row's ID is its position plus one, so the IDs run
            // from 1 to 32.
            gtGridBuildInfo.RowCount = MAX_BUILD_NUM;
            for (int i = 0; i < gtGridBuildInfo.RowCount; i++)
            {
                gtGridBuildInfo[COL_ID, i].Value = i + 1;
            }

            // Multiple selection is allowed, so several cells can be selected at once.
            gtGridBuildInfo.MultiSelect = true; 
        }

        /// <summary>
        /// 言語設定
        /// </summary>
        public override void SetLanguage()
        {
            // Sets the self-ID label, then gives both the grid columns and the overlay headers the
            // same language text. The overlay draws its own text, so it is refreshed after its
            // header texts change.
            this.lblSelfId.Text = GTI.LangFile.LBL_SELF_MCX_ID;
            this.gtGridBuildInfo.Columns[COL_ID].HeaderText = GTI.LangFile.LBL_BUILDING_ID;
            this.gtGridBuildInfo.Columns[COL_NO].HeaderText = GTI.LangFile.BUILDING_INFO_NO;
            this.gtGridBuildInfo.Columns[COL_NAME].HeaderText = GTI.LangFile.BUILDING_INFO_NAME;
            this.gtGridBuildInfo.Columns[COL_IPADDRESS].HeaderText = GTI.LangFile.LBL_BUILDING_IPADDRESS;

            this.gtGtidHeader.Headers[COL_ID].Text = GTI.LangFile.LBL_BUILDING_ID;
            this.gtGtidHeader.Headers[COL_NO].Text = GTI.LangFile.BUILDING_INFO_NO;
            this.gtGtidHeader.Headers[COL_NAME].Text = GTI.LangFile.BUILDING_INFO_NAME;
            this.gtGtidHeader.Headers[COL_IPADDRESS].Text = GTI.LangFile.LBL_BUILDING_IPADDRESS;
            gtGtidHeader.Refresh();

            // The three warning labels under the grid and the update button also take their text
            // from the language file.
            this.lblNoWarning.Text = GTI.LangFile.BUILDING_INFO_WARNING_NO;
            this.lblNameWarning.Text = GTI.LangFile.BUILDING_INFO_WARNING_NAME;
            this.lblIpAddWarning.Text = GTI.LangFile.BUILDING_INFO_WARNING_IPADDRESS;
            this.btnUpData.Text = GTI.LangFile.BTN_DISPLAY_UPDATE;
        }
        #endregion
        //--------------------------------------
        #region データを表示します

        /// <summary>
        /// データの表示を更新する。
        /// </summary>
        public override void RefreshDispData()
        {
            // Loads the stored data for UnitKey into the text box and grid. Any exception is shown
            // in the system error dialog rather than passed to the caller.
            try
            {
                // Nothing is loaded before a unit has been selected.
                if (string.IsNullOrEmpty(UnitKey))
                {
                    return;
                }
                // Raised before any control is written, so TextChanged and CellValueChanged do not
                // mark the unit as edited while stored values are loaded.
                IsRefresh = true;

                // 自拠点id
                this.txtSelfId.Text = GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId.ToString();
                // The stored value is written as text and parsed straight back, so beforeSelfId
                // starts equal to the stored self ID.
                beforeSelfId = int.Parse(this.txtSelfId.Text);

                // 棟情報
                BuildingInfo[] BuildInfo = GTI.UnitDataGroup.UnitDataDict[UnitKey].Buildinfo;
                // The stored array is copied to the grid by position: element 3 fills row 3. Null
                // elements leave their row untouched, which is why the visibility handler clears
                // the grid when the unit changes.
                for (int index = 0; index < BuildInfo.Length; index++)
                {
                    if (BuildInfo[index] != null)
                    {
                        // The ID cell is overwritten with the stored ID, replacing the i + 1 value
                        // set by InitializeGrid or Clear.
                        this.gtGridBuildInfo[COL_ID, index].Value = BuildInfo[index].ID;
                        this.gtGridBuildInfo[COL_NO, index].Value = BuildInfo[index].No;
                        this.gtGridBuildInfo[COL_NAME, index].Value = BuildInfo[index].Name;
                        this.gtGridBuildInfo[COL_IPADDRESS, index].Value = BuildInfo[index].IpAdress;
                    }
                }
            }
            //-----<<ver.2.0.0.10 №4 例外処理修正 2016/08/01>>-----
            catch (Exception ex)
            {
                // The error is shown and not rethrown, so a failed load leaves the grid partly
                // filled.
                W99_SystemError.Show(ex);
            }
            //-----<<ver.2.0.0.10 №4 例外処理修正 2016/08/01>>-----
            finally
            {
                // Runs on success, on early return and after an error, so edits are never left
                // suppressed.
                IsRefresh = false;
            }
        }

        /// <summary>
        /// クリア
        /// </summary>
        private void Clear()
        {
            // Raised so the cell writes below are not counted as user edits.
            IsReset = true;

            // Deleting every row drops all values and per-cell styles. The rows are then recreated
            // and given their IDs 1 to 32, as in InitializeGrid.
            gtGridBuildInfo.Rows.Clear();
            gtGridBuildInfo.RowCount = MAX_BUILD_NUM;
            for (int i = 0; i < gtGridBuildInfo.RowCount; i++)
            {
                gtGridBuildInfo[COL_ID, i].Value = i + 1;
            }

            IsReset = false;
        }
        #endregion
        //--------------------------------------
        #region ★入力チェック & Key値設定

        #region 入力チェック

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>true:入力値エラーなし false:入力値エラーあり</returns>
        public override bool CheckValues()
        {
            // With no unit selected there is nothing to check, so the check passes.
            if (string.IsNullOrEmpty(UnitKey))
            {
                // Returning true here lets the caller go on to its next step.
                return true;
            }

            // 必須チェック
            if (!CheckNecessary())
            {
                // Checks run in a fixed order and stop at the first failure, so only one error
                // message is shown. Checks after the failing one do not run and do not update
                // their cell colors.
                W09_Error.Show(GTI.LangFile.ERR_INST_BUILDINGNO);
                return false;
            }
            // 棟番号重複チェック
            if (!CheckOverlapNo())
            {
                // Reached only when every row that needs a number has one.
                W09_Error.Show(GTI.LangFile.ERR_BUILDING_INFO_UNIQUE_NO);
                return false;
            }
            //------<<ver.2.2.0.1 №1 IPAddress形式チェック機能変更 2016/09/24>>------
            // IpAdress形式チェック
            if (!CheckFormatIpAddress())
            {
                // For units whose key does not contain LBL_MCX, this check and the next one always
                // pass.
                W09_Error.Show(GTI.LangFile.ERR_BUILDING_INFO_FORMAT_IPADDRESS);
                return false;
            }
            //------<<ver.2.2.0.1 №1 IPAddress形式チェック機能変更 2016/09/24>>------
            //-----<<ver.2.0.0.9 №3 No.、名称、IPアドレスの重複チェック 2016/07/29>>-----
            if (!CheckOverlapAddr())
            {
                // Duplicate IP addresses are checked only after every address has passed the
                // format check.
                W09_Error.Show(GTI.LangFile.ERR_BUILDING_INFO_UNIQUE_IPADDRESS);
                return false;
            }
            //-----<<ver.2.0.0.9 №3 No.、名称、IPアドレスの重複チェック 2016/07/29>>-----
            return true;
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>true:OK／false:エラーあり</returns>
        private bool CheckNecessary()
        {
            // Goes through every row and does not stop at the first error, so all failing number
            // cells get the error color in one pass.
            bool isResult = true;

            foreach (DataGridViewRow dr in gtGridBuildInfo.Rows)
            {
                if (dr != null)
                {
                    if (!string.IsNullOrEmpty(GetStringValue(dr.Cells[COL_NAME].Value)) ||
                        !string.IsNullOrEmpty(UnitKey) && UnitKey.Contains(GTI.LangFile.LBL_MCX) && !string.IsNullOrEmpty(GetStringValue(dr.Cells[COL_IPADDRESS].Value)))
                    {
                        // A missing or empty number marks this row as failing and colors the cell
                        // with COLOR_ERR.
                        if (dr.Cells[COL_NO] == null || string.IsNullOrEmpty(GetStringValue(dr.Cells[COL_NO].Value)))
                        {
                            isResult = false;
                            dr.Cells[COL_NO].Style.BackColor = COLOR_ERR;
                        }
                        else
                        {
                            // Rows that pass, or that need no number, get their normal color back,
                            // which clears any error color left from an earlier run.
                            SetBackNomalColor(dr.Cells[COL_NO].ColumnIndex, dr.Index);
                        }
                    }
                    else
                    {
                        SetBackNomalColor(dr.Cells[COL_NO].ColumnIndex, dr.Index);
                    }
                }
            }
            // False if any row needed a number and lacked one.
            return isResult;
        }

        /// <summary>
        /// 属性（棟番号）重複チェック
        /// </summary>
        /// <returns>true:OK／false:エラーあり</returns>
        private bool CheckOverlapNo()
        {
            //-----<<ver.2.0.0.9 №3 → 名称の重複チェックと同じロジックに変更 2016/07/29>>-----
            // チェック済のリスト
            List<string> ListChecked = new List<string>();


            // チェック対象と残りの「値の重複」をチェック
            for (int index = 0; index < gtGridBuildInfo.Rows.Count; index++)
            {
                // Each row's number is compared with every later row. Empty numbers and values
                // already known to be duplicates are skipped.
                string strCheckCode = GetStringValue(gtGridBuildInfo[COL_NO, index].Value);
                if (string.IsNullOrEmpty(strCheckCode) || ListChecked.Contains(strCheckCode))
                {
                    continue;
                }
                // The inner loop adds a duplicate value to ListChecked once. Later rows with the
                // same value are then skipped because the list already holds it. Example: numbers
                // A, B, A, A give ListChecked = {A}, and rows 0, 2 and 3 are marked.
                for (int i = index + 1; i < gtGridBuildInfo.Rows.Count; i++)
                {
                    // リストに格納されているコードなら次へ
                    string strCode = GetStringValue(gtGridBuildInfo[COL_NO, i].Value);
                    if (string.IsNullOrEmpty(strCode) || ListChecked.Contains(strCode))
                    {
                        continue;
                    }
                    // 重複している場合はListに格納
                    if (strCheckCode.Equals(strCode))
                    {
                        // The comparison is an exact, case-sensitive string match.
                        ListChecked.Add(strCheckCode);
                        continue;
                    }
                }
            }

            // 重複コードが含まれているセルに背景色を設定
            if (ListChecked.Count > 0)
            {
                // Every row whose number is in ListChecked gets the error color. All other rows
                // are reset to normal, so earlier error colors are cleared.
                foreach (DataGridViewRow dr in gtGridBuildInfo.Rows)
                {
                    if (ListChecked.Contains(GetStringValue(dr.Cells[COL_NO].Value)))
                    {
                        dr.Cells[COL_NO].Style.BackColor = COLOR_ERR;
                    }
                    else
                    {
                        SetBackNomalColor(dr.Cells[COL_NO].ColumnIndex, dr.Index);
                    }
                }
                // Returns false after coloring, so the caller shows the duplicate-number message.
                return false;
            }

            // No duplicates: every number cell is reset to its normal color.
            foreach (DataGridViewRow dr in gtGridBuildInfo.Rows)
            {
                SetBackNomalColor(dr.Cells[COL_NO].ColumnIndex, dr.Index);
            }
            //-----<<ver.2.0.0.9 №3 → 名称の重複チェックと同じロジックに変更 2016/07/29>>-----
            return true;
        }

        /// <summary>
        /// IPアドレスフォーマットのチェックメソッド
        /// </summary>
        /// <returns>true:OK／false:エラーあり</returns>
        //-----<<ver.2.0.0.9 №3 IPアドレス形式チェック 2016/07/29>>-----
        private bool CheckFormatIpAddress()
        {
            // Checks every row, including rows with an empty address. How an empty value is judged
            // is left to UnitData.CheckIPAddress.
            bool isResult = true;
            string strIpAddress = string.Empty;

            // Only units whose key contains LBL_MCX have an IP column to check. For other units
            // the method returns true without touching any colors.
            if (UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                for (int index = 0; index < this.gtGridBuildInfo.Rows.Count; index++)
                {
                    strIpAddress = GetStringValue(this.gtGridBuildInfo[COL_IPADDRESS, index].Value);
                    // Each address is checked as the Ip address type. Failing cells get the error
                    // color and passing cells are reset, so the grid shows every bad address at
                    // once.
                    if (!GTI.UnitDataGroup.UnitDataDict[UnitKey].CheckIPAddress(strIpAddress, UnitData.eIpAddressType.Ip))
                    {
                        this.gtGridBuildInfo[COL_IPADDRESS, index].Style.BackColor = COLOR_ERR;
                        isResult = false;
                    }
                    else
                    {
                        SetBackNomalColor(this.gtGridBuildInfo.Columns[COL_IPADDRESS].Index, index);
                    }
                }
            }
            return isResult;
        }
        //-----<<ver.2.0.0.9 №3 IPアドレス形式チェック 2016/07/29>>-----

        //-----<<ver.2.0.0.9 №3 No.、名称、IPアドレスの重複チェック 2016/07/29>>-----
        /// <summary>
        /// 員数重複チェック
        /// </summary>
        /// <returns>true:OK／false:エラーあり</returns>
        private bool CheckOverlapAddr()
        {
            // Same duplicate search as CheckOverlapNo, but on the IP column and only for MCX
            // units.
            List<string> listChecked = new List<string>();
            if (UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                // チェック対象と残りの「値の重複」をチェック
                for (int index = 0; index < this.gtGridBuildInfo.Rows.Count; index++)
                {
                    // Empty addresses are never counted as duplicates of each other.
                    string strCheckCode = GetStringValue(this.gtGridBuildInfo[COL_IPADDRESS, index].Value);
                    if (string.IsNullOrEmpty(strCheckCode) || listChecked.Contains(strCheckCode))
                    {
                        continue;
                    }
                    for (int i = index + 1; i < this.gtGridBuildInfo.Rows.Count; i++)
                    {
                        // リストに格納されているコードなら次へ
                        string strCode = GetStringValue(this.gtGridBuildInfo[COL_IPADDRESS, i].Value);
                        if (string.IsNullOrEmpty(strCode) || listChecked.Contains(strCode))
                        {
                            continue;
                        }
                        // 重複している場合はListに格納
                        if (strCheckCode.Equals(strCode))
                        {
                            // A duplicated address is recorded once. Later rows with it are
                            // skipped, and the coloring pass below marks every row that holds it.
                            listChecked.Add(strCheckCode);
                            continue;
                        }
                    }
                }

                // 重複コードが含まれているセルに背景色を設定
                if (listChecked.Count > 0)
                {
                    // Duplicated addresses get the error color and every other IP cell is reset,
                    // then the method returns false.
                    foreach (DataGridViewRow dr in this.gtGridBuildInfo.Rows)
                    {
                        if (listChecked.Contains(GetStringValue(dr.Cells[COL_IPADDRESS].Value)))
                        {
                            dr.Cells[COL_IPADDRESS].Style.BackColor = COLOR_ERR;
                        }
                        else
                        {
                            SetBackNomalColor(dr.Cells[COL_IPADDRESS].ColumnIndex, dr.Index);
                        }
                    }
                    return false;
                }
                // No duplicates: every IP cell is reset to its normal color.
                foreach (DataGridViewRow dr in gtGridBuildInfo.Rows)
                {
                    SetBackNomalColor(dr.Cells[COL_IPADDRESS].ColumnIndex, dr.Index);
                }
            }
            // Also reached for non-MCX units, which have no address rules.
            return true;
        }

        #endregion
        //--------------------------------

        /// <summary>
        /// 背景色を設定する。
        /// </summary>
        private void SetBackNomalColor()
        {
            // Does nothing until a unit is selected. Otherwise it restores the normal style of
            // every cell, row by row, through the per-cell overload.
            if (string.IsNullOrEmpty(UnitKey))
            {
                return;
            }
            foreach (DataGridViewRow dr in gtGridBuildInfo.Rows)
            {
                if (dr != null)
                {
                    SetBackNomalColor(dr.Index);
                }
            }
        }

        /// <summary>
        /// 背景色を設定する。
        /// </summary>
        private void SetBackNomalColor(int row)
        {
            // Starts at the ID column's index and runs to the last column. ID is the first column
            // added, so all four cells of the row are covered.
            for (int i = gtGridBuildInfo.Columns[COL_ID].Index; i < gtGridBuildInfo.Columns.Count; i++)
            {
                SetBackNomalColor(i, row);
            }
        }

        //-----<<ver.1.0.0.6 №7 リモート監視制御を追加 2015/12/25 追加>>-----
        /// <summary>
        /// 背景色を設定する。
        /// </summary>
        private void SetBackNomalColor(int col, int row)
        {
            // In any site system other than MULTIPUL, every cell except ID is painted light gray
            // with dark gray text. The ID cell keeps the normal background, with dark gray text
            // also when selected.
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                if (col != gtGridBuildInfo.Columns[COL_ID].Index)
                {
                    gtGridBuildInfo[col, row].Style.BackColor = System.Drawing.Color.LightGray;
                    gtGridBuildInfo[col, row].Style.ForeColor = System.Drawing.Color.DarkGray;
                }
                else
                {
                    gtGridBuildInfo[col, row].Style.BackColor = COLOR_NORMAL;
                    gtGridBuildInfo[col, row].Style.ForeColor = System.Drawing.Color.DarkGray;
                    gtGridBuildInfo[col, row].Style.SelectionForeColor = System.Drawing.Color.DarkGray;
                }
            }
            else if (GTI.SiteConfig.GetMcxKind(GTI.MainForm.GetParentMcxID() - 1) == SiteConfig.eMCXKind.RESIDENTIAL
                && !string.IsNullOrEmpty(UnitKey) && UnitKey.Contains(GTI.LangFile.LBL_DMB))
            {
                if (col != gtGridBuildInfo.Columns[COL_ID].Index)
                {
                    gtGridBuildInfo[col, row].Style.BackColor = System.Drawing.Color.LightGray;
                    gtGridBuildInfo[col, row].Style.ForeColor = System.Drawing.Color.DarkGray;
                }
                else
                {
                    // 設定不可
                    gtGridBuildInfo[col, row].Style.BackColor = COLOR_NORMAL;
                    gtGridBuildInfo[col, row].Style.ForeColor = System.Drawing.Color.DarkGray;
                    gtGridBuildInfo[col, row].Style.SelectionForeColor = System.Drawing.Color.DarkGray;
                }
            }
            else
            {
                // Every other case gets the normal background and black text. Only the ID cell's
                // selection text color changes, to COLOR_NORMAL.
                gtGridBuildInfo[col, row].Style.BackColor = COLOR_NORMAL;
                gtGridBuildInfo[col, row].Style.ForeColor = System.Drawing.Color.Black;
                if (col == gtGridBuildInfo.Columns[COL_ID].Index)
                {
                    gtGridBuildInfo[col, row].Style.SelectionForeColor = COLOR_NORMAL;
                }
            }
        }
        #endregion
        //-----------------------------------------------
        #region 棟情報情報 設定処理
        /// <summary>
        /// ユニットデータの値を Save する
        /// </summary>
        /// <returns>true:更新OK  false:更新NG</returns>
        public override bool SetUnitData()
        {
            // The self ID is written back only outside the MULTIPUL site system, the same
            // condition under which UpDataEnabled enables the self-ID box.
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId = int.Parse(this.txtSelfId.Text);
            }
            // The stored array is always replaced by a new one built from all 32 rows, including
            // empty rows.
            GTI.UnitDataGroup.UnitDataDict[UnitKey].Buildinfo = CreateBuildingInfoFromGrid();
            // Always reports success. The validation happens earlier, in DataValidated.
            return true;
        }

        /// <summary>
        /// 棟情報テーブルを作成
        /// </summary>
        /// <returns>棟情報一覧</returns>
        private BuildingInfo[] CreateBuildingInfoFromGrid()
        {
            // Builds one BuildingInfo per grid row, in row order, so element i matches row i as
            // RefreshDispData expects.
            List<BuildingInfo> listInfo = new List<BuildingInfo>();
            foreach (DataGridViewRow dr in gtGridBuildInfo.Rows)
            {
                // The ID cell is cast directly to int. It holds the int written by InitializeGrid
                // or Clear unless RefreshDispData replaced it with a stored ID.
                int id = (int)dr.Cells[COL_ID].Value;
                string no = this.GetStringValue(dr.Cells[COL_NO].Value);
                string name = this.GetStringValue(dr.Cells[COL_NAME].Value);
                // Units whose key does not contain LBL_MCX store an empty IP address whatever the
                // hidden column holds.
                string ipAdd = !UnitKey.Contains(GTI.LangFile.LBL_MCX) ? string.Empty : this.GetStringValue(dr.Cells[COL_IPADDRESS].Value);
                listInfo.Add(new BuildingInfo(id, no, name, ipAdd));
            }
            return listInfo.ToArray();
        }

        /// <summary>
        /// データがstring型のみ、若しくはnullの場合返す
        /// </summary>
        /// <param name="val">返す値</param>
        /// <returns>データがstr型のみ、若しくは空データのstr型</returns>
        private string GetStringValue(object val)
        {
            // Turns a cell value into text. Null and empty strings give an empty string, strings
            // are returned as they are, and ints and any other type use ToString. Example: 7
            // becomes "7", null becomes "".
            string ret = string.Empty;
            if (val == null)
            {
                ret = string.Empty;
            }
            else if (val.GetType() == typeof(string))
            {
                if (!string.IsNullOrEmpty((string)val))
                {
                    ret = (string)val;
                }
                else
                {
                    ret = string.Empty;
                }
            }
            else if (val.GetType() == typeof(int))
            {
                ret = ((int)val).ToString();
            }
            else
            {
                ret = val.ToString();
            }
            return ret;
        }
        #endregion
        //-----------------------------------------------
        #region イベント
        /// <summary>
        /// 画面を表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void T10_BuildingInfo_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only when the tab is shown, not when it is hidden.
            if (this.Visible)
            {
                // The unit chosen elsewhere in the tool is read each time the tab is shown.
                String unitKey = UnitDataGroup.GetSelectedUnitKey();
                
                // ユニットキーを変更したら
                if (string.IsNullOrEmpty(UnitKey) || !UnitKey.Equals(unitKey))
                {
                    // Clear runs before the key switches when a different unit is selected.
                    // RefreshDispData skips null stored entries, so without clearing, rows from
                    // the previous unit could stay on screen.
                    Clear();
                    UnitKey = unitKey;
                }

                // Enabled states and normal colors are set before the data is loaded.
                UpDataEnabled();

                // The data is reloaded every time the tab is shown, even when the unit is
                // unchanged.
                RefreshDispData();

                // ----->「↑（上向き矢印）」を押下するとParameter1へ戻る (6/23 2016) #002
                this.ActiveControl = gtGridBuildInfo as Control;
                // <-----「↑（上向き矢印）」を押下するとParameter1へ戻る (6/23 2016) #002

                //-----<<ver.2.0.0.7 №1 棟情報IPアドレスのヘッダ位置不具合修正 2016/07/15>>-----
                gtGridBuildInfo.Focus();
                //-----<<ver.2.0.0.7 №1 棟情報IPアドレスのヘッダ位置不具合修正 2016/07/15>>-----
                gtGridBuildInfo.CurrentCell = gtGridBuildInfo[COL_NO, 0];

                // The layout keeps the overlay width at 596 in both cases. MCX units show the IP
                // column with a 230-wide name. Other units hide the IP column and widen the name
                // to 230 + 230 = 460, so the visible columns still fill the same width.
                if (!string.IsNullOrEmpty(UnitKey))
                {
                    if (UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        //-----<<ver.2.0.0.11 №1 棟リストのサイズ不具合 2016/08/12>>-----
                        gtGtidHeader.Width = 596;
                        //-----<<ver.2.0.0.11 №1 棟リストのサイズ不具合 2016/08/12>>-----
                        gtGtidHeader.Headers[COL_NAME].Width = COL_WIDTH_NAME;
                        gtGridBuildInfo.Columns[COL_NAME].Width = COL_WIDTH_NAME;
                        // The overlay header and the grid column are always changed together, so
                        // they stay in step.
                        gtGtidHeader.Headers[COL_IPADDRESS].Visible = true;
                        gtGridBuildInfo.Columns[COL_IPADDRESS].Visible = true;
                    }
                    else
                    {
                        //-----<<ver.2.0.0.11 №1 棟リストのサイズ不具合 2016/08/12>>-----
                        gtGtidHeader.Width = 596;
                        //-----<<ver.2.0.0.11 №1 棟リストのサイズ不具合 2016/08/12>>-----
                        gtGtidHeader.Headers[COL_NAME].Width = COL_WIDTH_NAME + COL_WIDTH_IPADDRESS;
                        // The overlay header and the grid column get the same widened name width,
                        // then both IP parts are hidden.
                        gtGridBuildInfo.Columns[COL_NAME].Width = COL_WIDTH_NAME + COL_WIDTH_IPADDRESS;
                        gtGtidHeader.Headers[COL_IPADDRESS].Visible = false;
                        gtGridBuildInfo.Columns[COL_IPADDRESS].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// データ再表示時の活性／非活性の切替え
        /// </summary>
        private void UpDataEnabled()
        {
            // The self-ID label and box can be used only outside the MULTIPUL site system. This
            // matches SetUnitData, which saves the self ID only in that case.
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                this.lblSelfId.Enabled = true;
                this.txtSelfId.Enabled = true;
            }
            else
            {
                this.lblSelfId.Enabled = false;
                this.txtSelfId.Enabled = false;
            }

            // Also repaints every cell, since the gray or normal look depends on the same
            // site-system setting and the unit key.
            SetBackNomalColor();
        }

        /// <summary>
        /// 棟情報テーブル「値変更」イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gtGridBuildInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores writes made by Clear or RefreshDispData, changes before a unit is selected,
            // and header-cell events, whose row or column index is negative.
            if (IsReset || IsRefresh || string.IsNullOrEmpty(UnitKey) || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Any real user edit in a data cell marks the unit as being edited.
            this.SetChangeStatus();
        }

        /// <summary>
        /// 拠点内棟ID「値変更」イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSelfId_TextChanged(object sender, EventArgs e)
        {
            // The text is read before the guards. Edits made while loading or resetting, or before
            // a unit is selected, are ignored.
            String updateStr = this.txtSelfId.Text;
            if (IsReset || IsRefresh || string.IsNullOrEmpty(UnitKey))
            {
                return;
            }
            // An empty box is left alone here. txtSelfId_Validated restores the previous value
            // when focus leaves.
            if(string.IsNullOrEmpty(updateStr))
            {
                // 空の場合は処理なし
                return;
            }
            ////-----<<ver.2.0.0.9 №6 自棟ID入力チェック追加 2016/08/12>>-----
            if (this.txtSelfId.Text.Length > this.txtSelfId.MaxLength)
            {
                // Overlong text is cut to MaxLength (2 in the designer) and the method returns.
                // Setting Text raises this handler again, which then checks the shortened value.
                this.txtSelfId.Text = this.txtSelfId.Text.Substring(0, this.txtSelfId.MaxLength);
                return;
            }
            else if (int.Parse(this.txtSelfId.Text) <= 0)
            {
                // Values are clamped to 1..MAX_BUILD_NUM. Example: "0" becomes "1" and "45"
                // becomes "32". The rewrite raises this handler again, and both calls end in
                // SetChangeStatus, which acts only once.
                this.txtSelfId.Text = 1.ToString();
            }
            else if (int.Parse(this.txtSelfId.Text) > MAX_BUILD_NUM)
            {
                this.txtSelfId.Text = MAX_BUILD_NUM.ToString();
            }
            //-----<<ver.2.0.0.9 №6 自棟ID入力チェック追加 2016/08/12>>-----

            this.SetChangeStatus();
        }

        /// <summary>
        /// 「画面を更新する」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpData_Click(object sender, EventArgs e)
        {
            // The button runs the same commit-and-check sequence used when the tab's data is
            // validated. The true or false result is not used here.
            this.DataValidated();
        }
        #endregion
        //-----------------------------------------------
        #region 変更マークの設定
        /// <summary>
        /// 変更マークの設定
        /// </summary>
        private void SetChangeStatus()
        {

            // Writes made by Clear or RefreshDispData never mark the unit as edited.
            if (IsReset || IsRefresh)
            {
                return;
            }
            // The unit's state changes and the main form's change mark is set only on the first
            // edit. While the state is already Editting, further calls do nothing.
            if (!string.IsNullOrEmpty(UnitKey) && !IsReset && !IsRefresh && GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState != UnitData.eChangeState.Editting)
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState = UnitData.eChangeState.Editting;
                GTI.MainForm.SetChangeMark();
            }
        }
        #endregion
        //-----------------------------------------
        #region 棟情報情報の新拠点内棟ID同期
        /// <summary>
        /// エントランス情報と守衛所情報のデータの新拠点内棟IDを一括変更する
        /// </summary>
        private void ConfirmData()
        {
            // The unit's current self ID is compared against the new one typed in the box.
            int oldSelfID = GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId;
            int newSelfID = int.Parse(this.txtSelfId.Text);

            // 更新判定
            if (GTICommonFunc.IsConfirmDataOfEntrance(GTI.UnitDataGroup.UnitDataDict[UnitKey].EntInfo, oldSelfID) &&
                GTICommonFunc.IsConfirmDataOfGuardStation(GTI.UnitDataGroup.UnitDataDict[UnitKey].GuardInfo, oldSelfID))
            {
                // エントランス情報のデータの新拠点内棟IDを一括変更
                List<EntranceInfo> lstEntInfo = new List<EntranceInfo>();
                // Every entrance entry that is non-null with a non-empty No gets the new building
                // ID. Other entries are left out, so the stored array keeps only filled entries.
                foreach (EntranceInfo info in GTI.UnitDataGroup.UnitDataDict[UnitKey].EntInfo)
                {
                    if (info != null && !string.IsNullOrEmpty(info.No))
                    {
                        info.BulidingID = newSelfID;
                        lstEntInfo.Add(info);
                    }
                }
                //-----<<ver.2.0.0.11 №2 棟ID毎のソートに変更 2016/08/12>>-----
                lstEntInfo.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));
                GTI.UnitDataGroup.UnitDataDict[UnitKey].EntInfo = lstEntInfo.ToArray();
                //-----<<ver.2.0.0.11 №2 棟ID毎のソートに変更 2016/08/12>>-----

                // 守衛所情報のデータの新拠点内棟IDを一括変更
                List<GuardStationInfo> lstGuardInfo = new List<GuardStationInfo>();
                // Guard-station entries are handled the same way: filled entries get the new ID
                // and are kept, the rest are dropped.
                foreach (GuardStationInfo info in GTI.UnitDataGroup.UnitDataDict[UnitKey].GuardInfo)
                {
                    if (info != null && !string.IsNullOrEmpty(info.No))
                    {
                        info.BulidingID = newSelfID;
                        lstGuardInfo.Add(info);
                    }
                }

                //-----<<ver.2.0.0.11 №2 棟ID毎のソートに変更 2016/08/12>>-----
                lstGuardInfo.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));
                // The sorted guard-station list replaces the stored array.
                GTI.UnitDataGroup.UnitDataDict[UnitKey].GuardInfo = lstGuardInfo.ToArray();
                //-----<<ver.2.0.0.11 №2 棟ID毎のソートに変更 2016/08/12>>-----
            }
        }
        #endregion
        //-----------------------------------------
        #region 画面入力情報検証
        /// <summary>
        /// 拠点内棟ID未入力チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSelfId_Validated(object sender, EventArgs e)
        {
            // 拠点内棟IDの項目中身が空の時
            if (string.IsNullOrEmpty(txtSelfId.Text))
            {
                // 表示は前の値を表示
                txtSelfId.Text = beforeSelfId.ToString();
            }
        }

        /// <summary>
        /// 拠点内棟IDの変更の確認を行う
        /// </summary>
        private void ConfirmSelfId()
        {
            // 念のため空文字列チェック
            if (string.IsNullOrEmpty(txtSelfId.Text))
            {
                // Restores the last confirmed ID if the box is empty, so the int.Parse calls below
                // always get text.
                txtSelfId.Text = beforeSelfId.ToString();
            }
            // 拠点内棟IDが変更されているか（されていなかったら以後処理なし）
            if (GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId == int.Parse(this.txtSelfId.Text))
            {
                // Nothing to confirm when the box still matches the stored self ID.
                return;
            }
            //-----<<ver.2.0.0.11 №15 新棟IDの確認メッセージ出力条件修正 2016/08/16>>-----
            int beforeId = GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId;
            // The new ID is saved without asking when the unit has no entrance and no
            // guard-station entries, or when either GTICommonFunc check fails for the old ID. The
            // confirmation dialog appears only when both checks pass.
            if ((GTI.UnitDataGroup.UnitDataDict[UnitKey].EntInfo.Length == 0 && GTI.UnitDataGroup.UnitDataDict[UnitKey].GuardInfo.Length == 0) ||
                (!GTICommonFunc.IsConfirmDataOfEntrance(GTI.UnitDataGroup.UnitDataDict[UnitKey].EntInfo, beforeId) || 
                !GTICommonFunc.IsConfirmDataOfGuardStation(GTI.UnitDataGroup.UnitDataDict[UnitKey].GuardInfo, beforeId)))
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId = int.Parse(this.txtSelfId.Text);
                SetChangeStatus();
                return;
            }
            //-----<<ver.2.0.0.11 №15 新棟IDの確認メッセージ出力条件修正 2016/08/16>>-----
            using (W17_SelfIdPutTogetherConfirm f = new W17_SelfIdPutTogetherConfirm(GTI.LangFile.COMPARE_MERGE_MSG_SELFID_CHANGED, W17_SelfIdPutTogetherConfirm.eBtnType.YesNoCancel))
            {
                // OK rewrites the related entries through ConfirmData, then saves the new ID. No
                // saves only the self ID. Any other result puts the stored ID back in the box and
                // changes nothing.
                DialogResult dialogResult = f.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // ConfirmData reads the old ID from the unit before the new one is saved, so
                    // this order must be kept.
                    ConfirmData();
                    GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId = int.Parse(this.txtSelfId.Text);
                    SetChangeStatus();
                }
                else if (dialogResult == DialogResult.No)
                {
                    GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId = int.Parse(this.txtSelfId.Text);
                    SetChangeStatus();
                }
                else
                {
                    // 値をもとに戻す
                    this.txtSelfId.Text = GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId.ToString();
                }
                // In all three cases the box now holds the accepted ID, which becomes the value
                // restored on later empty input.
                this.beforeSelfId = int.Parse(this.txtSelfId.Text);
            }
        }

        /// <summary>
        /// 検証メソッド
        /// </summary>
        /// <returns>true:OK／false:NG</returns>
        public override bool DataValidated()
        {
            // Runs the save sequence in a fixed order: commit grid edits, check the values,
            // confirm a self-ID change, then write the grid back.
            try
            {
                // Ends any cell still being edited, so its typed value is in the grid before the
                // checks read it.
                gtGridBuildInfo.EndEdit();

                // 棟IDの表示桁数分の拠点内棟IDを格納した場合、格納後TABで移動するとメッセージダイアログが表示される
                // ダイアログメッセージの表示時間だと、グリッドの座標がずれるため
                // Editモードを解除して、座標を直す
                gtGridBuildInfo.FirstDisplayedScrollingRowIndex = 0;
                // Scrolls to the top and leaves edit mode before any dialog opens, keeping the
                // grid's position in place as the comment above explains.
                gtGridBuildInfo.CurrentCell = null;

                // When a check fails, its message has already been shown, and nothing is saved.
                if (!CheckValues())
                {
                    // ConfirmSelfId and SetUnitData run only after every check passes.
                    return false;
                }

                // 画面を変更してしまったが棟情報画面で新拠点内棟IDを変更した時の処理
                ConfirmSelfId();

                // 画面データを GTI.UnitDataGroup.UnitDataDict[UnitKey] に格納
                SetUnitData();
            }
            catch (Exception ex)
            {
                // The failure is logged, then rethrown as a plain Exception whose message holds
                // the original exception's full text.
                Log.Write("[Data Validated Err : Building Infomaiton]", Log.eLogType.Err, string.Empty);
                throw new Exception(ex.ToString());
            }
            // Returns true only after the values were checked and stored.
            return true;
        }
        #endregion

        #region 自動生成されたコード

        //---以下は自動生成したコード--------------
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when disposing explicitly, then
            // lets the base class release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Main data grid. Its 32 rows and four columns are built in InitializeGrid, not in the
        /// designer code.
        /// </summary>
        private GUIControls.GTGrid gtGridBuildInfo;
        //-----<<ver.2.0.0.3 №2 棟情報編集不具合修正 2016/07/19>>-----
        private GUIControls.GTGtidHeader gtGtidHeader;
        //-----<<ver.2.0.0.3 №2 棟情報編集不具合修正 2016/07/19>>-----

        private void InitializeComponent()
        {
            this.lblSelfId = new System.Windows.Forms.Label();
            this.txtSelfId = new GTSystemSettingTool.GUIControls.GTTextBox();
            this.lblIpAddWarning = new System.Windows.Forms.Label();
            this.lblNameWarning = new System.Windows.Forms.Label();
            this.lblNoWarning = new System.Windows.Forms.Label();
            this.gtGtidHeader = new GTSystemSettingTool.GUIControls.GTGtidHeader();
            this.gtGridBuildInfo = new GTSystemSettingTool.GUIControls.GTGrid();
            this.btnUpData = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gtGridBuildInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelfId
            // 
            this.lblSelfId.AutoSize = true;
            this.lblSelfId.Location = new System.Drawing.Point(15, 20);
            this.lblSelfId.Name = "lblSelfId";
            this.lblSelfId.Size = new System.Drawing.Size(43, 15);
            this.lblSelfId.TabIndex = 6;
            this.lblSelfId.Text = "自棟ID";
            // 
            // txtSelfId
            // 
            this.txtSelfId.InputType = GTSystemSettingTool.GUIControls.eInputType.Numeric;
            this.txtSelfId.Location = new System.Drawing.Point(180, 17);
            this.txtSelfId.MaxLength = 2;
            this.txtSelfId.Name = "txtSelfId";
            this.txtSelfId.Size = new System.Drawing.Size(100, 21);
            this.txtSelfId.TabIndex = 1;
            this.txtSelfId.TextChanged += new System.EventHandler(this.txtSelfId_TextChanged);
            this.txtSelfId.Validated += new System.EventHandler(this.txtSelfId_Validated);
            // 
            // lblIpAddWarning
            // 
            this.lblIpAddWarning.Location = new System.Drawing.Point(0, 544);
            this.lblIpAddWarning.Name = "lblIpAddWarning";
            this.lblIpAddWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblIpAddWarning.Size = new System.Drawing.Size(646, 34);
            this.lblIpAddWarning.TabIndex = 4;
            this.lblIpAddWarning.Text = "IPアドレス：[IPv4]1.0.0.1-223.255.255.254 [IPv6]2000::/3 or FD00::/8";
            this.lblIpAddWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNameWarning
            // 
            this.lblNameWarning.Location = new System.Drawing.Point(0, 506);
            this.lblNameWarning.Name = "lblNameWarning";
            this.lblNameWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblNameWarning.Size = new System.Drawing.Size(646, 34);
            this.lblNameWarning.TabIndex = 3;
            this.lblNameWarning.Text = "棟名称：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@" +
    "、#、&のみ有効） A-Z Capitals only";
            this.lblNameWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNoWarning
            // 
            this.lblNoWarning.Location = new System.Drawing.Point(0, 468);
            this.lblNoWarning.Name = "lblNoWarning";
            this.lblNoWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblNoWarning.Size = new System.Drawing.Size(646, 34);
            this.lblNoWarning.TabIndex = 2;
            this.lblNoWarning.Text = "棟番号：1-4桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、Å、" +
    "Æ、Øのみ有効） A-Z Capitals only";
            this.lblNoWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gtGtidHeader
            // 
            this.gtGtidHeader.Location = new System.Drawing.Point(15, 48);
            this.gtGtidHeader.Margin = new System.Windows.Forms.Padding(0);
            this.gtGtidHeader.Name = "gtGtidHeader";
            this.gtGtidHeader.Size = new System.Drawing.Size(602, 24);
            this.gtGtidHeader.TabIndex = 1;
            this.gtGtidHeader.TabStop = false;
            // 
            // gtGridBuildInfo
            // 
            this.gtGridBuildInfo.AllowUserToAddRows = false;
            this.gtGridBuildInfo.AllowUserToDeleteRows = false;
            this.gtGridBuildInfo.AllowUserToResizeColumns = false;
            this.gtGridBuildInfo.AllowUserToResizeRows = false;
            this.gtGridBuildInfo.AutoWidth = true;
            this.gtGridBuildInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gtGridBuildInfo.GridType = GTSystemSettingTool.GUIControls.GTGrid.eGridType.Default;
            this.gtGridBuildInfo.IsConfirmPasting = false;
            this.gtGridBuildInfo.IsPasting = false;
            this.gtGridBuildInfo.Location = new System.Drawing.Point(15, 48);
            this.gtGridBuildInfo.Name = "gtGridBuildInfo";
            this.gtGridBuildInfo.RowHeadersVisible = false;
            this.gtGridBuildInfo.RowTemplate.Height = 21;
            this.gtGridBuildInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gtGridBuildInfo.Size = new System.Drawing.Size(610, 383);
            this.gtGridBuildInfo.TabIndex = 0;
            this.gtGridBuildInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gtGridBuildInfo_CellValueChanged);
            // 
            // btnUpData
            // 
            this.btnUpData.AutoSize = true;
            this.btnUpData.Location = new System.Drawing.Point(13, 438);
            this.btnUpData.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.btnUpData.Name = "btnUpData";
            this.btnUpData.Size = new System.Drawing.Size(188, 25);
            this.btnUpData.TabIndex = 7;
            this.btnUpData.Text = "画面を更新する";
            this.btnUpData.UseVisualStyleBackColor = true;
            this.btnUpData.Click += new System.EventHandler(this.btnUpData_Click);
            // 
            // T10_BuildingInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUpData);
            this.Controls.Add(this.lblSelfId);
            this.Controls.Add(this.txtSelfId);
            this.Controls.Add(this.lblIpAddWarning);
            this.Controls.Add(this.lblNameWarning);
            this.Controls.Add(this.lblNoWarning);
            this.Controls.Add(this.gtGtidHeader);
            this.Controls.Add(this.gtGridBuildInfo);
            this.Name = "T10_BuildingInfo";
            this.Size = new System.Drawing.Size(649, 589);
            this.VisibleChanged += new System.EventHandler(this.T10_BuildingInfo_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gtGridBuildInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Warning labels shown under the grid. SetLanguage replaces their designer text.
        /// </summary>
        private Label lblNoWarning;
        private Label lblNameWarning;
        private Label lblIpAddWarning;
        /// <summary>
        /// Self-ID input. Its designer settings limit it to numeric input with MaxLength 2, which
        /// txtSelfId_TextChanged relies on.
        /// </summary>
        private GUIControls.GTTextBox txtSelfId;
        private Label lblSelfId;
        /// <summary>
        /// Runs DataValidated when clicked.
        /// </summary>
        private Button btnUpData;

        #endregion
    }
}
