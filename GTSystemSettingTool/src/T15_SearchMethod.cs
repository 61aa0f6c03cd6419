/*
 * Lets the user pick one of four search methods for the currently selected unit and stores the
 * choice as a code from 0 to 3. Each time the tab becomes visible, the handler takes the selected
 * unit key into UnitKey, rebuilds the radio button captions with SetLanguage, then checks the
 * matching button in RefreshDispData. RadioButton_Clicked marks the unit as being edited when the
 * user picks a different button. SetUnitData, called through DataValidated, writes the checked
 * button's code back into the unit data, and IsRefresh and SelectedItem are shared between the
 * refresh and the click handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// 呼出先検索方式設定画面
    /// </summary>
    [ToolboxItem(false)]
    public partial class T15_SearchMethod : T00_TabWindowBase
    {
        /// <summary>部署Key</summary>
        private string UnitKey { get; set; }
        /// <summary>初期化中か</summary>
        private bool IsRefresh { get; set; }
        /// <summary>選択中オブジェクト</summary>
        private string SelectedItem { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public T15_SearchMethod()
        {
            InitializeComponent();

            // 言語設定
            SetLanguage();
        }

        #region //言語設定

        /// <summary>
        /// 言語ファイル読み込み
        /// </summary>
        public override void SetLanguage()
        {
            // Captions are reset from the language file on every call, which keeps the suffixes
            // appended below from piling up when the tab is shown again.
            this.lblTitle.Text = GTI.LangFile.CALL_SEARCH_METHOD_TITLE;
            this.lblWarning.Text = GTI.LangFile.CALL_SEARCH_METHOD_WARNING;

            this.radioDirect.Text = GTI.LangFile.RADIO_CALL_SEARCH_METHOD_DIRECT;
            this.radioNameNumSearch.Text = GTI.LangFile.RADIO_CALL_SEARCH_METHOD_NAME_NO;
            this.radioBuildingList.Text = GTI.LangFile.RADIO_CALL_SEARCH_METHOD_BUILDINGLIST;
            this.radioBuildNumber.Text = GTI.LangFile.RADIO_CALL_SEARCH_METHOD_BUILDING_NO;

            // Before the tab has first been shown, UnitKey is empty, so only the plain captions
            // are set.
            if (!string.IsNullOrEmpty(UnitKey))
            {
                if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
                {   // 通常用途の場合
                    // The unit type is found by checking whether the key contains the language
                    // file's MKB or DMB label text. In this branch the MKB test wins if both
                    // match, and radioNameNumSearch never gets a suffix.
                    if (UnitKey.Contains(GTI.LangFile.LBL_MKB))
                    {   // MKBの場合は全て使用不可表示にする
                        this.radioBuildingList.Text += string.Format(" ({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
                        this.radioDirect.Text += string.Format(" ({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
                        this.radioBuildNumber.Text += string.Format(" ({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
                    }
                    else if (UnitKey.Contains(GTI.LangFile.LBL_DMB))
                    {   // DMBの場合
                        this.radioDirect.Text += string.Format(" ({0})", GTI.LangFile.LBL_DMB_ONLY);
                        this.radioBuildingList.Text += string.Format(" ({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
                        this.radioBuildNumber.Text += string.Format(" ({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
                    }
                }
                else
                {   // マルチプル用途の場合
                    // These two checks are separate ifs, so a key matching both labels gets both
                    // sets of suffixes appended. A parent MCX ID of 24 or less takes the
                    // restricted path here and below, while 25 or more takes the DMB-only
                    // captions.
                    if (UnitKey.Contains(GTI.LangFile.LBL_MKB) && GTI.MainForm.GetParentMcxID() <= 24)
                    {   // MKBの場合でMC24以外
                        this.radioDirect.Text += string.Format(" ({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
                        this.radioBuildNumber.Text += string.Format(" ({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
                    }
                    if (UnitKey.Contains(GTI.LangFile.LBL_DMB))
                    {   // DMBの場合
                        if (GTI.MainForm.GetParentMcxID() <= 24)
                        {   // MC24以外
                            this.radioDirect.Text += string.Format(" ({0})", GTI.LangFile.LBL_DMB_ONLY);
                            this.radioBuildingList.Text += string.Format(" ({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
                            this.radioBuildNumber.Text += string.Format(" ({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE);
                        }
                        else
                        {   // MC24のみ
                            this.radioDirect.Text += string.Format(" ({0})", GTI.LangFile.LBL_DMB_ONLY);
                            this.radioBuildingList.Text += string.Format(" ({0})", GTI.LangFile.LBL_DMB_ONLY);
                            this.radioBuildNumber.Text += string.Format(" ({0})", GTI.LangFile.LBL_DMB_ONLY);
                        }
                    }
                }
            }
        }

        #endregion

        #region //表示更新

        /// <summary>
        /// 表示更新
        /// </summary>
        public override void RefreshDispData()
        {
            // 部署存在チェック
            if (string.IsNullOrEmpty(this.UnitKey))
            {
                return;
            }

            // IsRefresh stays true while the buttons are set from stored data, so
            // RadioButton_Clicked, which tests it, does not treat this as a user edit.
            IsRefresh = true;

            // 検索方式に応じた選択状態設定
            int method = GTI.UnitDataGroup.UnitDataDict[UnitKey].DMB_DB_SearchMethod;
            // Codes 0 to 3 map to direct, name/number search, building list and building number,
            // the same mapping SetUnitData writes back. Any other stored value, such as 7, shows
            // as direct.
            switch (method)
            {
                case 0:
                    this.radioDirect.Checked = true;
                    break;
                case 1:
                    this.radioNameNumSearch.Checked = true;
                    break;
                case 2:
                    this.radioBuildingList.Checked = true;
                    break;
                case 3:
                    this.radioBuildNumber.Checked = true;
                    break;
                default:
                    this.radioDirect.Checked = true;
                    break;
            }

            // 選択中アイテム記憶
            foreach (Control c in this.Controls)
            {
                if (c is RadioButton && ((RadioButton)c).Checked)
                {
                    SelectedItem = c.Name;
                    break;
                }
            }

            IsRefresh = false;
        }

        #endregion

        #region //テーブル設定

        /// <summary>
        /// Unitデータ変更処理
        /// </summary>
        /// <returns></returns>
        public override bool SetUnitData()
        {
            // The same code goes into both DMB_DB_SearchMethod and MKB_SearchMethod. If no button
            // is checked, nothing is written, yet the method still returns true.
            if (this.radioDirect.Checked)
            {
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_SearchMethod = 0;
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_SearchMethod = 0;
            }
            else if (this.radioNameNumSearch.Checked)
            {
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_SearchMethod = 1;
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_SearchMethod = 1;
            }
            else if (this.radioBuildingList.Checked)
            {
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_SearchMethod = 2;
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_SearchMethod = 2;
            }
            else if (this.radioBuildNumber.Checked)
            {
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_SearchMethod = 3;
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_SearchMethod = 3;
            }

            return true;
        }

        #endregion

        #region //データ処理

        /// <summary>
        /// データ正当性チェック
        /// </summary>
        /// <returns></returns>
        public override bool CheckValues()
        {
            // No validation is done here, so the tab always passes.
            return true;
        }

        #endregion

        #region //イベント

        /// <summary>
        /// RadioButtonクリック処理
        /// </summary>
        private void RadioButton_Clicked(object sender, EventArgs e)
        {
            // All four conditions must hold: not refreshing, a unit is selected, the clicked
            // button differs from SelectedItem, and the unit is not already marked Editting. So
            // SetChangeMark runs only on the first change, and later clicks do not update
            // SelectedItem while the unit stays in that state.
            if (!this.IsRefresh && !string.IsNullOrEmpty(UnitKey) && !((RadioButton)sender).Name.Equals(SelectedItem)
                && GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState != UnitData.eChangeState.Editting)
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState = UnitData.eChangeState.Editting;
                GTI.MainForm.SetChangeMark();
                SelectedItem = ((RadioButton)sender).Name;
            }
        }

        /// <summary>
        /// タブアクティブ処理
        /// </summary>
        private void T15_CallingMethod_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the tab is hidden, but only the shown case does any
            // work.
            if (this.Visible)
            {
                string tKey = UnitDataGroup.GetSelectedUnitKey();
                if (string.IsNullOrEmpty(UnitKey) || !UnitKey.Equals(tKey))
                {
                    UnitKey = tKey;
                }

                // 言語更新
                SetLanguage();

                // 表示更新
                RefreshDispData();
                this.ActiveControl = lblTitle;
                this.lblTitle.Focus();
            }
        }
        #endregion

        /// <summary>
        /// データ正当性チェック
        /// </summary>
        public override bool DataValidated()
        {
            try
            {
                // Unitデータ更新
                SetUnitData();
            }
            catch (Exception e)
            {
                // The failure is logged and rethrown as a plain Exception whose message is the
                // original's ToString, so its text and stack trace survive but its type does not.
                Log.Write("[Data Validated Err : Unit Language Setting]", Common.Log.eLogType.Err, string.Empty);
                throw new Exception(e.ToString());
            }

            return true;
        }
    }
}
