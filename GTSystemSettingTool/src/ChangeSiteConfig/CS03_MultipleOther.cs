/*
 * Shows and edits the settings of one MCX at a time: the combo box lists only the MCXs marked in
 * use, two radio buttons hold the extension controller flag, and two grids hold a boolean use flag
 * per unit in column 1. VisibleChanged reloads everything from GTI.SiteConfig while IsRefresh is
 * true, so the change handlers return early while the code itself sets values. Switching MCX first
 * checks and saves the values still on screen, keyed by the previous combo index SaveMcxId, and
 * only then loads the newly chosen MCX. SetMkbGrid and SetDmbGrid lock and clear the higher rows
 * whenever radioBcxbOn is unchecked, and FixedSiteConfg forces those flags to false when it writes
 * the values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using static GTSystemSettingTool.GTI;

namespace GTSystemSettingTool.ChangeSiteConfig
{
    /// <summary>
    /// 拡張制御機の情報を設定するユーザコントロール。
    /// </summary>
    [ToolboxItem(false)]
    public partial class CS03_MultipleOther : CS00_ChangeSiteConfigBase
    {
        /// <summary>
        /// While true, the combo, radio and cell handlers return at once, so values set by code are
        /// not taken as user edits and do not re-enter the handlers.
        /// </summary>
        private bool IsRefresh { get; set; }            // グリッドの再設定が不要か
        /// <summary>
        /// Holds a position in cmbMcx.Items, not an MCX Id; CheckValue and FixedSiteConfg read the
        /// item at this index, so they act on the MCX whose data the grids still show.
        /// </summary>
        private int SaveMcxId { get; set; }             // 更新前MCX ID
        /// <summary>
        /// Called after CheckValue succeeds when the user picks another MCX; a false result puts
        /// the selection back.
        /// </summary>
        private SaveConfig Save { get; set; }           // 設置場所 更新設定DB保存

        /// <summary>
        /// クラスのインスタンスを生成する。
        /// </summary>
        public CS03_MultipleOther()
        {
            // Designerの初期化
            InitializeComponent();

            // グリッド行の高さ初期設定
            gridMkb.Rows[0].Height = ROW_HEGITH_HEADER;
            // Row 0 is the header row. This constructor leaves Save unset and adds no grid styles.
            gridDmbDb.Rows[0].Height = ROW_HEGITH_HEADER;
        }

        /// <summary>
        /// クラスのインスタンスを生成する。
        /// </summary>
        /// <param name="method">設置場所変更DB更新処理</param>
        public CS03_MultipleOther(SaveConfig method)
        {
            // Designerの初期化
            InitializeComponent();

            // 設置場所 更新設定DB保存 設定
            Save = method;

            // グリッド行の高さ初期設定
            gridMkb.Rows[0].Height = ROW_HEGITH_HEADER;
            gridDmbDb.Rows[0].Height = ROW_HEGITH_HEADER;

            // グリッドスタイルを適用
            AddGridStyle(gridMkb);
            // Only this constructor applies the grid styles.
            AddGridStyle(gridDmbDb);
        }

        /// <summary>
        /// 言語を設定する。
        /// </summary>
        protected override void SetLanguage()
        {
            // 画面上の文言を言語ファイルから再設定
            lblTitle.Text = LangFile.FILE_TERMINAL_ADD_DEL_OPE;
            lblMcx.Text = LangFile.LBL_MCX;
            groupBcxb.Text = LangFile.NEW_SITE_BCX;
            radioBcxbOn.Text = LangFile.NEW_SITE_BCX_ON_CMB;
            radioBcxbOff.Text = LangFile.NEW_SITE_BCX_OFF_CMB;
            lblMkb.Text = LangFile.FILE_TERMINAL_ADD_DEL_MK;

            gridMkb.SetData(0, 0, LangFile.FILE_TERMINAL_ADD_DEL_NAME, false);
            gridMkb.SetData(0, 1, LangFile.FILE_TERMINAL_ADD_DEL_IPA_ON_OFF, false);

            // 表示行数
            var mkbRowRange = gridMkb.Rows.Count;

            // With the designer's four rows, rows 1 to 3 get LBL_MKB followed by 2, 3 and 4.
            for (var i = 1; i < mkbRowRange; i++)
            {
                var postfix = i + 1;      // 名称は2番から始まっているため+1
                gridMkb.SetData(i, 0, LangFile.LBL_MKB + postfix);
            }

            // DB-Unit側で使用
            lblDmbDb.Text = LangFile.FILE_TERMINAL_ADD_DEL_DM;

            gridDmbDb.SetData(0, 0, LangFile.FILE_TERMINAL_ADD_DEL_NAME, false);
            gridDmbDb.SetData(0, 1, LangFile.FILE_TERMINAL_ADD_DEL_IPA_ON_OFF, false);
            // Reads cmbMcx.SelectedItem, so it needs Initialize to have filled the combo and
            // selected an item first.
            SetDmbColumsName();
        }

        /// <summary>
        /// 各コントロールを初期化する。
        /// </summary>
        protected override void Initialize()
        {
            // MCXリストを表示
            SetCmbMcxList();
            // Matches the SelectedIndex of 0 that SetCmbMcxList has just set.
            SaveMcxId = 0;
        }

        /// <summary>
        /// 画面に値を表示する。
        /// </summary>
        protected override void RefreshDispData()
        {
            // The cast needs a selected item; the Id is the MCX number held by CmbMcxList.
            if (GTI.SiteConfig.GetBcxbUse(((CmbMcxList)cmbMcx.SelectedItem).Id) == false) // BCX未使用のとき
            {
                radioBcxbOff.Checked = true;    // 使用なしラジオボタンを選択状態にする
            }
            else
            {
                radioBcxbOn.Checked = true;     // 使用ありラジオボタンを選択状態にする
            }

            var mkbSite = GTI.SiteConfig.GetMkbUseList(((CmbMcxList)cmbMcx.SelectedItem).Id);

            int i, j;
            // Grid row i gets array element i-1, and the loop stops at whichever runs out first.
            // Rows past the end of the array keep the values they already had.
            for (i = 1, j = 0; i < gridMkb.Rows.Count && j < mkbSite.Length; i++, j++)
            {
                gridMkb.SetData(i, 1, mkbSite[j]);
            }

            var dmbSite = GTI.SiteConfig.GetDmbUseList(((CmbMcxList)cmbMcx.SelectedItem).Id);
            int k, l;
            for (k = 1, l = 0; k < gridDmbDb.Rows.Count && l < dmbSite.Length; k++, l++)
            {
                gridDmbDb.SetData(k, 1, dmbSite[l]);
            }
        }

        // <summary>
        /// MCXリストを表示する。
        /// </summary>
        private void SetCmbMcxList()
        {
            var mcxSite = GTI.SiteConfig.GetMcxUseList();
            cmbMcx.Items.Clear();
            // The array position becomes the Id, so combo positions and Ids can differ: for in-use
            // flags of true, false, true, the items hold Ids 0 and 2 at positions 0 and 1.
            for (var i = 0; i < mcxSite.Length; i++)
            {
                if (mcxSite[i])
                {
                    cmbMcx.Items.Add(new CmbMcxList(i));
                }
            }
            // This fires cmbMcx_SelectedIndexChanged. If no MCX is in use, the list is empty and
            // setting index 0 throws ArgumentOutOfRangeException.
            cmbMcx.SelectedIndex = 0;
        }

        /// <summary>
        /// DMBデータベースの名称を表示する。
        /// </summary>
        private void SetDmbColumsName()
        {
            var mcxName = GTI.SiteConfig.GetDmbName(((CmbMcxList) cmbMcx.SelectedItem).Id);

            // 表示行数
            var dmbRowRange = gridDmbDb.Rows.Count;

            // Rows 1 to 15 of the designer's 16 rows get the selected MCX's name followed by 2 to
            // 16.
            for (var i = 1; i < dmbRowRange; i++)
            {
                var postfix = i + 1; // 名称は2番から始まっているため+1
                gridDmbDb.SetData(i, 0, mcxName + postfix);
            }
        }

        // <summary>
        /// 使用ありラジオボタンが選択された場合、それ以外は未使用とする。
        /// </summary>
        private void SetUsableUnitBcxb()
        {
            // Runs after values are loaded or edited, so locked rows end up false even if the
            // stored value was true.
            SetMkbGrid();
            SetDmbGrid();
        }

        // <summary>
        /// gridMkbの設定を行う。
        /// </summary>
        private void SetMkbGrid()
        {
            // それ以外の場合、それ以外のみ未使用なしに固定し、他はBCXB使用/ 未使用にかかわらず操作可能とする
            if (!radioBcxbOn.Checked)
            {
                // With the designer's four rows this covers rows 2 and 3; row 1 is never changed
                // here and stays editable.
                for (var i = 2; i < gridMkb.Rows.Count; i++)
                {
                    gridMkb.Rows[i].AllowEditing = false;
                    gridMkb.Rows[i].Style = gridMkb.Styles[GRID_STYLE_INVALID];
                    gridMkb.SetData(i, 1, false);
                }
            }
            else
            {
                for (var i = 2; i < gridMkb.Rows.Count; i++)
                {
                    gridMkb.Rows[i].AllowEditing = true;
                    gridMkb.Rows[i].Style = gridMkb.Styles[GRID_STYLE_VALID];
                }
            }
        }

        // <summary>
        /// gridDmbxbの設定を行う。
        /// </summary>
        private void SetDmbGrid()
        {
            if (!radioBcxbOn.Checked)
            {
                // Covers rows 5 to 15; rows 1 to 4 are never changed here.
                for (var i = 5; i < gridDmbDb.Rows.Count; i++)
                {
                    gridDmbDb.Rows[i].AllowEditing = false;
                    gridDmbDb.Rows[i].Style = gridDmbDb.Styles[GRID_STYLE_INVALID];
                    gridDmbDb.SetData(i, 1, false);
                }
            }
            else
            {
                for (var i = 5; i < gridDmbDb.Rows.Count; i++)
                {
                    gridDmbDb.Rows[i].AllowEditing = true;
                    gridDmbDb.Rows[i].Style = gridDmbDb.Styles[GRID_STYLE_VALID];
                }
            }
        }

        /// <summary>
        /// ユーザコントロール表示時のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void CS03_MultipleOther_VisibleChanged(object sender, EventArgs e)
        {
            // コントロールが使用可能状態になった場合
            if (Visible)
            {
                // 設置場所変更編集フラグをOFF状態にする
                FrmMain_ChangeSiteConfig.SetIsConfigEdited(false);

                // タブ切替時の再設定不要フラグをONにする
                IsRefresh = true;

                // 各コントロールを初期化する
                Initialize();

                // 言語を設定する
                SetLanguage();

                // 画面に値を表示する
                RefreshDispData();

                // Runs after RefreshDispData, so the locks and forced false values apply to the
                // values just loaded.
                SetUsableUnitBcxb();

                // セルの選択解除
                gridMkb.Row = -1;
                // A row of -1 leaves both grids with no current row.
                gridDmbDb.Row = -1;

                // タブ切替時の再設定不要フラグをクリアする
                IsRefresh = false;
            }
        }

        /// <summary>
        /// MCXコンボボックスのインデックス変更イベント。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void cmbMcx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also stops re-entry when the selection is put back below, because setting
            // SelectedIndex raises this event again.
            if (IsRefresh)      // 再設定が不要の場合
            {
                return;
            }
            // The && short-circuits, so Save runs only when CheckValue passes.
            IsRefresh = true;

            // 入力チェックに成功しないもしくは保存に失敗した場合
            if (!CheckValue() || !Save())
            {
                // Goes back to the MCX whose data is still on screen; the event this raises
                // returns early because IsRefresh is still true.
                cmbMcx.SelectedIndex = SaveMcxId;
                IsRefresh = false;
                return;
            }
            // Recorded only after a successful save; from here on the grids are reloaded for the
            // new MCX.
            SaveMcxId = cmbMcx.SelectedIndex;

            // 画面に値を表示する
            RefreshDispData();
            // Reapplies the row locks for the newly loaded BCX state.
            SetUsableUnitBcxb();

            // DMBコラム名を設定
            SetDmbColumsName();

            // From here on, user changes count as edits again.
            IsRefresh = false;
        }

        /// <summary>
        /// ラジオボタンのチェック状態変更イベント。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (IsRefresh)      // 再設定が不要の場合
            {
                return;
            }

            // 設置場所変更編集フラグをON状態にする
            FrmMain_ChangeSiteConfig.SetIsConfigEdited(true);
            // The row locks depend only on radioBcxbOn.Checked, so this runs the same way
            // whichever button raised the event.
            SetUsableUnitBcxb();
        }

        /// <summary>
        /// セルの値変更イベント。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void grid_CellChanged(object sender, RowColEventArgs e)
        {
            if (IsRefresh)      // 再設定が不要の場合
            {
                return;
            }

            // 設置場所変更編集フラグをON状態にする
            FrmMain_ChangeSiteConfig.SetIsConfigEdited(true);

            // Reapplies the locks, which also resets any locked row's value to false.
            SetUsableUnitBcxb();
        }

        /// <summary>
        /// キー押下状態変更イベント。
        /// グリッドの各セル上でDeleteキーの押下状態が変更された場合、「0」を表示させる。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // キー押下状態変更イベント
            gridControl_KeyDown(sender, e);
        }

        /// <summary>
        /// gridMkbクリックイベント。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void gridMkb_Click(object sender, EventArgs e)
        {
            // Clicking one grid clears the current row of the other, so only one grid shows a
            // selected row.
            gridDmbDb.Row = -1;
        }

        /// <summary>
        /// gridDmbDbクリックイベント。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void gridDmbDb_Click(object sender, EventArgs e)
        {
            gridMkb.Row = -1;
        }

        /// <summary>
        /// 設置場所情報DBを更新する。
        /// </summary>
        /// <returns>DB更新の可否(成功=TRUE/失敗=FALSE)</returns>
        public override bool FixedSiteConfg()
        {
            //------------------------------------------
            // 拡張制御機の使用状態
            //------------------------------------------
            var bcxbUse = radioBcxbOn.Checked;

            //------------------------------------------
            // 管制室子機の使用状態リスト
            //------------------------------------------
            var mkbUseList = new List<bool>();
            // List index i-1 holds grid row i, and an empty cell counts as false. The cast expects
            // column 1 to hold a bool.
            for (var i = 1; i < gridMkb.Rows.Count; i++)
            {
                if (gridMkb.GetData(i, 1) == null)
                {
                    mkbUseList.Add(false);
                }
                else
                {
                    mkbUseList.Add((bool)gridMkb.GetData(i, 1));
                }
            }

            //------------------------------------------
            // 集合玄関機(DMB-DB)の使用状態リスト
            //------------------------------------------
            var dmbUseList = new List<bool>();
            for (var i = 1; i < gridDmbDb.Rows.Count; i++)
            {
                if (gridDmbDb.GetData(i, 1) == null)
                {
                    dmbUseList.Add(false);
                }
                else
                {
                    dmbUseList.Add((bool)gridDmbDb.GetData(i, 1));
                }
            }

            //------------------------------------------
            // 拡張制御機未使用の場合、
            // 拡張制御子機使用状態リストを強制的に未使用にする
            //------------------------------------------
            if (!bcxbUse)
            {
                // 管制室子機の使用状態リストを未使用にする
                mkbUseList[1] = false;
                // Indices 1 and 2 are grid rows 2 and 3, the rows SetMkbGrid locks. The list needs
                // at least three entries, which means gridMkb needs at least four rows.
                mkbUseList[2] = false;

                // 集合玄関子機の使用状態リストを未使用にする
                for (var i = 5; i < dmbUseList.Count; i++)
                {
                    // Index i is grid row i+1, so this clears rows 6 to 15.
                    dmbUseList[i] = false;
                }
            }

            //------------------------------------------
            // 設置サイト情報を設定する
            //------------------------------------------
            GTI.SiteConfig.SetSiteConfig(
                ((CmbMcxList) cmbMcx.Items[SaveMcxId]).Id, // MCX番号
                bcxbUse,
                mkbUseList.ToArray(),                         // 管制室子機使用状態
                dmbUseList.ToArray()                          // 集合玄関機使用状態
            );

            // Returns true on every path.
            return true;
        }

        /// <summary>
        /// 入力値チェック。
        /// </summary>
        /// <returns>チェック正常終了の場合【true】/異常終了【false】を返却</returns>
        public override bool CheckValue()
        {
            // Stays false unless some early return or a checked cell sets it.
            var flag = false;

            // MCXの24以上でのみ無効な値を入力可能となるため、
            // 24以上でない場合は、有効な値である。
            if (((CmbMcxList)cmbMcx.Items[SaveMcxId]).Id < 24)
            {
                // The Id counts from 0, so MCXs shown as 1 to 24 pass at once without looking at
                // the grids.
                flag = true;
                return flag;
            }

			// 管理室子機配置数チェック
			for (var i = 1; i < gridMkb.Rows.Count; i++)
			{
				// Any checked cell in either grid is enough; null cells count as unchecked.
				if (gridMkb.GetData(i, 1) != null && (bool)gridMkb.GetData(i, 1))
				{
					flag = true;
				}
			}

			// 集合玄関機配置数チェック
			if (!flag)
			{
				// Looked at only when no guard station row is checked.
				for (var i = 1; i < gridDmbDb.Rows.Count; i++)
				{
					if (gridDmbDb.GetData(i, 1) != null && (bool)gridDmbDb.GetData(i, 1))
					{
						flag = true;
					}
				}
			}
			
            //----------------------------------------
            // 警備室子機及び集合玄関機においてどちらにもチェックがなかった場合、
            // エラーメッセージを表示する
            //----------------------------------------
            if (!flag)
            {
                // Example: for Id 24, shown as MCX 25, with every cell false or empty, the error
                // is shown and false is returned, which keeps the combo on the old MCX.
                W09_Error.Show(LangFile.ERR_TERMINAL_NUMBER);
            }
            return flag;
        }

        /// <summary>
        /// MCXコンボボックスの項目。
        /// </summary>
        private class CmbMcxList
        {
            /// <summary>
            /// An MCX number counted from 0: the position in the in-use list from GetMcxUseList.
            /// </summary>
            public int Id;

            public CmbMcxList(int id)
            {
                Id = id;
            }

            public override string ToString()
            {
                // Shown in the combo counted from 1, so Id 0 displays as LBL_MCX followed by 1.
                return LangFile.LBL_MCX + (Id + 1);
            }
        }

        /// <summary>
        /// 設置場所変更DB更新処理。
        /// </summary>
        /// <returns>保存の可否</returns>
        public delegate bool SaveConfig();
    }
}
