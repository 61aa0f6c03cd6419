/*
 * Searches the network for stations over IPv4 or IPv6, as chosen in the combo box, and hands the
 * results back to the caller. The LAN adapter check runs before any search starts. The caller
 * reads SearchResult when the dialog returns OK. A failed search closes the dialog without setting
 * OK or SearchResult.
 */
using System;
using System.Windows.Forms;
using CommLib;

using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// 端末検索画面クラス
    /// </summary>
    public partial class L02_StaitonSearch : W00_HelpWindowBase
    {
        /// <summary>
        /// 検索結果
        /// </summary>
        public LanComm.SearchResult[] SearchResult
        {
            // Set only by a successful search; otherwise it keeps its previous value, null on a
            // new dialog.
            get;
            set;
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L02_StaitonSearch()
        {
            // コンポーネントを初期化
            this.InitializeComponent();

            // 言語変更を実行
            this.SetLanguage();

            // IPアドレス絞り込みAPI
            this.cmbIpVer.SelectedIndex = 0;
        }
        #endregion

        #region 言語を設定する
        /// <summary>
        /// 言語を設定する
        /// </summary>
        public override void SetLanguage()
        {
            this.Text = GTI.LangFile.MENU_COMU_SEARCH_TERMINAL;
            this.lblText.Text = GTI.LangFile.COMU_SEARCH_TERMINAL_IPVER;
            // Items are replaced by index, which relies on the designer having added exactly two
            // entries, IPv4 then IPv6. The constructor then selects IPv4.
            this.cmbIpVer.Items[0] = GTI.LangFile.CMB_IPV4;
            this.cmbIpVer.Items[1] = GTI.LangFile.CMB_IPV6;
            this.btnSearch.Text = GTI.LangFile.COMU_SEARCH_BTN;
            this.btnCancel.Text = GTI.LangFile.ID2CANCEL;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 検索ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // LAN通信できない状態の場合
            if (!LanComm.CheckEnabledOfNic())
            {
                W09_Error.Show(GTI.LangFile.ERR_LAN_DISCONNECTION);
                return;
            }

            // IPアドレス絞り込みAPIを選択
            LanComm.eIpVer ipVer = LanComm.eIpVer.IPv4;
            // Any selection other than the first entry means IPv6.
            if (this.cmbIpVer.SelectedIndex != 0)
            {
                ipVer = LanComm.eIpVer.IPv6;
            }

            // ネットワーク上の端末を探索
            LanComm lanComm = new LanComm();

            if (lanComm.SearchStation(ipVer))
            {
                this.SearchResult = lanComm.SearchResults;
                this.DialogResult = DialogResult.OK;
            }

            // Also reached on failure. Closing a modal form whose DialogResult is still None
            // reports Cancel to the caller.
            this.Close();
        }

        /// <summary>
        /// 中止ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
