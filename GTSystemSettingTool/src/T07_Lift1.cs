/*
 * Edits the elevator settings of one unit for 16 elevators: connection, contact type and action
 * time, plus a row of numbered labels that show which elevators answered a connection check. When
 * the page becomes visible it takes the selected unit key and copies that unit's Elevator entries
 * and ElevatorConnectState into the rows and labels. DataValidated writes the rows back through
 * SetUnitData. IsRefresh is raised while values are filled in by code, so setChangeStatus marks
 * the unit as edited only for user changes. Mouse wheel input on the row inputs is swallowed on
 * load.
 */
#region ========== using ==========
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using GTSystemSettingTool.GUIControls;
using GTSystemSettingTool.Common;
#endregion

namespace GTSystemSettingTool
{
    [ToolboxItem(false)]
    public partial class T07_Lift1 : T00_TabWindowBase
    {
        #region variable
        /// <summary>
        /// 昇降機コントロールリスト
        /// </summary>
        private List<GTElevatorControl> m_ElevatorList;
        /// <summary>
        /// 昇降機接続状態リスト
        /// </summary>
        private List<Label> m_LabelConnList;
        #endregion

        #region property
        /// <summary>
        /// データ更新中フラグ
        /// </summary>
        private bool IsRefresh { get; set; }
        #endregion

        #region トリガ空作動防止変更ファイル対応
        /// <summary>
        /// ユニットキー
        /// </summary>
        private string UnitKey { get; set; }
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public T07_Lift1()
        {
            // Order matters: InitializeMember reads the controls created here, SetLanguage walks
            // m_ElevatorList filled by InitializeMember, and change handlers are attached last so
            // the constructor's own text and item setup cannot mark the unit as changed.
            InitializeComponent();

            //メンバ初期化
            InitializeMember();

            //画面表示データ設定処理
            SetLanguage();

            setChangeEvent();
        }
        #endregion

        #region method

        #region プライベート

        /// <summary>
        /// メンバ初期化
        /// </summary>
        private void InitializeMember()
        {
            //昇降機コントロールリストへ追加
            m_ElevatorList = new List<GTElevatorControl>();
            // List position is the data index: entry i is ghElevatorControlN with ID i+1 and maps
            // to Elevator[i] in the unit data. The list is in ID order even though the designer
            // adds control 11 to Controls out of sequence.
            m_ElevatorList.Add(ghElevatorControl1);
            m_ElevatorList.Add(ghElevatorControl2);
            m_ElevatorList.Add(ghElevatorControl3);
            m_ElevatorList.Add(ghElevatorControl4);
            m_ElevatorList.Add(ghElevatorControl5);
            m_ElevatorList.Add(ghElevatorControl6);
            m_ElevatorList.Add(ghElevatorControl7);
            m_ElevatorList.Add(ghElevatorControl8);
            m_ElevatorList.Add(ghElevatorControl9);
            m_ElevatorList.Add(ghElevatorControl10);
            m_ElevatorList.Add(ghElevatorControl11);
            m_ElevatorList.Add(ghElevatorControl12);
            m_ElevatorList.Add(ghElevatorControl13);
            m_ElevatorList.Add(ghElevatorControl14);
            m_ElevatorList.Add(ghElevatorControl15);
            m_ElevatorList.Add(ghElevatorControl16);

            //昇降機接続状態リスト
            m_LabelConnList = new List<Label>();
            // Label i is enabled from bState[i], so the state array can hold at most 16 entries; a
            // longer array would run past the end of this list.
            m_LabelConnList.Add(lblC1);
            m_LabelConnList.Add(lblC2);
            m_LabelConnList.Add(lblC3);
            m_LabelConnList.Add(lblC4);
            m_LabelConnList.Add(lblC5);
            m_LabelConnList.Add(lblC6);
            m_LabelConnList.Add(lblC7);
            m_LabelConnList.Add(lblC8);
            m_LabelConnList.Add(lblC9);
            m_LabelConnList.Add(lblC10);
            m_LabelConnList.Add(lblC11);
            m_LabelConnList.Add(lblC12);
            m_LabelConnList.Add(lblC13);
            m_LabelConnList.Add(lblC14);
            m_LabelConnList.Add(lblC15);
            m_LabelConnList.Add(lblC16);
        }

        #endregion
        #region パブリック
        /* ========================= LANGUAGE ========================= */
        /// <summary>
        /// <para>Function    ：言語設定を行う</para>
        /// <para>Description ：</para>
        /// <para>Argument    ：void</para>
        /// <para>Return      ：void</para>
        /// </summary>

