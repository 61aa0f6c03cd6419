/*--------------------------------------------------------------------------------*/
/// ファイル名  ：CompareAndMerge/CM_Common.cs
/// <summary>
/// 比較／合体で共通的な機能を提供する
/// </summary>
/*--------------------------------------------------------------------------------*/
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.CompareAndMerge;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.CompareAndMerge
{
    /// <summary>
    /// Shared helpers for comparing and merging two targets held in the static CM.Target1 and
    /// CM.Target2 slots. GetComparatePattern classifies the pair from each target's TargetType and
    /// CompareData.Mode, and GetCompareteMenuType turns that pattern plus the two UnitKey strings
    /// into a menu type. ConfirmSelfIdMarge runs when the two SelfMcxId values differ, with at
    /// least one side a file. It uses GetDataType to decide which side can be rewritten, asks the
    /// user, and calls ConfirmData to overwrite that side's id and its entrance and guard lists.
    /// The rest converts cell values, sets up C1FlexGrid editors and data maps, checks a password
    /// against a target's codes, and places the all-copy button.
    /// </summary>
    public class CM_Common
    {
        #region##################################CM共通クラス##################################
        /// <summary>比較先／元クラス</summary>
        public class Target
        {
            #region==================== プロパティー ====================
            /// <summary>
            /// The loaded data being compared; the constructor starts it as an empty UnitData, so
            /// it is never null right after construction.
            /// </summary>
            public UnitData CompareData { get; set; }
            /// <summary>
            /// Unit or File; GetComparatePattern, GetDataType and ConfirmSelfIdMarge branch on it
            /// together with CompareData.Mode.
            /// </summary>
            public eTargetType TargetType { get; set; }
            /// <summary>
            /// Used with UnitKey by GetFilePath, but only when the site system is MULTIPUL.
            /// </summary>
            public string McxID { get { return m_McxID; } set { m_McxID = value; } }
            /// <summary>
            /// GetCompareteMenuType matches this key by substring against the LangFile labels, and
            /// treats an empty key as "no specific key".
            /// </summary>
            public string UnitKey { get { return m_UnitKey; } set { m_UnitKey = value; } }
            /// <summary>
            /// Starts false; AuthenticationFile does not set it, so callers record the outcome
            /// here.
            /// </summary>
            public bool Authorized { get; set; }
            /// <summary>
            /// Backing fields start as empty strings so UnitKey.Contains calls in
            /// GetCompareteMenuType don't fail on a fresh Target.
            /// </summary>
            private string m_McxID = string.Empty;
            private string m_UnitKey = string.Empty;

            /// <summary>
            /// Gives every field a non-null default: empty data, Unit type, empty id and key, not
            /// authorized.
            /// </summary>
            public Target()
            {
                CompareData = new UnitData();
                TargetType = eTargetType.Unit;
                McxID = string.Empty;
                UnitKey = string.Empty;
                Authorized = false;
            }
            #endregion
        }

        /// <summary>Undo用データクラス</summary>
        public class UndoData
        {
            #region==================== プロパティー ====================
            /// <summary>
            /// Both values are kept exactly as passed and can only be set by the constructor, so an
            /// undo record cannot be changed later.
            /// </summary>
            public object Target1 { get; private set; }
            public object Target2 { get; private set; }

            #endregion

            /// <summary>
            /// クラスの初期化。
            /// </summary>
            /// <param name="tar1">テーゲット１は外部となる。</param>
            /// <param name="tar2">テーゲット２は外部となる。</param>
            public UndoData(object tar1, object tar2)
            {
                Target1 = tar1;
                Target2 = tar2;
            }
        }
        #endregion

        #region ==================== Enum ====================
        /// <summary>比較対象の動作パターン</summary>
        public enum eComparetePattern : int
        {
            /// <summary>
            /// The name before the second kind word is Target1's kind and the one after is
            /// Target2's; "Only" means both sides share the kind. Values run in groups of four by
            /// Target1's kind: 0-3 Unit, 4-7 File, 8-11 OldGt, 12-15 Gh.
            /// </summary>
            UnitOnly = 0,
            UnitFile = 1,
            UnitOldGt = 2,
            UnitGh = 3,
            FileOnly = 4,
            FileUnit = 5,
            FileOldGt = 6,
            FileGh = 7,
            OldGtOnly = 8,
            OldGtUnit = 9,
            OldGtFile = 10,
            OldGtGh = 11,
            GhOnly = 12,
            GhUnit = 13,
            GhFile = 14,
            GhOldGt = 15,
        }

        /// <summary>
        /// Produced only by GetCompareteMenuType; All is its default when no key rule decides.
        /// </summary>
        public enum eCompareteMenuType : int
        {
            All = 0,
            Mcx = 1,
            Mkb = 2,
            Dmb = 3,
            
            Bcxb = 4,

            McxBcxb = 5,

            MkbDmb = 6,
            MkbBcxb = 7,

            McxOldGt = 8,
            MkbOldGt = 9,

            DmbBcxb = 10,
            DmbOldGt = 11,

            BcxbOldGt = 12,
           
            OldGt = 13,

            MkbGh = 14,
            DmbGh = 15,

            BcxbGh = 16,
            Gh = 17
        }

        /// <summary>
        /// Result of GetDataType: Single when the data passes the entrance and guard-station checks
        /// against its own SelfMcxId, Multiple otherwise.
        /// </summary>
        public enum eDataType : int
        {
            Single = 0,
            Multiple = 1
        }

        /// <summary>
        /// ToTarget1 makes Target2 take Target1's SelfMcxId, ToTarget2 the opposite, None changes
        /// nothing, and Cancel makes ConfirmSelfIdMarge return false.
        /// </summary>
        public enum eMergeDirection : int
        {
            None = 0,
            Cancel = 1,
            ToTarget1 = 2,
            ToTarget2 = 3,
        }

        /// <summary>対象種別</summary>
        public enum eTargetType : int
        {
            /// <summary>
            /// File is left implicit, so it takes the value 1.
            /// </summary>
            Unit = 0,
            File
        }
        #endregion
        
        #region ==================== メソッド ====================

        /// <summary>
        /// 対象の情報より、取得パスを返す
        /// </summary>
        /// <param name="mcxid">McxID</param>
        /// <param name="unitkey">Unitkey</param>
        /// <returns>取得パス</returns>
        public static string GetFilePath(string mcxid, string unitkey)
        {
            // The path has two forms: SiteFolder, separator, unitkey plus extension, or with mcxid
            // as an extra folder. With mcxid "A" and unitkey "B" on a MULTIPUL site, it is
            // SiteFolder/A/B plus LangFile.EXTENSION.
            string path = string.Empty;

            // On any site system other than MULTIPUL, mcxid is ignored.
            if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                path = GTI.SiteConfig.SiteFolder + Path.DirectorySeparatorChar + unitkey + LangFile.EXTENSION;
            }
            else
            {
                path = GTI.SiteConfig.SiteFolder + Path.DirectorySeparatorChar + mcxid + Path.DirectorySeparatorChar + unitkey + LangFile.EXTENSION;
            }

            return path;
        }

        /// <summary>
        /// Targetの種類と、ModeとCompareDataのModeから、
        /// 現在の比較パターンを取得する
        /// </summary>
        /// <returns></returns>
        public static eComparetePattern GetComparatePattern()
        {
            // Branches are tried in order and Target1 being a live unit is tested first, so a live
            // unit's own Mode is never looked at. A pair that matches no branch, such as a mode
            // outside NewGT, GT and GH, stays UnitOnly.
            eComparetePattern pattern = eComparetePattern.UnitOnly;

            // For example, Target1 a File whose Mode is NewGT and Target2 a File whose Mode is GH
            // falls through to the FileGh branch.
            if (CM.Target1.TargetType == eTargetType.Unit && CM.Target2.TargetType == eTargetType.Unit)
            {
                pattern = eComparetePattern.UnitOnly;
            }
            else if (CM.Target1.TargetType == eTargetType.Unit && CM.Target2.CompareData.Mode == UnitData.eMode.NewGT)
            {
                pattern = eComparetePattern.UnitFile;
            }
            else if (CM.Target1.TargetType == eTargetType.Unit && CM.Target2.CompareData.Mode == UnitData.eMode.GT)
            {
                pattern = eComparetePattern.UnitOldGt;
            }
            else if (CM.Target1.TargetType == eTargetType.Unit && CM.Target2.CompareData.Mode == UnitData.eMode.GH)
            {
                pattern = eComparetePattern.UnitGh;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.NewGT && CM.Target2.TargetType == eTargetType.Unit)
            {
                pattern = eComparetePattern.FileUnit;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.NewGT && CM.Target2.CompareData.Mode == UnitData.eMode.NewGT)
            {
                pattern = eComparetePattern.FileOnly;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.NewGT && CM.Target2.CompareData.Mode == UnitData.eMode.GT)
            {
                pattern = eComparetePattern.FileOldGt;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.NewGT && CM.Target2.CompareData.Mode == UnitData.eMode.GH)
            {
                pattern = eComparetePattern.FileGh;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.GT && CM.Target2.TargetType == eTargetType.Unit)
            {
                pattern = eComparetePattern.OldGtUnit;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.GT && CM.Target2.CompareData.Mode == UnitData.eMode.NewGT)
            {
                pattern = eComparetePattern.OldGtFile;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.GT && CM.Target2.CompareData.Mode == UnitData.eMode.GT)
            {
                pattern = eComparetePattern.OldGtOnly;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.GT && CM.Target2.CompareData.Mode == UnitData.eMode.GH)
            {
                pattern = eComparetePattern.OldGtGh;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.GH && CM.Target2.TargetType == eTargetType.Unit)
            {
                pattern = eComparetePattern.GhUnit;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.GH && CM.Target2.CompareData.Mode == UnitData.eMode.NewGT)
            {
                pattern = eComparetePattern.GhFile;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.GH && CM.Target2.CompareData.Mode == UnitData.eMode.GT)
            {
                pattern = eComparetePattern.GhOldGt;
            }
            else if (CM.Target1.CompareData.Mode == UnitData.eMode.GH && CM.Target2.CompareData.Mode == UnitData.eMode.GH)
            {
                pattern = eComparetePattern.GhOnly;
            }

            return pattern;


        }

        /// <summary>
        /// ファイル名より、UnitKeyを返す
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <returns></returns>
        public static string GetFileUnitKey(string filepath)
        {
            // Returns empty when the file name contains none of the three label groups.
            string unitkey = string.Empty;

            string fileName = Path.GetFileName(filepath);
            // Labels are tried in order, so a name holding both the MCX label and another label
            // yields the MCX label.
            if (fileName.Contains(GTI.LangFile.LBL_MCX))
            {
                unitkey = GTI.LangFile.LBL_MCX;
            }
            else if (fileName.Contains(GTI.LangFile.LBL_MKB) || fileName.Contains(GTI.LangFile.LBL_DMB))
            {
                // For MKB and DMB names the key is the whole file name minus its last four
                // characters, not the bare label.
                unitkey = fileName.Substring(0, fileName.Length - 4);
            }
            else if (fileName.Contains(GTI.LangFile.LBL_BCXB))
            {
                unitkey = GTI.LangFile.LBL_BCXB;
            }

            return unitkey;


        }

        /// <summary>
        /// unitkeyよりメニュー対象を特定する
        /// </summary>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static eCompareteMenuType GetCompareteMenuType(eComparetePattern pattern)
        {
            // Every one of the sixteen patterns has a case below, so All survives only when the
            // key rules in the first case match nothing.
            eCompareteMenuType result = eCompareteMenuType.All;

            switch (pattern)
            {
                // Unit and NewGT file pairs share one rule set, which reads both UnitKeys instead
                // of one side's.
                case eComparetePattern.UnitOnly:
                case eComparetePattern.UnitFile:
                case eComparetePattern.FileOnly:
                case eComparetePattern.FileUnit:

                    // When Target1 has no key or an MCX-labelled key, Target2's key decides,
                    // tested in the order MKB, DMB, MCX, BCXB. For example, an empty Target1 key
                    // with a Target2 key containing the DMB label gives Dmb, and a key matching no
                    // label leaves All.
                    if (string.IsNullOrEmpty(CM.Target1.UnitKey) || CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {

                        if (string.IsNullOrEmpty(CM.Target2.UnitKey))
                        {
                            result = eCompareteMenuType.All;
                        }
                        else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MKB))
                        {
                            result = eCompareteMenuType.Mkb;
                        }
                        else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_DMB))
                        {
                            result = eCompareteMenuType.Dmb;
                        }
                        else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                        {
                            result = eCompareteMenuType.Mcx;
                        }
                        else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
                        {
                            result = eCompareteMenuType.McxBcxb;
                        }
                    }
                    else if (string.IsNullOrEmpty(CM.Target2.UnitKey) || CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        // Target1's key is non-empty and has no MCX label here, so its MKB, DMB or
                        // BCXB label decides.
                        if (string.IsNullOrEmpty(CM.Target1.UnitKey))
                        {
                            result = eCompareteMenuType.All;
                        }
                        else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MKB))
                        {
                            result = eCompareteMenuType.Mkb;
                        }
                        else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_DMB))
                        {
                            result = eCompareteMenuType.Dmb;
                        }
                        else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                        {
                            result = eCompareteMenuType.Mcx;
                        }
                        else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB))
                        {
                            result = eCompareteMenuType.McxBcxb;
                        }
                    }
                    else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MKB) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MKB))
                    {
                        // From here both keys are non-empty and neither contains the MCX label, so
                        // the pair is judged on both labels.
                        result = eCompareteMenuType.Mkb;
                    }
                    else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_DMB) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_DMB))
                    {
                        result = eCompareteMenuType.Dmb;
                    }
                    else if ((CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_DMB) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MKB))
                            || (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MKB) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_DMB)))
                    {
                        // Mixed MKB and DMB keys map to MkbDmb whichever side holds which.
                        result = eCompareteMenuType.MkbDmb;
                    }
                    else if ((CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MKB) 
                        || CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MKB) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB)))
                    {
                        result = eCompareteMenuType.MkbBcxb;
                    }
                    else if ((CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_BCXB) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_DMB) 
                        || CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_DMB) && CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_BCXB)))
                    {
                        result = eCompareteMenuType.DmbBcxb;
                    }
                    else
                    {
                        // Any pair not caught above ends here, including two BCXB keys and keys
                        // matching none of the labels.
                        result = eCompareteMenuType.Bcxb;
                    }

                    

                    
                    break;

                // When Target2 is an old-GT file, only Target1's key matters; an empty key gives
                // plain OldGt, and a key matching none of MCX, MKB and DMB gives BcxbOldGt.
                case eComparetePattern.UnitOldGt:
                case eComparetePattern.FileOldGt:
                    if (string.IsNullOrEmpty(CM.Target1.UnitKey))
                    {
                        result = eCompareteMenuType.OldGt;
                    }
                    else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        result = eCompareteMenuType.McxOldGt;
                    }
                    else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MKB))
                    {
                        result = eCompareteMenuType.MkbOldGt;
                    }
                    else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_DMB))
                    {
                        result = eCompareteMenuType.DmbOldGt;
                    }
                    else
                    {
                        result = eCompareteMenuType.BcxbOldGt;
                    }
                    break;
                case eComparetePattern.OldGtUnit:
                case eComparetePattern.OldGtFile:
                    // Mirror of the case above: Target1 is the old-GT side, so Target2's key alone
                    // picks the result.
                    if (string.IsNullOrEmpty(CM.Target2.UnitKey))
                    {
                        result = eCompareteMenuType.OldGt;
                    }
                    else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        result = eCompareteMenuType.McxOldGt;
                    }
                    else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MKB))
                    {
                        result = eCompareteMenuType.MkbOldGt;
                    }
                    else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_DMB))
                    {
                        result = eCompareteMenuType.DmbOldGt;
                    }
                    else
                    {
                        result = eCompareteMenuType.BcxbOldGt;
                    }
                    break;
                // With a GH Target2, an empty key and an MCX-labelled key both give plain Gh.
                case eComparetePattern.UnitGh:
                case eComparetePattern.FileGh:
                    if (string.IsNullOrEmpty(CM.Target1.UnitKey))
                    {
                        result = eCompareteMenuType.Gh;
                    }
                    else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        result = eCompareteMenuType.Gh;
                    }
                    else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_MKB))
                    {
                        result = eCompareteMenuType.MkbGh;
                    }
                    else if (CM.Target1.UnitKey.Contains(GTI.LangFile.LBL_DMB))
                    {
                        result = eCompareteMenuType.DmbGh;
                    }
                    else
                    {
                        result = eCompareteMenuType.BcxbGh;
                    }
                    break;
                // Mirror of the case above, reading Target2's key because Target1 is the GH side.
                case eComparetePattern.GhUnit:
                case eComparetePattern.GhFile:
                    if (string.IsNullOrEmpty(CM.Target2.UnitKey))
                    {
                        result = eCompareteMenuType.Gh;
                    }
                    else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MCX))
                    {
                        result = eCompareteMenuType.Gh;
                    }
                    else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_MKB))
                    {
                        result = eCompareteMenuType.MkbGh;
                    }
                    else if (CM.Target2.UnitKey.Contains(GTI.LangFile.LBL_DMB))
                    {
                        result = eCompareteMenuType.DmbGh;
                    }
                    else
                    {
                        result = eCompareteMenuType.BcxbGh;
                    }
                    break;

                // No UnitKey is read for pairs made only of old-GT and GH data.
                case eComparetePattern.OldGtOnly:
                    result = eCompareteMenuType.OldGt;
                    break;
                case eComparetePattern.OldGtGh:
                case eComparetePattern.GhOnly:
                case eComparetePattern.GhOldGt:
                    result = eCompareteMenuType.Gh;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 文字列として値を返す
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>文字列</returns>
        public static string GetStringValue(object value)
        {
            // Null becomes an empty string, and so does false, so both read as blank in a cell.
            if (value == null)
            {
                return string.Empty;
            }

            if (value is string)
            {
                return value as string;
            }
            else if (value is bool)
            {
                // false gives an empty string and true the literal "TRUE"; GetIntValue maps the
                // same booleans to 0 and 1.
                if ((bool)value == false)
                {
                    return string.Empty;
                }
                return "TRUE";
            }
            else
            {
                // Any other type is unboxed as int, so the value must be a boxed int here; another
                // numeric type throws InvalidCastException.
                return ((int)value).ToString();
            }
        }

        /// <summary>
        /// 整数として値を返す、
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>整数</returns>
        public static int GetIntValue(object value)
        {
            // value must not be null: null skips both type tests and the unbox in the last branch
            // throws.
            if (value is string)
            {
                // The string must hold a plain integer; int.Parse throws FormatException
                // otherwise.
                return int.Parse((string)value);
            }
            else if (value is bool)
            {
                if ((bool)value == false)
                {
                    return (int)0;
                }
                return (int)1;
            }
            else
            {
                // As in GetStringValue, only a boxed int unboxes here.
                return (int)value;
            }
        }

        /// <summary>
        /// コンボリスト型フィールドDataMapに選択オブジェクトを設定する。
        /// </summary>
        /// <param name="row">Row</param>
        /// <param name="items">コンボリスト項目</param>
        public static void SetCombListDataMap(Row row, string[] items)
        {
            // Keys are the item positions 0..n-1, so the cell stores the index and the grid
            // displays the text. For items {"A","B"}, a cell value of 1 is shown as "B".
            ListDictionary list = new ListDictionary();
            for (int i = 0; i < items.Length; i++)
            {
                list.Add(i, items[i]);
            }
            // A new map replaces any earlier one on the row; an empty items array gives an empty
            // map.
            row.DataMap = list;
        }


        /// <summary>
        /// コンボリスト型フィールドDataMapに選択オブジェクトを設定する。
        /// </summary>
        /// <param name="col">Column</param>
        /// <param name="items">コンボリスト項目</param>
        /// <param name="align">文字配置</param>
        public static void SetCombListDataMap(C1.Win.C1FlexGrid.Column col, object[] items, TextAlignEnum align)
        {
            // Same index-to-item mapping as the Row overload, but items may be any objects, and
            // the column's text alignment is set as well.
            ListDictionary list = new ListDictionary();
            for (int i = 0; i < items.Length; i++)
            {
                list.Add(i, items[i]);
            }
            col.DataMap = list;
            col.TextAlign = align;
        }

        /// <summary>
        /// Rowを数字型に設定する
        /// </summary>
        /// <param name="row">Row</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        public static void SetNumericUpDownData(Row row, int minValue, int maxValue)
        {
            // Each call builds its own editor, so rows do not share range limits.
            FlexGridNumUD numud = new FlexGridNumUD();
            numud.Maximum = maxValue;
            numud.Minimum = minValue;
            // Assigning the control as the row's editor makes C1FlexGrid use it instead of its
            // default editor for cells in this row.
            row.Editor = (Control)numud;
        }

        /// <summary>
        /// Columnを数字型に設定する
        /// </summary>
        /// <param name="col">Column</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        public static void SetNumericUpDownData(Column col, int minValue, int maxValue)
        {
            // Column form of the Row overload above; the editor applies to every cell in the
            // column.
            FlexGridNumUD numud = new FlexGridNumUD();
            numud.Maximum = maxValue;
            numud.Minimum = minValue;
            col.Editor = (Control)numud;
        }

        /// <summary>
        /// Returns true only when each character, tested on its own as a one-character string,
        /// matches regx, so the pattern should describe a single character. "123" against "[0-9]"
        /// is true, "12a" is false, and an empty value is true.
        /// </summary>
        public static bool IsMatchRegx(string value, string regx)
        {
            foreach (var c in value)
            {
                // Regex.IsMatch finds a match anywhere in the input, which for a one-character
                // string means that character must satisfy the pattern.
                if (!Regex.IsMatch(c.ToString(), regx))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Copies the allowed characters of sPasteData, as judged by CommonFunc.CheckChar for
        /// inputType, into sTmpData and also returns it.
        /// </summary>
        private string CheckChara(string sPasteData, eInputType inputType, out string sTmpData)
        {

            sTmpData = string.Empty;
            bool isConfirm = false;

            // The confirmation dialog is shown at most once per call, at the first character that
            // fails the check.
            foreach (char c in sPasteData)
            {
                if (!CommonFunc.CheckChar(c, inputType))
                {
                    if (!isConfirm)
                    {
                        isConfirm = true;

                        // 文字列入力不正
                        if (W08_Confirm.Show(GTI.LangFile.RESIDENCE_ILLEGALCHAR) != System.Windows.Forms.DialogResult.Yes)
                        {
                            // Any answer but Yes stops the scan, so the result holds only the
                            // allowed characters found before the first rejected one.
                            isConfirm = false;
                            break;
                        }
                        else
                        {
                            // After Yes, this and every later rejected character are dropped
                            // without asking again.
                            isConfirm = true;
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    // Allowed characters keep their original order.
                    sTmpData += c;
                    continue;
                }
            }

            return sTmpData;
        }


        /// <summary>
        /// 機器IDの同時編集チェックをする
        /// </summary>
        /// <returns>表示かの確認</returns>
        public static bool ConfirmSelfIdMarge()
        {
            // Returns true to go on and false only when the user cancels the id dialog.
            bool result = true;
            // Once the flag is set, later calls skip the check and return true, so the user is
            // asked at most once until a cancel clears it.
            if(CM.IsSelfIdConfirm)
            {
                return result;
            }
            // The flag is set before any dialog so that a No, an OK-only notice or an equal-id
            // pair also count as already confirmed.
            CM.IsSelfIdConfirm = true;
            eMergeDirection direction = eMergeDirection.None;
            DialogResult dlgResult = DialogResult.Cancel;

            // Nothing is asked when both sides already share the same SelfMcxId.
            if (CM.Target1.CompareData.SelfMcxId != CM.Target2.CompareData.SelfMcxId)
            {
                // Two live units are left alone; a dialog appears only when at least one side is a
                // file.
                if (CM.Target1.TargetType != eTargetType.Unit || CM.Target2.TargetType != eTargetType.Unit)
                {

                    // The Single or Multiple result decides which side may be rewritten:
                    // ConfirmData only rewrites entrance and guard data on a Single side.
                    eDataType type1 = GetDataType(CM.Target1.CompareData, CM.Target1.TargetType);
                    eDataType type2 = GetDataType(CM.Target2.CompareData, CM.Target2.TargetType);

                    // どちらも単機ならどっちに合わさせるかのダイアログを表示する。
                    if (type1 == eDataType.Single && type2 == eDataType.Single)
                    {
                        // Both sides are Single, so the user picks the direction; MergeToTarget1
                        // false means Target2's id wins. A result other than OK, No or Cancel
                        // leaves direction None.
                        using (var confirm = new W17_SelfIdPutTogetherConfirm(GTI.LangFile.COMPARE_MERGE_MSG_SELFID_MERGE, W17_SelfIdPutTogetherConfirm.eBtnType.CmSingles))
                        {
                            dlgResult = confirm.ShowDialog();
                            if (dlgResult == System.Windows.Forms.DialogResult.OK)
                            {
                                // MergeToTarget1 false means Target1 is rewritten to Target2's id,
                                // true means Target2 is rewritten to Target1's id.
                                if (confirm.MergeToTarget1 == false)
                                {
                                    direction = eMergeDirection.ToTarget2;
                                }
                                else
                                {
                                    direction = eMergeDirection.ToTarget1;
                                }
                            }
                            else if (dlgResult == System.Windows.Forms.DialogResult.No)
                            {
                                direction = eMergeDirection.None;
                            }
                            else if (dlgResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                direction = eMergeDirection.Cancel;
                            }


                        }
                    }
                    // ターゲット1が単機ターゲット2が複数機器の場合
                    else if (type1 == eDataType.Single && type2 == eDataType.Multiple)
                    {
                        // Only Target1 is Single, so the one offered direction is ToTarget2, which
                        // rewrites Target1 to Target2's id.
                        using(var confirm = new W17_SelfIdPutTogetherConfirm(GTI.LangFile.COMPARE_MERGE_MSG_SELFID_MERGE_TO2, W17_SelfIdPutTogetherConfirm.eBtnType.YesNoCancel))
                        {
                            dlgResult = confirm.ShowDialog();
                            if (dlgResult == System.Windows.Forms.DialogResult.OK)
                            {
                                direction = eMergeDirection.ToTarget2;
                            }
                            else if (dlgResult == System.Windows.Forms.DialogResult.No)
                            {
                                direction = eMergeDirection.None;
                            }
                            else if (dlgResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                direction = eMergeDirection.Cancel;
                            }
                        }


                    }
                    // ターゲット1が複数機器ターゲット2が単機の場合
                    else if (type1 == eDataType.Multiple && type2 == eDataType.Single)
                    {
                        // Only Target2 is Single, so the one offered direction is ToTarget1, which
                        // rewrites Target2 to Target1's id.
                        using (var confirm = new W17_SelfIdPutTogetherConfirm(GTI.LangFile.COMPARE_MERGE_MSG_SELFID_MERGE_TO1, W17_SelfIdPutTogetherConfirm.eBtnType.YesNoCancel))
                        {
                            dlgResult = confirm.ShowDialog();
                            if (dlgResult == System.Windows.Forms.DialogResult.OK)
                            {
                                direction = eMergeDirection.ToTarget1;
                            }
                            else if (dlgResult == System.Windows.Forms.DialogResult.No)
                            {
                                direction = eMergeDirection.None;
                            }
                            else if (dlgResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                direction = eMergeDirection.Cancel;
                            }
                        }

                    }
                    // どちらも複数機器の場合
                    else
                    {
                        // Both sides are Multiple; the notice has only OK and the data is left as
                        // it is.
                        using (var confirm = new W17_SelfIdPutTogetherConfirm(GTI.LangFile.COMPARE_MERGE_MSG_SELFID_MERGE_NONE, W17_SelfIdPutTogetherConfirm.eBtnType.OkOnly))
                        {
                            dlgResult = confirm.ShowDialog();
                            direction = eMergeDirection.None;
                        }
                    }

                    // None has no case, so No and the OK-only notice return true without changing
                    // data.
                    switch (direction)
                    {
                        // ToTarget1 passes false so that Target2 is the side rewritten, using
                        // Target1's id.
                        case eMergeDirection.ToTarget1:
                            ConfirmData(false);
                            break;
                        // ToTarget2 passes true so that Target1 is the side rewritten, using
                        // Target2's id.
                        case eMergeDirection.ToTarget2:
                            ConfirmData(true);
                            break;
                        case eMergeDirection.Cancel:
                            result = false;
                            // Clearing the flag lets the next call show the dialog again.
                            CM.IsSelfIdConfirm = false;
                            break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// データの整合
        /// </summary>
        /// <param name="isTarget1">ターゲット１フラグ</param>
        public static void ConfirmData(bool isTarget1)
        {
            // isTarget1 names the side to rewrite; the id is taken from the other side, so false
            // copies Target1's SelfMcxId into Target2.
            if (!isTarget1)
            {
                ConfirmData(isTarget1, CM.Target1.CompareData.SelfMcxId);
            }
            else
            {
                ConfirmData(isTarget1, CM.Target2.CompareData.SelfMcxId);
            }
        }

        /// <summary>
        /// 選択した機器IDに合わせて、相対する機器ID情報を同期させる
        /// </summary>
        /// <param name="isTarget1">ターゲット１フラグ</param>
        /// <param name="id">編集したい単機の機器ID</param>
        public static void ConfirmData(bool isTarget1, int id)
        {
            // isTarget1 selects which target is overwritten with id.
            var unit = isTarget1 ? CM.Target1.CompareData : CM.Target2.CompareData;
            var type = isTarget1 ? CM.Target1.TargetType : CM.Target2.TargetType;

            // A Multiple target only gets the new SelfMcxId; its entrance and guard lists, change
            // mark and ChangeState stay unchanged.
            if (GetDataType(unit, type) == eDataType.Multiple)
            {
                if (isTarget1)
                {
                    CM.Target1.CompareData.SelfMcxId = id;
                }
                else
                {
                    CM.Target2.CompareData.SelfMcxId = id;
                }
                return;
            }

            // From here on, the Target2 branch and the Target1 branch below run the same steps on
            // their own target.
            if (!isTarget1)
            {
                // The id is set before the lists are rebuilt, and each kept list item gets it as
                // its BulidingID.
                CM.Target2.CompareData.SelfMcxId = id;

                // The entrance array is rebuilt: null items and items with an empty No are
                // dropped, the rest are changed in place. For [e1 with No "1", null, e2 with No
                // ""] the new array is [e1] with BulidingID = id.
                var edit = new List<EntranceInfo>();
                foreach (var info in CM.Target2.CompareData.EntInfo)
                {
                    if (info == null)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(info.No))
                    {
                        info.BulidingID = id;
                        edit.Add(info);
                    }
                }
                // The list is sorted with the BuildId comparer before it replaces the array.
                edit.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));
                CM.Target2.CompareData.EntInfo = edit.ToArray();

                // Guard-station items are filtered, re-tagged and sorted the same way as the
                // entrance items.
                var guard = new List<GuardStationInfo>();
                foreach (var info in CM.Target2.CompareData.GuardInfo)
                {
                    if (info == null)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(info.No))
                    {
                        info.BulidingID = id;
                        guard.Add(info);
                    }
                }
                guard.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));
                CM.Target2.CompareData.GuardInfo = guard.ToArray();
                // The main form's change mark is set before ChangeState is marked as Editting.
                CM.MainFrm.SetTarget2ChangeMark();
                CM.Target2.CompareData.ChangeState = UnitData.eChangeState.Editting;


            }
            else
            {
                // Target1 counterpart of the branch above, with the same filtering, sorting and
                // marking.
                CM.Target1.CompareData.SelfMcxId = id;

                var edit = new List<EntranceInfo>();
                foreach (var info in CM.Target1.CompareData.EntInfo)
                {
                    if (info == null)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(info.No))
                    {
                        info.BulidingID = id;
                        edit.Add(info);
                    }
                }
                edit.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));
                CM.Target1.CompareData.EntInfo = edit.ToArray();

                var guard = new List<GuardStationInfo>();
                foreach (var info in CM.Target1.CompareData.GuardInfo)
                {
                    if (info == null)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(info.No))
                    {
                        info.BulidingID = id;
                        guard.Add(info);
                    }
                }
                guard.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));
                CM.Target1.CompareData.GuardInfo = guard.ToArray();
                CM.MainFrm.SetTarget1ChangeMark();
                CM.Target1.CompareData.ChangeState = UnitData.eChangeState.Editting;
            }
        }

        /// <summary>
        /// データの整合
        /// </summary>
        /// <param name="isTarget1">ターゲット１フラグ</param>
        public static bool CheckOverwriteOfBuildingId(bool isTarget1)
        {
            var unit = isTarget1 ? CM.Target1.CompareData : CM.Target2.CompareData;
            var type = isTarget1 ? CM.Target1.TargetType : CM.Target2.TargetType;
            // データが空の場合、機器IDを変更することは、上書き対象ない
            if (unit.EntInfo.Length == 0 && unit.GuardInfo.Length == 0)
            {
                // A target with no entrance and no guard-station items has nothing whose id could
                // be overwritten; both arrays must be non-null, since their Length is read.
                return false;
            }

            // A Multiple target is excluded because ConfirmData only changes its SelfMcxId, not
            // its lists.
            if (GetDataType(unit, type) == eDataType.Multiple)
            {
                return false;
            }

            // True means a non-empty Single target, whose entrance and guard lists ConfirmData
            // would rewrite.
            return true;
        }

        /// <summary>
        /// データーが整合されているかをどうかを判断する
        /// </summary>
        /// <param name="value">判断対象</param>
        /// <param name="type">判断対象の種別</param>
        /// <returns>整合されていればSingle（単機の意味）、整合されていなければMultiple（複数機器の意味）</returns>
        private static eDataType GetDataType(UnitData value, eTargetType type)
        {
            // The checks below test the target's data against its own SelfMcxId.
            int id = value.SelfMcxId;

            // On a MULTIPUL site a live unit is always treated as Multiple, whatever its data
            // holds.
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL && type == eTargetType.Unit)
            {
                return eDataType.Multiple;
            }

            // The entrance check runs first and the guard check only if it passes; either failure
            // gives Multiple.
            if (!GTICommonFunc.IsConfirmDataOfEntrance(value.EntInfo, id))
            {
                return eDataType.Multiple;
            }

            if (!GTICommonFunc.IsConfirmDataOfGuardStation(value.GuardInfo, id))
            {
                return eDataType.Multiple;
            }

            // Single only when both checks pass for this id.
            return eDataType.Single;
        }

        /// <summary>
        /// 比較先認証処理
        /// </summary>
        /// <param name="target">比較先</param>
        /// <param name="input">認証パスワード</param>
        /// <returns>成功／失敗</returns>
        public static bool AuthenticationFile(CM_Common.Target target, string input)
        {
            // The current editing authority decides which stored code is compared when the
            // target's Mode is NewGT.
            var autho = GTI.Authorized.Authority;

            string code = string.Empty;

            // 新GT用ユニットは、管理者、所有者、委託者で認証可能
            if (target.CompareData.Mode == UnitData.eMode.NewGT)
            {
                // 委託者以外は管理者コードで認証
                if (autho != Authorized.eEditAuthority.CONTRACTOR)
                {
                    code = target.CompareData.ManagerCode;
                }
                else
                {
                    code = target.CompareData.ContractorCode;
                }
            }
            else
            {
                // For any Mode other than NewGT the manager code is used, whatever the authority.
                // The final comparison is exact, ordinal and case-sensitive; a null input gives
                // false.
                code = target.CompareData.ManagerCode;
            }

            // 認証
            return code.Equals(input);
        }

        #region ==================== to現設定値FlexGridボタン配置 ====================

        //******************************************************************
        /// <summary>
        /// コピー領域ボタンの位置を検出する
        /// </summary>
        /// <param name="grid">現設定値FlexGrid</param>
        /// <param name="copy">ボタン</param>
        /// <param name="scrollX">スクロールバー移動距離</param>
        /// <returns>ボタン位置座標値</returns>
        //******************************************************************
        public static int GetLeftPositonOfAllCopy(GTCMBaseGrid grid, GTCMAllCopy copy, int scrollX)
        {
            // Two leading fixed columns are assumed by default.
            return GetLeftPositonOfAllCopy(grid, copy, scrollX, 2);
        }

        /// <summary>
        /// The first constNum columns are fixed, so constNum must not exceed grid.Cols.Count.
        /// </summary>
        public static int GetLeftPositonOfAllCopy(GTCMBaseGrid grid, GTCMAllCopy copy, int scrollX, int constNum)
        {
            // 固定項目数
            int constWidth = 0;
            // Their combined width shifts the button right by half that width.
            for (int i = 0; i < constNum; i++)
            {
                constWidth += grid.Cols[i].Width;
            }

            // Each term is halved with integer division. Left 10, Width 600, copy.Width 80, fixed
            // widths 100 and 60, and scrollX 0 give 305 - 40 + 80 + 0 = 345.
            int actWidth = (grid.Left + grid.Width) / 2;
            int copyPosX = actWidth - copy.Width / 2 + constWidth / 2 + scrollX / 2;

            // Grids with six or fewer columns use the computed position unchanged.
            if (grid.Cols.Count <= 6)
            {
                return copyPosX;
            }

            // Wider grids move the button left by the font size truncated to an int, e.g. 345 - 9
            // = 336 for a 9-point font.
            return copyPosX - (int)grid.Font.Size;
        }
        #endregion

        #endregion
    }
}
