/*
 * Edits the message shown in a unit's standard display mode and its scroll speed (0-9), and
 * previews them on an embedded scrolling display. When the tab becomes visible, it takes the
 * selected unit's key, loads the message and speed under the IsRefresh guard, and redraws the
 * preview for the model chosen by the two radio buttons. Text or speed edits stop any running
 * preview and mark the unit as being edited once. DataValidated checks the message with the unit's
 * CheckMessage rule before SetUnitData stores it. The preview button toggles playback, and an
 * empty message previews the fixed greeting for the unit's language mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GTSystemSettingTool.GUIControls;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    [ToolboxItem(false)]
    public partial class T06_Message : T00_TabWindowBase
    {
        /// <summary>
        /// Key of the unit being edited, taken from UnitDataGroup.GetSelectedUnitKey each time the
        /// tab is shown. Data methods use it to index GTI.UnitDataGroup.UnitDataDict.
        /// </summary>
        private string UnitKey { get; set; }
        private bool IsRefresh { get; set; }    //再描画中ならTrue

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public T06_Message()
        {
            InitializeComponent();
            this.SetLanguage();
        }

        #region 多言語化

        /// <summary>
        /// 表示言語を切り替える
        /// </summary>
        public override void SetLanguage()
        {
            this.lblTitle.Text = GTI.LangFile.GREETING_TITLE;
            this.lblRemain.Text = GTI.LangFile.GREETING_REMAIN;
            this.lblScrollSpeed.Text = GTI.LangFile.GREETING_SCROLL;
            this.btnPreview.Text = GTI.LangFile.GREETING_BTN_PREVIEW;
            this.lblWarning.Text = GTI.LangFile.GREETING_INI_WARNING;
        }
        #endregion

        #region データ表示制御

        /// <summary>
        /// 全ての表示データを更新する
        /// </summary>
        public override void RefreshDispData()
        {
            //出典が存在しない場合は処理終了
            if (string.IsNullOrEmpty(this.UnitKey)) return;

            // While this flag is true, the TextChanged raised by loading the stored message does
            // not mark the unit as edited.
            this.IsRefresh = true;  //再描画中を設定

            this.txtMessage.Text = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DispMessage;
            this.trbScrollSpeed.Value = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScrollSpeed;
            //Previewはリセットとする
            this.uctPreview.Message = "";

            this.IsRefresh = false;  //再描画前に戻す
        }

        /// <summary>
        /// 表示メッセージが変更されるとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Line breaks are stripped from the multiline box on every change, so a stored
                // message never contains new-line codes, even when pasted.
                txtMessage.Text = GTICommonFunc.RemoveNewLineCoeds(txtMessage.Text);

                // Remaining count is MaxByteLen minus the character count of the text. For
                // example, 40 characters against the limit of 160 shows "120".
                lblCount.Text = (txtMessage.MaxByteLen - this.txtMessage.Text.Length).ToString();

                // Any edit stops a running preview so it never keeps scrolling text that no longer
                // matches the box.
                this.uctPreview.Stop();

                if (!this.IsRefresh //更新中でない
                    && !string.IsNullOrEmpty(this.UnitKey))
                {
                    // Only the first user edit after a load changes the state and refreshes the
                    // main form's change mark. Later edits see Editting and skip it.
                    if (GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState != UnitData.eChangeState.Editting)
                    {
                        GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState = UnitData.eChangeState.Editting;
                        GTI.MainForm.SetChangeMark();
                    }
                }
            }
            catch (Exception ex)
            {
                W99_SystemError.Show(ex);
            }
        }

        /// <summary>
        /// スクロールスピードのツマミの位置が変わったとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void trbScrollSpeed_Scroll(object sender, EventArgs e)
        {
            // Moving the slider stops the preview; a restart picks up the new speed, because Start
            // reads trbScrollSpeed.Value.
            this.uctPreview.Stop();

            if (!this.IsRefresh  //更新中でない
                && !string.IsNullOrEmpty(this.UnitKey))
            {
                if (GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState != UnitData.eChangeState.Editting)
                {
                    GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState = UnitData.eChangeState.Editting;
                    GTI.MainForm.SetChangeMark();
                }
            }
        }

        /// <summary>
        /// プレビューボタンが押されたとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            #region 文言未入力はメッセージを取得
            // An empty box previews the fixed greeting for the unit's LangMode, which is what the
            // warning label says the device shows. The message is replaced even when the click
            // only stops playback.
            if (!string.IsNullOrEmpty(this.txtMessage.Text))
            {
                uctPreview.Message = this.txtMessage.Text;
            }
            else
            {
                uctPreview.Message = GTI.LangFile.GetGreetingMsg(GTI.UnitDataGroup.UnitDataDict[this.UnitKey].LangMode);
            }
            #endregion

            #region Play or Stop
            //プレビューが再生中ならストップするが、再生中じゃないならプレビュー再生
            if (uctPreview.IsPlay == true)
            {
                // The same button toggles playback. A stopped preview starts with the slider speed
                // and the radioNsb choice.
                uctPreview.Stop();
            }
            else
            {
                //プレビュー再生
                uctPreview.Start(this.trbScrollSpeed.Value, this.radioNsb.Checked);
            }
            #endregion
        }

        /// <summary>
        /// この子フォームが、検証しようとする直前に出現した
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void T06_Message_Validating(object sender, CancelEventArgs e)
        {
            // Stops the preview before the tab is validated, so it does not keep scrolling while
            // focus leaves.
            this.uctPreview.Stop();
        }
        #endregion

        #region データ設定

        /// <summary>
        /// AP内部のデータを更新する
        /// </summary>
        public override bool SetUnitData()
        {
            // Stores the text as it is; callers are expected to run CheckValues first, as
            // DataValidated does.
            GTI.UnitDataGroup.UnitDataDict[UnitKey].DispMessage = txtMessage.Text;
            GTI.UnitDataGroup.UnitDataDict[UnitKey].ScrollSpeed = trbScrollSpeed.Value;

            return true;
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// テキストボックスによる検証
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void txtMessage_Validating(object sender, CancelEventArgs e)
        {
            if (!GTI.UnitDataGroup.UnitDataDict[UnitKey].CheckMessage(txtMessage.Text))
            {
                W09_Error.Show(GTI.LangFile.GREETING_ERRORMSG);
                // Cancelling the Validating event keeps focus in the text box until the message
                // passes CheckMessage.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void T06_Message_Load(object sender, EventArgs e)
        {
            // When getDpi reports above 1.5, the box is made 200 pixels tall instead of the
            // designer's 95.
            if (GTSystemSettingTool.GUIControls.CommonFunc.getDpi(this) > 1.5)
            {
                this.txtMessage.Height = 200;
            }
        }

        /// <summary>
        /// このコントロールの表示状態が変わったとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void T06_Message_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                string nextUnit = UnitDataGroup.GetSelectedUnitKey();
                if (string.IsNullOrEmpty(UnitKey) || !UnitKey.Equals(nextUnit))
                {
                    UnitKey = nextUnit;
                }

                this.RefreshDispData();
                // The preview is redrawn for the model selected now, because the radio choice is
                // not reset by RefreshDispData.
                this.uctPreview.Refresh(this.radioNsb.Checked);
            lblTitle.Focus();
            }
        }

        /// <summary>
        /// 入力内容の妥当性をチェックする
        /// </summary>
        /// <returns>
        /// 妥当性のあるとき: True\n
        /// 妥当性の無いとき: False
        /// </returns>
        public override bool CheckValues()
        {
            // Applies the unit's own CheckMessage rule, shows the error dialog on failure and
            // returns false without storing anything.
            if (!GTI.UnitDataGroup.UnitDataDict[UnitKey].CheckMessage(txtMessage.Text))
            {
                W09_Error.Show(GTI.LangFile.GREETING_ERRORMSG);
                return false;
            }

            return true;
        }

        /// <summary>
        /// フォームが検証したときに発生した
        /// </summary>
        /// <returns>エラーあり:False、エラーなし:True</returns>
        public override bool DataValidated()
        {
            try
            {
                // A failed check returns false before SetUnitData, so an invalid message never
                // reaches the unit data.
                if (!this.CheckValues())
                {
                    return false;
                }

                SetUnitData();  //内部データに反映する
            }
            catch (Exception ex)
            {
                Log.Write("[Data Validated Err : Message Setting]", Log.eLogType.Err, string.Empty);
                // Logs the failure and rethrows with the original exception's text as the new
                // message.
                throw new Exception(ex.ToString());
            }

            return true;
        }
        #endregion

        #region キーイベント
        private void txtMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl combined with Tab is marked handled inside the message box.
            if ((e.Modifiers & Keys.Control) == Keys.Control && (e.KeyData & Keys.Tab) == Keys.Tab)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region プレビューボタン
        private void radBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler runs for both radio buttons: the one being cleared and the one being
            // set. Each call stops playback and redraws the preview for the current radioNsb
            // state.
            if (uctPreview.IsPlay == true)
            {
                uctPreview.Stop();
            }
            this.uctPreview.Refresh(this.radioNsb.Checked);
        }
        #endregion
    }
}