        public override void SetLanguage()
        {
            // Raised so any change events fired while texts and items are replaced are ignored by
            // setChangeStatus.
            IsRefresh = true;

            //各項目ヘッダ
            lblConnect1.Text = GTI.LangFile.LIFT1_TITLE_CONNECT;
            lblRelay1.Text = GTI.LangFile.LIFT1_TITLE_RELAY;
            lblActionTime1.Text = GTI.LangFile.LIFT1_TITLE_TIME;

            // Wraps the localized text in parentheses, giving "(text)".
            lblNotApplicable.Text = string.Format("({0})", GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE); 

            //昇降機状態
            foreach (var c in m_ElevatorList)
            {
                // Items are replaced in place, so each combo must already hold at least two items.
                // Index 0 and 1 are the values stored as Connect and ContactType by
                // RefreshDispData and SetUnitData.
                c.cmbConnect.Items[0] = GTI.LangFile.CMB_NOTCONNECT;
                c.cmbConnect.Items[1] = GTI.LangFile.CMB_CONNECT;
                c.cmbRelay.Items[0] = GTI.LangFile.CMB_MAKE;
                c.cmbRelay.Items[1] = GTI.LangFile.CMB_BREAK;
                c.lblUnit.Text = GTI.LangFile.LIFT1_SEC;
            }

            //接続ボタン
            grpConnect.Text = GTI.LangFile.LIFT1_FRAME_CONNECT;
            btnConnect.Text = GTI.LangFile.LIFT1_CONFIRM;

            IsRefresh = false;
        }

        /* =================== GET/SET DATA FUNCTION ================== */
        /// <summary>
        /// <para>Function    ：画面表示データ更新処理</para>
        /// <para>Description ：</para>
        /// <para>Argument    ：void</para>
        /// <para>Return      ：void</para>
        /// </summary>
        public override void RefreshDispData()
        {
            #region トリガ空作動防止変更ファイル対応
            // UnitKey stays null until the page has been shown once, so a refresh before that
            // loads nothing.
            if (String.IsNullOrEmpty(UnitKey))
            {
                return;
            }
            #endregion

            // Values below are set by code, not the user, so change marking is suppressed until
            // the loop ends.
            IsRefresh = true;

            // The unit's Elevator list must have at least 16 entries. A stored Connect or
            // ContactType outside the combo's item range makes the SelectedIndex assignment throw.
            for (int i = 0; i < 16; i++)
            {
                #region トリガ空作動防止変更ファイル対応修正
                m_ElevatorList[i].cmbConnect.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[UnitKey].Elevator[i].Connect;
                m_ElevatorList[i].cmbRelay.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[UnitKey].Elevator[i].ContactType;
                m_ElevatorList[i].nudActionTime.Value = GTI.UnitDataGroup.UnitDataDict[UnitKey].Elevator[i].ActionTime;
                // Default gets the same loaded value, as SetUnitData does after saving, so it
                // follows the last loaded or saved value.
                m_ElevatorList[i].nudActionTime.Default = GTI.UnitDataGroup.UnitDataDict[UnitKey].Elevator[i].ActionTime;
                #endregion
            }

            #region トリガ空作動防止変更ファイル対応修正
            // This loop runs over the stored array's length, not a fixed 16, so a shorter array
            // leaves the remaining labels as they were.
            bool[] bState = GTI.UnitDataGroup.UnitDataDict[UnitKey].ElevatorConnectState;
            for (int i = 0; i < bState.Length; i++ )
            {
                m_LabelConnList[i].Enabled = bState[i];
            }
            #endregion

            IsRefresh = false;
        }

