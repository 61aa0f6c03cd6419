/*
 * Shows the network settings of two targets, CM.Target1 and CM.Target2, side by side, lets the
 * user edit, copy and undo rows, and writes the result back to each target's CompareData. Each
 * time the control becomes visible, InitializeGrid rebuilds the grid and RefreshDispData fills it
 * under IsDataLoad, then snapshots the values into m_UndoData. Edits pass through
 * gridNetWork_CellChanged, which clamps port values, recolours the row, arms its flag in m_IsUndo
 * and marks the edited target. The fix button runs DataValidated, a fixed chain of checks that
 * stops at the first failure, and only then does SetUnitData write both columns back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.GUIControls;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool.CompareAndMerge
{
    [ToolboxItem(false)]
    public partial class CM13_Network : CM00_SettingWindowBase
    {
        #region　構造体・定数

        //ローカルの属性
        //グリッドのカラム位置
        private const int COL_WIDHT = 146;          //列の幅

        //グリッドの行定数
        private const int ROW_DEFAULT_COUNT = 20;   //外部設定情報行数

        private const int MAX_ITEM_NUM = 4;         //最大行　列情報数

        //行の定数
        private const int ROW_SITE_NAME     = 2;    //収容局名
        private const int ROW_IP_VER        = 3;    //IPバージョン
        private const int ROW_IP_ADDR       = 4;    //IPアドレス
        private const int ROW_SUBNETMASK    = 5;    //サブネットマスク
        private const int ROW_GATEWAY       = 6;    //デフォルトゲートウェイ
        private const int ROW_PRIMARY_DNS   = 7;    //優先DNS
        private const int ROW_SECONDARY_DNS = 8;    //代替DNS
        private const int ROW_NTPSERVER_ADDR= 9;    //NTPサーバーアドレス
        private const int ROW_NTP_PORT      = 10;   //NTPポート番号
        private const int ROW_NTP_USE       = 11;   //NTP使用区分
        private const int ROW_TIME_ZONE     = 12;   //時間帯
        private const int ROW_SUMMER_TIME   = 13;   //サマータイム
        private const int ROW_COMM_PORT     = 14;   //通信用ポート
        private const int ROW_AUDIO_PORT    = 15;   //音声ポート
        private const int ROW_VIDEO_PORT    = 16;   //映像ポート
        private const int ROW_UNLOCK_PORT   = 17;   //玄関錠解錠ポート
        private const int ROW_UNLOCK_PASS   = 18;   //解錠パスワード
        private const int ROW_IMAGE_QUALITY = 19;   //画質

        //文字制限
        private const int MAX_SITENAME_LENGTH = 32;
        /// <summary>
        /// Five characters, enough for the largest value the port rows accept, 65535, which
        /// gridNetWork_CellChanged clamps to.
        /// </summary>
        private const int MAX_PORT_LENGTH = 5;
        private const int MAX_ADDR_LENGTH = 39;
        private const int MAX_NTPADDR_LENGTH = 253;

        /// <summary>
        /// Values the IP-version row yields when read back with CM_Common.GetIntValue; the checks
        /// treat 0 as IPv4, and CheckAddress treats anything else as IPv6. They follow the order of
        /// the two labels given to that row's combo in InitializeGrid.
        /// </summary>
        private const int IPV4 = 0;
        private const int IPV6 = 1;

        #endregion

        #region フィールド

        /// <summary>
        /// Set by the two all-copy handlers before they overwrite rows, so that
        /// gridNetWork_CellChanged skips the IP-version notice for a copied IP-version row. That
        /// handler resets it to false whenever the IP-version row changes.
        /// </summary>
        private bool m_IsAllCopy = false;
        /// <summary>
        /// One undo flag per editable row, indexed by row minus ROW_SITE_NAME: 20 - 2 = 18 slots
        /// for rows 2 to 19. A true entry means the row was edited since the last snapshot, which
        /// also makes CheckFixed return false.
        /// </summary>
        private bool[] m_IsUndo = new bool[ROW_DEFAULT_COUNT - ROW_SITE_NAME];
        /// <summary>
        /// Snapshot of both target cells for every row from ROW_SITE_NAME on, in the same
        /// row-minus-ROW_SITE_NAME order as m_IsUndo. UpdataUndoDataArray rebuilds it after loading
        /// and after a successful fix, and the undo column in gridNetWork_Click reads it.
        /// </summary>
        private List<CM_Common.UndoData> m_UndoData = new List<CM_Common.UndoData>();
        /// <summary>
        /// Rows that a non-contractor may copy between targets. Only SetEnabledRow fills it, and
        /// the single-row and all-copy handlers consult it.
        /// </summary>
        private List<int> m_ManagerRowList = new List<int>();

        #endregion
        public CM13_Network()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every VisibleChanged before the grid is rebuilt, so the button and the all-copy
        /// label follow the current GTI.LangFile.
        /// </summary>
        public override void SetLanguage()
        {
            btnFix.Text = GTI.LangFile.BTN_FIX;
            gtcaAllCopy.TextLabel.Text = GTI.LangFile.COMPARE_MERGE_HEAD_COPY_TO_ALL;
        }

        /// <summary>
        /// Rebuilds the grid from scratch. It sets 20 rows, applies the base grid's styles and
        /// headers, writes each caption into column 1 and attaches combo lists or data maps to the
        /// choice rows. It then puts undo and copy markers into every editable row, clears all undo
        /// flags, sizes the grid to its rows and applies edit permissions. It is called on every
        /// VisibleChanged, so anything set here is reset each time the control is shown.
        /// </summary>
        protected override void InitializeGrid()
        {
            gridNetWork.Rows.Count = ROW_DEFAULT_COUNT;
            gridNetWork.AddStyles();
            gridNetWork.SetCommonStyle();
            gridNetWork.SetHeaders(GTCMBaseGrid.eHeaderType.KeySingle_Col1);
            gridNetWork.SetRowHeight();

            //列の固定
            gridNetWork.Cols[GTCMBaseGrid.COL_CONST2].Width = COL_WIDHT;
            gridNetWork.Cols[GTCMBaseGrid.COL_CONST2].Style.WordWrap = true;
            gridNetWork.Cols[GTCMBaseGrid.COL1_TARGET1].Width = COL_WIDHT;
            gridNetWork.Cols[GTCMBaseGrid.COL1_TARGET2].Width = COL_WIDHT;

            //行の固定
            gridNetWork[ROW_SITE_NAME, 1] = GTI.LangFile.NETWORK_SITENAME;
            // The site-name row is shown at double height with wrapping and is locked against
            // editing. Its target cells are greyed with an inset border so they read as
            // display-only, and the check and copy code starts at ROW_IP_VER or skips this row.
            gridNetWork.Rows[ROW_SITE_NAME].Height = gridNetWork.Rows[ROW_SITE_NAME].Height * 2;
            gridNetWork.Rows[ROW_SITE_NAME].StyleNew.WordWrap = true;
            gridNetWork.Rows[ROW_SITE_NAME].AllowEditing = false;
            CellRange ca = gridNetWork.GetCellRange(ROW_SITE_NAME, 3, ROW_SITE_NAME, 4);
            ca.Style = gridNetWork.Styles[STYLE_UNDO_OFF];
            ca = gridNetWork.GetCellRange(ROW_SITE_NAME, GTCMBaseGrid.COL1_TARGET1);
            ca.StyleNew.ForeColor = System.Drawing.Color.DimGray;
            ca.StyleNew.BackColor = System.Drawing.Color.LightGray;
            ca.StyleNew.Border.Style = BorderStyleEnum.Inset;
            ca = gridNetWork.GetCellRange(ROW_SITE_NAME, GTCMBaseGrid.COL1_TARGET2);
            ca.StyleNew.ForeColor = System.Drawing.Color.DimGray;
            ca.StyleNew.BackColor = System.Drawing.Color.LightGray;
            ca.StyleNew.Border.Style = BorderStyleEnum.Inset;
            gridNetWork[ROW_IP_VER, 1] = GTI.LangFile.NETWORK_IPVERSION;
            // The IP-version cell holds a value mapped to the IPv4 and IPv6 labels. The validators
            // read it back as an integer and compare it with IPV4 and IPV6.
            CM_Common.SetCombListDataMap(gridNetWork.Rows[ROW_IP_VER],
                                         new string[] { GTI.LangFile.CMB_IPV4, GTI.LangFile.CMB_IPV6 });
            gridNetWork[ROW_IP_ADDR, 1] = GTI.LangFile.LBL_BUILDING_IPADDRESS;
            // Address rows are doubled in height with wrapping so that long addresses stay
            // readable within the fixed COL_WIDHT column width.
            gridNetWork.Rows[ROW_IP_ADDR].Height = gridNetWork.Rows[ROW_IP_ADDR].Height * 2;
            gridNetWork.Rows[ROW_IP_ADDR].StyleNew.WordWrap = true;
            gridNetWork[ROW_SUBNETMASK, 1] = GTI.LangFile.NETWORK_SUBNETMASK;
            // This is a plain ComboList rather than a data map, so the cell holds the chosen mask
            // text itself, and CheckMaskedIpAddress passes that text on as it is. Having a
            // ComboList also keeps the Delete-key handler from clearing this row.
            gridNetWork.Rows[ROW_SUBNETMASK].ComboList = "128.0.0.0|192.0.0.0|224.0.0.0|240.0.0.0|" +
                                             "248.0.0.0|252.0.0.0|254.0.0.0|255.0.0.0|" +
                                             "255.128.0.0|255.192.0.0|255.224.0.0|255.240.0.0|" +
                                             "255.248.0.0|255.252.0.0|255.254.0.0|255.255.0.0|" +
                                             "255.255.128.0|255.255.192.0|255.255.224.0|255.255.240.0|" +
                                             "255.255.248.0|255.255.252.0|255.255.254.0|255.255.255.0|" +
                                             "255.255.255.128|255.255.255.192|255.255.255.224|255.255.255.240|" +
                                             "255.255.255.248|255.255.255.252";
            gridNetWork[ROW_GATEWAY, 1] = GTI.LangFile.NETWORK_DEFAULTGATEWAY;
            gridNetWork.Rows[ROW_GATEWAY].Height = gridNetWork.Rows[ROW_GATEWAY].Height * 2;
            gridNetWork.Rows[ROW_GATEWAY].StyleNew.WordWrap = true;
            gridNetWork[ROW_PRIMARY_DNS, 1] = GTI.LangFile.NETWORK_PRIMARY_DNS;
            gridNetWork.Rows[ROW_PRIMARY_DNS].Height = gridNetWork.Rows[ROW_PRIMARY_DNS].Height * 2;
            gridNetWork.Rows[ROW_PRIMARY_DNS].StyleNew.WordWrap = true;
            gridNetWork[ROW_SECONDARY_DNS, 1] = GTI.LangFile.NETWORK_SECONDARY_DNS;
            gridNetWork.Rows[ROW_SECONDARY_DNS].Height = gridNetWork.Rows[ROW_SECONDARY_DNS].Height * 2;
            gridNetWork.Rows[ROW_SECONDARY_DNS].StyleNew.WordWrap = true;
            gridNetWork[ROW_NTPSERVER_ADDR, 1] = GTI.LangFile.NETWORK_NTP_ADDRESS;
            gridNetWork.Rows[ROW_NTPSERVER_ADDR].Height = gridNetWork.Rows[ROW_NTPSERVER_ADDR].Height * 2;
            gridNetWork.Rows[ROW_NTPSERVER_ADDR].StyleNew.WordWrap = true;
            gridNetWork[ROW_NTP_PORT, 1] = GTI.LangFile.NETWORK_NTP_PORT;
            gridNetWork[ROW_NTP_USE, 1] = GTI.LangFile.NETWORK_NTP_USE;
            // The NTP-use labels matter beyond display. CheckInstNTPServerAddrForNTPUsed and
            // CheckInstPriDNSServerAddrForNTPUsed compare GetDataDisplay with
            // NETWORK_NTP_USE_OFF_CMB, so that label must remain the OFF entry of this row.
            CM_Common.SetCombListDataMap(gridNetWork.Rows[ROW_NTP_USE],
                                         new string[] { GTI.LangFile.NETWORK_NTP_USE_OFF_CMB, GTI.LangFile.NETWORK_NTP_USE_ON_CMB });
            gridNetWork[ROW_TIME_ZONE, 1] = GTI.LangFile.NETWORK_NTP_TIME_ZONE;
            // Time-zone choices come from TimeZone.GetTimeZone(). gridNetWork_SetupEditor widens
            // this row's drop-down to 530 pixels when either target cell is edited.
            CM_Common.SetCombListDataMap(gridNetWork.Rows[ROW_TIME_ZONE],
                                         GTSystemSettingTool.Common.TimeZone.GetTimeZone());
            gridNetWork[ROW_SUMMER_TIME, 1] = GTI.LangFile.NETWORK_SUMMER_TIME;
            CM_Common.SetCombListDataMap(gridNetWork.Rows[ROW_SUMMER_TIME],
                                         new string[] { GTI.LangFile.NETWORK_SUMMER_NONE_CMB, GTI.LangFile.NETWORK_SUMMER_1H_CMB });
            gridNetWork[ROW_COMM_PORT, 1] = GTI.LangFile.NETWORK_COMMUNICATION_PORT;
            gridNetWork[ROW_UNLOCK_PORT, 1] = GTI.LangFile.NETWORK_UNLOCKER_PORT;

            gridNetWork[ROW_UNLOCK_PASS, 1] = GTI.LangFile.NETWORK_UNLOCKER_PASS;
            // The unlock password is a free-text row and is left-aligned. The key-press handler
            // filters its input as eInputType.Password with a limit of MAX_SITENAME_LENGTH
            // characters.
            gridNetWork.Rows[ROW_UNLOCK_PASS].StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            gridNetWork[ROW_AUDIO_PORT, 1] = GTI.LangFile.NETWORK_AUDIO_PORT;
            gridNetWork[ROW_VIDEO_PORT, 1] = GTI.LangFile.NETWORK_VIDEO_PORT;
            gridNetWork[ROW_IMAGE_QUALITY, 1] = GTI.LangFile.NETWORK_IMAGE_QUALITY;
            CM_Common.SetCombListDataMap(gridNetWork.Rows[ROW_IMAGE_QUALITY],
                                         new string[] { GTI.LangFile.NETWORK_IMAGE_QUALITY_HIGTH, 
                                                        GTI.LangFile.NETWORK_IMAGE_QUALITY_MEDIUM, 
                                                        GTI.LangFile.NETWORK_IMAGE_QUALITY_LOW });

            //可動行
            for (int row = ROW_SITE_NAME; row < gridNetWork.Rows.Count; row++)
            {
                // Every row from the site name down gets the undo caption and the two copy
                // markers. gridNetWork_Click reacts to clicks in these columns but ignores the
                // site-name row.
                gridNetWork[row, GTCMBaseGrid.COL_CONST_UNDO] = GTI.LangFile.BTN_UNDO;
                gridNetWork[row, GTCMBaseGrid.COL1_COPY_LEFT] = COPY_LEFT;
                gridNetWork[row, GTCMBaseGrid.COL1_COPY_RIGHT] = COPY_RIGHT;
            }
            // Leaves the grid with no current row after the captions are written.
            gridNetWork.Row = -1;

            for (int row = ROW_SITE_NAME; row < gridNetWork.Rows.Count; row++)
            {
                // Undo flags start cleared for all 18 rows and each undo button is drawn in its
                // off state, so CheckFixed reports nothing pending right after a rebuild.
                m_IsUndo[row - ROW_SITE_NAME] = false;
                gridNetWork.SetUndoButtonStyle(false, row, GTCMBaseGrid.COL_CONST_UNDO);
            }

            //最後に高さを調節
            int height = 0;
            // Totals all 20 row heights, including the doubled ones, so the grid is sized to its
            // own content; the control itself has AutoScroll set.
            for (int row = 0; row < gridNetWork.Rows.Count; row++)
            {
                height = height + gridNetWork.Rows[row].Height;
            }
            // The grid gets the summed height plus 40 minus ROW_UNLOCK_PASS (18), that is, 22
            // pixels more than its rows. VisibleChanged then places btnFix below this height.
            gridNetWork.Height = height + 40 - ROW_UNLOCK_PASS;
            // SetEnabledRow reads the targets' CompareData rather than the grid, so it can run
            // here before RefreshDispData fills the cells.
            SetEnabledRow();
        }

        /// <summary>
        /// For any authority other than CONTRACTOR, this rebuilds m_ManagerRowList and hands it to
        /// the grid's SetEnabledRow. ROW_SUMMER_TIME is always in the list, and ROW_NTP_USE joins
        /// only when both targets have a non-empty NTP address and primary DNS in CompareData. For
        /// a contractor nothing changes here, and the copy handlers skip the list check altogether.
        /// </summary>
        private void SetEnabledRow()
        {
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                m_ManagerRowList.Clear();
                if (!string.IsNullOrEmpty(CM.Target1.CompareData.NTPAddress) && 
                    !string.IsNullOrEmpty(CM.Target1.CompareData.PriorityDns) && 
                    !string.IsNullOrEmpty(CM.Target2.CompareData.NTPAddress) &&
                    !string.IsNullOrEmpty(CM.Target2.CompareData.PriorityDns)
                    )
                {// NTPか優先DNSどちらかの設定が取得できていない場合は、NTP使用の編集を不可とする。
                    m_ManagerRowList.Add(ROW_NTP_USE);
                }
                m_ManagerRowList.Add(ROW_SUMMER_TIME);

                gridNetWork.SetEnabledRow(m_ManagerRowList);    // 権限に応じて編集可否を設定する
            }
        }

        /// <summary>
        /// 行毎にデータの差異チェックを行う処理
        /// </summary>
        /// <param name="row">行</param>
        private void CheckDiffRow(int row)
        {
            // Compares the two target cells of the row and gives both the same style, STYLE_DIFF
            // or STYLE_SAME. This overwrites any STYLE_ERR left by an earlier validation.
            CellRange ca1 = gridNetWork.GetCellRange(row, GTCMBaseGrid.COL1_TARGET1);
            CellRange ca2 = gridNetWork.GetCellRange(row, GTCMBaseGrid.COL1_TARGET2);

            // Both values pass through CM_Common.GetStringValue and are compared with string
            // Equals, which is ordinal. For example, an IPv6 address typed in upper case on one
            // side and lower case on the other counts as different.
            if (!CM_Common.GetStringValue(gridNetWork.GetData(row, GTCMBaseGrid.COL1_TARGET1)).Equals(
                 CM_Common.GetStringValue(gridNetWork.GetData(row, GTCMBaseGrid.COL1_TARGET2))))
            {
                ca1.Style = gridNetWork.Styles[STYLE_DIFF];
                ca2.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca1.Style = gridNetWork.Styles[STYLE_SAME];
                ca2.Style = gridNetWork.Styles[STYLE_SAME];
            }
        }

        /// <summary>
        /// 全行のデータの差異チェックを行う処理
        /// </summary>
        private void CheckAllDiff()
        {
            // Starts at ROW_IP_VER, so the site-name row keeps the grey style set in
            // InitializeGrid.
            for (int row = ROW_IP_VER; row < gridNetWork.Rows.Count; row++)
            {
                CheckDiffRow(row);
            }
        }

        /// <summary>
        /// Returns true when the two cells differ as strings. CheckPortNumber uses it to pick the
        /// colour for a port cell that passed the overlap check.
        /// </summary>
        private bool CheckDiffCol(int row, int col1, int col2)
        {
            bool ret = false;
            //変更前後に変化のある項目のみ、表示色を変える
            if (!CM_Common.GetStringValue(gridNetWork.GetData(row, col1)).Equals(
                 CM_Common.GetStringValue(gridNetWork.GetData(row, col2))))
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Restyles one cell against its counterpart: a column left of COL1_COPY_LEFT is compared
        /// with COL1_TARGET2, and any other with COL1_TARGET1. When isOnly is false, the
        /// counterpart gets the same style too, unless it currently carries STYLE_ERR; that way an
        /// error mark on the other side is kept.
        /// </summary>
        private void CheckDiffCell(int row, int col, bool isOnly)
        {
            int targetCol;
            if (col < GTCMBaseGrid.COL1_COPY_LEFT)
            {
                targetCol = GTCMBaseGrid.COL1_TARGET2;
            }
            else
            {
                targetCol = GTCMBaseGrid.COL1_TARGET1;
            }

            CellRange ca1 = gridNetWork.GetCellRange(row, col);
            CellRange ca2 = gridNetWork.GetCellRange(row, targetCol);

            //変更前後に変化のある項目のみ、表示色を変える
            if (CM_Common.GetStringValue(gridNetWork.GetData(row, col)) !=
                 CM_Common.GetStringValue(gridNetWork.GetData(row, targetCol)))
            {
                ca1.Style = gridNetWork.Styles[STYLE_DIFF];
                if (!isOnly && !ca2.Style.Name.Equals(gridNetWork.Styles[STYLE_ERR].Name))
                {
                    ca2.Style = gridNetWork.Styles[STYLE_DIFF];
                }
            }
            else
            {
                ca1.Style = gridNetWork.Styles[STYLE_SAME];
                if (!isOnly && !ca2.Style.Name.Equals(gridNetWork.Styles[STYLE_ERR].Name))
                {
                    ca2.Style = gridNetWork.Styles[STYLE_SAME];
                }
            }
        }

        /// <summary>
        /// Takes a fresh snapshot of both target cells for rows 2 to 19, replacing the old one. The
        /// list index equals row minus ROW_SITE_NAME, matching m_IsUndo, so the undo column can
        /// look up a row directly.
        /// </summary>
        private void UpdataUndoDataArray()
        {
            m_UndoData.Clear();
            for (int row = ROW_SITE_NAME; row < gridNetWork.Rows.Count; row++)
            {
                // The cell objects are stored as GetData returns them, so an undo puts back what
                // the cells held at snapshot time.
                m_UndoData.Add(new CM_Common.UndoData(gridNetWork.GetData(row, GTCMBaseGrid.COL1_TARGET1),
                                                      gridNetWork.GetData(row, GTCMBaseGrid.COL1_TARGET2)));
            }
        }

        /// <summary>
        /// Checks the device IP address of both targets. An empty cell is an error, and a filled
        /// one must pass CheckAddress with type Ip for its column's IP version. Both columns are
        /// checked before reporting, so every bad cell is marked with STYLE_ERR and one dialog
        /// covers the pair.
        /// </summary>
        private bool CheckFormatIpAddress()
        {
            string addr = string.Empty;
            CellRange ca;
            bool hasError = false;

            //当該装置IPアドレス
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET1));
            if (!string.IsNullOrEmpty(addr))
            {
                if (!CheckAddress(GTCMBaseGrid.COL1_TARGET1, addr, UnitData.eIpAddressType.Ip))
                {
                    ca = gridNetWork.GetCellRange(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET1);
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }
            else
            {
                // An empty device address is itself an error here; only the server rows in
                // CheckFormatServerAddress allow empty cells.
                ca = gridNetWork.GetCellRange(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET1);
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }

            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET2));
            if (!string.IsNullOrEmpty(addr))
            {
                if (!CheckAddress(GTCMBaseGrid.COL1_TARGET2, addr, UnitData.eIpAddressType.Ip))
                {
                    ca = gridNetWork.GetCellRange(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET2);
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }
            else
            {
                ca = gridNetWork.GetCellRange(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET2);
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }

            //エラーのチェック
            if (hasError == true)
            {
                W09_Error.Show(GTI.LangFile.ERR_BUILDING_INFO_FORMAT_IPADDRESS);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Runs only for an IPv4 target with a non-empty address. It passes the address and the
        /// same column's subnet-mask text to that target's CompareData.CheckMaskIPAdress, while
        /// IPv6 targets pass untouched. DataValidated calls this only after CheckFormatIpAddress
        /// has passed.
        /// </summary>
        private bool CheckMaskedIpAddress()
        {
            string addr = string.Empty;
            CellRange ca;
            bool hasError = false;

            //当該装置IPアドレス
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET1));
            // The IP version is read from the same target column, so each target is checked
            // against its own version and its own mask.
            if (!string.IsNullOrEmpty(addr) && CM_Common.GetIntValue(gridNetWork.GetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET1)) == IPV4)
            {// IPv4のみ有効
                if (!CM.Target1.CompareData.CheckMaskIPAdress(
                    addr, CM_Common.GetStringValue(gridNetWork.GetData(ROW_SUBNETMASK, GTCMBaseGrid.COL1_TARGET1))))
                {
                    ca = gridNetWork.GetCellRange(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET1);
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }

            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET2));
            if (!string.IsNullOrEmpty(addr) && CM_Common.GetIntValue(gridNetWork.GetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET2)) == IPV4)
            {// IPv4のみ有効
                if (!CM.Target2.CompareData.CheckMaskIPAdress(
                    addr, CM_Common.GetStringValue(gridNetWork.GetData(ROW_SUBNETMASK, GTCMBaseGrid.COL1_TARGET2))))
                {
                    ca = gridNetWork.GetCellRange(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET2);
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }

            //エラーのチェック
            if (hasError == true)
            {
                W09_Error.Show(GTI.LangFile.ERR_NETWORK_MASKED_IP_ADDRESS);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gateway, primary DNS and secondary DNS are optional: an empty cell passes, and a filled
        /// one must pass CheckAddress with type Server for its column's IP version. All six cells
        /// are checked, each failing one is marked, and one message covers them all.
        /// </summary>
        private bool CheckFormatServerAddress()
        {
            string addr = string.Empty;
            CellRange ca;
            bool hasError = false;

            //デフォルトゲートウェイ
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_GATEWAY, GTCMBaseGrid.COL1_TARGET1));
            if (!string.IsNullOrEmpty(addr) && !CheckAddress(GTCMBaseGrid.COL1_TARGET1, addr, UnitData.eIpAddressType.Server))
            {
                ca = gridNetWork.GetCellRange(ROW_GATEWAY, GTCMBaseGrid.COL1_TARGET1);
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }

            //優先DNSサーバー
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET1));
            if (!string.IsNullOrEmpty(addr) && !CheckAddress(GTCMBaseGrid.COL1_TARGET1, addr, UnitData.eIpAddressType.Server))
            {
                ca = gridNetWork.GetCellRange(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET1);
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            //代替DNSサーバー
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_SECONDARY_DNS, GTCMBaseGrid.COL1_TARGET1));
            if (!string.IsNullOrEmpty(addr) && !CheckAddress(GTCMBaseGrid.COL1_TARGET1, addr, UnitData.eIpAddressType.Server))
            {
                ca = gridNetWork.GetCellRange(ROW_SECONDARY_DNS, GTCMBaseGrid.COL1_TARGET1);
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }

            //デフォルトゲートウェイ
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_GATEWAY, GTCMBaseGrid.COL1_TARGET2));
            if (!string.IsNullOrEmpty(addr) && !CheckAddress(GTCMBaseGrid.COL1_TARGET2, addr, UnitData.eIpAddressType.Server))
            {
                ca = gridNetWork.GetCellRange(ROW_GATEWAY, GTCMBaseGrid.COL1_TARGET2);
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }

            //優先DNSサーバー
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET2));
            if (!string.IsNullOrEmpty(addr) && !CheckAddress(GTCMBaseGrid.COL1_TARGET2, addr, UnitData.eIpAddressType.Server))
            {
                ca = gridNetWork.GetCellRange(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET2);
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            //代替DNSサーバー
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_SECONDARY_DNS, GTCMBaseGrid.COL1_TARGET2));
            if (!string.IsNullOrEmpty(addr) && !CheckAddress(GTCMBaseGrid.COL1_TARGET2, addr, UnitData.eIpAddressType.Server))
            {
                ca = gridNetWork.GetCellRange(ROW_SECONDARY_DNS, GTCMBaseGrid.COL1_TARGET2);
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }

            //エラーのチェック
            if (hasError == true)
            {
                W09_Error.Show(GTI.LangFile.ERR_NETWORK_FORMAT_SERVER_ADDRESS);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks each target's non-empty NTP address three ways. Text matching the IPv4 pattern is
        /// an error unless that target's IP version is IPv4, and text matching the IPv6 pattern is
        /// an error unless it is IPv6. The text must also pass that target's
        /// CompareData.CheckNtpServerAddress. Text matching neither pattern, such as a host name,
        /// relies on the CompareData check alone. Empty addresses pass here and are handled by
        /// CheckInstNTPServerAddrForNTPUsed.
        /// </summary>
        private bool CheckFormatNtpServerAddress()
        {
            string addr = string.Empty;
            CellRange ca;
            bool hasError = false;

            //NTPサーバーアドレス
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET1));
            if (!string.IsNullOrEmpty(addr))
            {
                ca = gridNetWork.GetCellRange(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET1);
                if (CM_Common.IsMatchRegx(addr, CommonFunc.GetRegx(eInputType.IPAddressIPv4)) &&
                    CM_Common.GetIntValue(gridNetWork.GetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET1)) != IPV4)
                {
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
                if (CM_Common.IsMatchRegx(addr, CommonFunc.GetRegx(eInputType.IPAddressIPv6)) && 
                    CM_Common.GetIntValue(gridNetWork.GetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET1)) != IPV6)
                {
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
                // This check runs even after a pattern test has failed; the cell then simply stays
                // in STYLE_ERR.
                if (!CM.Target1.CompareData.CheckNtpServerAddress(addr))
                {
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }

            //NTPサーバーアドレス
            addr = CM_Common.GetStringValue(gridNetWork.GetData(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET2));
            if (!string.IsNullOrEmpty(addr))
            {
                ca = gridNetWork.GetCellRange(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET2);
                if (CM_Common.IsMatchRegx(addr, CommonFunc.GetRegx(eInputType.IPAddressIPv4)) &&
                    CM_Common.GetIntValue(gridNetWork.GetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET2)) != IPV4)
                {
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
                if (CM_Common.IsMatchRegx(addr, CommonFunc.GetRegx(eInputType.IPAddressIPv6)) && 
                    CM_Common.GetIntValue(gridNetWork.GetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET2)) != IPV6)
                {
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
                if (!CM.Target2.CompareData.CheckNtpServerAddress(addr))
                {
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }
            //エラーのチェック
            if (hasError == true)
            {
                W09_Error.Show(GTI.LangFile.ERR_NETWORK_FORMAT_NTP_ADDRESS);
                return false;
            }
            return true;
        }


        /// <summary>
        /// When a target's NTP-use cell does not display the OFF label, that target's NTP server
        /// address must be non-empty. The test uses the displayed text from GetDataDisplay, so a
        /// blank or unmapped NTP-use value counts as in use.
        /// </summary>
        private bool CheckInstNTPServerAddrForNTPUsed()
        {
            bool hasError = false;
            string Data = string.Empty;
            CellRange ca;

            //設置工事に含まれるNTPサーバーアドレス
            if (!GTI.LangFile.NETWORK_NTP_USE_OFF_CMB.Equals(
                 CM_Common.GetStringValue(gridNetWork.GetDataDisplay(ROW_NTP_USE, GTCMBaseGrid.COL1_TARGET1))))
            {
                // Example: with NTP use shown as ON and an empty NTP address in Target2, only that
                // cell is marked, and ERR_INST_NTP_ADDRESS is shown.
                Data = CM_Common.GetStringValue(gridNetWork.GetData(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET1));
                if (string.IsNullOrEmpty(Data))
                {
                    ca = gridNetWork.GetCellRange(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET1);
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }

            if (!GTI.LangFile.NETWORK_NTP_USE_OFF_CMB.Equals(
                 CM_Common.GetStringValue(gridNetWork.GetDataDisplay(ROW_NTP_USE, GTCMBaseGrid.COL1_TARGET2))))
            {
                Data = CM_Common.GetStringValue(gridNetWork.GetData(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET2));
                if (string.IsNullOrEmpty(Data))
                {
                    ca = gridNetWork.GetCellRange(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET2);
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }

            if (hasError)
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_NTP_ADDRESS);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the same rule as CheckInstNTPServerAddrForNTPUsed to the primary DNS row: with
        /// NTP use not displayed as OFF, a target whose primary DNS is empty is marked and
        /// reported.
        /// </summary>
        private bool CheckInstPriDNSServerAddrForNTPUsed()
        {
            bool hasError = false;
            string Data = string.Empty;
            CellRange ca;

            //設置工事に含まれる優先DNSサーバー
            if (!GTI.LangFile.NETWORK_NTP_USE_OFF_CMB.Equals(
                 CM_Common.GetStringValue(gridNetWork.GetDataDisplay(ROW_NTP_USE, GTCMBaseGrid.COL1_TARGET1))))
            {
                Data = CM_Common.GetStringValue(gridNetWork.GetData(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET1));
                if (string.IsNullOrEmpty(Data))
                {
                    ca = gridNetWork.GetCellRange(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET1);
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }

            if (!GTI.LangFile.NETWORK_NTP_USE_OFF_CMB.Equals(
                 CM_Common.GetStringValue(gridNetWork.GetDataDisplay(ROW_NTP_USE, GTCMBaseGrid.COL1_TARGET2))))
            {
                Data = CM_Common.GetStringValue(gridNetWork.GetData(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET2));
                if (string.IsNullOrEmpty(Data))
                {
                    ca = gridNetWork.GetCellRange(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET2);
                    ca.Style = gridNetWork.Styles[STYLE_ERR];
                    hasError = true;
                }
            }

            if (hasError)
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_DNS_ADDRESS);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the five port rows of each target against each other with CheckOverlapPortNo. A
        /// failing cell gets STYLE_ERR, and a passing one gets STYLE_DIFF or STYLE_SAME by
        /// comparison with the other target. Target1's five ports are checked first, then
        /// Target2's. Overlap is judged within one column only, so both targets may use the same
        /// port numbers.
        /// </summary>
        private bool CheckPortNumber()
        {
            CellRange ca;
            bool hasError = false;

            //NTPポート番号
            ca = gridNetWork.GetCellRange(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET1);
            // The overlap result outranks the diff colour, so a clashing port shows as an error
            // even when both targets hold the same value.
            if (!CheckOverlapPortNo(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET1))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //通信用ポート
            ca = gridNetWork.GetCellRange(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET1);
            if (!CheckOverlapPortNo(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET1))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //玄関錠解錠ポート
            ca = gridNetWork.GetCellRange(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET1);
            if (!CheckOverlapPortNo(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET1))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //音声ポート
            ca = gridNetWork.GetCellRange(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET1);
            if (!CheckOverlapPortNo(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET1))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //映像ポート
            ca = gridNetWork.GetCellRange(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET1);
            if (!CheckOverlapPortNo(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET1))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //NTPポート番号
            ca = gridNetWork.GetCellRange(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET2);
            if (!CheckOverlapPortNo(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //通信用ポート
            ca = gridNetWork.GetCellRange(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET2);
            if (!CheckOverlapPortNo(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //玄関錠解錠ポート
            ca = gridNetWork.GetCellRange(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET2);
            if (!CheckOverlapPortNo(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //音声ポート
            ca = gridNetWork.GetCellRange(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET2);
            if (!CheckOverlapPortNo(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //映像ポート
            ca = gridNetWork.GetCellRange(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET2);
            if (!CheckOverlapPortNo(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_ERR];
                hasError = true;
            }
            else if (CheckDiffCol(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET1, GTCMBaseGrid.COL1_TARGET2))
            {
                ca.Style = gridNetWork.Styles[STYLE_DIFF];
            }
            else
            {
                ca.Style = gridNetWork.Styles[STYLE_SAME];
            }

            //エラーのチェック
            if (hasError == true)
            {
                // On any overlap, the error styles stay on screen and the message is shown. Only
                // on success does CheckAllDiff recolour every row from the IP version down.
                W09_Error.Show(GTI.LangFile.ERR_NETWORK_UNIQUE_PORT);
                return false;
            }
            //差異の確認
            CheckAllDiff();
            return true;
        }
   
        /// <summary>
        /// Selects the pattern by the column's IP-version value, 0 for IPv4 and anything else for
        /// IPv6, and returns false on a mismatch. A matching address is then passed, with its type,
        /// to CM.Target1.CompareData.CheckIPAddress for whichever column is being checked.
        /// </summary>
        private bool CheckAddress(int col, string addr, UnitData.eIpAddressType type)
        {
            if (CM_Common.GetIntValue(gridNetWork.GetData(ROW_IP_VER, col)) == IPV4)
            {
                // IPバージョン4
                if (!CM_Common.IsMatchRegx(addr, CommonFunc.GetRegx(eInputType.IPAddressIPv4)))
                {
                    return false;
                }
            }
            else
            {
                // IPバージョン6
                if (!CM_Common.IsMatchRegx(addr, CommonFunc.GetRegx(eInputType.IPAddressIPv6)))
                {
                    return false;
                }
            }

            if (!CM.Target1.CompareData.CheckIPAddress(addr, type))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false when the port at (row, col) is 22 or 52000, or equals the value of any
        /// other of the five port rows in the same column.
        /// </summary>
        private bool CheckOverlapPortNo(int row, int col)
        {
            int portNo = CM_Common.GetIntValue(gridNetWork.GetData(row, col));

            // These two values are refused for every port row, before any comparison with the
            // other rows.
            if (portNo == 22 || portNo == 52000)
            {
                return false;
            }

            // The row's own entry is skipped, and each of the other four port rows in the same
            // column is compared in turn. Example: an NTP port of 123 and an audio port of 123 in
            // one column make both rows fail.
            if (ROW_NTP_PORT != row && 
                portNo == CM_Common.GetIntValue(gridNetWork.GetData(ROW_NTP_PORT, col)))
            {
                return false;
            }

            if (ROW_COMM_PORT != row && 
                portNo == CM_Common.GetIntValue(gridNetWork.GetData(ROW_COMM_PORT, col)))
            {
                return false;
            }

            if (ROW_UNLOCK_PORT != row && 
                portNo == CM_Common.GetIntValue(gridNetWork.GetData(ROW_UNLOCK_PORT, col)))
            {
                return false;
            }

            if (ROW_AUDIO_PORT != row && 
                portNo == CM_Common.GetIntValue(gridNetWork.GetData(ROW_AUDIO_PORT, col)))
            {
                return false;
            }

            if (ROW_VIDEO_PORT != row && 
                portNo == CM_Common.GetIntValue(gridNetWork.GetData(ROW_VIDEO_PORT, col)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// グリッドの内容を確定する処理
        /// </summary>
        /// <returns>正しくない場合false</returns>
        public override bool DataValidated()
        {
            // Clears the grid's current row before checking. CheckAllDiff then resets every row to
            // STYLE_DIFF or STYLE_SAME, so error marks from an earlier failed attempt are gone
            // before the checks run again.
            gridNetWork.Row = -1;
            CheckAllDiff();
            // The checks run in a fixed order and stop at the first failing group, so the user
            // sees one error dialog per attempt. The mask check runs only after the address format
            // has passed.
            if (!CheckFormatIpAddress())
            {
                return false;
            }
            else if (!CheckMaskedIpAddress())
            {
                return false;
            }
            else if (!CheckInstNTPServerAddrForNTPUsed())
            {// 設置工事に含まれるNTPサーバーアドレス
                return false;
            }
            else if (!CheckInstPriDNSServerAddrForNTPUsed())
            {// 設置工事に含まれる優先DNSサーバー
                return false;
            }
            else if (!CheckFormatServerAddress())
            {
                return false;
            }
            else if (!CheckFormatNtpServerAddress())
            {
                return false;
            }
            else if (!CheckPortNumber())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when no row has a pending edit in m_IsUndo, that is, when no row has been
        /// changed since the last snapshot as far as the undo flags show.
        /// </summary>
        public override bool CheckFixed()
        {
            for (int row = ROW_SITE_NAME; row < gridNetWork.Rows.Count; row++)
            {
                if (m_IsUndo[row - ROW_SITE_NAME])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes back only when some row is flagged; with nothing pending it returns true without
        /// touching CompareData. Every row except the read-only site name is copied into both
        /// targets, and then all undo flags and buttons are reset. btnFix_Click calls this only
        /// after DataValidated has passed.
        /// </summary>
        public override bool SetUnitData()
        {
            if (CheckFixed())
            {
                return true;
            }
            // The version, port, NTP-use, time-zone, summer-time and image-quality rows are
            // written through GetIntValue, and the address, mask and password rows as strings.
            CM.Target1.CompareData.IPVer        = CM_Common.GetIntValue(gridNetWork.GetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.SubnetMask   = CM_Common.GetStringValue(gridNetWork.GetData(ROW_SUBNETMASK, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.IpAddress    = CM_Common.GetStringValue(gridNetWork.GetData(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.DefaultGateway= CM_Common.GetStringValue(gridNetWork.GetData(ROW_GATEWAY, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.PriorityDns  = CM_Common.GetStringValue(gridNetWork.GetData(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.SecondaryDns = CM_Common.GetStringValue(gridNetWork.GetData(ROW_SECONDARY_DNS, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.NTPAddress   = CM_Common.GetStringValue(gridNetWork.GetData(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.NTPPort      = CM_Common.GetIntValue(gridNetWork.GetData(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.NTPIsUse     = CM_Common.GetIntValue(gridNetWork.GetData(ROW_NTP_USE, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.TimeZone     = CM_Common.GetIntValue(gridNetWork.GetData(ROW_TIME_ZONE, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.SummerTime   = CM_Common.GetIntValue(gridNetWork.GetData(ROW_SUMMER_TIME, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.ComPort      = CM_Common.GetIntValue(gridNetWork.GetData(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.UnlockPort   = CM_Common.GetIntValue(gridNetWork.GetData(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.UnlockPass   = CM_Common.GetStringValue(gridNetWork.GetData(ROW_UNLOCK_PASS, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.AudioPort    = CM_Common.GetIntValue(gridNetWork.GetData(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.VideoPort    = CM_Common.GetIntValue(gridNetWork.GetData(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET1));
            CM.Target1.CompareData.ImageQuality = CM_Common.GetIntValue(gridNetWork.GetData(ROW_IMAGE_QUALITY, GTCMBaseGrid.COL1_TARGET1));

            CM.Target2.CompareData.IPVer        = CM_Common.GetIntValue(gridNetWork.GetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.SubnetMask   = CM_Common.GetStringValue(gridNetWork.GetData(ROW_SUBNETMASK, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.IpAddress    = CM_Common.GetStringValue(gridNetWork.GetData(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.DefaultGateway= CM_Common.GetStringValue(gridNetWork.GetData(ROW_GATEWAY, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.PriorityDns  = CM_Common.GetStringValue(gridNetWork.GetData(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.SecondaryDns = CM_Common.GetStringValue(gridNetWork.GetData(ROW_SECONDARY_DNS, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.NTPAddress   = CM_Common.GetStringValue(gridNetWork.GetData(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.NTPPort      = CM_Common.GetIntValue(gridNetWork.GetData(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.NTPIsUse     = CM_Common.GetIntValue(gridNetWork.GetData(ROW_NTP_USE, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.TimeZone     = CM_Common.GetIntValue(gridNetWork.GetData(ROW_TIME_ZONE, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.SummerTime   = CM_Common.GetIntValue(gridNetWork.GetData(ROW_SUMMER_TIME, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.ComPort      = CM_Common.GetIntValue(gridNetWork.GetData(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.UnlockPort   = CM_Common.GetIntValue(gridNetWork.GetData(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.UnlockPass   = CM_Common.GetStringValue(gridNetWork.GetData(ROW_UNLOCK_PASS, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.AudioPort    = CM_Common.GetIntValue(gridNetWork.GetData(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.VideoPort    = CM_Common.GetIntValue(gridNetWork.GetData(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET2));
            CM.Target2.CompareData.ImageQuality = CM_Common.GetIntValue(gridNetWork.GetData(ROW_IMAGE_QUALITY, GTCMBaseGrid.COL1_TARGET2));

            for (int row = ROW_SITE_NAME; row < gridNetWork.Rows.Count; row++)
            {
                // Because the flags are cleared after the write, CheckFixed returns true until the
                // next edit.
                m_IsUndo[row - ROW_SITE_NAME] = false;
                gridNetWork.SetUndoButtonStyle(false, row, GTCMBaseGrid.COL_CONST_UNDO);
            }

            return true;
        }

        /// <summary>
        /// Writes every row of both targets, site name included, from CompareData into the grid.
        /// Callers must hold IsDataLoad true, as VisibleChanged does; otherwise each SetData would
        /// go through gridNetWork_CellChanged and arm undo flags and change marks.
        /// </summary>
        public override void RefreshDispData()
        {
            //収容局名 
            gridNetWork.SetData(ROW_SITE_NAME, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.SiteName);
            //IPバージョン
            gridNetWork.SetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.IPVer);
            //当該装置IPアドレス
            gridNetWork.SetData(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.IpAddress);
            //サブネットマスク
            gridNetWork.SetData(ROW_SUBNETMASK, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.SubnetMask);
            //デフォルトゲートウェイ
            gridNetWork.SetData(ROW_GATEWAY, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.DefaultGateway);
            //優先DNSサーバー
            gridNetWork.SetData(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.PriorityDns);
            //代替DNSサーバー
            gridNetWork.SetData(ROW_SECONDARY_DNS, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.SecondaryDns);
            //NTPサーバーアドレス
            gridNetWork.SetData(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.NTPAddress);
            //NTP ポート番号
            gridNetWork.SetData(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.NTPPort);
            //NTP 使用区分
            gridNetWork.SetData(ROW_NTP_USE, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.NTPIsUse);
            //時間帯
            gridNetWork.SetData(ROW_TIME_ZONE, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.TimeZone);
            //サマータイム
            gridNetWork.SetData(ROW_SUMMER_TIME, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.SummerTime);
            //通信用ポート
            gridNetWork.SetData(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.ComPort);
            //玄関錠解錠ポート
            gridNetWork.SetData(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.UnlockPort);
            //解錠パスワード
            gridNetWork.SetData(ROW_UNLOCK_PASS, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.UnlockPass);
            //音声ポート
            gridNetWork.SetData(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.AudioPort);
            //映像ポート
            gridNetWork.SetData(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.VideoPort);
            //画質
            gridNetWork.SetData(ROW_IMAGE_QUALITY, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.ImageQuality);

            //収容局名
            gridNetWork.SetData(ROW_SITE_NAME, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.SiteName);
            //IPバージョン
            gridNetWork.SetData(ROW_IP_VER, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.IPVer);
            //当該装置IPアドレス
            gridNetWork.SetData(ROW_IP_ADDR, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.IpAddress);
            //サブネットマスク
            gridNetWork.SetData(ROW_SUBNETMASK, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.SubnetMask);
            //デフォルトゲートウェイ
            gridNetWork.SetData(ROW_GATEWAY, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.DefaultGateway);
            //優先DNSサーバー
            gridNetWork.SetData(ROW_PRIMARY_DNS, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.PriorityDns);
            //代替DNSサーバー
            gridNetWork.SetData(ROW_SECONDARY_DNS, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.SecondaryDns);
            //NTPサーバーアドレス
            gridNetWork.SetData(ROW_NTPSERVER_ADDR, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.NTPAddress);
            //NTP ポート番号
            gridNetWork.SetData(ROW_NTP_PORT, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.NTPPort);
            //NTP 使用区分
            gridNetWork.SetData(ROW_NTP_USE, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.NTPIsUse);
            //時間帯
            gridNetWork.SetData(ROW_TIME_ZONE, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.TimeZone);
            //サマータイム
            gridNetWork.SetData(ROW_SUMMER_TIME, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.SummerTime);
            //通信用ポート
            gridNetWork.SetData(ROW_COMM_PORT, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.ComPort);
            //玄関錠解錠ポート
            gridNetWork.SetData(ROW_UNLOCK_PORT, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.UnlockPort);
            //解錠パスワード
            gridNetWork.SetData(ROW_UNLOCK_PASS, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.UnlockPass);
            //音声ポート
            gridNetWork.SetData(ROW_AUDIO_PORT, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.AudioPort);
            //映像ポート
            gridNetWork.SetData(ROW_VIDEO_PORT, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.VideoPort);
            //画質
            gridNetWork.SetData(ROW_IMAGE_QUALITY, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.ImageQuality);

            // After loading, the rows are recoloured and the loaded values become the undo
            // baseline, so an undo restores what was read from the targets.
            CheckAllDiff();
            UpdataUndoDataArray();
        }

        /// <summary>
        /// Acts only when the control becomes visible; hiding it does nothing. The grid is rebuilt
        /// and refilled each time, so edits still in the grid are replaced by the CompareData
        /// values when the control is shown again.
        /// </summary>
        private void CM13_Network_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                SetLanguage();
                IsDataLoad = true;              //ポップアップ表示中に比較画面の行が削除されるのを防ぐ
                InitializeGrid();
                RefreshDispData();
                // IsDataLoad is cleared only after the captions and values are in place, so
                // neither the rebuild nor the load flags any row as edited.
                IsDataLoad = false;
                // The all-copy control is aligned by CM_Common.GetLeftPositonOfAllCopy using the
                // current horizontal scroll offset, and btnFix is placed ROW_DEFAULT_COUNT (20)
                // pixels below the resized grid. Focus goes to the empty lbl_Dummy rather than to
                // the grid.
                gtcaAllCopy.Left = CM_Common.GetLeftPositonOfAllCopy(gridNetWork, gtcaAllCopy, AutoScrollPosition.X);
                btnFix.Top = gridNetWork.Top + gridNetWork.Height + ROW_DEFAULT_COUNT;
                ActiveControl = lbl_Dummy;
            }
        }

        /// <summary>
        /// The values reach the targets only when every validation passes. The undo baseline is
        /// then retaken from the grid, so undo cannot go back past a fix.
        /// </summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            if (DataValidated())
            {
                SetUnitData();
                UpdataUndoDataArray();
            }
        }
        /// <summary>
        /// Reacts to each cell change outside data loading. In the five port rows, an empty value
        /// or one outside 1 to 65535 is replaced, and the handler returns. The replacing SetData
        /// raises CellChanged again, and the corrected value then goes through the rest of this
        /// handler. int.Parse expects digits only; these rows are filtered as eInputType.Numeric on
        /// key press.
        /// </summary>
        private void gridNetWork_CellChanged(object sender, RowColEventArgs e)
        {
            if (IsDataLoad) return;     //データロード中は処理しない

            //10:NTPポート・14:通信用ポート・15:音声ポート・16:映像ポート・17:玄関錠解錠ポートが編集されたとき
            int defValue;
            bool isNumKey = false;
            // Each port row has its own default for an emptied cell: 123 for NTP, 51000 for
            // communication, 51001 for unlock, 51002 for audio and 51003 for video. Any other row
            // gets no correction.
            switch(e.Row)
            {
                case ROW_NTP_PORT:
                    defValue = 123;
                    isNumKey = true;
                    break;
                case ROW_COMM_PORT:
                    defValue = 51000;
                    isNumKey = true;
                    break;
                case ROW_UNLOCK_PORT:
                    defValue = 51001;
                    isNumKey = true;
                    break;
                case ROW_AUDIO_PORT:
                    defValue = 51002;
                    isNumKey = true;
                    break;
                case ROW_VIDEO_PORT:
                    defValue = 51003;
                    isNumKey = true;
                    break;
                default:
                    defValue = 0;
                    isNumKey = false;
                    break;
            }

            if (isNumKey)
            {// 数値のキー入力の場合は、数値範囲に補正する
                string editData = CM_Common.GetStringValue(gridNetWork.GetData(e.Row, e.Col));
                // Examples: an emptied audio-port cell becomes 51002, 0 becomes 1 and 70000
                // becomes 65535. A value already in range, such as 51010, falls through unchanged.
                if (string.IsNullOrEmpty(editData))
                {
                    gridNetWork.SetData(e.Row, e.Col, defValue.ToString());
                    return;
                }
                else if (int.Parse(editData) < 1)
                {
                    gridNetWork.SetData(e.Row, e.Col, 1.ToString());
                    return;
                }
                else if (int.Parse(editData) > 65535)
                {
                    gridNetWork.SetData(e.Row, e.Col, 65535.ToString());
                    return;
                }
            }

            // Any accepted change recolours the row, arms its undo flag and undo button, and marks
            // the edited target as being edited, both in CompareData and in the main form. Undo in
            // gridNetWork_Click sets IsDataLoad, so a restore does not come back through here.
            CheckDiffRow(e.Row);
            m_IsUndo[e.Row - ROW_SITE_NAME] = true;
            gridNetWork.SetUndoButtonStyle(true, e.Row, GTCMBaseGrid.COL_CONST_UNDO);
            // The change mark goes only to the target whose column was edited; changes in any
            // other column leave both targets' state alone.
            if (e.Col == GTCMBaseGrid.COL1_TARGET1 && e.Row >= ROW_SITE_NAME)
            {
                CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget1ChangeMark();
            }
            else if (e.Col == GTCMBaseGrid.COL1_TARGET2 && e.Row >= ROW_SITE_NAME)
            {
                CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget2ChangeMark();
            }

            // A change to the IP-version row shows a notice dialog unless it came from an
            // all-copy, and either way m_IsAllCopy is reset here.
            if (e.Row == ROW_IP_VER)
            {
                if (!m_IsAllCopy)
                {
                    using (W10_Dialog w10 = new W10_Dialog(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_HEAD_NETWORK_IPVER_MSG, GTButtons.OK))
                    {
                        w10.ShowDialog();
                    }
                }
                m_IsAllCopy = false;
            }
        }

        /// <summary>
        /// Dispatches clicks by the column under the mouse and ignores the site-name row. The undo
        /// column restores both target cells of a flagged row from m_UndoData under IsDataLoad. It
        /// then recolours the row and clears its flag itself, because CellChanged does nothing
        /// during the restore.
        /// </summary>
        private void gridNetWork_Click(object sender, EventArgs e)
        {
            int col = gridNetWork.MouseCol;
            int row = gridNetWork.MouseRow;

            // 収容局名が押された場合、クリックイベントを無視する。
            if (row == ROW_SITE_NAME) return;

            if (col == GTCMBaseGrid.COL_CONST_UNDO && row > ROW_SITE_NAME)
            {
                // Undo does nothing for a row with no pending edit.
                if (m_IsUndo[row - ROW_SITE_NAME])       //取消し可能な場合
                {
                    IsDataLoad = true;
                    // m_UndoData holds both targets for the row, so one undo restores the left and
                    // right cells together, even if only one was edited.
                    gridNetWork.SetData(row, GTCMBaseGrid.COL1_TARGET1, m_UndoData[row - ROW_SITE_NAME].Target1);
                    gridNetWork.SetData(row, GTCMBaseGrid.COL1_TARGET2, m_UndoData[row - ROW_SITE_NAME].Target2);
                    CheckDiffRow(row);
                    m_IsUndo[row - ROW_SITE_NAME] = false;
                    gridNetWork.SetUndoButtonStyle(false, row, col);
                    IsDataLoad = false;
                }
            }
            else if (col == GTCMBaseGrid.COL1_COPY_LEFT && row > ROW_SITE_NAME)
            {
                // A non-contractor may copy only rows listed in m_ManagerRowList, while a
                // contractor may copy any row. The assignment through the grid indexer goes
                // through gridNetWork_CellChanged, which arms undo, recolours the row and marks
                // the target changed.
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR &&
                    !m_ManagerRowList.Contains(row))
                {
                    return;
                }
                gridNetWork[row, GTCMBaseGrid.COL1_TARGET1] = gridNetWork[row, GTCMBaseGrid.COL1_TARGET2];
                // Copying the IP address row shows an extra notice dialog after the value has been
                // copied.
                if (row == ROW_IP_ADDR)
                {
                    using (W10_Dialog w10 = new W10_Dialog(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_HEAD_NETWORK_IPADDRESS_MSG, GTButtons.OK))
                    {
                        w10.ShowDialog();
                    }
                }
            }
            else if (col == GTCMBaseGrid.COL1_COPY_RIGHT && row > ROW_SITE_NAME)
            {
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR &&
                    !m_ManagerRowList.Contains(row))
                {
                    return;
                }
                // Mirrors the copy to the left, taking COL1_TARGET1 into COL1_TARGET2 under the
                // same permission rule and with the same IP-address notice.
                gridNetWork[row, GTCMBaseGrid.COL1_TARGET2] = gridNetWork[row, GTCMBaseGrid.COL1_TARGET1];
                if (row == ROW_IP_ADDR)
                {
                    using (W10_Dialog w10 = new W10_Dialog(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_HEAD_NETWORK_IPADDRESS_MSG, GTButtons.OK))
                    {
                        w10.ShowDialog();
                    }
                }
            }
        }

        #region AllCopyイベント
        /// <summary>
        /// Hooks the all-copy buttons and the grid's mouse wheel once, on Load, whereas the grid
        /// content is rebuilt on every VisibleChanged.
        /// </summary>
        private void CM13_Network_Load(object sender, EventArgs e)
        {
            gtcaAllCopy.BtnCopyToLeft.Click += AllCopyToLeft_ClickEvent;
            gtcaAllCopy.BtnCopyToRight.Click += AllCopyToRight_ClickEvent;
            gridNetWork.MouseWheel += Control_MouseWheel;
        }

        /// <summary>
        /// After a Yes in the confirmation, copies every row from the IP version down from
        /// COL1_TARGET2 into COL1_TARGET1, skipping rows a non-contractor may not copy. m_IsAllCopy
        /// is set first, so the IP-version change shows no dialog, while the IP-address row still
        /// shows its notice inside the loop.
        /// </summary>
        private void AllCopyToLeft_ClickEvent(System.Object sender, System.EventArgs e)
        {
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY)
                != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            m_IsAllCopy = true;
            for (int row = ROW_IP_VER; row < gridNetWork.Rows.Count; row++)
            {
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR &&
                    !m_ManagerRowList.Contains(row))
                {
                    continue;
                }
                // Each assignment raises CellChanged, so every copied row is recoloured, flagged
                // for undo and marks Target1 as edited, just as a single-row copy does.
                gridNetWork[row, GTCMBaseGrid.COL1_TARGET1] = gridNetWork[row, GTCMBaseGrid.COL1_TARGET2];
                if (row == ROW_IP_ADDR)
                {
                    using (W10_Dialog w10 = new W10_Dialog(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_HEAD_NETWORK_IPADDRESS_MSG, GTButtons.OK))
                    {
                        w10.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same flow as AllCopyToLeft_ClickEvent in the other direction, from
        /// COL1_TARGET1 into COL1_TARGET2, with the same confirmation and permission skip.
        /// </summary>
        private void AllCopyToRight_ClickEvent(System.Object sender, System.EventArgs e)
        {
            if (W08_Confirm.Show(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_WARNING_ALLCOPY)
                != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            m_IsAllCopy = true;
            for (int row = ROW_IP_VER; row < gridNetWork.Rows.Count; row++)
            {
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR &&
                    !m_ManagerRowList.Contains(row))
                {
                    continue;
                }
                gridNetWork[row, GTCMBaseGrid.COL1_TARGET2] = gridNetWork[row, GTCMBaseGrid.COL1_TARGET1];
                if (row == ROW_IP_ADDR)
                {
                    using (W10_Dialog w10 = new W10_Dialog(GTI.LangFile.MENU_FILE_COMPARE_MERGE, GTI.LangFile.COMPARE_MERGE_HEAD_NETWORK_IPADDRESS_MSG, GTButtons.OK))
                    {
                        w10.ShowDialog();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Marks the wheel event as handled when its arguments are HandledMouseEventArgs, and moves
        /// focus from the grid to lbl_Dummy.
        /// </summary>
        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;
            if (hme != null) hme.Handled = true;
            ActiveControl = lbl_Dummy;
        }

        #region 禁則入力対応

        /// <summary>
        /// Maps a row to the character class the key-press filter uses. The four address rows take
        /// IPAddress, the NTP server row NtpServer, the five port rows Numeric, the unlock password
        /// Password, and any other row Ascii.
        /// </summary>
        private eInputType GetCellInputType(int row)
        {
            eInputType ret = eInputType.Ascii;
            switch (row)
            {
                case ROW_IP_ADDR:
                case ROW_GATEWAY:
                case ROW_PRIMARY_DNS:
                case ROW_SECONDARY_DNS:
                    ret = eInputType.IPAddress;
                    break;
                case ROW_NTPSERVER_ADDR:
                    ret = eInputType.NtpServer;
                    break;
                case ROW_NTP_PORT:
                case ROW_COMM_PORT:
                case ROW_AUDIO_PORT:
                case ROW_VIDEO_PORT:
                case ROW_UNLOCK_PORT:
                    ret = eInputType.Numeric;
                    break;
                case ROW_UNLOCK_PASS:
                    ret = eInputType.Password;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Gives the maximum length per row for the key-press filter: 32 for the unlock password,
        /// 39 for the four address rows, 5 for the port rows and 253 for the NTP server. Other rows
        /// return 0, but gridUserCode_KeyPressEdit never asks for them.
        /// </summary>
        private int GetMaxByteLength(int row)
        {
            int length = 0;
            switch (row)
            {
                case ROW_UNLOCK_PASS:
                    length = MAX_SITENAME_LENGTH;
                    break;
                case ROW_IP_ADDR:
                case ROW_GATEWAY:
                case ROW_PRIMARY_DNS:
                case ROW_SECONDARY_DNS:
                    length = MAX_ADDR_LENGTH;
                    break;
                case ROW_NTP_PORT:
                case ROW_COMM_PORT:
                case ROW_AUDIO_PORT:
                case ROW_VIDEO_PORT:
                case ROW_UNLOCK_PORT:
                    length = MAX_PORT_LENGTH;
                    break;
                case ROW_NTPSERVER_ADDR:
                    length = MAX_NTPADDR_LENGTH;
                    break;
            }
            return length;
        }

        /// <summary>
        /// Filters typed characters for the selected row when it is the IP address row, a row from
        /// gateway to NTP port (6 to 10), a row from communication to unlock port (14 to 17) or the
        /// unlock password. Other rows, including the site name and the choice rows, are not
        /// filtered.
        /// </summary>
        private void gridUserCode_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            int row = gridNetWork.RowSel;
            // The parentheses group only the gateway range. Because && binds tighter than ||, the
            // last range test reads the same without them.
            if (row == ROW_IP_ADDR ||
                row == ROW_UNLOCK_PASS ||
                (row >= ROW_GATEWAY && row <= ROW_NTP_PORT) ||
                row >= ROW_COMM_PORT && row <= ROW_UNLOCK_PORT)
            {
                // CheckInputChar receives the grid, the typed character, the row's input class and
                // its maximum length, and a false result marks the key as handled so it is
                // discarded.
                if (!CommonFunc.CheckInputChar(gridNetWork, e.KeyChar, GetCellInputType(row), GetMaxByteLength(row)))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Returning the current scroll position keeps the scrollable control from jumping when a
        /// child control such as the grid or lbl_Dummy receives focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            //自動スクロール処理をスキップ
            return this.AutoScrollPosition;
        }
        /// <summary>
        /// On Delete, empties the selected cells, from r1 to r2 and c1 to c2, in every row that has
        /// neither a data map nor a combo list, because choice rows cannot be left empty. The key
        /// is marked as handled in every case.
        /// </summary>
        private void gridNetWork_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //Deleteキーが押された場合、セルを空にする
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                //グリッドの選択開始位置・終了位置を取得
                CellRange ra = gridNetWork.Selection;

                //一度に複数行が選択される可能性を考え、
                //選択開始行から選択終了行までセルの内容を空にする
                for (int r = ra.r1; r <= ra.r2; r++)
                {
                    //データマップが設定されているセルは
                    //空に出来ないので除外する
                    if (gridNetWork.Rows[r].DataMap != null
                    && gridNetWork.Rows[r].DataMap.Count > 0)
                    {
                        continue;
                    }
                    //コンボボタンが設定されているセルは空にできないので除外する
                    if (gridNetWork.Rows[r].ComboList != null
                    && gridNetWork.Rows[r].ComboList.Length > 0)
                    {
                        continue;
                    }
                    for (int c = ra.c1; c <= ra.c2; c++)
                    {
                        gridNetWork[r, c] = string.Empty;
                    }
                }
                //Deleteキーイベントはハンドル済み
                e.Handled = true;
            }
        }
        /// <summary>
        /// Gives only the time-zone row, in either target column, a wider 530-pixel drop-down;
        /// other rows and editors are left as they are.
        /// </summary>
        private void gridNetWork_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if ((e.Col == GTCMBaseGrid.COL1_TARGET1 || e.Col == GTCMBaseGrid.COL1_TARGET2) && e.Row == ROW_TIME_ZONE)
            {
                // The editor is cast with as, so any editor other than a ComboBox yields null and
                // is skipped.
                ComboBox comboEditor = gridNetWork.Editor as ComboBox;

                if (comboEditor != null)
                {
                    comboEditor.DropDownWidth = 530;//ドロップダウンの幅調節
                }
            }
        }
        #endregion
    }
}
