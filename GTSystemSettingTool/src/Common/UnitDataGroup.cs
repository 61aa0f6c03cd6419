/*
 * Keeps one UnitData per unit, 22 in all, in UnitDataDict keyed by the names in UNIT_NAME, and
 * moves them between files and edit state. LoadUnitDataSaveFile fills each entry from the site
 * folder, or from a per-MCX subfolder on a MULTIPUL site. LoadLanDownloadData overlays entries
 * from downloaded temp files and marks them edited. SaveAllUnitData moves temp-based save paths
 * into the site folder before saving. ResetChangeStatus and IsChangeStateEditting clear and query
 * the shared edit state. The static helpers map the unit name shown on the main form to a
 * dictionary key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;

namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// 言語データファイル単位のデータを、各ユニットのファイル単位で編集できるようにクラス化した定義<br/>
    /// ユニット数分、UnitLangDataインスタンスを作り、管理するクラス<br/>
    /// </summary>
    public class UnitDataGroup
    {
        #region << 定数 宣言 >>
        /// <summary>ユニット数 (MCX + BCX + MKB×4 + DMB×16)</summary>
        private const int MAX_TERMINAL_NUM = 22;
        #endregion

        #region << 静的変数 宣言 >>
        /// <summary>データを管理する格納用ユニット＋言葉名キー</summary>
        public static readonly string[] UNIT_NAME = {
                                                 GTI.LangFile.LBL_MCX
                                             ,GTI.LangFile.LBL_BCXB
                                             , "MKB1", "MKB2", "MKB3", "MKB4"
                                             , "DMB1", "DMB2", "DMB3", "DMB4", "DMB5", "DMB6", "DMB7", "DMB8"
                                             , "DMB9", "DMB10", "DMB11", "DMB12", "DMB13", "DMB14", "DMB15", "DMB16"
                                         };

        #endregion

        #region << プロパティ >>
        /// <summary>保存DirPath</summary>
        public string DirName { get; private set; }
        public string ComName
        {
            get { return this.m_ComName; }
            set { this.m_ComName = value; }
        }
        public bool IsShowUnitDataInitErr { get; set; }

        #endregion

        #region << メンバ変数 宣言 >>
        // ユニット単位のデータを格納するディクショナリ <unitname, UnitLangData>
        /// <summary>UnitName和訳テキストデータを管理</summary>
        public Dictionary<string, UnitData> UnitDataDict = new Dictionary<string, UnitData>();
        /// <summary>ユニット装置名</summary>
        private string m_ComName = string.Empty;
        #endregion
        #region << メソッド >>

        /// <summary>
        /// クラスのインスタンスを作成する<br/>
        /// </summary>
        public UnitDataGroup()
        {
            // ディクショナリへUnitLangDataインスタンス格納
            this.IsShowUnitDataInitErr = false;
            // UNIT_NAME holds exactly MAX_TERMINAL_NUM (22) names, so every index used by the
            // loops in this class has an entry created here.
            for (int i = 0; i < MAX_TERMINAL_NUM; i++)
            {
                UnitDataDict[UNIT_NAME[i]] = new UnitData();
            }

            // 保存DirectoryPath
            this.DirName = GTI.SiteConfig.SiteFolder + System.IO.Path.DirectorySeparatorChar;
            // 通信ポート
            this.ComName = GTI.SystemIni.COMPORT;
        }

        /// <summary>
        /// 保存ファイルを開き、ユニットのリソースデータを読み込む<br/>
        /// 読み込みに失敗したファイルがある場合は例外をスローする<br/>
        /// </summary>
        /// <param name="mcxName">登録しているユニット名</param>
        public void LoadUnitDataSaveFile(string mcxName)
        {
            string dirPath = string.Empty;
            // ファイルオープンエラーフラグ
            bool isOpenErr = false;
            // On a MULTIPUL site with a non-empty mcxName, files are read from a subfolder,
            // DirName + mcxName + separator. Any other case, including an empty mcxName, reads
            // straight from DirName.
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL && !string.IsNullOrEmpty(mcxName))
            {
                // Multipulの場合は機種ファイル直下
                dirPath = this.DirName + mcxName + System.IO.Path.DirectorySeparatorChar;
            }
            else
            {
                dirPath = this.DirName;
            }

            // 各ユニットの言葉ファイルから言語語句テキストを取得
            for (int i = 0; i < MAX_TERMINAL_NUM; i++)
            {
                // The try sits inside the loop, so one unreadable file is logged and the remaining
                // units still load. The single exception comes only after every unit has been
                // tried.
                try
                {
                    // When IsUseMcx() is true, the entry named LBL_MKB + "1" or LBL_DMB + "1" is
                    // skipped: i is advanced, this pass loads the next entry, and the loop's own
                    // i++ moves past it. The skipped unit keeps whatever data it already had.
                    if ((UNIT_NAME[i].Equals(GTI.LangFile.LBL_MKB + "1")
                            || UNIT_NAME[i].Equals(GTI.LangFile.LBL_DMB + "1"))
                        && GTI.SiteConfig.IsUseMcx())
                    {
                        i++;
                    }

                    UnitDataDict[UNIT_NAME[i]].LoadUnitDataSaveFile(dirPath + UNIT_NAME[i] + LangFile.EXTENSION);
                }
                // ファイルが読み込めない場合
                catch (Exception ex)
                {
                    // The logged path uses the current i, so after a skip it names the file that
                    // was actually tried.
                    Log.Write(string.Format("[File Open Err:{0}]", dirPath + UNIT_NAME[i] + LangFile.EXTENSION),
                        Log.eLogType.Other, ex.ToString());
                    isOpenErr = true;
                }
            }

            // ファイルオープンエラーしていない場合
            if (!isOpenErr)
            {
                return;
            }
            else
            {
                // Units that loaded before or after a failure keep their new data. The caller only
                // learns that at least one file failed, and the log holds the paths.
                throw new Exception("It failed to read the above files.");
            }
        }

        /// <summary>
        /// ダウンロードしたファイルを読込む
        /// </summary>
        public void LoadLanDownloadData()
        {
            string strFileName = string.Empty;
            // After this loop, a unit with no downloaded file keeps its previous data in
            // UnitDataDict.
            for (int i = 0; i < MAX_TERMINAL_NUM; i++)
            {
                // Downloaded files sit under TMP_FILE_PATH with the same unit name and extension
                // as the saved files.
                strFileName = LangFile.TMP_FILE_PATH + UNIT_NAME[i] + LangFile.EXTENSION;
                if (System.IO.File.Exists(strFileName))
                {
                    // Marking the unit Editting makes IsChangeStateEditting return true. The
                    // loaded SaveFilePath starts with TMP_FILE_PATH, which SaveAllUnitData later
                    // rewrites. A load failure here is not caught, so the remaining units are not
                    // processed.
                    this.UnitDataDict[UNIT_NAME[i]].LoadUnitDataSaveFile(strFileName);
                    // 編集済み状態とする
                    this.UnitDataDict[UNIT_NAME[i]].ChangeState = UnitData.eChangeState.Editting;
                }
                else
                {
                    // 既存のデータを保持する
                    continue;
                }
            }
        }

        /// <summary>
        /// ダウンロードしたファイルを削除する
        /// </summary>
        public void DeleteDownloadFiles()
        { 
            string strFileName = string.Empty;
            // Units with no downloaded file are skipped, so the method can be called whether or
            // not a download took place.
            for (int i = 0; i < MAX_TERMINAL_NUM; i++)
            {
                // 存在していれば削除する
                strFileName = LangFile.TMP_FILE_PATH + UNIT_NAME[i] + LangFile.EXTENSION;
                if (System.IO.File.Exists(strFileName))
                {
                    System.IO.File.Delete(strFileName);
                }
            }
        }

        /// <summary>
        /// 保存ファイル実行ファイル場所に保存<br/>
        /// </summary>
        /// <exception cref="Exception">言語語句配置データに不正な文字列が含まれている場合、本例外をスローする。</exception>
        public void SaveAllUnitData(string mcxName)
        {
            // ユニット単位での言語語句ファイルの保存先はDIRECTORY名/MCX名配下に
            // ユニット名直下に保存する
            for (int i = 0; i < MAX_TERMINAL_NUM; i++)
            {
                // Uses the same skip rule as LoadUnitDataSaveFile, so the unit that was never
                // loaded is also never saved.
                if ((UNIT_NAME[i].Equals(GTI.LangFile.LBL_MKB + "1")
                    || UNIT_NAME[i].Equals(GTI.LangFile.LBL_DMB + "1"))
                    && GTI.SiteConfig.IsUseMcx())
                {
                    i++;
                }

                // A path without the site folder in it, such as one set by LoadLanDownloadData,
                // has its TMP_FILE_PATH part replaced by the site folder. On a MULTIPUL site
                // mcxName and a separator are added. Example: TMP_FILE_PATH + "MKB2" + EXTENSION
                // becomes SiteFolder + separator + "MKB2" + EXTENSION on a single site.
                if (!this.UnitDataDict[UNIT_NAME[i]].SaveFilePath.Contains(GTI.SiteConfig.SiteFolder))
                {
                    if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
                    {
                        this.UnitDataDict[UNIT_NAME[i]].SaveFilePath = this.UnitDataDict[UNIT_NAME[i]].SaveFilePath.Replace(
                            LangFile.TMP_FILE_PATH, GTI.SiteConfig.SiteFolder + System.IO.Path.DirectorySeparatorChar);
                    }
                    else
                    {
                        this.UnitDataDict[UNIT_NAME[i]].SaveFilePath = this.UnitDataDict[UNIT_NAME[i]].SaveFilePath.Replace(
                            LangFile.TMP_FILE_PATH, GTI.SiteConfig.SiteFolder + System.IO.Path.DirectorySeparatorChar + mcxName + System.IO.Path.DirectorySeparatorChar);
                    }
                }

                // An exception from Save is not caught here, so the units after a failing one are
                // not saved.
                this.UnitDataDict[UNIT_NAME[i]].Save();
            }
        }

        /// <summary>
        /// 編集状態をNON EDITにする
        /// </summary>
        public void ResetChangeStatus()
        {
            // 各ユニットの編集状態をNON EDITにする
            for (int i = 0; i < MAX_TERMINAL_NUM; i++)
            {
                // All 22 entries are reset, including any skipped by the load and save loops.
                this.UnitDataDict[UNIT_NAME[i]].ChangeState = UnitData.eChangeState.NonEdit;
            }
        }

        /// <summary>
        /// 編集状態がEDITかどうか調査<br/>
        /// </summary>
        public bool IsChangeStateEditting()
        {
            // 各ユニットの編集状態がEDITかどうかを判断する
            bool isEditting = false;
            // Stops at the first edited unit. It returns false only when no entry is Editting.
            for (int i = 0; i < MAX_TERMINAL_NUM; i++)
            {
                if (this.UnitDataDict[UNIT_NAME[i]].ChangeState == UnitData.eChangeState.Editting)
                {
                    isEditting = true;
                    break;
                }
            }

            return isEditting;
        }

        /// <summary>
        /// 現在の画面種別からユニット名を取得して返す<br/>
        /// </summary>
        /// <returns>現在の画面タブからユニット名取得</returns>
        public static string GetSelectedUnitKey()
        {
            string unitName = string.Empty;
            // With no main form, the empty name makes GetUnitNameKey return an empty string
            // instead of throwing.
            if (GTI.MainForm != null)
            {
                unitName = GTI.MainForm.GetSelectedUnitName();
            }

            return UnitDataGroup.GetUnitNameKey(unitName);
        }

        /// <summary>
        /// UnitNameの短縮形を返す
        /// </summary>
        public static string GetUnitNameKey(string value)
        {
            string rowImageName = string.Empty;
            if (string.IsNullOrEmpty(value))
            {
                return rowImageName;
            }

            // The edit mark is removed first, so a tab label flagged as edited maps to the same
            // key as an unflagged one.
            value = value.Replace(LangFile.EDIT_MARK, "");
            if (value.Contains(GTI.LangFile.LBL_DMB_DB))
            {
                // Only the LBL_DMB_DB part is replaced with LBL_DMB, so any number after it is
                // kept and used in the search below.
                rowImageName = value.Replace(GTI.LangFile.LBL_DMB_DB, GTI.LangFile.LBL_DMB);
            }
            else if (value.Contains(GTI.LangFile.LBL_MCX))
            {
                // Any text containing LBL_MCX maps to LBL_MCX itself, whatever else the text
                // holds.
                rowImageName = GTI.LangFile.LBL_MCX;
            }
            else
            {
                rowImageName = value;
            }

            // The search is by substring in array order, so the first entry containing the name
            // wins. Example: among the DMB names, "DMB1" reaches the "DMB1" entry before "DMB10"
            // to "DMB16".
            for (int i = 0; i < UNIT_NAME.Length; i++)
            {
                if (UNIT_NAME[i].Contains(rowImageName))
                {
                    return UNIT_NAME[i];
                }
            }
            // Only a non-empty name that no entry contains reaches here; an empty name has already
            // returned the empty string.
            throw new Exception("Get Unit Name.");
        }

        #endregion

    }

}
