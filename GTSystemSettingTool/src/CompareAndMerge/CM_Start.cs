/*
 * Shows a dialog where the user picks two things to compare. Each side is either a unit of the
 * current site, chosen with one radio button among MCX, MKB1–4, DMB1–16 and BCXB, or a saved file.
 * On confirm it fills CM.Target1 and CM.Target2 and loads their data. The constructor gathers the
 * radio buttons and display text boxes into per-target lists. Load then reads SelectUnitData,
 * wires the radio handlers, fills both combo boxes and selects their first item; that selection
 * change shows the matching panel, resets and enables the radios and writes their labels. Whether
 * the site is eSiteSystem.MULTIPUL decides the combo contents, which use lists drive the radios,
 * and where unit data is read.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace GTSystemSettingTool.CompareAndMerge
{
  public class CM_Start : Form
  {
    /// <summary>
    /// Selector values passed to most helpers so one method can serve either side. Any value other
    /// than TARGET1 is treated as the second side, because the helpers test only for TARGET1.
    /// </summary>
    private const int TARGET1 = 1;
    private const int TARGET2 = 2;

    private System.ComponentModel.IContainer components = null;
    private Label lblText;
    private GroupBox group1;
    private Panel panelGroup1_unit;
    private RadioButton radioBCXB_1;
    private RadioButton radioDMB16_1;
    private RadioButton radioDMB15_1;
    private RadioButton radioDMB14_1;
    private RadioButton radioDMB13_1;
    private RadioButton radioDMB12_1;
    private RadioButton radioDMB11_1;
    private RadioButton radioDMB10_1;
    private RadioButton radioDMB9_1;
    private RadioButton radioDMB8_1;
    private RadioButton radioDMB7_1;
    private RadioButton radioDMB6_1;
    private RadioButton radioDMB5_1;
    private RadioButton radioDMB4_1;
    private RadioButton radioDMB3_1;
    private RadioButton radioDMB2_1;
    private RadioButton radioDMB1_1;
    private RadioButton radioMKB4_1;
    private RadioButton radioMKB3_1;
    private RadioButton radioMKB2_1;
    private RadioButton radioMKB1_1;
    private RadioButton radioMCX_1;
    private ComboBox cmbTarget1;
    private GroupBox group2;
    private Panel panelGroup2_unit;
    private RadioButton radioBCXB_2;
    private RadioButton radioDMB16_2;
    private RadioButton radioDMB15_2;
    private RadioButton radioDMB14_2;
    private RadioButton radioDMB13_2;
    private RadioButton radioDMB12_2;
    private RadioButton radioDMB11_2;
    private RadioButton radioDMB10_2;
    private RadioButton radioDMB9_2;
    private RadioButton radioDMB8_2;
    private RadioButton radioDMB7_2;
    private RadioButton radioDMB6_2;
    private RadioButton radioDMB5_2;
    private RadioButton radioDMB4_2;
    private RadioButton radioDMB3_2;
    private RadioButton radioDMB2_2;
    private RadioButton radioDMB1_2;
    private RadioButton radioMKB4_2;
    private RadioButton radioMKB3_2;
    private RadioButton radioMKB2_2;
    private RadioButton radioMKB1_2;
    private RadioButton radioMCX_2;
    private ComboBox cmbTarget2;
    private Panel panelGroup1_File;
    private Button btnFile1;
    private TextBox txtFileSelect1;
    private Panel panelGroup2_File;
    private Button btnFile2;
    private TextBox txtFileSelect2;
    private OpenFileDialog openFileDialog1;
    private Button btnCancel;
    private Button btnEnter;
    private Label lblLineA_1;
    private Label lblLineB_1;
    private Label lblLineA_2;
    private Label lblLineB_2;
    private TextBox txtMCX_1;
    private TextBox txtBCXB_1;
    private TextBox txtDMB16_1;
    private TextBox txtDMB15_1;
    private TextBox txtDMB14_1;
    private TextBox txtDMB13_1;
    private TextBox txtDMB12_1;
    private TextBox txtDMB11_1;
    private TextBox txtDMB10_1;
    private TextBox txtDMB9_1;
    private TextBox txtMKB4_1;
    private TextBox txtMKB3_1;
    private TextBox txtDMB8_1;
    private TextBox txtDMB7_1;
    private TextBox txtDMB6_1;
    private TextBox txtDMB5_1;
    private TextBox txtDMB4_1;
    private TextBox txtDMB3_1;
    private TextBox txtDMB2_1;
    private TextBox txtDMB1_1;
    private TextBox txtMKB2_1;
    private TextBox txtMKB1_1;
    private TextBox txtBCXB_2;
    private TextBox txtDMB16_2;
    private TextBox txtDMB15_2;
    private TextBox txtDMB14_2;
    private TextBox txtDMB13_2;
    private TextBox txtDMB12_2;
    private TextBox txtDMB11_2;
    private TextBox txtDMB10_2;
    private TextBox txtDMB9_2;
    private TextBox txtMKB4_2;
    private TextBox txtMKB3_2;
    private TextBox txtDMB8_2;
    private TextBox txtDMB7_2;
    private TextBox txtDMB6_2;
    private TextBox txtDMB5_2;
    private TextBox txtDMB4_2;
    private TextBox txtDMB3_2;
    private TextBox txtDMB2_2;
    private TextBox txtDMB1_2;
    private TextBox txtMKB2_2;
    private TextBox txtMKB1_2;
    private TextBox txtMCX_2;

    /// <summary>
    /// Index i holds the radio for MKB(i+1), so 0..3 map to MKB1..MKB4. The parallel text list uses
    /// the same indices, and SetEnabledRadioButton and GetSelectedItemUnitKey rely on that pairing.
    /// </summary>
    private List<RadioButton> m_RadioMKBList_1 = new List<RadioButton>();
    /// <summary>
    /// Index i holds the radio for DMB(i+1), 0..15, kept in step with m_TextDMBList_1.
    /// </summary>
    private List<RadioButton> m_RadioDMBList_1 = new List<RadioButton>();

    private List<TextBox> m_TextMKBList_1 = new List<TextBox>();
    private List<TextBox> m_TextDMBList_1 = new List<TextBox>();


    /// <summary>
    /// Same layout as the first-target lists, but for the second group's controls.
    /// </summary>
    private List<RadioButton> m_RadioMKBList_2 = new List<RadioButton>();
    private List<RadioButton> m_RadioDMBList_2 = new List<RadioButton>();

    private List<TextBox> m_TextMKBList_2 = new List<TextBox>();
    private List<TextBox> m_TextDMBList_2 = new List<TextBox>();

    /// <summary>
    /// Unit data read in Load by SetSeletUnitData. It supplies the building list for the multi-site
    /// combo, the self MCX id, and the guard and entrance info that label the radios. Because of
    /// that it must be set before SetCombBox and RefleshRadioButtonText run.
    /// </summary>
    private Common.UnitData SelectUnitData { get; set; }

    /// <summary>
    /// The list builders must run after InitializeComponent, because they store references to the
    /// controls it creates; earlier, every entry would be null. SetLanguage then overwrites the
    /// designer's default captions.
    /// </summary>
    public CM_Start()
    {
      InitializeComponent();
      SetRadioButtonMKBList();
      SetRadioButtonDMBList();
      SetTextBoxMKBList();
      SetTextBoxDMBList();
      SetLanguage();
    }
    /// <summary>
    /// MKBのラジオボタンをリストに格納
    /// </summary>
    private void SetRadioButtonMKBList()
    {

      #region 比較対象1
      // Clearing first means a repeated call rebuilds the list rather than appending duplicates.
      m_RadioMKBList_1.Clear();

      m_RadioMKBList_1.Add(this.radioMKB1_1);
      m_RadioMKBList_1.Add(this.radioMKB2_1);
      m_RadioMKBList_1.Add(this.radioMKB3_1);
      m_RadioMKBList_1.Add(this.radioMKB4_1);
      #endregion

      #region 比較対象2
      m_RadioMKBList_2.Clear();

      m_RadioMKBList_2.Add(this.radioMKB1_2);
      m_RadioMKBList_2.Add(this.radioMKB2_2);
      m_RadioMKBList_2.Add(this.radioMKB3_2);
      m_RadioMKBList_2.Add(this.radioMKB4_2);
      #endregion
    }

    /// <summary>
    /// MKBのテキストボックスをリストに格納
    /// </summary>
    private void SetTextBoxMKBList()
    {

      #region 比較対象1
      m_TextMKBList_1.Clear();

      m_TextMKBList_1.Add(this.txtMKB1_1);
      m_TextMKBList_1.Add(this.txtMKB2_1);
      m_TextMKBList_1.Add(this.txtMKB3_1);
      m_TextMKBList_1.Add(this.txtMKB4_1);
      #endregion

      #region 比較対象2
      m_TextMKBList_2.Clear();

      m_TextMKBList_2.Add(this.txtMKB1_2);
      m_TextMKBList_2.Add(this.txtMKB2_2);
      m_TextMKBList_2.Add(this.txtMKB3_2);
      m_TextMKBList_2.Add(this.txtMKB4_2);
      #endregion
    }

    /// <summary>
    /// DMBのラジオボタンをリストに格納
    /// </summary>
    private void SetRadioButtonDMBList()
    {

      #region 比較対象1
      // Order matters: position in the list is later turned into the DMB number (index + 1) for
      // unit keys and labels.
      m_RadioDMBList_1.Clear();

      m_RadioDMBList_1.Add(this.radioDMB1_1);
      m_RadioDMBList_1.Add(this.radioDMB2_1);
      m_RadioDMBList_1.Add(this.radioDMB3_1);
      m_RadioDMBList_1.Add(this.radioDMB4_1);
      m_RadioDMBList_1.Add(this.radioDMB5_1);
      m_RadioDMBList_1.Add(this.radioDMB6_1);
      m_RadioDMBList_1.Add(this.radioDMB7_1);
      m_RadioDMBList_1.Add(this.radioDMB8_1);
      m_RadioDMBList_1.Add(this.radioDMB9_1);
      m_RadioDMBList_1.Add(this.radioDMB10_1);
      m_RadioDMBList_1.Add(this.radioDMB11_1);
      m_RadioDMBList_1.Add(this.radioDMB12_1);
      m_RadioDMBList_1.Add(this.radioDMB13_1);
      m_RadioDMBList_1.Add(this.radioDMB14_1);
      m_RadioDMBList_1.Add(this.radioDMB15_1);
      m_RadioDMBList_1.Add(this.radioDMB16_1);
      #endregion

      #region 比較対象2
      m_RadioDMBList_2.Clear();

      m_RadioDMBList_2.Add(this.radioDMB1_2);
      m_RadioDMBList_2.Add(this.radioDMB2_2);
      m_RadioDMBList_2.Add(this.radioDMB3_2);
      m_RadioDMBList_2.Add(this.radioDMB4_2);
      m_RadioDMBList_2.Add(this.radioDMB5_2);
      m_RadioDMBList_2.Add(this.radioDMB6_2);
      m_RadioDMBList_2.Add(this.radioDMB7_2);
      m_RadioDMBList_2.Add(this.radioDMB8_2);
      m_RadioDMBList_2.Add(this.radioDMB9_2);
      m_RadioDMBList_2.Add(this.radioDMB10_2);
      m_RadioDMBList_2.Add(this.radioDMB11_2);
      m_RadioDMBList_2.Add(this.radioDMB12_2);
      m_RadioDMBList_2.Add(this.radioDMB13_2);
      m_RadioDMBList_2.Add(this.radioDMB14_2);
      m_RadioDMBList_2.Add(this.radioDMB15_2);
      m_RadioDMBList_2.Add(this.radioDMB16_2);
      #endregion
    }

    /// <summary>
    /// DMBのテキストボックスをリストに格納
    /// </summary>
    private void SetTextBoxDMBList()
    {

      #region 比較対象1
      m_TextDMBList_1.Clear();

      m_TextDMBList_1.Add(this.txtDMB1_1);
      m_TextDMBList_1.Add(this.txtDMB2_1);
      m_TextDMBList_1.Add(this.txtDMB3_1);
      m_TextDMBList_1.Add(this.txtDMB4_1);
      m_TextDMBList_1.Add(this.txtDMB5_1);
      m_TextDMBList_1.Add(this.txtDMB6_1);
      m_TextDMBList_1.Add(this.txtDMB7_1);
      m_TextDMBList_1.Add(this.txtDMB8_1);
      m_TextDMBList_1.Add(this.txtDMB9_1);
      m_TextDMBList_1.Add(this.txtDMB10_1);
      m_TextDMBList_1.Add(this.txtDMB11_1);
      m_TextDMBList_1.Add(this.txtDMB12_1);
      m_TextDMBList_1.Add(this.txtDMB13_1);
      m_TextDMBList_1.Add(this.txtDMB14_1);
      m_TextDMBList_1.Add(this.txtDMB15_1);
      m_TextDMBList_1.Add(this.txtDMB16_1);
      #endregion

      #region 比較対象2
      m_TextDMBList_2.Clear();

      m_TextDMBList_2.Add(this.txtDMB1_2);
      m_TextDMBList_2.Add(this.txtDMB2_2);
      m_TextDMBList_2.Add(this.txtDMB3_2);
      m_TextDMBList_2.Add(this.txtDMB4_2);
      m_TextDMBList_2.Add(this.txtDMB5_2);
      m_TextDMBList_2.Add(this.txtDMB6_2);
      m_TextDMBList_2.Add(this.txtDMB7_2);
      m_TextDMBList_2.Add(this.txtDMB8_2);
      m_TextDMBList_2.Add(this.txtDMB9_2);
      m_TextDMBList_2.Add(this.txtDMB10_2);
      m_TextDMBList_2.Add(this.txtDMB11_2);
      m_TextDMBList_2.Add(this.txtDMB12_2);
      m_TextDMBList_2.Add(this.txtDMB13_2);
      m_TextDMBList_2.Add(this.txtDMB14_2);
      m_TextDMBList_2.Add(this.txtDMB15_2);
      m_TextDMBList_2.Add(this.txtDMB16_2);
      #endregion
    }

    private void SetLanguage()
    {
      // Doubled ampersands in the language string become single ones before the string is used as
      // the window caption.
      this.Text = GTI.LangFile.MENU_FILE_COMPARE_MERGE.Replace("&&", "&");
      this.lblText.Text = GTI.LangFile.COMPARE_MERGE_OPE;

      this.btnEnter.Text = GTI.LangFile.COMPARE_MERGE_COMPARE_BTN;
      this.btnCancel.Text = GTI.LangFile.ID2CANCEL;
      this.group1.Text = GTI.LangFile.COMPARE_MERGE_TARGET1;
      this.btnFile1.Text = GTI.LangFile.BTN_SELECT;
      this.lblLineA_1.Text = GTI.LangFile.LBL_LINE_A;
      this.lblLineB_1.Text = GTI.LangFile.LBL_LINE_B;

      this.group2.Text = GTI.LangFile.COMPARE_MERGE_TARGET2;
      this.btnFile2.Text = GTI.LangFile.BTN_SELECT;
      this.lblLineA_2.Text = GTI.LangFile.LBL_LINE_A;
      this.lblLineB_2.Text = GTI.LangFile.LBL_LINE_B;
    }

    /// <summary>
    /// SetSeletUnitData must come first, since SetCombBox reads SelectUnitData.Buildinfo on
    /// multi-building sites. Every RadioButton found in each unit panel gets a CheckedChanged
    /// handler here rather than in the designer.
    /// </summary>
    private void CA_Start_Load(object sender, EventArgs e)
    {
      SetSeletUnitData();

      //コントロールに追加したラジオボタンに対して
      // Checkedプロパティがtrueに変更されたときの
      //イベントハンドラを追加
      foreach (Control c in panelGroup1_unit.Controls)
      {
        if (c is RadioButton)
        {
          ((RadioButton)c).CheckedChanged +=
            new System.EventHandler(Target1Radio_CheckedChanged);
        }
      }
      foreach (Control c in panelGroup2_unit.Controls)
      {
        if (c is RadioButton)
        {
          ((RadioButton)c).CheckedChanged +=
            new System.EventHandler(Target2Radio_CheckedChanged);
        }
      }

      // Enter starts disabled; only the radio and file-text handlers turn it on.
      btnEnter.Enabled = false;

      SetCombBox(this.cmbTarget1);
      SetCombBox(this.cmbTarget2);

      // Setting index 0 raises SelectedIndexChanged, which runs the whole panel setup for that
      // side. On a single-building site that item is the terminal entry; on a multi-building site
      // it is the first MCX in use.
      cmbTarget1.SelectedIndex = 0;
      cmbTarget2.SelectedIndex = 0;
    }

    /// <summary>
    /// The order is required. ChangePanel sets which panel is visible, and the next three helpers
    /// return early when the unit panel is hidden. Clearing the file text last raises TextChanged,
    /// which recomputes whether Enter is enabled.
    /// </summary>
    private void cmbGroup1_SelectedIndexChanged(object sender, EventArgs e)
    {
      ChangePanel(TARGET1);
      ResetUnitRadioCheked(TARGET1);
      SetEnabledRadioButton(TARGET1);
      RefleshRadioButtonText(TARGET1);
      this.txtFileSelect1.Text = String.Empty;
    }

    private void cmbGroup2_SelectedIndexChanged(object sender, EventArgs e)
    {
      ChangePanel(TARGET2);
      ResetUnitRadioCheked(TARGET2);
      SetEnabledRadioButton(TARGET2);
      RefleshRadioButtonText(TARGET2);
      this.txtFileSelect2.Text = String.Empty;
    }

    private void btnFile1_Click(object sender, EventArgs e)
    {
      ClickFileOpenButton(TARGET1);
    }

    private void btnFile2_Click(object sender, EventArgs e)
    {
      ClickFileOpenButton(TARGET2);
    }

    /// <summary>
    /// For each side, a visible unit panel means a unit target. Its key comes from the checked
    /// radio, its MCX id from the combo or the self id, its authorization from GTI.Authorized, and
    /// its path from CM_Common.GetFilePath. Otherwise the side is a file target: the path is the
    /// typed text, the key is derived from the file name, and it is never authorized.
    /// </summary>
    private void btnEnter_Click(object sender, EventArgs e)
    {
      CM_Common.eTargetType target1Type;
      string target1FilePath = string.Empty;
      string target1UnitKey = string.Empty;
      string target1McxId = string.Empty;

      bool target1Authorized = false;

      if (panelGroup1_unit.Visible)
      {
        target1Type = CM_Common.eTargetType.Unit;
        target1UnitKey = GetSelectedItemUnitKey(TARGET1);
        target1McxId = GetSelectedMcxIdParseString(TARGET1);

        target1Authorized = GTI.Authorized.GetIsAuthenticated(target1McxId, target1UnitKey);

        target1FilePath = CM_Common.GetFilePath(target1McxId, target1UnitKey);
      }
      else
      {
        target1Type = CM_Common.eTargetType.File;
        target1McxId = string.Empty;
        target1UnitKey = CM_Common.GetFileUnitKey(txtFileSelect1.Text);
        target1Authorized = false;
        target1FilePath = this.txtFileSelect1.Text;
      }

      CM_Common.eTargetType target2Type;
      string target2FilePath = string.Empty;
      string target2UnitKey = string.Empty;
      string target2McxId = string.Empty;

      bool target2Authorized = false;

      if (panelGroup2_unit.Visible)
      {
        target2Type = CM_Common.eTargetType.Unit;
        target2UnitKey = GetSelectedItemUnitKey(TARGET2);
        target2McxId = GetSelectedMcxIdParseString(TARGET2);
        target2FilePath = CM_Common.GetFilePath(target2McxId, target2UnitKey); ;
        target2Authorized = GTI.Authorized.GetIsAuthenticated(target2McxId, target2UnitKey);
      }
      else
      {
        target2Type = CM_Common.eTargetType.File;
        target2McxId = string.Empty;
        target2UnitKey = CM_Common.GetFileUnitKey(txtFileSelect2.Text);
        target2Authorized = false;
        target2FilePath = this.txtFileSelect2.Text;
      }

      // Plain string equality, so the same target chosen on both sides is rejected before either
      // CM target is touched.
      if (target1FilePath.Equals(target2FilePath))
      {
        W09_Error.Show(GTI.LangFile.ERR_SAME_FILE);
        Common.Log.Write("Comparete Slect File Err Same Files", Common.Log.eLogType.Err, string.Empty);
        return;
      }

      #region Target1に値セットおよびチェック
      // Target1 is written and loaded before Target2. If Target2's load fails, the method returns
      // with Target1 already holding the new values and data.
      CM.Target1.UnitKey = target1UnitKey;
      CM.Target1.TargetType = target1Type;
      CM.Target1.McxID = target1McxId;
      CM.Target1.Authorized = target1Authorized;

      try
      {
        // Any exception from loading shows the open-file error, logs the details, and leaves the
        // dialog open with no DialogResult set.
        CM.Target1.CompareData.LoadUnitDataSaveFile(target1FilePath);
      }
      catch (Exception ex)
      {
        W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
        Common.Log.Write("Comparete And Marge : File Open Err -> Target1", Common.Log.eLogType.Err, ex.ToString());
        return;
      }
      #endregion

      #region Target2に値セットおよびチェック
      CM.Target2.TargetType = target2Type;
      CM.Target2.McxID = target2McxId;
      CM.Target2.UnitKey = target2UnitKey;
      CM.Target2.Authorized = target2Authorized;

      try
      {
        CM.Target2.CompareData.LoadUnitDataSaveFile(target2FilePath);
      }
      catch ( Exception ex)
      {
        W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
        Common.Log.Write("Comparete And Marge : File Open Err -> Target2", Common.Log.eLogType.Err, ex.ToString());
        return;
      }
      #endregion

      // The comparison pattern is fixed only after both loads succeed; then OK closes the dialog.
      CM.Pattern = CM_Common.GetComparatePattern();      //20 130129 ○ソフトウエア共通意見[CT_決制]No87対応

      DialogResult = DialogResult.OK;
      Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// TextBox MouseDownイベント
    /// フォーカスをセットしない
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TextBox_MouseDown(object sender, MouseEventArgs e)
    {
      // The display text boxes are read-only labels. Clearing ActiveControl keeps a click from
      // leaving focus or a caret in them.
      this.ActiveControl = null;
    }
    /// <summary>
    /// ラジオボタンが選択されたイベント
    /// ボタンの表示切替を行う
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Target1Radio_CheckedChanged(object sender, EventArgs e)
    {
      // Enter becomes usable when this side has a checked radio and the other side has either a
      // checked radio or an accepted file name. CheckedChanged fires for both check and uncheck,
      // so this also disables Enter when the check is cleared.
      bool enabled = this.GetRadiobuttonChecked(TARGET1);
      bool target2Enabled = this.GetRadiobuttonChecked(TARGET2);
      bool fileEnabled = this.GetFileNameInputed(this.txtFileSelect2);
      if ((enabled && target2Enabled) || (enabled && fileEnabled))
      {
        this.btnEnter.Enabled = true;
      }
      else
      {
        this.btnEnter.Enabled = false;
      }
    }
    /// <summary>
    /// ラジオボタンが選択されたイベント
    /// ボタンの表示切替を行う
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Target2Radio_CheckedChanged(object sender, EventArgs e)
    {
      bool enabled = this.GetRadiobuttonChecked(TARGET2);
      bool target1Enabled = this.GetRadiobuttonChecked(TARGET1);
      bool fileEnabled = this.GetFileNameInputed(this.txtFileSelect1);
      if ((enabled && target1Enabled) || (enabled && fileEnabled))
      {
        this.btnEnter.Enabled = true;
      }
      else
      {
        this.btnEnter.Enabled = false;
      }
    }

    /// <summary>
    /// Target1 ファイル入力値変更
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Target1File_ValueChanged(object sender, EventArgs e)
    {
      // Here ridioEnabled holds the second side's file-name state, not a radio state. Enter is
      // enabled when this file name is accepted and the other side has either a checked radio or
      // an accepted file name.
      bool enabled = this.GetFileNameInputed(this.txtFileSelect1);
      bool target2Enabled = this.GetRadiobuttonChecked(TARGET2);
      bool ridioEnabled = this.GetFileNameInputed(this.txtFileSelect2);
      if ((enabled && target2Enabled) || (enabled && ridioEnabled))
      {
        this.btnEnter.Enabled = true;
      }
      else
      {
        this.btnEnter.Enabled = false;
      }
    }

    /// <summary>
    /// Target2 ファイル入力値変更
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Target2File_ValueChanged(object sender, EventArgs e)
    {
      // The second side's version of the file rule: its own file name must pass, and side 1 needs
      // a checked radio or an accepted file name.
      bool enabled = this.GetFileNameInputed(this.txtFileSelect2);
      bool target1Enabled = this.GetRadiobuttonChecked(TARGET1);
      bool ridioEnabled = this.GetFileNameInputed(this.txtFileSelect1);
      if ((enabled && target1Enabled) || (enabled && ridioEnabled))
      {
        this.btnEnter.Enabled = true;
      }
      else
      {
        this.btnEnter.Enabled = false;
      }
    }
    /// <summary>
    /// TextBoxカーソル移動
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Arrow keys move focus forward (Right, Down) or back (Left, Up), wrapping at the ends. The
      // inner loop keeps stepping past TextBoxes, with tabStopOnly false, so focus lands on the
      // next non-TextBox control such as a radio or button. That loop also skips the file-path
      // boxes.
      switch (e.KeyCode)
      {
        case Keys.Right:
        case Keys.Down:
          this.SelectNextControl(this.ActiveControl, true, true, true, true);
          while (this.ActiveControl is TextBox)
          {
            this.SelectNextControl(this.ActiveControl, true, true, true, false);
          }
          break;
        case Keys.Left:
        case Keys.Up:
          this.SelectNextControl(this.ActiveControl, false, true, true, true);
          while (this.ActiveControl is TextBox)
          {
            this.SelectNextControl(this.ActiveControl, false, true, true, false);
          }
          break;
      }
    }

    /// <summary>
    /// 引数に渡されたコンボボックスに延伸種を追加
    /// </summary>
    /// <param name="cmb"></param>
    private void SetCombBox(ComboBox cmb)
    {
      // On a single-building site the combo holds just two strings, terminal and file. ChangePanel
      // tells them apart by text.
      cmb.Items.Clear();

      if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
      {
        cmb.Items.Add(GTI.LangFile.COMPARE_MERGE_TERMINAL_CBM);
        cmb.Items.Add(GTI.LangFile.COMPARE_MERGE_FILE_CBM);
        return;
      }

      // On a multi-building site, use-flag i produces McxId(i + 1, number of the i-th building
      // after sorting by build id). The Id 0 entry appended last stands for file selection, and
      // its ToString yields the file caption.
      bool[] mcxUseList = GTI.SiteConfig.GetMcxUseList();
      List<Common.BuildingInfo> buildingList = new List<GTSystemSettingTool.Common.BuildingInfo>();
      buildingList.AddRange(this.SelectUnitData.Buildinfo);
      buildingList.Sort(new GTSystemSettingTool.Common.BuildInfoComparer(GTSystemSettingTool.Common.BuildInfoComparer.eSortItem.BuildId));

      cmb.Items.Clear();
      for (int i = 0; i < mcxUseList.Length; i++)
      {
        if (mcxUseList[i])
        {
          cmb.Items.Add(new McxId(i + 1, buildingList[i].No));
        }
      }

      cmb.Items.Add(new McxId(0, string.Empty));
    }

    /// <summary>
    /// パネル表示切替
    /// </summary>
    /// <param name="target"></param>
    private void ChangePanel(int target)
    {
      ComboBox group = null;
      Panel unitPanel = null;
      Panel filePanel = null;
      if (target == TARGET1)
      {
        group = cmbTarget1;
        unitPanel = panelGroup1_unit;
        filePanel = panelGroup1_File;
      }
      else
      {
        group = cmbTarget2;
        unitPanel = panelGroup2_unit;
        filePanel = panelGroup2_File;
      }
      // The match is on display text. In multi mode, the McxId with Id 0 returns
      // COMPARE_MERGE_FILE_CBM from ToString, so it selects the file panel just like the plain
      // string does on single-building sites.
      if (group.SelectedItem.ToString().Equals(GTI.LangFile.COMPARE_MERGE_FILE_CBM))
      {
        unitPanel.Visible = false;
        filePanel.Visible = true;
      }
      else
      {
        unitPanel.Visible = true;
        filePanel.Visible = false;
      }
    }

    /// <summary>
    /// 端末ラジオボタンの選択を解除
    /// </summary>
    /// <param name="target"></param>
    private void ResetUnitRadioCheked(int target)
    {
      // Unchecking each radio fires CheckedChanged. Enter is then forced off explicitly
      // afterwards.
      Panel panel = target == TARGET1 ? panelGroup1_unit : panelGroup2_unit;
      foreach (Control c in panel.Controls)
      {
        if (c is RadioButton)
        {
          ((RadioButton)c).Checked = false;
        }
      }
      this.btnEnter.Enabled = false;
    }

    /// <summary>
    /// ラジオボタンの使用可否を設定
    /// </summary>
    /// <param name="target"></param>
    private void SetEnabledRadioButton(int target)
    {
      Panel panel = target == TARGET1 ? panelGroup1_unit : panelGroup2_unit;
      // Skipped when the side shows the file panel. In multi mode this also guarantees the
      // selected item is an McxId with Id of 1 or more, so the Id - 1 indices below are not
      // negative.
      if (!panel.Visible)
        return;

      ComboBox cmbUnit = null;

      RadioButton mcxRadio = null;
      TextBox mcxText = null;

      List<RadioButton> mkbRadios = null;
      List<RadioButton> dmbRadios = null;

      List<TextBox> mkbTexts = null;
      List<TextBox> dmbTexts = null;

      RadioButton bcxbRadio = null;
      TextBox bcxbText = null;

      if (target == TARGET1)
      {
        cmbUnit = this.cmbTarget1;

        mcxRadio = this.radioMCX_1;
        mcxText = this.txtMCX_1;

        mkbRadios = this.m_RadioMKBList_1;
        mkbTexts = this.m_TextMKBList_1;

        dmbRadios = this.m_RadioDMBList_1;
        dmbTexts = this.m_TextDMBList_1;

        bcxbRadio = this.radioBCXB_1;
        bcxbText = this.txtBCXB_1;
      }
      else
      {
        cmbUnit = this.cmbTarget2;

        mcxRadio = this.radioMCX_2;
        mcxText = this.txtMCX_2;

        mkbRadios = this.m_RadioMKBList_2;
        mkbTexts = this.m_TextMKBList_2;

        dmbRadios = this.m_RadioDMBList_2;
        dmbTexts = this.m_TextDMBList_2;

        bcxbRadio = this.radioBCXB_2;
        bcxbText = this.txtBCXB_2;
      }

      if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
      {
        mcxRadio.Enabled = GTI.SiteConfig.IsUseMcx();
        mcxText.Enabled = mcxRadio.Enabled;

        bool[] mkbUseList = GTI.SiteConfig.GetMkbUseList();
        // The loop stops at the shorter of the use list and the radio list. Radios beyond a short
        // use list keep whatever Enabled state they had. Each text box follows its radio's state.
        for (int i = 0; i < mkbUseList.Length && i < mkbRadios.Count; i++)
        {
          mkbRadios[i].Enabled = mkbUseList[i];
          mkbTexts[i].Enabled = mkbRadios[i].Enabled;
        }

        bool[] dmbUseList = GTI.SiteConfig.GetDmbUseList();
        for (int i = 0; i < dmbUseList.Length && i < dmbRadios.Count; i++)
        {
          dmbRadios[i].Enabled = dmbUseList[i];
          dmbTexts[i].Enabled = dmbRadios[i].Enabled;
        }

        // BCXB is offered only to contractor authority; other users have both the radio and its
        // text box hidden.
        if (GTI.Authorized.Authority == Common.Authorized.eEditAuthority.CONTRACTOR)
        {
          bcxbRadio.Visible = true;

          bcxbRadio.Enabled = GTI.SiteConfig.GetBcxbUse();
          bcxbText.Enabled = bcxbRadio.Enabled;
        }
        else
        {
          bcxbRadio.Visible = false;
          bcxbText.Visible = false;
        }
      }
      else
      {
        mcxRadio.Enabled = true;

        // 2012-08-26 Chg mkb1は空欄なので、加工
        bool[] arrayMkbUseList = GTI.SiteConfig.GetMkbUseList(((McxId)cmbUnit.SelectedItem).Id - 1);
        mkbRadios[0].Enabled = false;
        mkbTexts[0].Enabled = mkbRadios[0].Enabled;

        int j = 0;
        // 2012-08-26 Chg 加工に従ってiを修正
        for (j = 0; j < arrayMkbUseList.Length && j + 1 < mkbRadios.Count; j++)
        {
          mkbRadios[j+1].Enabled = arrayMkbUseList[j];
          mkbTexts[j+1].Enabled = mkbRadios[j+1].Enabled;
        }

        // The same shift applies to DMB: DMB1 is always disabled and flag j drives DMB(j+2), with
        // at most 15 flags used.
        bool[] arrayDmbUseList = GTI.SiteConfig.GetDmbUseList(((McxId)cmbUnit.SelectedItem).Id - 1);
        dmbRadios[0].Enabled = false;
        dmbTexts[0].Enabled = false;
        for (j = 0; j < arrayDmbUseList.Length && j + 1 < dmbRadios.Count; j++)
        {
          dmbRadios[j+1].Enabled = arrayDmbUseList[j];
          dmbTexts[j+1].Enabled = dmbRadios[j+1].Enabled;
        }

        if (GTI.Authorized.Authority == Common.Authorized.eEditAuthority.CONTRACTOR)
        {
          bcxbRadio.Visible = true;

          bcxbRadio.Enabled = GTI.SiteConfig.GetBcxbUse(((McxId)cmbUnit.SelectedItem).Id - 1);
          bcxbText.Enabled = bcxbRadio.Enabled;
        }
        else
        {
          bcxbRadio.Visible = false;
          bcxbText.Visible = false;
        }

        
      }
    }

    /// <summary>
    /// ラジオボタンの表示を更新
    /// </summary>
    /// <param name="target"></param>
    private void RefleshRadioButtonText(int target)
    {
      Panel panel = target == TARGET1 ? panelGroup1_unit : panelGroup2_unit;
      if (!panel.Visible)
        return;

      ComboBox cmbUnit = null;

      TextBox mcxText = null;

      List<TextBox> mkbTexts = null;
      List<TextBox> dmbTexts = null;

      TextBox bcxbText = null;

      if (target == TARGET1)
      {
        cmbUnit = this.cmbTarget1;

        mcxText = this.txtMCX_1;
        mkbTexts = this.m_TextMKBList_1;
        dmbTexts = this.m_TextDMBList_1;
        bcxbText = this.txtBCXB_1;
      }
      else
      {
        cmbUnit = this.cmbTarget2;

        mcxText = this.txtMCX_2;
        mkbTexts = this.m_TextMKBList_2;
        dmbTexts = this.m_TextDMBList_2;
        bcxbText = this.txtBCXB_2;
      }
      // mcxIndex is zero-based and indexes SelectUnitData.Buildinfo. Single-building sites use
      // SelfMcxId - 1 with a bare MCX caption. Multi sites use the selected combo Id - 1 and
      // append the number; for example, Id 2 gives index 1 and caption LBL_MCX followed by "2".
      int mcxIndex = 0;
      string mcxType = string.Empty;
      if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
      {
        mcxIndex = SelectUnitData.SelfMcxId - 1;
        mcxType = GTI.LangFile.LBL_MCX;
      }
      else
      {
        mcxIndex = ((McxId)cmbUnit.SelectedItem).Id - 1;
        mcxType = GTI.LangFile.LBL_MCX + (mcxIndex + 1);
      }

      mcxText.Text = String.Format("[{0}] {1} {2}",
                                   mcxType,
                                   SelectUnitData.Buildinfo[mcxIndex].No,
                                   SelectUnitData.Buildinfo[mcxIndex].Name);

      bcxbText.Text = String.Format("[{0}]",
                                    GTI.LangFile.LBL_BCXB);

      GTSystemSettingTool.Common.GuardStationInfo[] guardList = this.GetGuardStationInfo(cmbUnit);
      // For MKB n (n = i + 1) the guard entry with GuardStationID n is looked up. When there is
      // none, or both its No and Name are empty, only "[MKBn]" is shown; otherwise its No and Name
      // follow.
      for (int i = 0; i < mkbTexts.Count; i++)
      {
        GTSystemSettingTool.Common.GuardStationInfo guardInfo = null;
        foreach (Common.GuardStationInfo info in guardList)
        {
          if (info.GuardStationID == i + 1)
          {
            guardInfo = info;
            break;
          }
        }

        if (null == guardInfo ||
            (String.IsNullOrEmpty(guardInfo.No) && string.IsNullOrEmpty(guardInfo.Name)))
        {
          mkbTexts[i].Text = String.Format("[{0}{1}]",
                                           GTI.LangFile.LBL_MKB,
                                           (i + 1).ToString());
        }
        else
        {
          mkbTexts[i].Text = String.Format("[{0}{1}] {2} {3}",
                                           GTI.LangFile.LBL_MKB,
                                           (i + 1).ToString(),
                                           guardInfo.No,
                                           guardInfo.Name);
        }
      }

      // DMB labels use the LBL_DMB_DB caption, except on a multi-building site whose selected MCX
      // kind equals the central-building caption, where LBL_DMB is used.
      string dmbLabelValue = GTI.LangFile.LBL_DMB_DB;

      if ((GTI.SiteConfig.SiteSystem == GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL) &&
          (GTI.SiteConfig.GetMcxKindToString(mcxIndex).Equals(GTI.LangFile.LBL_BUILDING_CENTRAL)))
      {
        dmbLabelValue = GTI.LangFile.LBL_DMB;
      }

      GTSystemSettingTool.Common.EntranceInfo[] entList = this.GetEntranceInfo(cmbUnit);
      // Same lookup as for MKB, matching EntranceID to i + 1 within the filtered entrance list.
      for (int i = 0; i < dmbTexts.Count; i++)
      {
        GTSystemSettingTool.Common.EntranceInfo entInfo = null;
        foreach (Common.EntranceInfo info in entList)
        {
          if (info.EntranceID == i + 1)
          {
            entInfo = info;
            break;
          }
        }

        if (null == entInfo ||
            (String.IsNullOrEmpty(entInfo.No) && String.IsNullOrEmpty(entInfo.Name)))
        {
          dmbTexts[i].Text = String.Format("[{0}{1}]",
                                           dmbLabelValue,
                                           (i + 1).ToString());
        }
        else
        {
          dmbTexts[i].Text = String.Format("[{0}{1}] {2} {3}",
                                           dmbLabelValue,
                                           (i + 1).ToString(),
                                           entInfo.No,
                                           entInfo.Name);
        }
      }
    }

    /// <summary>
    /// 入口情報（薄暗）一覧取得
    /// </summary>
    /// <returns></returns>
    private Common.EntranceInfo[] GetEntranceInfo(ComboBox cmb)
    {
      // Keeps non-null entrances with a non-empty No whose BulidingID matches the self MCX id
      // (single-building) or the selected combo Id (multi). The result is sorted by entrance id.
      // When SelectUnitData is null, an empty array is returned.
      List<Common.EntranceInfo> list = new List<GTSystemSettingTool.Common.EntranceInfo>();

      if (null != SelectUnitData)
      {
        foreach (Common.EntranceInfo tmp in SelectUnitData.EntInfo)
        {
          if (null != tmp && !string.IsNullOrEmpty(tmp.No))
          {
            if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
            {
              if (tmp.BulidingID == SelectUnitData.SelfMcxId)
              {
                list.Add(tmp);
              }
            }
            else
            {
              if (tmp.BulidingID == ((McxId)cmb.SelectedItem).Id)
              {
                list.Add(tmp);
              }
            }
          }
        }
      }

      list.Sort(new GTSystemSettingTool.Common.EntranceComparer(GTSystemSettingTool.Common.EntranceComparer.eSortItem.EntranceId));
      return list.ToArray();
    }

    /// <summary>
    /// 警備情報（MKB）一覧取得
    /// </summary>
    /// <returns></returns>
    private Common.GuardStationInfo[] GetGuardStationInfo(ComboBox cmb)
    {
      // Same filter and sort as GetEntranceInfo, applied to guard-station entries and ordered by
      // guard-station id.
      List<Common.GuardStationInfo> list = new List<Common.GuardStationInfo>();

      if (null != SelectUnitData)
      {
        foreach (Common.GuardStationInfo tmp in SelectUnitData.GuardInfo)
        {
          if (null != tmp && !string.IsNullOrEmpty(tmp.No))
          {
            if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
            {
              if (tmp.BulidingID == SelectUnitData.SelfMcxId)
              {
                list.Add(tmp);
              }
            }
            else
            {
              if (tmp.BulidingID == ((McxId)cmb.SelectedItem).Id)
              {
                list.Add(tmp);
              }
            }
          }
        }
      }

      list.Sort(new GTSystemSettingTool.Common.GuardStationComparer(GTSystemSettingTool.Common.GuardStationComparer.eSortItem.GuardStationId));
      return list.ToArray();
    }

    /// <summary>
    /// 初期表示UnitDataクラス取得
    /// </summary>
    /// <returns></returns>
    private void SetSeletUnitData()
    {
      string xmlfilePath = string.Empty;

      // A fresh UnitData is created first, so the catch block always has an object to write to.
      SelectUnitData = new GTSystemSettingTool.Common.UnitData();

      try
      {
        if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
        {
          if (GTI.SiteConfig.IsUseMcx())
          {
            // Sites using an MCX load a single file named after the MCX caption in the site
            // folder.
            xmlfilePath = GTI.SiteConfig.SiteFolder + System.IO.Path.DirectorySeparatorChar + GTI.LangFile.LBL_MCX + Common.LangFile.EXTENSION;
            SelectUnitData.LoadUnitDataSaveFile(xmlfilePath);
          }
          else
          {
            // A unit selected in the main form is taken from the shared dictionary, after its
            // DMB_DB caption is normalised to the DMB key. Otherwise the file of the first MKB
            // flagged in use is loaded, then the first DMB if no MKB is in use; if neither list
            // has a set flag, the path stays empty when passed to the load.
            string unitName = GTI.MainForm.GetSelectedUnitName().Replace(GTI.LangFile.LBL_DMB_DB, GTI.LangFile.LBL_DMB);
            if (!String.IsNullOrEmpty(unitName))
            {
              SelectUnitData = GTI.UnitDataGroup.UnitDataDict[unitName];
            }
            else
            {
              bool[] mkbUseList = GTI.SiteConfig.GetMkbUseList();
              for (int i = 0; i < mkbUseList.Length; i++)
              {
                if (mkbUseList[i])
                {
                  xmlfilePath = GTI.SiteConfig.SiteFolder + System.IO.Path.DirectorySeparatorChar + GTI.LangFile.LBL_MKB + (i + 1).ToString() + Common.LangFile.EXTENSION;
                  break;
                }
              }

              if (string.IsNullOrEmpty(xmlfilePath))
              {
                bool[] dmbUseList = GTI.SiteConfig.GetDmbUseList();
                for (int i = 0; i < dmbUseList.Length; i++)
                {
                  if (dmbUseList[i])
                  {
                    xmlfilePath = GTI.SiteConfig.SiteFolder + System.IO.Path.DirectorySeparatorChar + GTI.LangFile.LBL_DMB + (i + 1).ToString() + Common.LangFile.EXTENSION;
                    break;
                  }
                }
              }
              SelectUnitData.LoadUnitDataSaveFile(xmlfilePath);
            }
          }
        }
        else
        {
          // 2012-08-24　Chg 読込みファイルパスの実装
          bool[] mcxUseList = GTI.SiteConfig.GetMcxUseList();
          // In multi mode, any selected unit in the main form means the shared MCX entry is used.
          // Otherwise MCX.gtn is read from the subfolder of the first MCX in use; for example,
          // flag index 0 gives folder LBL_MCX followed by "1".
          if (!String.IsNullOrEmpty(GTI.MainForm.GetSelectedUnitName()))
          {
            SelectUnitData = GTI.UnitDataGroup.UnitDataDict[GTI.LangFile.LBL_MCX];
          }
          else
          {
            for (int i = 0; i < mcxUseList.Length; i++)
            {
              if (mcxUseList[i])
              {
                xmlfilePath = GTI.SiteConfig.SiteFolder + System.IO.Path.DirectorySeparatorChar + GTI.LangFile.LBL_MCX + (i + 1).ToString() + System.IO.Path.DirectorySeparatorChar + "MCX.gtn";
                SelectUnitData.LoadUnitDataSaveFile(xmlfilePath);
                break;
              }
            }
          }
        }
      }
      catch
      {
        // Any failure, including a missing dictionary key, is swallowed. SelectUnitData keeps the
        // fresh instance with SaveFilePath set to the last path built, which may be empty.
        SelectUnitData.SaveFilePath = xmlfilePath;
      }
    }

    /// <summary>
    /// ラジオボタンの選択状態を返す
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    private bool GetRadiobuttonChecked(int target)
    {
      // Returns false for a hidden unit panel, so a side showing its file panel never counts as
      // having a checked radio. Otherwise it is true when any radio in the panel is checked.
      bool ret = false;
      Panel panel = target == TARGET1 ? panelGroup1_unit : panelGroup2_unit;
      if (!panel.Visible)
        return false;

      foreach (Control c in panel.Controls)
      {
        if (c is RadioButton && ((RadioButton)c).Checked)
        {
          ret = true;
          break;
        }
      }
      return ret;
    }

    /// <summary>
    /// テキストボックスが入力されているかどうか
    /// </summary>
    /// <param name="txt"></param>
    /// <returns></returns>
    private bool GetFileNameInputed(TextBox txt)
    {
      // Accepts only a visible box holding non-blank text that ends, case-sensitively, with
      // LangFile.EXTENSION or ".ghn". The file's existence is not checked here; a bad path
      // surfaces only when btnEnter_Click loads it.
      if (!txt.Visible || string.IsNullOrEmpty(txt.Text) || string.IsNullOrWhiteSpace(txt.Text))
        return false;

      if (!txt.Text.EndsWith(GTSystemSettingTool.Common.LangFile.EXTENSION) && !txt.Text.EndsWith(".ghn"))
      {
          return false;
      }
      
      return true;
    }

    /// <summary>
    /// ユニットキーを取得する
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    private string GetSelectedItemUnitKey(int target)
    {
      Panel panel = target == TARGET1 ? panelGroup1_unit : panelGroup2_unit;
      if (!panel.Visible)
        return string.Empty;

      RadioButton mcxRadio = null;

      List<RadioButton> mkbRadios = null;
      List<RadioButton> dmbRadios = null;

      RadioButton bcxbRadio = null;

      string unitKey = string.Empty;

      if (target == TARGET1)
      {
        mcxRadio = this.radioMCX_1;
        mkbRadios = this.m_RadioMKBList_1;
        dmbRadios = this.m_RadioDMBList_1;
        bcxbRadio = this.radioBCXB_1;
      }
      else
      {
        mcxRadio = this.radioMCX_2;
        mkbRadios = this.m_RadioMKBList_2;
        dmbRadios = this.m_RadioDMBList_2;
        bcxbRadio = this.radioBCXB_2;
      }

      // The priority is MCX, then BCXB, then MKB, then DMB. The key is the caption plus the
      // 1-based list position; for example, the third MKB radio gives LBL_MKB followed by "3". The
      // MKB loop keeps the last checked match. No radio checked yields an empty key.
      if (mcxRadio.Checked)
      {
        unitKey = GTI.LangFile.LBL_MCX;
      }
      else if (bcxbRadio.Checked)
      {
        unitKey = GTI.LangFile.LBL_BCXB;
      }
      else
      {
        for (int i = 0; i < mkbRadios.Count; i++)
        {
          if (mkbRadios[i].Checked)
          {                                           
            unitKey = GTI.LangFile.LBL_MKB + (i + 1).ToString();
          }
        }

        if (string.IsNullOrEmpty(unitKey))
        {
          for (int i = 0; i < dmbRadios.Count; i++)
          {
            if (dmbRadios[i].Checked)
            {
              unitKey = GTI.LangFile.LBL_DMB + (i + 1).ToString();
            }
          }
        }
      }
      return unitKey;
    }

    /// <summary>
    /// MCX番号を取得する
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    private string GetSelectedMcxIdParseString(int target)
    {
      Panel panel = target == TARGET1 ? panelGroup1_unit : panelGroup2_unit;
      if (!panel.Visible)
        return string.Empty;

      ComboBox cmbUnit = target == TARGET1 ? this.cmbTarget1 : this.cmbTarget2;
      string mcxId = string.Empty;
      // Both branches build the MCX caption followed by a number. For example, SelfMcxId 3, or a
      // combo Id of 3, gives LBL_MCX followed by "3".
      if (GTI.SiteConfig.SiteSystem != GTSystemSettingTool.Common.SiteConfig.eSiteSystem.MULTIPUL)
      {
        mcxId = GTI.LangFile.LBL_MCX + SelectUnitData.SelfMcxId;
      }
      else
      {
        mcxId = ((McxId)cmbUnit.SelectedItem).McxIdToString();
      }
      return mcxId;
    }

    /// <summary>
    /// ファイル選択ボタンクリック
    /// ファイル名称をセット
    /// </summary>
    /// <param name="target"></param>
    private void ClickFileOpenButton(int target)
    {
      TextBox txt = target == TARGET1 ? this.txtFileSelect1 : this.txtFileSelect2;

      // The dialog is disposed by the using block. Setting the text on OK raises TextChanged,
      // which re-evaluates the Enter button; cancelling leaves the text unchanged.
      using (W70_FileDialog dialog = new W70_FileDialog())
      {
        DialogResult result = dialog.ShowOpenFileDialog(W70_FileDialog.eExtension.comparete);
        if (result != DialogResult.OK)
          return;

        txt.Text = dialog.FileName;
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container, if one was assigned, before the base form cleans up its
      // controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Both unit panels and both file panels start hidden, and ChangePanel reveals
    /// one per side. The unit text boxes are borderless, read-only and out of the tab order, with
    /// placeholder captions that RefleshRadioButtonText replaces. The cancel button doubles as the
    /// form's CancelButton, so Escape closes with Cancel.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CM_Start));
      this.lblText = new Label();
      this.group1 = new GroupBox();
      this.panelGroup1_unit = new Panel();
      this.txtBCXB_1 = new TextBox();
      this.txtDMB16_1 = new TextBox();
      this.txtDMB15_1 = new TextBox();
      this.txtDMB14_1 = new TextBox();
      this.txtDMB13_1 = new TextBox();
      this.txtDMB12_1 = new TextBox();
      this.txtDMB11_1 = new TextBox();
      this.txtDMB10_1 = new TextBox();
      this.txtDMB9_1 = new TextBox();
      this.txtMKB4_1 = new TextBox();
      this.txtMKB3_1 = new TextBox();
      this.txtDMB8_1 = new TextBox();
      this.txtDMB7_1 = new TextBox();
      this.txtDMB6_1 = new TextBox();
      this.txtDMB5_1 = new TextBox();
      this.txtDMB4_1 = new TextBox();
      this.txtDMB3_1 = new TextBox();
      this.txtDMB2_1 = new TextBox();
      this.txtDMB1_1 = new TextBox();
      this.txtMKB2_1 = new TextBox();
      this.txtMKB1_1 = new TextBox();
      this.txtMCX_1 = new TextBox();
      this.lblLineA_1 = new Label();
      this.lblLineB_1 = new Label();
      this.radioBCXB_1 = new RadioButton();
      this.radioDMB16_1 = new RadioButton();
      this.radioDMB15_1 = new RadioButton();
      this.radioDMB14_1 = new RadioButton();
      this.radioDMB13_1 = new RadioButton();
      this.radioDMB12_1 = new RadioButton();
      this.radioDMB11_1 = new RadioButton();
      this.radioDMB10_1 = new RadioButton();
      this.radioDMB9_1 = new RadioButton();
      this.radioDMB8_1 = new RadioButton();
      this.radioDMB7_1 = new RadioButton();
      this.radioDMB6_1 = new RadioButton();
      this.radioDMB5_1 = new RadioButton();
      this.radioDMB4_1 = new RadioButton();
      this.radioDMB3_1 = new RadioButton();
      this.radioDMB2_1 = new RadioButton();
      this.radioDMB1_1 = new RadioButton();
      this.radioMKB4_1 = new RadioButton();
      this.radioMKB3_1 = new RadioButton();
      this.radioMKB2_1 = new RadioButton();
      this.radioMKB1_1 = new RadioButton();
      this.radioMCX_1 = new RadioButton();
      this.cmbTarget1 = new ComboBox();
      this.panelGroup1_File = new Panel();
      this.btnFile1 = new Button();
      this.txtFileSelect1 = new TextBox();
      this.group2 = new GroupBox();
      this.panelGroup2_unit = new Panel();
      this.txtBCXB_2 = new TextBox();
      this.txtDMB16_2 = new TextBox();
      this.lblLineA_2 = new Label();
      this.txtDMB15_2 = new TextBox();
      this.lblLineB_2 = new Label();
      this.txtDMB14_2 = new TextBox();
      this.radioBCXB_2 = new RadioButton();
      this.txtDMB13_2 = new TextBox();
      this.radioDMB16_2 = new RadioButton();
      this.txtDMB12_2 = new TextBox();
      this.radioDMB15_2 = new RadioButton();
      this.txtDMB11_2 = new TextBox();
      this.radioDMB14_2 = new RadioButton();
      this.txtDMB10_2 = new TextBox();
      this.radioDMB13_2 = new RadioButton();
      this.txtDMB9_2 = new TextBox();
      this.radioDMB12_2 = new RadioButton();
      this.txtMKB4_2 = new TextBox();
      this.radioDMB11_2 = new RadioButton();
      this.txtMKB3_2 = new TextBox();
      this.radioDMB10_2 = new RadioButton();
      this.txtDMB8_2 = new TextBox();
      this.radioDMB9_2 = new RadioButton();
      this.txtDMB7_2 = new TextBox();
      this.radioDMB8_2 = new RadioButton();
      this.txtDMB6_2 = new TextBox();
      this.radioDMB7_2 = new RadioButton();
      this.txtDMB5_2 = new TextBox();
      this.radioDMB6_2 = new RadioButton();
      this.txtDMB4_2 = new TextBox();
      this.radioDMB5_2 = new RadioButton();
      this.txtDMB3_2 = new TextBox();
      this.radioDMB4_2 = new RadioButton();
      this.txtDMB2_2 = new TextBox();
      this.radioDMB3_2 = new RadioButton();
      this.txtDMB1_2 = new TextBox();
      this.radioDMB2_2 = new RadioButton();
      this.txtMKB2_2 = new TextBox();
      this.radioDMB1_2 = new RadioButton();
      this.txtMKB1_2 = new TextBox();
      this.radioMKB4_2 = new RadioButton();
      this.txtMCX_2 = new TextBox();
      this.radioMKB3_2 = new RadioButton();
      this.radioMKB2_2 = new RadioButton();
      this.radioMKB1_2 = new RadioButton();
      this.radioMCX_2 = new RadioButton();
      this.cmbTarget2 = new ComboBox();
      this.panelGroup2_File = new Panel();
      this.btnFile2 = new Button();
      this.txtFileSelect2 = new TextBox();
      this.openFileDialog1 = new OpenFileDialog();
      this.btnCancel = new Button();
      this.btnEnter = new Button();
      this.group1.SuspendLayout();
      this.panelGroup1_unit.SuspendLayout();
      this.panelGroup1_File.SuspendLayout();
      this.group2.SuspendLayout();
      this.panelGroup2_unit.SuspendLayout();
      this.panelGroup2_File.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblText
      // 
      this.lblText.Location = new Point(13, 13);
      this.lblText.Name = "lblText";
      this.lblText.Size = new Size(790, 18);
      this.lblText.TabIndex = 0;
      this.lblText.Text = "比較する端末またはファイルを選択して下さい";
      // 
      // group1
      // 
      this.group1.Controls.Add(this.panelGroup1_unit);
      this.group1.Controls.Add(this.cmbTarget1);
      this.group1.Controls.Add(this.panelGroup1_File);
      this.group1.Location = new Point(15, 44);
      this.group1.Name = "group1";
      this.group1.Size = new Size(470, 577);
      this.group1.TabIndex = 1;
      this.group1.TabStop = false;
      this.group1.Text = "比較対象1";
      // 
      // panelGroup1_unit
      // 
      this.panelGroup1_unit.Controls.Add(this.txtBCXB_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB16_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB15_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB14_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB13_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB12_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB11_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB10_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB9_1);
      this.panelGroup1_unit.Controls.Add(this.txtMKB4_1);
      this.panelGroup1_unit.Controls.Add(this.txtMKB3_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB8_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB7_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB6_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB5_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB4_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB3_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB2_1);
      this.panelGroup1_unit.Controls.Add(this.txtDMB1_1);
      this.panelGroup1_unit.Controls.Add(this.txtMKB2_1);
      this.panelGroup1_unit.Controls.Add(this.txtMKB1_1);
      this.panelGroup1_unit.Controls.Add(this.txtMCX_1);
      this.panelGroup1_unit.Controls.Add(this.lblLineA_1);
      this.panelGroup1_unit.Controls.Add(this.lblLineB_1);
      this.panelGroup1_unit.Controls.Add(this.radioBCXB_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB16_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB15_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB14_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB13_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB12_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB11_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB10_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB9_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB8_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB7_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB6_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB5_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB4_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB3_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB2_1);
      this.panelGroup1_unit.Controls.Add(this.radioDMB1_1);
      this.panelGroup1_unit.Controls.Add(this.radioMKB4_1);
      this.panelGroup1_unit.Controls.Add(this.radioMKB3_1);
      this.panelGroup1_unit.Controls.Add(this.radioMKB2_1);
      this.panelGroup1_unit.Controls.Add(this.radioMKB1_1);
      this.panelGroup1_unit.Controls.Add(this.radioMCX_1);
      this.panelGroup1_unit.Location = new Point(7, 45);
      this.panelGroup1_unit.Name = "panelGroup1_unit";
      this.panelGroup1_unit.Size = new Size(457, 526);
      this.panelGroup1_unit.TabIndex = 1;
      this.panelGroup1_unit.TabStop = true;
      this.panelGroup1_unit.Visible = false;
      // 
      // txtBCXB_1
      // 
      this.txtBCXB_1.BorderStyle = BorderStyle.None;
      this.txtBCXB_1.Location = new Point(21, 509);
      this.txtBCXB_1.Name = "txtBCXB_1";
      this.txtBCXB_1.ReadOnly = true;
      this.txtBCXB_1.Size = new Size(410, 12);
      this.txtBCXB_1.TabIndex = 23;
      this.txtBCXB_1.TabStop = false;
      this.txtBCXB_1.Text = "[BCXB]";
      this.txtBCXB_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtBCXB_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB16_1
      // 
      this.txtDMB16_1.BorderStyle = BorderStyle.None;
      this.txtDMB16_1.Location = new Point(37, 483);
      this.txtDMB16_1.Name = "txtDMB16_1";
      this.txtDMB16_1.ReadOnly = true;
      this.txtDMB16_1.Size = new Size(410, 12);
      this.txtDMB16_1.TabIndex = 23;
      this.txtDMB16_1.TabStop = false;
      this.txtDMB16_1.Text = "[DMB16]";
      this.txtDMB16_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB16_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB15_1
      // 
      this.txtDMB15_1.BorderStyle = BorderStyle.None;
      this.txtDMB15_1.Location = new Point(37, 461);
      this.txtDMB15_1.Name = "txtDMB15_1";
      this.txtDMB15_1.ReadOnly = true;
      this.txtDMB15_1.Size = new Size(410, 12);
      this.txtDMB15_1.TabIndex = 23;
      this.txtDMB15_1.TabStop = false;
      this.txtDMB15_1.Text = "[DMB15]";
      this.txtDMB15_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB15_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB14_1
      // 
      this.txtDMB14_1.BorderStyle = BorderStyle.None;
      this.txtDMB14_1.Location = new Point(37, 439);
      this.txtDMB14_1.Name = "txtDMB14_1";
      this.txtDMB14_1.ReadOnly = true;
      this.txtDMB14_1.Size = new Size(410, 12);
      this.txtDMB14_1.TabIndex = 23;
      this.txtDMB14_1.TabStop = false;
      this.txtDMB14_1.Text = "[DMB14]";
      this.txtDMB14_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB14_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB13_1
      // 
      this.txtDMB13_1.BorderStyle = BorderStyle.None;
      this.txtDMB13_1.Location = new Point(37, 417);
      this.txtDMB13_1.Name = "txtDMB13_1";
      this.txtDMB13_1.ReadOnly = true;
      this.txtDMB13_1.Size = new Size(410, 12);
      this.txtDMB13_1.TabIndex = 23;
      this.txtDMB13_1.TabStop = false;
      this.txtDMB13_1.Text = "[DMB13]";
      this.txtDMB13_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB13_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB12_1
      // 
      this.txtDMB12_1.BorderStyle = BorderStyle.None;
      this.txtDMB12_1.Location = new Point(37, 395);
      this.txtDMB12_1.Name = "txtDMB12_1";
      this.txtDMB12_1.ReadOnly = true;
      this.txtDMB12_1.Size = new Size(410, 12);
      this.txtDMB12_1.TabIndex = 23;
      this.txtDMB12_1.TabStop = false;
      this.txtDMB12_1.Text = "[DMB12]";
      this.txtDMB12_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB12_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB11_1
      // 
      this.txtDMB11_1.BorderStyle = BorderStyle.None;
      this.txtDMB11_1.Location = new Point(37, 373);
      this.txtDMB11_1.Name = "txtDMB11_1";
      this.txtDMB11_1.ReadOnly = true;
      this.txtDMB11_1.Size = new Size(410, 12);
      this.txtDMB11_1.TabIndex = 23;
      this.txtDMB11_1.TabStop = false;
      this.txtDMB11_1.Text = "[DMB11]";
      this.txtDMB11_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB11_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB10_1
      // 
      this.txtDMB10_1.BorderStyle = BorderStyle.None;
      this.txtDMB10_1.Location = new Point(37, 351);
      this.txtDMB10_1.Name = "txtDMB10_1";
      this.txtDMB10_1.ReadOnly = true;
      this.txtDMB10_1.Size = new Size(410, 12);
      this.txtDMB10_1.TabIndex = 23;
      this.txtDMB10_1.TabStop = false;
      this.txtDMB10_1.Text = "[DMB10]";
      this.txtDMB10_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB10_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB9_1
      // 
      this.txtDMB9_1.BorderStyle = BorderStyle.None;
      this.txtDMB9_1.Location = new Point(37, 329);
      this.txtDMB9_1.Name = "txtDMB9_1";
      this.txtDMB9_1.ReadOnly = true;
      this.txtDMB9_1.Size = new Size(410, 12);
      this.txtDMB9_1.TabIndex = 23;
      this.txtDMB9_1.TabStop = false;
      this.txtDMB9_1.Text = "[DMB9]";
      this.txtDMB9_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB9_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtMKB4_1
      // 
      this.txtMKB4_1.BorderStyle = BorderStyle.None;
      this.txtMKB4_1.Location = new Point(37, 307);
      this.txtMKB4_1.Name = "txtMKB4_1";
      this.txtMKB4_1.ReadOnly = true;
      this.txtMKB4_1.Size = new Size(410, 12);
      this.txtMKB4_1.TabIndex = 23;
      this.txtMKB4_1.TabStop = false;
      this.txtMKB4_1.Text = "[MKB4]";
      this.txtMKB4_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMKB4_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtMKB3_1
      // 
      this.txtMKB3_1.BorderStyle = BorderStyle.None;
      this.txtMKB3_1.Location = new Point(37, 285);
      this.txtMKB3_1.Name = "txtMKB3_1";
      this.txtMKB3_1.ReadOnly = true;
      this.txtMKB3_1.Size = new Size(410, 12);
      this.txtMKB3_1.TabIndex = 23;
      this.txtMKB3_1.TabStop = false;
      this.txtMKB3_1.Text = "[MKB3]";
      this.txtMKB3_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMKB3_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB8_1
      // 
      this.txtDMB8_1.BorderStyle = BorderStyle.None;
      this.txtDMB8_1.Location = new Point(37, 243);
      this.txtDMB8_1.Name = "txtDMB8_1";
      this.txtDMB8_1.ReadOnly = true;
      this.txtDMB8_1.Size = new Size(410, 12);
      this.txtDMB8_1.TabIndex = 23;
      this.txtDMB8_1.TabStop = false;
      this.txtDMB8_1.Text = "[DMB8]";
      this.txtDMB8_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB8_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB7_1
      // 
      this.txtDMB7_1.BorderStyle = BorderStyle.None;
      this.txtDMB7_1.Location = new Point(37, 221);
      this.txtDMB7_1.Name = "txtDMB7_1";
      this.txtDMB7_1.ReadOnly = true;
      this.txtDMB7_1.Size = new Size(410, 12);
      this.txtDMB7_1.TabIndex = 23;
      this.txtDMB7_1.TabStop = false;
      this.txtDMB7_1.Text = "[DMB7]";
      this.txtDMB7_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB7_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB6_1
      // 
      this.txtDMB6_1.BorderStyle = BorderStyle.None;
      this.txtDMB6_1.Location = new Point(37, 199);
      this.txtDMB6_1.Name = "txtDMB6_1";
      this.txtDMB6_1.ReadOnly = true;
      this.txtDMB6_1.Size = new Size(410, 12);
      this.txtDMB6_1.TabIndex = 23;
      this.txtDMB6_1.TabStop = false;
      this.txtDMB6_1.Text = "[DMB6]";
      this.txtDMB6_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB6_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB5_1
      // 
      this.txtDMB5_1.BorderStyle = BorderStyle.None;
      this.txtDMB5_1.Location = new Point(37, 177);
      this.txtDMB5_1.Name = "txtDMB5_1";
      this.txtDMB5_1.ReadOnly = true;
      this.txtDMB5_1.Size = new Size(410, 12);
      this.txtDMB5_1.TabIndex = 23;
      this.txtDMB5_1.TabStop = false;
      this.txtDMB5_1.Text = "[DMB5]";
      this.txtDMB5_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB5_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB4_1
      // 
      this.txtDMB4_1.BorderStyle = BorderStyle.None;
      this.txtDMB4_1.Location = new Point(37, 155);
      this.txtDMB4_1.Name = "txtDMB4_1";
      this.txtDMB4_1.ReadOnly = true;
      this.txtDMB4_1.Size = new Size(410, 12);
      this.txtDMB4_1.TabIndex = 23;
      this.txtDMB4_1.TabStop = false;
      this.txtDMB4_1.Text = "[DMB4]";
      this.txtDMB4_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB4_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB3_1
      // 
      this.txtDMB3_1.BorderStyle = BorderStyle.None;
      this.txtDMB3_1.Location = new Point(37, 133);
      this.txtDMB3_1.Name = "txtDMB3_1";
      this.txtDMB3_1.ReadOnly = true;
      this.txtDMB3_1.Size = new Size(410, 12);
      this.txtDMB3_1.TabIndex = 23;
      this.txtDMB3_1.TabStop = false;
      this.txtDMB3_1.Text = "[DMB3]";
      this.txtDMB3_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB3_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB2_1
      // 
      this.txtDMB2_1.BorderStyle = BorderStyle.None;
      this.txtDMB2_1.Location = new Point(37, 111);
      this.txtDMB2_1.Name = "txtDMB2_1";
      this.txtDMB2_1.ReadOnly = true;
      this.txtDMB2_1.Size = new Size(410, 12);
      this.txtDMB2_1.TabIndex = 23;
      this.txtDMB2_1.TabStop = false;
      this.txtDMB2_1.Text = "[DMB2]";
      this.txtDMB2_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB2_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB1_1
      // 
      this.txtDMB1_1.BorderStyle = BorderStyle.None;
      this.txtDMB1_1.Location = new Point(37, 89);
      this.txtDMB1_1.Name = "txtDMB1_1";
      this.txtDMB1_1.ReadOnly = true;
      this.txtDMB1_1.Size = new Size(410, 12);
      this.txtDMB1_1.TabIndex = 23;
      this.txtDMB1_1.TabStop = false;
      this.txtDMB1_1.Text = "[DMB1]";
      this.txtDMB1_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB1_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtMKB2_1
      // 
      this.txtMKB2_1.BorderStyle = BorderStyle.None;
      this.txtMKB2_1.Location = new Point(37, 67);
      this.txtMKB2_1.Name = "txtMKB2_1";
      this.txtMKB2_1.ReadOnly = true;
      this.txtMKB2_1.Size = new Size(410, 12);
      this.txtMKB2_1.TabIndex = 23;
      this.txtMKB2_1.TabStop = false;
      this.txtMKB2_1.Text = "[MKB2]";
      this.txtMKB2_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMKB2_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtMKB1_1
      // 
      this.txtMKB1_1.BorderStyle = BorderStyle.None;
      this.txtMKB1_1.Location = new Point(37, 45);
      this.txtMKB1_1.Name = "txtMKB1_1";
      this.txtMKB1_1.ReadOnly = true;
      this.txtMKB1_1.Size = new Size(410, 12);
      this.txtMKB1_1.TabIndex = 23;
      this.txtMKB1_1.TabStop = false;
      this.txtMKB1_1.Text = "[MKB1]";
      this.txtMKB1_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMKB1_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtMCX_1
      // 
      this.txtMCX_1.BorderStyle = BorderStyle.None;
      this.txtMCX_1.Location = new Point(37, 23);
      this.txtMCX_1.Name = "txtMCX_1";
      this.txtMCX_1.ReadOnly = true;
      this.txtMCX_1.Size = new Size(410, 12);
      this.txtMCX_1.TabIndex = 23;
      this.txtMCX_1.TabStop = false;
      this.txtMCX_1.Text = "[MCX]";
      this.txtMCX_1.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMCX_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // lblLineA_1
      // 
      this.lblLineA_1.AutoSize = true;
      this.lblLineA_1.Location = new Point(3, 5);
      this.lblLineA_1.Name = "lblLineA_1";
      this.lblLineA_1.Size = new Size(39, 12);
      this.lblLineA_1.TabIndex = 22;
      this.lblLineA_1.Text = "Aライン";
      // 
      // lblLineB_1
      // 
      this.lblLineB_1.AutoSize = true;
      this.lblLineB_1.Location = new Point(4, 267);
      this.lblLineB_1.Name = "lblLineB_1";
      this.lblLineB_1.Size = new Size(39, 12);
      this.lblLineB_1.TabIndex = 22;
      this.lblLineB_1.Text = "Bライン";
      // 
      // radioBCXB_1
      // 
      this.radioBCXB_1.Location = new Point(2, 507);
      this.radioBCXB_1.Margin = new Padding(3, 0, 3, 0);
      this.radioBCXB_1.Name = "radioBCXB_1";
      this.radioBCXB_1.Size = new Size(16, 16);
      this.radioBCXB_1.TabIndex = 22;
      this.radioBCXB_1.TabStop = true;
      this.radioBCXB_1.UseVisualStyleBackColor = true;
      this.radioBCXB_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB16_1
      // 
      this.radioDMB16_1.Location = new Point(18, 481);
      this.radioDMB16_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB16_1.Name = "radioDMB16_1";
      this.radioDMB16_1.Size = new Size(16, 16);
      this.radioDMB16_1.TabIndex = 21;
      this.radioDMB16_1.TabStop = true;
      this.radioDMB16_1.UseVisualStyleBackColor = true;
      this.radioDMB16_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB15_1
      // 
      this.radioDMB15_1.Location = new Point(18, 459);
      this.radioDMB15_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB15_1.Name = "radioDMB15_1";
      this.radioDMB15_1.Size = new Size(16, 16);
      this.radioDMB15_1.TabIndex = 20;
      this.radioDMB15_1.TabStop = true;
      this.radioDMB15_1.UseVisualStyleBackColor = true;
      this.radioDMB15_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB14_1
      // 
      this.radioDMB14_1.Location = new Point(18, 437);
      this.radioDMB14_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB14_1.Name = "radioDMB14_1";
      this.radioDMB14_1.Size = new Size(16, 16);
      this.radioDMB14_1.TabIndex = 19;
      this.radioDMB14_1.TabStop = true;
      this.radioDMB14_1.UseVisualStyleBackColor = true;
      this.radioDMB14_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB13_1
      // 
      this.radioDMB13_1.Location = new Point(18, 415);
      this.radioDMB13_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB13_1.Name = "radioDMB13_1";
      this.radioDMB13_1.Size = new Size(16, 16);
      this.radioDMB13_1.TabIndex = 18;
      this.radioDMB13_1.TabStop = true;
      this.radioDMB13_1.UseVisualStyleBackColor = true;
      this.radioDMB13_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB12_1
      // 
      this.radioDMB12_1.Location = new Point(18, 393);
      this.radioDMB12_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB12_1.Name = "radioDMB12_1";
      this.radioDMB12_1.Size = new Size(16, 16);
      this.radioDMB12_1.TabIndex = 17;
      this.radioDMB12_1.TabStop = true;
      this.radioDMB12_1.UseVisualStyleBackColor = true;
      this.radioDMB12_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB11_1
      // 
      this.radioDMB11_1.Location = new Point(18, 371);
      this.radioDMB11_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB11_1.Name = "radioDMB11_1";
      this.radioDMB11_1.Size = new Size(16, 16);
      this.radioDMB11_1.TabIndex = 16;
      this.radioDMB11_1.TabStop = true;
      this.radioDMB11_1.UseVisualStyleBackColor = true;
      this.radioDMB11_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB10_1
      // 
      this.radioDMB10_1.Location = new Point(18, 349);
      this.radioDMB10_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB10_1.Name = "radioDMB10_1";
      this.radioDMB10_1.Size = new Size(16, 16);
      this.radioDMB10_1.TabIndex = 15;
      this.radioDMB10_1.TabStop = true;
      this.radioDMB10_1.UseVisualStyleBackColor = true;
      this.radioDMB10_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB9_1
      // 
      this.radioDMB9_1.Location = new Point(18, 327);
      this.radioDMB9_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB9_1.Name = "radioDMB9_1";
      this.radioDMB9_1.Size = new Size(16, 16);
      this.radioDMB9_1.TabIndex = 14;
      this.radioDMB9_1.TabStop = true;
      this.radioDMB9_1.UseVisualStyleBackColor = true;
      this.radioDMB9_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB8_1
      // 
      this.radioDMB8_1.Location = new Point(18, 241);
      this.radioDMB8_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB8_1.Name = "radioDMB8_1";
      this.radioDMB8_1.Size = new Size(16, 16);
      this.radioDMB8_1.TabIndex = 11;
      this.radioDMB8_1.TabStop = true;
      this.radioDMB8_1.UseVisualStyleBackColor = true;
      this.radioDMB8_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB7_1
      // 
      this.radioDMB7_1.Location = new Point(18, 219);
      this.radioDMB7_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB7_1.Name = "radioDMB7_1";
      this.radioDMB7_1.Size = new Size(16, 16);
      this.radioDMB7_1.TabIndex = 10;
      this.radioDMB7_1.TabStop = true;
      this.radioDMB7_1.UseVisualStyleBackColor = true;
      this.radioDMB7_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB6_1
      // 
      this.radioDMB6_1.Location = new Point(18, 197);
      this.radioDMB6_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB6_1.Name = "radioDMB6_1";
      this.radioDMB6_1.Size = new Size(16, 16);
      this.radioDMB6_1.TabIndex = 9;
      this.radioDMB6_1.TabStop = true;
      this.radioDMB6_1.UseVisualStyleBackColor = true;
      this.radioDMB6_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB5_1
      // 
      this.radioDMB5_1.Location = new Point(18, 175);
      this.radioDMB5_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB5_1.Name = "radioDMB5_1";
      this.radioDMB5_1.Size = new Size(16, 16);
      this.radioDMB5_1.TabIndex = 8;
      this.radioDMB5_1.TabStop = true;
      this.radioDMB5_1.UseVisualStyleBackColor = true;
      this.radioDMB5_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB4_1
      // 
      this.radioDMB4_1.Location = new Point(18, 153);
      this.radioDMB4_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB4_1.Name = "radioDMB4_1";
      this.radioDMB4_1.Size = new Size(16, 16);
      this.radioDMB4_1.TabIndex = 7;
      this.radioDMB4_1.TabStop = true;
      this.radioDMB4_1.UseVisualStyleBackColor = true;
      this.radioDMB4_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB3_1
      // 
      this.radioDMB3_1.Location = new Point(18, 131);
      this.radioDMB3_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB3_1.Name = "radioDMB3_1";
      this.radioDMB3_1.Size = new Size(16, 16);
      this.radioDMB3_1.TabIndex = 6;
      this.radioDMB3_1.TabStop = true;
      this.radioDMB3_1.UseVisualStyleBackColor = true;
      this.radioDMB3_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB2_1
      // 
      this.radioDMB2_1.Location = new Point(18, 109);
      this.radioDMB2_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB2_1.Name = "radioDMB2_1";
      this.radioDMB2_1.Size = new Size(16, 16);
      this.radioDMB2_1.TabIndex = 5;
      this.radioDMB2_1.TabStop = true;
      this.radioDMB2_1.UseVisualStyleBackColor = true;
      this.radioDMB2_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB1_1
      // 
      this.radioDMB1_1.Location = new Point(18, 87);
      this.radioDMB1_1.Margin = new Padding(3, 0, 3, 0);
      this.radioDMB1_1.Name = "radioDMB1_1";
      this.radioDMB1_1.Size = new Size(16, 16);
      this.radioDMB1_1.TabIndex = 4;
      this.radioDMB1_1.TabStop = true;
      this.radioDMB1_1.UseVisualStyleBackColor = true;
      this.radioDMB1_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioMKB4_1
      // 
      this.radioMKB4_1.Location = new Point(18, 305);
      this.radioMKB4_1.Margin = new Padding(3, 0, 3, 0);
      this.radioMKB4_1.Name = "radioMKB4_1";
      this.radioMKB4_1.Size = new Size(16, 16);
      this.radioMKB4_1.TabIndex = 13;
      this.radioMKB4_1.TabStop = true;
      this.radioMKB4_1.UseVisualStyleBackColor = true;
      this.radioMKB4_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioMKB3_1
      // 
      this.radioMKB3_1.Location = new Point(18, 283);
      this.radioMKB3_1.Margin = new Padding(3, 0, 3, 0);
      this.radioMKB3_1.Name = "radioMKB3_1";
      this.radioMKB3_1.Size = new Size(16, 16);
      this.radioMKB3_1.TabIndex = 12;
      this.radioMKB3_1.TabStop = true;
      this.radioMKB3_1.UseVisualStyleBackColor = true;
      this.radioMKB3_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioMKB2_1
      // 
      this.radioMKB2_1.Location = new Point(18, 65);
      this.radioMKB2_1.Margin = new Padding(3, 0, 3, 0);
      this.radioMKB2_1.Name = "radioMKB2_1";
      this.radioMKB2_1.Size = new Size(16, 16);
      this.radioMKB2_1.TabIndex = 3;
      this.radioMKB2_1.TabStop = true;
      this.radioMKB2_1.UseVisualStyleBackColor = true;
      this.radioMKB2_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioMKB1_1
      // 
      this.radioMKB1_1.Location = new Point(18, 43);
      this.radioMKB1_1.Margin = new Padding(3, 0, 3, 0);
      this.radioMKB1_1.Name = "radioMKB1_1";
      this.radioMKB1_1.Size = new Size(16, 16);
      this.radioMKB1_1.TabIndex = 2;
      this.radioMKB1_1.TabStop = true;
      this.radioMKB1_1.UseVisualStyleBackColor = true;
      this.radioMKB1_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioMCX_1
      // 
      this.radioMCX_1.Location = new Point(18, 21);
      this.radioMCX_1.Margin = new Padding(3, 0, 3, 0);
      this.radioMCX_1.Name = "radioMCX_1";
      this.radioMCX_1.Size = new Size(16, 16);
      this.radioMCX_1.TabIndex = 1;
      this.radioMCX_1.TabStop = true;
      this.radioMCX_1.UseVisualStyleBackColor = true;
      this.radioMCX_1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // cmbTarget1
      // 
      this.cmbTarget1.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbTarget1.FlatStyle = FlatStyle.Flat;
      this.cmbTarget1.FormattingEnabled = true;
      this.cmbTarget1.Location = new Point(7, 19);
      this.cmbTarget1.Name = "cmbTarget1";
      this.cmbTarget1.Size = new Size(203, 20);
      this.cmbTarget1.TabIndex = 0;
      this.cmbTarget1.SelectedIndexChanged += new System.EventHandler(this.cmbGroup1_SelectedIndexChanged);
      // 
      // panelGroup1_File
      // 
      this.panelGroup1_File.Controls.Add(this.btnFile1);
      this.panelGroup1_File.Controls.Add(this.txtFileSelect1);
      this.panelGroup1_File.Location = new Point(6, 60);
      this.panelGroup1_File.Name = "panelGroup1_File";
      this.panelGroup1_File.Size = new Size(367, 94);
      this.panelGroup1_File.TabIndex = 22;
      this.panelGroup1_File.Visible = false;
      // 
      // btnFile1
      // 
      this.btnFile1.Location = new Point(278, 53);
      this.btnFile1.Name = "btnFile1";
      this.btnFile1.Size = new Size(75, 23);
      this.btnFile1.TabIndex = 2;
      this.btnFile1.Text = "選択";
      this.btnFile1.UseVisualStyleBackColor = true;
      this.btnFile1.Click += new System.EventHandler(this.btnFile1_Click);
      // 
      // txtFileSelect1
      // 
      this.txtFileSelect1.Location = new Point(8, 24);
      this.txtFileSelect1.Name = "txtFileSelect1";
      this.txtFileSelect1.Size = new Size(345, 19);
      this.txtFileSelect1.TabIndex = 1;
      this.txtFileSelect1.TextChanged += new System.EventHandler(this.Target1File_ValueChanged);
      // 
      // group2
      // 
      this.group2.Controls.Add(this.panelGroup2_unit);
      this.group2.Controls.Add(this.cmbTarget2);
      this.group2.Controls.Add(this.panelGroup2_File);
      this.group2.Location = new Point(502, 44);
      this.group2.Name = "group2";
      this.group2.Size = new Size(470, 577);
      this.group2.TabIndex = 2;
      this.group2.TabStop = false;
      this.group2.Text = "比較対象2";
      // 
      // panelGroup2_unit
      // 
      this.panelGroup2_unit.Controls.Add(this.txtBCXB_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB16_2);
      this.panelGroup2_unit.Controls.Add(this.lblLineA_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB15_2);
      this.panelGroup2_unit.Controls.Add(this.lblLineB_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB14_2);
      this.panelGroup2_unit.Controls.Add(this.radioBCXB_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB13_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB16_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB12_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB15_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB11_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB14_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB10_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB13_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB9_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB12_2);
      this.panelGroup2_unit.Controls.Add(this.txtMKB4_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB11_2);
      this.panelGroup2_unit.Controls.Add(this.txtMKB3_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB10_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB8_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB9_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB7_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB8_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB6_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB7_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB5_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB6_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB4_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB5_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB3_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB4_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB2_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB3_2);
      this.panelGroup2_unit.Controls.Add(this.txtDMB1_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB2_2);
      this.panelGroup2_unit.Controls.Add(this.txtMKB2_2);
      this.panelGroup2_unit.Controls.Add(this.radioDMB1_2);
      this.panelGroup2_unit.Controls.Add(this.txtMKB1_2);
      this.panelGroup2_unit.Controls.Add(this.radioMKB4_2);
      this.panelGroup2_unit.Controls.Add(this.txtMCX_2);
      this.panelGroup2_unit.Controls.Add(this.radioMKB3_2);
      this.panelGroup2_unit.Controls.Add(this.radioMKB2_2);
      this.panelGroup2_unit.Controls.Add(this.radioMKB1_2);
      this.panelGroup2_unit.Controls.Add(this.radioMCX_2);
      this.panelGroup2_unit.Location = new Point(7, 45);
      this.panelGroup2_unit.Name = "panelGroup2_unit";
      this.panelGroup2_unit.Size = new Size(457, 526);
      this.panelGroup2_unit.TabIndex = 1;
      this.panelGroup2_unit.Visible = false;
      // 
      // txtBCXB_2
      // 
      this.txtBCXB_2.BorderStyle = BorderStyle.None;
      this.txtBCXB_2.Location = new Point(21, 509);
      this.txtBCXB_2.Name = "txtBCXB_2";
      this.txtBCXB_2.ReadOnly = true;
      this.txtBCXB_2.Size = new Size(410, 12);
      this.txtBCXB_2.TabIndex = 23;
      this.txtBCXB_2.TabStop = false;
      this.txtBCXB_2.Text = "BCXB";
      this.txtBCXB_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtBCXB_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // txtDMB16_2
      // 
      this.txtDMB16_2.BorderStyle = BorderStyle.None;
      this.txtDMB16_2.Location = new Point(37, 483);
      this.txtDMB16_2.Name = "txtDMB16_2";
      this.txtDMB16_2.ReadOnly = true;
      this.txtDMB16_2.Size = new Size(410, 12);
      this.txtDMB16_2.TabIndex = 23;
      this.txtDMB16_2.TabStop = false;
      this.txtDMB16_2.Text = "[DMB16]";
      this.txtDMB16_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB16_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // lblLineA_2
      // 
      this.lblLineA_2.AutoSize = true;
      this.lblLineA_2.Location = new Point(3, 5);
      this.lblLineA_2.Name = "lblLineA_2";
      this.lblLineA_2.Size = new Size(39, 12);
      this.lblLineA_2.TabIndex = 22;
      this.lblLineA_2.Text = "Aライン";
      // 
      // txtDMB15_2
      // 
      this.txtDMB15_2.BorderStyle = BorderStyle.None;
      this.txtDMB15_2.Location = new Point(37, 461);
      this.txtDMB15_2.Name = "txtDMB15_2";
      this.txtDMB15_2.ReadOnly = true;
      this.txtDMB15_2.Size = new Size(410, 12);
      this.txtDMB15_2.TabIndex = 23;
      this.txtDMB15_2.TabStop = false;
      this.txtDMB15_2.Text = "[DMB15]";
      this.txtDMB15_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB15_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // lblLineB_2
      // 
      this.lblLineB_2.AutoSize = true;
      this.lblLineB_2.Location = new Point(3, 268);
      this.lblLineB_2.Name = "lblLineB_2";
      this.lblLineB_2.Size = new Size(39, 12);
      this.lblLineB_2.TabIndex = 22;
      this.lblLineB_2.Text = "Bライン";
      // 
      // txtDMB14_2
      // 
      this.txtDMB14_2.BorderStyle = BorderStyle.None;
      this.txtDMB14_2.Location = new Point(37, 439);
      this.txtDMB14_2.Name = "txtDMB14_2";
      this.txtDMB14_2.ReadOnly = true;
      this.txtDMB14_2.Size = new Size(410, 12);
      this.txtDMB14_2.TabIndex = 23;
      this.txtDMB14_2.TabStop = false;
      this.txtDMB14_2.Text = "[DMB14]";
      this.txtDMB14_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB14_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioBCXB_2
      // 
      this.radioBCXB_2.Location = new Point(2, 507);
      this.radioBCXB_2.Name = "radioBCXB_2";
      this.radioBCXB_2.Size = new Size(16, 16);
      this.radioBCXB_2.TabIndex = 22;
      this.radioBCXB_2.TabStop = true;
      this.radioBCXB_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB13_2
      // 
      this.txtDMB13_2.BorderStyle = BorderStyle.None;
      this.txtDMB13_2.Location = new Point(37, 417);
      this.txtDMB13_2.Name = "txtDMB13_2";
      this.txtDMB13_2.ReadOnly = true;
      this.txtDMB13_2.Size = new Size(410, 12);
      this.txtDMB13_2.TabIndex = 23;
      this.txtDMB13_2.TabStop = false;
      this.txtDMB13_2.Text = "[DMB13]";
      this.txtDMB13_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB13_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB16_2
      // 
      this.radioDMB16_2.Location = new Point(18, 481);
      this.radioDMB16_2.Name = "radioDMB16_2";
      this.radioDMB16_2.Size = new Size(16, 16);
      this.radioDMB16_2.TabIndex = 21;
      this.radioDMB16_2.TabStop = true;
      this.radioDMB16_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB12_2
      // 
      this.txtDMB12_2.BorderStyle = BorderStyle.None;
      this.txtDMB12_2.Location = new Point(37, 395);
      this.txtDMB12_2.Name = "txtDMB12_2";
      this.txtDMB12_2.ReadOnly = true;
      this.txtDMB12_2.Size = new Size(410, 12);
      this.txtDMB12_2.TabIndex = 23;
      this.txtDMB12_2.TabStop = false;
      this.txtDMB12_2.Text = "[DMB12]";
      this.txtDMB12_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB12_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB15_2
      // 
      this.radioDMB15_2.Location = new Point(18, 459);
      this.radioDMB15_2.Name = "radioDMB15_2";
      this.radioDMB15_2.Size = new Size(16, 16);
      this.radioDMB15_2.TabIndex = 20;
      this.radioDMB15_2.TabStop = true;
      this.radioDMB15_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB11_2
      // 
      this.txtDMB11_2.BorderStyle = BorderStyle.None;
      this.txtDMB11_2.Location = new Point(37, 373);
      this.txtDMB11_2.Name = "txtDMB11_2";
      this.txtDMB11_2.ReadOnly = true;
      this.txtDMB11_2.Size = new Size(410, 12);
      this.txtDMB11_2.TabIndex = 23;
      this.txtDMB11_2.TabStop = false;
      this.txtDMB11_2.Text = "[DMB11]";
      this.txtDMB11_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB11_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB14_2
      // 
      this.radioDMB14_2.Location = new Point(18, 437);
      this.radioDMB14_2.Name = "radioDMB14_2";
      this.radioDMB14_2.Size = new Size(16, 16);
      this.radioDMB14_2.TabIndex = 19;
      this.radioDMB14_2.TabStop = true;
      this.radioDMB14_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB10_2
      // 
      this.txtDMB10_2.BorderStyle = BorderStyle.None;
      this.txtDMB10_2.Location = new Point(37, 351);
      this.txtDMB10_2.Name = "txtDMB10_2";
      this.txtDMB10_2.ReadOnly = true;
      this.txtDMB10_2.Size = new Size(410, 12);
      this.txtDMB10_2.TabIndex = 23;
      this.txtDMB10_2.TabStop = false;
      this.txtDMB10_2.Text = "[DMB10]";
      this.txtDMB10_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB10_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB13_2
      // 
      this.radioDMB13_2.Location = new Point(18, 415);
      this.radioDMB13_2.Name = "radioDMB13_2";
      this.radioDMB13_2.Size = new Size(16, 16);
      this.radioDMB13_2.TabIndex = 18;
      this.radioDMB13_2.TabStop = true;
      this.radioDMB13_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB9_2
      // 
      this.txtDMB9_2.BorderStyle = BorderStyle.None;
      this.txtDMB9_2.Location = new Point(37, 329);
      this.txtDMB9_2.Name = "txtDMB9_2";
      this.txtDMB9_2.ReadOnly = true;
      this.txtDMB9_2.Size = new Size(410, 12);
      this.txtDMB9_2.TabIndex = 23;
      this.txtDMB9_2.TabStop = false;
      this.txtDMB9_2.Text = "[DMB9]";
      this.txtDMB9_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB9_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB12_2
      // 
      this.radioDMB12_2.Location = new Point(18, 393);
      this.radioDMB12_2.Name = "radioDMB12_2";
      this.radioDMB12_2.Size = new Size(16, 16);
      this.radioDMB12_2.TabIndex = 17;
      this.radioDMB12_2.TabStop = true;
      this.radioDMB12_2.UseVisualStyleBackColor = true;
      // 
      // txtMKB4_2
      // 
      this.txtMKB4_2.BorderStyle = BorderStyle.None;
      this.txtMKB4_2.Location = new Point(37, 307);
      this.txtMKB4_2.Name = "txtMKB4_2";
      this.txtMKB4_2.ReadOnly = true;
      this.txtMKB4_2.Size = new Size(410, 12);
      this.txtMKB4_2.TabIndex = 23;
      this.txtMKB4_2.TabStop = false;
      this.txtMKB4_2.Text = "[MKB4]";
      this.txtMKB4_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMKB4_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB11_2
      // 
      this.radioDMB11_2.Location = new Point(18, 371);
      this.radioDMB11_2.Name = "radioDMB11_2";
      this.radioDMB11_2.Size = new Size(16, 16);
      this.radioDMB11_2.TabIndex = 16;
      this.radioDMB11_2.TabStop = true;
      this.radioDMB11_2.UseVisualStyleBackColor = true;
      // 
      // txtMKB3_2
      // 
      this.txtMKB3_2.BorderStyle = BorderStyle.None;
      this.txtMKB3_2.Location = new Point(37, 285);
      this.txtMKB3_2.Name = "txtMKB3_2";
      this.txtMKB3_2.ReadOnly = true;
      this.txtMKB3_2.Size = new Size(410, 12);
      this.txtMKB3_2.TabIndex = 23;
      this.txtMKB3_2.TabStop = false;
      this.txtMKB3_2.Text = "[MKB3]";
      this.txtMKB3_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMKB3_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB10_2
      // 
      this.radioDMB10_2.Location = new Point(18, 349);
      this.radioDMB10_2.Name = "radioDMB10_2";
      this.radioDMB10_2.Size = new Size(16, 16);
      this.radioDMB10_2.TabIndex = 15;
      this.radioDMB10_2.TabStop = true;
      this.radioDMB10_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB8_2
      // 
      this.txtDMB8_2.BorderStyle = BorderStyle.None;
      this.txtDMB8_2.Location = new Point(37, 243);
      this.txtDMB8_2.Name = "txtDMB8_2";
      this.txtDMB8_2.ReadOnly = true;
      this.txtDMB8_2.Size = new Size(410, 12);
      this.txtDMB8_2.TabIndex = 23;
      this.txtDMB8_2.TabStop = false;
      this.txtDMB8_2.Text = "[DMB8]";
      this.txtDMB8_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB8_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB9_2
      // 
      this.radioDMB9_2.Location = new Point(18, 327);
      this.radioDMB9_2.Name = "radioDMB9_2";
      this.radioDMB9_2.Size = new Size(16, 16);
      this.radioDMB9_2.TabIndex = 14;
      this.radioDMB9_2.TabStop = true;
      this.radioDMB9_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB7_2
      // 
      this.txtDMB7_2.BorderStyle = BorderStyle.None;
      this.txtDMB7_2.Location = new Point(37, 221);
      this.txtDMB7_2.Name = "txtDMB7_2";
      this.txtDMB7_2.ReadOnly = true;
      this.txtDMB7_2.Size = new Size(410, 12);
      this.txtDMB7_2.TabIndex = 23;
      this.txtDMB7_2.TabStop = false;
      this.txtDMB7_2.Text = "[DMB7]";
      this.txtDMB7_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB7_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB8_2
      // 
      this.radioDMB8_2.Location = new Point(18, 241);
      this.radioDMB8_2.Name = "radioDMB8_2";
      this.radioDMB8_2.Size = new Size(16, 16);
      this.radioDMB8_2.TabIndex = 11;
      this.radioDMB8_2.TabStop = true;
      this.radioDMB8_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB6_2
      // 
      this.txtDMB6_2.BorderStyle = BorderStyle.None;
      this.txtDMB6_2.Location = new Point(37, 199);
      this.txtDMB6_2.Name = "txtDMB6_2";
      this.txtDMB6_2.ReadOnly = true;
      this.txtDMB6_2.Size = new Size(410, 12);
      this.txtDMB6_2.TabIndex = 23;
      this.txtDMB6_2.TabStop = false;
      this.txtDMB6_2.Text = "[DMB6]";
      this.txtDMB6_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB6_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB7_2
      // 
      this.radioDMB7_2.Location = new Point(18, 219);
      this.radioDMB7_2.Name = "radioDMB7_2";
      this.radioDMB7_2.Size = new Size(16, 16);
      this.radioDMB7_2.TabIndex = 10;
      this.radioDMB7_2.TabStop = true;
      this.radioDMB7_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB5_2
      // 
      this.txtDMB5_2.BorderStyle = BorderStyle.None;
      this.txtDMB5_2.Location = new Point(37, 177);
      this.txtDMB5_2.Name = "txtDMB5_2";
      this.txtDMB5_2.ReadOnly = true;
      this.txtDMB5_2.Size = new Size(410, 12);
      this.txtDMB5_2.TabIndex = 23;
      this.txtDMB5_2.TabStop = false;
      this.txtDMB5_2.Text = "[DMB5]";
      this.txtDMB5_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB5_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB6_2
      // 
      this.radioDMB6_2.Location = new Point(18, 197);
      this.radioDMB6_2.Name = "radioDMB6_2";
      this.radioDMB6_2.Size = new Size(16, 16);
      this.radioDMB6_2.TabIndex = 9;
      this.radioDMB6_2.TabStop = true;
      this.radioDMB6_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB4_2
      // 
      this.txtDMB4_2.BorderStyle = BorderStyle.None;
      this.txtDMB4_2.Location = new Point(37, 155);
      this.txtDMB4_2.Name = "txtDMB4_2";
      this.txtDMB4_2.ReadOnly = true;
      this.txtDMB4_2.Size = new Size(410, 12);
      this.txtDMB4_2.TabIndex = 23;
      this.txtDMB4_2.TabStop = false;
      this.txtDMB4_2.Text = "[DMB4]";
      this.txtDMB4_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB4_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB5_2
      // 
      this.radioDMB5_2.Location = new Point(18, 175);
      this.radioDMB5_2.Name = "radioDMB5_2";
      this.radioDMB5_2.Size = new Size(16, 16);
      this.radioDMB5_2.TabIndex = 8;
      this.radioDMB5_2.TabStop = true;
      this.radioDMB5_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB3_2
      // 
      this.txtDMB3_2.BorderStyle = BorderStyle.None;
      this.txtDMB3_2.Location = new Point(37, 133);
      this.txtDMB3_2.Name = "txtDMB3_2";
      this.txtDMB3_2.ReadOnly = true;
      this.txtDMB3_2.Size = new Size(410, 12);
      this.txtDMB3_2.TabIndex = 23;
      this.txtDMB3_2.TabStop = false;
      this.txtDMB3_2.Text = "[DMB3]";
      this.txtDMB3_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB3_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB4_2
      // 
      this.radioDMB4_2.Location = new Point(18, 153);
      this.radioDMB4_2.Name = "radioDMB4_2";
      this.radioDMB4_2.Size = new Size(16, 16);
      this.radioDMB4_2.TabIndex = 7;
      this.radioDMB4_2.TabStop = true;
      this.radioDMB4_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB2_2
      // 
      this.txtDMB2_2.BorderStyle = BorderStyle.None;
      this.txtDMB2_2.Location = new Point(37, 111);
      this.txtDMB2_2.Name = "txtDMB2_2";
      this.txtDMB2_2.ReadOnly = true;
      this.txtDMB2_2.Size = new Size(410, 12);
      this.txtDMB2_2.TabIndex = 23;
      this.txtDMB2_2.TabStop = false;
      this.txtDMB2_2.Text = "[DMB2]";
      this.txtDMB2_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB2_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB3_2
      // 
      this.radioDMB3_2.Location = new Point(18, 131);
      this.radioDMB3_2.Name = "radioDMB3_2";
      this.radioDMB3_2.Size = new Size(16, 16);
      this.radioDMB3_2.TabIndex = 6;
      this.radioDMB3_2.TabStop = true;
      this.radioDMB3_2.UseVisualStyleBackColor = true;
      // 
      // txtDMB1_2
      // 
      this.txtDMB1_2.BorderStyle = BorderStyle.None;
      this.txtDMB1_2.Location = new Point(37, 89);
      this.txtDMB1_2.Name = "txtDMB1_2";
      this.txtDMB1_2.ReadOnly = true;
      this.txtDMB1_2.Size = new Size(410, 12);
      this.txtDMB1_2.TabIndex = 23;
      this.txtDMB1_2.TabStop = false;
      this.txtDMB1_2.Text = "[DMB1]";
      this.txtDMB1_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtDMB1_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB2_2
      // 
      this.radioDMB2_2.Location = new Point(18, 109);
      this.radioDMB2_2.Name = "radioDMB2_2";
      this.radioDMB2_2.Size = new Size(16, 16);
      this.radioDMB2_2.TabIndex = 5;
      this.radioDMB2_2.TabStop = true;
      this.radioDMB2_2.UseVisualStyleBackColor = true;
      // 
      // txtMKB2_2
      // 
      this.txtMKB2_2.BorderStyle = BorderStyle.None;
      this.txtMKB2_2.Location = new Point(37, 67);
      this.txtMKB2_2.Name = "txtMKB2_2";
      this.txtMKB2_2.ReadOnly = true;
      this.txtMKB2_2.Size = new Size(410, 12);
      this.txtMKB2_2.TabIndex = 23;
      this.txtMKB2_2.TabStop = false;
      this.txtMKB2_2.Text = "[MKB2]";
      this.txtMKB2_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMKB2_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioDMB1_2
      // 
      this.radioDMB1_2.Location = new Point(18, 87);
      this.radioDMB1_2.Name = "radioDMB1_2";
      this.radioDMB1_2.Size = new Size(16, 16);
      this.radioDMB1_2.TabIndex = 4;
      this.radioDMB1_2.TabStop = true;
      this.radioDMB1_2.UseVisualStyleBackColor = true;
      // 
      // txtMKB1_2
      // 
      this.txtMKB1_2.BorderStyle = BorderStyle.None;
      this.txtMKB1_2.Location = new Point(37, 45);
      this.txtMKB1_2.Name = "txtMKB1_2";
      this.txtMKB1_2.ReadOnly = true;
      this.txtMKB1_2.Size = new Size(410, 12);
      this.txtMKB1_2.TabIndex = 23;
      this.txtMKB1_2.TabStop = false;
      this.txtMKB1_2.Text = "[MKB1]";
      this.txtMKB1_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMKB1_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioMKB4_2
      // 
      this.radioMKB4_2.Location = new Point(18, 305);
      this.radioMKB4_2.Name = "radioMKB4_2";
      this.radioMKB4_2.Size = new Size(16, 16);
      this.radioMKB4_2.TabIndex = 13;
      this.radioMKB4_2.TabStop = true;
      this.radioMKB4_2.UseVisualStyleBackColor = true;
      // 
      // txtMCX_2
      // 
      this.txtMCX_2.BorderStyle = BorderStyle.None;
      this.txtMCX_2.Location = new Point(37, 23);
      this.txtMCX_2.Name = "txtMCX_2";
      this.txtMCX_2.ReadOnly = true;
      this.txtMCX_2.Size = new Size(410, 12);
      this.txtMCX_2.TabIndex = 23;
      this.txtMCX_2.TabStop = false;
      this.txtMCX_2.Text = "[MCX]";
      this.txtMCX_2.MouseDown += new MouseEventHandler(this.TextBox_MouseDown);
      this.txtMCX_2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // radioMKB3_2
      // 
      this.radioMKB3_2.Location = new Point(18, 283);
      this.radioMKB3_2.Name = "radioMKB3_2";
      this.radioMKB3_2.Size = new Size(16, 16);
      this.radioMKB3_2.TabIndex = 12;
      this.radioMKB3_2.TabStop = true;
      this.radioMKB3_2.UseVisualStyleBackColor = true;
      // 
      // radioMKB2_2
      // 
      this.radioMKB2_2.Location = new Point(18, 65);
      this.radioMKB2_2.Name = "radioMKB2_2";
      this.radioMKB2_2.Size = new Size(16, 16);
      this.radioMKB2_2.TabIndex = 3;
      this.radioMKB2_2.TabStop = true;
      this.radioMKB2_2.UseVisualStyleBackColor = true;
      // 
      // radioMKB1_2
      // 
      this.radioMKB1_2.Location = new Point(18, 43);
      this.radioMKB1_2.Name = "radioMKB1_2";
      this.radioMKB1_2.Size = new Size(16, 16);
      this.radioMKB1_2.TabIndex = 2;
      this.radioMKB1_2.TabStop = true;
      this.radioMKB1_2.UseVisualStyleBackColor = true;
      // 
      // radioMCX_2
      // 
      this.radioMCX_2.Location = new Point(18, 21);
      this.radioMCX_2.Name = "radioMCX_2";
      this.radioMCX_2.Size = new Size(16, 16);
      this.radioMCX_2.TabIndex = 1;
      this.radioMCX_2.TabStop = true;
      this.radioMCX_2.UseVisualStyleBackColor = true;
      // 
      // cmbTarget2
      // 
      this.cmbTarget2.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbTarget2.FlatStyle = FlatStyle.Flat;
      this.cmbTarget2.FormattingEnabled = true;
      this.cmbTarget2.Location = new Point(7, 19);
      this.cmbTarget2.Name = "cmbTarget2";
      this.cmbTarget2.Size = new Size(203, 20);
      this.cmbTarget2.TabIndex = 0;
      this.cmbTarget2.SelectedIndexChanged += new System.EventHandler(this.cmbGroup2_SelectedIndexChanged);
      // 
      // panelGroup2_File
      // 
      this.panelGroup2_File.Controls.Add(this.btnFile2);
      this.panelGroup2_File.Controls.Add(this.txtFileSelect2);
      this.panelGroup2_File.Location = new Point(6, 60);
      this.panelGroup2_File.Name = "panelGroup2_File";
      this.panelGroup2_File.Size = new Size(367, 94);
      this.panelGroup2_File.TabIndex = 23;
      this.panelGroup2_File.Visible = false;
      // 
      // btnFile2
      // 
      this.btnFile2.Location = new Point(278, 53);
      this.btnFile2.Name = "btnFile2";
      this.btnFile2.Size = new Size(75, 23);
      this.btnFile2.TabIndex = 2;
      this.btnFile2.Text = "選択";
      this.btnFile2.UseVisualStyleBackColor = true;
      this.btnFile2.Click += new System.EventHandler(this.btnFile2_Click);
      // 
      // txtFileSelect2
      // 
      this.txtFileSelect2.Location = new Point(8, 24);
      this.txtFileSelect2.Name = "txtFileSelect2";
      this.txtFileSelect2.Size = new Size(345, 19);
      this.txtFileSelect2.TabIndex = 1;
      this.txtFileSelect2.TextChanged += new System.EventHandler(this.Target2File_ValueChanged);
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(872, 627);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(100, 23);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "キャンセル";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      this.btnCancel.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBox_PreviewKeyDown);
      // 
      // btnEnter
      // 
      this.btnEnter.Location = new Point(748, 627);
      this.btnEnter.Name = "btnEnter";
      this.btnEnter.Size = new Size(100, 23);
      this.btnEnter.TabIndex = 3;
      this.btnEnter.Text = "比較する";
      this.btnEnter.UseVisualStyleBackColor = true;
      this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
      // 
      // CM_Start
      // 
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(984, 662);
      this.Controls.Add(this.btnEnter);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.group2);
      this.Controls.Add(this.group1);
      this.Controls.Add(this.lblText);
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CM_Start";
      this.Text = "端末・ファイル選択";
      this.Load += new System.EventHandler(this.CA_Start_Load);
      this.group1.ResumeLayout(false);
      this.panelGroup1_unit.ResumeLayout(false);
      this.panelGroup1_unit.PerformLayout();
      this.panelGroup1_File.ResumeLayout(false);
      this.panelGroup1_File.PerformLayout();
      this.group2.ResumeLayout(false);
      this.panelGroup2_unit.ResumeLayout(false);
      this.panelGroup2_unit.PerformLayout();
      this.panelGroup2_File.ResumeLayout(false);
      this.panelGroup2_File.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// 装置情報
    /// </summary>
    private class McxId
    {
      /// <summary>
      /// Id is the 1-based MCX number; 0 marks the file-selection entry. No is the building number
      /// shown in brackets.
      /// </summary>
      public int Id { get; private set; }
      public string No { get; private set; }
      public McxId(int id, string no)
      {
        this.Id = id;
        this.No = no;
      }
      /// <summary>
      /// Used as the combo's display text and, through ChangePanel, to detect file mode. For
      /// example, Id 2 with No "A1" shows LBL_MCX followed by "2 [A1]", while Id 0 shows the file
      /// caption.
      /// </summary>
      public override string ToString()
      {
        // 2012-08-24　Chg 読込みファイルパスの実装
        if (Id != 0)
        {
          return String.Format("{0}{1} [{2}]", GTI.LangFile.LBL_MCX, Id, No);
        }
        else
        {
          return GTI.LangFile.COMPARE_MERGE_FILE_CBM;
        }
        
      }
      /// <summary>
      /// Caption plus number with no building part; this is what btnEnter_Click passes on as the
      /// MCX id.
      /// </summary>
      public string McxIdToString()
      {
        return GTI.LangFile.LBL_MCX + Id.ToString();
      }
    }

  }
}
