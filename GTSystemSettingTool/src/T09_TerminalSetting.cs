/*
 * Edits one unit's terminal settings: the management-room unit group (grpMKB) and the entrance
 * unit group (grpDMB). RefreshDispData copies the values from
 * GTI.UnitDataGroup.UnitDataDict[UnitKey] into the controls, and SetUnitData writes them back.
 * Each time the page becomes visible, VisibleChanged re-reads the selected unit key, reapplies
 * language and data, and sets which controls are enabled from the edit authority. It also shows,
 * hides and moves the two groups depending on which unit-type text the key contains. The IsRefresh
 * flag is raised while code fills controls, so Control_ChangedValue only marks the unit as being
 * edited on real user changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    public partial class T09_TerminalSetting : T00_TabWindowBase
    {
        /// <summary>
        /// Key into GTI.UnitDataGroup.UnitDataDict for the unit on screen; it stays null until the
        /// page is first shown, and RefreshDispData and Control_ChangedValue do nothing while it is
        /// empty.
        /// </summary>
        private string UnitKey { get; set; }
        /// <summary>
        /// True while code is writing control values, so the change handlers do not mistake those
        /// writes for user edits.
        /// </summary>
        private bool IsRefresh { get; set; }
        /// <summary>
        /// Vertical gap in pixels between a section heading label and its group box; the designer
        /// places label_gtdm at Y=300 and grpDMB at Y=345, which is 300 plus 45.
        /// </summary>
        private int LOCATION_MARGIN = 45;
        /// <summary>
        /// Designer Y position of the entrance heading, captured before any layout changes so the
        /// heading can be put back after it has been moved up.
        /// </summary>
        private int Dmb_Ini_Location_Y { get; set; }

        //-------------------------------------------------------
        /// <summary>
        ///  Constractor
        /// </summary>
        //-------------------------------------------------------
        public T09_TerminalSetting()
        {
            InitializeComponent();

            // Init must run before SetLanguage, because SetLanguage overwrites combo items by
            // index and throws ArgumentOutOfRangeException if the items do not yet exist.
            this.Init();
            this.SetLanguage();
            // Read after InitializeComponent, while label_gtdm still has its designer position
            // (300), and before VisibleChanged has had a chance to move it.
            this.Dmb_Ini_Location_Y = this.label_gtdm.Location.Y;
        }

        //-------------------------------------------------------
        /// <summary>
        /// Init
        /// </summary>
        //-------------------------------------------------------
        private void Init()
        {
            grpMKB.Enabled = true;
            grpDMB.Enabled = true;


            // Each list is built in an order matching the Define enums that SetLanguage and
            // RefreshDispData use as indexes, so item position equals the stored numeric value.
            this.SetComboBox(this.cmb_MKB_SearchOrder, new string[] { GTI.LangFile.CMB_ORDER_NAME, GTI.LangFile.CMB_ORDER_ROOMNO });
            this.SetComboBox(this.cmb_DMB_DB_SearchOrder, new string[] { GTI.LangFile.CMB_ORDER_NAME, GTI.LangFile.CMB_ORDER_ROOMNO });
            this.SetComboBox(this.cmb_MKB_CallEx, new string[] { GTI.LangFile.CMB_CALL_OFF, GTI.LangFile.CMB_CALL_ON });
            this.SetComboBox(this.cmb_MKB_EmergencyEx, new string[] { GTI.LangFile.CMB_EMERGENCY_OFF, GTI.LangFile.CMB_EMERGENCY_ON });
            this.SetComboBox(this.cmb_DMB_Monitor, new string[] { GTI.LangFile.CMB_DISABLE, GTI.LangFile.CMB_ENABLE });
            // These literals are placeholders; SetLanguage later writes language-file text into
            // the same four positions.
            this.SetComboBox(this.cmb_DMB_CallWindow, new string[] { "[Z]", "[W]", "[Z3 -> W]", "[W3 -> Z]" });
            this.SetComboBox(this.cmb_DMB_DB_RoomNoDisp, new string[] { GTI.LangFile.CMB_ROOMNO_OFF, GTI.LangFile.CMB_ROOMNO_ON });
            this.SetComboBox(this.cmb_DMB_StandByScreen, new string[] { GTI.LangFile.CMB_MSG_GREE, GTI.LangFile.CMB_MSG_OPRN, GTI.LangFile.CMB_MSG_JPEG, GTI.LangFile.CMB_MSG_QUICKLIST });
            this.SetComboBox(this.cmb_DMB_ChangeCamera, new string[] { GTI.LangFile.CMB_CAMERA_OFF, GTI.LangFile.CMB_CAMERA_ON });
            this.SetComboBox(this.cmb_DMB_SoundLang, new string[] {
                GTI.LangFile.CMB_GUIDANCE,
                GTI.LangFile.DISPLANG_ENGLISH,
                GTI.LangFile.DISPLANG_FRENCH,
                GTI.LangFile.DISPLANG_DUTCH,
                GTI.LangFile.DISPLANG_SPANISH,
                GTI.LangFile.DISPLANG_GERMAN,
                GTI.LangFile.DISPLANG_NORWEGIAN,
                GTI.LangFile.CMB_GUIDANCE_TONE
            });
            // Unlock time gets one language item at index 0 followed by the integers 1 to 20,
            // giving 21 items, so indexes 1 to 20 equal the number shown; for example, stored
            // value 5 selects the item 5.
            this.SetComboBox(this.cmb_DMB_UnlockTime, new string[] {
                GTI.LangFile.CMB_UNLOCK_0,
            });
            for (int i = 0; i < 20; i++)
                cmb_DMB_UnlockTime.Items.Add(i + 1);
            this.SetComboBox(this.cmb_MKB_OnetouchMonitor, new string[] { GTI.LangFile.CMB_ONETOUCH_MONITOR_OFF, GTI.LangFile.CMB_ONETOUCH_MONITOR_1, GTI.LangFile.CMB_ONETOUCH_MONITOR_2 });
            this.SetComboBox(this.cmb_MKB_RoomCall, new string[] { GTI.LangFile.CMB_ROOM_CALL_OFF, GTI.LangFile.CMB_ROOM_CALL_ON});
            this.SetComboBox(this.cmb_DMB_DB_Visibilty, new string[] { GTI.LangFile.CMB_VISIBILITY_OFF, GTI.LangFile.CMB_VISIBILITY_ON});
            this.SetComboBox(this.cmb_DMB_PriorityCamera, new string[] { GTI.LangFile.CMB_PRIORITY_CAMERA_IN, GTI.LangFile.CMB_PRIORITY_CAMERA_OUT});
            this.SetComboBox(this.cmb_DMB_NightLight, new string[] { GTI.LangFile.CMB_NIGHT_LIGHTS_OFF, GTI.LangFile.CMB_NIGHT_LIGHTS_ON});
            this.SetComboBox(this.cmb_DMB_DispDesign, new string[] { GTI.LangFile.CMB_DISP_DESIGN_A, GTI.LangFile.CMB_DISP_DESIGN_B });
        }

        /// <summary>
        /// Clears the list first, so calling it again rebuilds the items instead of appending
        /// duplicates.
        /// </summary>
        private void SetComboBox(ComboBox cmb, string[] items)
        {
            cmb.Items.Clear();
            foreach (var item in items)
            {
                cmb.Items.Add(item);
            }
        }

        //-------------------------------------------------------
        /// <summary>
        /// Set Language
        /// </summary>
        //-------------------------------------------------------
        public override void SetLanguage()
        {
            // Raised for the whole method, because replacing the text of the selected item can
            // raise change events that must not mark the unit as edited.
            this.IsRefresh = true;
            this.label_gtmk.Text = GTI.LangFile.TERMINAL_MANAGEMENTUNIT;
            this.lbl_MKB_IhoCall.Text = GTI.LangFile.LBL_CALL_EX;
            this.lbl_MKB_IhoEmergency.Text = GTI.LangFile.LBL_EMERGENCY_EX;
            this.lbl_MKB_SortOrder.Text = GTI.LangFile.LBL_SORT_ORDER;

            this.label_gtdm.Text = GTI.LangFile.TERMINAL_ENTRANCE;
            this.lbl_DMB_Monitor.Text = GTI.LangFile.LBL_MONITOR;
            this.lbl_DMB_CallDisp.Text = GTI.LangFile.LBL_CALL_DISP;
            this.lblRoomNo.Text = GTI.LangFile.LBL_ROOMNO_OFF;
            this.lbl_DMB_SoundLang.Text = GTI.LangFile.LBL_SOUND_LANG;
            this.lbl_SortOrder.Text = GTI.LangFile.LBL_SORT_ORDER;
            this.lbl_DMB_Unlock.Text = GTI.LangFile.LBL_UNLOCK_TIME;
            this.lbl_NDM_Sec.Text = GTI.LangFile.LIFT1_SEC;
            this.lbl_DMB_ChangeCamera.Text = GTI.LangFile.LBL_CHANGE_CAMERA;
            this.lbl_DMB_Brightness.Text = GTI.LangFile.LBL_BRIGHTNESS;
            // The end labels are built from the trackbar limits set in the designer, so with
            // Minimum 0 and Maximum 9 they read "0(dark text)" and "9(light text)" and follow any
            // change to the range.
            this.lbl_DMB_Dark.Text = String.Format("{0}({1})", this.trb_DMB_Brightness.Minimum, GTI.LangFile.LBL_DARK);
            this.lbl_DMB_Light.Text = String.Format("{0}({1})", this.trb_DMB_Brightness.Maximum, GTI.LangFile.LBL_LIGHT);

            // From here on, item texts are replaced in place by index rather than rebuilt, which
            // keeps each combo's current SelectedIndex when the language changes.
            this.cmb_MKB_SearchOrder.Items[(int)Define.eSearchOrder.Name] = GTI.LangFile.CMB_ORDER_NAME;
            this.cmb_MKB_SearchOrder.Items[(int)Define.eSearchOrder.RoomNo] = GTI.LangFile.CMB_ORDER_ROOMNO;

            this.cmb_DMB_DB_SearchOrder.Items[(int)Define.eSearchOrder.Name] = GTI.LangFile.CMB_ORDER_NAME;
            this.cmb_DMB_DB_SearchOrder.Items[(int)Define.eSearchOrder.RoomNo] = GTI.LangFile.CMB_ORDER_ROOMNO;

            this.cmb_MKB_CallEx.Items[(int)Define.eMonitorEx.disable] = GTI.LangFile.CMB_CALL_OFF;
            this.cmb_MKB_CallEx.Items[(int)Define.eMonitorEx.enable] = GTI.LangFile.CMB_CALL_ON;
            this.cmb_MKB_EmergencyEx.Items[(int)Define.eMonitorEx.disable] = GTI.LangFile.CMB_EMERGENCY_OFF;
            this.cmb_MKB_EmergencyEx.Items[(int)Define.eMonitorEx.enable] = GTI.LangFile.CMB_EMERGENCY_ON;
            this.cmb_DMB_Monitor.Items[(int)Define.eMonitor.disable] = GTI.LangFile.CMB_DISABLE;
            this.cmb_DMB_Monitor.Items[(int)Define.eMonitor.enable] = GTI.LangFile.CMB_ENABLE;
            this.cmb_DMB_CallWindow.Items[(int)Define.eCallWindow.z] = "[Z]";
            this.cmb_DMB_CallWindow.Items[(int)Define.eCallWindow.w] = "[W]";
            this.cmb_DMB_CallWindow.Items[(int)Define.eCallWindow.z3_w] = "[Z3 -> W]";
            this.cmb_DMB_CallWindow.Items[(int)Define.eCallWindow.w3_z] = "[W3 -> Z]";
            this.cmb_DMB_DB_RoomNoDisp.Items[(int)Define.eDisp.disable] = GTI.LangFile.CMB_ROOMNO_OFF;
            this.cmb_DMB_DB_RoomNoDisp.Items[(int)Define.eDisp.enable] = GTI.LangFile.CMB_ROOMNO_ON;
            this.cmb_DMB_StandByScreen.Items[(int)Define.eDMB_DB_StandByScreen.GreetingOnly] = GTI.LangFile.CMB_MSG_GREE;
            this.cmb_DMB_StandByScreen.Items[(int)Define.eDMB_DB_StandByScreen.NoticeOnly] = GTI.LangFile.CMB_MSG_OPRN;
            this.cmb_DMB_StandByScreen.Items[(int)Define.eDMB_DB_StandByScreen.JpegOnly] = GTI.LangFile.CMB_MSG_JPEG;
            this.cmb_DMB_StandByScreen.Items[(int)Define.eDMB_DB_StandByScreen.QuickOnly] = GTI.LangFile.CMB_MSG_QUICKLIST;
            this.cmb_DMB_ChangeCamera.Items[(int)Define.eChangeCamera.Disable] = GTI.LangFile.CMB_CAMERA_OFF;
            this.cmb_DMB_ChangeCamera.Items[(int)Define.eChangeCamera.Enable] = GTI.LangFile.CMB_CAMERA_ON;
            this.cmb_DMB_SoundLang.Items[(int)Define.eGuidanceVoice.GuidanceVoice_Japanese] = GTI.LangFile.CMB_GUIDANCE;
            this.cmb_DMB_SoundLang.Items[(int)Define.eGuidanceVoice.GuidanceVoice_English] = GTI.LangFile.DISPLANG_ENGLISH;
            this.cmb_DMB_SoundLang.Items[(int)Define.eGuidanceVoice.GuidanceVoice_French] = GTI.LangFile.DISPLANG_FRENCH;
            this.cmb_DMB_SoundLang.Items[(int)Define.eGuidanceVoice.GuidanceVoice_Dutch] = GTI.LangFile.DISPLANG_DUTCH;
            this.cmb_DMB_SoundLang.Items[(int)Define.eGuidanceVoice.GuidanceVoice_Spanish] = GTI.LangFile.DISPLANG_SPANISH;
            this.cmb_DMB_SoundLang.Items[(int)Define.eGuidanceVoice.GuidanceVoice_German] = GTI.LangFile.DISPLANG_GERMAN;
            this.cmb_DMB_SoundLang.Items[(int)Define.eGuidanceVoice.GuidanceVoice_Norwegian] = GTI.LangFile.DISPLANG_NORWEGIAN;
            this.cmb_DMB_SoundLang.Items[(int)Define.eGuidanceVoice.GuidanceVoice_Tone] = GTI.LangFile.CMB_GUIDANCE_TONE;
            this.cmb_DMB_UnlockTime.Items[(int)Define.eUnlockTime.Defalut] = GTI.LangFile.CMB_UNLOCK_0;
            // The loop rewrites the numeric items after the default entry and stops before 21, the
            // item count Init created.
            int j;
            for (j = (int)Define.eUnlockTime.Defalut + 1; j < 21; j++)
                cmb_DMB_UnlockTime.Items[j] = j;
            // These assignments write to the same four positions as the bracketed literals just
            // above, so the call-window items end up showing the language-file texts.
            this.cmb_DMB_CallWindow.Items[(int)Define.eCallDisp_WZ.Kind_Z] = GTI.LangFile.CMB_CALLDISP_Z;
            this.cmb_DMB_CallWindow.Items[(int)Define.eCallDisp_WZ.Kind_W] = GTI.LangFile.CMB_CALLDISP_W;
            this.cmb_DMB_CallWindow.Items[(int)Define.eCallDisp_WZ.Kind_Z3_W] = GTI.LangFile.CMB_CALLDISP_Z3;
            this.cmb_DMB_CallWindow.Items[(int)Define.eCallDisp_WZ.Kind_W3_Z] = GTI.LangFile.CMB_CALLDISP_W3;

            this.lbl_MKB_OneTouch.Text = GTI.LangFile.LBL_ONETOUCH_MONITO;
            // When the site uses MCX, the first one-touch monitor choice gets the not-used text
            // appended in parentheses, giving "option1 (not-used text)"; otherwise the plain
            // option text is used.
            var lineMCXStr = GTI.SiteConfig.IsUseMcx() ? String.Format("{0} ({1})", GTI.LangFile.CMB_ONETOUCH_MONITOR_1, GTI.LangFile.CALL_SEARCH_METHOD_NOT_USE) : GTI.LangFile.CMB_ONETOUCH_MONITOR_1;
            this.SetLangComboBox(this.cmb_MKB_OnetouchMonitor, new string[] {
                GTI.LangFile.CMB_ONETOUCH_MONITOR_OFF,
                lineMCXStr,
                GTI.LangFile.CMB_ONETOUCH_MONITOR_2});
            this.lbl_MKB_RoomCall.Text = GTI.LangFile.LBL_ROOM_CALL;
            this.SetLangComboBox(this.cmb_MKB_RoomCall, new string[] {
                GTI.LangFile.CMB_ROOM_CALL_OFF,
                GTI.LangFile.CMB_ROOM_CALL_ON});
            this.lblCallZoomPoint.Text = GTI.LangFile.LBL_CALL_DISP_ZOOM;
            this.lbl_DMB_StandByScreen.Text = GTI.LangFile.LBL_DM_STANDBY_SCREEN;
            this.lbl_DB_LightBtn.Text = GTI.LangFile.LBL_LIGHTS_BTN;
            this.lbl_DMB_DB_Visibilty.Text = GTI.LangFile.LBL_VISIBILITY;
            this.SetLangComboBox(this.cmb_DMB_DB_Visibilty, new string[] {
                GTI.LangFile.CMB_VISIBILITY_OFF,
                GTI.LangFile.CMB_VISIBILITY_ON});
            this.lbl_DMB_PriorityCamera.Text = GTI.LangFile.LBL_PRIORITY_CAMERA;
            this.SetLangComboBox(this.cmb_DMB_PriorityCamera, new string[] {
                GTI.LangFile.CMB_PRIORITY_CAMERA_IN,
                GTI.LangFile.CMB_PRIORITY_CAMERA_OUT });
            this.lbl_DMB_NightLight.Text = GTI.LangFile.LBL_NIGHT_LIGHTS;
            this.SetLangComboBox(this.cmb_DMB_NightLight, new string[] {
                GTI.LangFile.CMB_NIGHT_LIGHTS_OFF,
                GTI.LangFile.CMB_NIGHT_LIGHTS_ON });
            this.lbl_DMB_DispDesign.Text = GTI.LangFile.LBL_DISP_DESIGN;
            this.SetLangComboBox(this.cmb_DMB_DispDesign, new string[] {
                GTI.LangFile.CMB_DISP_DESIGN_A,
                GTI.LangFile.CMB_DISP_DESIGN_B });
            //------------------------------
            this.IsRefresh = false;

        }

        /// <summary>
        /// Replaces texts position by position; items must not have more entries than the combo
        /// already holds, or the indexer throws.
        /// </summary>
        private void SetLangComboBox(ComboBox cmb, string[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                cmb.Items[i] = items[i];
            }
        }
        //-------------------------------------------------------
        /// <summary>
        /// Refresh Disp Data
        /// </summary>
        //-------------------------------------------------------
        public override void RefreshDispData()
        {
            // Without a unit key there is no dictionary entry to read, so the controls keep
            // whatever they showed before.
            if (string.IsNullOrEmpty(this.UnitKey))
                return;
            // Suppresses Control_ChangedValue while the stored values are loaded, so displaying a
            // unit does not flag it as edited.
            this.IsRefresh = true;
            // Stored values are used directly as item indexes; a value outside the combo's item
            // range makes the SelectedIndex setter throw ArgumentOutOfRangeException.
            this.cmb_MKB_SearchOrder.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_SearchOrder;
            this.cmb_MKB_CallEx.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_CallEx;
            this.cmb_MKB_EmergencyEx.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_EmergencyEx;
            this.cmb_DMB_DB_SearchOrder.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_SearchOrder;
            this.cmb_DMB_Monitor.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_Monitor;
            this.cmb_DMB_CallWindow.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_CallWindow;
            this.cmb_DMB_DB_RoomNoDisp.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_RoomNoDisp;
            // Works as an index only because Init built exactly 21 unlock-time items, so the
            // stored seconds value 0 to 20 selects the matching entry.
            this.cmb_DMB_UnlockTime.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_UnlockTime;
            this.cmb_DMB_SoundLang.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_SoundLang;
            this.cmb_DMB_StandByScreen.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_StandByScreen;
            this.cmb_DMB_ChangeCamera.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_ChangeCamera;
            // The trackbar accepts only 0 to 9, its designer Minimum and Maximum; other stored
            // values make the setter throw.
            this.trb_DMB_Brightness.Value = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_Brightness;
            this.cmb_MKB_OnetouchMonitor.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_OnetouchMonitor;
            this.cmb_MKB_RoomCall.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_RoomCall;
            this.cmb_DMB_DB_Visibilty.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_Visibility;
            this.cmb_DMB_PriorityCamera.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_PriorityCamera;
            // NumericUpDown.Value must lie between Minimum and Maximum, which the designer leaves
            // at the defaults of 0 and 100.
            this.numUD_DB_LightBtn.Value = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DB_LightBtn;
            this.cmb_DMB_NightLight.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_NightLight;
            this.cmb_DMB_DispDesign.SelectedIndex = GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DispDesign;
            // The stored zoom code is converted with GTICommonFunc.ConvertPresettingValue and the
            // result is matched to a 3x3 grid; results outside 1 to 9 match no case, so the
            // previously checked button stays checked.
            switch (GTICommonFunc.ConvertPresettingValue(
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_CallZoomPoint))
            {   // プリセットNo.とコードの変換を行い判定する
                // プリセット番号
                // 1,2,3
                // 4,5,6
                // 7,8,9
                case 1:
                    // Setting Checked on one button clears the others in groupCallZoomPoint,
                    // because they share that container.
                    radZoom1.Checked = true;
                    break;
                case 2:
                    radZoom2.Checked = true;
                    break;
                case 3:
                    radZoom3.Checked = true;
                    break;

                case 4:
                    radZoom4.Checked = true;
                    break;
                case 5:
                    radZoom5.Checked = true;
                    break;
                case 6:
                    radZoom6.Checked = true;
                    break;

                case 7:
                    radZoom7.Checked = true;
                    break;
                case 8:
                    radZoom8.Checked = true;
                    break;
                case 9:
                    radZoom9.Checked = true;
                    break;
            }
            // Lowered only after every control is set; an exception above would leave it true and
            // silence later change tracking.
            this.IsRefresh = false;
        }

        //-------------------------------------------------------
        /// <summary>
        /// Read Form -> UnitData
        /// </summary>
        //-------------------------------------------------------
        public override bool SetUnitData()
        {
            //画面 -> データ
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_CallEx = this.cmb_MKB_CallEx.SelectedIndex;
            // SelectedIndex is copied as is, so a combo with nothing selected stores -1.
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_EmergencyEx = this.cmb_MKB_EmergencyEx.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_SearchOrder = this.cmb_MKB_SearchOrder.SelectedIndex;

            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_Monitor = this.cmb_DMB_Monitor.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_CallWindow = this.cmb_DMB_CallWindow.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_RoomNoDisp = this.cmb_DMB_DB_RoomNoDisp.SelectedIndex; ;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_UnlockTime = this.cmb_DMB_UnlockTime.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_SoundLang = this.cmb_DMB_SoundLang.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_SearchOrder = this.cmb_DMB_DB_SearchOrder.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_StandByScreen = this.cmb_DMB_StandByScreen.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_ChangeCamera = this.cmb_DMB_ChangeCamera.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_Brightness = this.trb_DMB_Brightness.Value;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_OnetouchMonitor = this.cmb_MKB_OnetouchMonitor.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].MKB_RoomCall = this.cmb_MKB_RoomCall.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_Visibility = this.cmb_DMB_DB_Visibilty.SelectedIndex;
            // The order of these writes does not matter; each one only copies a control value into
            // its own field.
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_PriorityCamera = cmb_DMB_PriorityCamera.SelectedIndex;
            // Value is a decimal; the cast drops any fraction, and with the default DecimalPlaces
            // of 0 there is none.
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DB_LightBtn = (int)this.numUD_DB_LightBtn.Value;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_NightLight = cmb_DMB_NightLight.SelectedIndex;
            GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DispDesign = this.cmb_DMB_DispDesign.SelectedIndex;
            // Only the checked button writes a value; if none were checked, DMB_DB_CallZoomPoint
            // would keep its previous value.
            foreach (var tmpControl in this.groupCallZoomPoint.Controls)
            {
                // The type check skips any non-radio child control before casting.
                if (tmpControl is GUIControls.GTRadioButton)
                {
                    // The button's Value string ("1" to "9" in the designer) is parsed and passed
                    // through ConvertPresettingValue, the same conversion RefreshDispData uses
                    // when reading.
                    if (((GUIControls.GTRadioButton)tmpControl).Checked)
                    {
                        // プリセットNo.とコードの変換を行いセットする
                        GTI.UnitDataGroup.UnitDataDict[this.UnitKey].DMB_DB_CallZoomPoint
                            = GTICommonFunc.ConvertPresettingValue(int.Parse(((GUIControls.GTRadioButton)
                                tmpControl).Value));
                    }
                }
            }
            // Always returns true; errors surface only as exceptions, which DataValidated catches.
            return true;
        }

        /// <summary>
        /// Shows zero as an empty box: when the text is "0" or empty, the value is forced to 0 and
        /// the text cleared, so an unset light-button setting appears blank.
        /// </summary>
        private void numUD_DB_LightBtn_TextChanged(object sender, EventArgs e)
        {
            if (this.numUD_DB_LightBtn.Text.Equals("0") ||
                string.IsNullOrEmpty(this.numUD_DB_LightBtn.Text))
            {
                this.numUD_DB_LightBtn.Value = 0;
                this.numUD_DB_LightBtn.Text = string.Empty;
            }
            // Forces an immediate repaint so the cleared text shows at once.
            this.numUD_DB_LightBtn.Update();
        }

        //-------------------------------------------------------
        /// <summary>
        /// Load Window
        /// </summary>
        //-------------------------------------------------------
        private void T09_TerminalSetting_Load(object sender, EventArgs e)
        {
            // Handlers are attached here, after construction has filled the combos, so the initial
            // fills in Init and SetLanguage raise no change notifications.
            this.IsRefresh = true;
            // Every combo in the management group gets the wheel blocker and the change tracker;
            // labels match none of the branches and are skipped.
            foreach (Control ctlControl in this.grpMKB.Controls)
            {
                if (ctlControl is ComboBox)
                {
                    ((ComboBox)ctlControl).MouseWheel += new MouseEventHandler(this.Control_MouseWheel);
                    ((ComboBox)ctlControl).SelectedIndexChanged += new EventHandler(this.Control_ChangedValue);
                }
                else if (ctlControl is TrackBar)
                {
                    ((TrackBar)ctlControl).MouseWheel += new MouseEventHandler(this.Control_MouseWheel);
                    ((TrackBar)ctlControl).ValueChanged += new EventHandler(this.Control_ChangedValue);
                }
            }
            // The entrance group also contains the brightness trackbar and the light-button
            // NumericUpDown, so those types get the same two handlers.
            foreach (Control ctlControl in this.grpDMB.Controls)
            {
                if (ctlControl is ComboBox)
                {
                    ((ComboBox)ctlControl).MouseWheel += new MouseEventHandler(this.Control_MouseWheel);
                    ((ComboBox)ctlControl).SelectedIndexChanged += new EventHandler(this.Control_ChangedValue);
                }
                else if (ctlControl is TrackBar)
                {
                    ((TrackBar)ctlControl).MouseWheel += new MouseEventHandler(this.Control_MouseWheel);
                    ((TrackBar)ctlControl).ValueChanged += new EventHandler(this.Control_ChangedValue);
                }
                else if (ctlControl is NumericUpDown)
                {
                    ((NumericUpDown)ctlControl).MouseWheel += new MouseEventHandler(this.Control_MouseWheel);
                    ((NumericUpDown)ctlControl).ValueChanged += new EventHandler(this.Control_ChangedValue);
                }
            }
            // Zoom buttons are tracked through CheckedChanged only; there is no wheel handler for
            // them.
            foreach (Control ctlControl in this.groupCallZoomPoint.Controls)
            {
                if (ctlControl is RadioButton)
                {
                    ((RadioButton)ctlControl).CheckedChanged += new EventHandler(this.Control_ChangedValue);
                }
            }
            // Attached only after its initial value exists; it is called once directly so a
            // starting value of 0 appears blank from the first display.
            numUD_DB_LightBtn.TextChanged += new EventHandler(this.numUD_DB_LightBtn_TextChanged);
            this.numUD_DB_LightBtn_TextChanged(sender, e);
            // Change tracking starts only from this point.
            this.IsRefresh = false;
        }

        //-------------------------------------------------------
        /// <summary>
        /// VisibleChanged
        /// </summary>
        //-------------------------------------------------------
        void T09_TerminalSetting_VisibleChanged(object sender, EventArgs e)
        {
            // All data work happens when the page becomes visible; the layout code after this
            // block also runs when it is hidden.
            if (this.Visible)
            {
                //Get Unit
                string unitKey = global::GTSystemSettingTool.Common.UnitDataGroup.GetSelectedUnitKey();
                // The key is taken from the current selection each time the page is shown, so
                // switching units elsewhere and coming back shows the new unit.
                if (string.IsNullOrEmpty(this.UnitKey) || !this.UnitKey.Equals(unitKey))
                {
                    this.UnitKey = unitKey;
                }
                // Language runs before data, so the item texts are current when RefreshDispData
                // selects indexes.
                this.SetLanguage();
                this.RefreshDispData();
                // Every authority other than CONTRACTOR gets these call-output, emergency-output,
                // one-touch, room-call, camera and light-button controls disabled, and their
                // labels greyed; the rest of the page stays editable.
                if (GTI.Authorized.Authority != GTSystemSettingTool.Common.Authorized.eEditAuthority.CONTRACTOR)
                {
                    this.lbl_MKB_IhoCall.Enabled = false;
                    this.cmb_MKB_CallEx.Enabled = false;
                    this.lbl_MKB_IhoEmergency.Enabled = false;
                    this.cmb_MKB_EmergencyEx.Enabled = false;
                    this.lbl_MKB_OneTouch.Enabled = false;
                    this.cmb_MKB_OnetouchMonitor.Enabled = false;
                    this.lbl_MKB_RoomCall.Enabled = false;
                    this.cmb_MKB_RoomCall.Enabled = false;
                    this.lbl_DMB_ChangeCamera.Enabled = false;
                    this.cmb_DMB_ChangeCamera.Enabled = false;
                    this.lbl_DMB_PriorityCamera.Enabled = false;
                    this.cmb_DMB_PriorityCamera.Enabled = false;
                    this.lbl_DB_LightBtn.Enabled = false;
                    this.numUD_DB_LightBtn.Enabled = false;
                }
                else
                {
                    this.lbl_MKB_IhoCall.Enabled = true;
                    this.cmb_MKB_CallEx.Enabled = true;
                    this.lbl_MKB_IhoEmergency.Enabled = true;
                    this.cmb_MKB_EmergencyEx.Enabled = true;
                    this.lbl_MKB_OneTouch.Enabled = true;
                    this.cmb_MKB_OnetouchMonitor.Enabled = true;
                    this.lbl_MKB_RoomCall.Enabled = true;
                    this.cmb_MKB_RoomCall.Enabled = true;
                    this.lbl_DMB_ChangeCamera.Enabled = true;
                    this.cmb_DMB_ChangeCamera.Enabled = true;
                    this.lbl_DMB_PriorityCamera.Enabled = true;
                    this.cmb_DMB_PriorityCamera.Enabled = true;
                    this.lbl_DB_LightBtn.Enabled = true;
                    this.numUD_DB_LightBtn.Enabled = true;
                }
                // Focus goes to the title label so that no input control holds the caret or
                // receives stray keys or wheel input.
                this.ActiveControl = this.lblTitle;
            }

            // Before any unit has been chosen, the designer layout is left as is.
            if (string.IsNullOrEmpty(UnitKey))
                return;
            // MCX is tested first, so a key containing the MCX text shows both groups even if it
            // also contains another unit-type text.
            if (UnitKey.Contains(GTI.LangFile.LBL_MCX))
            {
                // AutoScrollPosition.Y is zero or negative once the page is scrolled, so adding it
                // converts the saved position into current client coordinates; for example,
                // scrolled by 100 the heading goes to 300 - 100 = 200 and the group to 245.
                label_gtdm.Top = this.Dmb_Ini_Location_Y + AutoScrollPosition.Y;
                grpDMB.Top = label_gtdm.Top + LOCATION_MARGIN;
                label_gtmk.Visible = true;
                grpMKB.Visible = true;
                label_gtdm.Visible = true;
                grpDMB.Visible = true;
            }
            else if (UnitKey.Contains(GTI.LangFile.LBL_MKB))
            {
                // The entrance section is moved back to its normal place even though it is hidden,
                // so a later switch to MCX does not inherit the moved-up position.
                label_gtdm.Top = this.Dmb_Ini_Location_Y + AutoScrollPosition.Y;
                grpDMB.Top = label_gtdm.Top + LOCATION_MARGIN;
                label_gtmk.Visible = true;
                grpMKB.Visible = true;
                label_gtdm.Visible = false;
                grpDMB.Visible = false;
            }
            else if (UnitKey.Contains(GTI.LangFile.LBL_DMB))
            {
                // The management section is hidden and the entrance section moves up into its
                // place; with label_gtmk.Top at 0, label_gtdm goes to 0 and grpDMB to 0 + 45 = 45.
                label_gtmk.Visible = false;
                grpMKB.Visible = false;
                label_gtdm.Top = label_gtmk.Top;
                grpDMB.Top = label_gtmk.Top + LOCATION_MARGIN;
                label_gtdm.Visible = true;
                grpDMB.Visible = true;
            }
        }
        #region Events

        //-------------------------------------------------------
        /// <summary>
        /// MouseWheel
        /// </summary>
        //-------------------------------------------------------
        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marks the wheel event as handled, so scrolling over a combo, trackbar or number box
            // does not change its value, and moves focus away from the control.
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;
            hme.Handled = true;
            this.ActiveControl = this.lblTitle;
        }

        //-------------------------------------------------------
        /// <summary>
        /// Selected Index Changed Event
        /// </summary>
        //-------------------------------------------------------
        private void Control_ChangedValue(Object sender, EventArgs e)
        {
            // Flags a change only on user edits (IsRefresh false), with a unit chosen, and only
            // when the unit is not already in the Editting state, so SetChangeMark runs once per
            // edit session rather than on every change.
            if (!this.IsRefresh && !string.IsNullOrEmpty(this.UnitKey) && GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ChangeState != GTSystemSettingTool.Common.UnitData.eChangeState.Editting)
            {
                GTI.UnitDataGroup.UnitDataDict[this.UnitKey].ChangeState = GTSystemSettingTool.Common.UnitData.eChangeState.Editting;
                // The main form is told to show its changed marker after the unit's state has been
                // set to Editting.
                GTI.MainForm.SetChangeMark();
            }
        }
        #endregion

        //-------------------------------------------------------
        /// <summary>
        /// Check Data Validation
        /// </summary>
        //-------------------------------------------------------
        public override bool DataValidated()
        {
            try
            {
                // Validation here consists only of copying the screen into the unit data; any
                // exception it raises, such as a parse failure, is treated as invalid.
                this.SetUnitData();
            }
            catch (Exception err)
            {
                // The failure is logged under this page's label before being rethrown.
                Log.Write("[Data Validated Err : Guard/Entrance Station Setting]", Log.eLogType.Err, string.Empty);
                // The new exception carries the full text of the original, stack trace included,
                // as its message, but not the original as its InnerException.
                throw new Exception(err.ToString());
            }
            // Reached only when SetUnitData completed, so a true result means the data has already
            // been written to the unit.
            return true;
        }
    }
}
