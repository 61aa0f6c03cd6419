/*
 * Shows and edits four values for the selected unit in GTI.UnitDataGroup.UnitDataDict: the
 * contractor PIN, the contractor NFC tag ID, the manager PIN and the manager NFC tag ID. Each time
 * the control becomes visible, it takes the selected unit key, reapplies the language texts,
 * reloads the boxes from the unit data and shows or hides the panels for the current edit
 * authority. Typing marks the unit as being edited. DataValidated fills empty PIN boxes, runs
 * CheckValues and, only if that passes, writes the boxes back through SetUnitData.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool {
    /// <summary>
    /// ユーザーコード
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class T02_UserCode : T00_TabWindowBase {
        /// <summary>
        /// Key of the unit being edited. It is null until the control is first made visible, and
        /// every UnitDataDict lookup in this class uses it.
        /// </summary>
        private string UnitKey { get; set; }

        /// <summary>
        /// Designer position of the manager panel (141, below the contractor panel at 41), kept so
        /// the panel can move back after being moved up.
        /// </summary>
        private int m_PanelManagerY = 0;

        /// <summary>
        /// True while RefreshDispData fills the boxes from code, so TextChanged does not count that
        /// as a user edit.
        /// </summary>
        private bool IsRefresh { get; set; }
        /// <summary>
        /// Message shown when the PIN or NFC checks fail. Both SetLanguage and the VisibleChanged
        /// handler set it from the edit authority.
        /// </summary>
        private string m_InputErrMsg = string.Empty;

        /// <summary>
        /// ユーザーコードのビュー
        /// </summary>
        public T02_UserCode() {
            this.InitializeComponent();
            this.SetLanguage();

            // Read right after InitializeComponent, before VisibleChanged can move the panel.
            this.m_PanelManagerY = this.panelManager.Top;
        }

        public override void SetLanguage() {
            this.lblContractorCode.Text = GTI.LangFile.USERCODE_CONTRACTOR_CODE;
            this.lblContractorNfc.Text = GTI.LangFile.USERCODE_CONTRACTOR_NFC;
            this.lblManagerCode.Text = GTI.LangFile.USERCODE_MANAGER_CODE;
            this.lblManagerNfc.Text = GTI.LangFile.USERCODE_MANAGER_NFC;
            this.lblFormatPinCode_Contractor.Text = GTI.LangFile.USERCODE_FORMAT_CODE;
            this.lblFormatPinCode_Manager.Text = GTI.LangFile.USERCODE_FORMAT_CODE_MANAGER;
            this.lblFormatNfc.Text = GTI.LangFile.LBL_FORMAT_NFC_ID;
            // Contains is used here, so any unit key that includes the LBL_BCXB text gets the
            // alternate title.
            if(this.UnitKey != null && this.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
            {
                this.lblTitle.Text = GTI.LangFile.USERCODE_TITLE_BCXB;
            }
            else
            {
                this.lblTitle.Text = GTI.LangFile.USERCODE_TITLE;
            }
            // The labels auto-size to the language text, so each red star is placed again 1 pixel
            // to the right of its label's new width.
            this.lblMark_Contactor.Left = this.lblContractorCode.Left + this.lblContractorCode.Width + 1;
            this.lblMark_Manager.Left = this.lblManagerCode.Left + this.lblManagerCode.Width + 1;
            // Only MANAGER authority gets the manager-specific message. Every other authority gets
            // the general one.
            this.m_InputErrMsg = (GTI.Authorized.Authority != Authorized.eEditAuthority.MANAGER) ?
                                GTI.LangFile.ERR_USERCODE_INPUTDATA : GTI.LangFile.ERR_USERCODE_INPUTDATA_MANAGER;
        }


        /// <summary>
        /// Returns without doing anything until a unit key is set. The IsRefresh flag wraps the
        /// four assignments because setting Text raises TextChanged on each box.
        /// </summary>
        public override void RefreshDispData() {
            if (string.IsNullOrEmpty(this.UnitKey)) {
                return;
            }

            this.IsRefresh = true;
            this.txtContractorCode.Text = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ContractorCode;
            this.txtContractorNfc.Text = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ContractorNfcTagId;
            this.txtManagerCode.Text = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ManagerCode;
            this.txtManagerNfc.Text = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ManagerNfcTagId;
            this.IsRefresh = false;
        }

        /// <summary>
        /// ユニットデータへの登録処理
        /// </summary>
        /// <returns></returns>
        public override bool SetUnitData() {
            // Copies all four boxes as they are, including boxes that are hidden, and always
            // reports success. Validation is left to CheckValues, which DataValidated runs first.
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ContractorCode = this.txtContractorCode.Text;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ContractorNfcTagId = this.txtContractorNfc.Text;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ManagerCode = this.txtManagerCode.Text;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ManagerNfcTagId = this.txtManagerNfc.Text;

            return true;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        public override bool CheckValues() {
            // Collects at most one message and shows it in a single error dialog. Any exception
            // shows the system error dialog and returns false.
            try {
                bool retc = true;
                string errMsg = string.Empty;
                if (GTI.Authorized.Authority != Authorized.eEditAuthority.MANAGER) {
                    if (!this.CheckInputValueOfContactor()) {
                        errMsg = this.m_InputErrMsg;
                        retc = false;
                    }
                } else {
                    if(!this.CheckInputValueOfManager()) {
                        errMsg = this.m_InputErrMsg;
                        retc = false;
                    }
                }
                // The duplicate-NFC check runs only if the format checks passed, so a format error
                // hides a duplicate until the format is fixed.
                if(retc && !this.CheckNfcOverlap()) {
                    errMsg = GTI.LangFile.ERR_NFCID_UNIQUE;
                    retc = false;
                }
                
                if(!string.IsNullOrEmpty(errMsg)) {
                    W09_Error.Show(errMsg);
                }
                return retc;
            } catch (Exception ex) {
                W99_SystemError.Show(ex);
                return false;
            }
        }

        /// <summary>
        /// Marks the unit as Editting and updates the main form's change mark only on the first
        /// real edit. Later keystrokes return early at the ChangeState check.
        /// </summary>
        private void T02_TxetBox_TextChanged(object sender, EventArgs e) {
            if (this.IsRefresh) return;
            if (string.IsNullOrEmpty(this.UnitKey)) return;
            if (this.IsRefresh) return;
            if (GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ChangeState == UnitData.eChangeState.Editting) return;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ChangeState = UnitData.eChangeState.Editting;
            GTI.MainForm.SetChangeMark();
        }

        /// <summary>
        /// A non-manager must enter valid manager values as well. The &amp;&amp; stops at the first
        /// failure, so only that box gets focus and the error colour, and the boxes after it keep
        /// their last colour.
        /// </summary>
        private bool CheckInputValueOfContactor() {
            return this.CheckInputValueOfContactorPin() &&
                   this.CheckInputValueOfContactorNfc() &&
                   this.CheckInputValueOfManager();
        }

        private bool CheckInputValueOfManager() {
            return this.CheckInputValueOfManagerPin() &&
                   this.CheckInputValueOfManagerNfc();
        }

        /// <summary>
        /// The PIN format rule is kept in the unit data's CheckIdCode and depends on the authority
        /// passed in. A failure focuses the box and colours it COLOR_ERR, and a pass resets the box
        /// to COLOR_NORMAL.
        /// </summary>
        private bool CheckInputValueOfContactorPin() {
            bool errResult = true;
            if (!GTI.UnitDataGroup.UnitDataDict[this.UnitKey].
                                        CheckIdCode(this.txtContractorCode.Text, Authorized.eEditAuthority.CONTRACTOR)) {
                this.txtContractorCode.Focus();
                this.txtContractorCode.BackColor = COLOR_ERR;
                errResult = false;
            } else {
                this.txtContractorCode.BackColor = COLOR_NORMAL;
            }
            return errResult;
        }

        private bool CheckInputValueOfContactorNfc() {
            bool errResult = true;
            if (!GTI.UnitDataGroup.UnitDataDict[this.UnitKey].
                                        CheckNfcTagId(this.txtContractorNfc.Text)) {
                this.txtContractorNfc.Focus();
                this.txtContractorNfc.BackColor = COLOR_ERR;
                errResult = false;
            } else {
                this.txtContractorNfc.BackColor = COLOR_NORMAL;
            }
            return errResult;
        }

        private bool CheckInputValueOfManagerPin() {
            bool errResult = true;
            if (!GTI.UnitDataGroup.UnitDataDict[this.UnitKey].
                                        CheckIdCode(this.txtManagerCode.Text, Authorized.eEditAuthority.MANAGER)) {
                this.txtManagerCode.Focus();
                this.txtManagerCode.BackColor = COLOR_ERR;
                errResult = false;
            } else {
                this.txtManagerCode.BackColor = COLOR_NORMAL;
            }
            return errResult;
        }

        private bool CheckInputValueOfManagerNfc() {
            bool errResult = true;
            if(!GTI.UnitDataGroup.UnitDataDict[this.UnitKey].
                                        CheckNfcTagId(this.txtManagerNfc.Text)) {
                this.txtManagerNfc.Focus();
                this.txtManagerNfc.BackColor = COLOR_ERR;
                errResult = false;
            } else {
                this.txtManagerNfc.BackColor = COLOR_NORMAL;
            }
            return errResult;
        }

        /// <summary>
        /// Fails only when both NFC boxes are non-empty and hold exactly the same text. For
        /// example, "0123ABCD" in both boxes fails, but an empty box never clashes.
        /// </summary>
        private bool CheckNfcOverlap() {
            bool errResult = true;
            if(!string.IsNullOrEmpty(this.txtManagerNfc.Text) &&
                !string.IsNullOrEmpty(this.txtContractorNfc.Text) &&
                this.txtManagerNfc.Text.Equals(this.txtContractorNfc.Text)) {
                // Focus goes to the contractor box unless that box is hidden. Both boxes are
                // coloured as errors either way.
                if(!this.txtContractorNfc.Visible) {
                    this.txtManagerNfc.Focus();
                } else {
                    this.txtContractorNfc.Focus();
                }
                this.txtManagerNfc.BackColor = COLOR_ERR;
                this.txtContractorNfc.BackColor = COLOR_ERR;
                errResult = false;
            } else {
                this.txtManagerNfc.BackColor = COLOR_NORMAL;
                this.txtContractorNfc.BackColor = COLOR_NORMAL;
            }
            return errResult;
        }

        /// <summary>
        /// Runs only when the control becomes visible. It sets the unit key, texts and data first,
        /// and then sets which controls are shown, so the layout always matches the current
        /// authority.
        /// </summary>
        private void T02_IdCode_VisibleChanged(object sender, EventArgs e) {
            if (!this.Visible) {
                return;
            }
            string selectedKey = UnitDataGroup.GetSelectedUnitKey();
            if (string.IsNullOrEmpty(this.UnitKey) || (!this.UnitKey.Equals(selectedKey))) {
                this.UnitKey = selectedKey;
            }
            this.SetLanguage();
            this.RefreshDispData();
            //担当者コードが管理者のときはコード("*****")を入力不可
            if (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR) {
                this.panelContractor.Visible = false;
                this.lblFormatPinCode_Contractor.Visible = false;
                this.panelManager.Visible = true;
                this.lblFormatPinCode_Manager.Visible = true;
                this.lblFormatNfc.Visible = true;
                // The contractor panel is hidden, so the manager panel moves up into its place
                // (from 141 to 41 in the designer layout).
                this.panelManager.Top = this.panelContractor.Top;
                m_InputErrMsg = GTI.LangFile.ERR_USERCODE_INPUTDATA_MANAGER;
            } else {
                this.panelContractor.Visible = true;
                this.lblContractorNfc.Visible = true;
                this.txtContractorNfc.Visible = true;
                this.lblFormatPinCode_Contractor.Visible = true;
                this.lblFormatNfc.Visible = true;
                this.panelManager.Visible = true;
                this.lblFormatPinCode_Manager.Visible = true;
                // Goes back to the designer position saved in the constructor.
                this.panelManager.Top = this.m_PanelManagerY;

                // An exact match on the key is needed here, unlike the Contains test used for the
                // title. For this unit only the contractor PIN stays visible.
                if(string.Equals(this.UnitKey, GTI.LangFile.LBL_BCXB))
                {
                    this.lblContractorNfc.Visible = false;
                    this.txtContractorNfc.Visible = false;
                    this.panelManager.Visible = false;
                    this.lblFormatPinCode_Manager.Visible = false;
                    this.lblFormatNfc.Visible = false;
                }

                m_InputErrMsg = GTI.LangFile.ERR_USERCODE_INPUTDATA;
            }

            // Each red required-mark follows its label's Visible flag.
            this.lblMark_Contactor.Visible = this.lblContractorCode.Visible;
            this.lblMark_Manager.Visible = this.lblManagerCode.Visible;
            this.lblTitle.Focus();
        }

        /// <summary>
        /// If the box is left empty, it gets back the stored code. With no unit key it gets the
        /// default "*1111".
        /// </summary>
        private void txtContractorCode_Validated(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(this.txtContractorCode.Text)) {
                this.txtContractorCode.Text = (!string.IsNullOrEmpty(this.UnitKey)) ?
                                                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ContractorCode : "*1111";
            }
        }

        private void txtManagerCode_Validated(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(this.txtManagerCode.Text)) {
                this.txtManagerCode.Text = (!string.IsNullOrEmpty(this.UnitKey)) ?
                                             GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ManagerCode : "#2222";
            }
        }

        /// <summary>
        /// データの確定化
        /// </summary>
        public override bool DataValidated() {
            // Empty PIN boxes are filled the same way as in the Validated handlers before
            // checking, so an empty PIN never reaches CheckValues. Data is stored only if the
            // check passes.
            try {
                if (string.IsNullOrEmpty(this.txtContractorCode.Text)) {
                    this.txtContractorCode.Text = (!string.IsNullOrEmpty(this.UnitKey)) ?
                        GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ContractorCode : "*1111";
                }
                if (string.IsNullOrEmpty(this.txtManagerCode.Text)) {
                    this.txtManagerCode.Text = (!string.IsNullOrEmpty(this.UnitKey)) ?
                                                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ManagerCode : "#2222";
                }
                if (!this.CheckValues()) {
                    return false;
                }

                this.SetUnitData();
            } catch (Exception ex) {
                Log.Write("[Data Validated Err : User Code]", Log.eLogType.Err, string.Empty);
                // Logs a fixed message, then throws a new Exception whose message is the full text
                // of the original exception.
                throw new Exception(ex.ToString());
            }
            return true;
        }
        /// <summary>
        /// Follows ActiveControl down through nested SplitContainers and returns true if any step's
        /// name equals this control's name. It stops at the first control that is not a
        /// SplitContainer, or at a null.
        /// </summary>
        private bool CheckMainFromActiveControlOfThis() {
            Control control = GTI.MainForm.ActiveControl;
            while (control is SplitContainer) {
                control = ((SplitContainer)control).ActiveControl;
                if (control == null) break;
                if (!string.IsNullOrEmpty(control.Name) && control.Name.Equals(this.Name)) {
                    return true;
                }
            }
            return false;
        }
    }
}
