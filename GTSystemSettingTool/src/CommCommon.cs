using System;
using System.IO;
using System.Text.RegularExpressions;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
	/// <summary>
	/// Class for communication commonly used .
	/// </summary>
	public class CommCommon
	{
		#region ######### The base of communication class #######

		/// <summary>
		/// Use communications line. ( eCommLine enum )
		/// </summary>
		public eCommLine CommLine
		{
			get { return m_CommLine; }
			set { m_CommLine = value; }
		}
		/// <summary>
		/// LAN is the line used until another is set.
		/// </summary>
		private eCommLine m_CommLine = eCommLine.LAN;

		/// <summary>
		/// Communication type
		/// </summary>
		public eSendType SendType
		{
			get { return m_SendType; }
			set { m_SendType = value; }
		}
		private eSendType m_SendType;

		/// <summary>
		/// Get only numeric. This absorption of numerical values.
		/// </summary>
		/// <param name="value">Abstractional value</param>
		/// <returns>Abstractional value</returns>
		protected int AbstractionInt( string value )
		{
			// Same digit stripping as GTICommonFunc.AbstractionInt, but without logging; parse
			// errors reach the caller directly.
			Regex regx = new Regex( "[^0-9]" );
			return int.Parse( regx.Replace( value, "" ) );
		}

		/// <summary>
		/// Communication destination unit.
		/// </summary>
		protected enum eUnit
		{
			GH_Unit,
			GT_Unit,
			BCX
		}

		/// <summary>
		/// Communication Device s choice
		/// </summary>
		public enum eCommLine
		{
			USB,
			LAN
		}

		/// <summary>
		/// The suggestions process.
		/// </summary>
		public enum eProcess
		{
			FileSendRequest,
			FileSending,
			FileSetting,
			FileGetRequest,
			FileCreate,
			FileDownLoading,
			Authentication,
			Finish,
			DateSetting,
			DateGetting,
			TerminalSearching,
			FirmVerUpdating,
			LogGetting,
			None
		}

		/// <summary>
		/// USB communication communication type
		/// </summary>
		public enum eSendType
		{
			None,
			Upload,
			DownLoad,
			ConfirmConnect,
			Image,
			Logs,
			SetDateTime,
			SyncPcDateTime,
			SyncNtpDateTime,
			GetDateTime,
			TerminalSearch,
			FirmUpData,
			McxIpAddrSearch
		}

		/// <summary>
		/// Size of file DL is MB
		/// </summary>
		public const int DMB_MAXIMUM = 15;

		/// <summary>
		/// GtM usb communication setup for.
		/// </summary>
		public const int MKB_MAXIMUM = 3;

		/// <summary>
		/// Since the progress bar then finished, Just to be sure 100 and 20% increase.
		/// </summary>
		public const int PROGRESS_ADJUST = 20;

		/// <summary>
		/// USB communication succeeded response
		/// </summary>
		public enum eSendResUsb
		{
			OK,
			NG,
			Cancel,
			Timeout,
			AuthError,
			DataErr,
			ModeError,
			UnitError,
			UnitNotFound,
			UnKnown,
			ReSendCountOver
		}

		/// <summary>
		/// LAN TCP / IP target device.
		/// </summary>
		public enum eLanTarget
		{
			Terget,
			Inapplicable,
			None
		}

		/// <summary>
		/// Authentication result.
		/// </summary>
		protected enum eAuthRes
		{
			OK,
			NG,
			Cancel,
			Error
		}

		#endregion



		#region ############### Inner class ################
		/// <summary>
		/// Holds the unit details for a USB transfer and the settings file path derived from them.
		/// </summary>
		public class CommUsbData
		{
			public string McxName { get; private set; }
			public string UnitName { get; private set; }
			public bool IsCahngeMcx { get; private set; }
			public string FilePath { get; private set; }

			public CommUsbData()
			{
				// Empty strings instead of null, so callers can read the fields without null
				// checks.
				McxName = string.Empty;
				UnitName = string.Empty;
				IsCahngeMcx = false;
				FilePath = string.Empty;
			}

			public CommUsbData( string mcxName, string unitName, bool isChangeMcx )
			{
				McxName = mcxName;
				UnitName = unitName;
				IsCahngeMcx = isChangeMcx;
				// LBL_DMB_DB in the unit name is replaced by LBL_DMB, so both labels resolve to
				// the same file name.
				string tmpUnitName = unitName.Replace( GTI.LangFile.LBL_DMB_DB, GTI.LangFile.LBL_DMB );

				// A multi site stores the file in the McxName subfolder; a single site stores it
				// directly in the site folder. With SiteFolder "C:\S", McxName "M1" and unit "U",
				// the path is "C:\S\M1\U" plus the extension.
				if( GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL )
				{
					FilePath = GTI.SiteConfig.SiteFolder + Path.DirectorySeparatorChar + McxName + Path.DirectorySeparatorChar + tmpUnitName + LangFile.EXTENSION;
				}
				else
				{
					FilePath = GTI.SiteConfig.SiteFolder + Path.DirectorySeparatorChar + tmpUnitName + LangFile.EXTENSION;
				}
			}
		}
		#endregion
	}
}
