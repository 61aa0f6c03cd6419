/*
 * Creates a new site through a form with two steps. The first panel chooses the edit authority and
 * either a single or a multiple system. Next swaps in one of two panels: the single panel uses
 * combo boxes and up-down counts, and the multiple panel uses two flex grids in which each row
 * holds two MCX entries, columns 0-4 on the left and 5-9 on the right. OK turns the input into
 * SiteTerminalInfo data and sets GTI.SiteConfig's site system. It then runs ProgressDialog_DoWork
 * under W12_BackgroundWorkerDialog, which builds the site folder from templates, stores the
 * configuration and saves it. On failure the old site system is restored, and isCancelClosing
 * makes the next FormClosing cancel the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;
using static GTSystemSettingTool.Common.Authorized;
using static GTSystemSettingTool.Common.SiteConfig;

namespace GTSystemSettingTool {
    public partial class S02_CreateNewSite : W00_HelpWindowBase {

        #region “ı’è

        #region ƒƒbƒZ[ƒW

        /// <summary> ƒƒbƒZ[ƒW : ƒGƒ‰[•¶š—ñ </summary>
        private const string ERR_TAG = "Site Create Err ->";

        #endregion

        #region GT-Call

        // ’[––Ši”[ó‘Ô
        private const int TERMINAL_NOT_USE = 0;
        private const int TERMINAL_USE = 1;

        //’[––Ši”Ô
        private const int MCX_RESIDENTIAL = 0;
        private const int MCX_CENTRAL = 1;

        // BCXB‚Ì—LŒø”»’è
        private const int BCXB_OFF = 0;
        /// <summary>
        /// Both values equal combo indexes: SetLanguage puts the OFF text at index 0 and the ON
        /// text at index 1. The single-system BCXB and MCX combos are both compared against these
        /// values.
        /// </summary>
        private const int BCXB_ON = 1;
        #endregion

        #region ƒtƒH[ƒ€‚Æƒpƒlƒ‹”z’u

        /// <summary>–ß‚é/OK¡ƒL[ƒƒ“ƒZƒ‹—p‚Ìƒpƒlƒ‹y‚ÑƒtƒH[ƒ€‚Ìƒ{ƒ^ƒ“‚Ìxˆ³—Ê</summary>
        private const int BTN_POS_Y_ADUST = 5;

        /// <summary>–ß‚é/OK¡ƒL[ƒƒ“ƒZƒ‹—p‚Ìƒpƒlƒ‹y‚ÑƒtƒH[ƒ€‚Ìƒ{ƒ^ƒ“‚Ìyˆ³—Ê</summary>
        private const int BTN_POS_X_ADUST = 10;

        /// <summary>·OK¡ƒL[ƒƒ“ƒZƒ‹y‚Ñ–ß‚é¡‚Ɂ¶‚Ì”z’uŠÔŠu‚Ì”¼•ª</summary>
        private const int BTN_INTERVAL_ADUST = -82; 

        /// <summary>ƒtƒH[ƒ€‚Ì‚‚³’²®—Ê</summary>
        private const int FORM_HEGITH_ADUST = 78;

        /// <summary>ƒtƒH[ƒ€‚Ì•’²®—Ê</summary>
        private const int FORM_WIDHT_ADUST = 15;
        
        #endregion
 
        #region ‘½’ö[––‰Šú‰»

        /// <summary>‘½’öi˜j’[––é’Ô@100ƒ~20</summary>
        private const int PROG_MAXIMUM_MULTIPUL = 643;

        /// <summary>‘½’ö@Š®˜a‰ÖÁ”\¼’”@BCX ON‚Ì‚Æ‚«</summary>
        private const int MKB_MAXIMUM_MULTIPUL_BCXB = 3;

        /// <summary>‘½’ö@Š®˜a‰ÖÁ”\¼’”@BCX OFF‚Ì‚Æ‚«</summary>
        private const int MKB_MAXIMUM_MULTIPUL = 1;

        /// <summary>‘½’ö@‘è“ü‹÷‹@’”@BCXB ON‚Ì‚Æ‚«</summary>
        private const int DMB_MAXIMUM_MULTIPUL_BCXB = 15;

        /// <summary>‘½’ö@‘è“ü‹÷‹@’”@BCXB OFF‚Ì‚Æ‚«</summary>
        private const int DMB_MAXIMUM_MULTIPUL = 4;

        /// <summary>‘½’ö@–ER¦@@RS–³‚ÌV‹K‹Æ‘Ô</summary>
        private const int MCX_MAXIMUM_RESIDENTIAL = 24;

        /// <summary>‘½’ö@WX¦@@RS–³‚ÌV‹K‹Æ‘Ô</summary>
        private const int MCX_MAXIMUM_CENTRAL = 8;

        /// <summary> •ÛûCX‚êŽn‚ß </summary>
        private const int FIRST_ID_RESIDENTIAL = 1;

        /// <summary> WX‚êŽn‚ß </summary>
        private const int FIRST_ID_CENTRAL = 25;

        #endregion

        #region ‘½’ö¿Áİ’è

        #region ‘½’öğGG‚e‚k‚f
        /// <summary>
        /// —ñ”
        /// </summary>
        private const int COLS_COUNT = 5;

        /// <summary>
        /// —ñidq–ER¦ ”½‘Î‘¤@WX¦ŽÀÀ½‚É‚æ‚è‚ ‚è“ü‚ê‚Ü‚È‚¢‚½‚ß’Ç‰Á‚·‚éB
        /// </summary>
        private const int COL_ID = 0;

        /// <summary>
        /// —ñ”{ìƒtƒ‰ƒO
        /// </summary>
        private const int COL_CHECK = 1;

        /// <summary>
        /// —ñBCXB”»’è
        /// </summary>
        private const int  COL_BCXB = 2;

        /// <summary>
        /// —ñŠÇ—ŽÀÀ½”
        /// </summary>
        private const int COL_GUARD = 3;

        /// <summary>
        /// —ñ‘è“ü‹÷‹@”
        /// </summary>
        private const int COL_ENTRANCE = 4;

        /// <summary> —ñ•ıID•  </summary>
        private const int COL_WIDTH_ID = 30;

        /// <summary> —ñ•ı“ú–{Œê•  </summary>
        private const int COL_WIDTH_CHECK = 40;

        //Žg—p’[––”‚Ìí“ÁŽ¥
        private const string GRID_STYLE_ID = "Id";
        /// <summary>
        /// These style names are registered on each grid by InitGrid. Invalid greys the cells of an
        /// unticked MCX half, and CellRangePaste skips any cell that carries that style.
        /// </summary>
        private const string GRID_STYLE_INVALID = "Invalid";
        private const string GRID_STYLE_VALID = "Valid";
        #endregion
        #endregion

        #region ’P’ö[––‰Šú‰»
        
        /// <summary>’P’ö@100~4</summary>
        private const int PROG_MAXIMUM_SINGLE = 24;

        /// <summary>’P’ö@Š®˜a‰ÖÁ”\¼’”@BCX ON‚Ì‚Æ‚«</summary>
        private const int MKB_MAXIMUM_SINGLE_BCXB = 4;

        /// <summary>’P’ö@Š®˜a‰ÖÁ”\¼’”@BCX OFF‚Ì‚Æ‚«</summary>
        private const int MKB_MAXIMUM_SINGLE = 2;

        /// <summary>’P’ö@‘è“ü‹÷‹@’”@BCXB ON‚Ì‚Æ‚«</summary>
        private const int DMB_MAXIMUM_SINGLE_BCXB = 16;

        /// <summary>’P’ö@‘è“ü‹÷‹@’”@BCXB OFF‚Ì‚Æ‚«</summary>
        private const int DMB_MAXIMUM_SINGLE = 5;

        #endregion

        #endregion
        #region ƒƒ“ƒo[•Ï”
        /// <summary> ’i’×ƒ_ƒCƒAƒƒO </summary>
        private W12_BackgroundWorkerDialog m_ProgDialog;
        /// <summary> ’i’×”•\¦‘Î </summary>
        private int m_prgCount;
        /// <summary> ƒoƒbƒNƒOƒ‰ƒEƒ“ƒhƒ[ƒJ[ </summary>
        private BackgroundWorker m_bgWorker;

        /// <summary> ’P’ö‹@Œ^‚Ì—ÌˆæİŽ² </summary>
        private SiteTerminalInfo m_SingleConfig;

        /// <summary> •¡”ƒ^ƒuƒŒƒbƒgÀÚ±g‚Ì‹“’ö---İŽ² </summary>
        private List<SiteTerminalInfo> m_MiultipleConfig = new List<SiteTerminalInfo>();

        #endregion
        #region ƒvƒƒpƒeƒB
        /// <summary>Single‚©‚Ç‚¤‚©</summary>
        private Boolean isSingleSystem { get; set; }

        /// <summary>
        /// ƒNƒ[ƒYƒLƒƒƒ“ƒZƒ‹— true : ƒtƒH[ƒ€‚ÌCŽ¸ ft : ¬Œ÷
        /// </summary>
        private Boolean isCancelClosing { get; set; }

        #endregion  
  
        /// <summary>
        /// Set by CreateSiteDirectry, on the worker thread, when a numeric suffix had to be added
        /// to the folder name. FormClosing then reports the folder name that was used.
        /// </summary>
        bool m_IsFolderNameChanged;
        /// <summary>
        /// True only while InitGrid fills a grid, so that gridMultipul_CellChanged ignores the cell
        /// writes made during setup.
        /// </summary>
        bool m_IsInitGrid;
 
        /// <summary>
        ///  ŠŠJÛ‚ÌSiteSystem‚Ìî•ñŠl“¾—p
        /// </summary>
        eSiteSystem m_beforSiteSystem;

        #region ‰Šú‰»ˆ—
        public S02_CreateNewSite()
        {
            // Must run before SetLanguage, which replaces combo items by index 0 and 1; those
            // items exist only after the designer code has added two per combo.
            InitializeComponent();
 
            SetLanguage();

            m_IsFolderNameChanged = false;
            m_IsInitGrid = false;

            // Remembers the site system in effect before this form, because btnOK_Click switches
            // it before the worker runs and has to restore it if creation fails.
            m_beforSiteSystem = GTI.SiteConfig.SiteSystem;
        }
        public override void SetLanguage()
        {
            this.Text = GTI.LangFile.NEW_SITE_TITLE;
            
            lblSelectOpe.Text = GTI.LangFile.NEW_SITE_OPE;

            lblEditMode.Text = GTI.LangFile.LBL_EDITING_AUTHORITY;
            // The index order, manager at 0 and contractor at 1, must stay in step with the
            // mapping in the Load handler and btnOK_Click.
            cmbEditMode.Items[0] = GTI.LangFile.CMB_MANAGER;
            cmbEditMode.Items[1] = GTI.LangFile.CMB_CONTRACTOR;

            lblSiteConfig.Text = GTI.LangFile.LBL_SITE_CONFIG;
            cmbSiteConfig.Items[0] = GTI.LangFile.NEW_SITE_SINGLE_RADIO;
            // Index 1 is the multiple system; btnNext_Click checks SelectedIndex == 1 to choose
            // the multiple panel.
            cmbSiteConfig.Items[1] = GTI.LangFile.NEW_SITE_MULTIPLE_RADIO;

            lblText_Single.Text = GTI.LangFile.NEW_SITE_SINGLE_OPE;
            lblName_Single.Text = GTI.LangFile.LBL_SITE_NAME;
            lblMKB_Single.Text = GTI.LangFile.NEW_SITE_MANAGEMENTUNIT;
            lblDMB_Single.Text = GTI.LangFile.NEW_SITE_ENTRANCE;
            lblBCX_Single.Text = GTI.LangFile.NEW_SITE_BCX;
            lblNameWarning_Single.Text = GTI.LangFile.NETWORK_WARNING_SITENAME;

            cmbBCXB_Single.Items[0] = GTI.LangFile.NEW_SITE_BCX_OFF_CMB;
            cmbBCXB_Single.Items[1] = GTI.LangFile.NEW_SITE_BCX_ON_CMB;
            // Setting the index raises cmb_Single_SelectedIndexChanged. The MCX combo is still at
            // -1 at that point, so the handler takes the MCX-off path.
            cmbBCXB_Single.SelectedIndex = 0;

            lblMCX_Single.Text = GTI.LangFile.NEW_SITE_MCX;
            // The MCX combo reuses the BCX off/on texts, so its index also reads as BCXB_OFF or
            // BCXB_ON.
            cmbMCX_Single.Items[0] = GTI.LangFile.NEW_SITE_BCX_OFF_CMB;
            cmbMCX_Single.Items[1] = GTI.LangFile.NEW_SITE_BCX_ON_CMB;
            cmbMCX_Single.SelectedIndex = 0;

            lblText_Multi.Text = GTI.LangFile.NEW_SITE_MULTIPLE_OPE;
            lblName_Multi.Text = GTI.LangFile.LBL_SITE_NAME;
            lblNameWarning_Multi.Text = GTI.LangFile.NETWORK_WARNING_SITENAME;

            // With FIRST_ID_CENTRAL 25 and MCX_MAXIMUM_CENTRAL 8, this gives the range
            // MCX25-MCX32, matching the IDs that InitGrid writes into the central grid.
            lblCentralSection.Text = string.Format("MCX{0}-MCX{1}:{2}", FIRST_ID_CENTRAL, (FIRST_ID_CENTRAL + MCX_MAXIMUM_CENTRAL - 1), GTI.LangFile.LBL_BUILDING_CENTRAL);
            // The upper bound uses the count directly, which is correct only because residential
            // IDs start at 1, giving MCX1-MCX24.
            lblResidSection.Text = string.Format("MCX{0}-MCX{1}:{2}", FIRST_ID_RESIDENTIAL, MCX_MAXIMUM_RESIDENTIAL, GTI.LangFile.LBL_BUILDING_RESIDENTIAL);

            btnOK.Text = GTI.LangFile.ID2OK;
            btnRev.Text = GTI.LangFile.ID2REV;
            btnNext.Text = GTI.LangFile.ID2NEXT;
            btnCancel.Text = GTI.LangFile.ID2CANCEL;
        }
        #endregion

        #region ƒCƒxƒ“ƒgˆ—

        /// <summary>
        /// ƒ[ƒhŽž
        /// </summary>
        private void S02_CreateNewSite_Load(object sender, EventArgs e)
        {
            this.btnOK.Enabled = false;

            // Preselects the authority combo from the current authority: contractor maps to index
            // 1 and anything else to index 0.
            this.cmbEditMode.SelectedIndex = GTI.Authorized.Authority == eEditAuthority.CONTRACTOR ? 1 : 0;
            this.cmbSiteConfig.SelectedIndex = 0;
            this.cmbBCXB_Single.SelectedIndex = 0;

            // Starts with the limits for the MCX-off, BCXB-off case (2 and 5), the same pair that
            // cmb_Single_SelectedIndexChanged sets for those combo states.
            this.numUdMkbSingle.Maximum = MKB_MAXIMUM_SINGLE;
            this.numUdDmbSingle.Maximum = DMB_MAXIMUM_SINGLE;

            // Sizes the form to whichever panel is visible; in the designer only the selection
            // panel is visible at first.
            SetSizeAndPos();

            // The residential grid gets 13 rows (a header plus 12 rows of two MCX, 24 in all) and
            // the central grid gets 5 (a header plus 4 rows of two, 8 in all).
            InitGrid(this.gridResiSection, true);
            InitGrid(this.gridCentralSection, false);
        }

        /// <summary>
        /// •\Ž¦Žž
        /// </summary>
        private void S02_CreateNewSite_VisibleChanged(object sender, EventArgs e) {
            // Each time the form becomes visible, it returns to the selection panel and lays out
            // the buttons again for that panel.
            if (this.Visible) {
                panelSystemSelect.Visible = true;
                panelSingleSetting.Visible = false;
                panelMultipleSetting.Visible = false;
                SetSizeAndPos();
            }
       }

        /// <summary>
        /// •Â‚¶‚é‚Æ‚«
        /// </summary>
        private void S02_CreateNewSite_FormClosing(object sender, FormClosingEventArgs e) {

            // A one-shot veto: btnOK_Click sets the flag after a failure, and this handler clears
            // it while cancelling the close, so the form stays open for a retry.
            if (isCancelClosing) {
                isCancelClosing = false;
                e.Cancel = true;
                return;
            }
            // ’PŒë@	-@D	Folder‚ª•ªŠ„‚³‚ê‚½B ¨	§ŒäƒtƒH[ƒ€‚Ìì¬ûCİŽ
            // ˆ —ˆI@	-@D	Ž©“®IC‚µ‚½B
            if (m_IsFolderNameChanged) {
                // Shows the last path segment of GTI.SiteConfig.SiteFolder. For example, a folder
                // ending in ABC1 reports ABC1 when ABC already existed.
                String text = string.Format(GTI.LangFile.NEW_SITENAME_DUPLICATED, Path.GetFileName(GTI.SiteConfig.SiteFolder));
                using (W10_Dialog dialog = new W10_Dialog(text, GTButtons.OK)) {
                    dialog.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Ÿ‚Ö‰Ÿ‰º
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e) {

            // Next only acts on the selection panel; from the setting panels it just lays the form
            // out again.
            if (panelSystemSelect.Visible) {

                if (cmbSiteConfig.SelectedIndex == 1) {
            
                    //‘½’öŠó’ù‰æ–Ê‚ÉØ‚è‘Ö‚¦
                    this.Text = GTI.LangFile.NEW_SITE_MULTIPLE_TITLE;
                    panelSystemSelect.Visible = false;
                    panelSingleSetting.Visible = false;
                    panelMultipleSetting.Visible = true;
                    // Applies the same rule as the name TextChanged handlers: switching panels
                    // raises no TextChanged, so OK is enabled here from the text already entered.
                    if (string.IsNullOrEmpty(txtBoxName_Multi.Text)) {
                        this.btnOK.Enabled = false;
                    }
                    else{
                        this.btnOK.Enabled = true;
                    }
                }else{
                
                    //’P’öŠó’ù‰æ–Ê‚ÉØ‚è‘Ö‚¦
                    this.Text = GTI.LangFile.NEW_SITE_SINGLE_TITLE;
                    panelSystemSelect.Visible = false;
                    panelSingleSetting.Visible = true;
                    panelMultipleSetting.Visible = false;
                    if (string.IsNullOrEmpty(txtBoxName_Single.Text))
                    {
                        this.btnOK.Enabled = false;
                    }
                    else{
                        this.btnOK.Enabled = true;
                    }
                }

                //—¼‹óŠ’†‘I‚ÌŠm”Fˆ——p‚Ìƒ{ƒ^ƒ“”z’u‚Ìˆ×A‚±‚±‚ÅØ‚è‘Ö‚¦
                btnNext.Visible = false;
                // SetSizeAndPos puts OK at the same spot as Next, so the one is swapped for the
                // other here instead of being moved.
                btnOK.Visible = true;
                btnRev.Enabled = true;
            }
            // Must run after the panel Visible flags change, because SetSizeAndPos sizes the form
            // from whichever panel is visible.
            SetSizeAndPos();
 
        }
        /// <summary>
        /// –ß‚é
        /// </summary>
        private void btnRev_Click(object sender, EventArgs e) {
            
            //Šó’ùŒ^Ž®‚Ì‘I‘ðˆ—‰æ–Ê‚ÉØ‚è‘Ö‚¦
            this.Text = GTI.LangFile.LBL_NEW_SITE;
            // The setting panels are only hidden, so the names, combos and grid contents they hold
            // survive a round trip through Back and Next.
            panelSystemSelect.Visible = true;
            panelSingleSetting.Visible = false;
            panelMultipleSetting.Visible = false;

            //—¼‹óŠ’†‘I‚ÌŠm”Fˆ——p‚Ìƒ{ƒ^ƒ“”z’u‚Ìˆ×A‚±‚±‚ÅØ‚è‘Ö‚¦
            btnNext.Visible = true;
            btnOK.Visible = false;
            btnRev.Enabled = false;
            SetSizeAndPos();

        }
        /// <summary>
        /// OK
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {

            string siteName = null;
            int maximum = 0;

            // Šó’ùŒ^Ž®
            if (cmbEditMode.SelectedIndex == 0)
            {
                // The authority is written to GTI.Authorized before any validation, so it stays
                // changed even if site creation later fails.
                GTI.Authorized.Authority = eEditAuthority.MANAGER;
            }
            else
            {
                GTI.Authorized.Authority = eEditAuthority.CONTRACTOR;
            }
            if (panelMultipleSetting.Visible) { // ‘½’öİ’è
                // The multiple system needs at least one ticked MCX in either grid. Otherwise an
                // error is shown and the next close is vetoed.
                if (!CheckNumberOfUsedMcx()) {
                    W09_Error.Show(GTI.LangFile.ERR_TERMINAL_NUMBER);
                    this.isCancelClosing = true;
                    return;
                }
                Log.Write(string.Format("<---- Create Site Start: {0}({1}) / Authority : {2} ---->", txtBoxName_Multi.Text, "Multiple", GTI.Authorized.Authority));
                
                siteName = txtBoxName_Multi.Text;
                isSingleSystem = false;
                // Sets the progress dialog maximum: 643 progress steps for the multiple system and
                // 24 for the single system.
                maximum = PROG_MAXIMUM_MULTIPUL;

                // This must come before the worker starts: ProgressDialog_DoWork chooses which
                // configuration to store by reading GTI.SiteConfig.SiteSystem.
                GTI.SiteConfig.SetSiteSystem(eSiteSystem.MULTIPUL);
                // Reads the grids here on the UI thread, because the worker must not touch the
                // controls; the worker uses only the resulting list.
                m_MiultipleConfig = GetMcxConfigList();
 
            } else { // ’P’öŽg—p
                Log.Write(string.Format("<---- Create Site Start: {0}({1}) / Authority : {2}  ---->", txtBoxName_Single.Text, "Single", GTI.Authorized.Authority));

                siteName = txtBoxName_Single.Text;
                isSingleSystem = true;
                maximum = PROG_MAXIMUM_SINGLE;

                GTI.SiteConfig.SetSiteSystem(eSiteSystem.SINGLE);

                // Index 0 means off and any other index means on. The MCX combo is decoded against
                // the same BCXB_OFF constant.
                Boolean hasBcx = cmbBCXB_Single.SelectedIndex == BCXB_OFF ? false : true;
                Boolean hasMcx = cmbMCX_Single.SelectedIndex == BCXB_OFF ? false : true;
                // Argument order is MCX flag, BCX flag, management unit count and entrance count;
                // the NumericUpDown decimals are cast to int.
                m_SingleConfig = new SiteTerminalInfo(
                    hasMcx,
                    hasBcx,
                    (int)this.numUdMkbSingle.Value,
                    (int)this.numUdDmbSingle.Value);
            }

            // The dialog runs ProgressDialog_DoWork on a BackgroundWorker; siteName is what the
            // worker reads back from e.Argument.
            m_ProgDialog = new W12_BackgroundWorkerDialog(GTI.LangFile.LBL_NEW_SITE, ProgressDialog_DoWork, siteName);
            m_ProgDialog.setMaxmum(maximum);
            // Blocks until the worker ends. Cancel follows any e.Cancel set by the worker, and
            // both Cancel and Abort are treated as failure below.
            DialogResult ret = m_ProgDialog.ShowDialog(this);

            if (ret == DialogResult.Cancel) {
                if (m_ProgDialog.Error != null) {
                    Log.Write(m_ProgDialog.Error.ToString());
                }
                W09_Error.Show(GTI.LangFile.ERR_SITE_CREATE);
                // Undoes the SetSiteSystem call made earlier, so a failed attempt leaves the
                // global site system as it was when the form was built.
                GTI.SiteConfig.SetSiteSystem(m_beforSiteSystem);
                this.isCancelClosing = true; // @‚±‚±‚Å‚ÍA’m‚ç‚¹‚Ü‚¹‚ñ‚©A‚·‚Å‚ÉŽQÆŽ¸—P‚¦‚¯
            } else if (ret == DialogResult.Abort) {
                if (m_ProgDialog.Error != null) {
                    Log.Write(m_ProgDialog.Error.ToString());
                }
                W09_Error.Show(GTI.LangFile.ERR_SITE_CREATE);
                GTI.SiteConfig.SetSiteSystem(m_beforSiteSystem);
                // Abort is handled the same way as Cancel: log the dialog's error if any, show the
                // failure message, restore the system and veto the close.
                this.isCancelClosing = true; // @‚±‚±‚Å‚ÍA’m‚ç‚¹‚Ü‚¹‚ñ‚©A‚·‚Å‚ÉŽQÆŽ¸—P‚¦‚¯
            } else {
                this.isCancelClosing = false;
            }
            m_ProgDialog.Dispose();
            Log.Write("<---- Create Site End ---->");
            // On success the flag is false and the form closes. On failure FormClosing consumes
            // the flag and keeps the form open.
            this.Close();
        }


        /// <summary>
        /// ƒoƒbƒNƒOƒ‰ƒEƒ“ƒh@ˆ—
        /// ƒtƒ@ƒCƒ‹‚ÌŠi”[‚ÉŽž‚Ô‚©‚©‚é‚½‚ßA•Ê‚ÌƒXƒŒƒbƒh‚Å‚»‚Ìˆ—‚È‚Ç‚ðs‚¤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressDialog_DoWork(object sender, DoWorkEventArgs e) {
                // Kept in a field so that CreateSiteDirectry can report progress on the same
                // worker.
                m_bgWorker = (BackgroundWorker)sender;

                string siteName = (string)e.Argument;
                string dirName = null;
                string newSite_SitePath = null;
                Boolean saveResult = false;

                // Turns the site name into a folder name; an empty result cancels the work before
                // anything is written to disk.
                dirName = GTICommonFunc.CreateDirectoryName(siteName);
                if (string.IsNullOrEmpty(dirName)) {
                    e.Cancel = true;
                    return;
                }
                m_prgCount++;
                m_bgWorker.ReportProgress(m_prgCount);

                // Returns null on any failure, since each of CreateSiteDirectry's failure paths
                // sets newPath to null.
                newSite_SitePath = CreateSiteDirectry(dirName,isSingleSystem);
                if (string.IsNullOrEmpty(newSite_SitePath)) {
                    e.Cancel = true;
                    return;
                }

                // ‘I‘ð‚µ‚½ƒtƒHƒ‹ƒ_‚Æ‚»‚Ì‚ÆƒtƒHƒ‹ƒ_–¼‚ðİ’è‚·‚é‚±‚Æ‚ÅAƒtƒ@ƒCƒ‹ƒpƒX‚ð©“®ì¬‚³‚¹‚é
                GTI.SiteConfig.SetSitePathAndName(newSite_SitePath, siteName);

                // ’P’öŠó’ù‚Å‚ ‚êÝ’è”’l‚ðà’è
                if (GTI.SiteConfig.SiteSystem == eSiteSystem.SINGLE) {
                    // The single system stores one SiteTerminalInfo, while the multiple system
                    // stores the list built by GetMcxConfigList.
                    GTI.SiteConfig.SetNewSiteConfig(m_SingleConfig);
                // •¡”ŠÅŒöŠJŽž—p‚Ìİ’è
                } else {
                    GTI.SiteConfig.SetNewSiteConfig(m_MiultipleConfig);
                }

                saveResult = GTI.SiteConfig.SaveSiteConfigFile();
                if (!saveResult) {
                    // By this point the folder already exists, so it is removed to leave no
                    // partial site behind; a stale folder would also force a suffix on the next
                    // attempt.
                    GTICommonFunc.DeleteSiteDirectry(newSite_SitePath); // ì¬‚µ‚½ƒtƒH[ƒ‹ƒ_‚ğíœ‚·‚é
                    e.Cancel = true;
                    return; 
                }
                this.m_prgCount++;
                // This last step is reached only on success; each failure path above returns with
                // e.Cancel set and reports no further progress.
                this.m_bgWorker.ReportProgress(this.m_prgCount);

        }

        /// <summary>
        /// ƒTƒCƒgƒtƒHƒ‹ƒ_‚ğì¬‚·
        /// </summary>
        /// <param name="name">ì¬‚·‚éƒtƒH[ƒ‹ƒ_–¼</param>
        /// <param name="isSingle">’P’öŠó’ù‚Ìİ’è‚©</param>
        /// <returns>SITE ‚ÌƒpƒX</returns>
        private string CreateSiteDirectry(string name, Boolean isSingle) { 
        
            // “¯‚¶–¼‘O‚Ì‚à‚Ì‚ª‚È‚¯‚ê‚ÎƒtƒH[ƒ‹ƒ_–¼‚Í—¯—lvlvl.site
            // “¯‚¶–¼‘O‚Ì‚à‚Ì‚ª‚ ‚ê‚Îƒtƒ@ƒCƒ‹–¼‚Ìí–ö—¯—lvlvl[“¯–¼ƒtƒH[ƒ‹ƒ_”][Œ]][“ú].site 
            string newPath = LangFile.APP_DATA_PATH + "SiteData" + Path.DirectorySeparatorChar + name;

            // Only existing directories count as a clash here; a free name is used exactly as
            // given.
            if (!Directory.Exists(newPath)) {
                Directory.CreateDirectory(newPath);
            } else {
                // Tries suffixes 1, 2 and so on with no separator. For example, if ABC and ABC1
                // exist, the loop stops at i = 2 and creates ABC2.
                int i = 1;
                while (Directory.Exists(newPath + i.ToString())) {
                    i++;
                }
                newPath += i.ToString();
                Directory.CreateDirectory(newPath);
                
                // Records the rename so that FormClosing can tell the user which folder name was
                // actually created.
                m_IsFolderNameChanged = true;
            }
              
            if (isSingle) {
                try {
                    string settingPath = Path.Combine(Program.AppPath, "SiteTemplate", "Single");

                    // Only files directly inside the Single template folder are copied,
                    // overwriting any existing ones, with one progress step per file.
                    String[] files = Directory.GetFiles(@settingPath);
                    foreach (string path in files) {
                        File.Copy(path, Path.Combine(newPath, Path.GetFileName(path)), true);
                        m_prgCount++;
                        m_bgWorker.ReportProgress(m_prgCount);
                    }

                } catch (Exception e) {
                    // ’†‚É‚ ‚éƒtƒ@ƒCƒ‹‚ðíœ‚µ‚Äƒtƒ@ƒCƒ‹‚ðíœ‚·‚é
                    //’[––ƒtƒHƒ‹ƒ_”z‰º‚É‚a‚bˆÈŠO‚Ìƒtƒ@ƒCƒ‹‚ª‚ ‚é‚Ì‚¾‚ëw
                    string[] newFiles = Directory.GetFiles(newPath);
                    // Cleanup for the single system removes files at the top level only, then the
                    // folder itself.
                    foreach (string newFile in newFiles) {
                        File.Delete(newFile);
                    }
                    try {
                        Directory.Delete(newPath);
                    } catch (Exception e2) {
                        // If removing the folder also fails, the second exception replaces the
                        // first, so the log shows the later error.
                        e = e2;
                    }
                    // A null path is how the caller, ProgressDialog_DoWork, learns that creation
                    // failed.
                    newPath = null;
                    Log.Write(ERR_TAG + e.ToString());
                }
            } else {

                string settingPath ; 

                #region ‘½’ö‚Ìì‚Á‚½ZITTE ˆá‚¤Šó’ù
                // Copies the files at the top level of the Multiple template, then reports a
                // single progress step for all of them.
                try {
                    settingPath = Path.Combine(Program.AppPath, "SiteTemplate", "Multiple");
                    String[] files = Directory.GetFiles(@settingPath);
                    foreach (string path in files) {
                        File.Copy(path, Path.Combine(newPath, Path.GetFileName(path)), true);
                    }
                    m_prgCount++;
                    m_bgWorker.ReportProgress(m_prgCount);

                    //ˆê’UˆêÚƒ^ƒuƒŒƒbƒgÝ’è ‡@”Õ–Êİ’è
                    for (int i = 1; i <= MCX_MAXIMUM_CENTRAL+MCX_MAXIMUM_RESIDENTIAL; i++) {

                        //’¼‰º‚Éa`Œ`s‚ÌÝ’èƒtƒ@ƒCƒ‹‚ª—p‚Ó‚³‚ê‚½ƒtƒHƒ‹ƒ_‚ª‚ ‚é
                        settingPath = Path.Combine(Program.AppPath, "SiteTemplate", "Multiple", "MCX" + i);
                        
                        // Every MCX1 to MCX32 template folder must exist (8 central plus 24
                        // residential); a missing one throws here and triggers the cleanup below.
                        files = Directory.GetFiles(@settingPath);

                        // MCXŒÅ—L‚Ìƒtƒ@ƒCƒ‹‚ğŠi”[‚·‚éƒtƒHƒ‹ƒ_‚ğì‚é
                        string newFile1 = Path.Combine(newPath, "MCX" + i);
                        // A subfolder is created for every MCX, ticked or not, so the site layout
                        // does not depend on the grid selections.
                        Directory.CreateDirectory(newFile1);

                        foreach (string path in files) {
                            File.Copy(path, Path.Combine(newFile1, Path.GetFileName(path)), true);
                            m_prgCount++;
                            m_bgWorker.ReportProgress(m_prgCount);
                        }        
                    }
                } catch (Exception e) {
                    // ’†‚É‚ ‚éƒtƒ@ƒCƒ‹‚ðíœ‚µ‚Äƒtƒ@ƒCƒ‹‚ðíœ‚·‚é
                    //’[––ƒtƒHƒ‹ƒ_”z‰º‚É‚a‚bˆÈŠO‚Ìƒtƒ@ƒCƒ‹‚ª‚ ‚é‚Ì‚¾‚ëw
                    try {
                        // Cleanup goes one level deep: the files in each subfolder, then the
                        // subfolder, then the top-level files, then the site folder itself.
                        string[] newDeletePath = Directory.GetDirectories(newPath, "*");

                        foreach (string path in newDeletePath) {
                            string[] deleteFiles = Directory.GetFiles(path);
                            foreach (var deleteFile in deleteFiles) {
                                File.Delete(deleteFile);
                            }
                            Directory.Delete(path);
                        }

                        string[] newFiles = Directory.GetFiles(newPath);

                        foreach (string newFile in newFiles) {
                            File.Delete(newFile);
                        }
                        Directory.Delete(newPath);
                    } catch (Exception e2) {
                        // A failure during cleanup replaces the original exception, so only the
                        // later error is logged.
                        e = e2;
                    }
                    newPath = null;
                    Log.Write(ERR_TAG + e.ToString());
                }
 	            #endregion

            }
            //XMLƒtƒ@ƒCƒ‹‚Ì–¼‘OVŠÇ—¬BCX±O o—ÍÚ°”o—Íº°Ìßİê´ËŽž‚ª“Ç‚Ýž‚ÝØ¦ÆüÚ½ÄƒVQ
            try {
                // If EditSitNameOfGtnFiles reports false, the new folder is removed and null is
                // returned, as with a copy failure.
                if (!GTICommonFunc.EditSitNameOfGtnFiles(newPath, name)) {
                    GTICommonFunc.DeleteSiteDirectry(newPath); // ì¬‚µ‚½ƒtƒH[ƒ‹ƒ_‚ğíœ‚·‚é
                    newPath = null;
                }
                this.m_prgCount += BTN_POS_X_ADUST;
                this.m_bgWorker.ReportProgress(this.m_prgCount);
            }catch (Exception e) {
                Log.Write(ERR_TAG + e.ToString());
                newPath = null;
            }
            // Pauses one second on the worker thread before returning; the UI thread stays free
            // while the progress dialog is shown.
            Thread.Sleep(1000); 
            return newPath;
        }

        /// <summary>
        /// static“à–v‘fİ’è Single
        /// </summary>
        private void cmb_Single_SelectedIndexChanged(object sender, EventArgs e) {

            // Four cases of the MCX and BCXB combos, giving management and entrance limits of 2/5
            // (both off), 4/16 (BCXB only), 1/4 (MCX only) and 3/15 (both on).
            if (cmbMCX_Single.SelectedIndex != BCXB_ON) {
                if (cmbBCXB_Single.SelectedIndex != BCXB_ON) { // MCX off BCXB off
                    // Lowering Maximum below the current Value makes NumericUpDown clamp the
                    // Value, which in turn raises numUpDwonSingle_ValueChanged.
                    this.numUdMkbSingle.Maximum = MKB_MAXIMUM_SINGLE;
                    this.numUdDmbSingle.Maximum = DMB_MAXIMUM_SINGLE;
                } else { // MCX off BCXB on
                    this.numUdMkbSingle.Maximum = MKB_MAXIMUM_SINGLE_BCXB;
                    this.numUdDmbSingle.Maximum = DMB_MAXIMUM_SINGLE_BCXB;
                }
            } else {
                if (cmbBCXB_Single.SelectedIndex != BCXB_ON) { // MCX on BCXB off
                    this.numUdMkbSingle.Maximum = 1;
                    this.numUdDmbSingle.Maximum = DMB_MAXIMUM_MULTIPUL;
                } else { // MCX on BCXB on
                    this.numUdMkbSingle.Maximum = MKB_MAXIMUM_MULTIPUL_BCXB;
                    this.numUdDmbSingle.Maximum = DMB_MAXIMUM_MULTIPUL_BCXB;
                }

            }

        }

        /// <summary>
        /// static“à–v‘fİ’è Single
        /// </summary>
        private void txtBoxName_Single_TextChanged(object sender, EventArgs e) {
            // MaxLength limits only typed input, so text set any other way is cut to 32
            // characters. The reassignment raises this handler again, and that second pass finds
            // the length within range.
            if (txtBoxName_Single.TextLength > txtBoxName_Single.MaxLength) {
                txtBoxName_Single.Text = txtBoxName_Single.Text.Substring(0, txtBoxName_Single.MaxLength);
            }
            // OK is enabled only while the name is non-empty; the same rule applies in
            // btnNext_Click and the multiple-name handler.
            if (string.IsNullOrEmpty(txtBoxName_Single.Text)) {
                this.btnOK.Enabled = false;
            } else {
                this.btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// ”’l‚ÌƒAƒbƒvƒ_ƒEƒ“.
        /// </summary>
        private void numUpDwonSingle_ValueChanged(object sender, EventArgs e) {
            // Stops both counts from being 0 at once: whichever control just reached 0 is set back
            // to 1. That write raises this handler again, and the second pass finds the condition
            // false.
            if (numUdDmbSingle.Value == 0 && numUdMkbSingle.Value == 0) {
                ((NumericUpDown)sender).Value = 1;
            }
        }

        /// <summary>
        /// ŠÇ—Ž´‚Æ‘è“ü‹÷‹@‚Ì”’lØ¸±İŠ®—¹ ‹ó‚ÉÝ’è‚³‚ê‚Ä‚¢‚½ê‡ˆ —‚·‚é
        /// </summary>
        private void SingleSettingNumUpDwn_Validated(object sender, EventArgs e) {

            // If the user empties the text box, the control still holds its last Value, so that
            // value is written back as text.
            NumericUpDown numUpDwn = (NumericUpDown)sender ;
            if (string.IsNullOrEmpty(numUpDwn.Text)) {
                 numUpDwn.Text = numUpDwn.Value.ToString();
            }
        }

        /// <summary>
        /// ‘½’ö‰æ–Ê‚É‚È‚éˆ×‰æ–Ê‚ª“h‚è‚Â‚Ô‚³‚ê‚È‚¢—lAÝ’è‚³‚ê‚ÄˆÈ~‚»‚ê‚¼‚ê‚ÉƒOƒŠƒbƒh‚É‚»‚ê‚¼‚ê‚ÌƒZƒ‹‚É“h‚èŒø‰Ê‚ªRecPC‚·‚é‚Æ‘½’ö‰æ–ÊÆ±ˆ‚µ‚½‚à‚Ì‚ª•\Ž¦‚³‚ê‚È‚¢
        /// ‘½’öİ’è‚É”ò‚ñ‚Å‚«‚½‚Æ‚«@—v‘f‚ª‚·‚Ï‚Ä“h‚è‚Â‚Ô‚³‚ê‚Ä‚¢‚È‚¢‰æ–Ê‚ÉÚsŒã–ß‚é‚ÆÀÚ½Äg‚¦‚È‚¢‰æ–Ê‚É‚È‚é
        /// ˆ× ‹ó‚Æ‚©•ÏX‚Ì•K—v‚¾‚Ì‚É‚©‚¢‚¢‚Å‚·‚©‚ÆÀÛd’l‚ÉÚ½Ş‚·‚¯X•K—v‚ª‚ ‚éê‡‚È‚½‚ß
        /// </summary>
        private void panelMultipleSetting_VisibleChanged(object sender, EventArgs e) {
            // Runs on both show and hide of the panel and clears any current row in both grids.
            gridResiSection.Row = -1;
            gridCentralSection.Row = -1;
        }

        /// <summary>
        /// static“à–v‘fİ’è Multiple
        /// </summary>
        private void txtBoxName_Multi_TextChanged(object sender, EventArgs e) {
            // Same truncation and OK-enable rule as the single-name handler, applied to the
            // multiple panel's name box.
            if (txtBoxName_Multi.TextLength > txtBoxName_Multi.MaxLength) {
                txtBoxName_Multi.Text = txtBoxName_Multi.Text.Substring(0, txtBoxName_Multi.MaxLength);
            }
            if (string.IsNullOrEmpty(txtBoxName_Multi.Text)) {
                this.btnOK.Enabled = false;
            } else {
                this.btnOK.Enabled = true;
            }

        }

        /// <summary>
        /// ’[––”•\‚Ì“ü—Í¡‚’™İ’è
        /// </summary>
        private void gridMultipul_CellChanged(object sender, RowColEventArgs e) {
            // CellChanged fires after the edit. Every value read below is therefore already the
            // edited content, not the value before it.
            C1FlexGrid grid = (C1FlexGrid)sender;

            int oldValue_GMax = 0;
            int oldValue_DMax = 0;

            int newValue_GMax = 0;
            int newValue_DMax = 0;

            // —ñî•ñ¨³Àº°Ìß
            int COL_CHECK = 1;
            // These locals shadow the class constants. They start with the left-half indexes and
            // are shifted by five when the edited column is in the right half.
            int COL_BCX = 2;
            int COL_GUARD = 3;
            int COL_ENTRANCE = 4;
            

            //³—ñ¬İÃ«Ü¼°Ø‚Ì‚½‚ß
            if (e.Col > COLS_COUNT){
                // ŠŠæİŽÀÀ½
                COL_CHECK += COLS_COUNT;
                // Example: editing column 8 gives e.Col > 5, so COL_GUARD becomes 8 and the rules
                // act on the right-hand MCX. Column 5 is the right ID column, whose edits
                // BeforeEdit cancels.
                COL_BCX += COLS_COUNT;
                COL_GUARD += COLS_COUNT;
                COL_ENTRANCE += COLS_COUNT;
            }

            // Checked after the column setup but before any cell is touched, so the writes made by
            // InitGrid pass through without clamping.
            if (m_IsInitGrid) {
                return;
            }

            // Row 0 holds the headers and is never validated.
            if (e.Row < 1) {
                return;
            }

            // h–ÊÝ’è•ªŠ„
            // —ñİ’è‚ª•ÏX‚³‚ê‚½‚Æ‚«
            if (e.Col == COL_GUARD || e.Col == COL_ENTRANCE || e.Col == COL_BCX) {
                // ŒÃ‚¢”’l‚ÌŽæ“¾
                oldValue_GMax = grid[e.Row, COL_GUARD] != null ? (int)grid[e.Row, COL_GUARD] : 0;
                // For a BCX, guard or entrance change, both count cells of the edited half are
                // read, with null read as 0. The "old" names hold the current cell contents.
                oldValue_DMax = grid[e.Row, COL_ENTRANCE] != null ? (int)grid[e.Row, COL_ENTRANCE] : 0;
            }

            //‹N“®Í×¸Şƒ`ƒ§ƒbƒN
            if (e.Col == COL_CHECK) {
                // BCX‚ÉŠÈˆÕƒ`ƒ§ƒbƒN‚ð’Ç‰Á
                CellRange checkRow = grid.GetCellRange(e.Row, COL_BCX, e.Row, COL_ENTRANCE);
                // Ticking or unticking an MCX switches its BCX-to-entrance cells between the Valid
                // and Invalid styles. For example, unticking greys them, and BeforeEdit and
                // CellRangePaste then leave those cells alone.
                checkRow.Style = (bool)grid[e.Row, e.Col] == false
                    ? grid.Styles[GRID_STYLE_INVALID]
                    : grid.Styles[GRID_STYLE_VALID];
                return;
            } else
            // BCXİ’è‚É‚æ‚éŽÀÀ½”\¼’”i‘è“ü @Š®˜a‰Ö@”j‚ÌXV
            if (e.Col == COL_GUARD) {
                // The guard limit depends on the row's BCX text: 1 when it equals the OFF text,
                // otherwise 3.
                newValue_GMax = grid[e.Row, COL_BCX].Equals(GTI.LangFile.NEW_SITE_BCX_OFF_CMB) ? MKB_MAXIMUM_MULTIPUL : MKB_MAXIMUM_MULTIPUL_BCXB;

                // An emptied or negative count is turned into 0.
                if (grid[e.Row, COL_GUARD] == null || oldValue_GMax < 0) {
                    grid[e.Row, COL_GUARD] = 0;
                } else {
                    // In the central grid both counts may not be 0, so the edited guard is forced
                    // to 1. The residential grid allows both to be 0.
                    if (grid.Name.Equals(gridCentralSection.Name) && oldValue_GMax == 0 && oldValue_DMax == 0) {
                        grid[e.Row, COL_GUARD] = 1;
                        return;
                    } else {
                        if (oldValue_GMax > newValue_GMax) {
                            // Clamps to the limit. For example, 2 entered with BCX off becomes 1.
                            // This write raises CellChanged again, and the second pass finds 1
                            // within range and changes nothing.
                            grid[e.Row, COL_GUARD] = newValue_GMax;
                        }
                    }
                }
            } else if ((int)e.Col == COL_ENTRANCE) {
                // The entrance limit is 4 with BCX off and 15 otherwise.
                newValue_DMax = grid[e.Row, COL_BCX].Equals(GTI.LangFile.NEW_SITE_BCX_OFF_CMB) ? DMB_MAXIMUM_MULTIPUL : DMB_MAXIMUM_MULTIPUL_BCXB;

                if (grid[e.Row, COL_ENTRANCE] == null || oldValue_DMax < 0) {
                    grid[e.Row, COL_ENTRANCE] = 0;
                }else{
                    // The central-grid rule mirrors the guard case: an entrance value that leaves
                    // both counts at 0 is replaced by 1.
                    if (grid.Name.Equals(gridCentralSection.Name) && oldValue_GMax == 0 && oldValue_DMax == 0) {
                        grid[e.Row, COL_ENTRANCE] = 1;
                        return;
                    }else{
                        if (oldValue_DMax > newValue_DMax) {
                            grid[e.Row, COL_ENTRANCE] = newValue_DMax;
                        }
                    }
                }
            } else if (e.Col == COL_BCX) {

                // The limits follow the new BCX text: the OFF text gives 1 and 4, and anything
                // else, including null, gives 3 and 15.
                if ((grid[e.Row, e.Col] != null)
                    && grid[e.Row, e.Col].Equals(GTI.LangFile.NEW_SITE_BCX_OFF_CMB)) {
                    newValue_GMax = MKB_MAXIMUM_MULTIPUL;
                    newValue_DMax = DMB_MAXIMUM_MULTIPUL;
                } else {
                    newValue_GMax = MKB_MAXIMUM_MULTIPUL_BCXB;
                    newValue_DMax = DMB_MAXIMUM_MULTIPUL_BCXB;
                }

                if (oldValue_GMax > newValue_GMax) {
                    // Only lowers counts. For example, switching BCX from on to off with guard 3
                    // and entrance 10 gives 1 and 4, while switching from off to on leaves the
                    // counts unchanged.
                    grid[e.Row, COL_GUARD] = (int)newValue_GMax;
                }

                if (oldValue_DMax > newValue_DMax) {
                    grid[e.Row, COL_ENTRANCE] = (int)newValue_DMax;
                }
            }
        }

        /// <summary>
        /// ’l•ÏX‚·‚é‚Æ‚«@˜g‚ä‚·‚Ø‹@”\‚×‚ð‚å‚¦ mgrid‚Ì‚Ù‚¤‚æ‚¯‚Ä‚·‚é
        /// </summary>
        private void gridMultipul_BeforeEdit(Object sender, RowColEventArgs e) {
            C1FlexGrid grid = (C1FlexGrid)sender;

            // Blocks editing of the header row and of both ID columns (0 and 5).
            if (e.Row <= 0 || e.Col == COL_ID || e.Col == 5) {
                e.Cancel = true;
            } else {

                int colNameID;

                // Picks the check column of the same half. For example, column 8 maps to 6 and
                // column 3 maps to 1.
                if (e.Col < COLS_COUNT) {
                    colNameID = COL_CHECK;
                } else {
                    colNameID = COL_CHECK + COLS_COUNT;
                }

                if (e.Col != colNameID) {
                    // While that half's check is false, all of its other cells reject edits; the
                    // check cell itself stays editable so the MCX can be ticked again.
                    if ((bool)grid[e.Row, colNameID] == false) {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// ƒOƒŠƒbƒh•ÏX
        /// </summary>
        private void gridMultipul_Click(object sender, EventArgs e) {
            // Clicking one grid clears the current row of the other, so only one grid shows a
            // selected row at a time.
            if(sender.Equals(gridResiSection)) {
                gridCentralSection.Row = -1;
            } else{
                gridResiSection.Row = -1;
            }
        }

        /// <summary>
        /// ’l•ÏX {@RP@v‘fØ¸Á·ØÀ°‚Ì‚Ù‚¤‚æ‚¯‚Ä‚·‚é
        /// </summary>
        private void gridMultipul_KeyDown(object sender, KeyEventArgs e){

            C1FlexGrid grid = (C1FlexGrid)sender;

            //Ø¸Ìß
            if (e.KeyCode == Keys.Delete) {
                // Delete clears the selection, Ctrl+X copies and then clears it, Ctrl+C copies and
                // Ctrl+V pastes; each is marked as handled.
                CellRangeDelete(grid);
                e.Handled = true;
            // Š®—lØ¸Ì
            }else if (e.KeyData == (Keys.X | Keys.Control)) {
                CellRangeCopy(grid);
                CellRangeDelete(grid);
                e.Handled = true;
            // Š®—lŒü”
            }else if (e.KeyData == (Keys.C | Keys.Control)) {
                CellRangeCopy(grid);
                e.Handled = true;
            // Š®—lÍÞ½Ä
            }else if (e.KeyData == (Keys.V | Keys.Control)) {
                CellRangePaste(grid);
                e.Handled = true;
            }

        }
        #endregion

        #region ‘½’öİ’è‚Ìˆ×‚Ìƒ^ƒuƒŒƒbƒ^ƒbğˆ
        /// <summary>
        /// —ñ•â³
        /// </summary>
        private void InitGrid(C1FlexGrid grid, bool isResidStation) {

            // Held true until the end of this method, so the CellChanged events raised by its cell
            // writes are ignored.
            this.m_IsInitGrid = true;

            // ¼×²Ù‚É“h‚è‚Â‚Ô‚·w‰ºŽè¶¯Ìßw
            CellStyle normal = grid.Styles.Add(GRID_STYLE_ID);

            // The ID style copies the fixed-cell background with a groove border, so the read-only
            // ID columns look like headers.
            normal.BackColor = grid.Styles.Fixed.BackColor;
            normal.Border.Style = BorderStyleEnum.Groove;

            CellStyle warning = grid.Styles.Add(GRID_STYLE_INVALID);

            // The Invalid style greys out the settings of an unticked MCX. CellRangePaste checks
            // for this style by name.
            warning.BackColor = SystemColors.ControlDark;
            warning.ForeColor = SystemColors.GrayText;
            warning.Border.Color = SystemColors.Control;

            CellStyle valid = grid.Styles.Add(GRID_STYLE_VALID);
            // The Valid style copies the Normal style's colours, so re-ticking an MCX restores the
            // usual look.
            valid.BackColor = grid.Styles.Normal.BackColor;
            valid.ForeColor = grid.Styles.Normal.ForeColor;
            valid.Border.Color = grid.Styles.Normal.Border.Color;

            // Each data row holds two MCX, hence the count halved plus one header row: 24/2+1 = 13
            // and 8/2+1 = 5.
            grid.Rows.Count = isResidStation ? MCX_MAXIMUM_RESIDENTIAL / 2 + 1 : MCX_MAXIMUM_CENTRAL / 2 + 1;
            // Columns 0-4 describe the left MCX of a row and columns 5-9 the right one, in the
            // order ID, check, BCX, guard, entrance.
            grid.Cols.Count = 10;

            grid.Rows[0].Height = 40;
            grid.Rows[0].StyleNew.WordWrap = true;

            grid.Cols[0].Width = 30; 
            grid.Cols[0].AllowEditing = false;
            grid.Cols[0].Style = grid.Styles[GRID_STYLE_ID];

            grid.Cols[5].Width = 30;
            grid.Cols[5].AllowEditing = false;
            grid.Cols[5].Style = grid.Styles[GRID_STYLE_ID];

            grid.Cols[1].Width = 40; // “ú–{Œê40‚·‚çƒMƒŠ> ‘½’öŠ®—¹‚·‚é‚Æ‚«³¯Ìß
            grid.Cols[6].Width = 40;

            grid.AllowMerging = AllowMergingEnum.Custom;

            // With Custom merging only the ranges listed in MergedRanges merge, so the MCX caption
            // spans the ID and check header cells of each half.
            CellRange cellRange = grid.GetCellRange(0, 0, 0, 1);
            cellRange.Data = GTI.LangFile.LBL_MCX;
            grid.MergedRanges.Add(cellRange);

            // The BCX columns are drop-downs with the OFF and ON texts and have no DataType, so
            // they hold those strings; CellChanged and GetMcxConfigList compare against them.
            grid.Cols[COL_BCXB].ComboList = string.Format("{0}|{1}", GTI.LangFile.NEW_SITE_BCX_OFF_CMB, GTI.LangFile.NEW_SITE_BCX_ON_CMB);

            grid[0, 2] = GTI.LangFile.LBL_BCXB;
            grid[0, 3] = GTI.LangFile.NEW_SITE_MANAGEMENTUNIT;
            grid[0, 4] = GTI.LangFile.NEW_SITE_ENTRANCE;

            cellRange = grid.GetCellRange(0, 5, 0, 6);
            cellRange.Data = GTI.LangFile.LBL_MCX;
            grid.MergedRanges.Add(cellRange);

            grid[0, 7] = GTI.LangFile.LBL_BCXB;
            grid[0, 8] = GTI.LangFile.NEW_SITE_MANAGEMENTUNIT;
            grid[0, 9] = GTI.LangFile.NEW_SITE_ENTRANCE;

            // The int and bool types let the check columns show as check boxes and allow the
            // counts to be cast to int in CellChanged and GetMcxConfigList.
            grid.Cols[COL_ID].DataType = typeof(int);
            grid.Cols[COL_CHECK].DataType = typeof(bool);
            grid.Cols[COL_GUARD].DataType = typeof(int);
            grid.Cols[COL_ENTRANCE].DataType = typeof(int);

            grid.Cols[COL_ID + 5].DataType = typeof(int);
            grid.Cols[COL_CHECK + 5].DataType = typeof(bool);
            grid.Cols[COL_BCXB + 5].ComboList = string.Format("{0}|{1}", GTI.LangFile.NEW_SITE_BCX_OFF_CMB, GTI.LangFile.NEW_SITE_BCX_ON_CMB);
            grid.Cols[COL_GUARD + 5].DataType = typeof(int);
            grid.Cols[COL_ENTRANCE + 5].DataType = typeof(int);

            grid.Cols[COL_ID].StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            grid.Cols[COL_BCXB].StyleNew.TextAlign = TextAlignEnum.RightCenter;

            grid.Cols[5].StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            grid.Cols[7].StyleNew.TextAlign = TextAlignEnum.RightCenter;

            int firstId = isResidStation == true ? FIRST_ID_RESIDENTIAL : FIRST_ID_CENTRAL;
            
            for (int i = 1; i < grid.Rows.Count; i++) {
                // The right half continues after the left one. For example, residential row 1 gets
                // IDs 1 and 13 and row 12 gets 12 and 24; central row 1 gets 25 and 29 and row 4
                // gets 28 and 32.
                grid[i, COL_ID] = firstId;
                grid[i, COL_ID + 5] = firstId + grid.Rows.Count - 1;

                // Only the left MCX of the first row starts ticked (MCX1 or MCX25); all other MCX
                // start unticked, with BCX off and both counts set to 1.
                grid[i, COL_CHECK] = i == 1 ? true : false;
                grid[i, COL_CHECK + 5] = false;

                grid[i, COL_BCXB] = GTI.LangFile.NEW_SITE_BCX_OFF_CMB;
                grid[i, COL_BCXB + 5] = GTI.LangFile.NEW_SITE_BCX_OFF_CMB;

                grid[i, COL_GUARD] = 1;
                grid[i, COL_GUARD + 5] = 1;

                grid[i, COL_ENTRANCE] = 1;
                grid[i, COL_ENTRANCE + 5] = 1;

                // Greys the settings of each unticked half; the literal 4 and 7 to 9 are the left
                // entrance column and the right BCX-to-entrance columns.
                if ((bool)grid[i, COL_CHECK] == false) {
                    CellRange check1Row = grid.GetCellRange(i, COL_BCXB, i, 4);
                    check1Row.Style = grid.Styles[GRID_STYLE_INVALID];
                }
                if ((bool)grid[i, COL_CHECK + 5] == false) {
                    CellRange check2Row = grid.GetCellRange(i, 7, i, 9);
                    check2Row.Style = grid.Styles[GRID_STYLE_INVALID];
                }
                firstId++;
            }
            // From here on, cell writes go through gridMultipul_CellChanged's clamping rules.
            this.m_IsInitGrid = false;
        }
        #endregion

        #region “à•”ˆ—

        /// <summary>
        /// pnlParent‚ÌƒTƒCƒY‹y‚Ño·²Ý‚Ì—p‚ÌˆÊ’uİ’è
        /// </summary>
        private void SetSizeAndPos()
        {
            // All three panels sit at (0,0) inside panelParent, so the parent takes the size of
            // whichever one is visible.
            if (panelSystemSelect.Visible) {
                panelParent.Height = panelSystemSelect.Height;
                panelParent.Width = panelSystemSelect.Width;
            } else if (panelSingleSetting.Visible) {
                panelParent.Height = panelSingleSetting.Height;
                panelParent.Width = panelSingleSetting.Width;
            } else {
                panelParent.Height = panelMultipleSetting.Height;
                panelParent.Width = panelMultipleSetting.Width;
            }

            // Example for the multiple panel, 810x547: Cancel goes to top 552 and left 725, Next
            // and OK to left 643 and Back to left 561. The form becomes 825 wide and 625 high.
            this.btnCancel.Top = panelParent.Top + panelParent.Height + BTN_POS_Y_ADUST;
            this.btnCancel.Left = panelParent.Width - (this.btnCancel.Width + BTN_POS_X_ADUST);

            this.btnNext.Top = this.btnCancel.Top;
            this.btnNext.Left = this.btnCancel.Left + BTN_INTERVAL_ADUST;

            this.btnOK.Top = this.btnNext.Top;
            this.btnOK.Left = this.btnNext.Left;

            this.btnRev.Top = this.btnCancel.Top;
            this.btnRev.Left = this.btnNext.Left + BTN_INTERVAL_ADUST;

            this.Height = panelParent.Height + FORM_HEGITH_ADUST;
            this.Width = panelParent.Width + FORM_WIDHT_ADUST;
        }


        /// <summary>
        /// ‘½’ö‚É”ò‚Ô‚É‚ ‚½‚Á‚Ä
        /// TRUEƒZƒ‹‚ª1‚Â‚àON‚Ü‚½‚Íì½¶‚ÌŽÀÀ½”‚æ‚è‘è“ü‹÷‹@‚ª1’l‚Å‚à“ü‚Á‚Ä‚¢‚é‚à‚Ì‚ª‚ ‚ê‚ÎTURE
        /// </summary>
        /// <returns>true‚É‘¶İ‚·‚çTURE</returns>
        private Boolean CheckNumberOfUsedMcx() {

            // Returns true at the first ticked check in either half of either grid; the counts are
            // not examined, and a null check cell counts as unticked.
            for (int i = 1; i < this.gridResiSection.Rows.Count; i++) {
                if ((this.gridResiSection[i, COL_CHECK] != null && (bool)this.gridResiSection[i, COL_CHECK] == true)
                    || (this.gridResiSection[i, COL_CHECK + COLS_COUNT] != null && (bool)this.gridResiSection[i, COL_CHECK + COLS_COUNT] == true)) {
                    return true;
                }
            }
            for (int i = 1; i < this.gridCentralSection.Rows.Count; i++) {
                if ((this.gridCentralSection[i, COL_CHECK] != null && (bool)this.gridCentralSection[i, COL_CHECK] == true)
                    || (this.gridCentralSection[i, COL_CHECK + COLS_COUNT] != null && (bool)this.gridCentralSection[i, COL_CHECK + COLS_COUNT] == true)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// MCX‚É‚©‚Ø‚éÝ’鯂Ì—ñ‹“Œ”
        /// </summary>
        /// <returns>İ’è¨´½ÄÃÞ×°</returns>
        private List<SiteTerminalInfo> GetMcxConfigList() {
            // Every MCX is added, ticked or not, two per row, for 24 residential and 8 central
            // entries. The casts require each ID, check and count cell to hold a value.
            List<SiteTerminalInfo> configList = new List<SiteTerminalInfo>();

            for (int i = 1; i < this.gridResiSection.Rows.Count; i++) {
                configList.Add(
                    new SiteTerminalInfo(
                        (int)this.gridResiSection[i, COL_ID],
                        (int)S00_AppInit.TerminalKind.Residence,
                        (bool)this.gridResiSection[i, COL_CHECK],
                        this.gridResiSection[i, COL_BCXB].Equals(GTI.LangFile.NEW_SITE_BCX_ON_CMB),
                        (int)this.gridResiSection[i, COL_GUARD],
                        (int)this.gridResiSection[i, COL_ENTRANCE]
                        )
                    );
                configList.Add(
                    new SiteTerminalInfo(
                        (int)this.gridResiSection[i, COL_ID + COLS_COUNT],
                        (int)S00_AppInit.TerminalKind.Residence,
                        (bool)this.gridResiSection[i, COL_CHECK + COLS_COUNT],
                        this.gridResiSection[i, COL_BCXB + 5].Equals(GTI.LangFile.NEW_SITE_BCX_ON_CMB),
                        (int)this.gridResiSection[i, COL_GUARD + 5],
                        (int)this.gridResiSection[i, COL_ENTRANCE + 5]
                        )
                    );
            }
    
            for (int i = 1; i < this.gridCentralSection.Rows.Count; i++) {
                configList.Add(
                    new SiteTerminalInfo(
                        (int)this.gridCentralSection[i, COL_ID],
                        (int)S00_AppInit.TerminalKind.Central,
                        (bool)this.gridCentralSection[i, COL_CHECK],
                        this.gridCentralSection[i, COL_BCXB].Equals(GTI.LangFile.NEW_SITE_BCX_ON_CMB),
                        (int)this.gridCentralSection[i, COL_GUARD],
                        (int)this.gridCentralSection[i, COL_ENTRANCE]
                        )
                    );
                configList.Add(
                    new SiteTerminalInfo(
                        (int)this.gridCentralSection[i, COL_ID + COLS_COUNT],
                        (int)S00_AppInit.TerminalKind.Central,
                        (bool)this.gridCentralSection[i, COL_CHECK + COLS_COUNT],
                        this.gridCentralSection[i, COL_BCXB + 5].Equals(GTI.LangFile.NEW_SITE_BCX_ON_CMB),
                        (int)this.gridCentralSection[i, COL_GUARD + 5],
                        (int)this.gridCentralSection[i, COL_ENTRANCE + 5]
                        )
                    );
            }
            // The grid order interleaves IDs (1, 13, 2, 14, …), so the list is put into
            // SiteTerminalInfoComparer's order before it is returned.
            configList.Sort(new SiteTerminalInfoComparer());

            return configList;
        }

        /// <summary>
        /// guridˆ—@¼ptwˆ—–º¯¸¶кÀ°
        /// wÃ²±Ù¨¸Ú½ÄÞwˆ——pˆ——pˆ—
        /// ¼ªÖÄ‚¼w
        /// g‰º @¼³ÃÞ°×‚Å‚â‚è‘Ö‚¦g‚¦‚ü®İ H l ÷ºØ°×
        /// </summary>
        private void CellRangeDelete(C1FlexGrid grid) {
            // Clears only editable, non-drop-down columns: bool cells become false and others
            // become empty. ID and BCX cells are untouched, and clearing a check greys that half's
            // row.
            CellRange r = grid.Selection;
            for (int i = r.r1; i <= r.r2; i++) {
                for (int j = r.c1; j <= r.c2; j++) {
                    if (grid.Cols[j].AllowEditing)
                        if (grid.Cols[j].ComboList == null || (grid.Cols[j].ComboList != null && grid.Cols[j].ComboList.Length <= 0)) {
                            if (grid.Cols[j].DataType == typeof(Boolean)) {
                                grid[i, j] = false;
                            } else {
                                grid[i, j] = string.Empty;
                            }
                        }
                }
            }
        }

        /// <summary>
        /// guridˆ—@¼ptwˆ—–º¯¸¶кÀ°
        /// wÃ²±Ù¨¸Ú½ÄÞwˆ——pˆ——pˆ—
        /// w¼º°½¼®İw‘ÎÛÚ²¯Ä¼hifŒ{) : 
        ////klgklkgklgÁ°¼iLeft1:Top1) gTvEv…Ömì¹‚‚½ÙÀüTo(Left2:Top2)t@3-2 2-2
        /// ¼ªÖÄ‚¼w
        /// g‰º @¼³ÃÞ°×‚Å‚â‚è‘Ö‚¦g‚¦‚ü®İ H l ÷ºØ°×
        /// </summary>
        private void CellRangeCopy(C1FlexGrid grid) {
            try {
                // Builds the clipboard text from the selection: cells separated by tabs, each row
                // ending with a newline, and hidden rows and columns skipped.
                CellRange r = grid.Selection;
                String data = "";
                for (int i = r.r1; i <= r.r2; i++) {
                    if (grid.Rows[i].Visible) {
                        for (int j = r.c1; j <= r.c2; j++) {
                            if (grid.Cols[j].Visible) {
                                data += Convert.ToString(grid.GetCellRange(i, j).DataDisplay);
                                if (j != r.c2)
                                    data += "\t";
                            }
                        }
                        data += "\n";
                    }
                }

                Clipboard.SetDataObject(data);
            } catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// gwˆ—wÃ²±Ù¨Ú½ÄÞ“Á°ˆ——p‚g‰º
        /// @ÂÚ²¯ÄÃ²±Ù¨
        /// </summary>
        private void CellRangePaste(C1FlexGrid grid) {
            try {
                CellRange r = grid.Selection;
                CellRange cr;

                int r1 = r.r1;
                int c1 = r.c1;
                int r2 = r.r2;
                int c2 = r.c2;

                int paste_col_size = 0;
                int paste_row_size = 0;

                // The paste width is the longest line, so ragged clipboard rows still set the full
                // target rectangle.
                string[][] myAr = GetPasteData();
                paste_row_size = myAr.Length;
                for (int j = 0; j < myAr.Length; j++) {
                    if (myAr[j].Length > paste_col_size) {
                        paste_col_size = myAr[j].Length;
                    }
                }


                // An empty or non-text clipboard pastes nothing and leaves the selection
                // unchanged.
                if (paste_row_size == 0) {
                    return;// ‚Ü‚¸‚¬‚±‚¤g‰º
                }

                // The target is anchored at the selection's top-left and sized to the clipboard
                // data, cut at the grid edge. For example, 3x2 data at (2,3) fills rows 2-4 and
                // columns 3-4.
                r2 = r1 + paste_row_size - 1;
                c2 = c1 + paste_col_size - 1;

                if (r2 >= grid.Rows.Count) {
                    r2 = grid.Rows.Count - 1;
                }
                if (c2 >= grid.Cols.Count) {
                    c2 = grid.Cols.Count - 1;
                }

                int cur_row = r1; int cur_col = c1;
                for (int i = 0; i < myAr.Length && (cur_row + i) < (r2 + 1); i++) {// ‚‘Ö
                    // Skips rows that are hidden or not editable; the ID columns are skipped below
                    // because they are not editable.
                    if (grid.Rows[cur_row + i].AllowEditing && grid.Rows[cur_row + i].Visible) {// ‘Î‚bØ‚½Œs‚¡‚‚¦‚àkwieµ¯ØÔÊ²İ¯ÃÂC±‚ÆÄl®l÷ºØ°×
                        for (int j = 0; j < myAr[i].Length && ((cur_col + j) < (c2 + 1)); j++) {
                            cr = grid.GetCellRange(cur_row + i, cur_col + j);

                            if (grid.Cols[cur_col + j].AllowEditing) {
                                // Cells of an unticked MCX, styled Invalid, are left as they are,
                                // just as BeforeEdit blocks typing into them.
                                if (cr.Style == null || !cr.Style.Name.Equals(GRID_STYLE_INVALID)) {
                                    // A drop-down cell accepts only an exact match with one of its
                                    // items; any other text is ignored.
                                    if (grid.Cols[cur_col + j].ComboList != null && grid.Cols[cur_col + j].ComboList.Length > 0) {
                                        string[] comboList = grid.Cols[cur_col + j].ComboList.Split('|');
                                        foreach (var combo in comboList) {
                                            if (combo.Equals(myAr[i][j])) {
                                                grid.SetData(cur_row + i, cur_col + j, myAr[i][j]);
                                                break;
                                            }
                                        }
                                    } else if (grid.Cols[cur_col + j].DataType == typeof(Boolean)) {
                                        // Check cells accept TRUE or FALSE in any letter case; any
                                        // other text leaves the cell unchanged.
                                        if (string.Compare(myAr[i][j], "TRUE", true) == 0) {
                                            grid.SetData(cur_row + i, cur_col + j, true);
                                        } else if (string.Compare(myAr[i][j], "FALSE", true) == 0) {
                                            grid.SetData(cur_row + i, cur_col + j, false);
                                        }
                                    } else if (grid.Cols[cur_col + j].DataType == typeof(int)) {
                                        int iResult;
                                        // Count and ID columns accept only text that parses as an
                                        // int; a value out of range is left to the CellChanged
                                        // clamping.
                                        if (int.TryParse(myAr[i][j], out iResult)) {
                                            grid.SetData(cur_row + i, cur_col + j, iResult);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Selects the pasted rectangle, clipped as above, so that a following copy or
                // delete acts on the same cells.
                grid.Select(r1, c1, r2, c2, true);

            } catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// CellRangePasteˆ—“Á°ˆ——pguridÀÀ½°ÎÚßÚÄÞ—p‚Ìgˆ—
        /// </summary>
        /// <returns></returns>
        private string[][] GetPasteData() {
            string[][] pData;

            IDataObject clipData = Clipboard.GetDataObject();
            // Only Unicode text is read; a clipboard without text yields an empty array, which
            // CellRangePaste treats as nothing to paste.
            string datar = (string)clipData.GetData(System.Windows.Forms.DataFormats.UnicodeText);
            if (datar == null) {
                return new string[0][];
            }
            // Drops trailing line breaks and all carriage returns. For example, "1\t2\r\n3\t4\r\n"
            // becomes "1\t2\n3\t4", which splits into {{"1","2"},{"3","4"}}.
            datar = Regex.Replace(datar, @"[\r\n]+$", "");
            datar = datar.Replace("\r", "");

            var result = datar.Split('\n');
            // After the trim the last part is empty only when the whole text was empty, for
            // example "\r\n". That yields zero rows instead of one blank row.
            if (string.IsNullOrEmpty(result[result.Length - 1])) {
                Array.Resize(ref result, result.Length - 1);
            }
            pData = new string[result.Length][];
            for (int i = 0; i < pData.Length; i++) {
                pData[i] = result[i].Split('\t');
            }
            return pData;
        }
        #endregion
    }
}
