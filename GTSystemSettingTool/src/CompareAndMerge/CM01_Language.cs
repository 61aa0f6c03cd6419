/*
 * Lets the user compare and merge the display-language setting of two targets, held in a single
 * grid data row, and write the result back to CM.Target1 and CM.Target2. Each time the control
 * becomes visible it rebuilds the grid, loads both LangMode values and colours them by whether
 * they match. A user edit or copy marks the edited target as being edited and arms the undo
 * button, and the fix button commits both cells. IsDataLoad is raised around every programmatic
 * load so that gridLang_CellChanged ignores those changes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.CompareAndMerge
{
    [ToolboxItem(false)]
    public partial class CM01_Language : CM00_SettingWindowBase
    {
        private string CombListItems
        {
            get;
            set;
        }

        /// <summary>
        /// True while the grid holds edits not yet committed by SetUnitData; CheckFixed and the
        /// undo click both depend on it.
        /// </summary>
        private bool IsUndo
        {
            get;
            set;
        }

        /// <summary>
        /// Shared width for column 1 (item label) and the two target columns 2 and 5.
        /// </summary>
        private const int COL_WIDHT = 146;
        /// <summary>
        /// Two fixed header rows (set in the designer) plus one item row.
        /// </summary>
        private const int ROW_DEFAULT_COUNT = 3;
        /// <summary>
        /// Index of the only data row, directly below the two fixed rows.
        /// </summary>
        private const int ROW_ITEM_1 = 2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CM01_Language()
        {
            // Keeps gridLang_CellChanged from reacting to cell changes raised while the designer
            // code builds the grid.
            IsDataLoad = true;
            InitializeComponent();
            IsDataLoad = false;
        }

        /// <summary>
        /// 言語切換え
        /// </summary>
        public override void SetLanguage()
        {
            this.btnFix.Text = GTI.LangFile.BTN_FIX;
        }

        /// <summary>
        /// FlexGrid初期化
        /// </summary>
        protected override void InitializeGrid()
        {
            // InitializeGrid runs on every VisibleChanged, so the row count is reset each time
            // rather than grown.
            this.gridLang.Rows.Count = ROW_DEFAULT_COUNT;

            this.gridLang.AddStyles();
            this.gridLang.SetCommonStyle();

            this.gridLang.SetHeaders(GTCMBaseGrid.eHeaderType.KeySingle_Col1);

            this.gridLang.Cols[1].Width = COL_WIDHT;
            this.gridLang.Cols[2].Width = COL_WIDHT;
            this.gridLang.Cols[5].Width = COL_WIDHT;

            this.gridLang[2, 1] = GTI.LangFile.TAB_LANG;

            // The DataMap shows each stored Lang value as its localized name and offers the list
            // as a drop-down when the cell is edited.
            this.SetCombListDataMap();

            this.gridLang[2, 0] = GTI.LangFile.BTN_UNDO;

            this.gridLang[ROW_ITEM_1, 3] = COPY_LEFT;
            this.gridLang[ROW_ITEM_1, 4] = COPY_RIGHT;

            this.gridLang.SetRowHeight();

            // Clears the current row so that no cell starts out selected.
            this.gridLang.Row = -1;

            IsUndo = false;
            // Nothing has been edited yet, so the undo button starts in its inactive style.
            this.gridLang.SetUndoButtonStyle(false, ROW_ITEM_1, GTCMBaseGrid.COL_CONST_UNDO);

            // 全行数（行デフォルト数+アイテム数）×40(1行分の高さ)+横スクロールバー分
            this.gridLang.Height = (this.gridLang.Rows.Count * 40) - 20;
        }

        /// <summary>
        /// FlexGridのデータをDataInterfaceに格納
        /// </summary>
        public override bool SetUnitData()
        {
            // With no pending edits nothing is written; the method returns true on both paths.
            if (CheckFixed() == true)
            {
                return true;
            }

            // The DataMap keeps the Lang key as the cell value, so the cell can be cast straight
            // back to Lang.
            CM.Target1.CompareData.LangMode = (Lang)this.gridLang.GetData(ROW_ITEM_1, GTCMBaseGrid.COL1_TARGET1);
            CM.Target2.CompareData.LangMode = (Lang)this.gridLang.GetData(ROW_ITEM_1, GTCMBaseGrid.COL1_TARGET2);

            // Once committed, the edits can no longer be undone.
            IsUndo = false;
            this.gridLang.SetUndoButtonStyle(false, ROW_ITEM_1, GTCMBaseGrid.COL_CONST_UNDO);

            return true;
        }

        /// <summary>
        /// DataInterfaceからデータを読み込んで表示
        /// </summary>
        public override void RefreshDispData()
        {
            // Callers raise IsDataLoad first, so these writes do not count as user edits;
            // CheckDiff then recolours the pair.
            this.gridLang.SetData(ROW_ITEM_1, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.LangMode);
            this.gridLang.SetData(ROW_ITEM_1, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.LangMode);

            CheckDiff();
        }

        /// <summary>
        /// 設定変更が完了しているか判定
        /// </summary>
        /// <returns>判定結果[true:完了][false:未完了]</returns>
        public override bool CheckFixed()
        {
            // Pending edits mean the settings are not fixed.
            if (IsUndo == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// データの妥当性をチェックする
        /// </summary>
        public override bool DataValidated()
        {
            // Only clears the current row and never rejects, so btnFix_Click always goes on to
            // SetUnitData.
            this.gridLang.Row = -1;
            return true;
        }

        /// <summary>
        /// ユーザコントロールのVisibleプロパティが変更された時のイベントハンドラ
        /// </summary>        
        private void CM01_Language_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // The steps run in order: texts, then the grid, then the button placed 20px below
                // the grid's new height, then the data. The flag spans all of them.
                IsDataLoad = true;
                // 言語切換え
                this.SetLanguage();
                // 初期化
                this.InitializeGrid();

                // OKボタン設定
                this.btnFix.Top = this.gridLang.Top + this.gridLang.Height + 20;

                // DataInterfaceからデータ読み込み
                this.RefreshDispData();

                IsDataLoad = false;
            }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            // データの妥当性をチェック
            if (DataValidated() == false)
            {
                return;
            }

            // DataInterfaceに値格納
            SetUnitData();
        }

        /// <summary>
        /// FlexGridクリックイベントハンドラ
        /// </summary>
        private void gridLang_Click(object sender, EventArgs e)
        {
            // Taken from the pointer position at click time, so clicks on the header rows (row
            // below 2) do nothing.
            int col = this.gridLang.MouseCol;
            int row = this.gridLang.MouseRow;

            // 設定取消ボタンクリック時
            if (col == GTCMBaseGrid.COL_CONST_UNDO && row >= ROW_ITEM_1)
            {
                // 変更状態未確定の場合のみ機能
                if (IsUndo == true)
                {
                    // Without the flag, the SetData calls below would raise CellChanged, which
                    // would re-arm undo and mark both targets as being edited again.
                    IsDataLoad = true;

                    // 一旦画面表示値をDataInterface値で上書き
                    this.gridLang.SetData(row, GTCMBaseGrid.COL1_TARGET1, CM.Target1.CompareData.LangMode);
                    // Both targets are restored, even if only one was changed.
                    this.gridLang.SetData(row, GTCMBaseGrid.COL1_TARGET2, CM.Target2.CompareData.LangMode);

                    // 色を変えたり編集不可セルを更新する必要から、これもロードフラグONにして言語セレクタを切り替えることに頼らずに直で呼び込む
                    CheckDiff();

                    IsUndo = false;
                    this.gridLang.SetUndoButtonStyle(false, row, col);

                    IsDataLoad = false;

                }
            }

            // 左←コピーボタン(常時有効)クリック時
            if (col == GTCMBaseGrid.COL1_COPY_LEFT && row >= ROW_ITEM_1)
            {
                // This is not a data load, so the assignment goes through gridLang_CellChanged and
                // marks Target1 as being edited.
                this.gridLang[row, GTCMBaseGrid.COL1_TARGET1] = this.gridLang[row, GTCMBaseGrid.COL1_TARGET2];
            }

            // 右→コピーボタン(常時有効)クリック時
            if (col == GTCMBaseGrid.COL1_COPY_RIGHT && row >= ROW_ITEM_1)
            {
                // Mirrors the left copy: Target2 takes Target1's value and is marked as being
                // edited.
                this.gridLang[row, GTCMBaseGrid.COL1_TARGET2] = this.gridLang[row, GTCMBaseGrid.COL1_TARGET1];
            }
        }

        /// <summary>
        /// FlexGridセル変更時のイベントハンドラ
        /// </summary>
        private void gridLang_CellChanged(object sender, RowColEventArgs e)
        {
            // Ignores changes made by code during loading or undo.
            if (IsDataLoad == true)
            {
                return;
            }
            CheckDiff();

            // Undo is armed by any user change, even one that sets the stored value again.
            IsUndo = true;

            this.gridLang.SetUndoButtonStyle(true, e.Row, GTCMBaseGrid.COL_CONST_UNDO);

            // Only the two target cells of the data row change a target's state. For example,
            // editing column COL1_TARGET2 sets Target2 to Editting and calls SetTarget2ChangeMark.
            if (e.Col == GTCMBaseGrid.COL1_TARGET1 && e.Row >= ROW_ITEM_1)
            {
                CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget1ChangeMark();
            }
            else if (e.Col == GTCMBaseGrid.COL1_TARGET2 && e.Row >= ROW_ITEM_1)
            {
                CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;
                CM.MainFrm.SetTarget2ChangeMark();
            }
        }

        /// <summary>
        /// 比較して変更済みか(色の変更)
        /// </summary>
        private void CheckDiff()
        {
            CellRange rngLeft = this.gridLang.GetCellRange(ROW_ITEM_1, GTCMBaseGrid.COL1_TARGET1);
            CellRange rngRight = this.gridLang.GetCellRange(ROW_ITEM_1, GTCMBaseGrid.COL1_TARGET2);
            // Both cells always get the same style. English on both sides gives STYLE_SAME;
            // English against French gives STYLE_DIFF.
            if (this.gridLang[ROW_ITEM_1, GTCMBaseGrid.COL1_TARGET1].Equals(this.gridLang[ROW_ITEM_1, GTCMBaseGrid.COL1_TARGET2]))
            {
                rngLeft.Style = this.gridLang.Styles[STYLE_SAME];
                rngRight.Style = this.gridLang.Styles[STYLE_SAME];
            }
            else
            {
                rngLeft.Style = this.gridLang.Styles[STYLE_DIFF];
                rngRight.Style = this.gridLang.Styles[STYLE_DIFF];
            }
        }

        /// <summary>
        /// 対象コンボボックスのデータマップを設定
        /// </summary>
        public void SetCombListDataMap()
        {
            // Keys are Lang values and entries are localized names; the drop-down follows
            // insertion order.
            ListDictionary listDic = new ListDictionary();

            listDic.Add(Lang.English, GTI.LangFile.DISPLANG_ENGLISH);
            listDic.Add(Lang.French, GTI.LangFile.DISPLANG_FRENCH);
            listDic.Add(Lang.Dutch, GTI.LangFile.DISPLANG_DUTCH);
            listDic.Add(Lang.Spanish, GTI.LangFile.DISPLANG_SPANISH);
            listDic.Add(Lang.German, GTI.LangFile.DISPLANG_GERMAN);
            listDic.Add(Lang.Norwegian, GTI.LangFile.DISPLANG_NORWEGIAN);
            listDic.Add(Lang.Italian, GTI.LangFile.DISPLANG_ITALIAN);
            listDic.Add(Lang.Turkish, GTI.LangFile.DISPLANG_TURKISH);
            listDic.Add(Lang.Finnish, GTI.LangFile.DISPLANG_FINNISH);

            this.gridLang.Rows[ROW_ITEM_1].DataMap = listDic;

        }

        /// <summary>
        /// 対象テキストボックス取得
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current scroll position keeps the scrollable control from jumping to a
            // child control when it gains focus.
            return this.AutoScrollPosition;
        }
    }
}
