/*
 * Runs a dialog that picks how to talk to the devices (LAN or USB) and which units to send to or
 * receive from, then returns the choice through CommLanData or CommUsbData, HostIPAddr and IsLink
 * once OK closes it with DialogResult.OK. The constructor fills parallel lists of selection
 * controls and name text boxes, whose list index fixes the unit number. Load reads a UnitData
 * through SetSeletUnitData, and every later step uses it: the MCX selector, the USB combo, and the
 * name text from GetEntranceInfo and GetGuardStationInfo. Mode and selection events turn controls
 * on or off from the GTI.SiteConfig use arrays, whose index offsets differ between MULTIPUL and
 * other site systems. They also recompute whether OK is enabled. btnOK_Click checks the connection
 * and, for uploads, the saved unit files before it fills in the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

using static GTSystemSettingTool.CommCommon;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool
{
    public partial class W13_SelectCommunications : W00_HelpWindowBase
    {
        /// <summary>送信タイプ</summary>
        private eSendType sendType { get; set; }

        #region プロパティ

        /// <summary>
        /// 通信方法を取得する
        /// </summary>
        public eCommLine commLine
        {
            // Only radioLan is read. Any state where it is unchecked reports USB, including before
            // Load has run.
            get
            {
                if (radioLan.Checked) { return eCommLine.LAN; }
                else { return eCommLine.USB; }
            }
        }

        /// <summary>
        /// USBのデータを取得する
        /// </summary>
        public CommUsbData CommUsbData { get; private set; }

        /// <summary>
        /// LANのデータを取得する
        /// </summary>
        public LanComm.CommLanData CommLanData { get; private set; }

        /// <summary>
        /// Hostマシンに設定されているIPアドレスを保存する (Navi連携用)
        /// </summary>
        public string HostIPAddr { get; private set; }

        /// <summary>
        /// 居室IDつき上書きを行う場合、trueを返す。
        /// </summary>
        public bool IsLink
        {
            // Reads the checkbox live. boxLinkCheck_EnabledChanged checks it again each time its
            // group becomes enabled, and choosing the BCX radio clears it.
            get { return cehckLink.Checked; }
        }

        /// <summary>
        /// 選択中のUnitDataを取得する
        /// </summary>
        private UnitData SelectUnitData { get; set; }

        #endregion プロパティ

        /// <summary>USBを選択したとき、選択ボタン表示用のリスト</summary>
        private List<RadioButton> m_RadioButtonListMkb = new List<RadioButton>();
        /// <summary>
        /// In USB mode, list index i is unit number i+1. The MKB list holds MK1 to MK4 at 0 to 3,
        /// and this list holds DM1 to DM16 at 0 to 15.
        /// </summary>
        private List<RadioButton> m_RadioButtonListDmb = new List<RadioButton>();
        /// <summary>USBを選択したとき、端末名称表示用リスト</summary>
        private List<TextBox> m_UnitNameListMkb_Usb = new List<TextBox>();
        /// <summary>
        /// These name boxes run parallel to the USB radio lists, so the same index is the same
        /// unit. The enabling loops depend on this when they copy a radio's Enabled onto its name
        /// box.
        /// </summary>
        private List<TextBox> m_UnitNameListDmb_Usb = new List<TextBox>();
        /// <summary>LANを選択したとき、選択ボタン表示用のリスト</summary>
        private List<CheckBox> m_CheckBoxListMkb = new List<CheckBox>();
        /// <summary>
        /// The LAN lists start at unit 2: index 0 is MK2 or DM2, so unit number is i+2. MK1 and DM1
        /// have no LAN checkbox, and checkMCX sits outside the lists.
        /// </summary>
        private List<CheckBox> m_CheckBoxListDmb = new List<CheckBox>();
        /// <summary>LANを選択したとき、端末名称表示用リスト</summary>
        private List<TextBox> m_UnitNameListMkb_Lan = new List<TextBox>();
        /// <summary>
        /// These run parallel to the LAN checkbox lists and use the same i+2 offset.
        /// RefleshTerminalNameForLan writes "[label(i+2)] ..." into entry i.
        /// </summary>
        private List<TextBox> m_UnitNameListDmb_Lan = new List<TextBox>();


        /// <summary>
        /// sendType decides whether the window reads as an upload or an import, both for the texts
        /// in SetLanguage and for the pre-upload file checks in btnOK_Click.
        /// </summary>
        public W13_SelectCommunications(eSendType sendType)
        {
            // This must run first, because the Init methods below add the designer-created
            // controls to the lists, and before this call those fields are still null.
            InitializeComponent();
            // This is set before SetLanguage, which chooses its captions from it.
            this.sendType = sendType;

            // USB時の端末選択表示
            InitTerminalRadioButton();
            // Only fills lists here. Enable states and names wait until Load, when SelectUnitData
            // and the site configuration are read.
            InitNameListForUsb();

            // LAN時の端末選択表示
            InitTerminalCheckBox();
            // These come after the checkbox lists so both LAN lists share the index order that
            // mcxSelector_SelectedMcxChanged walks together.
            InitNameListForLan();

            //言語設定
            SetLanguage();
        }

        /// <summary>
        /// 端末名称表示用リスト(MKB,DMB)を初期化する。
        /// </summary>
        private void InitNameListForLan()
        {
            // Clearing first means a second call cannot duplicate entries. The order of the Adds
            // sets the index-to-unit mapping: index 0 is unit 2.
            m_UnitNameListMkb_Lan.Clear();
            m_UnitNameListDmb_Lan.Clear();
            m_UnitNameListMkb_Lan.Add(txtLanMKB2);
            m_UnitNameListMkb_Lan.Add(txtLanMKB3);
            m_UnitNameListMkb_Lan.Add(txtLanMKB4);
            m_UnitNameListDmb_Lan.Add(txtLanDMB2);
            m_UnitNameListDmb_Lan.Add(txtLanDMB3);
            m_UnitNameListDmb_Lan.Add(txtLanDMB4);
            m_UnitNameListDmb_Lan.Add(txtLanDMB5);
            m_UnitNameListDmb_Lan.Add(txtLanDMB6);
            m_UnitNameListDmb_Lan.Add(txtLanDMB7);
            m_UnitNameListDmb_Lan.Add(txtLanDMB8);
            m_UnitNameListDmb_Lan.Add(txtLanDMB9);
            m_UnitNameListDmb_Lan.Add(txtLanDMB10);
            m_UnitNameListDmb_Lan.Add(txtLanDMB11);
            m_UnitNameListDmb_Lan.Add(txtLanDMB12);
            m_UnitNameListDmb_Lan.Add(txtLanDMB13);
            m_UnitNameListDmb_Lan.Add(txtLanDMB14);
            m_UnitNameListDmb_Lan.Add(txtLanDMB15);
            m_UnitNameListDmb_Lan.Add(txtLanDMB16);
            
        }

        /// <summary>
        /// 端末名称表示用リスト(MKB,DMB)を初期化する。
        /// </summary>
        private void InitNameListForUsb()
        {
            // The order here sets index 0 to unit 1 (MK1 and DM1), one less offset than the LAN
            // lists.
            m_UnitNameListMkb_Usb.Clear();
            m_UnitNameListDmb_Usb.Clear();
            m_UnitNameListMkb_Usb.Add(txtUsbMKB1);
            m_UnitNameListMkb_Usb.Add(txtUsbMKB2);
            m_UnitNameListMkb_Usb.Add(txtUsbMKB3);
            m_UnitNameListMkb_Usb.Add(txtUsbMKB4);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB1);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB2);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB3);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB4);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB5);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB6);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB7);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB8);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB9);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB10);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB11);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB12);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB13);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB14);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB15);
            m_UnitNameListDmb_Usb.Add(txtUsbDMB16);
        }

        /// <summary>
        /// 端末選択用チェックボタンのリストを初期化
        /// </summary>
        private void InitTerminalCheckBox()
        {
            // Three MKB and fifteen DMB checkboxes. These counts are one bound of the loops in
            // btnOK_Click that copy checked states into CommLanData.MKB and CommLanData.DMB.
            m_CheckBoxListMkb.Clear();
            m_CheckBoxListDmb.Clear();
            m_CheckBoxListMkb.Add(checkMK2);
            m_CheckBoxListMkb.Add(checkMK3);
            m_CheckBoxListMkb.Add(checkMK4);

            m_CheckBoxListDmb.Add(checkDM2);
            m_CheckBoxListDmb.Add(checkDM3);
            m_CheckBoxListDmb.Add(checkDM4);
            m_CheckBoxListDmb.Add(checkDM5);
            m_CheckBoxListDmb.Add(checkDM6);
            m_CheckBoxListDmb.Add(checkDM7);
            m_CheckBoxListDmb.Add(checkDM8);
            m_CheckBoxListDmb.Add(checkDM9);
            m_CheckBoxListDmb.Add(checkDM10);
            m_CheckBoxListDmb.Add(checkDM11);
            m_CheckBoxListDmb.Add(checkDM12);
            m_CheckBoxListDmb.Add(checkDM13);
            m_CheckBoxListDmb.Add(checkDM14);
            m_CheckBoxListDmb.Add(checkDM15);
            m_CheckBoxListDmb.Add(checkDM16);
        }

        /// <summary>
        /// 端末選択用ラジオボタンのリストを初期化
        /// </summary>
        private void InitTerminalRadioButton()
        {
            // Four MKB and sixteen DMB radios. All of them sit in the same group box as radioBCX,
            // so checking one unchecks the rest, and OKButtonEnabledChangeForUSB only needs to
            // find one checked.
            m_RadioButtonListMkb.Clear();
            m_RadioButtonListDmb.Clear();
            m_RadioButtonListMkb.Add(radioMK1);
            m_RadioButtonListMkb.Add(radioMK2);
            m_RadioButtonListMkb.Add(radioMK3);
            m_RadioButtonListMkb.Add(radioMK4);

            m_RadioButtonListDmb.Add(radioDM1);
            m_RadioButtonListDmb.Add(radioDM2);
            m_RadioButtonListDmb.Add(radioDM3);
            m_RadioButtonListDmb.Add(radioDM4);
            m_RadioButtonListDmb.Add(radioDM5);
            m_RadioButtonListDmb.Add(radioDM6);
            m_RadioButtonListDmb.Add(radioDM7);
            m_RadioButtonListDmb.Add(radioDM8);
            m_RadioButtonListDmb.Add(radioDM9);
            m_RadioButtonListDmb.Add(radioDM10);
            m_RadioButtonListDmb.Add(radioDM11);
            m_RadioButtonListDmb.Add(radioDM12);
            m_RadioButtonListDmb.Add(radioDM13);
            m_RadioButtonListDmb.Add(radioDM14);
            m_RadioButtonListDmb.Add(radioDM15);
            m_RadioButtonListDmb.Add(radioDM16);
        }


        #region 通信方法の切り替え

        /// <summary>
        /// LANを選択したときの画面表示処理
        /// </summary>
        private void radioLan_CheckedChanged(object sender, EventArgs e)
        {
            //表示
            panelUSB.Visible = false;
            // Shows the LAN layout: the MCX address selector and the multi-select checkbox group,
            // with the USB panel hidden.
            boxSelectMCX.Visible = true;
            boxSelectTerminalforLan.Visible = true;

            // The selector list is built from the site configuration and SelectUnitData, so
            // SetSeletUnitData has to have run already. Load calls it first.
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                this.mcxSelector.SetIpAddressList(GTI.SiteConfig, SelectUnitData);
            }
            else 
            {
                this.mcxSelector.SetIpAddressList(GTI.SiteConfig, SelectUnitData);
            }

            // Picks the first selector entry, then calls the selection handler directly. This way
            // checkbox enable states and names match that entry whether or not setting
            // SelectedIndex raised SelectedMcxChanged.
            this.mcxSelector.SelectedIndex = 0;

            // Passing null and EventArgs.Empty is enough, because the handler reads only
            // mcxSelector and GTI.SiteConfig, never its arguments.
            mcxSelector_SelectedMcxChanged(null, EventArgs.Empty);

            //居室番上書きなどを表示
            cehckLink.Checked = true;
            // LAN keeps the overwrite box checked and its group disabled, so IsLink reads true
            // while LAN is selected.
            boxLinkCheck.Enabled = false;

            // Re-evaluated here because the checkbox states may have just been cleared and a new
            // address entry selected.
            OKButtonEnabledChangeForLan();
        }

        /// <summary>
        /// USBを選択したときのMCXボタン用のリストを作成する。
        /// </summary>
        private void SetMcxConbBoxListForUsb()
        {
            // Cleared first, so switching to USB again does not pile up entries. This also resets
            // SelectedIndex to -1 until a caller sets it.
            cmbSelectMCXforUsb.Items.Clear();

            //単独配線時、MCXは1つ。

            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                // Outside MULTIPUL there is one entry: ID SelfMcxId, with its number from
                // Buildinfo at SelfMcxId - 1 (IDs count from 1, the array from 0). For example,
                // SelfMcxId 1 reads Buildinfo[0].
                cmbSelectMCXforUsb.Items.Add(new UsbMcxData(SelectUnitData.SelfMcxId, SelectUnitData.Buildinfo[SelectUnitData.SelfMcxId - 1].No));
            }
            else
            {
                // In MULTIPUL, each true slot i in the MCX use array adds ID i+1. For example,
                // [true, false, true] adds IDs 1 and 3, so the combo index and the MCX ID can
                // differ, and readers must use UsbMcxData.Id.
                bool[] mcxUseList = GTI.SiteConfig.GetMcxUseList();

                for (int i = 0; i < mcxUseList.Length; i++)
                {
                    if (mcxUseList[i])
                    {
                        //使用しているMCXを追加していく

                        cmbSelectMCXforUsb.Items.Add(new UsbMcxData(i + 1, SelectUnitData.Buildinfo[i].No));
                    }
                }

            }
        }

        //同一マシン内のファイルを指定しているので、MCXは変更可能
        //ただし、同一マシンで設定できるMCXは1つのみ
        /// <summary>
        /// MCXの選択が変更されたときの動作
        /// </summary>
        private void mcxSelector_SelectedMcxChanged(object sender, EventArgs e)
        {
            // Sets which LAN checkboxes and name boxes are enabled for the selected MCX, then
            // rewrites the names. Both steps run on each selector change.
            bool[] useMkb = null;
            bool[] useDmb = null;

            // In MULTIPUL the use arrays come per MCX. Otherwise the single site-wide arrays are
            // used, with a different index offset (see the else branch).
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                #region マルチ配管時の端末選択表示

                //チェックを全て外してから、マルチ配管の該当MCXの配管情報を引き出す。後に有効のチェックを入れて行く。

                foreach (Control ctl in boxSelectTerminalforLan.Controls)
                {
                    // Clears every CheckBox in the LAN group, checkMCX included. Each box that
                    // changes raises checkBox_CheckedChanged, which recomputes OK.
                    if (ctl is System.Windows.Forms.CheckBox)
                    {
                        ((System.Windows.Forms.CheckBox)ctl).Checked = false;
                    }
                }

                // SelectedMcxId counts from 1, and the minus one turns it into the index that the
                // use-list overloads take.
                useMkb = GTI.SiteConfig.GetMkbUseList(mcxSelector.SelectedMcxId - 1);

                useDmb = GTI.SiteConfig.GetDmbUseList(mcxSelector.SelectedMcxId - 1);

                // In this branch, use-array element i goes straight to list index i. List index 0
                // is MK2, so element 0 here describes MK2. Each name box copies its checkbox's
                // Enabled.
                for (int i = 0; i < useMkb.Length; i++)
                {
                    m_CheckBoxListMkb[i].Enabled = useMkb[i];
                    m_UnitNameListMkb_Lan[i].Enabled = m_CheckBoxListMkb[i].Enabled;
                }

                // Same direct mapping for DMB: useDmb[0] enables DM2 and its name box.
                for (int i = 0; i < useDmb.Length; i++)
                {
                    m_CheckBoxListDmb[i].Enabled = useDmb[i];
                    m_UnitNameListDmb_Lan[i].Enabled = m_CheckBoxListDmb[i].Enabled;
                }
                #endregion
            }
            else
            {
                #region 単独配管特定処理
                // The parameterless overloads return site-wide arrays. Check states are not
                // cleared in this branch, unlike the MULTIPUL one.
                useMkb = GTI.SiteConfig.GetMkbUseList();

                useDmb = GTI.SiteConfig.GetDmbUseList();
                //単独配管特定処理
                for (int i = 1; i < useMkb.Length; i++)
                {
                    // Element 0 of the single-site array belongs to unit 1, which has no LAN
                    // checkbox, so the loop starts at 1 and shifts down. useMkb[1] goes to
                    // list[0], which is MK2.
                    m_CheckBoxListMkb[i - 1].Enabled = useMkb[i];
                    m_UnitNameListMkb_Lan[i - 1].Enabled = m_CheckBoxListMkb[i - 1].Enabled;
                }

                for (int i = 1; i < useDmb.Length; i++)
                {
                    // For example, useDmb = [t, f, t] leaves DM2 (list[0]) disabled and enables
                    // DM3 (list[1]).
                    m_CheckBoxListDmb[i - 1].Enabled = useDmb[i];
                    m_UnitNameListDmb_Lan[i - 1].Enabled = m_CheckBoxListDmb[i - 1].Enabled;
                }

                #endregion
            }

            // Names are rewritten after the enable states, from SelectUnitData for the current
            // SelectedMcxId.
            RefleshTerminalNameForLan();
        }

        /// <summary>
        /// USBを選択したときの画面表示変更
        /// </summary>
        private void radioUsb_CheckedChanged(object sender, EventArgs e)
        {

            // Shows the USB layout: a single-select radio panel. The MCX address selector and the
            // LAN checkbox group are hidden.
            panelUSB.Visible = true;
            boxSelectMCX.Visible = false;
            boxSelectTerminalforLan.Visible = false;

            // Builds the enable states, and in MULTIPUL the combo entries, before OK is evaluated.
            setTerminalForUsb();

            // OK is computed from the radios as they stand. RestTerminalRadioChecked below
            // unchecks them, and each radio it unchecks raises radioButtonTerminal_CheckedChanged,
            // which recomputes OK again.
            OKButtonEnabledChangeForUSB();
            // Turning the group on raises boxLinkCheck_EnabledChanged, which checks cehckLink
            // again when it was disabled before.
            boxLinkCheck.Enabled = true;

            // Runs last, so no earlier choice of unit survives a switch into USB mode.
            RestTerminalRadioChecked();
        }

        /// <summary>
        /// USB選択時に押下できる端末の状態を決める。
        /// </summary>
        private void setTerminalForUsb()
        {
            //USB端末設定

            //単独送信時
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                #region 単独配線時の設定

                //USBの場合、送信時点で接続しているマシンにのみ送信が可能。

                //複数の設定ファイルはないのでそのままチェック(「コンボボックス不可表示」切り替え)

                if (!GTI.SiteConfig.IsUseMcx())
                {

                    // With no MCX in use, the combo stays empty and disabled.
                    // RefleshTerminalNameForUsb then works with MCX ID 0.
                    lblSelectMcxForUsb.Enabled = false;
                    cmbSelectMCXforUsb.Enabled = false;

                }
                else
                {
                    //単独配線時はMCXが1つしかないので自動選択のまま

                    SetMcxConbBoxListForUsb();

                    // Outside MULTIPUL the combo holds one entry. Selecting it reaches
                    // cmbSelectMCXforUsb_SelectedIndexChanged, which only recomputes OK in this
                    // site system.
                    cmbSelectMCXforUsb.SelectedIndex = 0;

                    lblSelectMcxForUsb.Enabled = true;
                    cmbSelectMCXforUsb.Enabled = true;

                }

                //使用していないユニットのボタンはチェック不可にする。

                bool[] useMkb = GTI.SiteConfig.GetMkbUseList();//単独配管時、useMkbが配列をそのまま参照できる

                // Here element 0 is unit 1, and the USB lists also start at MK1 and DM1, so the
                // index maps one to one. This differs from the LAN single-site branch, which
                // shifts by one.
                bool[] useDmb = GTI.SiteConfig.GetDmbUseList();//単独配管時、useDmbが配列をそのまま参照できる

                //今年度版はBCXB不使用
                bool bcxUse = false;



                // Bounded by both lengths, so a use array longer or shorter than the list stops at
                // the shorter one.
                for (int i = 0; i < useMkb.Length && i < m_RadioButtonListMkb.Count; i++)
                {
                    // Each name box copies its radio's Enabled, so unused units appear greyed
                    // together with their radio.
                    this.m_RadioButtonListMkb[i].Enabled = useMkb[i];
                    this.m_UnitNameListMkb_Usb[i].Enabled = this.m_RadioButtonListMkb[i].Enabled;
                }

                for (int i = 0; i < useDmb.Length && i < m_RadioButtonListDmb.Count; i++)
                {
                    this.m_RadioButtonListDmb[i].Enabled = useDmb[i];
                    this.m_UnitNameListDmb_Usb[i].Enabled = this.m_RadioButtonListDmb[i].Enabled;
                }

                // Only the CONTRACTOR authority sees the BCX radio. With bcxUse set to false just
                // above, it is shown but cannot be clicked. Other authorities do not see it.
                if (GTI.Authorized.Authority == Authorized.eEditAuthority.CONTRACTOR)
                {
                    //施工者ならBCXも送受信できる
                    this.radioBCX.Visible = true;
                    this.radioBCX.Enabled = bcxUse;

                }
                else
                {
                    // Hidden, so OKButtonEnabledChangeForUSB can count it only if it is checked
                    // from code.
                    this.radioBCX.Visible = false;
                }

                // Names are written after the enable states, using the combo's selected MCX ID, or
                // 0 when no MCX is in use.
                RefleshTerminalNameForUsb();
                #endregion
            }
            else
            {
                #region マルチ配線時の設定

                // マルチ配線時はコンボボックスを常に表示
                SetMcxConbBoxListForUsb();
                            
                // After Items.Clear the index is -1, so setting 0 changes it. The direct call
                // below makes sure the MULTIPUL enable states are rebuilt for this entry.
                cmbSelectMCXforUsb.SelectedIndex = 0;
                lblSelectMcxForUsb.Enabled = true;
                cmbSelectMCXforUsb.Enabled = true;

                //null,EventArgs.EmptyはEventHandlerの標準紐づけに従ったもの
                cmbSelectMCXforUsb_SelectedIndexChanged(null, EventArgs.Empty);

                #endregion
            }


            
        }

        /// <summary>
        /// コンボボックスを変更後、MCXユニットを切り替えて利用可能状態のボタンを表示する。
        /// </summary>
        private void cmbSelectMCXforUsb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Outside MULTIPUL the enable states were already set by setTerminalForUsb, so a combo
            // change only needs OK recomputed.
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                OKButtonEnabledChangeForUSB();

                // Nothing below applies to a single-MCX site.
                return;
            }

            // Clears any unit picked under the previous MCX, since the same radio may stand for a
            // different device on the new one.
            RestTerminalRadioChecked();

            // Entries are UsbMcxData built by SetMcxConbBoxListForUsb. Id counts from 1, so Id - 1
            // is the index for the per-MCX use lists.
            UsbMcxData data = (UsbMcxData)cmbSelectMCXforUsb.SelectedItem;

            // These are read again on each combo change because each MCX has its own wiring.
            bool[] useMkb = GTI.SiteConfig.GetMkbUseList(data.Id - 1);//配線情報の再取得

            // Same per-MCX read for DMB.
            bool[] useDmb = GTI.SiteConfig.GetDmbUseList(data.Id - 1);//配線情報の再取得

            //今年度版はBCXB不使用
            bool bcxUse = false;

            //ボタン使用可能チェック
            m_RadioButtonListMkb[0].Enabled = false;
            // Its name box is greyed with it.
            m_UnitNameListMkb_Usb[0].Enabled = false;

            // The per-MCX array is shifted up by one: useMkb[0] drives list[1], which is MK2. This
            // matches the per-MCX mapping in the LAN branch, where element 0 also means unit 2.
            for (int i = 0; i < useMkb.Length && i <= m_RadioButtonListMkb.Count; i++)
            {
                // For example, useMkb = [true, false] enables MK2 and disables MK3.
                this.m_RadioButtonListMkb[i + 1].Enabled = useMkb[i];
                this.m_UnitNameListMkb_Usb[i + 1].Enabled = m_RadioButtonListMkb[i + 1].Enabled;
            }
            // DM1 is disabled for the same reason.
            m_RadioButtonListDmb[0].Enabled = false;
            m_UnitNameListDmb_Usb[0].Enabled = false;

            // For example, useDmb = [false, true] leaves DM2 disabled and enables DM3.
            for (int i = 0; i < useDmb.Length && i <= m_RadioButtonListDmb.Count; i++)
            {
                this.m_RadioButtonListDmb[i + 1].Enabled = useDmb[i];
                this.m_UnitNameListDmb_Usb[i + 1].Enabled = m_RadioButtonListDmb[i + 1].Enabled;
            }
            
            // Like the single-site path, except that the BCXB name box also copies the radio's
            // Enabled here.
            if (GTI.Authorized.Authority == Authorized.eEditAuthority.CONTRACTOR)
            {
                //施工者ならBCXも送受信できる
                this.radioBCX.Visible = true;
                this.radioBCX.Enabled = bcxUse;
                // Greyed out when the BCX radio is disabled.
                this.txtUsbBCXB.Enabled = this.radioBCX.Enabled;

            }
            else
            {
                this.radioBCX.Visible = false;
            }

            // Rewrites names for data.Id, so the labels follow the MCX just chosen.
            RefleshTerminalNameForUsb();
        }
        #endregion

        /// <summary>
        /// Picks the starting mode. SetSeletUnitData must come first because the selector list, the
        /// USB combo and every name refresh read SelectUnitData.
        /// </summary>
        private void W13_SelectCommunications_Load(object sender, EventArgs e)
        {
            // Loads SelectUnitData.
            SetSeletUnitData();

            // With no MCX configured, only USB is possible.
            if (!GTI.SiteConfig.IsUseMcx())
            {
                //単独送信時、MCXの設定がなければ直接USBダウンロード画面にする
                radioUsb.Checked = true;

                //変更不可にする
                radioLan.Enabled = false;

                //表示
                boxSelectMCX.Visible = false;
                // The designer starts with LAN checked, so setting radioUsb above raises
                // radioUsb_CheckedChanged. These lines and setTerminalForUsb below set the same
                // layout again directly.
                boxSelectTerminalforLan.Visible = false;
                panelUSB.Visible = true;

                //居室番上書きなどを表示
                cehckLink.Checked = true;
                // Enabling the group raises boxLinkCheck_EnabledChanged, which keeps cehckLink
                // checked.
                boxLinkCheck.Enabled = true;

                // Sets the USB enable states and names for the no-MCX case.
                setTerminalForUsb();
            }
            else
            {
                //LAN通信画面を最初に表示させる


                radioLan.Checked = true;

                // radioLan is already checked from the designer, so the assignment above raises no
                // CheckedChanged. That is why this branch repeats the radioLan_CheckedChanged
                // setup by hand.
                boxSelectMCX.Visible = true;
                boxSelectTerminalforLan.Visible = true;

                // Hides the USB panel.
                panelUSB.Visible = false;

                //居室番上書きなどを表示
                cehckLink.Checked = true;
                // Matches radioLan_CheckedChanged: in LAN the link option stays checked and
                // locked.
                boxLinkCheck.Enabled = false;

                // Fills the address list from the site configuration and the SelectUnitData just
                // loaded.
                if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
                {
                    this.mcxSelector.SetIpAddressList(GTI.SiteConfig, SelectUnitData);
                }
                else 
                {
                    this.mcxSelector.SetIpAddressList(GTI.SiteConfig, SelectUnitData);
                }

                // Selects the first entry.
                this.mcxSelector.SelectedIndex = 0;

                // Called directly so the checkbox states and names follow the first entry.
                mcxSelector_SelectedMcxChanged(null, EventArgs.Empty);
            }

            // OK starts disabled in both paths. Only the selection and address handlers turn it on
            // afterwards.
            btnOK.Enabled = false;
        }

        //言語選択設定
        public override void SetLanguage()
        {
            //設定ファイル語句取得

            if (sendType == eSendType.Upload)
            {
                // Upload and import use different window titles and instruction texts. Any
                // sendType other than Upload gets the import wording.
                this.Text = GTI.LangFile.COMU_EXP_PARTNERS_SELECT;
                // Instruction text for the LAN group.
                lblSelectTerminalforLan.Text = GTI.LangFile.COMU_TERMINAL_SELECT_EXP;
                // Instruction text for the USB group.
                lblSelectTerminalforUsb.Text = GTI.LangFile.COMU_TERMINAL_SELECT_EXP_USB;
            }
            else
            {
                // Import wording.
                this.Text = GTI.LangFile.COMU_IMP_PARTNERS_SELECT;
                // Import instruction for LAN.
                lblSelectTerminalforLan.Text = GTI.LangFile.COMU_TERMINAL_SELECT_IMP;
                // Import instruction for USB.
                lblSelectTerminalforUsb.Text = GTI.LangFile.COMU_TERMINAL_SELECT_IMP_USB;
            }

            // The rest is the same for both directions.
            boxSelectComm.Text = GTI.LangFile.COMU_METHOD_SELECT_TITLE;
            lblSelectComm.Text = GTI.LangFile.COMU_METHOD_SELECT;
            radioUsb.Text = GTI.LangFile.COMU_METHOD_USB_RADIO;
            radioLan.Text = GTI.LangFile.COMU_METHOD_LAN_RADIO;
            boxSelectMCX.Text = GTI.LangFile.COMU_IPA_TITLE;
            lblSelectMCX.Text = GTI.LangFile.COMU_IPA_SELECT;

            // Both unit groups share one title.
            boxSelectTerminalforLan.Text = GTI.LangFile.COMU_TERMINAL_SELECT_TITLE;
            boxSelectTerminalforUsb.Text = GTI.LangFile.COMU_TERMINAL_SELECT_TITLE;
             
            // The selector's own captions are set through its properties.
            this.mcxSelector.LabelTextIPAddress = GTI.LangFile.LBL_BUILDING_IPADDRESS;
            this.mcxSelector.BtnTextUpDate = GTI.LangFile.COMU_GET_IPADDRESS;
            // Redraws the selector so the new captions show.
            this.mcxSelector.Refresh();

            // The A and B line labels are shared by both layouts.
            this.lblLineA.Text = GTI.LangFile.LBL_LINE_A;
            this.lblLineA_Lan.Text = GTI.LangFile.LBL_LINE_A;
            this.lblLineB.Text = GTI.LangFile.LBL_LINE_B;
            this.lblLineB_Lan.Text = GTI.LangFile.LBL_LINE_B;

            // Caption of the room ID overwrite group.
            boxLinkCheck.Text = GTI.LangFile.RESIDENCE_LINK_TITLE;
            cehckLink.Text = GTI.LangFile.CHECH_MSG;

            // OK and Cancel captions.
            btnOK.Text = GTI.LangFile.ID2OK;
            btnCancel.Text = GTI.LangFile.ID2CANCEL;
        }
        
        #region OKボタンの有効／無効を設定する

        //IPアドレスの変更が行われたらOKボタンの有効／無効を設定する
        private void mcxSelector_IPAddressValueChanged(object sender, EventArgs e)
        {
            // Editing the address can enable or disable OK, since OK requires a non-empty
            // SelectedIPAddress.
            OKButtonEnabledChangeForLan();
        }

        //端末選択チェックボックスが押下されたらOKボタンの有効／無効を設定する
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by every LAN checkbox, checkMCX included. It also fires for unchecks made
            // from code, such as the clearing loop in mcxSelector_SelectedMcxChanged.
            OKButtonEnabledChangeForLan();
        }

        /// <summary>
        /// SiteSelectメソッドの引数に対象ファイルの情報を反映する
        /// </summary>
        private void SetSeletUnitData()
        {
            // Decides which saved unit file supplies Buildinfo, EntInfo and GuardInfo for the
            // whole dialog. Each load sits inside an empty catch, so a failed read leaves
            // SelectUnitData as the blank UnitData made below, or as whatever was assigned before
            // the throw.
            string path_mcx = string.Empty;

            // A fresh object means a failed load leaves empty data rather than null.
            SelectUnitData = new UnitData();

            // Non-MULTIPUL sites read one MCX file, or a unit file when no MCX is used.
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                //単独配線

                if (GTI.SiteConfig.IsUseMcx())
                {
                    #region MCXの場合

                    //MCXが接続されている時のファイルの読み込み処理
                    path_mcx = Path.Combine(GTI.SiteConfig.SiteFolder, GTI.LangFile.LBL_MCX + LangFile.EXTENSION);
                    // The file sits directly in SiteFolder, named LBL_MCX plus LangFile.EXTENSION.
                    try
                    {
                        // Loads the MCX file.
                        SelectUnitData.LoadUnitDataSaveFile(path_mcx);
                    }
                    catch { }
                    #endregion
                }
                else
                {
                    #region MPUの場合

                    // The main form's selected name has LBL_DMB_DB replaced by LBL_DMB, so the
                    // dictionary lookup uses the LBL_DMB spelling.
                    string unitName = GTI.MainForm.GetSelectedUnitName().Replace(GTI.LangFile.LBL_DMB_DB, GTI.LangFile.LBL_DMB); ;

                    //端末名から選択データを取得する
                    try
                    {
                        // An unknown name makes the dictionary lookup throw. The catch below then
                        // leaves the blank UnitData in place.
                        if (!string.IsNullOrEmpty(unitName))
                        {
                            //通常はこの処理
                            SelectUnitData = GTI.UnitDataGroup.UnitDataDict[unitName];
                        }
                        else
                        {
                            //名前が取得できなければ、MKBを優先して取得を行う
                            bool[] useMkb = GTI.SiteConfig.GetMkbUseList();

                            // With no name, the first used MKB wins. For example, useMkb = [false,
                            // true] gives LBL_MKB + "2" + EXTENSION.
                            for (int i = 0; i < useMkb.Length; i++)
                            {
                                if (useMkb[i])
                                {
                                    // The unit number is the index plus one.
                                    path_mcx = Path.Combine(GTI.SiteConfig.SiteFolder, GTI.LangFile.LBL_MKB + (i + 1).ToString() + LangFile.EXTENSION);
                                    // Stops at the first match.
                                    break;
                                }
                            }

                            //文字が入るまでは繰り返し処理
                            if (string.IsNullOrEmpty(path_mcx))
                            {
                                // DMB is tried only when no MKB is marked as used.
                                bool[] useDmb = GTI.SiteConfig.GetDmbUseList();

                                // Same first-match rule for DMB.
                                for (int i = 0; i < useDmb.Length; i++)
                                {
                                    if (useDmb[i])
                                    {
                                        // For example, useDmb = [false, false, true] gives LBL_DMB
                                        // + "3" + EXTENSION.
                                        path_mcx = Path.Combine(GTI.SiteConfig.SiteFolder, GTI.LangFile.LBL_DMB + (i + 1).ToString() + LangFile.EXTENSION);
                                        // Stops at the first match.
                                        break;
                                    }
                                }
                            }

                            // Loads whichever path the two loops found.
                            SelectUnitData.LoadUnitDataSaveFile(path_mcx);
                        }
                    }
                    catch { }
                    #endregion
                    
                }

            }
            else
            {
                //マルチ配線時
                bool[] useMcx = GTI.SiteConfig.GetMcxUseList();

                // In MULTIPUL, any non-empty selection loads the dictionary entry keyed LBL_MCX,
                // whatever unit is actually selected.
                try
                {
                    // Only checks that some name is selected.
                    if (!string.IsNullOrEmpty(GTI.MainForm.GetSelectedUnitName()))
                    {
                        // Reads the shared LBL_MCX entry.
                        SelectUnitData = GTI.UnitDataGroup.UnitDataDict[GTI.LangFile.LBL_MCX];
                    }
                    else
                    {
                        // Replaced again so a failed load still leaves empty data, not a
                        // half-filled object.
                        SelectUnitData = new UnitData();

                        //データ名が取得できなかったら適当にMCXを引き出して配管情報を取得させる。
                        for (int i = 0; i < useMcx.Length; i++)
                        {
                            // Each MCX has its own subfolder: the first used index i opens
                            // SiteFolder/(LBL_MCX + (i+1))/MCX.gtn. For example, [false, true]
                            // opens folder LBL_MCX + "2".
                            if (useMcx[i])
                            {
                                // The file name is fixed.
                                string path = Path.Combine(GTI.SiteConfig.SiteFolder, GTI.LangFile.LBL_MCX + (i + 1).ToString(), "MCX.gtn");
                                // Loads it.
                                SelectUnitData.LoadUnitDataSaveFile(path);
                                // Only the first used MCX is read.
                                break;
                            }

                        }
                    }
                }
                catch { }

            }
        }
        /// <summary>
        /// OKボタンの有効／無効を切り替える
        /// </summary>
        private void OKButtonEnabledChangeForLan()
        {
            // OK for LAN needs a non-empty selected address and at least one checked CheckBox in
            // the LAN group. checkMCX counts; only Checked is tested, not Enabled.
            bool bIsEnabled = false;
            
            // With an empty address, bIsEnabled stays false and the loop is skipped.
            if (!string.IsNullOrEmpty(mcxSelector.SelectedIPAddress))
            {      
                //送受信対象機器の端末を一つ以上選択しなければ、OKボタンは押下不可
                foreach (Control ctl in boxSelectTerminalforLan.Controls)
                {
                    //端末選択ボタンの場合、選択状態を取得する
                    if (ctl is CheckBox && ((CheckBox)ctl).Checked)
                    {
                        // The first checked box settles the result.
                        bIsEnabled = true;
                        // Leaves the loop.
                        break;
                    }
                    else
                    {
                        // Only reached while no checked box has been found yet, so the outcome is
                        // true as soon as any box is checked.
                        bIsEnabled = false;
                    }                    
                }
            }
            //IPアドレスが未選択ならOKボタンは押下不可

            btnOK.Enabled = bIsEnabled;
        }


        /// <summary>
        /// OK for USB needs some checked radio among the MKB list, the DMB list or radioBCX. The
        /// radios share one group box, so at most one is checked.
        /// </summary>
        private void OKButtonEnabledChangeForUSB()
        {
            // Starts false.
            bool bIsEnabled = false;

            // MKB radios are checked first.
            foreach (RadioButton btn in m_RadioButtonListMkb)
            {
                // Any checked one is enough.
                if (btn.Checked)
                {
                    // Marks OK as allowed.
                    bIsEnabled = true;
                    // Leaves the loop.
                    break;
                }
            }
            
            // The DMB list is scanned only when no MKB radio is checked.
            if (!bIsEnabled)
            {
                // Scans the DMB radios.
                foreach (RadioButton btn in m_RadioButtonListDmb)
                {
                    // Any checked one is enough.
                    if (btn.Checked)
                    {
                        // Marks OK as allowed.
                        bIsEnabled = true;
                        // Leaves the loop.
                        break;
                    }
                }

            }

            // BCX counts even though it is not in either list.
            if (radioBCX.Checked)
            {
                // Marks OK as allowed.
                bIsEnabled = true;
            }

            // Applies the result to the OK button.
            btnOK.Enabled = bIsEnabled;
        }


        /// <summary>
        /// Unchecks every USB unit radio, BCX first. Each radio whose state changes raises
        /// radioButtonTerminal_CheckedChanged, which recomputes OK and the link group state.
        /// </summary>
        private void RestTerminalRadioChecked()
        {

            // Unchecks BCX.
            this.radioBCX.Checked = false;

            // Unchecks the MKB radios.
            foreach (RadioButton btn in m_RadioButtonListMkb)
            {
                // Each change raises radioButtonTerminal_CheckedChanged.
                btn.Checked = false;
            }
            // Unchecks the DMB radios.
            foreach (RadioButton btn in m_RadioButtonListDmb)
            {
                // Same event per change.
                btn.Checked = false;
            }
        }
        #endregion

        #region 各種動作ボタンの押下

        /// <summary>
        /// OK is re-evaluated on any radio change. This handler is the only place that enables it for
        /// USB after a reset.
        /// </summary>
        private void radioButtonTerminal_CheckedChanged(object sender, EventArgs e)
        {


            //どのボタンが変更されたかのチェック

            OKButtonEnabledChangeForUSB();

            // CheckedChanged fires on both check and uncheck, so the sender may be a radio that
            // was just cleared. When the sender is BCX, the overwrite option is cleared and
            // locked. Any other radio unlocks the group, and boxLinkCheck_EnabledChanged then
            // checks the option again.
            if (radioBCX.Equals((RadioButton)sender))
            {
                // Clears the overwrite option.
                cehckLink.Checked = false;
                // Locks its group.
                boxLinkCheck.Enabled = false;
            }
            else
            {
                // Unlocks the group.
                boxLinkCheck.Enabled = true;
            }

        }

        /// <summary>
        /// 端末名称を更新する
        /// </summary>
        private void RefleshTerminalNameForLan()
        {
            // Reads the selector's MCX ID, which counts from 1. It indexes Buildinfo below after
            // subtracting 1, so it must be at least 1 here.
            int mcxId = this.mcxSelector.SelectedMcxId;

            // Outside MULTIPUL the MCX label is bare. In MULTIPUL the ID is appended, so ID 2
            // shows as LBL_MCX + "2".
            string mcxName = GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL ? GTI.LangFile.LBL_MCX : GTI.LangFile.LBL_MCX + mcxId;

            // Builds "[name] No Name" from Buildinfo at mcxId - 1.
            this.txtLanMCX.Text = string.Format("[{0}] {1} {2}", mcxName, SelectUnitData.Buildinfo[mcxId - 1].No, SelectUnitData.Buildinfo[mcxId - 1].Name);

            // Gets the sorted guard stations for this MCX.
            GuardStationInfo[] guards = GetGuardStationInfo(mcxId);

            // Walks the LAN MKB name boxes.
            for (int i = 0; i < m_CheckBoxListMkb.Count; i++)
            {
                // Stays null when no station matches.
                GuardStationInfo guard = null;

                // Looks for the matching station.
                foreach (GuardStationInfo info in guards)
                {
                    // The LAN index is unit i+2, so list entry 0 looks for GuardStationID 2.
                    if (info.GuardStationID == (i + 2))
                    {
                        // Keeps the match.
                        guard = info;
                        // Stops at the first match.
                        break;
                    }
                }

                // && binds tighter than ||, so the bare label appears when there is no match, or
                // when both No and Name are empty.
                if (guard == null || string.IsNullOrEmpty(guard.No)&& string.IsNullOrEmpty(guard.Name))
                {
                    // For example, i = 0 with no data shows "[<LBL_MKB>2]".
                    this.m_UnitNameListMkb_Lan[i].Text = string.Format("[{0}{1}]", GTI.LangFile.LBL_MKB, (i + 2).ToString());
                }
                else
                {
                    // With data it shows "[<LBL_MKB>2] No Name".
                    this.m_UnitNameListMkb_Lan[i].Text = string.Format("[{0}{1}] {2} {3}", GTI.LangFile.LBL_MKB, (i + 2).ToString(),guard.No ,guard.Name);
                }
            }

            // DMB boxes show LBL_DMB_DB by default.
            string dmbName = GTI.LangFile.LBL_DMB_DB;

            //MCX単独の時は考慮しない
            if (GTI.SiteConfig.SiteSystem==SiteConfig.eSiteSystem.MULTIPUL && GTI.SiteConfig.GetMcxKindToString(mcxId-1).Equals(GTI.LangFile.LBL_BUILDING_CENTRAL))
            {
                // Only a MULTIPUL MCX whose kind string equals LBL_BUILDING_CENTRAL shows LBL_DMB
                // instead.
                dmbName = GTI.LangFile.LBL_DMB;
            }

            
            // Gets the sorted entrances for this MCX.
            EntranceInfo[] entrance = GetEntranceInfo(mcxId);

            // Walks the LAN DMB name boxes.
            for (int i = 0; i < m_CheckBoxListDmb.Count; i++)
            {
                // Stays null when no entrance matches.
                EntranceInfo ent = null;

                // Looks for the matching entrance.
                foreach (EntranceInfo info in entrance)
                {
                    // Same i+2 offset: list entry 0 looks for EntranceID 2.
                    if (info.EntranceID == (i + 2))
                    {
                        // Keeps the match.
                        ent = info;
                        // Stops at the first match.
                        break;
                    }
                }

                // Same rule as for MKB: the bare label when nothing matches or both fields are
                // empty.
                if (ent == null || string.IsNullOrEmpty(ent.No) && string.IsNullOrEmpty(ent.Name))
                {
                    // Bare label.
                    this.m_UnitNameListDmb_Lan[i].Text = string.Format("[{0}{1}]", dmbName, (i + 2).ToString());
                }
                else
                {
                    // Label with number and name.
                    this.m_UnitNameListDmb_Lan[i].Text = string.Format("[{0}{1}] {2} {3}", dmbName, (i + 2).ToString(), ent.No,ent.Name);
                }
            }
        }

        /// <summary>
        /// 端末名称を更新する
        /// </summary>
        private void RefleshTerminalNameForUsb()
        {
            // Gives 0 when no MCX is in use. Otherwise it is the Id of the selected combo entry,
            // not its index, since the combo may skip unused MCX IDs.
            int mcxId = !GTI.SiteConfig.IsUseMcx() == true ? 0 : ((UsbMcxData)this.cmbSelectMCXforUsb.SelectedItem).Id;

            // The BCXB box shows only its label.
            this.txtUsbBCXB.Text = string.Format("[{0}]", GTI.LangFile.LBL_BCXB);

            // Gets the sorted guard stations for this MCX.
            GuardStationInfo[] guards = GetGuardStationInfo(mcxId);

            // Walks the USB MKB name boxes.
            for (int i = 0; i < m_RadioButtonListMkb.Count; i++)
            {
                // Stays null when no station matches.
                GuardStationInfo guard = null;

                // Looks for the matching station.
                foreach (GuardStationInfo info in guards)
                {
                    // USB lists start at unit 1, so the offset here is i+1: entry 0 looks for
                    // GuardStationID 1.
                    if (info.GuardStationID == (i + 1))
                    {
                        // Keeps the match.
                        guard = info;
                        // Stops at the first match.
                        break;
                    }
                }

                // Bare label when nothing matches or both fields are empty.
                if (guard == null || string.IsNullOrEmpty(guard.No) && string.IsNullOrEmpty(guard.Name))
                {
                    // For example, i = 3 with no data shows "[<LBL_MKB>4]".
                    this.m_UnitNameListMkb_Usb[i].Text = string.Format("[{0}{1}]", GTI.LangFile.LBL_MKB, (i + 1).ToString());
                }
                else
                {
                    // Label with number and name.
                    this.m_UnitNameListMkb_Usb[i].Text = string.Format("[{0}{1}] {2} {3}", GTI.LangFile.LBL_MKB, (i + 1).ToString(),guard.No, guard.Name);
                }
            }

            // DMB boxes show LBL_DMB_DB by default.
            string dmbName = GTI.LangFile.LBL_DMB_DB;

            //MCX単独の時は考慮しない
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL && GTI.SiteConfig.GetMcxKindToString(mcxId - 1).Equals(GTI.LangFile.LBL_BUILDING_CENTRAL))
            {
                // A central MCX in MULTIPUL shows LBL_DMB, the same rule as the LAN refresh.
                dmbName = GTI.LangFile.LBL_DMB;
            }

            // Gets the sorted entrances for this MCX.
            EntranceInfo[] entrance = GetEntranceInfo(mcxId);

            // Walks the USB DMB name boxes.
            for (int i = 0; i < m_RadioButtonListDmb.Count; i++)
            {
                // Stays null when no entrance matches.
                EntranceInfo ent = null;

                // Looks for the matching entrance.
                foreach (EntranceInfo info in entrance)
                {
                    // Entry i looks for EntranceID i+1.
                    if (info.EntranceID == (i + 1))
                    {
                        // Keeps the match.
                        ent = info;
                        // Stops at the first match.
                        break;
                    }
                }

                // Bare label when nothing matches or both fields are empty.
                if (ent == null || string.IsNullOrEmpty(ent.No) && string.IsNullOrEmpty(ent.Name))
                {
                    // Bare label.
                    this.m_UnitNameListDmb_Usb[i].Text = string.Format("[{0}{1}]", dmbName, (i + 1).ToString());
                }
                else
                {
                    // Label with number and name.
                    this.m_UnitNameListDmb_Usb[i].Text = string.Format("[{0}{1}]{2} {3}", dmbName, (i + 1).ToString(),ent.No, ent.Name);
                }
            }
        }

        /// <summary>
        /// 指定したMCX IDのエントランスを全てDMB IDを昇順で取得する
        /// </summary>
        private EntranceInfo[] GetEntranceInfo(int mcxId)
        {
            // Collects the SelectUnitData entrances with a non-empty No that belong to one
            // building, sorted by entrance ID. A null SelectUnitData gives an empty array.
            List<EntranceInfo> tempList = new List<EntranceInfo>();

            // Nothing to collect without unit data.
            if (SelectUnitData != null)
            {
                // Walks every entrance.
                foreach (EntranceInfo ent in SelectUnitData.EntInfo)
                {
                    // Null entries and entries without a number are dropped, so callers never see
                    // an empty No.
                    if (ent == null || string.IsNullOrEmpty(ent.No))
                    {
                        // Skips them.
                        continue;
                    }

                    // Outside MULTIPUL the mcxId argument is ignored and SelfMcxId filters
                    // instead. That is why the USB refresh can pass 0 there.
                    if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
                    {
                        //単独配管時
                        if (ent.BulidingID != SelectUnitData.SelfMcxId)
                        {
                            // Skips entrances of other buildings.
                            continue;
                        }
                        else
                        {
                            // Keeps this one.
                            tempList.Add(ent);
                        }
                    }
                    else
                    {
                        // In MULTIPUL the argument is the filter.
                        if (ent.BulidingID != mcxId)
                        {
                            // Skips entrances of other buildings.
                            continue;
                        }

                        // Keeps this one.
                        tempList.Add(ent);
                    }
                }
            }

            // Sorting by entrance ID puts them in ascending ID order. Callers still search for
            // each ID rather than rely on position.
            tempList.Sort(new EntranceComparer(EntranceComparer.eSortItem.EntranceId));

            // Returns the sorted array.
            return tempList.ToArray();
        }

        /// <summary>
        /// 指定したMCX IDの警備室を全てDMB IDを昇順で取得する
        /// </summary>
        private GuardStationInfo[] GetGuardStationInfo(int mcxId)
        {
            // Same filter and sort as GetEntranceInfo, applied to GuardInfo and sorted by guard
            // station ID.
            List<GuardStationInfo> tempList = new List<GuardStationInfo>();

            // Nothing to collect without unit data.
            if (SelectUnitData != null)
            {
                // Walks every guard station.
                foreach (GuardStationInfo guard in SelectUnitData.GuardInfo)
                {
                    // Null entries and entries without a number are dropped.
                    if (guard == null || string.IsNullOrEmpty(guard.No))
                    {
                        // Skips them.
                        continue;
                    }

                    // Outside MULTIPUL, SelfMcxId filters and the argument is ignored.
                    if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
                    {
                        //単独配管時
                        if (guard.BulidingID != SelectUnitData.SelfMcxId)
                        {
                            // Skips stations of other buildings.
                            continue;
                        }
                        else
                        {
                            // Keeps this one.
                            tempList.Add(guard);
                        }
                    }
                    else
                    {
                        // In MULTIPUL the argument is the filter.
                        if (guard.BulidingID != mcxId)
                        {
                            // Skips stations of other buildings.
                            continue;
                        }

                        // Keeps this one.
                        tempList.Add(guard);
                    }
                }
            }

            // Ascending guard station ID.
            tempList.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.GuardStationId));

            // Returns the sorted array.
            return tempList.ToArray();
        }
        #endregion

        #region 確認用

        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each failed check shows an error and returns without setting DialogResult, so the
            // dialog stays open for another try.
            if (radioLan.Checked)
            {
                #region LAN通信を行う条件が整っているかの確認
                //正しいIP形式であるかのチェック
                if (!mcxSelector.CheckIPAddressAndChangeColor(true, Color.Empty, Color.Red))
                {
                    // Rejects an address the selector judges badly formed.
                    W09_Error.Show(GTI.LangFile.ERR_BUILDING_INFO_FORMAT_IPADDRESS);
                    // Stays open.
                    return;
                }
                //対象機器の通信状況
                else if (!LanComm.CheckEnabledOfNic())
                {
                    //送受信対象機器需要
                    W09_Error.Show(GTI.LangFile.ERR_LAN_DISCONNECTION);
                    // Stops when LanComm.CheckEnabledOfNic reports false.
                    return;
                }
                #endregion

                // A fresh result object is made only after both checks pass.
                CommLanData = new LanComm.CommLanData();
                
                //選択されているMCX名称を取得する
                string mcxName = mcxSelector.SelectedMcxName;

                //選択されているMCX名称をLanCommのデータにもセットしておく
                CommLanData.SetMcxName(mcxName);

                //選択されているIPアドレスを取得する
                HostIPAddr = mcxSelector.SelectedIPAddress;

                #region チェックボックスの情報を反映する
                // The MCX flag is stored separately, because checkMCX is not in the MKB or DMB
                // lists.
                CommLanData.SetTargetMcx(checkMCX.Checked);

                // Copied index for index, so CommLanData.MKB[0] carries MK2, the same i+2 offset
                // as the lists. The loop stops at the shorter length.
                for (int i = 0; i < m_CheckBoxListMkb.Count && i < CommLanData.MKB.Length; i++)
                {
                    // Copies one MKB state.
                    CommLanData.MKB[i] = m_CheckBoxListMkb[i].Checked;
                }
                // Same for DMB: CommLanData.DMB[0] carries DM2.
                for (int i = 0; i < m_CheckBoxListDmb.Count && i < CommLanData.DMB.Length; i++)
                {
                    // Copies one DMB state.
                    CommLanData.DMB[i] = m_CheckBoxListDmb[i].Checked;
                }

                // 切換えた時のみTrue
                if (mcxName.Equals(GTI.MainForm.GetMcxNodeName()))
                {
                    // False when the selected MCX name equals the main form's current MCX node
                    // name.
                    CommLanData.SetIsChangeMcx(false);
                }
                else
                {
                    // True when it differs.
                    CommLanData.SetIsChangeMcx(true);
                }

                // The file checks run only for uploads. By then CommLanData and HostIPAddr are
                // already set, even if the check then keeps the dialog open.
                if (sendType == eSendType.Upload)
                {
                    // 送信時の居室数確認
                    if (!CheckDataBeforUpload(mcxName, checkMCX.Checked, CommLanData.MKB.ToArray(), CommLanData.DMB.ToArray()))
                    {
                        // Stays open when a file check fails.
                        return;
                    }
                }
                #endregion
            }

            else
            {
                // Stays empty outside MULTIPUL, and CommUsbData then carries an empty MCX name.
                string mcxName = string.Empty;

                // Gets the selected unit name below.
                string uintName = string.Empty;

                // True only when a different MCX is chosen in the combo.
                bool isChangeMcx = false;

                // The DMB label used to build the unit name.
                string dmbType = string.Empty;
                //送受信対象機器需要
                if (!radioBCX.Checked)
                {
                    // Filled in by CheckEnabledOfUsb, and only read to pick the error text.
                    int port = 0;//未使用

                    // Checks the USB connection.
                    if (!UsbComm.CheckEnabledOfUsb(out port))
                    {
                        // port 0 chooses the disconnection text. Any other value chooses the text
                        // for more than one unit.
                        string errmsg = (port == 0 ? GTI.LangFile.ERR_USB_DISCONNECTION : GTI.LangFile.ERR_USB_PLURAL_UNIT);
                        // Shows the error.
                        W09_Error.Show(errmsg);

                        // Stays open.
                        return;
                    }
                }
                else
                {
                    // BCX is checked through Comm.CheckEnabledOfCOMPort instead of the USB check.
                    if (!Comm.CheckEnabledOfCOMPort())
                    {
                        // Shows the disconnection error.
                        W09_Error.Show(GTI.LangFile.ERR_USB_DISCONNECTION);
                        // Stays open.
                        return;
                    }
                }

                //選択されているMCXと名称を取得する
                if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.SINGLE)
                {
                    // This compares against SINGLE, so any other site system value takes the else
                    // branch and reads the combo.
                    dmbType = GTI.LangFile.LBL_DMB_DB;
                }
                else
                {
                    // Name is LBL_MCX plus the entry's Id. See UsbMcxData.
                    mcxName = ((UsbMcxData)cmbSelectMCXforUsb.SelectedItem).Name;

                    // Compares it with the main form's current MCX node.
                    if (!mcxName.Equals(GTI.MainForm.GetMcxNodeName()))
                    {
                        // Marks a changed MCX.
                        isChangeMcx = true;
                    }

                    //マルチの時は、dbの表記があるのはセンターのみ
                    string mcxType = GTI.SiteConfig.GetMcxKindToString(((UsbMcxData)cmbSelectMCXforUsb.SelectedItem).Id - 1);

                    // The kind lookup takes Id - 1. Only a central MCX uses LBL_DMB in unit names.
                    if (mcxType.Equals(GTI.LangFile.LBL_BUILDING_CENTRAL))
                    {
                        // Central MCX.
                        dmbType = GTI.LangFile.LBL_DMB;
                    }
                    else
                    {
                        // Any other MCX kind.
                        dmbType = GTI.LangFile.LBL_DMB_DB;
                    }
                }
                //選択されているUnitNameを取得する
                //MKBを選択時
                if (!radioBCX.Checked)
                {
                    // The radios are exclusive, so the first checked one is the choice. MKB index
                    // i gives LBL_MKB + (i+1).
                    for (int i = 0; i < m_RadioButtonListMkb.Count; i++)
                    {
                        // Found the checked MKB radio.
                        if (m_RadioButtonListMkb[i].Checked)
                        {
                            // For example, MK3 gives LBL_MKB + "3".
                            uintName = GTI.LangFile.LBL_MKB + (i + 1).ToString();
                            // Stops at the first match.
                            break;
                        }
                    }

                    //DMBを選択時
                    if (string.IsNullOrEmpty(uintName))
                    {
                        // Searched only when no MKB radio was checked.
                        for (int i = 0; i < m_RadioButtonListDmb.Count; i++)
                        {
                            // Found the checked DMB radio.
                            if (m_RadioButtonListDmb[i].Checked)
                            {
                                // For example, DM5 under a central MCX gives LBL_DMB + "5".
                                uintName = dmbType + (i + 1).ToString();
                                // Stops at the first match.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // BCX uses its own fixed label.
                    uintName = GTI.LangFile.LBL_BCXB;
                }

                // Pre-upload file check.
                if (sendType == eSendType.Upload)
                {
                    // 送信時の居室数確認
                    if (!CheckDataBeforUpload(mcxName, uintName))
                    {
                        // Stays open when it fails.
                        return;
                    }
                }

                // Made only after the connection and file checks pass.
                CommUsbData = new CommCommon.CommUsbData(mcxName, uintName, isChangeMcx);

            }
            // Reached only when the chosen branch raised no error. The caller then reads
            // CommLanData or CommUsbData according to commLine.
            this.DialogResult = DialogResult.OK;
            // Closes the dialog.
            this.Close();
        }

        /// <summary>
        /// 指定のMCXとユニット名称で送信前の居室調査を行う。異常があれば送信中止の確認表示する
        /// </summary>
        /// <param name="mcxName"></param>
        /// <param name="unitName"></param>
        /// <returns></returns>
        private bool CheckDataBeforUpload(string mcxName, string unitName)
        {
            // Returns true at once for anything but an upload.
            if (sendType != eSendType.Upload)
            {
                //送信時のみ確認処理
                return true;
            }

            //ユニット名称を一致する
            unitName = unitName.Replace(GTI.LangFile.LBL_DMB_DB, GTI.LangFile.LBL_DMB);

            //取得パス
            string path = string.Empty;

            // Outside MULTIPUL the file sits directly in SiteFolder. In MULTIPUL it is in the
            // MCX's subfolder, for example SiteFolder/(LBL_MCX + "2")/unitName.gtn.
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                //単独配管
                path = Path.Combine(GTI.SiteConfig.SiteFolder, unitName + ".gtn");
            }
            else
            {
                //マルチ配線
                path = Path.Combine(GTI.SiteConfig.SiteFolder, mcxName, unitName + ".gtn");
            }

            // Any exception while loading or checking is reported as a file-open error and returns
            // false. A failed room-count check shows the residence error instead.
            UnitData upData = new UnitData();
            // Loads and checks inside one try.
            try
            {
                // Reads the unit file.
                upData.LoadUnitDataSaveFile(path);

                //居室数がおかしくないかの確認
                if (!upData.CheckBeforeUpLoad_InstRoomNum(upData.Residence))
                {
                    // A failed room-count check shows its own error.
                    W09_Error.Show(GTI.LangFile.ERR_UPLOAD_DATA_RESIDENCE);
                    // Stops here.
                    return false;
                }
            }
            catch
            {
                //ファイルが見つからない時
                W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
                // Stops here.
                return false;
            }
            //送信

            return true;
        }

        /// <summary>
        /// 指定のMCXと配線で送信前の居室調査を行う。異常があれば送信中止の確認表示する
        /// </summary>
        /// <param name="mcxName"></param>
        /// <param name="unitName"></param>
        /// <returns></returns>
        private bool CheckDataBeforUpload(string mcxName, bool isMcx, bool[] isMkb, bool[] isDmb)
        {
            // Returns true at once for anything but an upload.
            if (sendType != eSendType.Upload)
            {
                //送信時のみ確認処理
                return true;
            }

            // One UnitData is reused for every file, each load replacing the last. Checking stops
            // at the first failure.
            UnitData upData = new UnitData();

            //取得パス
            string path = string.Empty;

            // Outside MULTIPUL the files are directly in SiteFolder. In MULTIPUL they are in the
            // subfolder named after mcxName.
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                //単独配管
                path = GTI.SiteConfig.SiteFolder;
            }
            else
            {
                //マルチ配線
                path = Path.Combine(GTI.SiteConfig.SiteFolder, mcxName);
            }

            // Holds the file path for each check.
            string fileName = string.Empty;

            #region 選択している端末の居室情報チェックを行う

            // The MCX's own file is checked only when checkMCX was ticked.
            if (isMcx)
            {
                // Path is folder/(LBL_MCX).gtn.
                fileName = Path.Combine(path, GTI.LangFile.LBL_MCX + ".gtn");

                // A load or check exception counts as a file-open failure.
                try
                {
                    // Loads the MCX file.
                    upData.LoadUnitDataSaveFile(fileName);

                    //居室数がおかしくないかの確認

                    if (!upData.CheckBeforeUpLoad_InstRoomNum(upData.Residence))
                    {
                        // Room-count error.
                        W09_Error.Show(GTI.LangFile.ERR_UPLOAD_DATA_RESIDENCE);

                        // Stops here.
                        return false;
                    }
                }
                catch
                {
                    //ファイルが見つからない時
                    W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
                    // Stops here.
                    return false;
                }
            }

            // Follows the LAN offset: isMkb[i] is unit i+2. For example, isMkb = [false, true,
            // false] opens LBL_MKB + "3".gtn.
            for (int i = 0; i < isMkb.Length; i++)
            {

                //MKB01は警戒不可なので判定不要

                if (isMkb[i])
                {
                    // Builds the MKB path.
                    fileName = Path.Combine(path, GTI.LangFile.LBL_MKB + (i + 2).ToString() + ".gtn");

                    // A load or check exception counts as a file-open failure.
                    try
                    {
                        // Loads the MKB file.
                        upData.LoadUnitDataSaveFile(fileName);

                        //居室数がおかしくないかの確認

                        if (!upData.CheckBeforeUpLoad_InstRoomNum(upData.Residence))
                        {
                            // Room-count error.
                            W09_Error.Show(GTI.LangFile.ERR_UPLOAD_DATA_RESIDENCE);

                            // Stops here.
                            return false;
                        }
                    }
                    catch
                    {
                        //ファイルが見つからない時
                        W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
                        // Stops here.
                        return false;
                    }
                    
                }
            }
            
            // Same i+2 offset for DMB, and the name always uses the LBL_DMB spelling.
            for (int i = 0; i < isDmb.Length; i++)
            {
                if (isDmb[i])
                {
                    // For example, isDmb[0] opens LBL_DMB + "2".gtn.
                    fileName = Path.Combine(path, GTI.LangFile.LBL_DMB + (i + 2).ToString() + ".gtn");

                    // A load or check exception counts as a file-open failure.
                    try
                    {
                        // Loads the DMB file.
                        upData.LoadUnitDataSaveFile(fileName);

                        //居室数がおかしくないかの確認

                        if (!upData.CheckBeforeUpLoad_InstRoomNum(upData.Residence))
                        {
                            // Room-count error.
                            W09_Error.Show(GTI.LangFile.ERR_UPLOAD_DATA_RESIDENCE);

                            // Stops here.
                            return false;
                        }
                    }
                    catch
                    {
                        //ファイルが見つからない時
                        W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
                        // Stops here.
                        return false;
                    }
                    #endregion
                }
            }

            //送信
            return true;
        }
        #endregion


        /// <summary>
        /// Each time the group becomes enabled, the overwrite option is checked again. Disabling it
        /// leaves the check as it is, so callers that want it cleared, such as the BCX case,
        /// uncheck it themselves.
        /// </summary>
        private void boxLinkCheck_EnabledChanged(object sender, EventArgs e)
        {
            // Acts only on the enabling change.
            if (boxLinkCheck.Enabled)
            {
                // Checks the overwrite option again.
                cehckLink.Checked = true;
            }
        }

        /// <summary>
        /// Shared by every read-only name box. Clearing ActiveControl means a click does not leave
        /// focus inside the text box.
        /// </summary>
        private void TextBox_MouseDown(object sender, MouseEventArgs e)
        {

            // Removes focus.
            this.ActiveControl = null;
        }

        /// <summary>
        /// Arrow keys pressed on a name box move focus to a neighbouring control that is not a
        /// TextBox. Left and Up go backward, Right and Down go forward, following tab order among
        /// tab-stop and nested controls without wrapping.
        /// </summary>
        private void TxtBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only the four arrow keys are handled.
            switch (e.KeyCode)
            {
                // Left moves focus backward.
                case Keys.Left:
                // Up moves focus backward too.
                case Keys.Up:
                    // One step backward.
                    SelectNextControl(this.ActiveControl, false, true, true, false);

                    // Keeps stepping while focus is still on a TextBox.
                    while (this.ActiveControl is TextBox)
                    {
                        // Another step backward.
                        SelectNextControl(this.ActiveControl, false, true, true, false);
                    }
                    // Done.
                    break;

                // Right moves focus forward.
                case Keys.Right:
                // Down moves focus forward too.
                case Keys.Down:
                    // One step forward.
                    SelectNextControl(this.ActiveControl, true, true, true, false);

                    // Keeps stepping while focus is still on a TextBox.
                    while (this.ActiveControl is TextBox)
                    {
                        // Another step forward.
                        SelectNextControl(this.ActiveControl, true, true, true, false);
                    }
                    // Done.
                    break;
                // Other keys are left alone.
                default:
                    // Nothing to do.
                    break;
            }
        }

        /// <summary>
        /// USB選択時のMCXコンボボックス用データ
        /// </summary>
        private class UsbMcxData
        {
            /// <summary>
            /// Set only by the constructor.
            /// </summary>
            private int m_Id;
            /// <summary>
            /// The MCX number text from Buildinfo, set only by the constructor.
            /// </summary>
            private string m_No;

            /// <summary>MCX ID</summary>
            public int Id
            {
                // Counts from 1, as built in SetMcxConbBoxListForUsb.
                get { return m_Id; }
            }

            /// <summary>MCX番号</summary>
            public string No
            {
                // The number shown in the combo text.
                get { return m_No; }
            }

            /// <summary>MCX名称</summary>
            public string Name
            {
                // LBL_MCX followed by the Id. btnOK_Click compares this with the main form's MCX
                // node name and passes it on as the MULTIPUL subfolder name.
                get { return GTI.LangFile.LBL_MCX + Id.ToString(); }
            }

            /// <summary>
            /// Pairs an ID with its number. Both values are fixed once the entry exists.
            /// </summary>
            public UsbMcxData(int id, string no)
            {
                // Stores the ID.
                m_Id = id;
                // Stores the number.
                m_No = no;
            }

            /// <summary>
            /// The combo displays this text.
            /// </summary>
            public override string ToString()
            {
                // Outside MULTIPUL the ID is left out: "LBL_MCX [No]".
                if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
                {
                    // Single-MCX text.
                    return string.Format("{0} [{1}]", GTI.LangFile.LBL_MCX, No);
                }

                // In MULTIPUL it shows "LBL_MCX<Id> [No]", for example ID 3 with number "07" gives
                // LBL_MCX + "3 [07]".
                return string.Format("{0}{1} [{2}]", GTI.LangFile.LBL_MCX, m_Id, No);
            }
        }
    }
}