        /// <summary>
        /// <para>Function    ：ユニットデータ設定処理</para>
        /// <para>Description ：</para>
        /// <para>Argument    ：void</para>
        /// <para>Return      ：bool</para>
        /// </summary>
        public override bool SetUnitData()
        {
            // UnitKey is not checked here. If the page was never shown it is null and the
            // dictionary lookup throws, which DataValidated logs and rethrows.
            for (int i = 0; i < 16; i++)
            {
                #region トリガ空作動防止変更ファイル対応修正
                // The designer IDs 1 to 16 are copied into the data, so Elevator[i].ID ends up as
                // i+1.
                GTI.UnitDataGroup.UnitDataDict[UnitKey].Elevator[i].ID = m_ElevatorList[i].ID;
                GTI.UnitDataGroup.UnitDataDict[UnitKey].Elevator[i].Connect = m_ElevatorList[i].cmbConnect.SelectedIndex;
                GTI.UnitDataGroup.UnitDataDict[UnitKey].Elevator[i].ContactType = m_ElevatorList[i].cmbRelay.SelectedIndex;
                // The cast drops any fraction, so a value of 2.7 would be stored as 2; Default is
                // then set to the stored value.
                GTI.UnitDataGroup.UnitDataDict[UnitKey].Elevator[i].ActionTime = (int)m_ElevatorList[i].nudActionTime.Value;
                m_ElevatorList[i].nudActionTime.Default = (int)m_ElevatorList[i].nudActionTime.Value;
                #endregion
            }

            // Always true; failures surface only as exceptions.
            return true;
        }
        #endregion
        #endregion

        #region EVENT
        /// <summary>
        /// <para>Function    ：接続確認ボタンクリック</para>
        /// <para>Description ：</para>
        /// <para>Argument    ：object sender = イベント発生オブジェクト</para>
        /// <para>            ：EventArgs e   = イベント引数</para>
        /// <para>Return      ：void</para>
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            //USB未接続でSCIに接続しようとした場合、エラー画面を表示して処理中断
            if (!Comm.CheckEnabledOfCOMPort())
            {
                // Without an enabled COM port no Comm object is created and no check is sent.
                W09_Error.Show(GTI.LangFile.ERR_USB_DISCONNECTION);
                return;
            }

            try
            {
                // The using block disposes the Comm after ComfirmConnect returns or throws. Any
                // exception is shown in the system error dialog instead of reaching the caller.
                using (Comm comm = new Comm())
                {
                    comm.ComfirmConnect();
                }
            }
            catch (Exception ex)
            {
                W99_SystemError.Show(ex);
            }
        }

        /// <summary>
        /// <para>Function    : 昇降機接続確認応答処理</para>
        /// <para>Description :</para>
        /// <para>Argument    : bool[] bState           = 昇降機ごとの接続状態(true=接続/false=非接続)</para>
        /// <para>Return      : void</para>
        /// </summary>
        public void SetConnectState(bool[] bState)
        {
            #region トリガ空作動防止変更ファイル対応
            // The state is stored under the key GTI.LangFile.LBL_BCXB, not UnitKey, so it goes to
            // that unit's entry whichever unit is selected. The array reference itself is kept,
            // not a copy.
            GTI.UnitDataGroup.UnitDataDict[GTI.LangFile.LBL_BCXB].ElevatorConnectState = bState;
            #endregion

            // Same label update as in RefreshDispData, so the labels change without waiting for a
            // page refresh.
            for (int i = 0; i < bState.Length; i++)
            {
                m_LabelConnList[i].Enabled = bState[i];
            }
        }

        /// <summary>
        /// <para>Function    ：タブページ表示状態変更イベント　表示時に処理</para>
        /// <para>Description ：</para>
        /// <para>Argument    ：object sender = イベント発生オブジェクト</para>
        /// <para>            ：EventArgs e   = イベント引数</para>
        /// <para>Return      ：void</para>
        /// </summary>
        private void T07_Lift1_VisibleChanged(object sender, EventArgs e)
        {
            // Only the change to visible is handled; hiding the page does nothing.
            if (this.Visible)
            {
                #region トリガ空作動防止変更ファイル対応
                string key = UnitDataGroup.GetSelectedUnitKey();
                // The net effect is UnitKey = key. If the selected key is null or empty, UnitKey
                // becomes empty and RefreshDispData below returns early.
                if (String.IsNullOrEmpty(UnitKey) || !UnitKey.Equals(key))
                {
                    UnitKey = key;
                }
                #endregion

                RefreshDispData();
                #region 不採用仕様(マルチの中操施設単
                // The parent MCX ID is reduced by one before lookup, so ID 1 reads kind entry 0.
                // The red label only appears for a multiple-site system whose parent is CENTRAL;
                // the rows stay editable either way.
                if ((GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL) &&
                    (GTI.SiteConfig.GetMcxKind(GTI.MainForm.GetParentMcxID() - 1) ==
                     SiteConfig.eMCXKind.CENTRAL))
                {
                    lblNotApplicable.Visible = true;
                }
                else
                {
                    lblNotApplicable.Visible = false;
                }
                #endregion
                lblGhw_Lc1.Focus();
            }
        }

