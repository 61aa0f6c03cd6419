/*
 * Keeps a unit's three timer settings (operation 15-99, program 30-99 and call 30-99, all in
 * seconds) on one settings tab. When the tab becomes visible, the selected unit's key is read and
 * RefreshDispData copies the unit's stored timers into the spin boxes under the IsRefresh guard.
 * Any later user change flips the unit to the editing state once. DataValidated later writes the
 * spin box values back through SetUnitData. The mouse wheel is blocked on the spin boxes. Only the
 * contractor authority may change the operation and program timers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GTSystemSettingTool.GUIControls;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    [ToolboxItem(false)]
    public partial class T05_Timer : T00_TabWindowBase
    {
        #region プロパティ定義
        /// <summary>
        /// Key into GTI.UnitDataGroup.UnitDataDict for the unit shown on this tab. It is empty
        /// until the tab is first made visible, and every data method indexes the dictionary with
        /// it.
        /// </summary>
        private string UnitKey { get; set; }
        /// <summary>
        /// Raised only while RefreshDispData loads stored values, so the ValueChanged events caused
        /// by that loading are not taken as user edits.
        /// </summary>
        private bool IsRefresh { get; set; }    //再描画中ならTrue
        #endregion

        #region コンストラクタ
        public T05_Timer()
        {
            InitializeComponent();
            this.SetLanguage();

            // Walks only the direct children, so any NumericUpDown placed inside a nested
            // container would keep its normal wheel behaviour.
            foreach (Control c in this.Controls)
            {
                if (c is NumericUpDown)
                {
                    ((NumericUpDown)c).MouseWheel += new MouseEventHandler(Control_MouseWheel);
                }
            }
        }
        #endregion
        #region メソッド

        #region 多言語化

        /// <summary>
        /// 表示言語を切り替える
        /// </summary>
        public override void SetLanguage()
        {
            this.lblTitle.Text = GTI.LangFile.TIMER_TITLE;
            this.lblOpeTimer.Text = GTI.LangFile.TIMER_OPETITLE;
            this.lblPrgTimer.Text = GTI.LangFile.TIMER_PRGTITLE;
            this.lblCallTimer.Text = GTI.LangFile.TIMER_CALLTITLE;
            this.lblOpeTimerUnit.Text = GTI.LangFile.TIMER_SEC;
            this.lblPrgTimerUnit.Text = GTI.LangFile.TIMER_SEC;
            this.lblCallTimerUnit.Text = GTI.LangFile.TIMER_SEC;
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

            this.IsRefresh = true;  //再描画中を設定

            // Value is set from the stored data for each box; with Digits 0 these are whole
            // seconds, such as the designer defaults 15, 60 and 45.
            this.numUDOpeTimer.Value = GTI.UnitDataGroup.UnitDataDict[UnitKey].OpeTimer;
            this.numUDSetTimer.Value = GTI.UnitDataGroup.UnitDataDict[UnitKey].PrgTimer;
            this.numUDCallTimer.Value = GTI.UnitDataGroup.UnitDataDict[UnitKey].CallTimer;
            // Default follows the loaded value, so the boxes (which have EmptySetDefault on) fall
            // back to the stored setting rather than the designer's constant.
            this.numUDOpeTimer.Default = GTI.UnitDataGroup.UnitDataDict[UnitKey].OpeTimer;
            this.numUDSetTimer.Default = GTI.UnitDataGroup.UnitDataDict[UnitKey].PrgTimer;
            this.numUDCallTimer.Default = GTI.UnitDataGroup.UnitDataDict[UnitKey].CallTimer;

            this.IsRefresh = false;  //再描画前に戻す
        }

        /// <summary>
        /// 数値UPDOWN、テキストボックスたちの値が変わったとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void Timer_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsRefresh //更新中でない
                && !string.IsNullOrEmpty(this.UnitKey)
                && !this.IsRefresh)
            {
                // The check makes only the first edit after a load mark the unit and call
                // SetChangeMark; later edits find the state already Editting and do nothing.
                if (GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState != UnitData.eChangeState.Editting)
                {
                    GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState = UnitData.eChangeState.Editting;
                    GTI.MainForm.SetChangeMark();
                }
            }
        }
        #endregion

        #region データ設定

        /// <summary>
        /// AP内部のデータを更新する
        /// </summary>
        public override bool SetUnitData()
        {
            // The decimal values are cast to int, which loses nothing because Digits is 0. Default
            // is then moved to the committed values, as RefreshDispData does on load.
            GTI.UnitDataGroup.UnitDataDict[UnitKey].OpeTimer = (int)numUDOpeTimer.Value;
            GTI.UnitDataGroup.UnitDataDict[UnitKey].PrgTimer = (int)numUDSetTimer.Value;
            GTI.UnitDataGroup.UnitDataDict[UnitKey].CallTimer = (int)numUDCallTimer.Value;
            numUDOpeTimer.Default = (int)numUDOpeTimer.Value;
            numUDSetTimer.Default = (int)numUDSetTimer.Value;
            numUDCallTimer.Default = (int)numUDCallTimer.Value;

            return true;
        }
        #endregion

        #region フォームイベント

        /// <summary>
        /// このコントロールの表示状態が変わったとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void T05_Timer_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                string nextUnit = UnitDataGroup.GetSelectedUnitKey();
                if (string.IsNullOrEmpty(UnitKey) || !UnitKey.Equals(nextUnit))
                {
                    UnitKey = nextUnit;
                }

                this.RefreshDispData();

                // Any authority other than CONTRACTOR locks the operation and program timers. The
                // call timer is not touched here and keeps whatever Enabled state it already has.
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
                {
                    this.numUDOpeTimer.Enabled = false;
                    this.numUDSetTimer.Enabled = false;
                }
                else
                {
                    this.numUDOpeTimer.Enabled = true;
                    this.numUDSetTimer.Enabled = true;
                }

            lblTitle.Focus();
            }
        }

        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs me = e as HandledMouseEventArgs;
            // Marking the wheel event handled stops it from stepping the value. Moving the active
            // control to a label then takes focus off the spin box.
            me.Handled = true;
            this.ActiveControl = lblCallTimer;
        }
        #endregion

        #region 入力チェック

        /// <summary>
        /// フォームが検証したときに発生した
        /// </summary>
        /// <returns>エラーあり:False、エラーなし:True</returns>
        public override bool DataValidated()
        {
            try
            {
                SetUnitData();  //内部データに反映する
            }
            catch (Exception ex)
            {
                Log.Write("[Data Validated Err : Timer Setting]", Log.eLogType.Err, string.Empty);
                // The failure is logged and then rethrown with the original exception's full text
                // as the message. The stack trace therefore survives only as text.
                throw new Exception(ex.ToString());
            }

            return true;
        }
        #endregion
        #endregion
    }
}
