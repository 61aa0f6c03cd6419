/*
 * Runs settings transfers with a single GT unit over USB: it writes settings loaded from a file to
 * the unit, reads the unit's settings back into a UnitData, or sends a picture. Each public entry
 * point loads what it needs and then calls Send, which asks for a passcode, shows a progress
 * dialog on the UI thread and runs SendControl on a worker through a delegate's BeginInvoke.
 * SendControl opens the port, sends the INI/NGK handshake once per instance, authenticates, builds
 * a packet queue for the chosen transfer and hands it to SendLoop. SendLoop groups
 * start/end-bracketed runs into bulk sends, and the SendPacket overloads map each reply to an
 * eSendResUsb, filling m_UnitData from read replies. Flags shared across calls (m_IsInitEnd,
 * m_Auth, m_IsCommonPacketSent, m_IsRcvDataErr) decide whether the handshake is repeated, whether
 * END is sent on exit and whether a successful run is reported as a data error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommLib;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
  /// <summary>
  /// USB通信を行うクラスです
  /// </summary>
  class UsbComm : CommCommon, IDisposable
  {
    private AutoResetEvent m_PacketReceiveEvent = new AutoResetEvent(false);
    private CommUsb m_CommUsb;
    /// <summary>
    /// Holds the settings written to the unit by Upload, and receives the values parsed from read
    /// replies during Download; DownLoadData exposes it.
    /// </summary>
    private UnitData m_UnitData;
    /// <summary>
    /// Filled only by Download from the import file; during the read it supplies link values for
    /// residences (SS2 path) and IP addresses for buildings, which the unit's replies do not carry.
    /// </summary>
    private UnitData m_tmpUnitData;
    /// <summary>
    /// Picture bytes kept by SendImage until SendControl builds the JPS/JPD queue on the worker
    /// thread.
    /// </summary>
    private byte[] m_ImageData = null;

    private Boolean m_IsCancel = false;
    /// <summary>
    /// Set once an INI packet is acknowledged; together with m_Auth it decides whether SendControl
    /// sends END on exit and whether Send sends END when the passcode dialog is cancelled.
    /// </summary>
    private Boolean m_IsInitEnd = false;
    /// <summary>
    /// Set when the unit answers AUT with EOK; it is not cleared again in this class, so it stays
    /// true for later transfers on the same instance.
    /// </summary>
    private Boolean m_Auth = false;
    /// <summary>
    /// Set when parsing a reply throws; SendControl then turns an otherwise OK result into DataErr.
    /// </summary>
    private Boolean m_IsRcvDataErr = false;
    /// <summary>
    /// Set after the INI/NGK handshake succeeds; later transfers on the same instance skip the
    /// handshake and use the 10–99% progress range.
    /// </summary>
    private Boolean m_IsCommonPacketSent = false;

    /// <summary>
    /// Created by Send before the worker starts, because SendControl and SendProcessCallback both
    /// wait on its ShownEvent and update it from the worker thread.
    /// </summary>
    private W06_Progress m_ProgressDialog;

    /// <summary>
    /// Wraps SendControl so Send can run it asynchronously with BeginInvoke and collect its result
    /// with EndInvoke.
    /// </summary>
    private SendProcessDelegate m_SendProcess;
    private delegate eSendResUsb SendProcessDelegate(eSendType type);
    /// <summary>
    /// Runs on the worker once SendControl returns; it finishes and closes the progress dialog,
    /// which releases Send's blocking ShowDialog.
    /// </summary>
    private AsyncCallback m_SendProcessCallback;

    /// <summary>
    /// USB通信データ
    /// </summary>
    private CommUsbData CommData { get; set; }

    /// <summary>
    /// 親機からの結線確認処理
    /// </summary>
    private bool IsLink { get; set; }

    /// <summary>
    /// 認証パスコード
    /// </summary>
    private string InputPass { get; set; }

    /// <summary>
    /// 送信形式
    /// </summary>
    private eSendType UsbSendType { get; set; }

    /// <summary>
    /// 　ダウンロード結果
    /// </summary>
    public UnitData DownLoadData { get { return m_UnitData; } }

    /// <summary>
    /// 　コンストラクタ
    /// </summary>
    public UsbComm(CommUsbData usbData)
    {
      // 通信ライブラリ初期化
      m_CommUsb = new CommUsb();
      // Both UnitData objects start empty and are filled from the settings file in Upload or
      // Download.
      m_UnitData = new UnitData();
      m_tmpUnitData = new UnitData();

      m_IsCancel = false;
      m_IsInitEnd = false;
      m_Auth = false;
      m_IsCommonPacketSent = false;
      m_IsRcvDataErr = false;

      // The delegate and the callback are built once here and reused by every Send call, including
      // retries after an authentication error.
      m_SendProcess = new SendProcessDelegate(SendControl);
      m_CommUsb.LoggingMethod = new CommUsb.WriteLogDelegate(Log.Write);
      m_SendProcessCallback = new AsyncCallback(SendProcessCallback);

      CommData = usbData;
    }

    /// <summary>
    /// 　端末情報取得
    /// </summary>
    /// <param name="link">親機からの結線確認処理</param>
    public Boolean Upload(Boolean link)
    {
      //　前回情報ファイル読込
      try
      {
        // A failed read shows an error and is logged, but the transfer still proceeds with
        // whatever m_UnitData holds.
        m_UnitData.LoadUnitDataSaveFile(CommData.FilePath);
      }
      catch (Exception e)
      {
        W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
        Log.Write("Upload File Open Err", Log.eLogType.Err, e.ToString());
      }

      Log.Write("start Upload [" + CommData.UnitName + "(MCX:" + CommData.McxName + ")]------------------------------>");
      // IsLink is passed to every residence write packet and, in a read, picks LS2 over SS2, so it
      // must be set before Send builds the queue.
      IsLink = link;
      // Uploading writes m_UnitData to the unit; the result is true only when the whole sequence
      // succeeds, including after any passcode retries inside Send.
      Boolean _ret = Send(eSendType.Upload, false);
      Log.Write("end Upload <------------------------------");
      return _ret;
    }

    /// <summary>
    /// 　端末情報設定
    /// </summary>
    /// <param name="link">親機からの結線確認処理</param>
    public Boolean Download(Boolean link)
    {
      //　取込ファイル読込
      try
      {
        // The import file goes into m_tmpUnitData, not m_UnitData, because m_UnitData is rebuilt
        // from the unit's replies and m_tmpUnitData only supplies the fields the replies lack.
        m_tmpUnitData.LoadUnitDataSaveFile(CommData.FilePath);
      }
      catch (Exception e)
      {
        W09_Error.Show(GTI.LangFile.ERR_SETTING_FILE_OPEN);
        Log.Write("Import File Open Err", Log.eLogType.Err, e.ToString());
      }

      Log.Write("start Download [" + CommData.UnitName + "(MCX:" + CommData.McxName + ")]------------------------------>");
      IsLink = link;
      // Reads the unit's settings into m_UnitData; callers take the outcome from DownLoadData
      // after a true result.
      Boolean _ret = Send(eSendType.DownLoad, false);
      Log.Write("end   Import <------------------------------");
      return _ret;
    }

    /// <summary>
    /// 　画像データ送信
    /// </summary>
    /// <param name="imageBytes">画像データ</param>
    public Boolean SendImage(byte[] imageBytes)
    {
      Log.Write("start SendImage ------------------------------>");
      // Stored in a field because the worker thread reads it when it builds the image queue.
      m_ImageData = imageBytes;
      Send(eSendType.Image, false);
      Log.Write("end   SendImage <------------------------------");
      return true;
    }

    /// <summary>
    /// 　送信処理メソッド
    /// </summary>
    /// <param name="sendType">送信タイプ</param>
    /// <param name="canCancel">キャンセル可能かどうか</param>
    private Boolean Send(eSendType sendType, Boolean canCancel)
    {
      //戻り値
      Boolean _Ret = false;
      // UsbSendType is read by the NGK reply check in SendPacket, where a picture transfer
      // requires the connected unit to report a DMB model.
      UsbSendType = sendType;

      // 認証画面表示
      using (W05_Auth _DialogInstance = new W05_Auth())
      {
        // Anything other than OK cancels; if an earlier transfer already completed INI, the port
        // is reopened just to send END so the unit leaves its session.
        if (_DialogInstance.ShowDialog() != DialogResult.OK)
        {
          if (m_IsInitEnd)
          {
            m_CommUsb.Open();
            SendPacket(new PackEND());
            m_CommUsb.Close();
          }

          Log.Write("Cancel");
          return false;
        }
        // Kept for CreateAuthPacket, which the worker calls after the handshake.
        InputPass = _DialogInstance.Password;
      }

      // The dialog is built before the worker starts, since SendControl throws if its ShownEvent
      // is not set within ten seconds.
      m_ProgressDialog = new W06_Progress(sendType);
      IAsyncResult _rslt = m_SendProcess.BeginInvoke(sendType, m_SendProcessCallback, null);
      // ShowDialog blocks the UI thread until SendProcessCallback closes the dialog or the user
      // cancels it; m_IsCancel is only recorded here.
      if (m_ProgressDialog.ShowDialog() == DialogResult.Cancel)
      {
        m_IsCancel = true;
      }

      // EndInvoke waits for SendControl to finish if the dialog closed first, so the result switch
      // below always sees the worker's final value.
      eSendResUsb _Res = m_SendProcess.EndInvoke(_rslt);
      switch (_Res)
      {
        case eSendResUsb.OK:
          _Ret = true;
          string _msg = GTI.LangFile.COMMUNI_SUCORMSG;
          if (sendType == eSendType.DownLoad)
          {
            // After a read the success message also shows the version text built from the NGT
            // reply, e.g. "\n\n" followed by a line such as DMB label plus ":Ver" and the version.
            _msg += "\n\n" + m_UnitData.UnitVer;
          }
          using (W10_Dialog Popup = new W10_Dialog(_msg, GTButtons.OK))
          {
            Popup.ShowDialog();
          }
          break;

        default:
          string _Msg = string.Empty;
          switch (_Res)
          {
            case eSendResUsb.AuthError:
              _Msg = GTI.LangFile.AUTH_ERRORMSG;
              break;

            case eSendResUsb.Timeout:
              _Msg = GTI.LangFile.ERR_USB_TIMEOUT;
              break;

            case eSendResUsb.UnitError:
              _Msg = GTI.LangFile.ERR_USB_CONNECTION_TERMINAL;
              break;

            case eSendResUsb.UnitNotFound:
              _Msg = GTI.LangFile.ERR_USB_DISCONNECTION;
              break;

            case eSendResUsb.DataErr:
              // A data error is reported as a registration-data problem for settings transfers and
              // as a picture-send problem for image transfers.
              if (sendType != eSendType.Image)
              {
                _Msg = GTI.LangFile.ERR_USB_REGISTRATION_DATA;
              }
              else
              {
                _Msg = GTI.LangFile.ERR_USB_SEND_PICTURE;
              }
              break;

            default:
              _Msg = GTI.LangFile.COMMUNI_MODEERR;
              break;
          }
          W09_Error.Show(_Msg);

          // A wrong passcode restarts the whole Send, so the passcode dialog reappears; the user
          // leaves the loop by cancelling it, which returns false. The handshake is not repeated
          // because m_IsCommonPacketSent is already set.
          if (_Res == eSendResUsb.AuthError)
          {
            _Ret = Send(sendType, canCancel);
          }
          else
          {
            _Ret = false;
          }
          Log.Write("Usb " + sendType.ToString() + " err : " + _Res.ToString() + " ", Log.eLogType.Err, string.Empty);
          break;
      }

      return _Ret;
    }

    /// <summary>
    ///  共通コマンド処理
    /// </summary>
    /// <returns></returns>
    private Queue<Packet> CreateCommonIniPacket()
    {
      // パケット生成Queue
      Queue<Packet> _QueSendPacket = new Queue<Packet>();

      // INI発行
      _QueSendPacket.Enqueue(new PackINI(Packet.eDiscriminateCode.WGH));

      // NGT要求
      _QueSendPacket.Enqueue(new PackNGK());

      // INI is queued before NGK because the NGK reply handler checks the unit model and stores
      // the version, and SendControl only authenticates after both succeed.
      return _QueSendPacket;
    }

    /// <summary>
    /// 　認証コマンド処理
    /// </summary>
    /// <returns></returns>
    private Packet CreateAuthPacket()
    {
      // Uses the passcode captured from the W05_Auth dialog in Send, so it must be called after
      // the dialog returned OK.
      return new PackAUT(InputPass);
    }

    /// <summary>
    /// 　アップロードパケット生成
    /// </summary>
    /// <returns></returns>
    private Queue<Packet> CreateUploadPackets()
    {
      // パケット生成Queue
      Queue<Packet> _QueSendPacket = new Queue<Packet>();
      // SWS送信
      _QueSendPacket.Enqueue(new PackSWS());

      //基本情報設定
      // MCX-IDパケット生成
      _QueSendPacket.Enqueue(new PackSIW(m_UnitData.SelfMcxId));

      // 言語
      Packet.eLangMode _Lang = Packet.eLangMode.ENG;
      // Any language value not listed keeps the default ENG.
      switch (m_UnitData.LangMode)
      {
        case Lang.English:
          _Lang = Packet.eLangMode.ENG;
          break;
        case Lang.French:
          _Lang = Packet.eLangMode.FRA;
          break;
        case Lang.German:
          _Lang = Packet.eLangMode.GER;
          break;
        case Lang.Spanish:
          _Lang = Packet.eLangMode.SPA;
          break;
        case Lang.Dutch:
          _Lang = Packet.eLangMode.DUT;
          break;
        case Lang.Italian:
          _Lang = Packet.eLangMode.ITA;
          break;
        case Lang.Finnish:
          _Lang = Packet.eLangMode.FIN;
          break;
        case Lang.Norwegian:
          _Lang = Packet.eLangMode.NOR;
          break;
        case Lang.Turkish:
          _Lang = Packet.eLangMode.TUR;
          break;

      }
      _QueSendPacket.Enqueue(new PackLAW(_Lang));
      // 管理人コード
      _QueSendPacket.Enqueue(new PackMW2(m_UnitData.ManagerCode));
      // 管理人NFCタグID
      _QueSendPacket.Enqueue(new PackMNW(m_UnitData.ManagerNfcTagId));
      // 契約者コード
      _QueSendPacket.Enqueue(new PackCAW(m_UnitData.ContractorCode));
      // 契約者NFCタグID
      _QueSendPacket.Enqueue(new PackCNW(m_UnitData.ContractorNfcTagId));
      // 操作タイマー
      _QueSendPacket.Enqueue(new PackTMW(Packet.eTimerNum.KEY, m_UnitData.OpeTimer));
      // プログラムタイマー
      _QueSendPacket.Enqueue(new PackTMW(Packet.eTimerNum.PRG, m_UnitData.PrgTimer));
      // 話中タイマー
      _QueSendPacket.Enqueue(new PackTMW(Packet.eTimerNum.CAL, m_UnitData.CallTimer));

      // Model-specific blocks are chosen by whether the selected unit name contains the DMB or
      // DMB/DB labels from the language file; the same test gates scroll, access-code and DMB
      // terminal-parameter packets.
      if (CommData.UnitName.Contains(GTI.LangFile.LBL_DMB) ||
          CommData.UnitName.Contains(GTI.LangFile.LBL_DMB_DB))
      {
        // スクロール速度
        _QueSendPacket.Enqueue(new PackTMW(Packet.eTimerNum.SCL, m_UnitData.ScrollSpeed));
        //　スクロール文字情報
        _QueSendPacket.Enqueue(new PackMGW(m_UnitData.DispMessage));
      }

      //　アクセスコードロック桁数
      if (CommData.UnitName.Contains(GTI.LangFile.LBL_DMB) ||
          CommData.UnitName.Contains(GTI.LangFile.LBL_DMB_DB))
      {
        // Everything enqueued from SWS up to SWE is sent by SendLoop as one bulk packet, so these
        // model-specific writes ride inside that bulk.
        _QueSendPacket.Enqueue(new PackKNW(m_UnitData.AccessCodeFigure));
      }

      //　アクセスコードキー情報
      if (CommData.UnitName.Contains(GTI.LangFile.LBL_DMB) ||
          CommData.UnitName.Contains(GTI.LangFile.LBL_DMB_DB))
      {
        // GetQuickListArray turns each residence's QuickList slot number into a four-slot array of
        // residence IDs.
        _QueSendPacket.Enqueue(new PackQLW(GetQuickListArray()));
      }

      //
      // ▼ 端末毎に異なるコマンドを実行
      //
      // ＭＫＢ
      if (CommData.UnitName.Contains(GTI.LangFile.LBL_MKB))
      {
        // 応答モード
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SMY, m_UnitData.MKB_CallEx));

        // 非常呼出モード
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SMH, m_UnitData.MKB_EmergencyEx));

        // 検索順
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SMK, m_UnitData.MKB_SearchOrder));

        // 検索方法
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SMC, m_UnitData.MKB_SearchMethod));

        // ワンタッチ監視
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SMO, m_UnitData.MKB_OnetouchMonitor));

        // 施設呼出
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SMR, m_UnitData.MKB_RoomCall));
      }

      // ＤＭＢ
      if (CommData.UnitName.Contains(GTI.LangFile.LBL_DMB) ||
          CommData.UnitName.Contains(GTI.LangFile.LBL_DMB_DB))
      {
        // 監視
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDN, m_UnitData.DMB_Monitor));
        // 応答ウィンドウ
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDY, m_UnitData.DMB_CallWindow));
        // 部屋番号表示
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDR, m_UnitData.DMB_DB_RoomNoDisp));
        // 解錠時間
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDD, m_UnitData.DMB_UnlockTime));
        // 音声言語
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDG, m_UnitData.DMB_SoundLang));
        // 待機画面
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDM, m_UnitData.DMB_DB_StandByScreen));
        // カメラ自動切替
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDC, m_UnitData.DMB_ChangeCamera));
        // 画面輝度(DMB)
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDL, m_UnitData.DMB_Brightness));
        // 検索順(DB)
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDK, m_UnitData.DMB_DB_SearchOrder));
        // 訪問者着信ズーム固定値(DB)
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDZ, m_UnitData.DMB_DB_CallZoomPoint));
        // カメラ映像モード
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDB, m_UnitData.DMB_PriorityCamera));
        // 照明ボタン(DB)
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SNB, m_UnitData.DB_LightBtn));
        // ナイトライト
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDE, m_UnitData.DMB_NightLight));
        //  検索方法(DMB)
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDS, m_UnitData.DMB_DB_SearchMethod));
        //  画面デザイン(DMB)
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDP, m_UnitData.DMB_DispDesign));
        //  監視切替表示(DB)
        _QueSendPacket.Enqueue(new PackSTW(Packet.eTerminalParam.SDV, m_UnitData.DMB_DB_Visibility));
      }

      // 基本情報 終了パケット
      _QueSendPacket.Enqueue(new PackSWE());

      //　アクセスコードキー情報開始
      if (CommData.UnitName.Contains(GTI.LangFile.LBL_DMB) ||
          CommData.UnitName.Contains(GTI.LangFile.LBL_DMB_DB))
      {
        // The KWS…KWE block is only built for DMB/DB names; SendLoop bundles KWS with every packet
        // before KWE, and KWE is then sent alone so its EOK/EER/ERR reply is checked.
        _QueSendPacket.Enqueue(new PackKWS());

        // アクセスコードキー情報
        for (int i = 0; i < m_UnitData.AccCode.Length; i++)
        {
          // Empty codes are skipped, but registration numbers stay tied to the array position:
          // e.g. AccCode[0] empty and AccCode[1] "1234" sends one KW2 with number 2.
          if (!string.IsNullOrEmpty(m_UnitData.AccCode[i].AccCode))
          {
            _QueSendPacket.Enqueue(new PackKW2(i + 1,
                                               m_UnitData.AccCode[i].Kind,
                                               m_UnitData.AccCode[i].AccCode,
                                               m_UnitData.AccCode[i].Note));
          }
        }

        // アクセスコードキー情報 終了パケット
        _QueSendPacket.Enqueue(new PackKWE());
      }

      // 居室情報開始
      _QueSendPacket.Enqueue(new PackWS2());

      // 居室情報
      // UnitDataのリストをソートしてからパケットを生成する。
      List<ResidenceInfo> _SortedList = new List<ResidenceInfo>();
      // Copies into a new list so sorting by resident name does not reorder m_UnitData.Residence
      // itself.
      _SortedList.AddRange(m_UnitData.Residence);
      // 居住者名でソート
      _SortedList.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.ResidName));
      foreach (ResidenceInfo _Info in _SortedList)
      {
        // Every residence packet carries the same IsLink flag plus the residence's own link
        // values.
        _QueSendPacket.Enqueue(new PackRW2(_Info.RoomNo,
                               _Info.ResidName,
                               _Info.ID,
                               _Info.CallBtn,
                               IsLink,
                               _Info.Link));
      }

      // 居室情報 終了パケット
      _QueSendPacket.Enqueue(new PackWE2());

      //　棟情報パケット(棟)開始
      _QueSendPacket.Enqueue(new PackBWS());

      // 棟情報Queue
      // 棟情報パケット生成
      foreach (BuildingInfo _BldInfo in m_UnitData.Buildinfo)
      {
        // Building entries are written without filtering, in the order stored in
        // m_UnitData.Buildinfo.
        _QueSendPacket.Enqueue(new PackBIW(_BldInfo.ID,
                                           _BldInfo.No,
                                           _BldInfo.Name));
      }

      // 棟情報パケット(棟)終了
      _QueSendPacket.Enqueue(new PackBWE());

      // 棟情報(出入口)開始
      _QueSendPacket.Enqueue(new PackEWS());

      // 棟情報(出入口)
      // 棟情報パケット生成
      foreach (EntranceInfo _EntInfo in m_UnitData.EntInfo)
      {
        // Entries that are null or have no number are left out of the write.
        if ((_EntInfo != null) && (!string.IsNullOrEmpty(_EntInfo.No)))
        {
          _QueSendPacket.Enqueue(new PackEIW(_EntInfo.BulidingID,
                                             _EntInfo.EntranceID,
                                             _EntInfo.No,
                                             _EntInfo.Name));
        }
      }

      // 棟情報(出入口)終了
      _QueSendPacket.Enqueue(new PackEWE());

      // 棟情報(守衛室)開始
      _QueSendPacket.Enqueue(new PackMWS());

      // 棟情報(守衛室)
      // 棟情報パケット生成
      foreach (GuardStationInfo _GuardInfo in m_UnitData.GuardInfo)
      {
        // Same filter as for entrances: null entries and those without a number are not sent.
        if ((_GuardInfo != null) && (!string.IsNullOrEmpty(_GuardInfo.No)))
        {
          _QueSendPacket.Enqueue(new PackMIW(_GuardInfo.BulidingID,
                                             _GuardInfo.GuardStationID,
                                             _GuardInfo.No,
                                             _GuardInfo.Name));
        }
      }

      // 棟情報(守衛室)終了
      _QueSendPacket.Enqueue(new PackMWE());
      // Each section here is bracketed by a start and an end command, and SendLoop relies on that:
      // it throws from Peek if a start command has no matching end packet left in the queue.
      return _QueSendPacket;
    }

    /// <summary>
    /// 　ダウンロードパケット生成
    /// </summary>
    /// <returns></returns>
    private Queue<Packet> CreateDownloadPackets()
    {
      // パケット生成Queue
      Queue<Packet> _QueSendPacket = new Queue<Packet>();

      // Each request is sent alone by SendLoop because none of these commands is a bulk start;
      // SendPacket matches each request to its reply and copies the values into m_UnitData.
      _QueSendPacket.Enqueue(new PackLAR());										//	使用言語取得
      _QueSendPacket.Enqueue(new PackMR2());										//	管理人コード取得
      _QueSendPacket.Enqueue(new PackMNR());										//	管理人NFCタグID取得
      _QueSendPacket.Enqueue(new PackCAR());										//	契約者コード取得
      _QueSendPacket.Enqueue(new PackCNR());										//	契約者NFCタグID取得
      _QueSendPacket.Enqueue(new PackTMR(Packet.eTimerNum.KEY));	//	操作タイマー取得
      _QueSendPacket.Enqueue(new PackTMR(Packet.eTimerNum.PRG));	//	プログラムタイマー取得
      _QueSendPacket.Enqueue(new PackTMR(Packet.eTimerNum.CAL));	//	話中タイマー取得

      // Scroll speed and message are only requested for DMB/DB unit names, matching the upload
      // side.
      if (CommData.UnitName.Contains(GTI.LangFile.LBL_DMB) ||
          CommData.UnitName.Contains(GTI.LangFile.LBL_DMB_DB))
      {
        _QueSendPacket.Enqueue(new PackTMR(Packet.eTimerNum.SCL));	//	スクロール速度取得
        _QueSendPacket.Enqueue(new PackMGR());										//	スクロール文字取得         
      }

      if (CommData.UnitName.Contains(GTI.LangFile.LBL_DMB) ||
          CommData.UnitName.Contains(GTI.LangFile.LBL_DMB_DB))
      {
        _QueSendPacket.Enqueue(new PackKNR());                                    //  アクセスコードロック桁数取得
        _QueSendPacket.Enqueue(new PackPS2());                                    //  アクセスコード取得
      }

      // SS2 reads residences in setting order and takes link values from the import file; LS2
      // reads them in link order with the unit's own link values.
      if (!IsLink)
      {
        _QueSendPacket.Enqueue(new PackSS2());									//	居室情報取得（設定順）
      }
      else
      {
        _QueSendPacket.Enqueue(new PackLS2());									//	居室情報取得（結線順）
      }

      // アクセスコードキー情報取得
      if (CommData.UnitName.Contains(GTI.LangFile.LBL_DMB) ||
          CommData.UnitName.Contains(GTI.LangFile.LBL_DMB_DB))
      {
        // QLR must come after SS2/LS2, since its reply is matched against residence IDs already
        // stored in m_UnitData.Residence.
        _QueSendPacket.Enqueue(new PackQLR());
      }
      _QueSendPacket.Enqueue(new PackSTR());										//	端末パラメータ取得
      _QueSendPacket.Enqueue(new PackBRS());										//	棟情報取得（棟）
      _QueSendPacket.Enqueue(new PackERS());										//	棟情報取得（出入口）
      _QueSendPacket.Enqueue(new PackMRS());										//	棟情報取得（守衛室）
      // MCX-ID is read last; the reply only replaces SelfMcxId.
      _QueSendPacket.Enqueue(new PackSIR());										//	MCX-ID取得

      return _QueSendPacket;
    }

    /// <summary>
    /// 　画像送信パケット
    /// </summary>
    /// <returns></returns>
    private Queue<Packet> CreateSendImagePackets(byte[] imgBytes)
    {
      // パケット生成Queue
      Queue<Packet> _QueSendPacket = new Queue<Packet>();

      // SendLoop's JPS case takes the next queued packet as the final part of the bulk, so JPD
      // must directly follow JPS.
      _QueSendPacket.Enqueue(new PackJPS());										//	写真画像設定（開始パケット）        
      _QueSendPacket.Enqueue(new PackJPD(imgBytes));			//	写真画像設定（データパケット）

      return _QueSendPacket;
    }

    /// <summary>
    /// 　送信処理メソッド
    /// </summary>
    /// <param name="type">送信タイプ</param>
    private eSendResUsb SendControl(eSendType type)
    {
      // Starts as NG so an exception or an unknown transfer type never reports success.
      eSendResUsb _Res = eSendResUsb.NG;

      Exception _Ex = null;

      try
      {
        // USB接続
        if (!m_CommUsb.Open())
        {
          // Returning here still runs the finally block, which may try END and then closes the
          // port.
          return eSendResUsb.UnitNotFound;
        }

        // Waits up to ten seconds (1000 * 10 ms) for the progress dialog to appear, since progress
        // updates are marshalled onto that dialog; a timeout is thrown and caught below as NG.
        if (!m_ProgressDialog.ShownEvent.WaitOne(1000 * 10))
        {
          throw new System.Exception("Progress dialog shon timeout error");
        }

        // USB共通パケット送信処理
        if (!m_IsCommonPacketSent)
        {
          // The handshake runs only once per instance; after it succeeds, later transfers go
          // straight to authentication.
          _Res = SendLoop(CreateCommonIniPacket());
        }
        else
        {
          _Res = eSendResUsb.OK;
        }

        if (_Res == eSendResUsb.OK)
        {
          // Set before authentication, so a wrong passcode does not cause the handshake to be
          // repeated when Send retries.
          m_IsCommonPacketSent = true;
          // 認証
          _Res = SendPacket(CreateAuthPacket());
        }

        if (_Res == eSendResUsb.OK)
        {
          // パケット生成Queue
          Queue<Packet> _QueSendPacket = new Queue<Packet>();

          // An unknown type leaves an empty queue, and SendLoop then returns its initial NG.
          switch (type)
          {
            case eSendType.Upload:
              _QueSendPacket = CreateUploadPackets();
              break;

            case eSendType.DownLoad:
              _QueSendPacket = CreateDownloadPackets();
              break;

            case eSendType.Image:
              _QueSendPacket = CreateSendImagePackets(m_ImageData);
              break;

            default:
              break;
          }

          // SendLoop also sends END itself when a packet fails with anything other than ModeError
          // or AuthError.
          _Res = SendLoop(_QueSendPacket);
        }
      }
      catch (Exception e)
      {
        _Ex = e;
        _Res = eSendResUsb.NG;
      }
      finally
      {
        try
        {
          // END is skipped only when INI succeeded but authentication has not; before INI, or
          // after a successful AUT, the unit is told to end the session. Any exception from it is
          // swallowed so Close always runs.
          if (!m_IsInitEnd || (m_IsInitEnd && m_Auth))
          {
            SendPacket(new PackEND());
          }
        }
        catch { }

        if (_Ex != null)
        {
          Log.Write("USB Exeption", Log.eLogType.Err, _Ex.ToString());
        }

        // USB切断
        m_CommUsb.Close();
      }

      // A reply that failed to parse does not stop the transfer, but turns an overall OK into
      // DataErr so Send shows a data error instead of success.
      if ((_Res == eSendResUsb.OK) && (m_IsRcvDataErr))
      {
        _Res = eSendResUsb.DataErr;
      }

      return _Res;
    }

    /// <summary>
    /// 　パケット送信ループ処理
    /// </summary>
    private eSendResUsb SendLoop(Queue<Packet> sendPacks)
    {
      eSendResUsb _Res = eSendResUsb.NG;

      // Percent ceiling for a normal queue; the handshake queue uses 10 instead so it fills only
      // the first tenth of the bar.
      int _Rate = 99;

      int nCount = 1;
      // USBでは共通パケットは無条件で送信を行います。
      // エラーが出た場合は、USBを初期化するという制約になります。
      int _TotalCountMax = sendPacks.Count;

      if (m_IsCommonPacketSent == false)
      {
        _Rate = 10;
        ProgressCountup(0);

      }

      while (sendPacks.Count > 0)
      {
        // Integer arithmetic: after the handshake, with 20 queued packets the first step gives 1 *
        // 89 / 20 + 10 = 14 and the twentieth gives 20 * 89 / 20 + 10 = 99; for the two handshake
        // packets it gives 5 and then 10.
        int _percent = nCount * _Rate / _TotalCountMax;

        if (m_IsCommonPacketSent == false)
        {
          _percent = (nCount * _Rate) / _TotalCountMax;
        }
        else
        {
          _percent = nCount * (_Rate - 10) / _TotalCountMax + 10;
        }

        ProgressCountup(_percent);

        // カウントアップ
        nCount++;

        Packet _SendPacket = sendPacks.Dequeue();//パケット取出
        switch (_SendPacket.Cmd)
        {
          ///バルクパケットの場合　定型文・内線表示文書一括送信
          #region バルクパケットの場合　 定型文・内線表示文書一括送信
          case "SWS":
          case "KWS":
          case "WS2":
          case "BWS":
          case "EWS":
          case "MWS":
          case "JPS":
            {
              List<Packet> _Bulk = new List<Packet>();

              //先頭パケット
              _Bulk.Add(_SendPacket);

              switch (_SendPacket.Cmd)
              {
                case "SWS":
                  // Peek throws on an empty queue, so a start command without its end packet ends
                  // the transfer through SendControl's catch as NG.
                  while (sendPacks.Peek().Cmd.Equals(new PackSWE().Cmd) == false)
                  {
                    _Bulk.Add(sendPacks.Dequeue());
                    nCount++;
                  }
                  _Res = SendPacket(_Bulk);
                  break;
                case "KWS":
                  while (sendPacks.Peek().Cmd.Equals(new PackKWE().Cmd) == false)
                  {
                    _Bulk.Add(sendPacks.Dequeue());
                    nCount++;
                  }
                  _Res = SendPacket(_Bulk);
                  break;
                case "WS2":
                  while (sendPacks.Peek().Cmd.Equals(new PackWE2().Cmd) == false)
                  {
                    _Bulk.Add(sendPacks.Dequeue());
                    nCount++;
                  }
                  _Res = SendPacket(_Bulk);
                  break;
                case "BWS":
                  while (sendPacks.Peek().Cmd.Equals(new PackBWE().Cmd) == false)
                  {
                    _Bulk.Add(sendPacks.Dequeue());
                    nCount++;
                  }
                  _Res = SendPacket(_Bulk);
                  break;
                case "EWS":
                  while (sendPacks.Peek().Cmd.Equals(new PackEWE().Cmd) == false)
                  {
                    _Bulk.Add(sendPacks.Dequeue());
                    nCount++;
                  }
                  _Res = SendPacket(_Bulk);
                  break;
                case "MWS":
                  while (sendPacks.Peek().Cmd.Equals(new PackMWE().Cmd) == false)
                  {
                    _Bulk.Add(sendPacks.Dequeue());
                    nCount++;
                  }
                  _Res = SendPacket(_Bulk);
                  break;
                case "JPS":
                  //最後のパケット
                  _Bulk.Add(sendPacks.Dequeue());
                  _Res = SendPacket(_Bulk);
                  break;
              }
            }
            break;
          #endregion

          default:
            // Single packets go through the overload that interprets replies per command and fills
            // m_UnitData.
            _Res = SendPacket(_SendPacket);
            break;
        }

        // エラー時はループを抜ける
        if (_Res != eSendResUsb.OK)
        {
          // Clearing the queue is what ends the loop after a failure; the failing result is
          // returned.
          sendPacks.Clear();

          // For mode and authentication errors END is not sent here; other failures end the unit's
          // session immediately.
          if ((_Res != eSendResUsb.ModeError) && (_Res != eSendResUsb.AuthError))
          {
            SendPacket(new PackEND());
          }
        }
      }

      if (m_IsCommonPacketSent && _Res == eSendResUsb.OK)
      {
        // The handshake run stops at 10%; only a successful main transfer takes the bar to 100%.
        ProgressCountup(100);
      }

      return _Res;
    }

    /// <summary>
    /// 　パケット送信処理
    /// </summary>
    /// <param name="packs">送信パケット</param>
    /// <returns>送信結果</returns>
    private eSendResUsb SendPacket(List<Packet> packs)
    {
      //受信パケット
      Packet _RcvPacket = null;

      //送信終了
      Packet.eRes _Res = m_CommUsb.SendPacket(packs);

      // Transport results map one to one to USB results; an unlisted result becomes UnKnown.
      switch (_Res)
      {
        case Packet.eRes.Disconnect:
          return eSendResUsb.UnitNotFound;
        case Packet.eRes.Timeout:
          return eSendResUsb.Timeout;
        case Packet.eRes.DataErr:
          return eSendResUsb.DataErr;
        case Packet.eRes.OK:
          // A bulk with no reply waiting counts as OK; a waiting reply other than EOK fails the
          // bulk, as DataErr for EER or ERR and NG for anything else.
          if (m_CommUsb.IsReceiveDataExist())
          {
            _RcvPacket = m_CommUsb.GetReceiveData();
            //エラーパケットを受信
            if (_RcvPacket.Cmd.Equals(new PackEOK().Cmd) == false)
            {
              if (_RcvPacket.Cmd.Equals(new PackEER().Cmd) == true)//登録エラー
              {
                return eSendResUsb.DataErr;
              }
              else if (_RcvPacket.Cmd.Equals(new PackERR().Cmd) == true)//登録エラー
              {
                return eSendResUsb.DataErr;
              }
              else
              {
                return eSendResUsb.NG;
              }
            }
          }
          break;
        default:
          return eSendResUsb.UnKnown;
      }

      return eSendResUsb.OK;

    }

    /// <summary>
    /// 　パケット送信処理
    /// </summary>
    /// <param name="sendPack">送信パケット</param>
    /// <returns>送信結果</returns>
    private eSendResUsb SendPacket(Packet sendPack)
    {

      //再送回数
      int _RepeatCount = 0;

      //受信パケット
      Packet _RcvPacket = null;

      //送信終了
      Packet.eRes _Res = Packet.eRes.Unknown;

      try
      {
        // If sending throws, pending replies are drained and _Res stays Unknown, which matches no
        // case below and ends as UnKnown, except for END.
        _Res = m_CommUsb.SendPacket(sendPack);
      }
      catch
      {
        while (m_CommUsb.IsReceiveDataExist())
        {
          m_CommUsb.GetReceiveData();
        }
      }

      // ENDコマンドはそのまま抜ける
      if (sendPack.Cmd.Equals(new PackEND().Cmd))
      {
        // END reports OK whatever the transport returned, so ending a session never turns into an
        // error.
        return eSendResUsb.OK;
      }

      switch (_Res)
      {
        case Packet.eRes.Disconnect:
          return eSendResUsb.UnitNotFound;
        case Packet.eRes.Timeout:
          return eSendResUsb.Timeout;
        case Packet.eRes.DataErr:
          return eSendResUsb.DataErr;
        case Packet.eRes.OK:
          try
          {
            // INI needs no reply here; success only marks the session as started.
            if (sendPack.Cmd.Equals("INI"))
            {
              m_IsInitEnd = true;
              return eSendResUsb.OK;
            }
            else if (sendPack.Cmd.Equals(new PackNGK().Cmd))
            {
              // The unit's NGT reply reports its model; the checks below reject a mismatch with
              // the selected unit name as UnitError.
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackNGT().Cmd))
              {
                PackNGT _NGT = (PackNGT)_RcvPacket;
                if (UsbSendType == eSendType.Image)
                {
                  // A picture can only go to a unit reporting DMB, regardless of the selected
                  // name.
                  if (!_NGT.UnitName.Contains("DMB"))
                  {
                    return eSendResUsb.UnitError;
                  }
                }
                else if (_NGT.UnitName.Contains("DB") ||
                         _NGT.UnitName.Contains("DMB"))
                {
                  // For settings transfers a DB or DMB unit must be selected as a DB or DMB name,
                  // and an MKB unit as an MKB name; other model names pass.
                  if (!CommData.UnitName.Contains("DB") &&
                      !CommData.UnitName.Contains("DMB"))
                  {
                    return eSendResUsb.UnitError;
                  }
                }
                else if (_NGT.UnitName.Contains("MKB") &&
                         !CommData.UnitName.Contains("MKB"))
                {
                  return eSendResUsb.UnitError;
                }

                // NGTバージョン情報設定
                m_UnitData.UnitVer = GetUnitVersionString(_NGT);

                return eSendResUsb.OK;
              }
            }
            else if (sendPack.Cmd.Equals("AUT"))
            {
              // Only EOK authenticates; any other reply becomes AuthError, which makes Send ask
              // for the passcode again.
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackEOK().Cmd))
              {
                m_Auth = true;
                return eSendResUsb.OK;
              }
              else
              {
                return eSendResUsb.AuthError;
              }
            }
            else if ((sendPack.Cmd.Equals(new PackSWE().Cmd)) ||
                (sendPack.Cmd.Equals(new PackKWE().Cmd)) ||
                (sendPack.Cmd.Equals(new PackWE2().Cmd)) ||
                (sendPack.Cmd.Equals(new PackBWE().Cmd)) ||
                (sendPack.Cmd.Equals(new PackEWE().Cmd)) ||
                (sendPack.Cmd.Equals(new PackMWE().Cmd)))
            {
              // These end commands close a bulk started by SendLoop; EOK passes, EER or ERR gives
              // NG, and any other reply falls through to the final mode-error check.
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackEOK().Cmd))
              {
                return eSendResUsb.OK;
              }
              else if (_RcvPacket.Cmd.Equals(new PackEER().Cmd))
              {
                return eSendResUsb.NG;
              }
              else if (_RcvPacket.Cmd.Equals(new PackERR().Cmd))
              {
                return eSendResUsb.NG;
              }
            }
            else if (sendPack.Cmd.Equals("JPD"))
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackEOK().Cmd))
              {
                return eSendResUsb.OK;
              }
              else if (_RcvPacket.Cmd.Equals(new PackEER().Cmd))
              {
                return eSendResUsb.NG;
              }
              else if (_RcvPacket.Cmd.Equals(new PackERR().Cmd))
              {
                return eSendResUsb.NG;
              }
            }
            //応答パケットを受信
            else if (sendPack.Cmd.Equals(new PackLAR().Cmd))
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackLAA().Cmd))
              {
                PackLAA _Pack = (PackLAA)_RcvPacket;
                Lang _Lang = Lang.English;

                // A language code outside this list leaves English in m_UnitData.LangMode.
                switch (_Pack.LangMode)
                {
                  case Packet.eLangMode.ENG:
                    _Lang = Lang.English;
                    break;

                  case Packet.eLangMode.FRA:
                    _Lang = Lang.French;
                    break;

                  case Packet.eLangMode.GER:
                    _Lang = Lang.German;
                    break;

                  case Packet.eLangMode.SPA:
                    _Lang = Lang.Spanish;
                    break;

                  case Packet.eLangMode.DUT:
                    _Lang = Lang.Dutch;
                    break;

                  case Packet.eLangMode.ITA:
                    _Lang = Lang.Italian;
                    break;

                  case Packet.eLangMode.FIN:
                    _Lang = Lang.Finnish;
                    break;

                  case Packet.eLangMode.NOR:
                    _Lang = Lang.Norwegian;
                    break;

                  case Packet.eLangMode.TUR:
                    _Lang = Lang.Turkish;
                    break;
                }

                m_UnitData.LangMode = _Lang;
              }
            }
            else if (sendPack.Cmd.Equals(new PackMR2().Cmd))
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackMA2().Cmd))
              {
                PackMA2 _Pack = (PackMA2)_RcvPacket;
                m_UnitData.ManagerCode = _Pack.ManagerCode;
              }
            }
            else if (sendPack.Cmd.Equals(new PackMNR().Cmd))
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackMNA().Cmd))
              {
                PackMNA _Pack = (PackMNA)_RcvPacket;
                m_UnitData.ManagerNfcTagId = _Pack.ManagerNfcId;
              }
            }
            else if (sendPack.Cmd.Equals(new PackCAR().Cmd))
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackCAA().Cmd))
              {
                PackCAA _Pack = (PackCAA)_RcvPacket;
                m_UnitData.ContractorCode = _Pack.ContacterCode;
              }
            }
            else if (sendPack.Cmd.Equals(new PackCNR().Cmd))
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackCNA().Cmd))
              {
                PackCNA _Pack = (PackCNA)_RcvPacket;
                m_UnitData.ContractorNfcTagId = _Pack.ContacterNfcId;
              }
            }
            else if (sendPack.Cmd.Equals("TMR"))
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackTMA().Cmd))
              {
                PackTMA _Pack = (PackTMA)_RcvPacket;
                // One TMR request gets one TMA reply; the reply's own timer number decides which
                // field is set, so KEY, PRG, CAL and SCL share this handler.
                switch (_Pack.TimerNum)
                {
                  case Packet.eTimerNum.KEY:
                    m_UnitData.OpeTimer = _Pack.Value;
                    break;
                  case Packet.eTimerNum.PRG:
                    m_UnitData.PrgTimer = _Pack.Value;
                    break;
                  case Packet.eTimerNum.CAL:
                    m_UnitData.CallTimer = _Pack.Value;
                    break;
                  case Packet.eTimerNum.SCL:
                    m_UnitData.ScrollSpeed = _Pack.Value;
                    break;
                }
              }
            }
            else if (sendPack.Cmd.Equals(new PackMGR().Cmd))
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackMGA().Cmd))
              {
                PackMGA _Pack = (PackMGA)_RcvPacket;
                m_UnitData.DispMessage = _Pack.Message;
              }
            }
            else if (sendPack.Cmd.Equals(new PackKNR().Cmd))
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackKNA().Cmd))
              {
                PackKNA _Pack = (PackKNA)_RcvPacket;
                m_UnitData.AccessCodeFigure = _Pack.Figure;
              }
            }
            else if (sendPack.Cmd.Equals(new PackPS2().Cmd))//アクセスコード取得
            {
              AccessCode _CodeTmp = null;
              int _RegNo = 0;
              _RepeatCount = 0;
              // Replies are read until none are waiting, a non-KA2 packet arrives, or 501 KA2
              // packets have been taken (the count is checked before each read and grows after
              // it).
              while (true)
              {
                //リトライ回数500回で終了
                if (_RepeatCount > 500)
                {
                  break;
                }
                if (!m_CommUsb.IsReceiveDataExist())
                {
                  break;
                }
                _RcvPacket = m_CommUsb.GetReceiveData();
                if (_RcvPacket.Cmd.Equals(new PackKA2().Cmd))
                {
                  PackKA2 _Pack = (PackKA2)_RcvPacket;
                  _RegNo = _Pack.RegCode;
                  _CodeTmp = new AccessCode(_Pack.KeyPassword, _Pack.KeyKind, _Pack.Note);
                }
                else
                {
                  break;
                }

                if (_CodeTmp != null)
                {
                  // Registration codes are 1-based: RegCode 3 is stored at AccCode[2], overwriting
                  // that slot in m_UnitData.
                  m_UnitData.AccCode[_RegNo - 1] = _CodeTmp;
                  _RegNo = 0;
                  _CodeTmp = null;
                }
                _RepeatCount++;
              }
            }
            else if (sendPack.Cmd.Equals(new PackSS2().Cmd) ||
                sendPack.Cmd.Equals(new PackLS2().Cmd))//居室情報設定
            {
              ResidenceInfo _InfoTmp = null;
              List<ResidenceInfo> _TmpList = new List<ResidenceInfo>();
              List<ResidenceInfo> _SortedList = new List<ResidenceInfo>();
              string[] _Link = new string[]{String.Empty,
                                            String.Empty,
                                            String.Empty,
                                            String.Empty};

              // Only the setting-order read needs the import file's residences, sorted by ID, to
              // look up link values.
              if (sendPack.Cmd.Equals(new PackSS2().Cmd))
              {
                _SortedList.AddRange(m_tmpUnitData.Residence);
                _SortedList.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.Id));
              }

              _RepeatCount = 0;
              while (true)
              {
                //リトライ回数500回で終了
                if (_RepeatCount > 500)
                {
                  break;
                }

                // The reading stops at the first gap in received data or the first non-RA2 packet;
                // that last packet is left in _RcvPacket and still goes through the final
                // mode-error check.
                if (!m_CommUsb.IsReceiveDataExist())
                {
                  break;
                }

                _RcvPacket = m_CommUsb.GetReceiveData();

                if (_RcvPacket.Cmd.Equals(new PackRA2().Cmd))
                {
                  PackRA2 _Pack = (PackRA2)_RcvPacket;
                  if (!sendPack.Cmd.Equals(new PackSS2().Cmd))
                  {
                    _Link = _Pack.Link;
                  }
                  else
                  {
                    try
                    {
                      // Find returns null when the import file has no residence with this ID, so
                      // reading Link throws and the catch supplies four empty link strings
                      // instead.
                      _Link = _SortedList.Find(x=>x.ID == _Pack.ID).Link;
                    }
                    catch (Exception )
                    {
                      _Link = new string[]{String.Empty,
                                           String.Empty,
                                           String.Empty,
                                           String.Empty};
                    }
                  }
                  // QuickList starts at 0 here; the later QLR reply sets the slots.
                  _InfoTmp = new ResidenceInfo(_Pack.ID,
                                               _Pack.RoomNo,
                                               _Pack.Name,
                                               _Pack.CallBtn,
                                               0,
                                               _Link);
                }
                else
                {
                  break;
                }

                if (_InfoTmp != null)
                {
                  _TmpList.Add(_InfoTmp);
                  _InfoTmp = null;
                }

                _RepeatCount++;
              }
              // The residence array is replaced as a whole, in the order the unit replied.
              m_UnitData.Residence = _TmpList.ToArray();

            }
            else if (sendPack.Cmd.Equals(new PackQLR().Cmd) == true)//アクセスコードキー情報受信
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackQLA().Cmd) == true)
              {
                PackQLA _Pack = (PackQLA)_RcvPacket;
                for (int i = 0; i < _Pack.QuickList.Length; i++)
                {
                  // Slot position becomes the QuickList number: a list {0, 12, 0, 0} gives the
                  // residence with ID 12 QuickList 2; zero entries and IDs with no matching
                  // residence are skipped.
                  if (_Pack.QuickList[i] != 0)
                  {
                    for (int j = 0; j < m_UnitData.Residence.Length; j++)
                    {
                      if (m_UnitData.Residence[j].ID == _Pack.QuickList[i])
                      {
                        m_UnitData.Residence[j].QuickList = i + 1;
                        break;
                      }
                    }
                  }
                }
              }
            }
            else if (sendPack.Cmd.Equals(new PackSTR().Cmd))//端末パラメータ受信
            {
              // All pending STA replies are consumed, one parameter each, until the buffer is
              // empty or another command appears.
              while (m_CommUsb.IsReceiveDataExist())
              {
                _RcvPacket = m_CommUsb.GetReceiveData();
                if (_RcvPacket.Cmd.Equals(new PackSTA().Cmd) == true)
                {
                  PackSTA _Pack = (PackSTA)_RcvPacket;
                  switch (_Pack.TerminalParam)
                  {
                    case Packet.eTerminalParam.SMY:
                      m_UnitData.MKB_CallEx = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SMH:
                      m_UnitData.MKB_EmergencyEx = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SMK:
                      m_UnitData.MKB_SearchOrder = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SMC:
                      m_UnitData.MKB_SearchMethod = _Pack.Value;
                      // SMC and SDS both write the MKB and DMB/DB search-method fields, so
                      // whichever arrives last sets both.
                      m_UnitData.DMB_DB_SearchMethod = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SMO:
                      m_UnitData.MKB_OnetouchMonitor = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SMR:
                      m_UnitData.MKB_RoomCall = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDN:
                      m_UnitData.DMB_Monitor = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDY:
                      m_UnitData.DMB_CallWindow = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDR:
                      m_UnitData.DMB_DB_RoomNoDisp = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDD:
                      m_UnitData.DMB_UnlockTime = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDG:
                      m_UnitData.DMB_SoundLang = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDM:
                      m_UnitData.DMB_DB_StandByScreen = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDC:
                      m_UnitData.DMB_ChangeCamera = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDL:
                      m_UnitData.DMB_Brightness = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDK:
                      m_UnitData.DMB_DB_SearchOrder = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDZ:
                      m_UnitData.DMB_DB_CallZoomPoint = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDB:
                      m_UnitData.DMB_PriorityCamera = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SNB:
                      m_UnitData.DB_LightBtn = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDE:
                      m_UnitData.DMB_NightLight = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDS:
                      m_UnitData.MKB_SearchMethod = _Pack.Value;	//ＤＭＢもＭＫＢも同じ項目
                      m_UnitData.DMB_DB_SearchMethod = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDP:
                      m_UnitData.DMB_DispDesign = _Pack.Value;
                      break;

                    case Packet.eTerminalParam.SDV:
                      m_UnitData.DMB_DB_Visibility = _Pack.Value;
                      break;
                  }
                }
                else
                {
                  break;
                }
              }
            }
            else if (sendPack.Cmd.Equals(new PackBRS().Cmd))
            {
              BuildingInfo _BldInfo = null;
              // Buildings land in a fixed 32-slot array indexed by BuildId - 1, e.g. BuildId 1
              // goes to slot 0; slots without a reply stay null.
              BuildingInfo[] _BldTmp = new BuildingInfo[32];

              while (true)
              {
                if (!m_CommUsb.IsReceiveDataExist())
                {
                  break;
                }

                _RcvPacket = m_CommUsb.GetReceiveData();

                if (_RcvPacket.Cmd.Equals(new PackBIA().Cmd))
                {
                  PackBIA _Pack = (PackBIA)_RcvPacket;
                  // The IP address is not in the BIA reply and is copied from the import file's
                  // building at the same index.
                  _BldInfo = new BuildingInfo(_Pack.BuildId,
                                              _Pack.No,
                                              _Pack.Name,
                                              m_tmpUnitData.Buildinfo[_Pack.BuildId - 1].IpAdress);

                }
                else
                {
                  break;
                }

                if (_BldInfo != null)
                {
                  _BldTmp[_BldInfo.ID - 1] = _BldInfo;
                  _BldInfo = null;
                }
              }

              m_UnitData.Buildinfo = _BldTmp;

            }
            else if (sendPack.Cmd.Equals(new PackERS().Cmd))
            {
              EntranceInfo _EntInfo = null;
              List<EntranceInfo> _EntTmp = new List<EntranceInfo>();

              _RepeatCount = 0;
              // 最大棟数32＊最大出入り口数16
              while (_RepeatCount <= 512)
              {
                _RepeatCount++;

                if (!m_CommUsb.IsReceiveDataExist())
                {
                  break;
                }

                _RcvPacket = m_CommUsb.GetReceiveData();

                if (_RcvPacket.Cmd.Equals(new PackEIA().Cmd))
                {
                  PackEIA _Pack = (PackEIA)_RcvPacket;
                  _EntInfo = new EntranceInfo(_Pack.BuildId,
                                              _Pack.EntranceId,
                                              _Pack.No,
                                              _Pack.Name);
                }
                else
                {
                  break;
                }

                if (_EntInfo != null)
                {
                  _EntTmp.Add(_EntInfo);
                  _EntInfo = null;
                }
              }

              // 棟情報(出入口)ソート
              _EntTmp.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));

              m_UnitData.EntInfo = _EntTmp.ToArray();

            }
            else if (sendPack.Cmd.Equals(new PackMRS().Cmd))
            {
              GuardStationInfo _GuardInfo = null;
              List<GuardStationInfo> _GuardTmp = new List<GuardStationInfo>();

              _RepeatCount = 0;
              // Same bound style as the entrance read: at most 129 MIA replies.
              while (_RepeatCount <= 128)
              {
                _RepeatCount++;

                if (!m_CommUsb.IsReceiveDataExist())
                {
                  break;
                }

                _RcvPacket = m_CommUsb.GetReceiveData();

                if (_RcvPacket.Cmd.Equals(new PackMIA().Cmd))
                {
                  PackMIA _Pack = (PackMIA)_RcvPacket;
                  // The last three values are not read from the unit and start as 0.
                  _GuardInfo = new GuardStationInfo(_Pack.BuildId,
                                                    _Pack.GuardId,
                                                    _Pack.No,
                                                    _Pack.Name,
                                                    0, 0, 0);
                }
                else
                {
                  break;
                }

                if (_GuardInfo != null)
                {
                  _GuardTmp.Add(_GuardInfo);
                  _GuardInfo = null;
                }
              }

              _GuardTmp.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));

              m_UnitData.GuardInfo = _GuardTmp.ToArray();
            }
            else if (sendPack.Cmd.Equals(new PackSIR().Cmd))//MCX-ID取得
            {
              _RcvPacket = m_CommUsb.GetReceiveData();
              if (_RcvPacket.Cmd.Equals(new PackSIA().Cmd))
              {
                PackSIA _Pack = (PackSIA)_RcvPacket;
                m_UnitData.SelfMcxId = _Pack.Id;
              }
            }
            else if (sendPack.Cmd.Equals(new PackEND().Cmd))
            {
              return eSendResUsb.OK;
            }
            else if (sendPack.Cmd.Equals(new PackJPS().Cmd))
            {
              return eSendResUsb.OK;
            }
            else
            {
              Log.Write("Program miss. command:" + sendPack.Cmd);
            }
          }
          catch (Exception ex)
          {
            // A reply that cannot be parsed is logged and drained; after the handshake and
            // authentication it is only recorded, so the loop continues and SendControl reports
            // DataErr at the end.
            m_IsRcvDataErr = true;
            Log.Write("Is Rcive Data Err & ", Log.eLogType.Err, ex.ToString());

            // 受信データが残っている場合は空にする。
            while (m_CommUsb.IsReceiveDataExist())
            {
              m_CommUsb.GetReceiveData();
            }
            // Before the session is fully set up, a parse failure stops the transfer at once with
            // UnKnown.
            if (!m_IsCommonPacketSent || !m_IsInitEnd || !m_Auth)
            {
              return eSendResUsb.UnKnown;
            }
          }
          // モードエラー以外はＯＫ
          if ((_RcvPacket != null) && _RcvPacket.Cmd.Equals(new PackMER().Cmd))
          {
            return eSendResUsb.ModeError;
          }
          return eSendResUsb.OK;

      }
      return eSendResUsb.UnKnown;
    }

    #region プログレスダイアログ操作
    /// <summary>
    /// Called from the worker thread, so it marshals onto the dialog's thread with Invoke, which
    /// waits until the update ran; nothing happens before the handle exists or after disposal.
    /// </summary>
    private void ProgressCountup(int count)
    {
      if ((m_ProgressDialog != null) &&
          m_ProgressDialog.IsHandleCreated &&
          !m_ProgressDialog.IsDisposed)
      {
        m_ProgressDialog.Invoke((MethodInvoker)delegate
        {
          m_ProgressDialog.CountUp(count);
        });
      }
    }
    private void ProgressCancelButtonVisible(bool visible)
    {
      if ((m_ProgressDialog != null) &&
          m_ProgressDialog.IsHandleCreated &&
          !m_ProgressDialog.IsDisposed)
      {
        m_ProgressDialog.Invoke((MethodInvoker)delegate
        {
          m_ProgressDialog.IsShowCancelButton = visible;
        });
      }
    }
    private void ProgressDialogClose()
    {
      if ((m_ProgressDialog != null) &&
          m_ProgressDialog.IsHandleCreated &&
          !m_ProgressDialog.IsDisposed)
      {
        m_ProgressDialog.Invoke((MethodInvoker)delegate
        {
          m_ProgressDialog.Close();
        });
      }
    }
    #endregion

    /// <summary>
    /// Runs on the worker after SendControl returns.
    /// </summary>
    private void SendProcessCallback(IAsyncResult ar)
    {
      // A worker that fails before the dialog is shown (no unit) waits for it, else it stays open.
      m_ProgressDialog.ShownEvent.WaitOne(1000 * 10);
      // The bar is shown full for half a second before the dialog is closed, which makes
      // ShowDialog in Send return.
      ProgressCountup(100);
      System.Threading.Thread.Sleep(500);
      ProgressDialogClose();
    }

    /// <summary>
    /// 　クイックリスト情報配列取得
    /// </summary>
    /// <returns></returns>
    private int[] GetQuickListArray()
    {
      // Slot k - 1 holds the ID of the residence whose QuickList is k; QuickList values outside
      // 1–4 are ignored and unused slots stay 0.
      int[] _Arr = new int[4];
      foreach (ResidenceInfo _Info in m_UnitData.Residence)
      {
        if ((_Info != null) && (_Info.QuickList != 0))
        {
          switch (_Info.QuickList)
          {
            case 1:
              // When two residences claim the same slot, the later one in the array wins, unless
              // all four slots were already filled and the loop stopped.
              _Arr[_Info.QuickList - 1] = _Info.ID;
              break;
            case 2:
              _Arr[_Info.QuickList - 1] = _Info.ID;
              break;
            case 3:
              _Arr[_Info.QuickList - 1] = _Info.ID;
              break;
            case 4:
              _Arr[_Info.QuickList - 1] = _Info.ID;
              break;
            default:
              break;
          }
          // Stops early once every slot holds a nonzero ID; e.g. residences with ID 5 (slot 1) and
          // ID 9 (slot 3) alone give {5, 0, 9, 0}.
          if ((_Arr[0] != 0) && (_Arr[1] != 0) && (_Arr[2] != 0) && (_Arr[3] != 0))
              break;
        }
      }
      return _Arr;
    }

    /// <summary>
    /// 　ウェブ画面用ユニットバージョン返却
    /// </summary>
    /// <returns></returns>
    private string GetUnitVersionString(PackNGT p)
    {
      string _str = string.Empty;
      // The model is tested in the order DMB, MKB, DB; a name matching none of them yields an
      // empty string.
      if (p.UnitName.Contains("DMB"))
      {
        _str = string.Format("{0}:Ver{1}", GTI.LangFile.LBL_DMB, p.Version);
      }
      else if (p.UnitName.Contains("MKB"))
      {
        _str = string.Format("{0}:Ver{1}", GTI.LangFile.LBL_MKB, p.Version);
      }
      else if (p.UnitName.Contains("DB"))
      {
        // DB units add optional sub-versions: Version "1.0", NsVersion "2.0" and an empty
        // VbVersion give "GT-DB:Ver1.0 NSB:Ver2.0".
        _str = string.Format("GT-DB:Ver{0}", p.Version);
        if (!string.IsNullOrEmpty(p.NsVersion))
        {
          _str += string.Format(" NSB:Ver{0}", p.NsVersion);
        }
        if (!string.IsNullOrEmpty(p.VbVersion))
        {
          _str += string.Format(" VB:Ver{0}", p.VbVersion);
        }
      }
      return _str;
    }

    /// <summary>
    /// リソース解放
    /// </summary>
    public void Dispose()
    {
      // The dialog is created anew by each Send; only the latest one is disposed here.
      if ( m_ProgressDialog!=null && !m_ProgressDialog.IsDisposed)
      {
        m_ProgressDialog.Dispose();
      }
      CommData = null;
    }

    /// <summary>
    /// 　USB通信している端末が正常範囲内かチェック
    /// </summary>
    /// <param name="invalidReason">接続不可理由 0:未接続 1:台数オーバー</param>
    /// <returns></returns>
    public static bool CheckEnabledOfUsb(out int invalidReason)
    {
      invalidReason = -1;

      // Exactly one connected device is required; invalidReason stays -1 in that case.
      int _Num = CommUsb.GetGTDeviceNum();
      if (_Num == 1)
      {
        return true;
      }

      // 接続台数０台以下
      if (_Num <= 0)
      {
        // Zero or a negative count is reported as reason 0, two or more as reason 1, and the count
        // is logged in both cases.
        invalidReason = 0;
      }
      // 接続台数数２台以上
      else
      {
        invalidReason = 1;
      }
      Log.Write(string.Format("Number of connected GT units:{0}", _Num));
      
      return false;
    }
  }
}
