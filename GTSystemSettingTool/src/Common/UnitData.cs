/*
 * Holds one intercom unit's full set of settings in memory, checks each value as it is assigned,
 * and reads and writes that set as a tab-separated text file. Each validating property setter
 * calls its matching Check method and, when the check fails, calls UnitSettingErr, which logs and
 * throws, so a rejected value never replaces the stored one. Initialize fills every field with
 * defaults through those setters, LoadUnitDataSaveFile replays a file line by line through the
 * same setters, and Save writes the fields back in an order the loader relies on. Multi-row
 * sections are stored as one keyed line followed by continuation lines that begin with a tab,
 * which GetTableData and GetArrayData collect. Some setters read other properties (AccCode reads
 * AccessCodeFigure, IpAddress reads SubnetMask), so assignment order in Initialize, in the file
 * and in Save matters.
 */
using C1.Win.C1FlexGrid;
using GTSystemSettingTool;
using GTSystemSettingTool.GUIControls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// Implements ICloneable through Clone, which copies members shallowly, so a clone shares every
    /// settings array and the row objects inside them with the original.
    /// </summary>
    public class UnitData : ICloneable
    {
        #region const

        /// <summary>
        /// Text that GetSettingString returns for a true flag; STRING_UNSETTING below is returned
        /// for false.
        /// </summary>
        private const string STRING_SETTING = "SETTING";
        private const string STRING_UNSETTING = "NOTHING";
        private const string NULL_VALUE = "";
        /// <summary>
        /// Field separator of the settings file. The loader splits each line on it, and a line
        /// whose first character is this tab is treated as a continuation row of the section above.
        /// WriteLine emits the same character as a literal '\t'.
        /// </summary>
        private const char SEPARATER = '\t';

        /// <summary>
        /// Besides the limit its name suggests, 20 is reused as one of the accepted NFC ID lengths,
        /// as the upper bound of the unlock time and as the largest value allowed in each
        /// per-residence elevator output. Changing it changes all of those rules.
        /// </summary>
        public const int ACCESSCODE_MAX_GH = 20;
        /// <summary>
        /// Number of access code slots: Initialize allocates this many, CheckAccessCodeList rejects
        /// longer lists, and the loader pads a shorter list up to this count.
        /// </summary>
        public const int ACCESSCODE_MAX = 500;
        /// <summary>
        /// Capacity of the residence and residence-elevator tables, the highest residence ID
        /// accepted, and the highest number a converted link may carry in IsCorrectLink.
        /// </summary>
        public const int RESIDENCE_MAX = 500;
        /// <summary>
        /// 16 is used as the elevator count limit and also as an accepted NFC ID length, the
        /// largest entrance ID, the most entrances allowed per building, and the base of the zoom
        /// point bound (16 + 2).
        /// </summary>
        public const int ELEVATER_MAX = 16;
        /// <summary>
        /// File name that GetSaveFileName reports while no save path is set.
        /// </summary>
        public const string NEW_FILENAME = "newfile.ghn";
        /// <summary>
        /// PORT_MAX and PORT_MIN are the inclusive bounds CheckProtNo applies to every port
        /// setting.
        /// </summary>
        public const int PORT_MAX = 65535;
        public const int PORT_MIN = 1;
        /// <summary>
        /// Exact number of building slots CheckBuildinfo requires, and also the largest building ID
        /// and self ID, the length cap for resident, building, entrance and station names, and the
        /// length to which the site name is cut.
        /// </summary>
        public const int BUILDINFO_MAX = 32;
        /// <summary>
        /// Most entrance rows CheckEntranceinfo accepts and the array size Initialize allocates.
        /// </summary>
        public const int ENTRANCEINFO_MAX = 512;
        /// <summary>
        /// Most guard station rows CheckGuardStationInfo accepts and the array size Initialize
        /// allocates.
        /// </summary>
        public const int GURDINFO_MAX = 128;
        public const int MAX_RESIDENTAL_ID = 24;
        #endregion const

        #region Check
        /// <summary>
        /// LangModeチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckLangMode(string value)
        {
            // Succeeds only if Enum.Parse can turn the text into a Lang value; the call is
            // case-sensitive here. A null or unknown name throws, the exception is logged and
            // false is returned. The parsed value itself is not kept.
            try
            {
                Lang langModeCheck = (Lang)(Enum.Parse(typeof(Lang), value));
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 保守/管理IDチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="auhority"></param>
        /// <returns></returns>
        public bool CheckIdCode(string value, Authorized.eEditAuthority auhority)
        {
            // Accepts an empty code, or exactly five characters: '*' first for the CONTRACTOR
            // authority and '#' first for any other authority, then four characters that
            // uint.TryParse accepts. For example '*1111' passes for CONTRACTOR and '#1111' fails
            // for it, while '#2222' passes for MANAGER. A null value throws on Length and comes
            // back as false through the catch.
            try
            {
                if (value.Length == 0) return true;

                // Four-character and six-character codes fail here before the prefix is looked at.
                if (value.Length != 5) return false;

                if (auhority != Authorized.eEditAuthority.CONTRACTOR)
                {
                    if (!value[0].Equals('#')) return false;
                }
                else
                {
                    if (!value[0].Equals('*')) return false;
                }

                uint numberVal = 0;
                // The four characters after the prefix must parse as an unsigned number: '#12a4'
                // fails, '#0042' passes.
                if (!uint.TryParse(value.Substring(1), out numberVal)) return false;

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// NFCタグIDチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckNfcTagId(string value)
        {
            // Empty means no tag and passes. Otherwise the length must be 8, 14, 16 or 20 and
            // every character a hexadecimal digit, so '04A1B2C3' passes and '04A1B2CZ' fails. A
            // null value throws on Length and yields false.
            try
            {
                if (value.Length == 0) return true;
                // Two of the accepted lengths are spelled with the ELEVATER_MAX (16) and
                // ACCESSCODE_MAX_GH (20) constants, so editing those limits would also change
                // which tag lengths pass.
                if ((value.Length != 8) && (value.Length != 14) && (value.Length != ELEVATER_MAX) && (value.Length != ACCESSCODE_MAX_GH)) return false;

                // Hex
                foreach (char readData in value)
                {
                    // Uri.IsHexDigit accepts 0-9, a-f and A-F, so letter case does not matter.
                    if (!System.Uri.IsHexDigit(readData)) return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// アクセスコード桁数チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckAccessCodeFigure(string value)
        {
            // Parses the digit count and allows only 4 to 6 inclusive; non-numeric or null text
            // throws and yields false. The AccessCodeFigure setter passes an int through ToString,
            // so for that caller only the range test can fail.
            try
            {
                int val = int.Parse(value);
                if ((val < 4) || (val > 6)) return false;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// アクセスコードリストチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="figure"></param>
        /// <returns></returns>
        public bool CheckAccessCodeList(AccessCode[] value, int figure)
        {
            // Validates a list of at most 500 codes, skipping null slots. Kind 0 is checked as a
            // numeric code and any other kind as an NFC ID, and each note must pass the same
            // character rule as the display message. The first failing entry stops the loop; a
            // null array throws on Length and yields false.
            try
            {
                // A list longer than 500 fails before any entry is examined.
                if (value.Length > ACCESSCODE_MAX) return false;

                foreach (AccessCode ac in value)
                {
                    if (ac != null)
                    {
                        if (ac.Kind == 0)
                        {
                            if (!CheckAccessCode(ac.AccCode, figure)) return false;
                        }
                        else
                        {
                            if (!CheckAccessCodeNFC(ac.AccCode)) return false;
                        }
                        // The note is checked for every non-null entry, whichever kind it is.
                        if (!CheckAccessCodeNote(ac.Note)) return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// アクセスコードチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="figure"></param>
        /// <returns></returns>
        public bool CheckAccessCode(string value, int figure)
        {
            try
            {
                // Null or empty passes, so unused slots need no code.
                if (string.IsNullOrEmpty(value)) return true;

                // Trailing spaces are dropped, then any space that remains becomes '@' so
                // uint.TryParse cannot accept it: '1234  ' becomes '1234' and passes, while '
                // 1234' becomes '@1234' and fails, and '12 34' becomes '12@34' and fails.
                string val = RTrim(value).Replace(' ', '@');
                // Length is measured after trimming and must be 4 to 6 digits: '123' and '1234567'
                // fail.
                if ((val.Length < 4) || (val.Length > 6)) return false;

                uint accCode = 0;
                if (!uint.TryParse(val, out accCode)) return false;

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// アクセスコードNFCチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckAccessCodeNFC(string value)
        {
            try
            {
                // Null or empty passes; other values need one of the NFC lengths 8, 14, 16 or 20,
                // and each character is tested on its own against the NfcId pattern through
                // IsMatchRegx.
                if (string.IsNullOrEmpty(value)) return true;

                if ((value.Length != 8) && (value.Length != 14) && (value.Length != ELEVATER_MAX) && (value.Length != ACCESSCODE_MAX_GH)) return false;

                if (!IsMatchRegx(value, CommonFunc.GetRegx(eInputType.NfcId))) return false;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// アクセスコードコメントチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckAccessCodeNote(string value)
        {
            // Null or empty notes pass. Otherwise each character must match the GreetingMessage
            // pattern, the same rule CheckMessage applies to the display message.
            if (string.IsNullOrEmpty(value)) return true;
            if (!IsMatchRegx(value, CommonFunc.GetRegx(eInputType.GreetingMessage))) return false;
            return true;
        }

        /// <summary>
        /// 住居ネーム情報チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckResidence(ResidenceInfo[] value)
        {
            // Runs the per-row field checks first and then six cross-row checks in a fixed order;
            // the first failure returns false. Any exception raised on the way, such as a null
            // array or a null Link array reaching CheckResidenceNecessary, is logged and also
            // yields false.
            try
            {
                // More than 500 rows fail before any row is examined; null rows are skipped
                // throughout.
                if (value.Length > RESIDENCE_MAX) return false;

                foreach (ResidenceInfo ri in value)
                {
                    if (ri != null)
                    {
                        // IDs from 0 to 500 pass here, while the residence-elevator table requires
                        // at least 1.
                        if ((ri.ID < 0) || (ri.ID > RESIDENCE_MAX)) return false;
                        if (ri.RoomNo != null)
                        {
                            // Room numbers may be at most 6 characters, and each character must
                            // then match the RoomNo pattern.
                            if (ri.RoomNo.Length > 6) return false;

                            if (!IsMatchRegx(ri.RoomNo, CommonFunc.GetRegx(eInputType.RoomNo))) return false;
                        }
                        if (ri.ResidName != null)
                        {
                            // Resident names share the 32-character limit used for building,
                            // entrance and station names.
                            if (ri.ResidName.Length > BUILDINFO_MAX) return false;

                            if (!IsMatchRegx(ri.ResidName, CommonFunc.GetRegx(eInputType.RoomName))) return false;
                        }
                        if (ri.Link != null)
                        {
                            // A row may carry at most four link slots; empty or null slots are
                            // skipped, and each filled slot must be exactly four characters long
                            // before its characters are tested against the Link pattern.
                            if (ri.Link.Length > 4) return false;

                            foreach (string val in ri.Link)
                            {
                                if (!string.IsNullOrEmpty(val))
                                {
                                    if (val.Length != 4) return false;

                                    if (!IsMatchRegx(val, CommonFunc.GetRegx(eInputType.Link))) return false;
                                }
                            }
                        }
                        // Call button 0 is skipped by the uniqueness and upload checks; 1 to 100
                        // may be assigned, and CheckSameCallBtn later requires each nonzero button
                        // to be used once.
                        if ((ri.CallBtn < 0) || (ri.CallBtn > 100)) return false;

                        // Quick list 0 is unused; slots 1 to 4 may each be held by a single row,
                        // which CheckQuickList enforces after this range test.
                        if ((ri.QuickList < 0) || (ri.QuickList > 4)) return false;
                    }
                }

                // The cross-row checks below assume the per-row limits above already held, e.g.
                // IsCorrectLink only sees filled links that are four characters long.
                if (!CheckResidenceNecessary(value)) return false;

                if (!CheckResidenceOverlap(value)) return false;

                if (!CheckSameRoomName(value)) return false;

                if (!IsCorrectLink(value)) return false;

                if (!CheckSameCallBtn(value)) return false;

                if (!CheckQuickList(value)) return false;

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 住居ネーム情報必須チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckResidenceNecessary(ResidenceInfo[] value)
        {
            // Rejects a row that has a resident name but no room number, and a row that has at
            // least one filled link slot while its call button is 0 and its room number is empty.
            // Null rows are skipped; a null Link array throws here, which CheckResidence turns
            // into false.
            foreach (ResidenceInfo ri in value)
            {
                if (ri != null)
                {
                    if (string.IsNullOrEmpty(ri.RoomNo) && !string.IsNullOrEmpty(ri.ResidName)) return false;

                    if (ri.Link.Length > 0)
                    {
                        // Starts at 4, above any valid slot index, and ends as the index of the
                        // last filled slot, so it drops below Link.Length only when some slot is
                        // filled. With only slot 1 filled in a four-slot row it ends at 1, and 1 <
                        // 4 lets the condition below apply.
                        int LinkHaveCount = 4;
                        for (int i = 0; i < ri.Link.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(ri.Link[i])) LinkHaveCount = i;
                        }

                        if ((LinkHaveCount < ri.Link.Length) && (ri.CallBtn == 0) && string.IsNullOrEmpty(ri.RoomNo)) return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 住居ネーム情報重復チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckResidenceOverlap(ResidenceInfo[] value)
        {
            // Collects rows that have a room number, sorts them by room number and counts equal
            // neighbours; this relies on ResidenceComparer placing equal room numbers side by
            // side. The count resets at each change of room number, so up to four rows may share
            // one: five rows for room 101 give four equal pairs, sameCount reaches 4 and the check
            // fails.
            List<ResidenceInfo> sortRi = new List<ResidenceInfo>();
            foreach (ResidenceInfo ri in value)
            {
                if ((ri != null) && !string.IsNullOrEmpty(ri.RoomNo)) sortRi.Add(ri);
            }
            sortRi.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.RoomNo));
            int sameCount = 0;
            for (int i = 0; i < sortRi.Count; i++)
            {
                // The last element has no neighbour to compare with, so it is skipped.
                if ((i + 1) != sortRi.Count)
                {
                    // Equals is an ordinal comparison, so '101' and '0101' count as different
                    // rooms.
                    if (sortRi[i].RoomNo.Equals(sortRi[i + 1].RoomNo))
                    {
                        sameCount++;
                        if (sameCount > 3) return false;
                    }
                    else
                    {
                        sameCount = 0;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 同じネーム情報いないか
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckSameRoomName(ResidenceInfo[] value)
        {
            // For each room number held by two or more rows, IsExistSameRoomName requires every
            // one of those rows to carry a non-empty, distinct resident name. m_TargetRoomNo is
            // shared with that helper and its FindAll predicate, so it is cleared first; otherwise
            // a room number left from an earlier call would be treated as already checked and
            // skipped.
            List<ResidenceInfo> sortRi = new List<ResidenceInfo>();
            foreach (ResidenceInfo ri in value)
            {
                if ((ri != null) && !string.IsNullOrEmpty(ri.RoomNo)) sortRi.Add(ri);
            }
            m_TargetRoomNo = "";
            for (int i = 0; i < sortRi.Count; i++)
            {
                // The list is in input order here; a room number repeated further down is simply
                // checked again, which gives the same answer.
                if (IsExistSameRoomName(sortRi[i].RoomNo, sortRi)) return false;
            }
            return true;
        }

        /// <summary>
        /// チャイム情報重復チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckSameCallBtn(ResidenceInfo[] value)
        {
            // Nonzero call buttons must be unique. Rows with button 0 are left out, the rest are
            // sorted by button and equal neighbours fail: two rows both on button 7 return false,
            // while any number of rows on 0 are accepted.
            List<ResidenceInfo> sortRi = new List<ResidenceInfo>();
            foreach (ResidenceInfo ri in value)
            {
                if ((ri != null) && (ri.CallBtn != 0)) sortRi.Add(ri);
            }
            sortRi.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.CallBtn));
            for (int i = 0; i < sortRi.Count; i++)
            {
                if (((i + 1) != sortRi.Count) && (sortRi[i].CallBtn == sortRi[i + 1].CallBtn)) return false;
            }
            return true;
        }

        /// <summary>
        /// クイックリスト重複チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckQuickList(ResidenceInfo[] value)
        {
            // Counts how many rows hold each quick list slot and fails as soon as any slot is
            // taken twice. Values outside 1 to 4 are not counted because CheckResidence rejects
            // them before this runs.
            int setList1 = 0;
            int setList2 = 0;
            int setList3 = 0;
            int setList4 = 0;
            foreach (ResidenceInfo ri in value)
            {
                if ((ri != null) && (ri.QuickList != 0))
                {
                    if (ri.QuickList == 1)
                    {
                        setList1 += 1;
                    }
                    else if (ri.QuickList == 2)
                    {
                        setList2 += 1;
                    }
                    else if (ri.QuickList == 3)
                    {
                        setList3 += 1;
                    }
                    else if (ri.QuickList == 4)
                    {
                        setList4 += 1;
                    }
                    // Tested inside the loop so the method stops at the first duplicate instead of
                    // counting all rows.
                    if ((setList1 > 1) || (setList2 > 1) || (setList3 > 1) || (setList4 > 1)) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// チャイム設定時の号室名入力チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckBeforeUpLoad_InstRoomNum(ResidenceInfo[] value)
        {
            // Fails when any row has a call button but no room number. This test is not part of
            // CheckResidence, so stored data can still contain such rows until this method is
            // called.
            foreach (ResidenceInfo ri in value)
            {
                if ((ri != null) && string.IsNullOrEmpty(ri.RoomNo) && (ri.CallBtn != 0)) return false;
            }
            return true;
        }

        /// <summary>
        /// 操作時間チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckOpeTimer(string value)
        {
            try
            {
                // The operation timer text must parse to 15 to 99 inclusive: 14 fails, 15 passes.
                // Parse failure or null yields false after logging.
                int val = int.Parse(value);
                if ((val < 15) || (val > 99)) return false;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定時間チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckPrgTimer(string value)
        {
            try
            {
                // Same shape as CheckOpeTimer with a floor of 30: 29 fails, 30 and 99 pass, 100
                // fails.
                int val = int.Parse(value);
                if ((val < 30) || (val > 99)) return false;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 呼出時間チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckCallTimer(string value)
        {
            try
            {
                // The call timer uses the same 30 to 99 range as the setting timer.
                int val = int.Parse(value);
                if ((val < 30) || (val > 99)) return false;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// メッセージチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckMessage(string value)
        {
            try
            {
                // Empty or null passes; otherwise each character must match the GreetingMessage
                // pattern. The DispMessage setter converts special characters before calling this,
                // so the check sees the converted text.
                if (string.IsNullOrEmpty(value)) return true;

                eInputType it = eInputType.GreetingMessage;
                if (!IsMatchRegx(value, CommonFunc.GetRegx(it))) return false;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// スクロールスピードチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckScrollSpeed(string value)
        {
            try
            {
                // Scroll speed must be a single digit, 0 to 9.
                int val = int.Parse(value);
                if ((val < 0) || (val > 9)) return false;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// エレベータチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckElevator(ElevatorInfo[] value)
        {
            // Accepts at most 16 elevators. In each non-null entry Connect and ContactType must be
            // 0 or 1 and ActionTime 1 to 600. Initialize's defaults of 0, 0 and 1 sit at the
            // lowest allowed value of each range.
            try
            {
                if (value.Length > ELEVATER_MAX) return false;

                foreach (ElevatorInfo ei in value)
                {
                    if (ei != null)
                    {
                        if ((ei.Connect < 0) || (ei.Connect > 1)) return false;
                        if ((ei.ContactType < 0) || (ei.ContactType > 1)) return false;
                        if ((ei.ActionTime < 1) || (ei.ActionTime > 600)) return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 住居設定チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckResidenceElevator(ResidenceElevatorInfo[] value)
        {
            // Accepts at most 500 rows. Each non-null row needs an ID from 1 to 500 and at most 16
            // output values, each from 0 to 20. A null ElevatorInfo array throws on Length and is
            // reported as false.
            try
            {
                if (value.Length > RESIDENCE_MAX) return false;

                foreach (ResidenceElevatorInfo rei in value)
                {
                    if (rei != null)
                    {
                        if ((rei.ID < 1) || (rei.ID > RESIDENCE_MAX)) return false;
                        if (rei.ElevatorInfo.Length > ELEVATER_MAX) return false;

                        foreach (int val in rei.ElevatorInfo)
                        {
                            if ((val < 0) || (val > ACCESSCODE_MAX_GH)) return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// サーチオーダーチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckSearchOrder(string value)
        {
            // The single-value checks from here on share one shape: int.Parse the text, then
            // RangeCheck with inclusive bounds. Non-numeric, empty or null text throws, is logged
            // and yields false. Search order accepts 0 or 1.
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// インホン出力モードチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckIhoOutput(string value)
        {
            // Shared by the MKB_CallEx and MKB_EmergencyEx setters; 0 or 1.
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// モニター通話時間チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckMonitor(string value)
        {
            // Monitor setting accepts 0 or 1.
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 呼出かけ表示チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckCallDisp(string value)
        {
            // Call display accepts four values, 0 to 3.
            try { return RangeCheck(int.Parse(value), 0, 3); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 号室表示オフチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckRoomNoOff(string value)
        {
            // Room number display accepts 0 or 1.
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解錠時間チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckUnlockTime(string value)
        {
            // Unlock time accepts 0 to 20, with ACCESSCODE_MAX_GH as the upper bound.
            try { return RangeCheck(int.Parse(value), 0, ACCESSCODE_MAX_GH); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 音声言語チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckSoundLang(string value)
        {
            // Sound language accepts eight values, 0 to 7; the loader remaps some older NDM values
            // into this range before the setter runs.
            try { return RangeCheck(int.Parse(value), 0, 7); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 待ち受け画面チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckDMBStandByScreen(string value)
        {
            // Standby screen accepts 0 to 3.
            try { return RangeCheck(int.Parse(value), 0, 3); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// カメラ自動切換えチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckChangeCamera(string value)
        {
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 輝度チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckBrightness(string value)
        {
            // Brightness accepts 0 to 9.
            try { return RangeCheck(int.Parse(value), 0, 9); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 探索先チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckSearchMethod(string value)
        {
            // Search method accepts 0 to 3 and is shared by the MKB and DMB/DB settings.
            try { return RangeCheck(int.Parse(value), 0, 3); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// ワンタッチモニターチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckOnetouchMonitor(string value)
        {
            // One-touch monitor accepts 0 to 2.
            try { return RangeCheck(int.Parse(value), 0, 2); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 住宅間呼出チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckRoomCall(string value)
        {
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// ズームキーチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckCallZoomPoint(string value)
        {
            // Zoom point accepts 10 to 18 (ELEVATER_MAX + 2), so 0 fails; the enum value
            // Initialize assigns has to fall inside this span or Initialize throws.
            try { return RangeCheck(int.Parse(value), 10, ELEVATER_MAX + 2); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 受付情報チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckVisibility(string value)
        {
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// カメラ優先チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckPriorityCamera(string value)
        {
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// ナイトライトチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckNightLight(string value)
        {
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 表示デザインチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckDispDesign(string value)
        {
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// ライトボタンチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckLightBtn(string value)
        {
            // Light button accepts 0 to 100, the same span as residence call buttons.
            try { return RangeCheck(int.Parse(value), 0, 100); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 自分のID(サイト)チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckSelfMcxId(string value)
        {
            // Self ID runs from 1 to 32, the same range as building IDs; the loader forces a
            // derived ID outside this range back to 1.
            try { return RangeCheck(int.Parse(value), 1, BUILDINFO_MAX); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 建物情報チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckBuildinfo(BuildingInfo[] value)
        {
            // Requires exactly 32 slots. Each non-null slot needs an ID from 1 to 32, a building
            // number of at most 4 characters, a name of at most 32 and an IP text of at most 39,
            // each passing its per-character pattern. The cross-slot checks for required numbers,
            // duplicates and address ranges then run in that order; any exception yields false.
            try
            {
                // The two comparisons together demand a length equal to BUILDINFO_MAX: 31 or 33
                // slots fail.
                if ((value.Length < BUILDINFO_MAX) || (value.Length > BUILDINFO_MAX)) return false;

                foreach (BuildingInfo bi in value)
                {
                    if (bi != null)
                    {
                        if ((bi.ID < 1) || (bi.ID > BUILDINFO_MAX)) return false;

                        if (!string.IsNullOrEmpty(bi.No))
                        {
                            if (bi.No.Length > 4) return false;

                            if (!IsMatchRegx(bi.No, CommonFunc.GetRegx(eInputType.RoomNo))) return false;
                        }

                        if (!string.IsNullOrEmpty(bi.Name))
                        {
                            if (bi.Name.Length > BUILDINFO_MAX) return false;

                            if (!IsMatchRegx(bi.Name, CommonFunc.GetRegx(eInputType.RoomName))) return false;
                        }

                        // Unlike No and Name, an empty IP string still goes through these tests;
                        // IsMatchRegx accepts an empty string, so it passes.
                        if (bi.IpAdress != null)
                        {
                            // 39 characters is the length of a fully written IPv6 address: eight
                            // four-digit groups plus seven colons.
                            if (bi.IpAdress.Length > 39) return false;

                            if (!IsMatchRegx(bi.IpAdress, CommonFunc.GetRegx(eInputType.IPAddress))) return false;
                        }
                    }
                }

                // Runs after the field checks, so every number and address here already has a
                // valid length and character set.
                if (!CheckBuildInfoNecessary(value)) return false;

                if (!CheckBuildInfoOverlap(value)) return false;

                if (!CheckIPAddress(value)) return false;

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 号室名称情報必須チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckBuildInfoNecessary(BuildingInfo[] value)
        {
            // A slot that has a name or an IP address must also have a building number; a slot
            // with all three empty is allowed.
            foreach (BuildingInfo bi in value)
            {
                if (bi != null)
                {
                    if (string.IsNullOrEmpty(bi.No) && (!string.IsNullOrEmpty(bi.Name) || !string.IsNullOrEmpty(bi.IpAdress))) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 建物号室情報重複チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckBuildInfoOverlap(BuildingInfo[] value)
        {
            // Collects the non-empty building numbers and IP texts, then compares every pair in
            // each list, so a duplicate anywhere fails. The comparison is ordinal text equality,
            // so '2001:DB8::1' and '2001:db8::1' count as different values.
            List<string> no = new List<string>();
            List<string> iP = new List<string>();
            foreach (BuildingInfo bi in value)
            {
                if (bi != null)
                {
                    // Empty numbers and addresses are left out, so several unused slots do not
                    // clash with each other.
                    if (!string.IsNullOrEmpty(bi.No)) no.Add(bi.No);
                    if (!string.IsNullOrEmpty(bi.IpAdress)) iP.Add(bi.IpAdress);
                }
            }
            for (int i = 0; i < no.Count; ++i)
            {
                string tmp = no[i];
                for (int j = i + 1; j < no.Count; ++j)
                {
                    if (tmp.Equals(no[j])) return false;
                }
            }

            for (int i = 0; i < iP.Count; ++i)
            {
                string tmp = iP[i];
                for (int j = i + 1; j < iP.Count; ++j)
                {
                    if (tmp.Equals(iP[j])) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// IPアドレス重複チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckIPAddress(BuildingInfo[] value)
        {
            // Applies the Ip rules of CheckIPAddress to each non-empty building address; empty
            // addresses are allowed.
            foreach (BuildingInfo bi in value)
            {
                if ((bi != null) && !string.IsNullOrEmpty(bi.IpAdress) && !CheckIPAddress(bi.IpAdress, eIpAddressType.Ip)) return false;
            }
            return true;
        }

        /// <summary>
        /// 玄関情報チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckEntranceinfo(EntranceInfo[] value)
        {
            try
            {
                // Accepts at most 512 rows. Each non-null row needs a building ID from 1 to 32, an
                // entrance ID from 1 to 16, a required number of at most 6 characters and an
                // optional name of at most 32. The three grouping checks then run on the rows
                // sorted by building; any exception yields false.
                if (value.Length > ENTRANCEINFO_MAX) return false;

                foreach (EntranceInfo ei in value)
                {
                    if (ei != null)
                    {
                        if ((ei.BulidingID < 1) || (ei.BulidingID > BUILDINFO_MAX)) return false;

                        if ((ei.EntranceID < 1) || (ei.EntranceID > ELEVATER_MAX)) return false;

                        // Unlike residences, an entrance row cannot leave its number empty. Save
                        // writes only rows with a number (GetEntranceData), so a file it wrote
                        // meets this rule on reload.
                        if (string.IsNullOrEmpty(ei.No)) return false;

                        if (ei.No.Length > 6) return false;

                        if (!IsMatchRegx(ei.No, CommonFunc.GetRegx(eInputType.RoomNo))) return false;

                        if (ei.Name != null)
                        {
                            if (ei.Name.Length > BUILDINFO_MAX) return false;

                            if (!IsMatchRegx(ei.Name, CommonFunc.GetRegx(eInputType.RoomName))) return false;
                        }
                    }
                }

                // The three checks below each make their own sorted copy; their order only decides
                // which failure is reported first.
                if (!CheckEntranceInfoOverlapBuildID(value)) return false;

                if (!CheckEntranceInfoOverlapEntranceID(value)) return false;

                if (!CheckEntranceInfoOverlapEntranceNo(value)) return false;

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 同じ編成の玄関コード件数が15以下チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckEntranceInfoOverlapBuildID(EntranceInfo[] value)
        {
            // Limits each building to 16 entrances. Rows are sorted by building ID and walked run
            // by run: j advances while the ID equals the run's first row, so sameBuildId_Count
            // ends as the run length and i then jumps to the next run. Seventeen rows all in
            // building 2 give a count of 17 and fail.
            List<EntranceInfo> sortEi = new List<EntranceInfo>();
            foreach (EntranceInfo ei in value)
            {
                if (ei != null) sortEi.Add(ei);
            }
            // The run walk relies on EntranceComparer placing rows with equal building IDs next to
            // each other.
            sortEi.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));
            // With 15 rows or fewer no run can reach 17, so the walk is skipped.
            if (sortEi.Count > 15)
            {
                for (int i = 0; i < sortEi.Count;)
                {
                    int sameBuildId_Count = 1;
                    int j = i + 1;
                    for (; j < sortEi.Count; ++j)
                    {
                        if (sortEi[i].BulidingID != sortEi[j].BulidingID) break;
                        sameBuildId_Count++;
                    }
                    if (sameBuildId_Count > ELEVATER_MAX) return false;
                    i = j;
                }
            }
            return true;
        }

        /// <summary>
        /// 玄関ID 重複チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckEntranceInfoOverlapEntranceID(EntranceInfo[] value)
        {
            // Within a building, no two neighbouring rows of the sorted list may carry the same
            // entrance ID; pairs from different buildings are skipped with continue. Only
            // neighbours are compared.
            List<EntranceInfo> sortEi = new List<EntranceInfo>();
            foreach (EntranceInfo ei in value)
            {
                if (ei != null) sortEi.Add(ei);
            }
            sortEi.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));
            for (int i = 0; (i + 1) < sortEi.Count; ++i)
            {
                if (sortEi[i].BulidingID != sortEi[i + 1].BulidingID) continue;
                if (sortEi[i].EntranceID == sortEi[i + 1].EntranceID) return false;
            }

            return true;
        }

        /// <summary>
        /// 玄関 ID+ネーム　重複チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckEntranceInfoOverlapEntranceNo(EntranceInfo[] value)
        {
            // For each run of rows with the same building ID, the run's first row is compared by
            // number with every later row of the run, and i then jumps to the start of the next
            // run. No is non-empty here because CheckEntranceinfo requires it before calling this.
            List<EntranceInfo> sortEi = new List<EntranceInfo>();
            foreach (EntranceInfo ei in value)
            {
                if (ei != null) sortEi.Add(ei);
            }
            sortEi.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));

            for (int i = 0; i < sortEi.Count;)
            {
                int j = i + 1;
                for (; j < sortEi.Count; ++j)
                {
                    if (sortEi[i].BulidingID != sortEi[j].BulidingID) break;

                    // Ordinal equality: numbers differing only in case or leading zeros count as
                    // different.
                    if (sortEi[i].No.Equals(sortEi[j].No)) return false;
                }
                i = j;
            }
            return true;
        }

        /// <summary>
        /// 管理人室情報チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckGuardStationInfo(GuardStationInfo[] value)
        {
            try
            {
                // Accepts at most 128 rows. Each non-null row needs a building ID from 1 to 32, a
                // station ID from 1 to 4, a required number of at most 6 characters and an
                // optional name of at most 32. Grouping checks per building then run, followed by
                // three site-wide counts that each allow a flag on at most four stations; any
                // exception yields false.
                if (value.Length > GURDINFO_MAX) return false;

                foreach (GuardStationInfo gi in value)
                {
                    if (gi != null)
                    {
                        if ((gi.BulidingID < 1) || (gi.BulidingID > BUILDINFO_MAX)) return false;

                        // Station IDs 1 to 4 mirror the limit of four stations per building
                        // checked below.
                        if ((gi.GuardStationID < 1) || (gi.GuardStationID > 4)) return false;

                        if (string.IsNullOrEmpty(gi.No)) return false;

                        if (gi.No.Length > 6) return false;

                        if (!IsMatchRegx(gi.No, CommonFunc.GetRegx(eInputType.RoomNo))) return false;

                        if (gi.Name != null)
                        {
                            if (gi.Name.Length > BUILDINFO_MAX) return false;

                            if (!IsMatchRegx(gi.Name, CommonFunc.GetRegx(eInputType.RoomName))) return false;
                        }
                    }
                }

                if (!CheckManageUnitInfoOverlapBuildID(value)) return false;

                if (!CheckManageUnitInfoOverlapManegeUnitID(value)) return false;

                if (!CheckManageUnitInfoOverlapManegeUnitNo(value)) return false;

                if (!CheckManageUnitCallList(value)) return false;

                if (!CheckManageUnitForwardList(value)) return false;

                if (!CheckManageUniEmergencyList(value)) return false;

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 同じ編成の管理室件数が4以下チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckManageUnitInfoOverlapBuildID(GuardStationInfo[] value)
        {
            // Same run walk as the entrance version, with a cap of 4 stations per building: five
            // rows in building 1 give a count of 5 and fail. With 3 rows or fewer no run can
            // exceed 4, so the walk is skipped.
            List<GuardStationInfo> sortGi = new List<GuardStationInfo>();
            foreach (GuardStationInfo gi in value)
            {
                if (gi != null) sortGi.Add(gi);
            }
            sortGi.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));
            if (sortGi.Count > 3)
            {
                for (int i = 0; i < sortGi.Count;)
                {
                    int sameBuildId_Count = 1;
                    int j = i + 1;
                    for (; j < sortGi.Count; ++j)
                    {
                        if (sortGi[i].BulidingID != sortGi[j].BulidingID) break;
                        sameBuildId_Count++;
                    }
                    if (sameBuildId_Count > 4) return false;
                    i = j;
                }
            }
            return true;
        }

        /// <summary>
        /// 管理室重複チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckManageUnitInfoOverlapManegeUnitID(GuardStationInfo[] value)
        {
            // Neighbouring rows of the same building may not share a station ID.
            List<GuardStationInfo> sortGi = new List<GuardStationInfo>();
            foreach (GuardStationInfo gi in value)
            {
                if (gi != null) sortGi.Add(gi);
            }
            sortGi.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));
            for (int i = 0; (i + 1) < sortGi.Count; ++i)
            {
                if (sortGi[i].BulidingID != sortGi[i + 1].BulidingID) continue;
                if (sortGi[i].GuardStationID == sortGi[i + 1].GuardStationID) return false;
            }

            return true;
        }

        /// <summary>
        /// 管理室 重複チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckManageUnitInfoOverlapManegeUnitNo(GuardStationInfo[] value)
        {
            // The first row of each building run is compared by number with the rest of its run,
            // as in CheckEntranceInfoOverlapEntranceNo.
            List<GuardStationInfo> sortGi = new List<GuardStationInfo>();
            foreach (GuardStationInfo gi in value)
            {
                if (gi != null) sortGi.Add(gi);
            }
            sortGi.Sort(new GuardStationComparer(GuardStationComparer.eSortItem.BuildId));

            for (int i = 0; i < sortGi.Count;)
            {
                int j = i + 1;
                for (; j < sortGi.Count; ++j)
                {
                    if (sortGi[i].BulidingID != sortGi[j].BulidingID) break;

                    if (sortGi[i].No.Equals(sortGi[j].No)) return false;
                }
                i = j;
            }
            return true;
        }

        /// <summary>
        /// 管理室呼出件数が4以下チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckManageUnitCallList(GuardStationInfo[] value)
        {
            // Counts stations whose IsCall equals 1 across all buildings; a fifth such station
            // fails. Values other than 1 are not counted.
            int count = 0;
            foreach (GuardStationInfo gi in value)
            {
                if ((gi != null) && (gi.IsCall == 1)) ++count;
            }
            if (count > 4) return false;
            return true;
        }

        /// <summary>
        /// 管理室転送呼出件数が4以下チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckManageUnitForwardList(GuardStationInfo[] value)
        {
            // Same limit of four for stations whose IsForward equals 1.
            int count = 0;
            foreach (GuardStationInfo gi in value)
            {
                if ((gi != null) && (gi.IsForward == 1)) ++count;
            }
            if (count > 4) return false;
            return true;
        }

        /// <summary>
        /// 管理室緊急発報件数が4以下チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckManageUniEmergencyList(GuardStationInfo[] value)
        {
            // Same limit of four for stations whose IsEmergency equals 1.
            int count = 0;
            foreach (GuardStationInfo gi in value)
            {
                if ((gi != null) && (gi.IsEmergency == 1)) ++count;
            }
            if (count > 4) return false;
            return true;
        }

        /// <summary>
        /// サイトネームチェック
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool CheckSiteName(string name)
        {
            // Empty or null passes; otherwise at most 32 characters, each matching the SiteName
            // pattern.
            if (!string.IsNullOrEmpty(name))
            {
                if (name.Length > 32) return false;
                if (!IsMatchRegx(name, CommonFunc.GetRegx(eInputType.SiteName))) return false;
            }
            return true;
        }

        /// <summary>
        /// IPバージョンチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckIPVersion(string value)
        {
            // IP version accepts 0 or 1.
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// IPアドレスチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool CheckIPAddress(string value, eIpAddressType type)
        {
            // Empty or null passes. Otherwise the text must parse as an IPAddress and is then
            // classed by whether each character fits the IPv4 or the IPv6 pattern; anything else
            // fails. Type Ip applies the narrower ranges used for the unit and building addresses,
            // Server the wider IPv6 limit used for the gateway, DNS and NTP. There is no try
            // block, so conversion errors reach the caller.
            if (!string.IsNullOrEmpty(value))
            {
                IPAddress tmpIp;
                // IPAddress.TryParse also accepts short forms such as '10.1'; the part count test
                // below rejects those.
                if (!IPAddress.TryParse(value, out tmpIp)) return false;

                // IsMatchRegx tests one character at a time, so this asks whether every character
                // is allowed in IPv4 text, not whether the whole string is shaped like an address.
                if (IsMatchRegx(value, CommonFunc.GetRegx(eInputType.IPAddressIPv4)))
                {
                    String[] sp = value.Split('.');
                    // Fewer than four dot-separated parts fail and are logged as a format error.
                    if (sp.Length < 4)
                    {
                        Log.Write("IPv4 Format Err", Log.eLogType.Err, string.Empty);
                        return false;
                    }
                    String ip = String.Empty;
                    for (int i = 0; i < sp.Length; i++)
                    {
                        ip = ip + long.Parse(sp[i]).ToString("X2");
                    }
                    // Convert.ToInt64 with base 16 reads the joined digits: 'C0A80133' is
                    // 3232235827.
                    Int64 ipAdd = Convert.ToInt64(ip, 16);
                    if ((ipAdd <= 16777216) || (ipAdd >= 3758096383))
                    {
                        Log.Write("IPv4 Range Err", Log.eLogType.Err, string.Empty);
                        return false;
                    }
                }
                else if (IsMatchRegx(value, CommonFunc.GetRegx(eInputType.IPAddressIPv6)))
                {
                    // Only the first group is examined for range; fewer than two colon-separated
                    // parts fail.
                    string[] sp = value.Split(':');
                    if (sp.Length < 2)
                    {
                        Log.Write("IPv6 Format Err", Log.eLogType.Err, string.Empty);
                        return false;
                    }

                    // The first group is read as hex: '2001' is 8193, 'fd00' is 64768, 'fe80' is
                    // 65152.
                    int ipAdd = Convert.ToInt32(sp[0], 16);

                    if (type == eIpAddressType.Ip)
                    {

                        // For Ip the first group must fall in 8192 to 16383 (0x2000 to 0x3FFF) or
                        // in 64768 to 65023 (0xFD00 to 0xFDFF): '2001:db8::1' passes, 'fe80::1'
                        // fails.
                        if (((ipAdd < 8192) || (ipAdd > 16383)) && ((ipAdd < 64768) || (ipAdd > 65023)))
                        {
                            Log.Write("IPv6 Range Err", Log.eLogType.Err, string.Empty);
                            return false;
                        }
                    }
                    else
                    {
                        // For Server the first group may be anything up to 65279 (0xFEFF):
                        // 'fe80::1' passes, 'ff02::1' (65282) fails.
                        if (ipAdd > 65279) return false;
                    }

                }
                else
                {
                    // Text whose characters fit neither pattern fails, even though
                    // IPAddress.TryParse accepted it.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// IPアドレスとサブパスワードチェック
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="mask"></param>
        /// <returns></returns>
        public bool CheckMaskIPAdress(String ip, String mask)
        {
            // Treats the address and mask as 32-bit numbers and rejects an address whose network
            // part is zero or that equals the network or broadcast value of its subnet. Missing
            // input on either side, and IPv6 addresses, pass without any test.
            if (string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(mask)) return true;

            // IPv6 here means every character fits the IPv6 pattern; the mask is not compared in
            // that case.
            if (IsMatchRegx(ip, CommonFunc.GetRegx(eInputType.IPAddressIPv6)))
            {
                return true;
            }

            // The IpAddress setter runs CheckIPAddress before calling this, so the address here
            // has passed the IPv4 tests there.
            String[] sp = ip.Split('.');
            String sIp = String.Empty;

            for (int i = 0; i < sp.Length; i++)
            {
                // Same hex joining as in CheckIPAddress: each dotted part becomes two hex digits.
                sIp = sIp + long.Parse(sp[i]).ToString("X2");
            }

            sp = mask.Split('.');
            String sMask = String.Empty;

            for (int i = 0; i < sp.Length; i++)
            {
                sMask = sMask + long.Parse(sp[i]).ToString("X2");
            }

            Int64 iMask = Convert.ToInt64(sMask, 16);
            Int64 iIp = Convert.ToInt64(sIp, 16);
            Int64 ip1 = iMask & iIp;
            // XOR with 0xFFFFFFFF flips the 32 mask bits and leaves only the host bits: 0x000000FF
            // for 255.255.255.0.
            Int64 reverseMask = Convert.ToInt64(sMask, 16) ^ 0xFFFFFFFF;
            // The address with every host bit set, the subnet's broadcast value: 0xC0A801FF in the
            // example.
            Int64 ip2 = Convert.ToInt64(sIp, 16) | reverseMask;

            if (ip1 == 0 || ip1 == Convert.ToInt64(sIp, 16) || ip2 == Convert.ToInt64(sIp, 16))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// サブパスワードIPアドレスチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckSubNetMask(string value)
        {
            // Accepts only contiguous masks from /1 to /30. Empty or null passes; text with
            // characters outside the IPv4 pattern fails.
            if (string.IsNullOrEmpty(value)) return true;

            if (!IsMatchRegx(value, CommonFunc.GetRegx(eInputType.IPAddressIPv4)))
                return false;

            String[] sp = value.Split('.');
            String st = String.Empty;

            for (int i = 0; i < sp.Length; i++)
            {
                st = st + long.Parse(sp[i]).ToString("X2");
            }

            // x holds a run of leading one bits, starting with only the top bit; y is the next bit
            // to add to the run.
            Int64 x = 2147483648;
            Int64 y = 2147483648;
            Int64 z = Convert.ToInt64(st, 16);

            for (int i = 0; i <= 30; i++)
            {
                x = x | y;

                if (x == z)
                    break;

                y >>= (int)1;
            }

            // 4294967292 is 0xFFFFFFFC, the /30 mask. Anything larger, the /31 mask 0xFFFFFFFE or
            // the no-match result, fails.
            if (x > 4294967292)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// NTPサーバIPアドレスチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckNtpServerAddress(string value)
        {
            // Empty or null passes. Text whose characters all fit the IPAddress pattern is checked
            // as an address with the Server rules; otherwise the whole string must match the
            // Domain pattern and be 4 to 253 characters long.
            if (!string.IsNullOrEmpty(value))
            {
                if (IsMatchRegx(value, CommonFunc.GetRegx(eInputType.IPAddress)))
                {
                    if (!CheckIPAddress(value, eIpAddressType.Server)) return false;
                }
                else if (Regex.IsMatch(value, CommonFunc.GetRegx(eInputType.Domain)))
                {
                    // Unlike IsMatchRegx, Regex.IsMatch here tests the Domain pattern against the
                    // whole string at once.
                    if ((value.Length < 4) || (value.Length > 253)) return false;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// プロトコル番号チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckProtNo(string value)
        {
            // A port must lie in 1 to 65535 and must not appear in SystemIni.NG_PORT: 0 and 65536
            // fail on range, and a listed port fails on the loop. Non-numeric text yields false
            // after logging.
            try
            {
                if (RangeCheck(int.Parse(value), PORT_MIN, PORT_MAX))
                {
                    foreach (int portNo in SystemIni.NG_PORT)
                    {
                        // The text is parsed again for each comparison; it has already parsed once
                        // above, so this cannot throw.
                        if (int.Parse(value) == portNo) return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 映像品質チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckImageQuality(string value)
        {
            // Image quality accepts 0 to 2.
            try
            {
                if (!RangeCheck(int.Parse(value), 0, 2)) return false;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// NTP使用有無チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckNTPIsUse(string value)
        {
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// タイムゾーンチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckTimeZone(string value)
        {
            // Time zone index accepts 0 to 98.
            try { return RangeCheck(int.Parse(value), 0, 98); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// サマータイムチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckSummerTime(string value)
        {
            // Summer time accepts 0 or 1.
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解錠パスワードチェック
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool CheckUnlockPass(string name)
        {
            // Empty or null passes; otherwise at most 32 characters, each matching the Password
            // pattern.
            if (!string.IsNullOrEmpty(name))
            {
                if (name.Length > 32) return false;
                if (!IsMatchRegx(name, CommonFunc.GetRegx(eInputType.Password))) return false;
            }
            return true;
        }

        /// <summary>
        /// 時刻指定を行うか否かチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckIsScheduleTime(string value)
        {
            // Schedule enable flag, 0 or 1.
            try { return RangeCheck(int.Parse(value), 0, 1); }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// スケジュールチェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckSchedule(string value)
        {
            // Expects 'H:M' text. Unlike most checks, empty fails, which is why Initialize and the
            // loader supply '00:00'. Hours 0 to 23 and minutes 0 to 59 are parsed separately with
            // no digit count, so '7:5' passes and '24:00' fails; text without a colon throws on
            // sp[1] and yields false.
            try
            {
                if (string.IsNullOrEmpty(value)) return false;
                string[] sp = value.Split(':');
                if (!RangeCheck(int.Parse(sp[0]), 0, 23)) return false;
                if (!RangeCheck(int.Parse(sp[1]), 0, 59)) return false;
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 正規表現Mach(1文字づつ)
        /// </summary>
        /// <param name="value"></param>
        /// <param name="regx"></param>
        /// <returns></returns>
        private bool IsMatchRegx(string value, string regx)
        {
            // Tests every character on its own against the pattern, so callers must pass a pattern
            // that describes a single allowed character. An empty string passes because the loop
            // never runs; a null string throws in foreach.
            foreach (char cs in value)
            {
                if (!Regex.IsMatch(cs.ToString(), regx)) return false;
            }
            return true;
        }

        /// <summary>
        /// 文字列右トリム
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string RTrim(String text)
        {
            // 右側からスペースが出る位置（配列の添え字）を探す
            char[] ch = text.ToCharArray();
            // Reversing the characters lets the index of the first non-space equal the number of
            // trailing spaces.
            Array.Reverse(ch);

            int spaceCount = 0;
            int i = 0;
            for (i = 0; i < ch.Length; ++i)
            {
                // スペース以外出てきたら、そこで終了
                if (!ch[i].Equals(' '))
                {
                    // '1234  ' reversed is '  4321'; the first non-space sits at index 2, so two
                    // characters are removed below, leaving '1234'.
                    spaceCount = i;
                    break;
                }
            }

            string rightTrimedString = "";
            // spaceCount stays 0 when there are no trailing spaces and also when the text is all
            // spaces, because the loop then never breaks; in both cases the text comes back
            // unchanged. Only the space character is trimmed, not tabs.
            if (spaceCount > 0)
            {
                // 右側からスペースが出る数
                rightTrimedString = text.Remove(ch.Length - spaceCount);
            }
            else
            {
                // Returns the same instance when nothing is trimmed.
                rightTrimedString = text;
            }

            return rightTrimedString;
        }

        /// <summary>
        /// 指定された敷地内に同じネームがいないかチェック
        /// </summary>
        /// <param name="roomNo"></param>
        /// <param name="regList"></param>
        /// <returns></returns>
        private bool IsExistSameRoomName(string roomNo, List<ResidenceInfo> regList)
        {
            // Returns true when two or more rows share the room number and one of them has no
            // resident name or two of them have the same name. The number is stored in
            // m_TargetRoomNo for the FindAll predicate; a call with the same number as the
            // previous call returns false at once.
            if (m_TargetRoomNo != roomNo)
            {
                m_TargetRoomNo = roomNo;
            }
            else
            {
                return false;
            }

            // FindOverlapResidence compares each row with m_TargetRoomNo, so the field has to be
            // set before this call, as it is just above.
            List<ResidenceInfo> searchRi = regList.FindAll(FindOverlapResidence);
            // A room number held by a single row can never conflict.
            if (searchRi.Count < 2) return false;

            // Sorting by resident name places equal names next to each other: names B, A, B sort
            // to A, B, B and the second pair matches below.
            searchRi.Sort(new ResidenceComparer(ResidenceComparer.eSortItem.ResidName));

            for (int i = 0; i < searchRi.Count; i++)
            {
                // A blank resident name among rows sharing a room counts as a conflict.
                if ((searchRi[i].ResidName == null) || string.IsNullOrEmpty(searchRi[i].ResidName.ToString()))
                {
                    return true;
                }
                if (((i + 1) != searchRi.Count) && searchRi[i].ResidName.Equals(searchRi[i + 1].ResidName)) return true;
            }
            return false;

        }
        /// <summary>
        /// Room number currently searched by FindOverlapResidence; shared state written by
        /// CheckSameRoomName and IsExistSameRoomName.
        /// </summary>
        private string m_TargetRoomNo = "";
        private bool FindOverlapResidence(ResidenceInfo ri)
        {
            // RoomNo is non-empty for each row passed in, since CheckSameRoomName collects only
            // rows with a room number.
            return ri.RoomNo.Equals(m_TargetRoomNo);
        }

        /// <summary>
        /// 指定された値が指定された範囲内にあるかどうかチェック
        /// </summary>
        /// <param name="val"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private bool RangeCheck(int val, int min, int max)
        {
            // 範囲外なら、False
            if ((val < min) || (val > max))
            {
                // Both bounds are inclusive. A value outside them is logged with the allowed span,
                // e.g. '[Setable Range:0-1 (setted value:2)]', before false is returned.
                Log.Write(string.Format("[Setable Range:{0}-{1} (setted value:{2})]", min, max, val));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 2列以上リンク設定の起動設定の件数相違
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsCorrectLink(ResidenceInfo[] value)
        {
            // Checks each row's filled link slots after converting them with
            // CommonFunc.ConvertLinkData and rejects a row that lists the same link twice. Any
            // exception, such as int.Parse failing on a converted value, is logged and yields
            // false.
            List<string> tmpLink = new List<string>();
            string tmp = "";
            string link = "";
            int number = 0;

            try
            {
                foreach (ResidenceInfo ri in value)
                {
                    if (ri != null)
                    {
                        if (ri.Link != null)
                        {
                            // tmpLink is reused across rows, so it is cleared before the current
                            // row's non-empty slots are collected.
                            tmpLink.Clear();
                            foreach (String l in ri.Link)
                            {
                                // A null slot throws on Equals here, and the whole check returns
                                // false through the catch.
                                if (!l.Equals(String.Empty))
                                {
                                    tmpLink.Add(l);
                                }
                            }
                        }

                        // Sorting places equal links next to each other for the duplicate test at
                        // the end of the loop.
                        tmpLink.Sort();

                        // tmp restarts empty for each row, so duplicates are only looked for
                        // within one row.
                        tmp = "";
                        foreach (String l in tmpLink)
                        {
                            if (!string.IsNullOrEmpty(l))
                            {
                                link = CommonFunc.ConvertLinkData(l, true);

                                // Converted values starting with 'C' must be exactly three
                                // characters: 'C', then A, B or S, then 1 or 2. 'CA1' and 'CS2'
                                // pass; 'CD1' and 'CA3' fail.
                                if (link[0] == 'C')
                                {
                                    if (link.Length != 3) return false;

                                    if ((link[1] != 'A') && (link[1] != 'B') && (link[1] != 'S')) return false;

                                    number = int.Parse(link.Substring(2));
                                    if ((number != 1) && (number != 2)) return false;
                                }
                                else
                                {
                                    // Any other converted value needs a leading character followed
                                    // by a number from 1 to 500; a tail of 0, 501 or non-digits
                                    // fails, the last through the catch.
                                    if (link.Length < 2) return false;
                                    number = int.Parse(link.Substring(1));
                                    if ((number < 1) || (number > RESIDENCE_MAX)) return false;
                                }
                            }
                            // Compares each raw slot with the previous one in sorted order; the
                            // empty starting value of tmp keeps the first slot from matching.
                            if (!tmp.Equals("") && tmp.Equals(l)) return false;
                            tmp = l;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                return false;
            }
        }
        #endregion Check

        #region property

        /// <summary>
        /// File flavour: loading a path ending in 'ghn' sets GH, any other path NewGT, and a MODE
        /// line in the file can then override it.
        /// </summary>
        private eMode m_Mode = eMode.NewGT;

        public eMode Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }

        /// <summary>
        /// Edit flag, reset to NonEdit by Initialize, a successful LoadUnitDataSaveFile and Save;
        /// the setter stores whatever is assigned.
        /// </summary>
        private eChangeState m_ChangeState;

        public eChangeState ChangeState
        {
            get { return m_ChangeState; }
            set
            {
                m_ChangeState = value;
            }
        }
        /// <summary>
        /// Stored without validation; CheckLangMode is the check for text input.
        /// </summary>
        private Lang m_LangMode;

        public Lang LangMode
        {
            get { return m_LangMode; }
            set { m_LangMode = value; }
        }

        private string m_ContractorCode;
        /// <summary>
        /// NFC IDs start as empty strings, which CheckNfcTagId accepts.
        /// </summary>
        private string m_ContractorNfcId = string.Empty;

        public string ContractorCode
        {
            get { return m_ContractorCode; }
            set
            {
                // The pattern used by every validated setter below: store only if the check
                // passes, otherwise UnitSettingErr logs and throws, so the previous value stays
                // and the caller receives the exception.
                if (CheckIdCode(value, Authorized.eEditAuthority.CONTRACTOR))
                {
                    m_ContractorCode = value;
                }
                else
                {
                    UnitSettingErr("Contractor Code", value);
                }
            }
        }

        public string ContractorNfcTagId
        {
            get { return m_ContractorNfcId; }
            set
            {
                // Both NFC setters share CheckNfcTagId: empty, or 8, 14, 16 or 20 hex digits.
                if (CheckNfcTagId(value))
                {
                    m_ContractorNfcId = value;
                }
                else
                {
                    UnitSettingErr("Contractor NFC Tag Id", value);
                }
            }
        }

        private string m_ManagerCode;
        private string m_ManagerNfcId = string.Empty;

        public string ManagerCode
        {
            get { return m_ManagerCode; }
            set
            {
                // Manager codes must start with '#'; the loader rewrites a stored '*' prefix so
                // such files still load.
                if (CheckIdCode(value, Authorized.eEditAuthority.MANAGER))
                {
                    m_ManagerCode = value;
                }
                else
                {
                    UnitSettingErr("Manager Code", value);
                }
            }
        }

        public string ManagerNfcTagId
        {
            get { return m_ManagerNfcId; }
            set
            {
                if (CheckNfcTagId(value))
                {
                    m_ManagerNfcId = value;
                }
                else
                {
                    UnitSettingErr("Manager NFC Tag Id", value);
                }
            }
        }

        private int m_AccessCodeFigure;

        public int AccessCodeFigure
        {
            get { return m_AccessCodeFigure; }
            set
            {
                // 4 to 6 digits; the AccCode setter reads this value, so it has to be assigned
                // before the codes.
                if (CheckAccessCodeFigure(value.ToString()))
                {
                    m_AccessCodeFigure = value;
                }
                else
                {
                    UnitSettingErr("AccessCode Figure", value);
                }
            }
        }

        private AccessCode[] m_AccessCode;

        public AccessCode[] AccCode
        {
            get { return m_AccessCode; }
            set
            {
                // The list is validated against the current AccessCodeFigure, so that figure must
                // be assigned first; Initialize, the loader and Save all keep ACCESSCODEFIG before
                // ACCESSCODE.
                if (CheckAccessCodeList(value, AccessCodeFigure))
                {
                    m_AccessCode = value;
                }
                else
                {
                    UnitSettingErr("AccessCode", value);
                }
            }
        }

        private int m_OpeTimer;

        public int OpeTimer
        {
            get { return m_OpeTimer; }
            set
            {
                // 15 to 99.
                if (CheckOpeTimer(value.ToString()))
                {
                    m_OpeTimer = value;
                }
                else
                {
                    UnitSettingErr("Operaiton Timer", value);
                }
            }
        }

        private int m_PrgTimer;

        public int PrgTimer
        {
            get { return m_PrgTimer; }
            set
            {
                // 30 to 99.
                if (CheckPrgTimer(value.ToString()))
                {
                    m_PrgTimer = value;
                }
                else
                {
                    UnitSettingErr("Setting Timer", value);
                }
            }
        }

        private int m_CallTimer;

        public int CallTimer
        {
            get { return m_CallTimer; }
            set
            {
                // 30 to 99.
                if (CheckCallTimer(value.ToString()))
                {
                    m_CallTimer = value;
                }
                else
                {
                    UnitSettingErr("Call Timer", value);
                }
            }
        }

        private int m_ScrollSpeed;

        public int ScrollSpeed
        {
            get { return m_ScrollSpeed; }
            set
            {
                // 0 to 9.
                if (CheckScrollSpeed(value.ToString()))
                {
                    m_ScrollSpeed = value;
                }
                else
                {
                    UnitSettingErr("Scroll Speed", value);
                }
            }
        }

        private string m_DispMessage;

        public string DispMessage
        {
            get { return m_DispMessage; }
            set
            {
                // The text is converted with ConvertSpecialChar(…, true) before it is checked and
                // stored; Save writes it back through ConvertSpecialChar(…, false).
                value = CommonFunc.ConvertSpecialChar(value, true);
                if (CheckMessage(value))
                {
                    m_DispMessage = value;
                }
                else
                {
                    UnitSettingErr("Disp Message", value);
                }
            }
        }

        private ResidenceInfo[] m_Residence;

        public ResidenceInfo[] Residence
        {
            get { return m_Residence; }
            set
            {
                // Only the array passed in is checked; elements replaced later through the getter,
                // as Initialize does after assigning an array of nulls, are not rechecked.
                if (CheckResidence(value))
                {
                    m_Residence = value;
                }
                else
                {
                    UnitSettingErr("Residence", value);
                }
            }
        }

        private ElevatorInfo[] m_Elevator;

        public ElevatorInfo[] Elevator
        {
            get { return m_Elevator; }
            set
            {
                // At most 16 elevators with the field ranges of CheckElevator.
                if (CheckElevator(value))
                {
                    m_Elevator = value;
                }
                else
                {
                    UnitSettingErr("Lift 1", value);
                }
            }
        }

        /// <summary>
        /// Per-elevator flags with no validation; Initialize sets all 16 to false, and Save does
        /// not write them.
        /// </summary>
        private bool[] m_ElevatorConnectState;

        public bool[] ElevatorConnectState
        {
            get { return m_ElevatorConnectState; }
            set
            {
                m_ElevatorConnectState = value;
            }
        }


        private ResidenceElevatorInfo[] m_LcOutput;

        public ResidenceElevatorInfo[] LcOutput
        {
            get { return m_LcOutput; }
            set
            {
                // At most 500 rows, each with an ID of 1 to 500 and outputs of 0 to 20.
                if (CheckResidenceElevator(value))
                {
                    m_LcOutput = value;
                }
                else
                {
                    UnitSettingErr("Lift 2", value);
                }
            }
        }

        private int m_MKB_CallEx;

        public int MKB_CallEx
        {
            get { return m_MKB_CallEx; }
            set
            {
                // The call output and the emergency output both use CheckIhoOutput: 0 or 1.
                if (CheckIhoOutput(value.ToString()))
                {
                    m_MKB_CallEx = value;
                }
                else
                {
                    UnitSettingErr("GT-MKB Call Ex", value);
                }
            }
        }

        private int m_MKB_EmergencyEx;

        public int MKB_EmergencyEx
        {
            get { return m_MKB_EmergencyEx; }
            set
            {
                if (CheckIhoOutput(value.ToString()))
                {
                    m_MKB_EmergencyEx = value;
                }
                else
                {
                    UnitSettingErr("GT-MKB Emergency Ex", value);
                }
            }
        }

        private int m_MKB_SearchOrder;

        public int MKB_SearchOrder
        {
            get { return m_MKB_SearchOrder; }
            set
            {
                // 0 or 1, the same rule as DMB_DB_SearchOrder.
                if (CheckSearchOrder(value.ToString()))
                {
                    m_MKB_SearchOrder = value;
                }
                else
                {
                    UnitSettingErr("GT-MKB Search Order", value);
                }
            }
        }

        private int m_MKB_SearchMethod;

        public int MKB_SearchMethod
        {
            get { return m_MKB_SearchMethod; }
            set
            {
                // 0 to 3, shared with DMB_DB_SearchMethod.
                if (CheckSearchMethod(value.ToString()))
                {
                    m_MKB_SearchMethod = value;
                }
                else
                {
                    UnitSettingErr("GT-MKB Search Method", value);
                }
            }
        }

        private int m_MKB_OnetouchMonitor;

        public int MKB_OnetouchMonitor
        {
            get { return m_MKB_OnetouchMonitor; }
            set
            {
                // 0 to 2.
                if (CheckOnetouchMonitor(value.ToString()))
                {
                    m_MKB_OnetouchMonitor = value;
                }
                else
                {
                    UnitSettingErr("GT-MKB Onetouch Monitor", value);
                }
            }
        }

        private int m_MKB_RoomCall;

        public int MKB_RoomCall
        {
            get { return m_MKB_RoomCall; }
            set
            {
                // 0 or 1.
                if (CheckRoomCall(value.ToString()))
                {
                    m_MKB_RoomCall = value;
                }
                else
                {
                    UnitSettingErr("GT-MKB Room Call", value);
                }
            }
        }

        private int m_DMB_DB_SearchOrder;

        public int DMB_DB_SearchOrder
        {
            get { return m_DMB_DB_SearchOrder; }
            set
            {
                if (CheckSearchOrder(value.ToString()))
                {
                    m_DMB_DB_SearchOrder = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB/DB Search Order", value);
                }
            }
        }

        private int m_DMB_DB_RoomNoDisp;

        public int DMB_DB_RoomNoDisp
        {
            get { return m_DMB_DB_RoomNoDisp; }
            set
            {
                // 0 or 1.
                if (CheckRoomNoOff(value.ToString()))
                {
                    m_DMB_DB_RoomNoDisp = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB RoomNo Display", value);
                }
            }
        }

        private int m_DMB_Monitor;

        public int DMB_Monitor
        {
            get { return m_DMB_Monitor; }
            set
            {
                // 0 or 1.
                if (CheckMonitor(value.ToString()))
                {
                    m_DMB_Monitor = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB Monitor", value);
                }
            }
        }

        /// <summary>
        /// Backing field of the DMB_CallWindow property, saved under the DMB_CALL_WINDOW key.
        /// </summary>
        private int m_DMB_CallDisp;

        public int DMB_CallWindow
        {
            get { return m_DMB_CallDisp; }
            set
            {
                // 0 to 3.
                if (CheckCallDisp(value.ToString()))
                {
                    m_DMB_CallDisp = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB Call Display", value);
                }
            }
        }

        private int m_DMB_UnlockTime;

        public int DMB_UnlockTime
        {
            get { return m_DMB_UnlockTime; }
            set
            {
                // 0 to 20.
                if (CheckUnlockTime(value.ToString()))
                {
                    m_DMB_UnlockTime = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB Unlock Time", value);
                }
            }
        }

        private int m_DMB_SoundLang;

        public int DMB_SoundLang
        {
            get { return m_DMB_SoundLang; }
            set
            {
                // 0 to 7.
                if (CheckSoundLang(value.ToString()))
                {
                    m_DMB_SoundLang = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB Sound Language", value);
                }
            }
        }

        private int m_DMB_DB_StandByScreen;

        public int DMB_DB_StandByScreen
        {
            get { return m_DMB_DB_StandByScreen; }
            set
            {
                // 0 to 3.
                if (CheckDMBStandByScreen(value.ToString()))
                {
                    m_DMB_DB_StandByScreen = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB And GT-DB Stand By Screen", value);
                }
            }
        }

        private int m_DMB_ChangeCamera;

        public int DMB_ChangeCamera
        {
            get { return m_DMB_ChangeCamera; }
            set
            {
                // 0 or 1.
                if (CheckChangeCamera(value.ToString()))
                {
                    m_DMB_ChangeCamera = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB Change Camera", value);
                }
            }
        }

        private int m_DMB_Brightness;

        public int DMB_Brightness
        {
            get { return m_DMB_Brightness; }
            set
            {
                // 0 to 9.
                if (CheckBrightness(value.ToString()))
                {
                    m_DMB_Brightness = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB Brightness", value);
                }
            }
        }

        private int m_DMB_DB_SearchMethod;

        public int DMB_DB_SearchMethod
        {
            get { return m_DMB_DB_SearchMethod; }
            set
            {
                if (CheckSearchMethod(value.ToString()))
                {
                    m_DMB_DB_SearchMethod = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB/DB Search Method", value);
                }
            }
        }

        private int m_DMB_DB_CallZoomPoint;

        public int DMB_DB_CallZoomPoint
        {
            get { return m_DMB_DB_CallZoomPoint; }
            set
            {
                // 10 to 18.
                if (CheckCallZoomPoint(value.ToString()))
                {
                    m_DMB_DB_CallZoomPoint = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB/DB Call Zoom Point", value);
                }
            }
        }

        private int m_DMB_DB_Visibility;

        public int DMB_DB_Visibility
        {
            get { return m_DMB_DB_Visibility; }
            set
            {
                if (CheckVisibility(value.ToString()))
                {
                    m_DMB_DB_Visibility = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB/DB Visibility", value);
                }
            }
        }

        private int m_DMB_PriorityCamera;

        public int DMB_PriorityCamera
        {
            get { return m_DMB_PriorityCamera; }
            set
            {
                if (CheckPriorityCamera(value.ToString()))
                {
                    m_DMB_PriorityCamera = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB Priority Camera", value);
                }
            }
        }

        private int m_DMB_NightLight;

        public int DMB_NightLight
        {
            get { return m_DMB_NightLight; }
            set
            {
                if (CheckNightLight(value.ToString()))
                {
                    m_DMB_NightLight = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB Night Light", value);
                }
            }
        }

        private int m_DMB_DispDesign;

        public int DMB_DispDesign
        {
            get { return m_DMB_DispDesign; }
            set
            {
                if (CheckDispDesign(value.ToString()))
                {
                    m_DMB_DispDesign = value;
                }
                else
                {
                    UnitSettingErr("GT-DMB Display Design Pattern", value);
                }
            }
        }

        private int m_DB_LightBtn;

        public int DB_LightBtn
        {
            get { return m_DB_LightBtn; }
            set
            {
                // 0 to 100.
                if (CheckLightBtn(value.ToString()))
                {
                    m_DB_LightBtn = value;
                }
                else
                {
                    UnitSettingErr("GT-DB Light Button", value);
                }
            }
        }

        private int m_selfMcxId;

        public int SelfMcxId
        {
            get { return m_selfMcxId; }
            set
            {
                // 1 to 32; the loader also reads this value when it builds a default IP address.
                if (CheckSelfMcxId(value.ToString()))
                {
                    m_selfMcxId = value;
                }
                else
                {
                    UnitSettingErr("SELF ID", value);
                }
            }
        }

        private BuildingInfo[] m_Buildinfo;

        public BuildingInfo[] Buildinfo
        {
            get { return m_Buildinfo; }
            set
            {
                // Exactly 32 slots, with the field and cross-slot rules of CheckBuildinfo.
                if (CheckBuildinfo(value))
                {
                    m_Buildinfo = value;
                }
                else
                {
                    UnitSettingErr("Building Info", value);
                }
            }
        }

        private EntranceInfo[] m_EntranceInfo;

        public EntranceInfo[] EntInfo
        {
            get { return m_EntranceInfo; }
            set
            {
                // At most 512 rows, with the per-building rules of CheckEntranceinfo.
                if (CheckEntranceinfo(value))
                {
                    m_EntranceInfo = value;
                }
                else
                {
                    UnitSettingErr("Entrance Info", value);
                }
            }
        }

        private GuardStationInfo[] m_GuardStationInfo;

        public GuardStationInfo[] GuardInfo
        {
            get { return m_GuardStationInfo; }
            set
            {
                // At most 128 rows, with per-building and site-wide limits of four.
                if (CheckGuardStationInfo(value))
                {
                    m_GuardStationInfo = value;
                }
                else
                {
                    UnitSettingErr("Guard Station Info", value);
                }
            }
        }


        /// <summary>
        /// This field and the network fields below are public, so code that writes them directly
        /// does not go through the property checks.
        /// </summary>
        public string m_SiteName = String.Empty;
        public string SiteName
        {
            get { return m_SiteName; }
            set
            {
                if (CheckSiteName(value))
                {
                    m_SiteName = value;
                }
                else
                {
                    UnitSettingErr("Site Name", value);
                }
            }
        }

        public int m_IpVer;
        public int IPVer
        {
            get { return m_IpVer; }
            set
            {
                // 0 or 1.
                if (CheckIPVersion(value.ToString()))
                {
                    m_IpVer = value;
                }
                else
                {
                    UnitSettingErr("IP Version", value);
                }
            }
        }

        public String m_IpAddress = String.Empty;
        public String IpAddress
        {
            get { return m_IpAddress; }
            set
            {
                // value.ToString() throws NullReferenceException for a null address before any
                // check runs; empty text passes CheckIPAddress.
                if (CheckIPAddress(value.ToString(), eIpAddressType.Ip))
                {
                    // A non-empty address must also fit the current SubnetMask, so SubnetMask has
                    // to be assigned before IpAddress; Initialize, the loader's file order and
                    // Save all keep the mask first.
                    if (string.IsNullOrEmpty(value) || (!string.IsNullOrEmpty(value) && CheckMaskIPAdress(value.ToString(), SubnetMask)))
                    {
                        m_IpAddress = value;
                    }
                    else
                    {
                        UnitSettingErr("NetWorkSetting IPAddress Address Mask Err", string.Format("<IPAddr>{0} <SubnetMask>{1}", value, SubnetMask));
                    }
                }
                else
                {
                    UnitSettingErr("NetWorkSetting Default IPAddress Address", value);
                }
                // Reached only when neither error path threw, so it stores the value already
                // accepted above.
                m_IpAddress = value;
            }
        }

        public String m_SubnetMask = String.Empty;
        public String SubnetMask
        {
            get { return m_SubnetMask; }
            set
            {
                // Checks the mask alone; the address-against-mask test runs in the IpAddress
                // setter, so changing only the mask does not recheck a stored address.
                if (CheckSubNetMask(value.ToString()))
                {
                    m_SubnetMask = value;
                }
                else
                {
                    UnitSettingErr("Subnet Mask", value);
                }
            }
        }

        public String m_DefaultGateway = String.Empty;
        public String DefaultGateway
        {
            get { return m_DefaultGateway; }
            set
            {
                // The gateway and both DNS servers use the Server rules, which allow the wider
                // IPv6 range.
                if (CheckIPAddress(value.ToString(), eIpAddressType.Server))
                {
                    m_DefaultGateway = value;
                }
                else
                {
                    UnitSettingErr("Default Gateway Sever Address", value);
                }
            }
        }

        public String m_PriorityDns = String.Empty;
        public String PriorityDns
        {
            get { return m_PriorityDns; }
            set
            {
                if (CheckIPAddress(value.ToString(), eIpAddressType.Server))
                {
                    m_PriorityDns = value;
                }
                else
                {
                    UnitSettingErr("Priority Dns Sever Address", value);
                }
            }
        }

        public String m_SecondaryDns = String.Empty;
        public String SecondaryDns
        {
            get { return m_SecondaryDns; }
            set
            {
                if (CheckIPAddress(value.ToString(), eIpAddressType.Server))
                {
                    m_SecondaryDns = value;
                }
                else
                {
                    UnitSettingErr("Secondary Dns Sever Address", value);
                }
            }
        }

        public String m_NTPAddress = String.Empty;
        public String NTPAddress
        {
            get { return m_NTPAddress; }
            set
            {
                // Accepts an address under the Server rules or a domain name of 4 to 253
                // characters.
                if (CheckNtpServerAddress(value.ToString()))
                {
                    m_NTPAddress = value;
                }
                else
                {
                    UnitSettingErr("NTP Sever Address", value);
                }
            }
        }

        public int m_NTPPort;
        public int NTPPort
        {
            get { return m_NTPPort; }
            set
            {
                // All five port settings go through CheckProtNo; nothing here compares them with
                // one another.
                if (CheckProtNo(value.ToString()))
                {
                    m_NTPPort = value;
                }
                else
                {
                    UnitSettingErr("NTP Server Port", value);
                }
            }
        }

        public int m_NTPIsUse;
        public int NTPIsUse
        {
            get { return m_NTPIsUse; }
            set
            {
                // 0 or 1.
                if (CheckNTPIsUse(value.ToString()))
                {
                    m_NTPIsUse = value;
                }
                else
                {
                    UnitSettingErr("NTP Use Setting", value);
                }
            }
        }

        public int m_TimeZone;
        public int TimeZone
        {
            get { return m_TimeZone; }
            set
            {
                // 0 to 98.
                if (CheckTimeZone(value.ToString()))
                {
                    m_TimeZone = value;
                }
                else
                {
                    UnitSettingErr("Time Zone", value);
                }
            }
        }

        public int m_SummerTime;
        public int SummerTime
        {
            get { return m_SummerTime; }
            set
            {
                if (CheckSummerTime(value.ToString()))
                {
                    m_SummerTime = value;
                }
                else
                {
                    UnitSettingErr("Summer Time", value);
                }
            }
        }

        public int m_ComPort;
        public int ComPort
        {
            get { return m_ComPort; }
            set
            {
                if (CheckProtNo(value.ToString()))
                {
                    m_ComPort = value;
                }
                else
                {
                    UnitSettingErr("Communication Port", value);
                }
            }
        }

        public int m_UnlockPort;
        public int UnlockPort
        {
            get { return m_UnlockPort; }
            set
            {
                if (CheckProtNo(value.ToString()))
                {
                    m_UnlockPort = value;
                }
                else
                {
                    UnitSettingErr("Unlock Port", value);
                }
            }
        }

        public String m_UnlockPass;
        public String UnlockPass
        {
            get { return m_UnlockPass; }
            set
            {
                if (CheckUnlockPass(value))
                {
                    m_UnlockPass = value;
                }
                else
                {
                    // The rejected password is replaced by '****' in the log entry and the
                    // exception message.
                    UnitSettingErr("Unlock Password", "****");
                }
            }
        }

        public int m_AudioPort;
        public int AudioPort
        {
            get { return m_AudioPort; }
            set
            {
                if (CheckProtNo(value.ToString()))
                {
                    m_AudioPort = value;
                }
                else
                {
                    UnitSettingErr("Audio Port", value);
                }
            }
        }

        public int m_VideoPort;
        public int VideoPort
        {
            get { return m_VideoPort; }
            set
            {
                if (CheckProtNo(value.ToString()))
                {
                    m_VideoPort = value;
                }
                else
                {
                    UnitSettingErr("Video Port", value);
                }
            }
        }

        public int m_ImageQuality;
        public int ImageQuality
        {
            get { return m_ImageQuality; }
            set
            {
                if (CheckImageQuality(value.ToString()))
                {
                    m_ImageQuality = value;
                }
                else
                {
                    UnitSettingErr("Image Quality", value);
                }
            }
        }

        public int m_ScheduleTime1;
        public int ScheduleTime1
        {
            get { return m_ScheduleTime1; }
            set
            {
                // Both schedule enable flags accept 0 or 1.
                if (CheckIsScheduleTime(value.ToString()))
                {
                    m_ScheduleTime1 = value;
                }
                else
                {
                    UnitSettingErr("Schedule Time1 Enabled Check", value);
                }
            }
        }

        public String m_ScheduleTime1Start = String.Empty;
        public String ScheduleTime1Start
        {
            get { return m_ScheduleTime1Start; }
            set
            {
                // Start and end times all use CheckSchedule, which rejects empty text.
                if (CheckSchedule(value))
                {
                    m_ScheduleTime1Start = value;
                }
                else
                {
                    UnitSettingErr("Schedule Time1Start Time", value);
                }
            }
        }

        public String m_ScheduleTime1End = String.Empty;
        public String ScheduleTime1End
        {
            get { return m_ScheduleTime1End; }
            set
            {
                if (CheckSchedule(value))
                {
                    m_ScheduleTime1End = value;
                }
                else
                {
                    // Unlike the other setters this throws directly and writes nothing to the log.
                    throw new Exception("Unit Setting Data Error [Schedule Time1 End Time].");
                }
            }
        }

        public int m_ScheduleTime2;
        public int ScheduleTime2
        {
            get { return m_ScheduleTime2; }
            set
            {
                if (CheckIsScheduleTime(value.ToString()))
                {
                    m_ScheduleTime2 = value;
                }
                else
                {
                    UnitSettingErr("Schedule Time2 Enabled Check", value);
                }
            }
        }

        public String m_ScheduleTime2Start = String.Empty;
        public String ScheduleTime2Start
        {
            get { return m_ScheduleTime2Start; }
            set
            {
                if (CheckSchedule(value))
                {
                    m_ScheduleTime2Start = value;
                }
                else
                {
                    UnitSettingErr("Schedule Time2 Start Time", value);
                }
            }
        }

        public String m_ScheduleTime2End = String.Empty;
        public String ScheduleTime2End
        {
            get { return m_ScheduleTime2End; }
            set
            {
                if (CheckSchedule(value))
                {
                    m_ScheduleTime2End = value;
                }
                else
                {
                    UnitSettingErr("Schedule Time2 End Time", value);
                }
            }
        }

        /// <summary>
        /// Stored without checks; the loader sets it from the VERSION line and Save writes it last.
        /// </summary>
        public String m_UnitVer = String.Empty;
        public String UnitVer
        {
            get { return m_UnitVer; }
            set
            {
                m_UnitVer = value;
            }
        }
        /// <summary>
        /// Path used by Save, ReLoad and GetSaveFileName; set by LoadUnitDataSaveFile and cleared
        /// by Initialize.
        /// </summary>
        private string m_SaveFilePath = String.Empty;
        public string SaveFilePath
        {
            get { return m_SaveFilePath; }
            set
            {
                m_SaveFilePath = value;
            }
        }

        #endregion property

        /// <summary>
        /// Whether the data has changed since the last load or save.
        /// </summary>
        public enum eChangeState
        {
            NonEdit = 0,
            Editting,
        }

        /// <summary>
        /// Selects the address rules in CheckIPAddress: Ip uses the narrower IPv4 and IPv6 ranges,
        /// Server the wider IPv6 limit.
        /// </summary>
        public enum eIpAddressType
        {
            Ip = 0,
            Server
        }

        /// <summary>
        /// File flavour. NewGT files are read as UTF-8 with the newer table rows; GH and GT are
        /// both read with code page 932, and the ACCESSCODE and RESIDENCE sections use their older
        /// row formats for both.
        /// </summary>
        public enum eMode
        {
            GH = 0,
            GT,
            NewGT
        }

        #region 操作関数

        #region Constractor

        /// <summary>
        /// 初期化
        /// </summary>
        public UnitData()
        {
            // All defaults come from Initialize, which assigns them through the validating
            // setters.
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Resets mode and path first so a reused instance no longer points at an earlier file.
            Mode = eMode.NewGT;
            SaveFilePath = String.Empty;
            #region 言語
            try
            {
                // Values come from the system ini; any exception, including a setter rejecting one
                // of them, switches to the built-in defaults below, which reassign all five.
                LangMode = GTI.SystemIni.LANGMODE;
                OpeTimer = GTI.SystemIni.OPETIMER;
                PrgTimer = GTI.SystemIni.PRGTIMER;
                CallTimer = GTI.SystemIni.CALLTIMER;
                ScrollSpeed = GTI.SystemIni.SCROLLSPEED;
            }
            catch (Exception)
            {
                LangMode = Lang.English;
                OpeTimer = 15;
                PrgTimer = 60;
                CallTimer = 45;
                ScrollSpeed = 5;
            }
            #endregion 言語
            #region コード規定値
            // The default codes follow CheckIdCode's prefixes: '*' for the contractor and '#' for
            // the manager.
            ContractorCode = "*1111";
            ManagerCode = "#2222";
            ManagerNfcTagId = string.Empty;
            ContractorNfcTagId = string.Empty;
            #endregion コード規定値
            #region メッセージ規定値
            DispMessage = String.Empty;
            #endregion メッセージ規定値
            #region アクセスコード桁数規定値
            // Set before AccCode, whose setter validates the codes against this figure.
            AccessCodeFigure = 4;
            #endregion アクセスコード桁数規定値
            #region アクセスコード一覧
            // アクセスコード規定値
            AccCode = new AccessCode[ACCESSCODE_MAX];
            // The setter only saw null slots; each slot is then filled through the getter with an
            // empty AccessCode, which is not rechecked.
            for (int i = 0; i < AccCode.Length; ++i)
            {
                AccCode[i] = new AccessCode();
            }
            #endregion アクセスコード一覧
            #region 住宅ネーム情報
            // 住戸ネーム情報規定値 
            Residence = new ResidenceInfo[RESIDENCE_MAX];
            // Same pattern for residences: 500 null slots pass CheckResidence, then each receives
            // an empty row.
            for (int i = 0; i < m_Residence.Length; ++i)
            {
                Residence[i] = new ResidenceInfo();
            }
            #endregion 住宅ネーム情報
            #region エレベータ
            // エレベータ規定値
            Elevator = new ElevatorInfo[ELEVATER_MAX];
            for (int i = 0; i < m_Elevator.Length; ++i)
            {
                // Elevator IDs are 1-based; Connect 0, ContactType 0 and ActionTime 1 are the
                // lowest values CheckElevator allows.
                Elevator[i] = new ElevatorInfo(i + 1, 0, 0, 1);
            }

            // エレベータ規定値
            ElevatorConnectState = new bool[ELEVATER_MAX];
            for (int i = 0; i < m_ElevatorConnectState.Length; ++i)
            {
                ElevatorConnectState[i] = false;
            }
            #endregion エレベータ
            #region 住居呼出有効設定情報
            // 住宅呼出有効設定規定値
            LcOutput = new ResidenceElevatorInfo[RESIDENCE_MAX];
            for (int i = 0; i < m_LcOutput.Length; ++i)
            {
                // Each residence gets a 1-based ID and 16 zeroed outputs, inside
                // CheckResidenceElevator's range of 0 to 20.
                LcOutput[i] = new ResidenceElevatorInfo(i + 1, new int[ELEVATER_MAX]);
            }
            #endregion 住居呼出有効設定情報
            #region GT-MKB
            // GT-MKB_CallEx規定値
            MKB_CallEx = (int)eMkbIhoOutput.Linkage_With_Emergency;

            // GT-MKB_EmergencyEx規定値
            MKB_EmergencyEx = (int)eMkbIhoOutput.Linkage_With_Emergency;

            // GT-MKB SearchOrder規定値
            MKB_SearchOrder = (int)eSearchOrder.Order_of_RoomNo;

            // GT-MKB SearchMethod規定値
            MKB_SearchMethod = (int)eMkbSearchMethod.Site_All; // 自Site + サイト間

            // GT-MKB_OnetouchMonitor規定値
            MKB_OnetouchMonitor = (int)eOneTouchMonitor.Onset;

            // GT-MKB_RoomCall規定値
            MKB_RoomCall = (int)eRoomCall.ON;
            #endregion GT-MKB
            #region GT-DMB
            // GT-DMB/GT-DB Monitor規定値
            DMB_Monitor = (int)eDmbDispbMonizeRange.Previous_time_30_sec;

            // GT-DMB CallWindow規定値
            DMB_CallWindow = (int)eDmbCallToDisplay.Room_number;

            // GT-DMB/GT-DB RoomNoDisp規定値
            DMB_DB_RoomNoDisp = (int)eDmbRoomnoDisp.Disp;

            // GT-DMB UnlockTime規定値
            DMB_UnlockTime = (int)eDmbDoorUnlockingTime.Sec_0;

            // GT-DMB SoundLang規定値
            DMB_SoundLang = (int)eDmbSoundLanguage.Japanese;

            // GT-DMB/GT-DB SearchOrder規定値
            DMB_DB_SearchOrder = (int)eSearchOrder.Order_of_RoomNo;

            // GT-DMB/GT-DB StandByScreen規定値
            DMB_DB_StandByScreen = (int)eDmbDispScreen.Dedicated_room_number;

            // GT-DMB ChangeCamera規定値
            DMB_ChangeCamera = (int)eDmbCameraChange.Not_use;

            // GT-DMB Brightness規定値
            DMB_Brightness = (int)eDmbBrightness.No_3;

            //GT-DMB/GT-DB CallZoomPoint規定値
            DMB_DB_CallZoomPoint = (int)eDmbCallZoomPoint.No14;

            // GT-DMB/GT-DB Visibility規定値
            DMB_DB_Visibility = (int)eDmbVisibility.ON;

            // GT-DMB PriorityCamera規定値
            DMB_PriorityCamera = (int)eDmbCameraChengeTime.Host_only;

            //GT-DB LightBtn規定値
            DB_LightBtn = (int)eDbLightBtnUsePermition.Use_between_DB_and_eSubDB;

            // GT-DMB NightLight規定値
            DMB_NightLight = (int)eDmbNightLight.Not_use;

            // GT-DMB/GT-DB SearchMethod規定値
            DMB_DB_SearchMethod = (int)eDmbSearchMethod.Site_All;

            //GT-DMB DispDesign規定値
            DMB_DispDesign = (int)eDmbDispDesign.Type_1;
            #endregion GT-DMB
            #region サイト
            // 自分のID(サイト)規定値 
            SelfMcxId = 1;

            // 建物情報規定値
            Buildinfo = new BuildingInfo[BUILDINFO_MAX];
            // Exactly 32 slots, as CheckBuildinfo demands, with IDs 1 to 32.
            for (int i = 0; i < m_Buildinfo.Length; ++i)
            {
                Buildinfo[i] = new BuildingInfo(i + 1);
            }

            // 管理人室情報規定値
            GuardInfo = new GuardStationInfo[GURDINFO_MAX];
            // Fills as many guard station slots as the building array has (32); the remaining
            // slots stay null, which the checks and GetGuardStationData skip.
            for (int i = 0; i < m_Buildinfo.Length; ++i)
            {
                GuardInfo[i] = new GuardStationInfo();
            }

            // 玄関情報規定値
            EntInfo = new EntranceInfo[ENTRANCEINFO_MAX];
            // Fills as many entrance slots as the building array has (32); the remaining slots
            // stay null.
            for (int i = 0; i < m_Buildinfo.Length; ++i)
            {
                EntInfo[i] = new EntranceInfo();
            }

            try
            {
                // The SiteName setter throws when the configured name is too long or has
                // disallowed characters. The catch then cuts an over-long name to 32 characters or
                // falls back to empty, shows the write error only while the shared
                // IsShowUnitDataInitErr flag is unset and then sets it, and logs the exception.
                SiteName = GTI.SiteConfig.SiteName;
            }
            catch (Exception ex)
            {
                if (GTI.SiteConfig.SiteName.Length > BUILDINFO_MAX)
                {
                    SiteName = GTI.SiteConfig.SiteName.Substring(0, BUILDINFO_MAX);
                }
                else
                {
                    SiteName = string.Empty;
                }
                if (!GTI.UnitDataGroup.IsShowUnitDataInitErr)
                {
                    W09_Error.Show(GTI.LangFile.FILEWRITEERR_MSG);
                    GTI.UnitDataGroup.IsShowUnitDataInitErr = true;
                }
                Log.Write("UnitData Initialize SystemIni Err", Log.eLogType.Err, ex.ToString());
            }
            #endregion サイト
            #region Network
            // ネットワーク規定値
            IPVer = (int)GTSystemSettingTool.Common.Authorized.eIpVersion.V4;
            // The mask is assigned before the address because the IpAddress setter checks the
            // address against the current SubnetMask.
            SubnetMask = "255.255.255.0";
            // Host 51 matches the loader's fallback of 50 + SelfMcxId with SelfMcxId 1.
            IpAddress = "192.168.1.51";
            DefaultGateway = String.Empty;
            PriorityDns = String.Empty;
            SecondaryDns = String.Empty;
            NTPAddress = String.Empty;
            // 123 is the standard NTP port.
            NTPPort = 123;
            NTPIsUse = (int)eNTPUse.NotUse;
            TimeZone = (int)Common.Authorized.eTimeZone.日本とその他Asia;
            SummerTime = (int)eSummerTime.NotUse;
            ComPort = (int)ePortNo.ComPort;
            UnlockPort = (int)ePortNo.UnlockPort;
            UnlockPass = String.Empty;
            AudioPort = (int)ePortNo.AudioPort;
            VideoPort = (int)ePortNo.VideoPort;
            ImageQuality = (int)eImageListQuality.HighQuality;
            ScheduleTime1 = (int)eScheduleTimeEnabled.OFF;
            // '00:00' because CheckSchedule rejects empty text.
            ScheduleTime1Start = "00:00";
            ScheduleTime1End = "00:00";
            ScheduleTime2 = (int)eScheduleTimeEnabled.OFF;
            ScheduleTime2Start = "00:00";
            ScheduleTime2End = "00:00";
            UnitVer = String.Empty;
            #endregion Network
            // Cleared last so the freshly initialised data counts as unedited.
            ChangeState = eChangeState.NonEdit;
        }
        #endregion Constractor

        /// <summary>
        /// 保存ファイル読み込み
        /// </summary>
        /// <param name="saveFilePath"></param>
        /// <returns></returns>
        #region 保存ファイル読み込み
        public void LoadUnitDataSaveFile(string saveFilePath)
        {
            // Stores the path first, so Save and ReLoad use it even if reading fails.
            SaveFilePath = saveFilePath;
            string siteSettingFolderName = Path.GetDirectoryName(saveFilePath);
            // The log line names the parent folder and the file.
            Log.Write(string.Format("<----- File Read Start : {0}/{1} ----->", Path.GetFileName(siteSettingFolderName), Path.GetFileName(saveFilePath)));
            try
            {
                // A path ending in 'ghn' selects GH mode and resets values such files do not
                // carry: both NFC IDs, the manager code and the access code figure.
                if (SaveFilePath.EndsWith("ghn"))
                {
                    Mode = eMode.GH;
                    ContractorNfcTagId = string.Empty;
                    ManagerNfcTagId = string.Empty;
                    ManagerCode = "#2222";
                    AccessCodeFigure = 4;
                }
                else
                {
                    Mode = eMode.NewGT;
                }
                // NewGT files are read with code page 65001 (UTF-8), GH and GT files with code
                // page 932; a later MODE line does not change the encoding already chosen.
                using (StreamReader sr = new StreamReader(saveFilePath, Encoding.GetEncoding((Mode == eMode.NewGT) ? 65001 : 932)))
                {
                    // Records that some line failed; reading goes on so later lines still load,
                    // and the error is raised after the last line.
                    bool catchErr = false;
                    while (!sr.EndOfStream)
                    {
                        try
                        {
                            // Each line is 'KEY<tab>value…'. Continuation rows of a table begin
                            // with a tab, so data[0] is empty; the table readers consume them, and
                            // any left over are skipped by the test below.
                            string[] data = sr.ReadLine().Split(SEPARATER);
                            if (!data[0].Equals(String.Empty))
                            {
                                switch (data[0])
                                {
                                    case "MODE":
                                        // Enum.Parse throws on an unknown name; the per-line catch
                                        // records it.
                                        Mode = (eMode)Enum.Parse(typeof(eMode), data[1]);
                                        break;
                                    case "LANGMODE":
                                        LangMode = (Lang)Enum.Parse(typeof(Lang), data[1]);
                                        break;
                                    case "CONTRACTOR_CODE":
                                    // IDCODE is an alternative key read into the contractor code;
                                    // Save writes CONTRACTOR_CODE.
                                    case "IDCODE":
                                        ContractorCode = data[1];
                                        break;
                                    case "CONTRACTOR_NFC":
                                        ContractorNfcTagId = data[1];
                                        break;
                                    case "MANAGER_CODE":
                                        // Turns a '*' prefix into '#' so the value passes
                                        // CheckIdCode's manager rule: '*2222' becomes '#2222'.
                                        ManagerCode = data[1].Replace('*', '#');
                                        break;
                                    case "MANAGER_NFC":
                                        ManagerNfcTagId = data[1];
                                        break;
                                    case "ACCESSCODEFIG":
                                        // Must come before ACCESSCODE, because the AccCode setter
                                        // validates the codes against this figure.
                                        AccessCodeFigure = int.Parse(data[1]);
                                        break;
                                    case "ACCESSCODE":
                                        {
                                            var reData = new List<AccessCode>();
                                            if (Mode == eMode.NewGT)
                                            {
                                                // NewGT: one table row per code. Rows with fewer
                                                // than two cells, including the null slots
                                                // GetTableData leaves unfilled, become empty codes
                                                // so positions are kept.
                                                string[][] accessCodeTable = GetTableData(sr, data, ACCESSCODE_MAX);
                                                for (int i = 0; i < accessCodeTable.Length; i++)
                                                {
                                                    string[] array = accessCodeTable[i];
                                                    if ((array == null) || (array.Length < 2))
                                                    {
                                                        //読めないデータ
                                                        reData.Add(new AccessCode());
                                                        continue;
                                                    }
                                                    reData.Add(AccessCode.CreateInstance(array));
                                                }
                                            }
                                            else
                                            {
                                                //指定された行数を配列で取得する。
                                                string[] arrStr = GetArrayData(sr, data, ACCESSCODE_MAX);
                                                // Older format: GetArrayData flattens every value
                                                // cell of the key line and its continuation lines
                                                // into one array of up to 500 strings, each read as
                                                // one code.
                                                for (int i = 0; i < arrStr.Length; i++)
                                                {
                                                    if (string.IsNullOrEmpty(arrStr[i]))
                                                    {
                                                        reData.Add(new AccessCode());
                                                        continue;
                                                    }
                                                    reData.Add(new AccessCode(arrStr[i]));
                                                }
                                            }
                                            //500件に満たないデータは空データをつめて500件にする
                                            for (int i = reData.Count; i < ACCESSCODE_MAX; i++)
                                            {
                                                // Pads to 500 slots, so a loaded list has the same
                                                // size as Initialize's.
                                                reData.Add(new AccessCode());
                                            }
                                            AccCode = reData.ToArray();
                                        }
                                        break;
                                    case "OPETIMER":
                                        OpeTimer = int.Parse(data[1]);
                                        break;
                                    case "PRGTIMER":
                                        PrgTimer = int.Parse(data[1]);
                                        break;
                                    case "CALLTIMER":
                                        CallTimer = int.Parse(data[1]);
                                        break;
                                    case "SCROLLSPEED":
                                        ScrollSpeed = int.Parse(data[1]);
                                        break;
                                    case "DISPMESSEGE":
                                        DispMessage = data[1];
                                        break;
                                    case "RESIDENCE":
                                        {
                                            var regData = new List<ResidenceInfo>();
                                            if (Mode == eMode.NewGT)
                                            {
                                                // Rows with fewer than two cells are dropped, so the
                                                // loaded residence array holds only real rows and
                                                // can be shorter than 500, or empty when the file
                                                // has a bare RESIDENCE line.
                                                string[][] residenceTable = GetTableData(sr, data, RESIDENCE_MAX);
                                                for (int i = 0; i < residenceTable.Length; i++)
                                                {
                                                    string[] array = residenceTable[i];
                                                    if ((array != null) && (array.Length >= 2))
                                                    {
                                                        regData.Add(ResidenceInfo.CreateInstance(array));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                foreach (string[] array in GetTableData(sr, data, RESIDENCE_MAX))
                                                {
                                                    if ((array != null) && (array.Length >= 2))
                                                    {
                                                        // Older files use their own row layout, parsed by
                                                        // CreateInstanceOldFiles.
                                                        regData.Add(ResidenceInfo.CreateInstanceOldFiles(array));
                                                    }
                                                }
                                            }
                                            Residence = regData.ToArray();
                                        }
                                        break;
                                    case "ELEVATOR":
                                        {
                                            var spcData = new List<ElevatorInfo>();
                                            // Elevator IDs come from position, starting at 1,
                                            // because Save writes only Connect, ContactType and
                                            // ActionTime.
                                            int count = 1;
                                            // GetTableData returns 16 slots, so 16 elevators are
                                            // created even when the file has fewer rows; missing
                                            // rows reach CreateInstance as null.
                                            string[][] elevatorTable = GetTableData(sr, data, ELEVATER_MAX);
                                            for (int i = 0; i < elevatorTable.Length; i++)
                                            {
                                                string[] tableData = elevatorTable[i];
                                                spcData.Add(ElevatorInfo.CreateInstance(count++, tableData));
                                            }
                                            Elevator = spcData.ToArray();
                                        }
                                        break;
                                    case "LCOUTPUT":
                                        {
                                            var tmpData = new List<ResidenceElevatorInfo>();
                                            string[][] residenceOutputTable = GetTableData(sr, data, RESIDENCE_MAX);
                                            for (int i = 0; i < residenceOutputTable.Length; i++)
                                            {
                                                string[] tableData = residenceOutputTable[i];
                                                // Each of the 500 slots is passed on, including null
                                                // rows for lines that were not present.
                                                tmpData.Add(ResidenceElevatorInfo.CreateInstance(tableData));
                                            }
                                            LcOutput = tmpData.ToArray();
                                        }
                                        break;
                                    case "MKB_CALL_EX":
                                    // Keys with MK_ and NDM_ prefixes are alternative names read
                                    // into the same settings; Save writes only the MKB_, DMB_ and
                                    // DB_ names.
                                    case "MK_CALL_EX":
                                        MKB_CallEx = int.Parse(data[1]);
                                        break;
                                    case "MKB_EMERGENCY_EX":
                                    case "MK_EMERGENCY_EX":
                                        MKB_EmergencyEx = int.Parse(data[1]);
                                        break;
                                    case "MKB_SEARCH_ORDER":
                                    case "MK_SEARCH_ORDER":
                                        MKB_SearchOrder = int.Parse(data[1]);
                                        break;
                                    case "MKB_SEARCH_METHOD":
                                        MKB_SearchMethod = int.Parse(data[1]);
                                        break;
                                    case "MKB_ONETOUCH_MONITOR":
                                        MKB_OnetouchMonitor = int.Parse(data[1]);
                                        break;
                                    case "MKB_ROOMCALL":
                                        MKB_RoomCall = int.Parse(data[1]);
                                        break;
                                    case "DMB_MONITOR":
                                    case "NDM_MONITOR":
                                        DMB_Monitor = int.Parse(data[1]);
                                        break;
                                    case "DMB_CALL_WINDOW":
                                    case "NDM_CALL_WINDOW":
                                        DMB_CallWindow = int.Parse(data[1]);
                                        break;
                                    case "DMB_DB_ROOMNO_DISP":
                                    case "NDM_ROOMNO_DISP":
                                        DMB_DB_RoomNoDisp = int.Parse(data[1]);
                                        break;
                                    case "DMB_SOUND_LANG":
                                        DMB_SoundLang = int.Parse(data[1]);
                                        break;
                                    case "NDM_SOUND_LANG":
                                        // Older NDM sound language values are remapped: 3 and 5
                                        // swap and 6 becomes 0, so a stored 5 loads as 3 and a
                                        // stored 4 stays 4.
                                        int readData = int.Parse(data[1]);
                                        switch (readData)
                                        {
                                            case 3:
                                                DMB_SoundLang = 5;
                                                break;
                                            case 5:
                                                DMB_SoundLang = 3;
                                                break;
                                            case 6:
                                                DMB_SoundLang = 0;
                                                break;
                                            default:
                                                DMB_SoundLang = readData;
                                                break;
                                        }
                                        break;
                                    case "DMB_DB_SEARCH_ORDER":
                                    case "NDM_SEARCH_ORDER":
                                        DMB_DB_SearchOrder = int.Parse(data[1]);
                                        break;
                                    case "DMB_CHANGE_CAMERA":
                                    case "NDM_CAMERA":
                                        DMB_ChangeCamera = int.Parse(data[1]);
                                        break;
                                    case "DMB_DB_CALL_ZOOM_POINT":
                                        DMB_DB_CallZoomPoint = int.Parse(data[1]);
                                        break;
                                    case "DMB_DB_VISIBILITY":
                                        DMB_DB_Visibility = int.Parse(data[1]);
                                        break;
                                    case "DMB_UNLOCK_TIME":
                                    case "NDM_UNLOCK_TIME":
                                        DMB_UnlockTime = int.Parse(data[1]);
                                        break;
                                    case "DMB_DB_STANDBY_SCREEN":
                                    case "NDM_MESSAGE":
                                        DMB_DB_StandByScreen = int.Parse(data[1]);
                                        break;
                                    case "DMB_BRIGHTNESS":
                                    case "NDM_BRIGHTNESS":
                                        DMB_Brightness = int.Parse(data[1]);
                                        break;
                                    case "DMB_PRIORITY_CAMERA":
                                        DMB_PriorityCamera = int.Parse(data[1]);
                                        break;
                                    case "DB_LIGHTS_BTN":
                                        DB_LightBtn = int.Parse(data[1]);
                                        break;
                                    case "DMB_NIGHT_LIGHTS":
                                        DMB_NightLight = int.Parse(data[1]);
                                        break;
                                    case "DMB_DB_SEARCH_METHOD":
                                        DMB_DB_SearchMethod = int.Parse(data[1]);
                                        break;
                                    case "DMB_DESIGN":
                                        DMB_DispDesign = int.Parse(data[1]);
                                        break;
                                    case "SELF_MCX_ID":
                                        int tempSelfId = 0;
                                        // An empty self ID is derived: in a multi-site system from
                                        // the number GTICommonFunc.AbstractionInt extracts from
                                        // the folder name, otherwise 1.
                                        if (string.IsNullOrEmpty(data[1]))
                                        {
                                            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
                                            {
                                                try
                                                {
                                                    try
                                                    {
                                                        tempSelfId = GTICommonFunc.AbstractionInt(Path.GetFileName(siteSettingFolderName));
                                                    }
                                                    catch
                                                    {
                                                        tempSelfId = 1;
                                                    }
                                                }
                                                finally
                                                {
                                                    // A failed extraction, or a derived ID outside 1 to
                                                    // 32, becomes 1: a folder yielding 40 loads as 1.
                                                    if ((tempSelfId < 1) || (tempSelfId > BUILDINFO_MAX))
                                                    {
                                                        tempSelfId = 1;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                tempSelfId = 1;
                                            }
                                        }
                                        else
                                        {
                                            tempSelfId = int.Parse(data[1]);
                                        }
                                        SelfMcxId = tempSelfId;
                                        break;
                                    case "BUILDING":
                                        {
                                            var spcData = new List<BuildingInfo>();
                                            // GetTableData returns 32 slots, so the list has the
                                            // count CheckBuildinfo requires; it is sorted by
                                            // building ID before assignment.
                                            string[][] buildingTable = GetTableData(sr, data, BUILDINFO_MAX);
                                            for (int i = 0; i < buildingTable.Length; i++)
                                            {
                                                string[] tableData = buildingTable[i];
                                                spcData.Add(BuildingInfo.CreateInstance(tableData));
                                            }
                                            spcData.Sort(new BuildInfoComparer(BuildInfoComparer.eSortItem.BuildId));
                                            Buildinfo = spcData.ToArray();
                                        }
                                        break;
                                    case "ENTRANCE":
                                        {
                                            var spcData = new List<EntranceInfo>();
                                            string[][] entranceTable = GetTableData(sr, data, ENTRANCEINFO_MAX);
                                            for (int i = 0; i < entranceTable.Length; i++)
                                            {
                                                string[] array = entranceTable[i];
                                                // Rows with fewer than two cells are dropped, as for
                                                // residences.
                                                if ((array != null) && (array.Length >= 2))
                                                {
                                                    spcData.Add(EntranceInfo.CreateInstance(array));
                                                }
                                            }
                                            EntInfo = spcData.ToArray();
                                        }
                                        break;
                                    case "GUARDSTATION":
                                        {
                                            var spcData = new List<GuardStationInfo>();
                                            string[][] guardStationTable = GetTableData(sr, data, GURDINFO_MAX);
                                            for (int i = 0; i < guardStationTable.Length; i++)
                                            {
                                                string[] array = guardStationTable[i];
                                                if ((array != null) && (array.Length >= 2))
                                                {
                                                    spcData.Add(GuardStationInfo.CreateInstance(array));
                                                }
                                            }
                                            GuardInfo = spcData.ToArray();
                                        }
                                        break;
                                    case "NETWORK_SITENAME":
                                        string siteName = data[1];
                                        // '@@@' means take the configured site name, cut to 32
                                        // characters.
                                        if (siteName.Equals("@@@"))
                                        {
                                            SiteName = (GTI.SiteConfig.SiteName.Length < BUILDINFO_MAX) ?
                                                        GTI.SiteConfig.SiteName : GTI.SiteConfig.SiteName.Substring(0, BUILDINFO_MAX);
                                        }
                                        else
                                        {
                                            SiteName = data[1];
                                        }
                                        break;
                                    case "NETWORK_IPVERSION":
                                        IPVer = int.Parse(data[1]);
                                        break;
                                    case "NETWORK_SUBNETMASK":
                                        string mask = data[1];
                                        // An empty mask falls back to 255.255.255.0. Save writes
                                        // this line before NETWORK_IPADDRESS, so the mask is in
                                        // place when the address setter checks against it.
                                        if (string.IsNullOrEmpty(mask)) mask = "255.255.255.0";
                                        SubnetMask = mask;
                                        break;
                                    case "NETWORK_IPADDRESS":
                                        string ip = data[1];
                                        if (string.IsNullOrEmpty(ip) || ip.Equals(@"0.0.0.0"))
                                        {
                                            ip = string.Format(@"{0}.{1}.{2}.{3}", 192, 168, 1, 50 + SelfMcxId);
                                        }
                                        IpAddress = ip;
                                        break;
                                    case "NETWORK_DEFAULTGATEWAY":
                                        DefaultGateway = data[1];
                                        break;
                                    case "NETWORK_PRIORITY_DNS":
                                        PriorityDns = data[1];
                                        break;
                                    case "NETWORK_SECONDARY_DNS":
                                        SecondaryDns = data[1];
                                        break;
                                    case "NETWORK_NTP_ADDRESS":
                                        NTPAddress = data[1];
                                        break;
                                    case "NETWORK_NTP_PORT":
                                        NTPPort = int.Parse(data[1]);
                                        break;
                                    case "NETWORK_NTP_USE":
                                        NTPIsUse = int.Parse(data[1]);
                                        break;
                                    case "NETWORK_NTP_TIME_ZONE":
                                        TimeZone = int.Parse(data[1]);
                                        break;
                                    case "NETWORK_SUMMER_TIME":
                                        SummerTime = int.Parse(data[1]);
                                        break;
                                    case "NETWORK_COMMUNICATION_PORT":
                                        ComPort = int.Parse(data[1]);
                                        break;
                                    case "NETWORK_UNLOCKER_PORT":
                                        UnlockPort = int.Parse(data[1]);
                                        break;
                                    case "NETWORK_UNLOCKER_PASS":
                                        UnlockPass = data[1];
                                        break;
                                    case "NETWORK_AUDIO_PORT":
                                        AudioPort = int.Parse(data[1]);
                                        break;
                                    case "NETWORK_VIDEO_PORT":
                                        VideoPort = int.Parse(data[1]);
                                        break;
                                    case "NETWORK_IMAGE_QUALITY":
                                        ImageQuality = int.Parse(data[1]);
                                        break;
                                    case "SCHEDULE_TIME1":
                                        ScheduleTime1 = int.Parse(data[1]);
                                        break;
                                    case "SCHEDULE_TIME1_START":
                                        if (string.IsNullOrEmpty(data[1]))
                                        {
                                            // Empty schedule times become '00:00' because
                                            // CheckSchedule rejects empty text; the three blocks
                                            // below do the same.
                                            ScheduleTime1Start = "00:00";
                                        }
                                        else
                                        {
                                            ScheduleTime1Start = data[1];
                                        }
                                        break;
                                    case "SCHEDULE_TIME1_END":
                                        if (string.IsNullOrEmpty(data[1]))
                                        {
                                            ScheduleTime1End = "00:00";
                                        }
                                        else
                                        {
                                            ScheduleTime1End = data[1];
                                        }
                                        break;
                                    case "SCHEDULE_TIME2":
                                        ScheduleTime2 = int.Parse(data[1]);
                                        break;
                                    case "SCHEDULE_TIME2_START":
                                        if (string.IsNullOrEmpty(data[1]))
                                        {
                                            ScheduleTime2Start = "00:00";
                                        }
                                        else
                                        {
                                            ScheduleTime2Start = data[1];
                                        }
                                        break;
                                    case "SCHEDULE_TIME2_END":
                                        if (string.IsNullOrEmpty(data[1]))
                                        {
                                            ScheduleTime2End = "00:00";
                                        }
                                        else
                                        {
                                            ScheduleTime2End = data[1];
                                        }
                                        break;
                                    case "VERSION":
                                        if (string.IsNullOrEmpty(data[1]))
                                        {
                                            UnitVer = string.Empty;
                                        }
                                        else
                                        {
                                            // The version text is stored as read, without checks.
                                            UnitVer = data[1];
                                        }
                                        break;
                                }
                            }
                        }
                        catch
                        {
                            // Any exception on this line, such as a value rejected by a setter, a
                            // missing data[1] or a failed int.Parse, is logged and reading moves
                            // on to the next line.
                            catchErr = true;
                            Log.Write(String.Format(" File Read Err[path@{0}]", saveFilePath), Log.eLogType.Err, String.Empty);
                        }
                    }
                    if (catchErr)
                    {
                        // Raised after the whole file is read, so settings from valid lines are
                        // already updated when the caller sees the error.
                        throw new Exception("Setting Params Err");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The end marker is logged whether or not reading failed.
                Log.Write(string.Format("<----- File Read End : {0}/{1} ----->", Path.GetFileName(siteSettingFolderName), Path.GetFileName(saveFilePath)));
            }
            // Reached only after a successful read, so a failed load leaves ChangeState as it was.
            ChangeState = eChangeState.NonEdit;
        }

        /// <summary>
        /// 指定された行数分の文字列配列を取得
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="firstLine"></param>
        /// <param name="Max"></param>
        /// <returns></returns>
        private string[] GetArrayData(StreamReader sr, string[] firstLine, int Max)
        {
            // Flattens the value cells of the key line and the continuation lines after it into
            // one array of Max entries; unused entries stay null, which the loader turns into
            // empty codes. More than Max cells overflow the array and throw, which the loader's
            // per-line catch records.
            string[] result = new string[Max];
            int count = 0;

            //指定された行数を配列で取得する。
            for (int i = 1; i < firstLine.Length; i++)
            {
                // Cell 0 holds the key, or the empty tag on continuation lines, so copying starts
                // at index 1.
                result[count++] = firstLine[i];
            }

            // A line whose first character is the separator belongs to the current section;
            // EndOfStream is tested first because Peek returns -1 at the end of the stream.
            while (!sr.EndOfStream && (Convert.ToChar(sr.Peek()) == SEPARATER))
            {
                string[] data = sr.ReadLine().Split(SEPARATER);
                for (int i = 1; i < data.Length; i++)
                {
                    result[count++] = data[i];
                }
            }
            return result;
        }

        /// <summary>
        /// 指定された行数分の文字列配列を取得
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="firstLine"></param>
        /// <param name="Max"></param>
        /// <returns></returns>
        private string[][] GetTableData(StreamReader sr, string[] firstLine, int Max)
        {
            // Returns exactly Max rows: the key line's cells after the key, then the cells of each
            // following line that starts with a tab, without that leading empty cell. Rows not
            // present stay null. Reading stops at Max rows, and any further continuation lines are
            // later skipped by the main loop because their first cell is empty.
            string[][] result = new string[Max][];
            int count = 0;

            //指定された行数を配列で取得する。
            string[] str = new string[firstLine.Length - 1];
            // Copies the cells after the key: 'ELEVATOR\t1\t0\t5' yields ['1', '0', '5'], and a
            // bare key line yields an empty row.
            Array.Copy(firstLine, 1, str, 0, str.Length);
            result[count++] = str;
            while (!sr.EndOfStream && (Convert.ToChar(sr.Peek()) == SEPARATER) && (count < Max))
            {
                string[] data = sr.ReadLine().Split(SEPARATER);
                string[] tmpData = new string[data.Length - 1];
                Array.Copy(data, 1, tmpData, 0, tmpData.Length);
                result[count++] = tmpData;
            }
            return result;
        }
        #endregion 保存ファイル読み込み

        /// <summary>
        /// 保存ファイル書込み
        /// </summary>
        #region 保存ファイル書込み
        public void Save()
        {
            // Writes every setting to SaveFilePath in the format LoadUnitDataSaveFile reads for
            // NewGT files. Order matters on reload: ACCESSCODEFIG before ACCESSCODE, SELF_MCX_ID
            // before NETWORK_IPADDRESS, and NETWORK_SUBNETMASK before NETWORK_IPADDRESS.
            string siteSettingFolderName = String.Empty;
            try
            {
                // A failure resolving the folder name is logged and rethrown before the file is
                // opened.
                siteSettingFolderName = Path.GetDirectoryName(SaveFilePath);
                Log.Write(string.Format("<----- File Save Start : {0}/{1} ----->", Path.GetFileName(siteSettingFolderName), Path.GetFileName(SaveFilePath)));
            }
            catch (Exception ex)
            {
                Log.Write(String.Format("Save File Open Err[Path@{0}]", SaveFilePath), Log.eLogType.Err, String.Empty);
                throw ex;
            }
            // append false replaces any existing file; the text is written as UTF-8, the encoding
            // the loader uses for NewGT files.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(SaveFilePath, false, System.Text.Encoding.UTF8))
            {
                // LangModeデータ
                WriteLine(sw, "LANGMODE", Enum.GetName(typeof(Lang), LangMode));
                // 保守者IDコード
                WriteLine(sw, "CONTRACTOR_CODE", ContractorCode);
                // 保守者NFCコード
                WriteLine(sw, "CONTRACTOR_NFC", ContractorNfcTagId);
                // 管理者IDコード
                WriteLine(sw, "MANAGER_CODE", ManagerCode);
                // 管理者NFCコード
                WriteLine(sw, "MANAGER_NFC", ManagerNfcTagId);
                // アクセスコード桁数
                WriteLine(sw, "ACCESSCODEFIG", AccessCodeFigure);
                // アクセスコード
                for (int i = 0; i < AccCode.Length; ++i)
                {
                    // Only the first row carries the key; the rest get an empty key, so WriteLine
                    // starts them with a tab and they read back as continuation lines.
                    string tag = (i == 0) ? "ACCESSCODE" : "";
                    // Each code row holds the code, its kind and its note, the cells
                    // AccessCode.CreateInstance reads in NewGT mode.
                    WriteLine(sw, tag, AccCode[i].AccCode, AccCode[i].Kind, AccCode[i].Note);
                }
                // OPE時間
                WriteLine(sw, "OPETIMER", OpeTimer);
                // 設定時間
                WriteLine(sw, "PRGTIMER", PrgTimer);
                // 呼出時間
                WriteLine(sw, "CALLTIMER", CallTimer);
                // スクロールスピード
                WriteLine(sw, "SCROLLSPEED", ScrollSpeed);
                // 表示メッセージ
                WriteLine(sw, "DISPMESSEGE", CommonFunc.ConvertSpecialChar(DispMessage, false));
                // 住宅ネーム情報
                ResidenceInfo[] residenceData = GetRegidenceData(ResidenceComparer.eSortItem.RoomNo);
                // Only rows with a room number are written, sorted by room number. With none, a
                // bare RESIDENCE line keeps the section present and loads back as an empty list.
                if (residenceData.Length == 0)
                {
                    WriteLine(sw, "RESIDENCE", null);
                }
                else
                {
                    for (int i = 0; i < residenceData.Length; ++i)
                    {
                        string tag = (i == 0) ? "RESIDENCE" : "";
                        WriteLine(sw, tag,
                                residenceData[i].ID,
                                CommonFunc.ConvertSpecialChar(residenceData[i].RoomNo, false),
                                CommonFunc.ConvertSpecialChar(residenceData[i].ResidName, false),
                                residenceData[i].CallBtn, residenceData[i].Link, residenceData[i].QuickList);
                    }
                }
                // エレベータ
                for (int i = 0; i < Elevator.Length; ++i)
                {
                    string tag = (i == 0) ? "ELEVATOR" : "";
                    // IDs are not written; the loader numbers elevators by position.
                    WriteLine(sw, tag, Elevator[i].Connect, Elevator[i].ContactType, Elevator[i].ActionTime);
                }
                // 住居呼出接点設定情報
                for (int i = 0; i < LcOutput.Length; ++i)
                {
                    string tag = (i == 0) ? "LCOUTPUT" : "";
                    // WriteLine expands the ElevatorInfo array into one cell per elevator after
                    // the ID.
                    WriteLine(sw, tag, LcOutput[i].ID, LcOutput[i].ElevatorInfo);
                }
                // GT-MKB_CALL_EX
                WriteLine(sw, "MKB_CALL_EX", MKB_CallEx);
                // GT-MKB_EMERGENCY_EX
                WriteLine(sw, "MKB_EMERGENCY_EX", MKB_EmergencyEx);
                // GT-MKB SearchOrder
                WriteLine(sw, "MKB_SEARCH_ORDER", MKB_SearchOrder);
                // GT-MKB SearchMethod
                WriteLine(sw, "MKB_SEARCH_METHOD", MKB_SearchMethod);
                // GT-MKB OnetouchMonitor
                WriteLine(sw, "MKB_ONETOUCH_MONITOR", MKB_OnetouchMonitor);
                // GT-MKB RoomCall
                WriteLine(sw, "MKB_ROOMCALL", MKB_RoomCall);
                // GT-DMB Monitor
                WriteLine(sw, "DMB_MONITOR", DMB_Monitor);
                // GT-DMB CallWindow
                WriteLine(sw, "DMB_CALL_WINDOW", DMB_CallWindow);
                // GT-DMB/GT-DB RoomNoDisp
                WriteLine(sw, "DMB_DB_ROOMNO_DISP", DMB_DB_RoomNoDisp);
                // GT-DMB SoundLang
                WriteLine(sw, "DMB_SOUND_LANG", DMB_SoundLang);
                // GT-DMB/GT-DB SearchOrder
                WriteLine(sw, "DMB_DB_SEARCH_ORDER", DMB_DB_SearchOrder);
                // GT-DMB ChangeCamera
                WriteLine(sw, "DMB_CHANGE_CAMERA", DMB_ChangeCamera);
                // GT-DMB/GT-DB CallZoomPoint
                WriteLine(sw, "DMB_DB_CALL_ZOOM_POINT", DMB_DB_CallZoomPoint);
                // GT-DMB/GT-DB Visibility
                WriteLine(sw, "DMB_DB_VISIBILITY", DMB_DB_Visibility);
                // GT-DMB UnlockTime
                WriteLine(sw, "DMB_UNLOCK_TIME", DMB_UnlockTime);
                // GT-DMB/GT-DB StandByScreen
                WriteLine(sw, "DMB_DB_STANDBY_SCREEN", DMB_DB_StandByScreen);
                // GT-DMB Brightness
                WriteLine(sw, "DMB_BRIGHTNESS", DMB_Brightness);
                // GT-DMB PriorityCamera
                WriteLine(sw, "DMB_PRIORITY_CAMERA", DMB_PriorityCamera);
                // GT-DMB LightBtn
                WriteLine(sw, "DB_LIGHTS_BTN", DB_LightBtn);
                // GT-DMB NightLight
                WriteLine(sw, "DMB_NIGHT_LIGHTS", DMB_NightLight);
                // GT-DMB/GT-DB SearchMethod
                WriteLine(sw, "DMB_DB_SEARCH_METHOD", DMB_DB_SearchMethod);
                // GT-DMB DispDesign
                WriteLine(sw, "DMB_DESIGN", DMB_DispDesign);
                // 自分のID(サイト)
                WriteLine(sw, "SELF_MCX_ID", SelfMcxId);
                // 建物情報
                if (Buildinfo.Length == 0)
                {
                    // A bare key line; passing null gives WriteLine a null params array, so only
                    // the key is written.
                    WriteLine(sw, "BUILDING", null);
                }
                else
                {
                    for (int i = 0; i < Buildinfo.Length; ++i)
                    {
                        string tag = (i == 0) ? "BUILDING" : "";
                        WriteLine(sw, tag,
                                Buildinfo[i].ID,
                                Buildinfo[i].No,
                                Buildinfo[i].Name,
                                Buildinfo[i].IpAdress);
                    }
                }
                // 玄関情報
                EntranceInfo[] srcEi = GetEntranceData();
                // Only entrances with a number are written, in stored order.
                if (srcEi.Length == 0)
                {
                    WriteLine(sw, "ENTRANCE", null);
                }
                else
                {
                    for (int i = 0; i < srcEi.Length; ++i)
                    {
                        string tag = (i == 0) ? "ENTRANCE" : "";
                        WriteLine(sw, tag,
                                srcEi[i].BulidingID,
                                srcEi[i].EntranceID,
                                srcEi[i].No,
                                srcEi[i].Name);
                    }
                }
                // 管理人室情報
                GuardStationInfo[] sourceGuard = GetGuardStationData();
                // Only stations with a number are written, including their three flag columns.
                if (sourceGuard.Length == 0)
                {
                    WriteLine(sw, "GUARDSTATION", null);
                }
                else
                {
                    for (int i = 0; i < sourceGuard.Length; ++i)
                    {
                        string tag = (i == 0) ? "GUARDSTATION" : "";
                        WriteLine(sw, tag,
                                sourceGuard[i].BulidingID,
                                sourceGuard[i].GuardStationID,
                                sourceGuard[i].No,
                                sourceGuard[i].Name,
                                sourceGuard[i].IsCall,
                                sourceGuard[i].IsForward,
                                sourceGuard[i].IsEmergency);
                    }
                }

                // サイト名
                WriteLine(sw, "NETWORK_SITENAME", SiteName);

                // IPバージョン
                WriteLine(sw, "NETWORK_IPVERSION", IPVer);

                // サブネットマスク
                WriteLine(sw, "NETWORK_SUBNETMASK", SubnetMask);

                // IPアドレス
                WriteLine(sw, "NETWORK_IPADDRESS", IpAddress);

                // デフォルトゲートウェイ
                WriteLine(sw, "NETWORK_DEFAULTGATEWAY", DefaultGateway);
                // プライオリティDNS
                WriteLine(sw, "NETWORK_PRIORITY_DNS", PriorityDns);

                // セカンダリDNS
                WriteLine(sw, "NETWORK_SECONDARY_DNS", SecondaryDns);

                // NTPサーバ
                WriteLine(sw, "NETWORK_NTP_ADDRESS", NTPAddress);

                // NTPポート
                WriteLine(sw, "NETWORK_NTP_PORT", NTPPort);

                // NTP使用有無
                WriteLine(sw, "NETWORK_NTP_USE", NTPIsUse);

                // タイムゾーン
                WriteLine(sw, "NETWORK_NTP_TIME_ZONE", TimeZone);

                // サマータイム
                WriteLine(sw, "NETWORK_SUMMER_TIME", SummerTime);

                // 通信用ポート
                WriteLine(sw, "NETWORK_COMMUNICATION_PORT", ComPort);

                // 解錠用ポート
                WriteLine(sw, "NETWORK_UNLOCKER_PORT", UnlockPort);

                // 解錠パスワード
                WriteLine(sw, "NETWORK_UNLOCKER_PASS", UnlockPass);

                // 音声用ポート
                WriteLine(sw, "NETWORK_AUDIO_PORT", AudioPort);

                // 映像用ポート
                WriteLine(sw, "NETWORK_VIDEO_PORT", VideoPort);

                // JPEG手動取込時の映像品質
                WriteLine(sw, "NETWORK_IMAGE_QUALITY", ImageQuality);

                // 時刻有効指定１
                WriteLine(sw, "SCHEDULE_TIME1", ScheduleTime1);

                // スケジュール時刻１開始時刻
                WriteLine(sw, "SCHEDULE_TIME1_START", ScheduleTime1Start);

                // スケジュール時刻１終了時刻
                WriteLine(sw, "SCHEDULE_TIME1_END", ScheduleTime1End);

                // 時刻有効指定２
                WriteLine(sw, "SCHEDULE_TIME2", ScheduleTime2);

                // スケジュール時刻２開始時刻
                WriteLine(sw, "SCHEDULE_TIME2_START", ScheduleTime2Start);

                // スケジュール時刻２終了時刻
                WriteLine(sw, "SCHEDULE_TIME2_END", ScheduleTime2End);

                // モデル名ファイルバージョン
                WriteLine(sw, "VERSION", UnitVer);

                // Flushes before the using block closes the writer.
                sw.Flush();
            }
            // Marked unedited only after the file was written without an exception.
            ChangeState = eChangeState.NonEdit;
            Log.Write(string.Format("<----- File Save End : {0}/{1} ----->", Path.GetFileName(siteSettingFolderName), Path.GetFileName(SaveFilePath)));
        }

        private void WriteLine(StreamWriter sw, string key, params object[] value)
        {
            // Builds 'key<tab>v1<tab>v2…'. Null values become empty cells, and an array value is
            // expanded into one cell per element, so a residence's link slots or an elevator
            // output list spread over several columns. A literal null as the only argument makes
            // the params array itself null, and only the key is written.
            string text = key;
            if (value != null)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    // Writes into the params array, so the null cell prints as empty text.
                    if (value[i] == null) value[i] = "";
                    if (!value[i].GetType().IsArray)
                    {
                        text += ('\t').ToString();
                        text += value[i].ToString();
                    }
                    else
                    {
                        System.Array array = (System.Array)value[i];
                        foreach (object o in array)
                        {
                            text += ('\t').ToString();
                            text += o.ToString();
                        }
                    }
                }
            }
            sw.WriteLine(text);
        }
        #endregion 保存ファイル書込み

        /// <summary>
        /// Maps a flag to the 'SETTING' or 'NOTHING' text.
        /// </summary>
        private string GetSettingString(bool value)
        {
            if (value)
            {
                return UnitData.STRING_SETTING;
            }
            return UnitData.STRING_UNSETTING;
        }

        /// <summary>
        /// 住居リストを取得
        /// </summary>
        /// <param name="sortItem"></param>
        /// <returns></returns>
        public ResidenceInfo[] GetRegidenceData(ResidenceComparer.eSortItem sortItem)
        {
            // Keeps rows with a room number; when sorting by call button it also keeps rows
            // without one. The list is sorted by ResidenceComparer on the requested item. Save
            // asks for RoomNo order, so rows without a room number are left out of the file.
            List<ResidenceInfo> residenceLis = new List<ResidenceInfo>();
            foreach (var item in Residence)
            {
                if (!string.IsNullOrEmpty(item.RoomNo))
                {
                    residenceLis.Add(item);
                    continue;
                }

                if (sortItem == ResidenceComparer.eSortItem.CallBtn)
                {
                    residenceLis.Add(item);
                }
            }

            residenceLis.Sort(new ResidenceComparer(sortItem));
            return residenceLis.ToArray();
        }

        /// <summary>
        /// 玄関情報リストを取得
        /// </summary>
        /// <returns></returns>
        public EntranceInfo[] GetEntranceData()
        {
            // Leaves out null slots and rows without a number, keeping stored order.
            List<EntranceInfo> entList = new List<EntranceInfo>();
            foreach (EntranceInfo ent in EntInfo)
            {
                if ((ent != null) && !string.IsNullOrEmpty(ent.No))
                {
                    entList.Add(ent);
                }
            }
            return entList.ToArray();
        }

        /// <summary>
        /// 管理室情報リストを取得
        /// </summary>
        /// <returns></returns>
        public GuardStationInfo[] GetGuardStationData()
        {
            // Leaves out null slots and stations without a number, keeping stored order.
            List<GuardStationInfo> guardList = new List<GuardStationInfo>();
            foreach (GuardStationInfo guard in GuardInfo)
            {
                if ((guard != null) && !string.IsNullOrEmpty(guard.No))
                {
                    guardList.Add(guard);
                }
            }
            return guardList.ToArray();
        }

        /// <summary>
        /// 設定ファイルよりIPアドレスを取得
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mcxId"></param>
        public static string GetIPAddrIniValueOfSettingsFile(string path, int mcxId)
        {
            string result = string.Empty;
            try
            {
                using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding(65001)))
                {
                    while (!sr.EndOfStream)
                    {
                        string[] data = sr.ReadLine().Split(SEPARATER);
                        if (!string.IsNullOrEmpty(data[0]) && data[0].Equals(@"NETWORK_IPADDRESS"))
                        {
                            result = data[1];
                            if (string.IsNullOrEmpty(result) || result.Equals(@"0.0.0.0"))
                            {
                                result = string.Format(@"{0}.{1}.{2}.{3}", 192, 168, 1, 50 + mcxId);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write("Err Get Init Value Of IPAddress", Log.eLogType.Err, ex.ToString());
            }
            return result;
        }
        public string GetSaveFileName()
        {
            if (string.IsNullOrEmpty(SaveFilePath))
            {
                return UnitData.NEW_FILENAME;
            }
            string[] spFile = SaveFilePath.Split(Path.DirectorySeparatorChar);
            return spFile[spFile.Length - 1];
        }
        public void ReLoad()
        {
            // Reads SaveFilePath again and replaces the in-memory values with those from the file,
            // with the same partial-update and exception behaviour as LoadUnitDataSaveFile.
            LoadUnitDataSaveFile(SaveFilePath);
        }

        /// <summary>
        /// 初期化Err時のLog記録及びExceptionスロー
        /// </summary>
        /// <param name="err"></param>
        /// <param name="val"></param>
        #region 初期化Err時のLog記録及びExceptionスロー
        private void UnitSettingErr(string err, object val)
        {
            // Always throws after logging, so a setter that calls it leaves its field unchanged.
            // For arrays the value is left out of the message, since an array's ToString names
            // only its type; other values are shown, e.g. 'Unit Setting Data Error [Scroll Speed].
            // (Tried to establish:12)'.
            string msg = string.Empty;
            if (val is System.Array)
            {
                msg = string.Format("Unit Setting Data Error [{0}].", err);
            }
            else
            {
                msg = string.Format("Unit Setting Data Error [{0}]. (Tried to establish:{1}) ", err, val);
            }
            Log.Write(msg);
            throw new Exception(msg);
        }
        #endregion 初期化Err時のLog記録及びExceptionスロー

        #endregion
        #region Clone

        public object Clone()
        {
            // MemberwiseClone copies fields only: arrays such as Residence and AccCode, and the
            // row objects inside them, are shared with the original, so editing a row through the
            // clone also changes the original.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
