/*
 * Lets the user pick a unit's display language with a group of radio buttons and writes the choice
 * back into the shared unit data. When the page becomes visible it takes the currently selected
 * unit key, and RefreshDispData checks the button that matches that unit's stored language while
 * IsRefresh is set. Clicking a different button marks the unit as being edited, if it is not
 * already, and asks the main form to update its change mark. SetUnitData, called from
 * DataValidated, later copies the checked button back into the unit's LangMode. UnitKey, IsRefresh
 * and SelectedItem are the state these steps share.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    [ToolboxItem(false)]
    public partial class T01_Language : T00_TabWindowBase
    {
        //--------------------
        // コンストラクタ
        //--------------------
        public T01_Language()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the captions from the language file replace the
            // captions set by the designer.
            SetLanguage();
        }

        #region "プロパティ"

        /// <summary>選択されている機器のkey</summary>
        private string UnitKey { get; set; }

        /// <summary>
        /// 画面リフレッシュ中の時、真
        /// </summary>
        private bool IsRefresh { get; set; }

        /// <summary>
        /// 選択されたRadioボタンのName
        /// </summary>
        private string SelectedItem { get; set; }
        #endregion

        
        //--------------------
        // 画面部品設定処理
        //--------------------
        #region SetLanguage()
        /// <summary>
        /// 言語ファイルから、言語を設定する 
        /// </summary>
        public override void SetLanguage()
        {
            // Only the visible Text of each control changes here; the Value strings assigned in
            // the designer are left as they are.
            lblTitle.Text = GTI.LangFile.DISPLANG_TITLE;
            radEnglish.Text = GTI.LangFile.DISPLANG_ENGLISH;
            radFrench.Text = GTI.LangFile.DISPLANG_FRENCH;
            radGerman.Text = GTI.LangFile.DISPLANG_GERMAN;
            radSpanish.Text = GTI.LangFile.DISPLANG_SPANISH;
            radDutch.Text = GTI.LangFile.DISPLANG_DUTCH;
            radItalian.Text = GTI.LangFile.DISPLANG_ITALIAN;
            radNorwegian.Text = GTI.LangFile.DISPLANG_NORWEGIAN;
            radFinnish.Text = GTI.LangFile.DISPLANG_FINNISH;
            radTurkish.Text = GTI.LangFile.DISPLANG_TURKISH;
        }
        #endregion
        #region RefreshDispData()
        /// <summary>
        /// データ集合を持つオブジェクトから、画面を再表示する
        /// </summary>
        public override void RefreshDispData()
        {
            //何も選択していなかったら、抜ける
            if (string.IsNullOrEmpty(UnitKey)) return;

            // Stays true until the end of this method, so radLang_Clicked ignores any click raised
            // while the buttons are being set from stored data.
            IsRefresh = true;

            //表示言語設定
            Lang lang = GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode;
            // Any language without its own case falls back to English, which matches the else
            // branch in SetUnitData.
            switch (lang)
            {
                case Lang.English:
                    radEnglish.Checked = true;
                    break;
                case Lang.French:
                    radFrench.Checked = true;
                    break;
                case Lang.Dutch:
                    radDutch.Checked = true;
                    break;
                case Lang.Spanish:
                    radSpanish.Checked = true;
                    break;
                case Lang.German:
                    radGerman.Checked = true;
                    break;
                case Lang.Norwegian:
                    radNorwegian.Checked = true;
                    break;
                case Lang.Italian:
                    radItalian.Checked = true;
                    break;
                case Lang.Turkish:
                    radTurkish.Checked = true;
                    break;
                case Lang.Finnish:
                    radFinnish.Checked = true;
                    break;
                default:
                    radEnglish.Checked = true;
                    break;
            }

            // Records the name of the checked radio button as SelectedItem. radLang_Clicked
            // compares a clicked button's name against it, so clicking the current choice again
            // does not mark the unit as changed.
            foreach (Control c in this.Controls)
            {
                if (c is RadioButton)
                {
                    if (((RadioButton)c).Checked == true)
                    {
                        SelectedItem = c.Name;
                        break;
                    }
                }
            }
            IsRefresh = false;

        }
        #endregion
        #region SetUnitData()
        /// <summary>
        /// データ集合を持つオブジェクトに、値を設定する
        /// </summary>
        public override bool SetUnitData()
        {
            // The buttons are tested in a fixed order and the first checked one wins. If none is
            // checked, English is stored. UnitKey must already hold a key from the visible-changed
            // handler, because it is used directly as the dictionary key.
            if (radEnglish.Checked == true)
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.English;
            }
            else if (radFrench.Checked == true)
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.French;
            }
            else if (radGerman.Checked == true)
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.German;
            }
            else if (radSpanish.Checked == true)
            {   
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.Spanish;
            }
            else if (radDutch.Checked == true)
            {	 
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.Dutch;
            }
            else if (radItalian.Checked == true)
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.Italian;
            }
            else if (radNorwegian.Checked == true)
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.Norwegian;
            }
            else if (radFinnish.Checked == true)
            {	
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.Finnish;
            }
            else if (radTurkish.Checked == true)
            {	
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.Turkish;
            }
            else
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].LangMode = Lang.English;
            }

            // Always reports success; any failure shows up only as an exception from the
            // dictionary access.
            return true;
        }
        #endregion
        #region CheckValues()
        /// <summary>
        /// 妥当性チェック 
        /// </summary>
        public override bool CheckValues()
        {
            // Always passes, because every reachable radio state maps to a language in
            // SetUnitData.
            return true;
        }
        #endregion

        //--------------------
        // コントロールイベント
        //--------------------
        #region T01_Language_Validating
        /// <summary>
        /// 表示言語入力タブ　フォーカス移動時、ユニットデータ格納
        /// </summary>
        private void T01_Language_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetUnitData();
        }
        #endregion

        #region radLang_Clicked()
        /// <summary>
        /// ラジオボタンクリック時の状態変更を行う
        /// </summary>
        private void radLang_Clicked(object sender, EventArgs e)
        {
            //①初期化中
            //②何も選択していない
            //③既にセットされていた場合
            //
            //は状態を変更しない
            if (IsRefresh ||
                ( string.IsNullOrEmpty(UnitKey)) ||
                ((RadioButton)sender).Name.Equals(SelectedItem))
            {
                return;
            }

            //変更状態に変更
            if (GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState != UnitData.eChangeState.Editting)
            {
                // This branch runs only on the first edit. If the unit is already in Editting
                // state, nothing here runs, and SelectedItem keeps its earlier value.
                GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState = UnitData.eChangeState.Editting;
                // Called after the state change so the main form's change mark reflects the unit's
                // new Editting state.
                GTI.MainForm.SetChangeMark();
                SelectedItem = ((RadioButton)sender).Name;
            }
        }
        #endregion

        #region T01_Language_VisibleChanged()
        /// <summary>
        /// 表示再開時、最新のユニット情報に更新
        /// </summary>
        private void T01_Language_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                //以前に出力したユニットデータと現在のユニットデータが一致した場合
                //画面を更新しない
                //（表示位置を強制的に変更しない対策）
                string selUnitKey = UnitDataGroup.GetSelectedUnitKey();

                // Both branches end with UnitKey equal to selUnitKey. For example, a stored key
                // "A" with "B" now selected becomes "B", and an empty key becomes "B" as well.
                if (!string.IsNullOrEmpty(UnitKey))
                {
                    if (!UnitKey.Equals(selUnitKey))
                    {
                        UnitKey = selUnitKey;
                    }
                }
                else
                {
                    UnitKey = selUnitKey;
                }

                // Runs on every show, even when the unit key has not changed, so the radio buttons
                // always reflect the stored LangMode.
                RefreshDispData();

                //ダミーのLabelにFocusを強制移行する為、画面表示変換時もRefreshしない
                lblTitle.Focus();
            }
        }        
        #endregion

        #region DataValidated()
        /// <summary>
        /// 入力データを保存する
        /// </summary>
        /// <returns></returns>
        public override bool DataValidated()
        {
            try
            {
                // Copies the checked radio button into the unit's LangMode.
                SetUnitData();
            }
            catch (System.Exception ex)
            {
                // Logs which tab failed before rethrowing, so the error can be traced to this
                // page.
                Log.Write("[Data Validated Err : Unit Language Setting]", Log.eLogType.Err, string.Empty);
                // Callers receive a plain Exception whose message is the full text of the original
                // exception, including its stack trace.
                throw new System.Exception(ex.ToString());
            }
            // Reached only when SetUnitData completed without throwing.
            return true;
        }
        #endregion




    }
}
