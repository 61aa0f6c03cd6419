/*
 * Asks the user to choose an editing authority and a site before the main screen is shown. On
 * load, Initialize fills the site combo from GTI.SiteConfig, and the dialog closes with Cancel if
 * the list is empty. Otherwise the previously saved site and the current authority are
 * preselected. OK applies the edit mode, then either marks a new site or opens the chosen site's
 * data, and closes with OK only when that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
	/// <summary>
	/// 管理者又は施工者 編集モードと編集する現場を選択
	/// この2つの選択後にメイン画面に表示する。2013/06/06
	/// </summary>
	public partial class S01_SiteSelect : W00_HelpWindowBase
	{
		/// <summary> アプリケーションスタート起動有無取得設定 </summary>
		private bool m_flgAppStart { get; set; }
		/// <summary> 現場新規作成有無取得設定 </summary>
		private bool m_flgNewSite;
		/// <summary> 現場新規作成有無取得設定 </summary>
		public bool flgNewSite
		{
			get { return m_flgNewSite; }
			set { m_flgNewSite = value; }
		}

		/// <summary>
		/// コントラスタ
		/// </summary>
		public S01_SiteSelect()
		{
			InitializeComponent();

			//message
			this.SetLanguage();
		}

		/// <summary>
		/// コントラスタ
		/// </summary>
		/// <param name="start"></param>
		public S01_SiteSelect( bool start )
		{
			this.m_flgAppStart = start;
			InitializeComponent();

			//message
			this.SetLanguage();
		}

		public override void SetLanguage()
		{
			// Must run after InitializeComponent, because the combo items replaced below are
			// created there.
			this.Text = GTI.LangFile.SITESELECT_TITLE;
			this.lblText.Text = GTI.LangFile.SITESELECT_OPE;

			this.lblEditMode.Text   = GTI.LangFile.LBL_EDITING_AUTHORITY;
			this.lblSiteSelect.Text = GTI.LangFile.LBL_SITE_SELECT;

			this.btnOK.Text = GTI.LangFile.ID2OK;
			this.btnCancel.Text = GTI.LangFile.ID2CANCEL;

			// Only the text changes. Index 0 stays the manager and index 1 the contractor, which
			// SetEditMode and the load handler rely on.
			this.cmbEditMode.Items[0] = GTI.LangFile.CMB_MANAGER;
			this.cmbEditMode.Items[1] = GTI.LangFile.CMB_CONTRACTOR;
		}

		/// <summary>
		/// 前回チェック候補一覧作成
		/// </summary>
		private void Initialize()
		{
			// A false result means some sites failed to load, and the list may still hold the
			// rest. That warning is only shown after the combo is filled.
			bool ret = GTI.SiteConfig.GetSiteDataList( this.m_siteList );

			int max = m_siteList.Count;

			// With no sites, the combo stays empty, and the load handler then closes the dialog.
			if( max <= 0 )
			{
				Log.Write( "[Select Site No Data]" );
				W09_Error.Show( GTI.LangFile.ERR_SITE_FAILED_GET_ALL );
				return;
			}

			// 現場
			for( int ii = 0 ; ii < max ; ii++ )
			{
				cmbSiteSelect.Items.Add( m_siteList[ii] );
			}
			cmbSiteSelect.SelectedIndex = 0;

			if(false == ret )
			{
				Log.Write("[Select Site : Get Site Failed");
				W09_Error.Show(GTI.LangFile.ERR_SITE_FAILED_GET_SOME);
			}
		}


		/// <summary>
		/// The field initializer runs before either constructor body, so the list exists by the
		/// time Load calls Initialize.
		/// </summary>
		private List<GTSystemSettingTool.Common.SiteConfig.SiteData> m_siteList = new List<GTSystemSettingTool.Common.SiteConfig.SiteData>();

		
		/// <summary>
		/// 「OK」ボタンON
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click( object sender, EventArgs e )
		{
			// 編集モード設定
			GTI.Authorized.SetEditMode(cmbEditMode.SelectedIndex);

			//選択したサイトをセット、OK押下時に選択項目を保存する
			GTSystemSettingTool.Common.SiteConfig.SiteData selectSite = (GTSystemSettingTool.Common.SiteConfig.SiteData)cmbSiteSelect.SelectedItem;
			// A sitePath of "NEW" sets no site path. The caller reads flgNewSite to decide to
			// create a site.
			if (selectSite.sitePath == "NEW")
			{
				this.flgNewSite = true;
			}
			else
			{
				GTI.SiteConfig.SetSitePathAndName( selectSite.sitePath, selectSite.siteName );

				//ini情報を取得、設定(SystemIni.Settingで設定することを確認)
				if( !GTI.SiteConfig.SetSiteDataForXml() )
				{
					// On failure the dialog stays open and DialogResult is not set, so the user
					// can pick another site.
					W09_Error.Show(GTI.LangFile.ERR_SITE_OPEN);
					return ;
				}

				Log.Write(string.Format("<---- Site Open : {0} / Authority : {1} ---->", selectSite.siteName, GTI.Authorized.Authority));
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// 「Cancel」ボタンON
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click( object sender, EventArgs e )
		{
			//ソフト終了
			this.Close();
		}

	    #region 画面イベント

	    private void S01_SiteSelect_Load(object sender, EventArgs e)
	    {
	        this.Initialize();

	        if (m_siteList.Count < 1)
	        {
                this.DialogResult = DialogResult.Cancel;
                this.Close();

	            return;
	        }

	        cmbSiteSelect.SelectedIndex = 0;

            // 前回に保存していた値をデフォルトで表示する
	        for (int i = 0; i < m_siteList.Count; i++)
	        {
	            // The cast and index both depend on the combo items being m_siteList in the same
	            // order.
	            GTSystemSettingTool.Common.SiteConfig.SiteData data =
	                (GTSystemSettingTool.Common.SiteConfig.SiteData) cmbSiteSelect.Items[i];

	            // Compares the saved name with dirName, not siteName. With no match, the first
	            // site stays selected.
	            if (GTI.SystemIni.SITENAME.Equals(data.dirName))
	            {
	                cmbSiteSelect.SelectedIndex = i;
	                break;
	            }
	        }

	        // 編集権限の表示切替
	        if (Common.Authorized.eEditAuthority.CONTRACTOR == GTI.Authorized.Authority)
	        {
	            // Maps CONTRACTOR to index 1 and any other authority to index 0.
	            cmbEditMode.SelectedIndex = 1;
	        }
	        else
	        {
	            cmbEditMode.SelectedIndex = 0;
	        }
	    }

	    /// <summary>
		/// 入力完了チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void S01_SiteSelect_KeyDown(object sender, KeyEventArgs e)
		{
			// Works while a combo has focus, because KeyPreview is set in the designer.
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
		#endregion
		private void S01_SiteSelect_FormClosing( object sender, FormClosingEventArgs e )
		{
		}
	}
}
