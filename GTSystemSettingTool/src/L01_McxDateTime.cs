/*
 * Lets the user read, set and synchronise the clock of the device chosen in the address selector,
 * and shows the result in a date-time picker. Every button handler first runs
 * CheckBeforeCommStarts, then builds a LanComm for the selected IP address and passes it the typed
 * authentication code. The picker's CustomFormat also serves as shared state. A single space
 * blanks the display and means "no date shown", and any other format means a date is on screen.
 * ButtonEnabledChange reads that state together with the address and code fields, so each path
 * that changes them ends by calling it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// MCXの時刻の参照・変更画面クラス
    /// </summary>
    public partial class L01_McxDateTime : W00_HelpWindowBase
    {
        /// <summary>
        /// 日時項目の空フォーマット
        /// </summary>
        private const string DATETIME_FORMAT_EMPTY = " ";

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L01_McxDateTime()
        {
            // コンポーネントを初期化
            this.InitializeComponent();

            // 言語変更を実行
            this.SetLanguage();
        }
        #endregion

        #region 言語を設定する
        /// <summary>
        /// 言語を設定する
        /// </summary>
        public override void SetLanguage()
        {
            // Label and button texts come from the current language file, so calling this again
            // after a language change relabels the whole form.
            this.Text = GTI.LangFile.MENU_COMU_SET_DATE;
            this.lblInputIpAddrOpe.Text = GTI.LangFile.COMUSET_DATE_OPE;
            this.mcxSelector.LabelTextIPAddress = GTI.LangFile.LBL_BUILDING_IPADDRESS;
            this.mcxSelector.BtnTextUpDate = GTI.LangFile.COMU_GET_IPADDRESS;
            // Refresh redraws the selector after its caption properties have changed.
            this.mcxSelector.Refresh();
            this.lblCode.Text = GTI.LangFile.COMUSET_DATE_UNITCODE;

            // Any authority other than CONTRACTOR gets the manager wording, the same split used
            // for the error message in CheckBeforeCommStarts.
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
            {
                this.lblCodeOpe.Text = GTI.LangFile.COMUSET_DATE_USERCODE_MANAGER;
            }
            else
            {
                this.lblCodeOpe.Text = GTI.LangFile.COMUSET_DATE_USERCODE_CONTRACTOR;
            }

            this.lblSetDateOpe.Text = GTI.LangFile.COMUSET_DATE_INOUT_OPE;
            this.lblSetDate.Text = GTI.LangFile.COMUSET_DATE_INOUT_LBL;
            this.btnGetDate.Text = GTI.LangFile.COMUSET_DATE_INOUT_GET_BTN;
            this.btnSetDate.Text = GTI.LangFile.COMUSET_DATE_INOUT_SET_BTN;
            this.btnSyncPC.Text = GTI.LangFile.COMUSET_DATE_INOUT_SYNC_BTN;
            this.btnSyncNtp.Text = GTI.LangFile.COMUSET_DATE_INOUT_SYNC_NTP_BTN;
            this.btnExit.Text = GTI.LangFile.MENU_FILE_EXIT;
        }

        /// <summary>
        /// 日付表示の書式設定を行う
        /// </summary>
        private void SetDateTimeFormat()
        {
            // CustomFormat only takes effect in Custom format. This method also makes a blanked
            // picker visible again, because it overwrites the single-space format.
            this.dateTimePicker.Format = DateTimePickerFormat.Custom;
            // Field order follows the language: English and unlisted languages put the month
            // first, the listed European languages the day, and Japanese the year. So day 5 of
            // month 3 at 14:07:09 reads 03/05/yyyy 14:07:09 in English and 05/03/yyyy 14:07:09 in
            // French.
            switch (GTI.LangFile.NowLang)
            {
                // 言語が英語の場合
                case Lang.English:
                    this.dateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
                    break;

                // 言語がヨーロッパ言語の場合
                case Lang.French:
                case Lang.German:
                case Lang.Spanish:
                case Lang.Dutch:
                case Lang.Italian:
                case Lang.Norwegian:
                case Lang.Turkish:
                case Lang.Finnish:
                    this.dateTimePicker.CustomFormat = "dd/MM/yyyy HH:mm:ss";
                    break;

                // 言語が日本語の場合
                case Lang.Japanese:
                    this.dateTimePicker.CustomFormat = "yyyy/MM/dd HH:mm:ss";
                    break;
                default:
                    this.dateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
                    break;
            }
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// load時イベント処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void L01_McxDateTime_Load(object sender, EventArgs e)
        {
            // The list is filled from the site configuration and its first entry is preselected
            // before the display is blanked. The form therefore opens with an address ready, no
            // date shown and the set button disabled.
            this.mcxSelector.SetIpAddressList(GTSystemSettingTool.GTI.SiteConfig);

            this.mcxSelector.SelectedIndex = 0;

            this.ClearDateTime();
        }

        /// <summary>
        /// Enter時イベント処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void dateTimePicker_Enter(object sender, EventArgs e)
        {
            // クリアにより空フォーマットになっている場合
            if (this.dateTimePicker.CustomFormat.Equals(DATETIME_FORMAT_EMPTY))
            {
                // 現在日時の表示を行う。
                this.SetDateTimeAndShow(DateTime.Now);
            }
        }

        /// <summary>
        /// 端末PC同期ボタン押下処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnSyncPC_Click(object sender, EventArgs e)
        {
            // 通信前のチェックを行う。
            if (!this.CheckBeforeCommStarts())
            {
                return;
            }
            // The address and code are read only after the checks pass, so they are the values
            // that were just validated.
            string ipAddr = this.mcxSelector.SelectedIPAddress;
            string code = this.txtCode.Text;

            // A new LanComm is built on each click for the selected address; the form keeps no
            // connection object between clicks. On success the device's resulting time arrives in
            // setDate and is shown, and on failure the display is blanked, which also disables the
            // set button.
            LanComm lanComm = new LanComm(ipAddr);
            DateTime setDate;

            // PC同期処理を実行し、戻り値により分岐する。
            if (lanComm.SetMcxDateSyncPc(code, out setDate))
            {
                // 取得した日時を表示する。
                this.SetDateTimeAndShow(setDate);
            }
            else
            {
                // 日付情報をクリアする。
                this.ClearDateTime();
            }
        }

        /// <summary>
        /// NTP同期ボタン押下時イベント処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnSyncNtp_Click(object sender, EventArgs e)
        {
            // 通信前のチェックを行う。
            if (!this.CheckBeforeCommStarts())
            {
                return;
            }
            string ipAddr = this.mcxSelector.SelectedIPAddress;
            string code = this.txtCode.Text;

            LanComm lanComm = new LanComm(ipAddr);
            // No time is read back from this request, so the display is blanked afterwards in
            // every case. This keeps the set button disabled until a date is shown again.
            lanComm.SetMcxDateSyncNtp(code);

            // 日付情報をクリアする。
            this.ClearDateTime();
        }

        /// <summary>
        /// 日時取得ボタン押下処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnGetDate_Click(object sender, EventArgs e)
        {
            // 通信前のチェックを行う。
            if (!this.CheckBeforeCommStarts())
            {
                return;
            }
            string ipAddr = this.mcxSelector.SelectedIPAddress;
            string code = this.txtCode.Text;

            DateTime getDate = DateTime.Now;
            // A successful read replaces the picker value with the device time, clamped to the
            // picker range. A failed read blanks the display, so an earlier value is not left on
            // screen.
            LanComm lanComm = new LanComm(ipAddr);

            // 日時取得処理を実行し、戻り値により分岐する。
            if (lanComm.GetMcxDate(code, out getDate))
            {
                // 取得した日時を表示する。
                this.SetDateTimeAndShow(getDate);
            }
            else
            {
                // 日付情報をクリアする。
                this.ClearDateTime();
            }
        }

        /// <summary>
        /// 日時設定ボタン押下処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnSetDate_Click(object sender, EventArgs e)
        {
            // 通信前のチェックを行う。
            if (!this.CheckBeforeCommStarts())
            {
                return;
            }
            string ipAddr = this.mcxSelector.SelectedIPAddress;
            string code = this.txtCode.Text;

            // The picker value is sent as shown. This button is enabled only while a date is
            // displayed, so the value came from a read, a PC sync, or the current time put in on
            // entering the blank picker. Display and button states are left unchanged afterwards.
            DateTime setDateTime = this.dateTimePicker.Value;
            LanComm lanComm = new LanComm(ipAddr);

            // 日時設定処理を実行する。
            lanComm.SetMcxDatetManual(code, setDateTime);
        }

        /// <summary>
        /// 終了ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The exit button is also the form's CancelButton, so pressing Escape reaches this
            // handler too.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// IPアドレス選択コンボボックス更新時イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mcxAddSelector_IPAddressValueChanged(object sender, EventArgs e)
        {
            // Any change of address or authentication code re-evaluates which buttons may be used.
            this.ButtonEnabledChange();
        }

        /// <summary>
        /// 認証コードテキスト更新時イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            // Clearing the code disables every communication button through ButtonEnabledChange.
            this.ButtonEnabledChange();
        }

        /// <summary>
        /// 日時選択コンボボックス更新時イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            this.ButtonEnabledChange();
        }
        #endregion

        #region 通信前のチェックを行う
        /// <summary>
        /// 通信前のチェックを行う
        /// </summary>
        /// <returns>True:通信開始/False:通信中断</returns>
        private bool CheckBeforeCommStarts()
        {
            // MCXのIPアドレスチェック
            if (!this.mcxSelector.CheckIPAddressAndChangeColor(true, Color.Empty, Color.Red))
            {
                // The address check runs first, so the code and LAN checks are skipped for a bad
                // address.
                W09_Error.Show(GTI.LangFile.ERR_BUILDING_INFO_FORMAT_IPADDRESS);
                return false;
            }

            // 認証コードの入力チェック
            if (!GTI.UnitDataGroup.UnitDataDict[GTI.LangFile.LBL_MCX].CheckIdCode(this.txtCode.Text, GTI.Authorized.Authority))
            {
                string message;
                // This wording covers both an empty and a non-matching code, and depends on
                // authority in the same way as lblCodeOpe in SetLanguage. The code is checked
                // against the UnitDataDict entry keyed by the LBL_MCX text.
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR)
                {
                    // 管理者として入力がない、または一致していない場合
                    message = GTI.LangFile.ERR_COMU_INPUT_USERCODE_MANAGER;
                }
                else
                {
                    // 設置施工会社/保守契約会社として入力がない、または一致していない場合
                    message = GTI.LangFile.ERR_COMU_INPUT_USERCODE;
                }
                W09_Error.Show(message);
                return false;
            }

            // LAN通信できない状態の場合
            if (!LanComm.CheckEnabledOfNic())
            {
                // The adapter state is checked last, after both inputs are known to be valid.
                W09_Error.Show(GTI.LangFile.ERR_LAN_DISCONNECTION);
                return false;
            }
            // Reached only when the address, code and LAN checks have all passed; each failure
            // shows one error dialog and returns false.
            return true;
        }
        #endregion

        #region MCX日付処理(private)

        /// <summary>
        /// 年月日時分秒をチェックし、変更する
        /// </summary>
        /// <param name="checkDate">チェック対象日時</param>
        /// <returns>チェック後日時</returns>
        private DateTime CheckDateTime(DateTime checkDate)
        {
            // Assigning a DateTimePicker.Value outside MinDate..MaxDate throws
            // ArgumentOutOfRangeException, so the time is clamped first. For example, a device
            // time earlier than MinDate is shown as MinDate itself.
            if (checkDate < this.dateTimePicker.MinDate)
            {
                checkDate = this.dateTimePicker.MinDate;
            }
            else if (checkDate > this.dateTimePicker.MaxDate)
            {
                checkDate = this.dateTimePicker.MaxDate;
            }
            return checkDate;
        }

        /// <summary>
        /// 表示日時をクリアする
        /// </summary>
        private void ClearDateTime()
        {
            // The value is set to the clamped current time so the picker stays valid, and then the
            // format is blanked. A single space renders as an empty field.
            this.dateTimePicker.Value = this.CheckDateTime(DateTime.Now);
            // dateTimePicker_Enter checks for this exact string and puts the current time on
            // screen when the user focuses the blank picker.
            this.dateTimePicker.CustomFormat = DATETIME_FORMAT_EMPTY;
            // Because the format is now blank, this call disables the set button even when an
            // address and code are present.
            this.ButtonEnabledChange();
        }

        /// <summary>
        /// 表示日時を指定日時に変更し、表示する
        /// </summary>
        /// <param name="setDateTime">表示日時</param>
        private void SetDateTimeAndShow(DateTime setDateTime)
        {
            // Used for every date that should appear on screen: after a read, after a PC sync, or
            // on entering the blank picker. The value is clamped, then SetDateTimeFormat replaces
            // the blank format so ButtonEnabledChange sees a date on screen.
            this.dateTimePicker.Value = this.CheckDateTime(setDateTime);

            // フォーマットを再設定して、表示
            this.SetDateTimeFormat();

            this.ButtonEnabledChange();
        }

        /// <summary>
        /// 各機能ボタンの有効状態を変更する
        /// </summary>
        private void ButtonEnabledChange()
        {
            // IPアドレスが選択されていて、認証コードが入力されている場合
            if (!string.IsNullOrEmpty(this.mcxSelector.SelectedIPAddress) && !string.IsNullOrEmpty(this.txtCode.Text))
            {
                // 情報取得系のボタンを有効とする。
                this.btnGetDate.Enabled = true;
                // Reading and syncing need only an address and a code. Setting also needs a date
                // on screen, because it sends the picker value.
                this.btnSyncPC.Enabled = true;
                this.btnSyncNtp.Enabled = true;

                // 設定済み日時が表示中の場合  
                if (!this.dateTimePicker.CustomFormat.Equals(DATETIME_FORMAT_EMPTY))
                {
                    // 日時設定ボタンを有効化する。
                    this.btnSetDate.Enabled = true;
                }
                // 設定済み日時が表示中でない場合
                else
                {
                    // 日時設定ボタンを無効化する。
                    this.btnSetDate.Enabled = false;
                }
            }
            // IPアドレスまたは、認証コードが入力されていない場合
            else
            {
                // 送信系のボタンを無効とする。
                this.btnGetDate.Enabled = false;
                // With no address or no code, all four communication buttons are off whatever the
                // picker shows.
                this.btnSetDate.Enabled = false;
                this.btnSyncPC.Enabled = false;
                this.btnSyncNtp.Enabled = false;
            }
        }
        #endregion
    }
}