        /* ========================== EVENT ========================== */
        /// <summary>
        /// <para>Function    ：変更イベント登録</para>
        /// <para>Description ：</para>
        /// <para>Argument    ：void</para>
        /// <para>Return      ：void</para>
        /// </summary>
        private void setChangeEvent()
        {
            // All three inputs of every row share one handler, so any user edit on the page
            // reaches setChangeStatus.
            foreach (var e in m_ElevatorList)
            {
                e.cmbConnect.SelectedIndexChanged += new EventHandler(setChangeStatus);
                e.cmbRelay.SelectedIndexChanged += new EventHandler(setChangeStatus);
                e.nudActionTime.ValueChanged += new EventHandler(setChangeStatus);
            }
        }
        /// <summary>
        /// <para>Function    ：変更状態設定処理</para>
        /// <para>Description ：</para>
        /// <para>Argument    ：object      sender = イベント発生オブジェクト</para>
        /// <para>            ：EventArgs   e      = イベント引数</para>
        /// <para>Return      ：void</para>
        /// </summary>
        private void setChangeStatus(object sender, EventArgs e)
        {
            // Only the first edit changes anything: once ChangeState is Editting, later edits skip
            // both the state write and SetChangeMark. Edits during a refresh or before UnitKey is
            // known are ignored.
            if ((IsRefresh == false) &&
                (string.IsNullOrEmpty(UnitKey) == false) &&
                (GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState != UnitData.eChangeState.Editting))
            {
                GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState = UnitData.eChangeState.Editting;
                GTI.MainForm.SetChangeMark();
            }
        }

        /// <summary>
        /// <para>Function    : データ更新処理</para>
        /// <para>Description : ユニットデータを更新する前に整合性をチェックする</para>
        /// <para>Argument    : void</para>
        /// <para>Return      : bool = true:正常(または責務範囲外) / false:異常</para>
        /// </summary>
        public override bool DataValidated()
        {
            try
            {
                #region 昇降機設定
                SetUnitData();
                #endregion
            }
            catch (Exception ex)
            {
                // The log entry carries a fixed message and empty detail; the original error text
                // survives only in the rethrown exception.
                Log.Write("[Data Validated Err : Lift1 Setting (Elevetor)]",
                            Log.eLogType.Err,
                            string.Empty);
                // The new exception keeps ex.ToString() as its message, so callers see the full
                // original text but not the original exception type.
                throw new Exception(ex.ToString());
            }

            return true;
        }
        /// <summary>
        /// <para>Function    ：フォームロードイベント</para>
        /// <para>Description ：</para>
        /// <para>Argument    ：object sender = イベント発生オブジェクト</para>
        /// <para>            ：EventArgs e   = イベント引数</para>
        /// <para>Return      ：void</para>
        /// </summary>
        private void T07_Lift1_Load(object sender, EventArgs e)
        {
            // Only direct children of this page that are GTElevatorControl are visited, and only
            // their direct ComboBox and NumericUpDown children get the wheel handler.
            IsRefresh = true;

            //各コントロールのMouseWheelイベント上書き
            foreach (Control c in this.Controls)
            {
                if (c is GTElevatorControl)
                {
                    foreach (Control ctrl in c.Controls)
                    {
                        if (ctrl is ComboBox)
                        {
                            (ctrl as ComboBox).MouseWheel += Control_MouseWheel;
                        }
                        else if (ctrl is NumericUpDown)
                        {
                            (ctrl as NumericUpDown).MouseWheel += Control_MouseWheel;
                        }
                    }
                }
            }

            IsRefresh = false;
        }

        /// <summary>
        /// <para>Function    ：コントロールのマウスホイールイベント</para>
        /// <para>Description ：パネルのスクロールを抑止</para>
        /// <para>Argument    : object        sender  = イベント発生オブジェクト</para>
        /// <para>            : MouseEventArgs e      = イベント引数</para>
        /// <para>Return      ：void</para>
        /// </summary>
        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            // WinForms raises MouseWheel with HandledMouseEventArgs here. Setting Handled skips
            // the default wheel processing, so neither the page nor the input reacts to the wheel.
            var arg = e as HandledMouseEventArgs;
            arg.Handled = true;

            // Making the header label the active control takes focus away from the input under the
            // cursor.
            this.ActiveControl = lblGhw_Lc1;
        }
        #endregion
    }

}
