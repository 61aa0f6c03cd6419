using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Text;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
	/// <summary>
	/// Static helpers for site data. Several of them change the arrays and objects passed in as
	/// well as returning them.
	/// </summary>
	public class GTICommonFunc
	{

		#region ###### This class function ######

		/// <summary>
		/// Get only numeric. This absorption of numerical values.
		/// </summary>
		/// <param name="value">Abstractional value</param>
		/// <returns>Abstractional value</returns>
		public static int AbstractionInt( string value )
		{
			// Every non-digit is stripped before parsing, so "A-12" gives 12 and a minus sign is
			// lost. A value with no digits fails to parse; the error is logged with the input and
			// then rethrown.
			try
			{
				Regex regx = new Regex( "[^0-9]" );
				return int.Parse( regx.Replace( value, "" ) );
			}
			catch( Exception e )
			{
				Log.Write( "AbstractionInt Err from the Value:" + value );
				throw e;
			}
		}

		/// <summary>
		/// Delete /r/n for value
		/// </summary>
		/// <param name="value">Remove source</param>
		/// <returns>Remove result</returns>
		public static string RemoveNewLineCoeds( string value )
		{
			char[] newLineCoeds = new char[] { '\r', '\n' };

			// Removes every CR and LF anywhere in the string, not only at the end.
			for( int i = 0 ; i < newLineCoeds.Length ; i++ )
			{
				value = value.Replace( newLineCoeds[ i ].ToString(), "" );
			}

			return value;
		}

		/// <summary>
		/// A non-dupilicate number on roomNo
		/// </summary>
		/// <param name="value">Target data</param>
		/// <param name="tmpResid">Change data</param>
		/// <returns>True:Data was changed, False:No change</returns>
		public static bool SetRoomNo( ResidenceInfo[] value, out ResidenceInfo[] tmpResid )
		{
			bool ret = false;
			// Room numbers already in use are collected first, so a generated number never repeats
			// an existing one.
			List<string> roomNoList = new List<string>();

			foreach( ResidenceInfo res in value )
			{
				if( res != null && !string.IsNullOrEmpty( res.RoomNo ) )
				{
					roomNoList.Add( res.RoomNo );
				}
			}

			int roomNo = 1;

			for( int i = 0 ; i < value.Length ; i++ )
			{
				// Only residences with a call button and no room number are numbered. Null entries
				// and entries with CallBtn 0 are left alone.
				if( value[ i ] != null && string.IsNullOrEmpty( value[ i ].RoomNo ) && value[ i ].CallBtn != 0 )
				{
					// Numbers are three digits, zero-padded, from "001" up to "499".
					for( ; roomNo < 500 ; roomNo++ )
					{
						if( !roomNoList.Contains( roomNo.ToString().PadLeft( 3, '0' ) ) )
						{
							value[ i ].RoomNo = roomNo.ToString().PadLeft( 3, '0' );
							break;
						}
					}

					roomNoList.Add( value[ i ].RoomNo );
					// The search resumes after the last number assigned. With "001" and "003"
					// already taken, two blank residences get "002" and then "004".
					roomNo = int.Parse( value[ i ].RoomNo ) + 1;
					ret = true;
				}
			}

			// The out array is the same instance as the input, which has been changed in place.
			tmpResid = value;
			return ret;
		}

		/// <summary>
		/// Data confirmation method.
		/// </summary>
		/// <param name="id">Target ID</param>
		/// <param name="data">Target data</param>
		/// <param name="tmpData">Change data</param>
		/// <returns>True:Data was changed, False:No change</returns>
		public static bool ConfirmData( int id, UnitData data, out UnitData tmpData )
		{
			bool ret = false;

			try
			{
				List<EntranceInfo> entList = new List<EntranceInfo>();
				// Entries that are null or have an empty No are dropped. Every kept entrance is
				// stamped with the given building ID.
				foreach( EntranceInfo ent in data.EntInfo )
				{
					if( ent != null && !string.IsNullOrEmpty( ent.No ) )
					{
						ent.BulidingID = id;
						entList.Add( ent );
					}
				}

				entList.Sort( new EntranceComparer( EntranceComparer.eSortItem.BuildId ) );
				data.EntInfo = entList.ToArray();

				List<GuardStationInfo> guardList = new List<GuardStationInfo>();
				foreach( GuardStationInfo ent in data.GuardInfo )
				{
					if( ent != null && !string.IsNullOrEmpty( ent.No ) )
					{
						ent.BulidingID = id;
						guardList.Add( ent );
					}
				}

				guardList.Sort( new GuardStationComparer( GuardStationComparer.eSortItem.BuildId ) );
				data.GuardInfo = guardList.ToArray();

				data.SelfMcxId = id;
				// The passed-in data object itself is modified. The method returns true on
				// success, and any failure is rethrown as a new exception, so false is never
				// returned.
				tmpData = data;
				ret = true;
			}
			catch( Exception e )
			{
				Log.Write( "Self Id Put Together Err", Log.eLogType.Err, string.Empty );
				throw new Exception( e.ToString() );
			}

			return ret;
		}

		/// <summary>
		/// Is the ID of the camera same with self ID?
		/// </summary>
		/// <param name="value">EntranceInfo data</param>
		/// <param name="selfId">Self ID</param>
		/// <returns>True:Same ID, False:Different ID </returns>
		public static bool IsConfirmDataOfEntrance( EntranceInfo[] value, int selfId )
		{
			for( int i = 0 ; i < value.Length ; i++ )
			{
				// A building ID of 0 counts as unassigned and does not fail the check. An empty
				// array returns true.
				if( value[ i ] != null && value[ i ].BulidingID != 0 && selfId != (int)value[ i ].BulidingID )
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Is the ID of the camera same with self ID?
		/// </summary>
		/// <param name="value">GuardStationInfo data</param>
		/// <param name="selfId">Self ID</param>
		/// <returns>True:Same ID, False:Different ID </returns>
		public static bool IsConfirmDataOfGuardStation( GuardStationInfo[] value, int selfId )
		{
			for( int i = 0 ; i < value.Length ; i++ )
			{
				if( value[ i ] != null && value[ i ].BulidingID != 0 && selfId != (int)value[ i ].BulidingID )
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Convert the preset utility value.
		/// </summary>
		/// <param name="value">Target value</param>
		/// <returns>ConvertPreset result</returns>
		/// <remarks>
		/// Just to be sure, when you entered value no matter what time it is exchanged into a 3 of the specified value.
		/// Otherwise Linux utility will complicate the processing. So only can to accept the value 3 of the specified value.
		/// </remarks>
		public static int ConvertPresettingValue( int value )
		{
			// Swaps the two ranges, so applying the method twice restores the value. For example 3
			// becomes 10 and 10 becomes 3; 7 becomes 18 and 18 becomes 7.
			if( value >= 10 )
			{
				switch( value % 3 )
				{
					case 0:
						value -= 11;
						break;
					case 2:
						value -= 9;
						break;
					case 1:
						value -= 7;
						break;
				}
			}
			else
			{
				switch( value % 3 )
				{
					case 1:
						value += 11;
						break;
					case 2:
						value += 9;
						break;
					case 0:
						value += 7;
						break;
				}
			}

			return value;
		}

		/// <summary>
		/// Create folder name based on Gentle file name
		/// </summary>
		/// <param name="name">Gentle file name</param>
		/// <returns>Create folder name</returns>
		public static string CreateDirectoryName( string name )
		{
			// Slashes become spaces and only the leading spaces are removed, so "/A/B" becomes "A
			// B". Trailing spaces stay.
			string rtnName = name.Replace( '/', ' ' );
			int deleteCnt = 0;
			foreach( char c in rtnName )
			{
				if( !c.Equals( ' ' ) )
				{
					break;
				}

				deleteCnt++;
			}

			rtnName = rtnName.Remove( 0, deleteCnt );

			return rtnName;
		}

		/// <summary>
		/// Change the SiteName registered in the GTN file to different name
		/// </summary>
		/// <param name="siteDir">Site dir path</param>
		/// <param name="siteName">Change siteName</param>
		/// <returns>"true":SiteName change complete, "false":Change Err</returns>
		public static bool EditSitNameOfGtnFiles( string siteDir, string siteName )
		{
			SiteConfig.eSiteSystem siteSys = SiteConfig.eSiteSystem.MULTIPUL;
			List<string> mcxDirs = new List<string>();
			List<string> gtnFiles = new List<string>();
			List<string> fileContents = new List<string>();

			mcxDirs.AddRange( Directory.GetDirectories( siteDir, "*", SearchOption.AllDirectories ) );

			// A site folder with no subfolders is treated as a single site and edited in place. A
			// multi site needs at least 32 subfolders, counted recursively.
			if( mcxDirs.Count < 1 )
			{
				siteSys = SiteConfig.eSiteSystem.SINGLE;
				mcxDirs.Add( siteDir );
			}
			else if( mcxDirs.Count < 32 )
			{
				Log.Write( "Change SiteName Err : Not enough folders. ", Log.eLogType.Err, string.Empty );
				return false;
			}

			foreach( string d in mcxDirs )
			{
				gtnFiles.Clear();
				// The search is recursive, so a folder's count also includes .gtn files in its
				// subfolders.
				gtnFiles.AddRange( Directory.GetFiles( d, "*.gtn", SearchOption.AllDirectories ) );

				if( !CheckNumberOfFiles( siteSys, gtnFiles.Count ) )
				{
					Log.Write( string.Format( "Change SiteName Err : Not enough files on {0}. ", Path.GetFileName( d ) ), Log.eLogType.Err, string.Empty );
					return false;
				}

				foreach( string filePath in gtnFiles )
				{
					fileContents.Clear();
					try
					{
						using( StreamReader sr = new StreamReader( filePath, Encoding.UTF8 ) )
						{
							while( !sr.EndOfStream )
							{
								string data = sr.ReadLine();
								string[] items = data.Split( '\t' );
								if( !items[ 0 ].Equals( string.Empty ) )
								{
									// Only lines whose first tab-separated field is
									// NETWORK_SITENAME are replaced. All other lines, including
									// those with an empty first field, are copied unchanged.
									if( items[ 0 ].Equals( "NETWORK_SITENAME" ) )
									{
										fileContents.Add( string.Format( "{0}{1}{2}", "NETWORK_SITENAME", '\t', siteName ) );
									}
									else
									{
										fileContents.Add( data );
									}
								}
								else
								{
									fileContents.Add( data );
								}
							}
						}
					}
					catch( Exception e )
					{
						Log.Write( "Change SiteName Err", Log.eLogType.Err, e.ToString() );
						return false;
					}

					// Each file is rewritten only after its reader is closed, because the same
					// path is reopened for writing. If a later file fails, the files already
					// rewritten keep the new name.
					WriteFile( filePath, fileContents );
				}
			}

			return true;
		}

		/// <summary>
		/// Save contents into the specified file
		/// </summary>
		/// <param name="filePath">File save path</param>
		/// <param name="data">Writing data</param>
		private static void WriteFile( string filePath, List<string> data )
		{
			using( StreamWriter sw = new StreamWriter( filePath, false, Encoding.UTF8 ) )
			{
				foreach( string d in data )
				{
					sw.WriteLine( d );
				}
			}
		}

		/// <summary>
		/// Does the file exist in the number required for their site?
		/// </summary>
		/// <param name="siteSys">SiteConfig</param>
		/// <param name="fileCount">Number of specified site file</param>
		/// <returns>"true":File count is OK, "false":File count is Err</returns>
		public static bool CheckNumberOfFiles( SiteConfig.eSiteSystem siteSys, int fileCount )
		{
			// The minimum number of .gtn files per folder is 20 for a multi site and 22 for a
			// single site.
			if( siteSys == SiteConfig.eSiteSystem.MULTIPUL )
			{
				if( fileCount < 20 )
				{
					return false;
				}
			}
			else
			{
				if( fileCount < 22 )
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Site directory delete.
		/// </summary>
		/// <param name="dirPath">Site directory path</param>
		public static void DeleteSiteDirectry( string dirPath )
		{
			List<string> dirs = new List<string>();
			List<string> files = new List<string>();

			dirs.AddRange( Directory.GetDirectories( dirPath, "*", SearchOption.AllDirectories ) );
			dirs.Sort( delegate( string a, string b ) { return b.Length.CompareTo( a.Length ); } );
			// The root is added last, so its subfolders are handled before the root itself is
			// deleted.
			dirs.Add( dirPath );

			foreach( string d in dirs )
			{
				files.Clear();
				files.AddRange( Directory.GetFiles( d, "*", SearchOption.AllDirectories ) );

				try
				{
					foreach( string f in files )
					{
						File.Delete( f );
					}

					Directory.Delete( d );
				}
				catch( Exception e )
				{
					Log.Write( e.ToString() );
				}
			}
		}


        /// <summary>
        /// Set DateTimeFormat
        /// </summary>
        /// <returns>Date format for the current language</returns>
        public static string SetDateTimeFormat()
        {
            string tmp = "MMddyyyy";

            switch (GTI.LangFile.NowLang)
            {
                case Lang.English:
                    tmp = "MMddyyyy";
                    break;
                case Lang.French:
                case Lang.German:
                case Lang.Spanish:
                case Lang.Dutch:
                case Lang.Italian:
                case Lang.Norwegian:
                case Lang.Turkish:
                case Lang.Finnish:
                    tmp = "ddMMyyyy";
                    break;
                case Lang.Japanese:
                    tmp = "yyyyMMdd";
                    break;
                // Languages not listed fall back to month-first order, the same as English.
                default:
                    tmp = "MMddyyyy";
                    break;
            }

            return tmp;
        }

		#endregion
	}
}
