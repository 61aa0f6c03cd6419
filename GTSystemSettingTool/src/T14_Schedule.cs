using System;
using System.ComponentModel;
using System.Windows.Forms;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool
{
    /// <summary>
    /// 管親への転送時間設定.
    /// </summary>
#if DEBUG
    [ToolboxItem(true)]
#else
    [ToolboxItem(false)]
#endif
    public partial class T14_Schedule : T00_TabWindowBase
    {
        /// <summary>
        /// チェックFALSE定数.
        /// </summary>
        private const int CHECK_FALSE = 0;

        /// <summary>
        /// チェックTRUE定数.
        /// </summary>
        private const int CHECK_TRUE  = 1;

        /// <summary>
        /// ユニットキー.
        /// </summary>
        private string UnitKey  { get; set; }

        /// <summary>
        /// 表示更新中フラグ.
        /// </summary>
        private bool IsRefresh { get; set; }

        #region [フォーム]
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public T14_Schedule() :
            base()
        {
            InitializeComponent();

            // 言語設定
            SetLanguage();
        }
        #endregion

        #region [public function]
        /// <summary>
        /// 言語設定.
        /// </summary>
        public override void SetLanguage()
        {
            lblTitle.Text = GTI.LangFile.SCHEDULE_TITLE;
            lblWarning.Text = GTI.LangFile.SCHEDULE_WARNING_DATETIME;
            this.checkTime1.Text      = GTI.LangFile.SCHEDULE_TIME1;
            this.lblTime1Start.Text    = GTI.LangFile.SCHEDULE_TIME_START;
            this.lblTime1End.Text      = GTI.LangFile.SCHEDULE_TIME_END;
            this.checkTime2.Text      = GTI.LangFile.SCHEDULE_TIME2;
            this.lblTime2Start.Text    = GTI.LangFile.SCHEDULE_TIME_START;
            this.lblTime2End.Text      = GTI.LangFile.SCHEDULE_TIME_END;
        }

        /// <summary>
        /// 画面表示.
        /// </summary>
        public override void RefreshDispData()
        {
            if (string.IsNullOrEmpty(UnitKey))
            {
                return;
            }
            IsRefresh = true;
            string timeData = null;
            string[] hourAndMinutes = new string[2];

            // 時間帯1
            this.checkTime1.Checked = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime1 == CHECK_FALSE ? false : true;	// 有効無効
            // 開始時間
            timeData = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime1Start;
            hourAndMinutes = timeData.Split(':');
            numUDTime1Start_H.Value = int.Parse(hourAndMinutes[0]);
            numUDTime1Start_M.Value = int.Parse(hourAndMinutes[1]);
            numUDTime1Start_H.Default = int.Parse(hourAndMinutes[0]);
            numUDTime1Start_M.Default = int.Parse(hourAndMinutes[1]);
            // 終了時間
            timeData = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime1End;
            hourAndMinutes = timeData.Split(':');
            numUDTime1End_H.Value = int.Parse(hourAndMinutes[0]);
            numUDTime1End_M.Value = int.Parse(hourAndMinutes[1]);
            numUDTime1End_H.Default = int.Parse(hourAndMinutes[0]);
            numUDTime1End_M.Default = int.Parse(hourAndMinutes[1]);

            // 時間帯2
            this.checkTime2.Checked = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime2 == CHECK_FALSE ? false : true;	// 有効無効
            // 開始時間
            timeData = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime2Start;
            hourAndMinutes = timeData.Split(':');
            numUDTime2Start_H.Value = int.Parse(hourAndMinutes[0]);
            numUDTime2Start_M.Value = int.Parse(hourAndMinutes[1]);
            numUDTime2Start_H.Default = int.Parse(hourAndMinutes[0]);
            numUDTime2Start_M.Default = int.Parse(hourAndMinutes[1]);
            // 終了時間
            timeData = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime2End;
            hourAndMinutes = timeData.Split(':');
            numUDTime2End_H.Value = int.Parse(hourAndMinutes[0]);
            numUDTime2End_M.Value = int.Parse(hourAndMinutes[1]);
            numUDTime2End_H.Default = int.Parse(hourAndMinutes[0]);
            numUDTime2End_M.Default = int.Parse(hourAndMinutes[1]);
            
            IsRefresh = false;
        }
        
        /// <summary>
        /// 設定値を一時保存する.
        /// </summary>
        /// <returns>処理結果（true:異常なし、false:異常あり）</returns>
        public override bool SetUnitData()
        {
            //　時刻設定を保存する.
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime1 = checkTime1.Checked ? CHECK_TRUE : CHECK_FALSE;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime1Start = numUDTime1Start_H.Text + ":" + numUDTime1Start_M.Text;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime1End = numUDTime1End_H.Text + ":" + numUDTime1End_M.Text;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime2 = checkTime2.Checked ? CHECK_TRUE : CHECK_FALSE;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime2Start = numUDTime2Start_H.Text + ":" + numUDTime2Start_M.Text;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ScheduleTime2End = numUDTime2End_H.Text + ":" + numUDTime2End_M.Text;

            numUDTime1Start_H.Default = (int)numUDTime1Start_H.Value;
            numUDTime1Start_M.Default = (int)numUDTime1Start_M.Value;
            numUDTime1End_H.Default = (int)numUDTime1End_H.Value;
            numUDTime1End_M.Default = (int)numUDTime1End_M.Value;
            numUDTime2Start_H.Default = (int)numUDTime2Start_H.Value;
            numUDTime2Start_M.Default = (int)numUDTime2Start_M.Value;
            numUDTime2End_H.Default = (int)numUDTime2End_H.Value;
            numUDTime2End_M.Default = (int)numUDTime2End_M.Value;
            return true;
        }
        #endregion

        #region [event]
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void T14_Schedule_Load(object sender, EventArgs e)
        {
            foreach (var c in this.groupTime1.Controls)
            {
                if (c is NumericUpDown)
                {
                    ((NumericUpDown)c).MouseWheel += new MouseEventHandler(Control_MouseWheel);
                }
            }
            foreach (var c in this.groupTime2.Controls)
            {
                if (c is NumericUpDown)
                {
                    ((NumericUpDown)c).MouseWheel += new MouseEventHandler(Control_MouseWheel);
                }
            }
        }

        /// <summary>
        /// Visibleタイミングイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void T14_Schedule_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // 選択ユニットキーを表示対象とする
                var unitKey = UnitDataGroup.GetSelectedUnitKey();
                if (string.IsNullOrEmpty(this.UnitKey) || (!this.UnitKey.Equals(unitKey)))
                {
                    this.UnitKey = unitKey;
                }
                RefreshDispData();
                this.ActiveControl = this.lblTitle;
                lblTitle.Focus();
            }
        }

        /// <summary>
        /// 時刻設定のコントローラ変更イベント(1と2は同じメソッド)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void timeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetChangeState();
        }

        /// <summary>
        /// 有効コントロールの状態の変更イベント(時間帯1)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void checkTime1_CheckedChanged(object sender, EventArgs e)
        {
            numUDTime1Start_H.Enabled = checkTime1.Checked;
            numUDTime1Start_M.Enabled = checkTime1.Checked;
            numUDTime1End_H.Enabled = checkTime1.Checked;
            numUDTime1End_M.Enabled = checkTime1.Checked;
            SetChangeState();
        }

        /// <summary>
        /// 有効コントロールの状態の変更イベント(時間帯2)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void checkTime2_CheckedChanged(object sender, EventArgs e)
        {
            numUDTime2Start_H.Enabled = checkTime2.Checked;
            numUDTime2Start_M.Enabled = checkTime2.Checked;
            numUDTime2End_H.Enabled = checkTime2.Checked;
            numUDTime2End_M.Enabled = checkTime2.Checked;
            SetChangeState();
        }

        /// <summary>
        /// 値の変更状態を変える
        /// </summary>
        private void SetChangeState()
        {
            if (IsRefresh)
            {
                return;
            }
            if(string.IsNullOrEmpty(this.UnitKey) == false &&
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ChangeState != UnitData.eChangeState.Editting)
            {
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ChangeState = UnitData.eChangeState.Editting;
                GTI.MainForm.SetChangeMark();
            }
        }

        /// <summary>
        /// マウスホイール動作禁止イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs handled = e as HandledMouseEventArgs;
            handled.Handled = true;
            this.ActiveControl = this.lblTitle;
        }
        #endregion

        #region [各保存前処理]
        /// <summary>
        /// 設定値のチェックと、ユニットデータへの設定を行う
        /// </summary>
        /// <returns></returns>
        public override bool CheckValues()
        {
            // 時刻チェック・設定
            CheckAndSetHour(this.numUDTime1Start_H);
            CheckAndSetMinutes(this.numUDTime1Start_M);
            CheckAndSetHour(this.numUDTime1End_H);
            CheckAndSetMinutes(this.numUDTime1End_M);
            CheckAndSetHour(this.numUDTime2Start_H);
            CheckAndSetMinutes(this.numUDTime2Start_M);
            CheckAndSetHour(this.numUDTime2End_H);
            CheckAndSetMinutes(this.numUDTime2End_M);

            return true;
        }
        /// <summary>
        /// 時刻チェック・設定
        /// </summary>
        /// <param name="upDown">upDownのコントロール</param>
        private void CheckAndSetHour(GTNumericUpDown upDown)
        {
            // 書き込もうとしている値が数値型かチェック
            int value = 0;
            if (!int.TryParse(upDown.Text, out value))
            {
                // 数値でなかったら変更前にもどす
                upDown.Text = upDown.Default.ToString();
                return;
            }
            // 負の値は00にする
            if (value < 0)
            {
                upDown.Text = "00";
                return;
            }
            // 上限以上の場合、上限値に変更
            if (value > 23)
            {
                upDown.Text = "23";
                return;
            }
            return;
        }

        /// <summary>
        /// 時刻チェック・設定
        /// </summary>
        /// <param name="upDown">upDownのコントロール</param>
        private void CheckAndSetMinutes(GTNumericUpDown upDown)
        {
            // 書き込もうとしている値が数値型かチェック
            int value = 0;
            if (!int.TryParse(upDown.Text, out value))
            {
                // 数値でなかったら変更前にもどす
                upDown.Text = upDown.Default.ToString();
                return;
            }
            // 負の値は00にする
            if (value < 0)
            {
                upDown.Text = "00";
                return;
            }
            // 上限以上の場合、上限値に変更
            if (value > 59)
            {
                upDown.Text = "59";
                return;
            }
            return;
        }

        /// <summary>
        /// 各コントロールから値が正常に設定できたか.
        /// </summary>
        /// <returns>true:全て正常な値が取得できた false:異常あり</returns>
        public override bool DataValidated()
        {
            try
            {
                if (!this.CheckValues())
                {
                    return false;
                }
                this.SetUnitData();
            }
            catch (Exception exp)
            {
                Log.Write("[Data Validated Err : Schedule Settings]", Log.eLogType.Err, string.Empty);
                throw new Exception(exp.ToString());
            }

            return true;
        }
        #endregion
    }
}
