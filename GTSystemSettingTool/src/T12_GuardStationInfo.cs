/*
 * Implements a tab page that edits up to 128 guard-station rows (building ID, guard ID, number,
 * name and three on/off flags) for the unit chosen by UnitKey. When the page becomes visible,
 * RefreshDispData clears the grid and loads the unit's stored array. SetBackColor then recolors
 * every row and sets which check boxes are editable from each row's two IDs. User edits go through
 * CellValueChanged, which clamps IDs and marks the unit as being edited; the IsReset and IsRefresh
 * flags keep that handler quiet while the page's own code fills the grid. DataValidated sorts the
 * filled rows to the top, runs the CheckValues chain, which stops at the first failure and
 * highlights bad cells, and then writes a sorted array back to the unit data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool
{

    /// <summary>
    /// 管親情報画面
    /// </summary>
    [ToolboxItem(false)]
    public class T12_GuardStationInfo : T00_TabWindowBase 
    {
        #region Const

        /// <summary>
        /// 棟ID最大値（この値以下の番号については、通話ON/OFF、Call Forward ON/OFF、非常/平常状態ボタンの変更ができないようにする仕様）
        /// </summary>
        private const int MAXMUN_ID_RESIDENTAL = 24;

        // ----------- グリッド情報 ------------//
        public const string COL_NO = "colNo"; // No
        /// <summary>
        /// Column names; apart from COL_NO, each one is also the key of an entry in the overlay
        /// header, so a header entry and its grid column are always addressed by the same string.
        /// </summary>
        public const string COL_BUILD_ID = "colBuildID"; // 棟ID
        public const string COL_GUARD_ID = "colGuardID"; // 管親ID
        public const string COL_GUARD_NO = "colNum"; // 管親番号
        public const string COL_GUARD_NAME = "colName"; // 管親名
        public const string COL_CALL = "colCall"; // 通話ON/OFF
        public const string COL_FORWARD = "colCallForward"; // Call Forward ON/OFF
        public const string COL_EMERGENCY = "colEmergency"; // 非常/平常状態

        // 列幅
        private const int COL_WIDTH_NO = 30;
        /// <summary>
        /// Pixel widths shared by the grid columns and the overlay header cells. The header spans
        /// the seven columns after No, so 65+65+80+130+70+90+75 = 575, plus one, gives the
        /// 576-pixel header. Without the three check columns and with the wide name, 65+65+80+340 =
        /// 550, plus one, gives 551.
        /// </summary>
        private const int COL_WIDTH_BUILD_ID = 65;
        private const int COL_WIDTH_MANAGE_ID = 65;
        private const int COL_WIDTH_NUM = 80;
        private const int COL_WIDTH_NAME = 130;
        private const int COL_WIDTH_NAME_WIDE = 340;
        private const int COL_WIDTH_CALL = 70;
        private const int COL_WIDTH_FWD = 90;
        private const int COL_WIDTH_EMERGENCY = 75;
                
        // チェック状態を表す値
        private const int CHECK_FALSE = 0;
        /// <summary>
        /// Check box cells are seeded with these ints, but RefreshDispData stores bools instead;
        /// GetCheckBoxParseInt turns either form back into 0 or 1.
        /// </summary>
        private const int CHECK_TRUE = 1;

        // チェックOKになる最大数
        private const int CHECK_OVERFROW_NUM = 4;

        #endregion

        #region フィールド
        /// <summary>
        /// コンポーネント デザイナで使われます。
        /// </summary>
        IContainer components;

        /// <summary>
        /// gtGridGuardStationInfo holds the data, and gtGtidHeader is placed over the grid's column
        /// header row with matching widths, so every change to a column's width or visibility has
        /// to be applied to both controls.
        /// </summary>
        private GTGrid gtGridGuardStationInfo;
        private GTGtidHeader gtGtidHeader;
        private Label lblNoWarning;
        private Label lblNameWarning;
        private Label lblBack;
        private Label lblText;
        private Button btnUpData;
        private Label lblGuardIdWarning;

        /// <summary>
        /// 画面更新処理中かどうか（イベントが発生するたびにチェック処理を行わないように）
        /// </summary>
        private bool IsReset
        {
            // Set only by Clear, for the span in which it rebuilds all 128 rows.
            get;
            set;
        }

        /// <summary>
        /// ユニット識別キー
        /// </summary>
        private string UnitKey
        {
            // Key into GTI.UnitDataGroup.UnitDataDict for the unit being edited; it is also
            // checked for LBL_MCX to choose the column layout. When it is null or empty,
            // RefreshDispData, SetHgihtOfHeader, SetBackColor and CellValueChanged return early.
            get;
            set;
        }
       
        /// <summary>
        /// データ更新状態かどうか（画面書き換え後、書き込みボタン押下せずにキャンセルタブを押下したときにメッセージを表示させるか）
        /// </summary>
        private bool IsRefresh
        {
            // Set by RefreshDispData and GridDataSort while they write to the grid themselves, so
            // those writes do not count as user edits.
            get; set;
        }

        /// <summary>
        /// 入力等により編集状態になったかどうか
        /// </summary>
        private bool IsEditStatus
        {
            // Set by CellValueChanged and cleared by RefreshDispData and SetUnitData; no method in
            // this class reads it.
            get;
            set;
        }

        /// <summary>
        /// Widthが小さくなることはないので固定
        /// </summary>
        private int PanelIniWidth
        {
            // Captured in the constructor after InitializeComponent; Resize compares the current
            // width with it to work out how far the name column may grow.
            get;
            set;
        }

        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public T12_GuardStationInfo()
            : base()
        {
            // InitializeComponent must run first because InitializeGrid and SetLanguage use the
            // controls it creates.
            InitializeComponent();

            // 幅は固定
            PanelIniWidth = this.Width;
            // SetLanguage has to follow InitializeGrid because it looks up columns and header
            // entries by name, and those only exist once InitializeGrid has added them.
            InitializeGrid();

            // 言語設定
            SetLanguage();
        }

        /// <summary>
        /// グリッドを初期化する
        /// </summary>
        private void InitializeGrid()
        {
            // EnableHeadersVisualStyles標準に戻す
            gtGridGuardStationInfo.EnableHeadersVisualStyles = false;
            // Header height resizing is turned off so the height chosen in SetHgihtOfHeader stays
            // fixed and keeps matching the overlay header.
            gtGridGuardStationInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // ヘッダーの高さ
            SetHgihtOfHeader();

            //gtGtidHeader設定
            gtGtidHeader.Width = 576;
            // The overlay sits one pixel inside the grid and is shifted right by the No column's
            // width. This way it covers the headers from building ID to emergency and leaves the
            // No header uncovered.
            gtGtidHeader.Location = new Point(gtGridGuardStationInfo.Location.X + COL_WIDTH_NO + 1, gtGridGuardStationInfo.Location.Y + 1);
            // Header entries start with empty text; SetLanguage fills in the localized captions.
            gtGtidHeader.Headers.Add(COL_BUILD_ID, new GTGtidHeader.ClsHeader("", COL_WIDTH_BUILD_ID, true, Color.FromKnownColor(KnownColor.Control)));
            gtGtidHeader.Headers.Add(COL_GUARD_ID, new GTGtidHeader.ClsHeader("", COL_WIDTH_MANAGE_ID, true, Color.FromKnownColor(KnownColor.Control)));
            gtGtidHeader.Headers.Add(COL_GUARD_NO, new GTGtidHeader.ClsHeader("", COL_WIDTH_NUM, true, Color.FromKnownColor(KnownColor.Control)));
            gtGtidHeader.Headers.Add(COL_GUARD_NAME, new GTGtidHeader.ClsHeader("", COL_WIDTH_NAME, true, Color.FromKnownColor(KnownColor.Control)));
            gtGtidHeader.Headers.Add(COL_CALL, new GTGtidHeader.ClsHeader("", COL_WIDTH_CALL, true, Color.FromKnownColor(KnownColor.Control)));
            gtGtidHeader.Headers.Add(COL_FORWARD, new GTGtidHeader.ClsHeader("", COL_WIDTH_FWD, true, Color.FromKnownColor(KnownColor.Control)));
            gtGtidHeader.Headers.Add(COL_EMERGENCY, new GTGtidHeader.ClsHeader("", COL_WIDTH_EMERGENCY, true, Color.FromKnownColor(KnownColor.Control)));

            //グリッドの初期化
            gtGridGuardStationInfo.GridType = GTGrid.eGridType.GuardStationInfo;
            // Column order fixes the indices the rest of the class relies on. No is index 0 and is
            // painted by CellPainting. Every column before COL_CALL gets text colors in
            // SetBackNomalColor, while the three check columns are handled by
            // SetCheckBoxCellState.
            gtGridGuardStationInfo.Columns.Add(new GTGridTextBoxColumn(COL_NO, "", COL_WIDTH_NO, DataGridViewContentAlignment.MiddleCenter, true, eInputType.Numeric));
            gtGridGuardStationInfo.Columns.Add(new GTGridTextBoxColumn(COL_BUILD_ID, GTI.LangFile.LBL_BUILDING_ID, COL_WIDTH_BUILD_ID, DataGridViewContentAlignment.MiddleRight, false, eInputType.Numeric, 2));
            gtGridGuardStationInfo.Columns.Add(new GTGridTextBoxColumn(COL_GUARD_ID, GTI.LangFile.MANAGEMENTUNIT_INFO_ID, COL_WIDTH_MANAGE_ID, DataGridViewContentAlignment.MiddleRight, false, eInputType.Numeric, 1));
            gtGridGuardStationInfo.Columns.Add(new GTGridTextBoxColumn(COL_GUARD_NO, GTI.LangFile.MANAGEMENTUNIT_INFO_NO, COL_WIDTH_NUM, DataGridViewContentAlignment.MiddleLeft, false, eInputType.RoomNo, 6));
            gtGridGuardStationInfo.Columns.Add(new GTGridTextBoxColumn(COL_GUARD_NAME, GTI.LangFile.MANAGEMENTUNIT_INFO_NAME, COL_WIDTH_NAME, DataGridViewContentAlignment.MiddleLeft, false, eInputType.RoomName, 32));
            gtGridGuardStationInfo.Columns.Add(new GTGridCheckBoxColumn(COL_CALL, GTI.LangFile.MANAGEMENTUNIT_INFO_CALL, COL_WIDTH_CALL, true));
            gtGridGuardStationInfo.Columns.Add(new GTGridCheckBoxColumn(COL_FORWARD, GTI.LangFile.MANAGEMENTUNIT_INFO_CALL_FORWARDING, COL_WIDTH_FWD, true));
            gtGridGuardStationInfo.Columns.Add(new GTGridCheckBoxColumn(COL_EMERGENCY, GTI.LangFile.MANAGEMENTUNIT_INFO_EMERGENCY, COL_WIDTH_EMERGENCY, true));

            // 貼り付け前の確認メッセージを表示するか設定する
            ((GTGridTextBoxColumn)gtGridGuardStationInfo.Columns[COL_BUILD_ID]).IsShowPasteConfirm = true;
            ((GTGridTextBoxColumn)gtGridGuardStationInfo.Columns[COL_GUARD_ID]).IsShowPasteConfirm = true;
            ((GTGridTextBoxColumn)gtGridGuardStationInfo.Columns[COL_GUARD_NO]).IsShowPasteConfirm = true;
            ((GTGridTextBoxColumn)gtGridGuardStationInfo.Columns[COL_GUARD_NAME]).IsShowPasteConfirm = true;

            //最大行数をあらかじめ入れておく
            gtGridGuardStationInfo.RowCount = 128;
            // The grid always holds exactly 128 rows. Users cannot add or delete rows, and Clear
            // and SetSortedData set the count back to 128.
            gtGridGuardStationInfo.MultiSelect = true;
            // Every row starts with its three flags at CHECK_FALSE; the No column is not numbered
            // here, because Clear numbers it on the first load.
            for (int row = 0; row < gtGridGuardStationInfo.RowCount; row++)
            {
                gtGridGuardStationInfo[COL_CALL, row].Value = CHECK_FALSE;
                gtGridGuardStationInfo[COL_FORWARD, row].Value = CHECK_FALSE;
                gtGridGuardStationInfo[COL_EMERGENCY, row].Value = CHECK_FALSE;
            }
        }

        /// <summary>
        /// グリッドヘッダーの高さを設定する
        /// </summary>
        private void SetHgihtOfHeader()
        {
            // The constructor reaches this before UnitKey is set, so it returns there. The height
            // only takes effect once a unit is selected, through SetLanguage or the VisibleChanged
            // handler.
            if (string.IsNullOrEmpty(UnitKey))
            {
                return;
            }

            if (UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                // Units whose key contains LBL_MCX get a 75-pixel header (the value of
                // COL_WIDTH_EMERGENCY) and all others get 45. The overlay header then takes the
                // same height so it covers the grid's header row exactly.
                gtGridGuardStationInfo.ColumnHeadersHeight = COL_WIDTH_EMERGENCY;
            }
            else
            {
                gtGridGuardStationInfo.ColumnHeadersHeight = 45;
            }
            gtGtidHeader.Height = gtGridGuardStationInfo.ColumnHeadersHeight;
        }
        #endregion

        #region 言語設定

        /// <summary>
        /// 言語設定を行う
        /// </summary>
        public override void SetLanguage()
        {
            // ----------- 画面情報 ------------//
            lblText.Text = " : " + GTI.LangFile.LBL_SELF_MCX_ID;
            // Only the warning texts and the button caption are set here; whether
            // lblGuardIdWarning is shown is decided in the VisibleChanged handler.
            lblNoWarning.Text = GTI.LangFile.MANAGEMENTUNIT_INFO_WARNING_NO;  // 警告テキスト
            lblNameWarning.Text = GTI.LangFile.MANAGEMENTUNIT_INFO_WARNING_NAME;  // 警告テキスト
            lblGuardIdWarning.Text = GTI.LangFile.MANAGEMENTUNIT_INFO_WARNING_ID;  // 警告テキスト
            btnUpData.Text = GTI.LangFile.BTN_DISPLAY_UPDATE; // 画面を更新ボタン


            // 列名取得
            gtGridGuardStationInfo.Columns[COL_BUILD_ID].HeaderText = GTI.LangFile.LBL_BUILDING_ID;
            // Grid column headers and overlay header entries receive the same captions, keeping
            // the two in step after a language change.
            gtGridGuardStationInfo.Columns[COL_GUARD_ID].HeaderText = GTI.LangFile.MANAGEMENTUNIT_INFO_ID;
            gtGridGuardStationInfo.Columns[COL_GUARD_NO].HeaderText = GTI.LangFile.MANAGEMENTUNIT_INFO_NO;
            gtGridGuardStationInfo.Columns[COL_GUARD_NAME].HeaderText = GTI.LangFile.MANAGEMENTUNIT_INFO_NAME;
            gtGridGuardStationInfo.Columns[COL_CALL].HeaderText = GTI.LangFile.MANAGEMENTUNIT_INFO_CALL;
            gtGridGuardStationInfo.Columns[COL_FORWARD].HeaderText = GTI.LangFile.MANAGEMENTUNIT_INFO_CALL_FORWARDING;
            gtGridGuardStationInfo.Columns[COL_EMERGENCY].HeaderText = GTI.LangFile.MANAGEMENTUNIT_INFO_EMERGENCY;

            // ヘッダーの高さ
            SetHgihtOfHeader();

            // gtGtidHeader設定
            gtGtidHeader.Headers[COL_BUILD_ID].Text = GTI.LangFile.LBL_BUILDING_ID;
            gtGtidHeader.Headers[COL_GUARD_ID].Text = GTI.LangFile.MANAGEMENTUNIT_INFO_ID;
            gtGtidHeader.Headers[COL_GUARD_NO].Text = GTI.LangFile.MANAGEMENTUNIT_INFO_NO;
            gtGtidHeader.Headers[COL_GUARD_NAME].Text = GTI.LangFile.MANAGEMENTUNIT_INFO_NAME;
            gtGtidHeader.Headers[COL_CALL].Text = GTI.LangFile.MANAGEMENTUNIT_INFO_CALL;
            gtGtidHeader.Headers[COL_FORWARD].Text = GTI.LangFile.MANAGEMENTUNIT_INFO_CALL_FORWARDING;
            gtGtidHeader.Headers[COL_EMERGENCY].Text = GTI.LangFile.MANAGEMENTUNIT_INFO_EMERGENCY;
            // Refresh repaints the overlay at once with the new captions and height.
            gtGtidHeader.Refresh();
        }
        #endregion

        #region 画面表示処理
        /// <summary>
        /// 画面の表示データを更新する
        /// </summary>
        public override void RefreshDispData()
        {
            try
            {
                // With no unit selected there is nothing to load, and the grid is left as it is;
                // the finally block still resets IsRefresh.
                if (string.IsNullOrEmpty(UnitKey))
                {
                    return;
                }
            
                // IsRefresh must be true before Clear and the fill loop, because each cell write
                // below raises CellValueChanged, which would otherwise mark the unit as edited and
                // clamp or clear values. The finally block turns it off again even when loading
                // throws.
                IsRefresh = true;
                this.IsEditStatus = false;

                // いったん画面をクリアする
                this.Clear();
                
                // Entry i of the stored array goes to grid row i, so the array order is the
                // display order. An array longer than the 128 rows makes the grid indexer throw,
                // and the catch below reports that through W99_SystemError.Show.
                GuardStationInfo[] info = GTI.UnitDataGroup.UnitDataDict[UnitKey].GetGuardStationData();
                for (int i = 0; i < info.Length; i++)
                {
                    // A null entry leaves its row as Clear left it: numbered, with blank text and
                    // unchecked flags.
                    if (info[i] == null)
                    {
                        continue;
                    }

                    gtGridGuardStationInfo[COL_BUILD_ID, i].Value = info[i].BulidingID;
                    gtGridGuardStationInfo[COL_GUARD_ID, i].Value = info[i].GuardStationID;
                    gtGridGuardStationInfo[COL_GUARD_NO, i].Value = info[i].No;
                    gtGridGuardStationInfo[COL_GUARD_NAME, i].Value = info[i].Name;
                    // A flag shows as checked only when the stored value is 1. Check cell states
                    // are not reapplied here, so callers run SetBackColor afterwards to make the
                    // check cells editable or gray for the loaded IDs.
                    gtGridGuardStationInfo[COL_CALL, i].Value = (info[i].IsCall == 1);
                    gtGridGuardStationInfo[COL_EMERGENCY, i].Value = (info[i].IsEmergency == 1);
                    gtGridGuardStationInfo[COL_FORWARD, i].Value = (info[i].IsForward == 1);
                }
            }
            catch (Exception ex)
            {
                W99_SystemError.Show(ex);
            }
            finally
            {
                IsRefresh = false;
            }
        }

        /// <summary>
        /// 画面をクリアする
        /// </summary>
        private void Clear()
        {
            // IsReset keeps CellValueChanged quiet while Rows.Clear and the 128-row rebuild run.
            IsReset = true;
            gtGridGuardStationInfo.Rows.Clear();
          //最大行数をあらかじめ入れておく
            gtGridGuardStationInfo.RowCount = 128;

            for (int row = 0; row < gtGridGuardStationInfo.RowCount; row++)
            {
                // No holds the 1-based row number: row 0 shows 1 and row 127 shows 128.
                gtGridGuardStationInfo[COL_NO, row].Value = (row + 1);
                gtGridGuardStationInfo[COL_CALL, row].Value = CHECK_FALSE;
                gtGridGuardStationInfo[COL_FORWARD, row].Value = CHECK_FALSE;
                gtGridGuardStationInfo[COL_EMERGENCY, row].Value = CHECK_FALSE;

                // Both ID cells are still empty and read as 0, so this leaves every row's check
                // cells read-only and gray until colors are reapplied for real data.
                SetCheckBoxCellState(row);   
            }
            IsReset = false;
        }
        #endregion

        #region データ更新処理
        
        /// <summary>
        /// ユニットデータをセットする
        /// </summary>
        /// <returns></returns>
        public override bool SetUnitData()
        {
            // 管親情報データを作成して設定
            GTI.UnitDataGroup.UnitDataDict[UnitKey].GuardInfo = CreateGuardStationInfoFromGrid();

            // 編集フラグは更新後解除する
            this.IsEditStatus = false;
            // Always reports success; when this is called from DataValidated, the checks have
            // already passed.
            return true;
        }

        /// <summary>
        /// 管親情報の設定情報を作成する
        /// </summary>
        /// <returns></returns>
        private GuardStationInfo[] CreateGuardStationInfoFromGrid()
        {
            // 入力して文字がある行のみを保存
            List<GuardStationInfo> list = new List<GuardStationInfo>();
            // Walks all 128 rows and keeps only rows that have a guard number, so a row with IDs
            // or a name but no number is dropped. On the DataValidated path, CheckNecessaryGuradNo
            // has already rejected such rows.
            foreach (DataGridViewRow gridrow in gtGridGuardStationInfo.Rows)
            {
                if (gridrow == null
                    || string.IsNullOrEmpty(GetStringValue(gridrow.Cells[COL_GUARD_NO].Value)))
                {
                    continue;
                }

                // A null ID cell becomes 0. Any other value goes through int.Parse on its text, so
                // an empty or non-numeric string throws FormatException.
                int bulidingID = gridrow.Cells[COL_BUILD_ID].Value == null ? 0 : int.Parse(gridrow.Cells[COL_BUILD_ID].Value.ToString());
                int gaurdID = gridrow.Cells[COL_GUARD_ID].Value == null ? 0 : int.Parse(gridrow.Cells[COL_GUARD_ID].Value.ToString());
                string no = GetStringValue(gridrow.Cells[COL_GUARD_NO].Value);
                string name = GetStringValue(gridrow.Cells[COL_GUARD_NAME].Value);
                // Check cells may hold int 0/1 or bool, and GetCheckBoxParseInt maps both forms to
                // 0 or 1.
                int isCall = GetCheckBoxParseInt(gridrow.Cells[COL_CALL].Value);
                int isFwd = GetCheckBoxParseInt(gridrow.Cells[COL_FORWARD].Value);
                int isEmergency = GetCheckBoxParseInt(gridrow.Cells[COL_EMERGENCY].Value);

                list.Add(new GuardStationInfo(bulidingID, gaurdID, no, name, isCall, isFwd, isEmergency));
            }

            // 棟ID-管親IDでソートする
            list.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));

            return list.ToArray();
        }
        #endregion

        #region イベント処理

        /// <summary>
        /// 使用開始前に実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void T12_GuardStationInfo_VisibleChanged(object sender, EventArgs e)
        {
            // 画面表示時は初期化する
            if (this.Visible)
            {
                // After this check UnitKey always equals the selected key. That key may be null or
                // empty, in which case the loads below return early.
                string key = UnitDataGroup.GetSelectedUnitKey();
                if (string.IsNullOrEmpty(this.UnitKey) || !this.UnitKey.Equals(key))
                {
                    this.UnitKey = key;
                }

                // 表示情報更新
                this.RefreshDispData();

                // 表示背景色設定
                SetBackColor();

                // The order above matters: the load leaves every check cell read-only, and
                // SetBackColor then runs SetCheckBoxCellState for each row against the loaded IDs.
                // The layout below is chosen per model.
                if (!string.IsNullOrEmpty(this.UnitKey))
                {
                    // ヘッダーの高さ
                    this.SetHgihtOfHeader();

                    // 機種によって非常、通話の有無をチェックする
                    if (!this.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        // Units without LBL_MCX in the key hide the three check columns and give
                        // the space to the name column, for a header of 65+65+80+340+1 = 551
                        // pixels. Each width and visibility is set on both the overlay entry and
                        // the grid column so they stay aligned.
                        this.gtGtidHeader.Width = 551;
                        this.gtGtidHeader.Headers[COL_GUARD_NO].Width = COL_WIDTH_NUM;
                        this.gtGridGuardStationInfo.Columns[COL_GUARD_NO].Width = COL_WIDTH_NUM;
                        this.gtGtidHeader.Headers[COL_GUARD_NAME].Width = COL_WIDTH_NAME_WIDE;
                        this.gtGridGuardStationInfo.Columns[COL_GUARD_NAME].Width = COL_WIDTH_NAME_WIDE;
                        this.gtGtidHeader.Headers[COL_CALL].Visible = false;
                        this.gtGtidHeader.Headers[COL_FORWARD].Visible = false;
                        this.gtGtidHeader.Headers[COL_EMERGENCY].Visible = false;
                        this.gtGridGuardStationInfo.Columns[COL_CALL].Visible = false;
                        this.gtGridGuardStationInfo.Columns[COL_FORWARD].Visible = false;
                        this.gtGridGuardStationInfo.Columns[COL_EMERGENCY].Visible = false;
                    }
                    else
                    {
                        // MCX units get back the 130-pixel name column and the visible check
                        // columns, for a 576-pixel header. These fixed widths replace any extra
                        // width that Resize added earlier.
                        this.gtGtidHeader.Width = 576;
                        this.gtGtidHeader.Headers[COL_GUARD_NO].Width = COL_WIDTH_NUM;
                        this.gtGridGuardStationInfo.Columns[COL_GUARD_NO].Width = COL_WIDTH_NUM;
                        this.gtGtidHeader.Headers[COL_GUARD_NAME].Width = COL_WIDTH_NAME;
                        this.gtGridGuardStationInfo.Columns[COL_GUARD_NAME].Width = COL_WIDTH_NAME;
                        this.gtGtidHeader.Headers[COL_CALL].Visible = true;
                        this.gtGtidHeader.Headers[COL_FORWARD].Visible = true;
                        this.gtGtidHeader.Headers[COL_EMERGENCY].Visible = true;
                        this.gtGridGuardStationInfo.Columns[COL_CALL].Visible = true;
                        this.gtGridGuardStationInfo.Columns[COL_FORWARD].Visible = true;
                        this.gtGridGuardStationInfo.Columns[COL_EMERGENCY].Visible = true;                        
                    }
                }

                // 警告文の非表示設定
                if (!GTI.SiteConfig.IsUseMcx())
                {
                    //残留系はマネジメントユニットオプションない
                    lblGuardIdWarning.Visible = false;
                }
                else
                {
                    // lblGuardIdWarning is shown only when GTI.SiteConfig.IsUseMcx() is true.
                    // SetBackNomalColor uses the same condition to gray guard ID 1 on the unit's
                    // own building.
                    lblGuardIdWarning.Visible = true;
                }

                // Each time the page is shown, focus goes to the grid and the scroll position
                // returns to the top left.
                this.ActiveControl = gtGridGuardStationInfo;
                gtGridGuardStationInfo.Focus();
                this.AutoScrollPosition = new Point(0, 0);
            }
        }

        /// <summary>
        /// チェックボックスの変更時にセルの編集を終了する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gtGridGuardStationInfo_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //チェックボックスの場合のみ
            int col = gtGridGuardStationInfo.CurrentCell.ColumnIndex;
            // Only check box columns are committed at once; text cells keep the normal edit cycle
            // and reach CellValueChanged only when their edit ends.
            if ((col != gtGridGuardStationInfo.Columns[COL_CALL].Index)
                && (col != gtGridGuardStationInfo.Columns[COL_FORWARD].Index)
                && (col != gtGridGuardStationInfo.Columns[COL_EMERGENCY].Index))
            {
                return;
            }
            
            if (gtGridGuardStationInfo.IsCurrentCellDirty)
            {
                // Committing while the cell is dirty makes a check box click raise
                // CellValueChanged straight away, instead of when the cell loses focus.
                gtGridGuardStationInfo.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// グリッドセル内容選択時（値をコピーされたときにも発生）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gtGridGuardStationInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 画面更新処理中の時は無効にする（画面削除時もバグっていたようだ）
            if (IsReset
                || this.IsRefresh
                || string.IsNullOrEmpty(this.UnitKey)
                || (e.RowIndex < 0)
                || (e.ColumnIndex < 0))
            {
                // Writes made by the page's own clear, refresh or sort code are ignored here, as
                // are events with a negative row or column index and events raised while no unit
                // is selected.
                return;
            }

            // 編集中に更新状態に
            if (GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState != UnitData.eChangeState.Editting)
            {
                // The unit is switched to Editting only once, and SetChangeMark is called only on
                // that transition, so later edits do not call it again.
                GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState = UnitData.eChangeState.Editting;
                GTI.MainForm.SetChangeMark();
            }

            // Every change that gets this far sets the edit flag, including check box toggles and
            // values this handler writes itself; only the building ID and guard ID columns get
            // further handling below.
            IsEditStatus = true;
            if (e.ColumnIndex == gtGridGuardStationInfo.Columns[COL_BUILD_ID].Index)
            {
                //棟IDのチェック（1-32）
                //棟ID
                if (!string.IsNullOrEmpty(GetStringValue(gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Value)))
                {
                    // A string value is read with int.Parse, and the column is set up with
                    // eInputType.Numeric.
                    int val = GetIntValue(gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Value);

                    // Values outside 1 to 32 are clamped, so 40 becomes 32 and 0 becomes 1.
                    // Writing the clamped value raises CellValueChanged again, and that second
                    // call, now in range, does the remaining work, which is why this call returns.
                    if (val < 1)
                    {
                        gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Value = 1;
                        return;
                    }
                    else if (val > 32)
                    {
                        gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Value = 32;
                        return;
                    }
                }

                //チェックボックスの状態変更はないのでグレーアウト状態の管理は必要ない
                #region グレーアウト処理
                //チェックを外す
                gtGridGuardStationInfo[COL_CALL, e.RowIndex].Value = CHECK_FALSE;
                // Any change of building ID clears all three flags of the row. Each of these
                // writes re-enters this handler, which for a check column only sets the edit flag.
                gtGridGuardStationInfo[COL_FORWARD, e.RowIndex].Value = CHECK_FALSE;
                gtGridGuardStationInfo[COL_EMERGENCY, e.RowIndex].Value = CHECK_FALSE;
                #endregion

                //背景色変更
                if (gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Style.BackColor != COLOR_ERR)
                {
                    // Both branches recolor the whole row for its new building ID. The else branch
                    // then puts the error color back on the edited cell, so an error mark stays
                    // until the next validation run repaints it.
                    SetBackNomalColor(e.RowIndex);
                }
                else
                {
                    SetBackNomalColor(e.RowIndex);
                    gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Style.BackColor = COLOR_ERR;
                }
            }
            else if (e.ColumnIndex == gtGridGuardStationInfo.Columns[COL_GUARD_ID].Index)
            {
                // val stays 0 when the cell is empty, so clearing the guard ID also clears the
                // flags below.
                int val = 0;
                //棟ID
                if (!string.IsNullOrEmpty(GetStringValue(gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Value)))
                {
                    val = GetIntValue(gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Value);
                    // Guard IDs are clamped to 1 to 4 the same way as building IDs: 7 becomes 4,
                    // and the re-raised event finishes the work.
                    const int MINETON_ID = 1;
                    const int MAXETON_ID = 4;

                    if (val < MINETON_ID)
                    {
                        gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Value = MINETON_ID;
                        return;
                    }
                    else if (val > MAXETON_ID)
                    {
                        gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Value = MAXETON_ID;
                        return;
                    }
                }

                #region グレーアウト処理
                //管親IDが1の場合は、チェックボックスの状態変更はなし
                if (val <= 1)
                {
                    //チェックを外す
                    gtGridGuardStationInfo[COL_CALL, e.RowIndex].Value = CHECK_FALSE;
                    // Guard ID 1, or an empty guard ID, clears the flags; IDs 2 to 4 keep whatever
                    // flags the row already had.
                    gtGridGuardStationInfo[COL_FORWARD, e.RowIndex].Value = CHECK_FALSE;
                    gtGridGuardStationInfo[COL_EMERGENCY, e.RowIndex].Value = CHECK_FALSE;
                }
                #endregion

                //背景色変更
                if (gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Style.BackColor != COLOR_ERR)
                {
                    // Same recoloring as for the building ID: the row follows SetBackNomalColor,
                    // and an existing error color on the edited cell is kept.
                    SetBackNomalColor(e.RowIndex);
                }
                else
                {
                    SetBackNomalColor(e.RowIndex);
                    gtGridGuardStationInfo[e.ColumnIndex, e.RowIndex].Style.BackColor = COLOR_ERR;
                }
            }
        }
        #endregion

        #region チェック処理
        /// <summary>
        /// チェック処理（NGの時falseを返す）
        /// </summary>
        /// <returns></returns>
        public override bool CheckValues()
        {
            // 必須入力チェック（棟ID）
            if (!CheckNecessaryBuildId())
            {
                // Each check both returns a result and repaints its own column. The chain stops at
                // the first failure, so only one error message is shown, and later columns keep
                // the colors from their last run.
                W09_Error.Show(GTI.LangFile.ERR_INST_BUILDINGID);
                return false;
            }

            // 必須入力チェック（管親ID）
            if (!CheckNecessaryGuardId())
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_GURADSTATIONID);
                return false;
            }

            // 重複チェック（棟ID-管親ID）
            if (!CheckOverlapId())
            {
                // This is reached only when every filled row has both IDs, so the pair check
                // compares complete building and guard ID pairs.
                W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_UNIQUE_ID);
                return false;
            }

            // 必須入力チェック（管親番号）
            if (!CheckNecessaryGuradNo())
            {
                W09_Error.Show(GTI.LangFile.ERR_INST_GURADSTATIONNO);
                return false;
            }

            // 重複チェック（管親番号）
            if (!CheckOverlapNo())
            {
                W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_UNIQUE_NO);
                return false;
            }

            // 通話ON/OFFチェック
            if (!CheckOverlap(gtGridGuardStationInfo.Columns[COL_CALL].Index))
            {
                // Each flag column may be on in at most CHECK_OVERFROW_NUM rows; CheckOverlap
                // counts them.
                W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_CALL);
                return false;
            }

            // CallForwardONOFFチェック
            if (!CheckOverlap(gtGridGuardStationInfo.Columns[COL_FORWARD].Index))
            {
                W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_CALL_FORWARDING);
                return false;
            }

            // 非常状態チェック
            if (!CheckOverlap(gtGridGuardStationInfo.Columns[COL_EMERGENCY].Index))
            {
                W09_Error.Show(GTI.LangFile.ERR_MANAGEMENTUNIT_INFO_EMERGENCY);
                return false;
            }

            // True only when all eight checks above have passed.
            return true;
        }
        /// <summary>
        /// 必須入力チェック（棟ID）
        /// </summary>
        /// <returns></returns>
        private bool CheckNecessaryBuildId()
        {
            // A row counts as filled when any of its four text cells has a value. Empty rows are
            // not checked, and their building ID cell gets its normal color back.
            bool ret = true;

            foreach (DataGridViewRow row in gtGridGuardStationInfo.Rows)
            {
                //空行はチェック対象外
                if (CheckEmptyRow(row))
                {
                    SetBackNomalColor(row.Cells[COL_BUILD_ID].ColumnIndex, row.Index);
                    continue;
                }

                if (row.Cells[COL_BUILD_ID] == null || string.IsNullOrEmpty(GetStringValue(row.Cells[COL_BUILD_ID].Value)))
                {
                    // An empty building ID is an error only on a MULTIPUL site; on any other site
                    // it is filled with the unit's SelfMcxId. That write raises CellValueChanged,
                    // which clamps the value to 1 to 32 if needed, clears the row's three flags
                    // and recolors the row.
                    if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
                    {
                        //単一拠点の場合は空は拠点IDと自棟IDの値で入力する
                        row.Cells[COL_BUILD_ID].Value = GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId;
                        continue;
                    }

                    // The cell is marked but the loop goes on, so every missing building ID in the
                    // grid is highlighted in one pass.
                    row.Cells[COL_BUILD_ID].Style.BackColor = COLOR_ERR;
                    ret = false;
                    continue;
                }

                SetBackNomalColor(row.Cells[COL_BUILD_ID].ColumnIndex, row.Index);
            }

            return ret;
        }

        /// <summary>
        /// 必須入力チェック（管親ID）
        /// </summary>
        /// <returns></returns>
        private bool CheckNecessaryGuardId()
        {
            // Same pattern as CheckNecessaryBuildId, except that an empty guard ID is always an
            // error and is never filled in.
            bool ret = true;

            foreach (DataGridViewRow row in gtGridGuardStationInfo.Rows)
            {
                //空行はチェック対象外
                if (CheckEmptyRow(row))
                {
                    SetBackNomalColor(row.Cells[COL_GUARD_ID].ColumnIndex, row.Index);
                    continue;
                }

                if (row.Cells[COL_GUARD_ID] == null || string.IsNullOrEmpty(GetStringValue(row.Cells[COL_GUARD_ID].Value)))
                {
                    row.Cells[COL_GUARD_ID].Style.BackColor = COLOR_ERR;
                    ret = false;
                    continue;
                }

                SetBackNomalColor(row.Cells[COL_GUARD_ID].ColumnIndex, row.Index);
            }

            return ret;
        }

        /// <summary>
        /// 必須入力チェック（管親番号）
        /// </summary>
        /// <returns></returns>
        private bool CheckNecessaryGuradNo()
        {
            // Same pattern for the guard number, the field CreateGuardStationInfoFromGrid later
            // uses to decide which rows to save.
            bool ret = true;

            foreach (DataGridViewRow row in gtGridGuardStationInfo.Rows)
            {
                //空行はチェック対象外
                if (CheckEmptyRow(row))
                {
                    SetBackNomalColor(row.Cells[COL_GUARD_NO].ColumnIndex, row.Index);
                    continue;
                }

                if (row.Cells[COL_GUARD_NO] == null || string.IsNullOrEmpty(GetStringValue(row.Cells[COL_GUARD_NO].Value)))
                {
                    row.Cells[COL_GUARD_NO].Style.BackColor = COLOR_ERR;
                    ret = false;
                    continue;
                }

               SetBackNomalColor(row.Cells[COL_GUARD_NO].ColumnIndex, row.Index);
            }
            
            return ret;
        }

        /// <summary>
        /// 空行のチェックを行う
        /// </summary>
        /// <param name="row"></param>
        /// <returns>行がすべて空</returns>
        private bool CheckEmptyRow(DataGridViewRow row)
        {
            // Check box columns are ignored, so a row that has only flags set counts as empty. The
            // checks skip it, and GridDataSort leaves it below the filled rows.
            if (row.Cells[COL_BUILD_ID] != null && !string.IsNullOrEmpty(GetStringValue(row.Cells[COL_BUILD_ID].Value)))
            {
                return false;
            }

            if (row.Cells[COL_GUARD_ID] != null && !string.IsNullOrEmpty(GetStringValue(row.Cells[COL_GUARD_ID].Value)))
            {
                return false;
            }

            if (row.Cells[COL_GUARD_NO] != null && !string.IsNullOrEmpty(GetStringValue(row.Cells[COL_GUARD_NO].Value)))
            {
                return false;
            }

            if (row.Cells[COL_GUARD_NAME] != null && !string.IsNullOrEmpty(GetStringValue(row.Cells[COL_GUARD_NAME].Value)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 重複チェック（棟ID-管親ID）
        /// </summary>
        /// <returns>重複があったらfalse</returns>
        private bool CheckOverlapId()
        {
            // Holds the row indices found in duplicate pairs. Both rows of each pair are added,
            // and a row that matches several later rows can be added more than once, which
            // Contains and Count tolerate.
            List<int> dupList = new List<int>();  // 重複している行数を保存しておく

            // 重複チェック
            for (int row1 = 0; row1 < gtGridGuardStationInfo.Rows.Count; row1++)
            {
                // IDs are compared as text from GetStringValue, so an int 2 and a string "2"
                // match.
                string buildID1 = GetStringValue(gtGridGuardStationInfo[COL_BUILD_ID, row1].Value);
                string guardID1 = GetStringValue(gtGridGuardStationInfo[COL_GUARD_ID, row1].Value);

                // 棟ID、管親IDが存在する
                if (string.IsNullOrEmpty(buildID1) && string.IsNullOrEmpty(guardID1))
                {
                    // Only rows with both IDs empty are skipped; a row with one ID filled still
                    // takes part, with the missing one compared as an empty string.
                    continue;
                }

                // 重複している場合はスキップ
                if (dupList.Contains(row1))
                {
                    // A row already found as a duplicate is not used as the first row again,
                    // because its partners are already marked.
                    continue;
                }

                for (int row2 = row1 + 1; row2 < gtGridGuardStationInfo.Rows.Count; row2++)
                {
                    string buildID2 = GetStringValue(gtGridGuardStationInfo[COL_BUILD_ID, row2].Value);
                    string guardID2 = GetStringValue(gtGridGuardStationInfo[COL_GUARD_ID, row2].Value);

                    // 棟ID、管親IDが存在する
                    if (string.IsNullOrEmpty(buildID2) && string.IsNullOrEmpty(guardID2))
                    {
                        continue;
                    }

                    // 重複している場合はスキップ
                    if (dupList.Contains(row2))
                    {
                        continue;
                    }

                    // 棟IDと管親IDが同じ場合は重複となる
                    if (buildID1.Equals(buildID2) && guardID1.Equals(guardID2))
                    {
                        // Example: rows 2 and 9 both with building 3 and guard 2 put 2 and 9 into
                        // dupList, and both of their guard ID cells turn COLOR_ERR below.
                        dupList.Add(row1);
                        dupList.Add(row2);
                    }
                }
            }

            // 重複行リストに入っていたら色を変更する
            foreach (DataGridViewRow row in gtGridGuardStationInfo.Rows)
            {
                // Only the guard ID column is recolored here; every row not in dupList gets its
                // normal color back, which clears earlier duplicate marks.
                if (dupList.Contains(row.Index))
                {
                    row.Cells[COL_GUARD_ID].Style.BackColor = COLOR_ERR;
                }
                else
                {
                    SetBackNomalColor(row.Cells[COL_GUARD_ID].ColumnIndex, row.Index);
                }
            }

            if (dupList.Count > 0)
            {
                // 重複行があった。
                return false;
            }

            return true;
        }

        /// <summary>
        /// 重複チェック（管親番号）
        /// </summary>
        /// <returns>重複があったらfalse</returns>
        private bool CheckOverlapNo()
        {
            // Same two-loop pair search as CheckOverlapId, keyed on the guard number text alone.
            // string.Equals is exact and case-sensitive, so "A1" and "a1" do not match.
            List<int> dupList = new List<int>();  // 重複している行数を保存しておく

            // 重複チェック
            for (int row1 = 0; row1 < gtGridGuardStationInfo.Rows.Count; row1++)
            {
                string guardNo1 = GetStringValue(gtGridGuardStationInfo[COL_GUARD_NO, row1].Value);

                // 管親番号が存在する
                if (string.IsNullOrEmpty(guardNo1))
                {
                    continue;
                }

                // 重複している場合はスキップ
                if (dupList.Contains(row1))
                {
                    continue;
                }

                for (int row2 = row1 + 1; row2 < gtGridGuardStationInfo.Rows.Count; row2++)
                {
                    string guardNo2 = GetStringValue(gtGridGuardStationInfo[COL_GUARD_NO, row2].Value);

                    // 管親番号が存在する
                    if (string.IsNullOrEmpty(guardNo2))
                    {
                        continue;
                    }

                    // 重複している場合はスキップ
                    if (dupList.Contains(row2))
                    {
                        continue;
                    }

                    // 管親番号が同じ場合は重複となる
                    if (guardNo1.Equals(guardNo2))
                    {
                        dupList.Add(row1);
                        dupList.Add(row2);
                    }
                }
            }

            // 重複行リストに入っていたら色を変更する
            foreach (DataGridViewRow row in gtGridGuardStationInfo.Rows)
            {
                if (dupList.Contains(row.Index))
                {
                    // Duplicates are marked on the guard number column only.
                    row.Cells[COL_GUARD_NO].Style.BackColor = COLOR_ERR;
                }
                else
                {
                    SetBackNomalColor(row.Cells[COL_GUARD_NO].ColumnIndex, row.Index);
                }
            }

            if (dupList.Count > 0)
            {
                // 重複行があった。
                return false;
            }

            return true;
        }

        /// <summary>
        /// 重複・通話数チェック（チェック合計が4以上かどうか）
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        private bool CheckOverlap(int col)
        {
            //チェックボックスの時以外はスキップ
            if ((col != gtGridGuardStationInfo.Columns[COL_CALL].Index)
                && (col != gtGridGuardStationInfo.Columns[COL_FORWARD].Index)
                && (col != gtGridGuardStationInfo.Columns[COL_EMERGENCY].Index))
            {
                // Any other column passes without counting.
                return true;
            }

            int mun = 0;
            // Sums the column's checks over the rows, stopping once the sum passes
            // CHECK_OVERFROW_NUM, since 5 is already enough to fail. Example: checks in rows 0, 3,
            // 5, 8 and 20 reach 5 at row 20, the loop ends, and the method fails.
            for (int i = 0; i < gtGridGuardStationInfo.RowCount && mun <= CHECK_OVERFROW_NUM; i++)
            {
                // 合計値を算出
                mun += GetCheckBoxParseInt(gtGridGuardStationInfo[col, i].Value);
            }

            // On failure every checked cell of the column is marked and every unchecked one is
            // restored. On success the whole column is restored; for a check column,
            // SetBackNomalColor does this through SetCheckBoxCellState.
            if (mun > 4)
            {
                foreach (DataGridViewRow row in gtGridGuardStationInfo.Rows)
                {
                    if (GetCheckBoxParseInt(row.Cells[col].Value) > 0)
                    {
                        row.Cells[col].Style.BackColor = COLOR_ERR;
                    }
                    else
                    {
                        SetBackNomalColor(col, row.Index);
                    }
                }

                // チェックOKの最大数を超えていた
                return false;
            }
            else
            {
                foreach (DataGridViewRow row in gtGridGuardStationInfo.Rows)
                {
                    SetBackNomalColor(col, row.Index);
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 表示色を設定する（起動時、機種切替時）
        /// </summary>
        private void SetBackColor()
        {
            // SetBackNomalColor reads the unit's SelfMcxId through UnitKey for any row with a
            // building ID, so nothing is recolored without a unit.
            if (string.IsNullOrEmpty(UnitKey))
            {
                return;
            }

            foreach (DataGridViewRow row in gtGridGuardStationInfo.Rows)
            {
                if (row != null)
                {
                    // Recolors every column of the row from building ID onward, which also resets
                    // the row's check cell states.
                    SetBackNomalColor(row.Index);
                }
            }
        }

        /// <summary>
        /// セルの背景色を通常の状態に戻す
        /// </summary>
        /// <param name="row"></param>
        private void SetBackNomalColor(int row)
        {
            // The loop starts at the building ID column, so the No column keeps the look drawn by
            // CellPainting. For each of the three check columns the call runs
            // SetCheckBoxCellState, three times per row with the same result.
            for (int col = gtGridGuardStationInfo.Columns[COL_BUILD_ID].Index; col < gtGridGuardStationInfo.Columns.Count; col++)
            {
                SetBackNomalColor(col, row);
            }
        }

        /// <summary>
        /// セルの背景色を通常の状態に戻す（棟IDが自棟と同じ場合はカラー）
        /// （管親IDが1の場合はグレーカラー）
        /// （自棟以外のユニット管親は無条件でグレーカラー）
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        private void SetBackNomalColor(int col, int row)
        {
            Color backColor;
            Color foreColor;

            // A row without a building ID gets the normal colors.
            if (string.IsNullOrEmpty(GetStringValue(gtGridGuardStationInfo[COL_BUILD_ID, row].Value)))
            {
                backColor = COLOR_NORMAL;
                foreColor = Color.Black;
            }
            else
            {
                // 自機はアイボリーにする
                int baseMCXID = GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId;
                // Rows on the unit's own building, where the building ID equals SelfMcxId, get
                // COLOR_SELFID. The exception is guard ID 1 on an MCX site, which is grayed.
                // Example: with SelfMcxId 3, a row with building 3 and guard 1 and IsUseMcx true
                // gets DarkGray text on LightGray.
                if (baseMCXID == GetIntValue(gtGridGuardStationInfo[COL_BUILD_ID, row].Value))
                {
                    if (GTI.SiteConfig.IsUseMcx() && GetIntValue(gtGridGuardStationInfo[COL_GUARD_ID, row].Value) == 1)
                    {
                        backColor = Color.LightGray;
                        foreColor = Color.DarkGray;
                    }
                    else
                    {
                        backColor = COLOR_SELFID;
                        foreColor = Color.Black;
                    }
                }
                else
                {
                    #region 拠点親子関係による対応
                    // Rows on other buildings are grayed on any site that is not MULTIPUL. On a
                    // MULTIPUL site they are grayed when GetMcxKind, given GetParentMcxID() minus
                    // one, returns something other than CENTRAL and the key contains LBL_DMB.
                    // Otherwise they are normal, except that guard ID 1 is grayed.
                    if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL
                        || (GTI.SiteConfig.GetMcxKind(GTI.MainForm.GetParentMcxID() - 1) != SiteConfig.eMCXKind.CENTRAL
                            && UnitKey.Contains(GTI.LangFile.LBL_DMB)))
                    {
                        // 自棟以外はグレーにする
                        backColor = Color.LightGray;
                        foreColor = Color.DarkGray;
                    }
                    else
                    {
                        if (GetIntValue(gtGridGuardStationInfo[COL_GUARD_ID, row].Value) == 1)
                        {
                            // 管親IDが1の場合はグレーにする
                            backColor = Color.LightGray;
                            foreColor = Color.DarkGray;
                        }
                        else
                        {
                            backColor = COLOR_NORMAL;
                            foreColor = Color.Black;
                        }
                    }
                    #endregion
                }
            }

            // Only text columns take these colors. For a check column the row's check cells are
            // set by SetCheckBoxCellState instead, so their look depends only on the two IDs.
            if (col < gtGridGuardStationInfo.Columns[COL_CALL].Index)
            {
                gtGridGuardStationInfo[col, row].Style.BackColor = backColor;
                gtGridGuardStationInfo[col, row].Style.ForeColor = foreColor;
            }
            else
            {
                SetCheckBoxCellState(row);   
            }
        }

        /// <summary>
        /// セルの値をstringで返す
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string GetStringValue(Object val)
        {
            // Null, an empty string and a value whose ToString is empty all give string.Empty.
            // Ints and other types go through ToString, so a bool gives "True".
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

        /// <summary>
        /// セルの値をIntで返す
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private int GetIntValue(object text)
        {
            // Null, empty strings and types other than string and int give 0. A non-empty string
            // goes through int.Parse, which throws FormatException for text such as "A" and
            // OverflowException beyond the int range.
            int ret = 0;

            if (text != null)
            {
                if (text.GetType() == typeof(string))
                {
                    if (!string.IsNullOrEmpty((string)text))
                    {
                        ret = int.Parse((string)text);
                    }
                }
                else if (text.GetType() == typeof(int))
                {
                    ret = (int)text;
                }
            }

            return ret;
        }

        /// <summary>
        /// チェック状態を整数値に変換して返す
        /// </summary>
        /// <param name="check"></param>
        /// <returns></returns>
        private int GetCheckBoxParseInt(object check)
        {
            // A bool maps to CHECK_TRUE or CHECK_FALSE, and a string gives 1 only when it equals
            // "TRUE", ignoring case. Null and other types give 0. An int is returned unchanged, so
            // CheckOverlap adds it as it is.
            int ret = 0;
            if (check != null)
            {
                if (check.GetType() == typeof(bool))
                {
                    ret = ((bool)check) ? CHECK_TRUE : CHECK_FALSE;
                }
                else if (check.GetType() == typeof(int))
                {
                    ret = (int)check;
                }
                else if (check.GetType() == typeof(string))
                {
                    if (string.Compare((string)check, "TRUE", true) == 0)
                    {
                        ret = CHECK_TRUE;
                    }
                    else
                    {
                        ret = CHECK_FALSE;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 入力値のチェックとバックアップへの保存
        /// </summary>
        /// <returns>入力値に誤りがあった場合はfalse、正しく保存できた場合はtrue</returns>
        public override bool DataValidated()
        {
            try
            {
                // EndEdit first commits any cell still being edited, so its value takes part in
                // the sort and the checks.
                gtGridGuardStationInfo.EndEdit();
                
                // リストをソートする
                GridDataSort();

                // 入力チェック
                if (!CheckValues())
                {
                    // Sorting runs before the checks, so even a failed validation leaves the
                    // filled rows reordered and renumbered.
                    return false;
                }

                // ユニットデータの設定
                SetUnitData(); // 編集フラグはこのメソッド内で解除される
            }
            catch (Exception ex)
            {
                // Any exception is logged and rethrown as a plain Exception whose message is the
                // original's ToString, so callers cannot catch it by its original type.
                Log.Write("[Data Validated Err : Guard Station Infomaiton]", Log.eLogType.Err, string.Empty);
                throw new Exception(ex.ToString());
            }   

            return true;
        }

        /// <summary>
        /// No.部分のセルのヘッダー描画時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gtGridGuardStationInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Column 0 is the No column. This runs for its header cell and for every data cell,
            // painting a vertical gradient from a lighter shade down to
            // SystemColors.GradientInactiveCaption.
            if (e.ColumnIndex == 0)
            {
                DataGridView hv = (DataGridView)sender;

                // 背景を描画し、左右の境界線・区切り線を消去する
                Color startColor = GetBrightnessChangeColor(SystemColors.GradientInactiveCaption, 40);
                Color endColor = SystemColors.GradientInactiveCaption;
                using (LinearGradientBrush brush = new LinearGradientBrush(e.CellBounds, startColor, endColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }

                // The border part is left out of the default painting and the right and bottom
                // borders are set explicitly, so the remaining parts are drawn over the gradient.
                // Setting Handled keeps the grid from painting the cell a second time.
                DataGridViewPaintParts paintPart = e.PaintParts & ~DataGridViewPaintParts.Border;
                // A one-pixel divider separates the No column from the building ID column.
                hv.Columns[0].DividerWidth = 1;
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Outset;
                e.Paint(e.ClipBounds, paintPart);

                e.Handled = true;
            }
        }

        /// <summary>
        /// 列番横の色具合を調整する
        /// </summary>
        /// <param name="baseColor"></param>
        /// <param name="bright"></param>
        /// <returns></returns>
        private Color GetBrightnessChangeColor(Color baseColor, int bright)
        {
            // Adds the same amount to R, G and B and clamps each to 0 to 255, so a component of
            // 230 plus 40 gives 270, clamped to 255. The three-value FromArgb overload gives full
            // alpha.
            return Color.FromArgb(GetSafeColor(baseColor.R + bright),
                                  GetSafeColor(baseColor.G + bright),
                                  GetSafeColor(baseColor.B + bright));
        }

        private int GetSafeColor(int iColor)
        {
            if (iColor > 255)
            {
                iColor = 255;
            }
            else if (iColor < 0)
            {
                iColor = 0;
            }

            return iColor;
        }

        #region グリッドソート

        /// <summary>
        /// 画面更新ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpData_Click(object sender, EventArgs e)
        {
            //入力チェック（データは更新される）
            if (!DataValidated())
            {
                // If validation fails, the grid is not reloaded, so the user's input and the error
                // colors stay on screen.
                return;
            }

            // After a successful save the grid is reloaded from the unit data and recolored, and
            // SetBackColor sets the check cell states again for the loaded IDs.
            RefreshDispData();   // 表示のみを行う

            // 表示背景色設定
            SetBackColor();
        }

        /// <summary>
        /// グリッドに入力されているデータをソートする
        /// </summary>
        private void GridDataSort()
        {
            // IsRefresh keeps CellValueChanged quiet while rows are moved and renumbered.
            IsRefresh = true;

            //ソートする前に空行以外のリストを作製
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in gtGridGuardStationInfo.Rows)
            {
                // Only rows with some text are sorted; rows with only flags or nothing end up
                // below them, in their old relative order.
                if (!CheckEmptyRow(row))
                {
                    list.Add(row);
                }
            }

            //並び替えはそのまま棟ID順に並べる
            list.Sort(new GuradInfoGridComparer());

            // 表示された内容をソートする
            SetSortedData(list.ToArray());

            IsRefresh = false;
        }
        #endregion

        #region ソート内容設定

        /// <summary>
        /// 渡された並び順に今画面に表示されている選択中のを更新します
        /// </summary>
        /// <param name="rows"></param>
        private void SetSortedData(DataGridViewRow[] rows)
        {
            // 空行もデータ作成
            int row = 0;
            foreach (DataGridViewRow r in rows)
            {
                // Each sorted row is taken out and put back at the next index from the top, so
                // after n rows the first n positions hold them in sorted order and the empty rows
                // follow. Example: with filled rows at 4 and 1 and row 4 sorting first, row 4
                // moves to 0, then the old row 1, now at index 2, moves to 1.
                gtGridGuardStationInfo.Rows.Remove(r);
                gtGridGuardStationInfo.Rows.Insert(row, r);

                row++;
            }

            //表示行数最大に戻す
            gtGridGuardStationInfo.RowCount = 128;

            // フォーカス解放
            for (int i = 0; i < gtGridGuardStationInfo.RowCount; i++)
            {
                // Row numbers moved along with their rows, so No is rewritten from 1 to 128 in the
                // new order.
                gtGridGuardStationInfo[COL_NO, i].Value = i + 1;
            }
            gtGridGuardStationInfo.CurrentCell = null;
        }
        #endregion

        #region クラス・関数

        /// <summary>
        /// グリッドソート
        /// </summary>
        private class GuradInfoGridComparer : IComparer<DataGridViewRow>
        {
            /// <summary>
            /// Compares grid rows by up to three column keys in turn: numerically for the building
            /// and guard ID columns, and by length and then text for any other key. m_Key3 stays
            /// null with the first two constructors, so the third stage is skipped.
            /// </summary>
            string m_Key1 = null;
            string m_Key2 = null;
            string m_Key3 = null;

            /// <summary>
            /// ソート
            /// </summary>
            public GuradInfoGridComparer()
            {
                //棟ID-管親IDでソート
                m_Key1 = COL_BUILD_ID;
                m_Key2 = COL_GUARD_ID;
            }

            /// <summary>
            /// ソートキーを指定してソート
            /// </summary>
            /// <param name="key1"></param>
            /// <param name="key2"></param>
            public GuradInfoGridComparer(string key1, string key2)
            {
                m_Key1 = key1;
                m_Key2 = key2;
            }

            /// <summary>
            /// ソートキーを指定してソート
            /// </summary>
            /// <param name="key1"></param>
            /// <param name="key2"></param>
            /// <param name="key3"></param>
            public GuradInfoGridComparer(string key1, string key2, string key3)
            {
                m_Key1 = key1;
                m_Key2 = key2;
                m_Key3 = key3;
            }

            /// <summary>
            /// Compare
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(DataGridViewRow x, DataGridViewRow y)
            {
                int ret = 0;

                // Example with the default keys: building 2 guard 3 sorts after building 2 guard 1
                // and before building 10 guard 1, because IDs compare as integers, not as text.
                string s1 = ComparePaseString(x.Cells[m_Key1].Value);
                string s2 = ComparePaseString(y.Cells[m_Key1].Value);

                ret = CompareValue(m_Key1, s1, s2);
                if (ret == 0)
                {
                    //Key1ソートキー（棟ID）が同じ場合 Key2(管親ID)でソート
                    s1 = ComparePaseString(x.Cells[m_Key2].Value);
                    s2 = ComparePaseString(y.Cells[m_Key2].Value);
                    ret = CompareValue(m_Key2, s1, s2);
                }

                if (ret == 0 && !string.IsNullOrEmpty(m_Key3))
                {
                    //Key1,Key2ソートキー（棟ID、管親IDが同じの場合）
                    s1 = ComparePaseString(x.Cells[m_Key3].Value);
                    s2 = ComparePaseString(y.Cells[m_Key3].Value);
                    ret = CompareValue(m_Key3, s1, s2);
                }

                return ret;
            }

            /// <summary>
            /// ソートの時、null,数値、文字列でソートする
            /// </summary>
            /// <param name="val"></param>
            /// <returns></returns>
            private string ComparePaseString(object val)
            {
                // Null and values whose text is empty both give string.Empty.
                if (val == null || ((string)val.ToString()).Equals(string.Empty))
                {
                    return string.Empty;
                }
                else
                {
                    return val.ToString();
                }
            }
            /// <summary>
            /// 比較をする前に整数値に変換する
            /// </summary>
            /// <param name="val"></param>
            /// <returns></returns>
            private int ComparePaseInt(string val)
            {
                // Text that int.TryParse cannot read, including an empty string, counts as 0, so
                // empty IDs sort before 1.
                int num;
                if (!int.TryParse(val, out num))
                {
                    num = 0;
                }

                return num;
            }

            /// <summary>
            /// ソート
            /// </summary>
            /// <param name="sortKey"></param>
            /// <param name="s1"></param>
            /// <param name="s2"></param>
            /// <returns></returns>
            private int CompareValue(string sortKey, string s1, string s2)
            {                
                int ret = 0;

                // Only the building ID and guard ID keys compare as numbers.
                if (sortKey.CompareTo(COL_BUILD_ID) == 0
                    || sortKey.CompareTo(COL_GUARD_ID) == 0)
                {
                    int i1 = ComparePaseInt(s1);
                    ret = i1.CompareTo(ComparePaseInt(s2));
                }
                else
                {
                    // Other keys put shorter strings first and then use string.CompareTo, so "9"
                    // comes before "10" and "AB" before "ABC".
                    ret = s1.Length.CompareTo(s2.Length);
                    if (ret == 0)
                    {
                        ret = s1.CompareTo(s2);
                    }
                }

                return ret;
            }
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUpData = new System.Windows.Forms.Button();
            this.lblText = new System.Windows.Forms.Label();
            this.lblBack = new System.Windows.Forms.Label();
            this.lblNameWarning = new System.Windows.Forms.Label();
            this.lblNoWarning = new System.Windows.Forms.Label();
            this.gtGtidHeader = new GTSystemSettingTool.GUIControls.GTGtidHeader();
            this.gtGridGuardStationInfo = new GTSystemSettingTool.GUIControls.GTGrid();
            this.lblGuardIdWarning = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gtGridGuardStationInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUpData
            // 
            this.btnUpData.AutoSize = true;
            this.btnUpData.Location = new System.Drawing.Point(13, 438);
            this.btnUpData.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.btnUpData.Name = "btnUpData";
            this.btnUpData.Size = new System.Drawing.Size(188, 25);
            this.btnUpData.TabIndex = 5;
            this.btnUpData.Text = "画面を更新する";
            this.btnUpData.UseVisualStyleBackColor = true;
            this.btnUpData.Click += new System.EventHandler(this.btnUpData_Click);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(69, 20);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(46, 15);
            this.lblText.TabIndex = 4;
            this.lblText.Text = ":自棟ID";
            // 
            // lblBack
            // 
            this.lblBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.lblBack.Location = new System.Drawing.Point(15, 20);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(50, 15);
            this.lblBack.TabIndex = 4;
            // 
            // lblNameWarning
            // 
            this.lblNameWarning.Location = new System.Drawing.Point(0, 506);
            this.lblNameWarning.Name = "lblNameWarning";
            this.lblNameWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblNameWarning.Size = new System.Drawing.Size(646, 34);
            this.lblNameWarning.TabIndex = 3;
            this.lblNameWarning.Text = "管親名称：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@、#、&のみ有効） A-Z Capitals only";
            this.lblNameWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNoWarning
            // 
            this.lblNoWarning.Location = new System.Drawing.Point(0, 468);
            this.lblNoWarning.Name = "lblNoWarning";
            this.lblNoWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblNoWarning.Size = new System.Drawing.Size(646, 34);
            this.lblNoWarning.TabIndex = 2;
            this.lblNoWarning.Text = "管親番号：1-6桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、Å、Æ、Ø ） A-Z Capitals only";
            this.lblNoWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gtGtidHeader
            // 
            this.gtGtidHeader.Location = new System.Drawing.Point(15, 48);
            this.gtGtidHeader.Margin = new System.Windows.Forms.Padding(0);
            this.gtGtidHeader.Name = "gtGtidHeader";
            this.gtGtidHeader.Size = new System.Drawing.Size(610, 24);
            this.gtGtidHeader.TabIndex = 1;
            // 
            // gtGridGuardStationInfo
            // 
            this.gtGridGuardStationInfo.AllowUserToAddRows = false;
            this.gtGridGuardStationInfo.AllowUserToDeleteRows = false;
            this.gtGridGuardStationInfo.AllowUserToResizeColumns = false;
            this.gtGridGuardStationInfo.AllowUserToResizeRows = false;
            this.gtGridGuardStationInfo.AutoWidth = true;
            this.gtGridGuardStationInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gtGridGuardStationInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.gtGridGuardStationInfo.GridType = GTSystemSettingTool.GUIControls.GTGrid.eGridType.Default;
            this.gtGridGuardStationInfo.IsConfirmPasting = false;
            this.gtGridGuardStationInfo.IsPasting = false;
            this.gtGridGuardStationInfo.Location = new System.Drawing.Point(15, 48);
            this.gtGridGuardStationInfo.Name = "gtGridGuardStationInfo";
            this.gtGridGuardStationInfo.RowHeadersVisible = false;
            this.gtGridGuardStationInfo.RowTemplate.Height = 21;
            this.gtGridGuardStationInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gtGridGuardStationInfo.Size = new System.Drawing.Size(610, 383);
            this.gtGridGuardStationInfo.TabIndex = 0;
            this.gtGridGuardStationInfo.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gtGridGuardStationInfo_CellPainting);
            this.gtGridGuardStationInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gtGridGuardStationInfo_CellValueChanged);
            this.gtGridGuardStationInfo.CurrentCellDirtyStateChanged += new System.EventHandler(this.gtGridGuardStationInfo_CurrentCellDirtyStateChanged);
            // 
            // lblGuardIdWarning
            // 
            this.lblGuardIdWarning.Location = new System.Drawing.Point(0, 544);
            this.lblGuardIdWarning.Name = "lblGuardIdWarning";
            this.lblGuardIdWarning.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblGuardIdWarning.Size = new System.Drawing.Size(646, 34);
            this.lblGuardIdWarning.TabIndex = 3;
            this.lblGuardIdWarning.Text = "MCXを接続する場合は、ID1の管親を接続できません。";
            this.lblGuardIdWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T12_GuardStationInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(640, 570);
            this.Controls.Add(this.btnUpData);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblBack);
            this.Controls.Add(this.lblGuardIdWarning);
            this.Controls.Add(this.lblNameWarning);
            this.Controls.Add(this.lblNoWarning);
            this.Controls.Add(this.gtGtidHeader);
            this.Controls.Add(this.gtGridGuardStationInfo);
            this.Name = "T12_GuardStationInfo";
            this.Size = new System.Drawing.Size(649, 581);
            this.VisibleChanged += new System.EventHandler(this.T12_GuardStationInfo_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gtGridGuardStationInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was created; the base
            // class releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       /// <summary>
        /// リサイズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void T12_GuardStationInfo_Resize(object sender, EventArgs e)
        {
            int gtHeaderWidth;
            int gridNameWidth;
            // The base name width and header width follow the same MCX and non-MCX layout as the
            // VisibleChanged handler.
            if (!string.IsNullOrEmpty(this.UnitKey) && this.UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                gridNameWidth = COL_WIDTH_NAME;
                gtHeaderWidth = 576;
            }
            else
            {
                gridNameWidth = COL_WIDTH_NAME_WIDE;
                gtHeaderWidth = 551; 
            }

            // Width beyond PanelIniWidth goes to the name column, capped at 200 pixels. Example:
            // on an MCX unit, a page 251 pixels wider than PanelIniWidth gets plus 200, a header
            // of 776 and a grid of 30 + 776 + 20 = 826 pixels.
            if (this.Width > PanelIniWidth)
            {
                // 表示幅の差分を求める
                int plus = (this.Width - PanelIniWidth) > 200 ? 200 : (this.Width - PanelIniWidth);

                // 広さを変更する（WIDTH_NAMEだけ広めにしていく）
                this.gtGtidHeader.Width = gtHeaderWidth + plus;
                this.gtGridGuardStationInfo.Width = (COL_WIDTH_NO + this.gtGtidHeader.Width + 20);
                this.gtGtidHeader.Headers[COL_GUARD_NAME].Width = gridNameWidth + plus;
                this.gtGridGuardStationInfo.Columns[COL_GUARD_NAME].Width = gridNameWidth + plus;
            }
            else
            {
                // 初期値に広さを戻す
                this.gtGtidHeader.Width = gtHeaderWidth;
                // The grid width is always the No column width plus the header width plus 20
                // pixels.
                this.gtGridGuardStationInfo.Width = (COL_WIDTH_NO + this.gtGtidHeader.Width + 20);
                this.gtGtidHeader.Headers[COL_GUARD_NAME].Width = gridNameWidth;
                this.gtGridGuardStationInfo.Columns[COL_GUARD_NAME].Width = gridNameWidth;
            }
        }
        /// <summary>
        /// チェックボックスの編集ステータスを設定する
        /// </summary>
        /// <param name="row"></param>
        private void SetCheckBoxCellState(int row)
        {
            // 棟IDもしくは管親IDで、入力ができるかを判断する
            int bID =
                GetIntValue(gtGridGuardStationInfo[COL_BUILD_ID, row].Value);
            // Empty IDs count as 0 through GetIntValue.
            int gID =
                GetIntValue(gtGridGuardStationInfo[COL_GUARD_ID, row].Value);

            // Check cells are editable only when the building ID is above MAXMUN_ID_RESIDENTAL
            // (24) and the guard ID is above 1. Example: building 25 with guard 2 gives editable
            // LightBlue cells, while building 24 with guard 3, or building 30 with guard 1, gives
            // read-only cells in the Control color.
            bool isReadOnly = (bID <= MAXMUN_ID_RESIDENTAL);
            if (isReadOnly || gID <= 1)
            {
                // Read-only cells also use Control as their selection color, so selecting them
                // does not highlight them.
                gtGridGuardStationInfo[COL_CALL, row].ReadOnly = true;
                gtGridGuardStationInfo[COL_CALL, row].Style.BackColor =
                    Color.FromKnownColor(KnownColor.Control);
                gtGridGuardStationInfo[COL_CALL, row].Style.SelectionBackColor =
                    Color.FromKnownColor(KnownColor.Control);

                gtGridGuardStationInfo[COL_FORWARD, row].ReadOnly =true;
                gtGridGuardStationInfo[COL_FORWARD, row].Style.BackColor =
                    Color.FromKnownColor(KnownColor.Control);
                gtGridGuardStationInfo[COL_FORWARD, row].Style.SelectionBackColor =
                    Color.FromKnownColor(KnownColor.Control);

                gtGridGuardStationInfo[COL_EMERGENCY, row].ReadOnly = true;
                gtGridGuardStationInfo[COL_EMERGENCY, row].Style.BackColor =
                    Color.FromKnownColor(KnownColor.Control);
                gtGridGuardStationInfo[COL_EMERGENCY, row].Style.SelectionBackColor =
                    Color.FromKnownColor(KnownColor.Control);
            }
            else
            {
                // Editable cells get LightBlue and the grid's default selection color.
                gtGridGuardStationInfo[COL_CALL, row].ReadOnly = false;
                gtGridGuardStationInfo[COL_CALL, row].Style.BackColor =
                    Color.FromKnownColor(KnownColor.LightBlue);
                gtGridGuardStationInfo[COL_CALL, row].Style.SelectionBackColor =
                    gtGridGuardStationInfo.DefaultCellStyle.SelectionBackColor;

                gtGridGuardStationInfo[COL_FORWARD, row].ReadOnly = false;
                gtGridGuardStationInfo[COL_FORWARD, row].Style.BackColor =
                    Color.FromKnownColor(KnownColor.LightBlue);
                gtGridGuardStationInfo[COL_FORWARD, row].Style.SelectionBackColor =
                    gtGridGuardStationInfo.DefaultCellStyle.SelectionBackColor;

                gtGridGuardStationInfo[COL_EMERGENCY, row].ReadOnly = false;
                gtGridGuardStationInfo[COL_EMERGENCY, row].Style.BackColor =
                    Color.FromKnownColor(KnownColor.LightBlue);
                gtGridGuardStationInfo[COL_EMERGENCY, row].Style.SelectionBackColor =
                    gtGridGuardStationInfo.DefaultCellStyle.SelectionBackColor;
            }

            return;
        }
        #endregion
    }
}
