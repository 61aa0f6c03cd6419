/*
 * Keeps the tool's settings in a text file of key:value lines under the user's local application
 * data folder, copying a template from the application folder when the file is absent. LoadIni
 * reads each line and uses reflection to set the public property whose name equals the key,
 * converting the value by the property's type. CheckLoadedValues then checks the result. If it
 * fails, the template is copied back and most properties are reset to the constants. The Save
 * methods rewrite one key at a time through a .bak copy of the file. LoadIni has to run first,
 * because only it creates the file that Save copies.
 */
using System;
using System.IO;
using System.Reflection;

namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// システム情報ファイルクラス
    /// </summary>
    public class SystemIni
    {
        #region 定数
        /// <summary>
        /// iniファイル名
        /// </summary>
        private const string INI_FILE_NAME = "system.ini";

        /// <summary>
        /// ファイルサイズ(最小値)
        /// </summary>
        private const int MIN_SIZE = 148;

        /// <summary>
        /// 初期値(表示言語)
        /// </summary>
        public const Lang INI_DISP_LANG = Lang.English;

        /// <summary>
        /// 初期値(工事者学校コード)
        /// </summary>
        public const string INI_CONTRACTOR_CODE = "*1111";

        /// <summary>
        /// 初期値(管理者コード)
        /// </summary>
        public const string INI_MANAGER_CODE = "#2222";

        /// <summary>
        /// 初期値(運転状態画面切り替え時間)
        /// </summary>
        public const int INI_TIMER_OPERATION = 15;

        /// <summary>
        /// 初期値(プログラム操作画面切り替え時間)
        /// </summary>
        public const int INI_TIMER_PROGRAM = 60;

        /// <summary>
        /// 初期値(呼出し操作時画面切り替え時間)
        /// </summary>
        public const int INI_TIMER_CALL = 45;

        /// <summary>
        /// 初期値(ログスクロール速度)
        /// </summary>
        public const int INI_SCROLL_SPEED = 5;

        /// <summary>
        /// 初期値(マイP:検針ポート番号)                    2014/02/25 Add
        /// </summary>
        public const int INI_PORT_UNLOCK = 51001;           //!< 検針ポート番号

        /// <summary>
        /// 初期値(ビルコムポート番号)
        /// </summary>
        public const int INI_PORT_BULID_COMM = 51000;

        /// <summary>
        /// 初期値(マイP:音声ポート番号)                    2014/02/25 Add
        /// </summary>
        public const int INI_PORT_AUDIO = 51002;            //!< 音声ポート番号

        /// <summary>
        /// 初期値(マイP:映像ポート番号)                    2014/02/25 Add
        /// </summary>
        public const int INI_PORT_VIDEO = 51003;            //!< 映像ポート番号

        /// <summary>
        /// 初期値(NTPポート番号)                           2014/02/25 Add
        /// </summary>
        public const int INI_PORT_NTP = 123;                //!< NTPポート番号


        /// <summary>
        /// 予約時刻設定(デフォルト)                        2014/02/25 Add
        /// </summary>
        public const string INI_SCHEDULE_TIME = @"00:00";

        /// <summary>
        /// NGポートの数簿                                  2014/02/25 Add
        /// </summary>
        public static readonly int[] NG_PORT = { 22, 52000 };
        #endregion

        #region メンバ
        /// <summary>
        /// ファイルディレクトリパス
        /// </summary>
        public static readonly string INI_FILE_DIR = Environment.GetFolderPath(
                                                        Environment.SpecialFolder.LocalApplicationData)
                                                        + Path.DirectorySeparatorChar + "Valbeto" + Path.DirectorySeparatorChar + "Valbeto GT Setup Tool for Windows";

        /// <summary>
        /// ファイルパス
        /// </summary>
        public static readonly string INI_FILE_PATH = INI_FILE_DIR + Path.DirectorySeparatorChar + INI_FILE_NAME;
        #endregion

        #region プロパティ
        /// <summary>
        /// コンポートファイル情報取得プロパティ
        /// </summary>
        public string COMPORT { get; private set; }

        /// <summary>
        /// 表示言語情報取得プロパティ
        /// </summary>
        public Lang LANGMODE { get; private set; }

        /// <summary>
        /// ビルコム管理者コード情報取得プロパティ
        /// </summary>
        public string IDCODE { get; private set; }

        /// <summary>
        /// 運転状態画面切り替え時間情報取得プロパティ
        /// </summary>
        public int OPETIMER { get; private set; }

        /// <summary>
        /// プログラム操作画面切り替え時間情報取得プロパティ
        /// </summary>
        public int PRGTIMER { get; private set; }

        /// <summary>
        /// 呼出し操作時画面切り替え時間情報取得プロパティ
        /// </summary>
        public int CALLTIMER { get; private set; }

        /// <summary>
        /// 画面ログ表示下げ速度情報取得プロパティ
        /// </summary>
        public int SCROLLSPEED { get; private set; }

        /// <summary>
        /// 工事者学校コード情報取得プロパティ
        /// </summary>
        public string CONTRACTORCODE { get; private set; }

        /// <summary>
        /// Nicユーザ名情報取得プロパティ                   2014/02/25 Add
        /// </summary>
        public string NICNAME { get; private set; }

        /// <summary>
        /// サイト名情報プロパティ                          2014/02/25 Add
        /// </summary>
        public string SITENAME { get; private set; }

        /// <summary>
        /// 設定ツール表示言語情報プロパティ                2014/04/12 Add
        /// </summary>
        public Lang SYSLANG { get; private set; }

        /// <summary>
        /// SFTP login of an MCX, used for the setting files of a LAN upload/download: user,
        /// password, port and the MCX's folder (none of them is in the units' settings)
        /// </summary>
        public string SFTPUSER { get; private set; }
        public string SFTPPASS { get; private set; }
        /// <summary>
        /// Because this property is an int, a non-numeric value in the file loads as -1.
        /// CheckLoadedValues does not look at this property or SFTPDIR.
        /// </summary>
        public int SFTPPORT { get; private set; }
        public string SFTPDIR { get; private set; }

        /// <summary>
        /// Multicast group (IPv4, IPv6) and port that the station search is sent to
        /// </summary>
        public string SEARCHADDR { get; private set; }
        public string SEARCHADDR6 { get; private set; }
        /// <summary>
        /// Loaded like the other int properties, so a non-numeric value becomes -1. The reset after
        /// a failed check leaves this property and the two address strings as loaded.
        /// </summary>
        public int SEARCHPORT { get; private set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// システム情報インスタンス作成
        /// </summary>
        public SystemIni()
        {
            // Timers at 0 and a scroll speed of -1 fall outside the ranges in CheckLoadedValues. If
            // the file lacks any of these keys, the load counts as invalid and defaults are
            // restored.
            this.OPETIMER = 0;
            this.PRGTIMER = 0;
            this.CALLTIMER = 0;
            this.SCROLLSPEED = -1;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// iniファイルが存在しない場合配置
        /// </summary>
        private void CheckIniFile()
        {
            // Only a missing file triggers the copy. An existing file is used as it is, whatever
            // it contains, and CheckLoadedValues judges it afterwards.
            if (!File.Exists(INI_FILE_PATH))
            {
                if (!Directory.Exists(INI_FILE_DIR))
                {
                    Directory.CreateDirectory(INI_FILE_DIR);
                }
                
                // The path is built by plain concatenation with no separator added, so AppPath has
                // to end with one. The overwrite flag only matters if the file appeared in the
                // meantime.
                File.Copy(Program.AppPath + INI_FILE_NAME, INI_FILE_PATH, true);
            }
        }

        /// <summary>
        /// INファイルを読み込み、値をロードします。
        /// </summary>
        public void LoadIni()
        {
            // Any exception here, such as a failed copy or read, is logged and then thrown again,
            // so the caller has to handle a load failure.
            try
            {
                this.CheckIniFile();

                using (StreamReader sr = new StreamReader(INI_FILE_PATH))
                {
                    // Only public properties are listed, so only they can be set from the file. A
                    // line whose key matches no property name is ignored.
                    PropertyInfo[] propertys = typeof(SystemIni).GetProperties();

                    while (!sr.EndOfStream)
                    {
                        // Only the text between the first and second colon is used as the value;
                        // anything after a second colon is dropped. A blank line gives a single
                        // empty element, which matches no property.
                        string[] line = sr.ReadLine().Split(':');

                        object iniValue;
                        foreach (PropertyInfo pi in propertys)
                        {
                            // The key has to equal the property name in full, e.g. "OPETIMER". A
                            // matching line that has no colon has no line[1], and reading it
                            // throws, which goes to the catch below.
                            if (pi.Name.CompareTo(line[0]) == 0)
                            {
                                if(pi.PropertyType == typeof(Lang))
                                {
                                    if(!string.IsNullOrEmpty(line[1]))
                                    {
                                        // The name must match a Lang member exactly, case
                                        // included. An unknown name gives Lang.ERR and an empty
                                        // one Lang.NONE; CheckLoadedValues rejects both for LANGMODE.
                                        if(Enum.IsDefined(typeof(Lang), line[1]))
                                        {
                                            iniValue = Enum.Parse(typeof(Lang), line[1]);
                                        }
                                        else
                                        {
                                            iniValue = Lang.ERR;
                                        }
                                    }
                                    else
                                    {
                                        // SYSLANG accepts NONE, but CheckLoadedValues rejects it
                                        // for LANGMODE.
                                        iniValue = Lang.NONE;
                                    }
                                    
                                }
                                else if (pi.PropertyType == typeof(int))
                                {
                                    // A non-numeric value becomes -1, which CheckLoadedValues rejects
                                    // for the timers and the scroll speed, so the defaults are restored.
                                    int parsed;
                                    if (!int.TryParse(line[1], out parsed))
                                    {
                                        parsed = -1;
                                    }
                                    iniValue = parsed;
                                }
                                else if(pi.PropertyType == typeof(string))
                                {
                                    // A key that is present but has no value gives an empty,
                                    // non-null string. So COMPORT, NICNAME and SITENAME pass the
                                    // null checks only when their keys appear in the file.
                                    if(string.IsNullOrEmpty(line[1]))
                                    {
                                        iniValue = string.Empty;
                                    }
                                    else
                                    {
                                        iniValue = line[1];
                                    }
                                }
                                else
                                {
                                    iniValue = line[1];
                                }

                                // If a key appears twice, each line sets the property again, so
                                // the last occurrence wins.
                                pi.SetValue(this, iniValue, null);
                                break;
                            }
                        }
                    }

                    sr.Close();
                }

                // Validation runs only once the whole file is read, so it sees the final values.
                if(!this.CheckLoadedValues())
                {
                    W09_Error.Show(GTI.LangFile.FILEREADERR_MSG);
                                        
                    // The user's file is replaced by the template first, and then the in-memory
                    // values are reset. SFTP and search values keep whatever the invalid file held
                    // until the next load.
                    File.Copy(Program.AppPath + INI_FILE_NAME, INI_FILE_PATH, true);
                    // SYSLANG goes to NONE, which CheckLoadedValues accepts; LANGMODE is set to
                    // English directly.
                    this.SYSLANG = Lang.NONE;
                    this.LANGMODE = Lang.English;
                    this.OPETIMER = INI_TIMER_OPERATION;
                    this.PRGTIMER = INI_TIMER_PROGRAM;
                    this.CALLTIMER = INI_TIMER_CALL;   
                    this.SCROLLSPEED = INI_SCROLL_SPEED;
                    this.IDCODE = INI_MANAGER_CODE;
                    this.CONTRACTORCODE = INI_CONTRACTOR_CODE;
                    this.COMPORT = string.Empty;
                    this.NICNAME = string.Empty;
                    this.SITENAME = string.Empty;
                }
            }
            catch(Exception e)
            {
                Log.Write("ERROR:" + e.Message);
                // Passes the failure on to the caller after it has been logged.
                throw e;
            }
        }

        /// <summary>
        /// 表示言語設定を更新する
        /// </summary>
        /// <param name="lang">表示言語</param>
        public void SaveLang(Lang lang)
        {
            // NONE is never written. It is stored as English, so the next load does not fail the
            // LANGMODE check.
            if(lang == Lang.NONE)
            {
                lang = Lang.English;
            }

            // Writes the member name, which LoadIni maps back through Enum.IsDefined and
            // Enum.Parse.
            string s = Enum.GetName(typeof(Lang), lang);

            this.Save("LANGMODE", s);
        }

        /// <summary>
        /// コンポート設定を更新する
        /// </summary>
        /// <param name="comName">コンポート名</param>
        public bool SaveComPort(string comName)
        {
            // The property is updated before the write, so it holds the new port even when Save
            // fails and returns false.
            this.COMPORT = comName;
            return this.Save("COMPORT", comName);
        }

        /// <summary>
        /// システム言語設定を更新する                      2014/04/12 Add
        /// </summary>
        /// <param name="lang">システム言語設定</param>
        public void SaveToolLang(Lang lang)
        {
            // Unlike SaveLang, NONE is kept here and written as its name, which the SYSLANG check
            // accepts on the next load.
            this.SYSLANG = lang;

            string s = Enum.GetName(typeof(Lang), lang);

            this.Save("SYSLANG", s);
        }

        /// <summary>
        /// サイト名設定を更新する                          2014/02/25 Add
        /// </summary>
        /// <param name="siteName">サイト名</param>
        public bool SaveSiteName(string siteName)
        {
            // 空の場合は保持しているサイト名をそのまま保存する
            if(!string.IsNullOrEmpty(siteName))
            {
                this.SITENAME = siteName;
            }
            // With an empty argument this rewrites the name already held, which may be null if the
            // file never had the key.
            return this.Save("SITENAME", this.SITENAME);
        }

        /// <summary>
        /// nicユーザ名を更新する                           2014/02/25 Add
        /// </summary>
        /// <param name="nicName">nicユーザ名</param>
        public bool SaveNicName(string nicName)
        {
            // As with COMPORT, the in-memory value changes even if the write fails.
            this.NICNAME = nicName;
            return this.Save("NICNAME", nicName);
        }

        /// <summary>
        /// ログ下げ速度、切り替え時間、各種パスワードを更新する
        /// </summary>
        /// <returns>ture:保存成功 false:保存失敗</returns>
        public bool SaveOther()
        {
            // Each Save below rewrites the whole file. Later keys are still written after one
            // fails, and every failure shows its own error dialog. The result is false if any
            // write failed.
            bool ret = true;
            if(!this.Save("CONTRACTORCODE", this.CONTRACTORCODE))
            {
                ret = false;
            }

            if(!this.Save("IDCODE", this.IDCODE))
            {
                ret = false;
            }

            if (!this.Save("OPETIMER", this.OPETIMER.ToString()))
            {
                ret = false;
            }

            if (!this.Save("PRGTIMER", this.PRGTIMER.ToString()))
            {
                ret = false;
            }

            if (!this.Save("CALLTIMER", this.CALLTIMER.ToString()))
            {
                ret = false;
            }

            if (!this.Save("SCROLLSPEED", this.SCROLLSPEED.ToString()))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// INIファイルを更新する
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">保持値</param>
        /// <returns>true:保存成功 false:保存失敗</returns>
        private bool Save(string key, string value)
        {
            try
            {
                string filePath = INI_FILE_PATH;
                // The current file is copied aside and read back from this copy, because the
                // StreamWriter below truncates the original.
                string newFile = filePath + ".bak";

                bool isFind = false;

                File.Copy(filePath, newFile, true);
                // Clears attributes such as read-only on the copy so that the File.Delete after
                // the rewrite can remove it.
                File.SetAttributes(newFile, FileAttributes.Normal);

                using (StreamReader sr = new StreamReader(newFile))
                {
                    // Opening the writer empties the original file. If an exception occurs later,
                    // the .bak copy stays behind and the original holds only the lines written so
                    // far.
                    using (StreamWriter sw = new StreamWriter(filePath))
                    {
                        while (!sr.EndOfStream)
                        {
                            string[] line = sr.ReadLine().Split(':');

                            // 空白の行、区切りのない行は読み飛ばす
                            if ((string.IsNullOrEmpty(line[0])) || (line.Length < 2))
                            {
                                continue;
                            }

                            string k = line[0];
                            string v = line[1];
                            // The match is exact and case-sensitive. Every line with this key gets
                            // the new value, and text after a second colon on any line is lost.
                            if (k.Equals(key))
                            {
                                v = value;
                                isFind = true;
                            }

                            sw.WriteLine("{0}:{1}", k, v);
                        }

                        // ini内にvalueが無い場合は新規に追加する。処理速度の問題点はある。
                        if (!isFind)
                        {
                            // A key missing from the file is appended as a new last line, e.g. the
                            // first SaveNicName on a file that has no NICNAME line.
                            sw.WriteLine("{0}:{1}", key, value);
                        }
                    }
                }

                // The backup is removed only after a complete rewrite.
                File.Delete(newFile);
                return true;
            }
            catch(Exception)
            {
                // Every failure, whether in the copy, read or write, ends here with a dialog and
                // false, and no exception reaches the caller.
                W09_Error.Show(GTI.LangFile.FILEWRITEERR_MSG);
                return false;
            }
        }

        /// <summary>
        /// 値の正当性チェック
        /// </summary>
        /// <returns>true:正常 false:異常あり</returns>
        private bool CheckLoadedValues()
        {
            // Every check runs even after one fails, so all bad keys are logged in one pass.
            bool ret = true;

            // Null here means the key never appeared in the file.
            if (this.COMPORT == null)
            {
                Log.Write("IniFile Read Err [COMPORT]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            if (this.NICNAME == null)
            {
                Log.Write("IniFile Read Err [NICNAME]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            if (this.SITENAME == null)
            {
                Log.Write("IniFile Read Err [SITENAME]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            if (Lang.ERR == this.SYSLANG)
            {
                Log.Write("IniFile Read Err [SYSLANG]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            if (Lang.NONE == this.LANGMODE || Lang.ERR == this.LANGMODE)
            {
                Log.Write("IniFile Read Err [LANGMODE]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            // Accepted range 15 to 99, with the lower bound taken from the default. A 10 or the -1
            // from a non-numeric value fails, and so does the constructor's 0 when the key is
            // missing.
            if ((this.OPETIMER < INI_TIMER_OPERATION) || 99 < OPETIMER)
            {
                Log.Write("IniFile Read Err [OPETIMER]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            // Accepted range 30 to 99, e.g. the default 60 passes and 20 fails.
            if (this.PRGTIMER < 30 || 99 < this.PRGTIMER)
            {
                Log.Write("IniFile Read Err [PRGTIMER]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            // Accepted range 30 to 99, which includes the default 45.
            if (this.CALLTIMER < 30 || 99 < this.CALLTIMER)
            {
                Log.Write("IniFile Read Err [CALLTIMER]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            // Accepted range 0 to 9. The constructor's -1 makes a missing key fail.
            if (this.SCROLLSPEED < 0 || 9 < this.SCROLLSPEED)
            {
                Log.Write("IniFile Read Err [SCROLLSPEED]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            // The code must be exactly five characters long, like the default constants. Null
            // means the key was missing.
            if ((this.IDCODE == null)
                || (this.IDCODE.Length != 5))
            {
                Log.Write("IniFile Read Err [IDCODE]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            if ((this.CONTRACTORCODE == null) 
                || (this.CONTRACTORCODE.Length != 5))
            {
                Log.Write("IniFile Read Err [CONTRACTORCODE]", Log.eLogType.Err, string.Empty);
                ret = false;
            }

            return ret;
        }
        #endregion
    }
}
