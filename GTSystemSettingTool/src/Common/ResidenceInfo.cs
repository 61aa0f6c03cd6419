using System;
using System.Text;
using System.Collections.Generic;

using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// 部屋機クラス
    /// </summary>
    public class ResidenceInfo
    {
        /// <summary>
        /// フレバンリンク基数
        /// </summary>
        private const int LINK_NUM = 4;

        /// <summary>
        /// 部屋ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// 部屋番号
        /// </summary>
        private string m_RoomNo;

        /// <summary>
        /// 部屋名
        /// </summary>
        private string m_RoomName;

        /// <summary>
        /// フレバンID
        /// </summary>
        private string[] m_Link;

        /// <summary>
        /// コールボタン                                    2014/02/25 Add
        /// </summary>
        private int m_CallBtn;

        /// <summary>
        /// クイックリスト                                  2014/02/25 Add
        /// </summary>
        private int m_QuickList;

        /// <summary>
        /// 部屋ID
        /// </summary>
        public int ID
        {
            // Holds one room unit record. The parameterless constructor and the CreateInstance
            // methods always give Link four entries, with unused slots as empty strings.
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }

        /// <summary>
        /// 部屋番号
        /// </summary>
        public string RoomNo
        {
            get
            {
                return this.m_RoomNo;
            }
            set
            {
                // Every assignment, including from the constructors and SetParams, passes through
                // ConvertSpecialChar, so the converted text is what gets stored.
                this.m_RoomNo = CommonFunc.ConvertSpecialChar(value, true);
            }
        }

        /// <summary>
        /// 部屋名
        /// </summary>
        public string ResidName
        {
            get
            {
                return this.m_RoomName;
            }
            set
            {
                // The room name goes through the same conversion on every assignment.
                this.m_RoomName = CommonFunc.ConvertSpecialChar(value, true);
            }
        }

        /// <summary>
        /// フレバンID
        /// </summary>
        public string[] Link
        {
            get
            {
                // There is only a getter, so the array itself can't be swapped. Its elements can
                // still be changed in place; a Clone copy gets its own array.
                return this.m_Link;
            }
        }

        /// <summary>
        /// コールボタン                                    2014/02/25 Add
        /// </summary>
        public int CallBtn
        {
            get
            {
                return this.m_CallBtn;
            }
            set
            {
                this.m_CallBtn = value;
            }
        }

        /// <summary>
        /// クイックリスト                                  2014/02/25 Add
        /// </summary>
        public int QuickList
        {
            get
            {
                return this.m_QuickList;
            }
            set
            {
                this.m_QuickList = value;
            }
        }

        /// <summary>
        /// 部屋機ローカル局設定情報 コンストラクタ
        /// </summary>
        public ResidenceInfo()
        {
            // Gives an empty record: ID 0, empty room number and name, call button and quick list
            // 0, and four empty links.
            this.SetParams(0, string.Empty, string.Empty);
        }

        /// <summary>
        /// 部屋機ローカル局設定情報 インスタンス作成
        /// </summary>
        /// <param name="id">部屋ID</param>
        /// <param name="roomNo">部屋番号</param>
        /// <param name="roomName">部屋名</param>
        /// <param name="link">フレバンID</param>
        public ResidenceInfo(int id, string roomNo, string roomName, 
                                                             string[] link)
        {
            // Used for records that carry no call button or quick list data; both are set to 0.
            this.SetParams(id, roomNo, roomName, 0, 0, link);
        }

        /// <summary>
        /// 部屋機ローカル局設定情報 インスタンス作成
        /// </summary>
        /// <param name="id">部屋ID</param>
        /// <param name="roomNo">部屋番号</param>
        /// <param name="roomName">部屋名</param>
        /// <param name="callBtn">コールボタン</param>
        /// <param name="quickList">クイックリスト</param>
        /// <param name="link">フレバンID</param>
        public ResidenceInfo(int id, string roomNo, string roomName, 
                             int callBtn, int quickList, 
                                                   string[] link)
        {
            this.SetParams(id, roomNo, roomName, callBtn, quickList, link);
        }

        /// <summary>
        /// 部屋機ローカル局設定情報 情報値設定
        /// </summary>
        /// <param name="id">部屋ID</param>
        /// <param name="roomNo">部屋番号</param>
        /// <param name="roomName">部屋名</param>
        public void SetParams(int id, string roomNo, string roomName)
        {
            // Always puts in a fresh array of four empty links, replacing any existing links.
            this.SetParams(id, roomNo, roomName, 0, 0, GetLink());
        }

        /// <summary>
        /// 部屋機ローカル局設定情報 情報値設定
        /// </summary>
        /// <param name="id">部屋ID</param>
        /// <param name="roomNo">部屋番号</param>
        /// <param name="roomName">部屋名</param>
        /// <param name="callBtn">コールボタン</param>
        /// <param name="quicklist">クイックリスト</param>
        /// <param name="link">フレバンID</param>
        public void SetParams(int id, string roomNo, string roomName, 
                              int callBtn, int quicklist,
                                           string[] link)
        {
            // These go through the property setters so the room number and name get the
            // special-character conversion.
            this.ID = id;
            this.RoomNo = roomNo;
            this.ResidName = roomName;
            this.CallBtn = callBtn;
            this.QuickList = quicklist;

            // The array is stored as given, with no copy and no length check. Clone gives the copy
            // its own array.
            this.m_Link = link;
        }

        /// <summary>
        /// 部屋機ローカル局設定情報 情報値設定
        /// </summary>
        /// <param name="args">フレバン配列</param>
        /// <returns>部屋機ローカル局設定情報</returns>
        public static ResidenceInfo CreateInstance(string[] args)
        {
            // Current layout: 0 is the ID, 1 the room number, 2 the name, 3 the call button, 4 to
            // 7 the four links and 8 the quick list. At least nine fields are needed, and fields
            // 0, 3 and 8 must parse as ints or int.Parse throws.
            string[] linkid = GetLink(args[4], args[5], args[6], args[7]);

            return new ResidenceInfo(int.Parse(args[0]),   // ID
                                     args[1],              // 部屋番号
                                     args[2],              // 部屋名
                                     int.Parse(args[3]),   // コールボタン
                                     int.Parse(args[8]),   // クイックリスト
                                     linkid);              // ID配列
        }

        /// <summary>
        /// 部屋機ローカル局設定情報 情報値設定
        /// </summary>
        /// <param name="args">フレバン配列</param>
        /// <returns>部屋機ローカル局設定情報</returns>
        public static ResidenceInfo CreateInstanceOldFiles(string[] args)
        {
            // Older layout: 0 is the room number, 1 the name, 2 the ID and 3 to 6 the links. It
            // has no call button or quick list, so the four-argument constructor sets both to 0.
            string[] linkid = GetLink(args[3], args[4],
                                      args[5], args[6]);

            return new ResidenceInfo(int.Parse(args[2]),   // ID
                                     args[0],              // 部屋番号
                                     args[1],              // 部屋名
                                     linkid);              // ID配列
        }

        /// <summary>
        /// 部屋ローカルリンク配列取得
        /// </summary>
        /// <param name="args">可変文字列</param>
        /// <returns>部屋ローカルリンク string配列</returns>
        private static string[] GetLink(params string[] args)
        {
            // Slots that aren't supplied stay as empty strings rather than null. More than four
            // values throws IndexOutOfRangeException.
            string[] sBuf = new string[LINK_NUM];
            for (int iCnt = 0; iCnt < sBuf.Length; iCnt++)
            {
                sBuf[iCnt] = string.Empty;
            }

            for (int iCnt = 0; iCnt < args.Length; iCnt++)
            {
                sBuf[iCnt] = args[iCnt];
            }

            return sBuf;
        }

        /// <summary>
        /// 部屋機ローカル局設定情報を複製します
        /// </summary>
        public ResidenceInfo Clone()
        {
            // 情報をそのままコピーする
            ResidenceInfo copy = (ResidenceInfo)this.MemberwiseClone();
            if (this.m_Link != null)
            {
                copy.m_Link = (string[])this.m_Link.Clone();
            }
            return copy;
        }
    }

    /// <summary>
    /// 部屋機オブジェクトの比較を行うための比較クラス
    /// </summary>
    public class ResidenceComparer : IComparer<ResidenceInfo>
    {
        #region 列挙

        /// <summary>
        /// ソート項目
        /// </summary>
        public enum eSortItem
        {
            /// <summary>
            /// The value chosen in the constructor is the primary sort key. Compare pairs each
            /// choice with a fixed tie-breaker.
            /// </summary>
            RoomNo  = 0,    //!< 部屋番号
            ResidName,      //!< 部屋名
			CallBtn,        //!< コールボタン番号 2014/02/25 Add
			Id              //!< ローカルID 2014/02/25 Add
        }

        #endregion

        #region メンバ
        /// <summary>
        /// 並び順
        /// </summary>
        private eSortItem m_SortItem;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// メインコンストラクタ
        /// </summary>
        /// <param name="sortItem">ソート項目</param>
        public ResidenceComparer(eSortItem sortItem)
        {
            this.m_SortItem = sortItem;
        }
        #endregion

        #region ICompare実装
        /// <summary>
        /// 引数で渡された2つの部屋機オブジェクトを比較します。
        /// </summary>
        /// <param name="x">比較オブジェクト1</param>
        /// <param name="y">比較オブジェクト2</param>
        /// <returns>x < yの場合、int < 0, x == yの場合、int == 0,x > yの場合、int > 0 を返却</returns>
        public int Compare(ResidenceInfo x, ResidenceInfo y)
        {
            // Key pairs are RoomNo then name, name then RoomNo, CallBtn then ID, and ID then
            // CallBtn. Any other value falls to the name branch. Neither x nor y may be null.
            int result = 0;

            string sBuf1;       //!< 比較バッファ1
            string sBuf2;       //!< 比較バッファ2
            string sBuf3;       //!< 比較バッファ3
            string sBuf4;       //!< 比較バッファ4

            eSortItem sItem1;   //!< 比較ソートアイテム1
            eSortItem sItem2;   //!< 比較ソートアイテム2

            // 選択されているソート項目によって比較する値を決定する
            if (this.m_SortItem == eSortItem.RoomNo)
            {
				// 部屋番号
                sBuf1 = this.GetCompareString(x.RoomNo);
                // An empty room number is swapped for the padded placeholder from GetCompareString
                // before comparing.
                sBuf2 = this.GetCompareString(y.RoomNo);
                //２回目のコンペア
				sBuf3 = this.GetCompareString(x.ResidName);
                sBuf4 = this.GetCompareString(y.ResidName);
                //比較用アイテム
				sItem1 = eSortItem.RoomNo;
				sItem2 = eSortItem.ResidName;
            }
			else if (this.m_SortItem == eSortItem.CallBtn)
			{
				// コールボタン番号 2014/02/25 Add
				sBuf1 = x.CallBtn.ToString();
				// These numbers are compared as text. CompareValue's length-first rule makes "9"
				// sort before "10" for non-negative values.
				sBuf2 = y.CallBtn.ToString();
				//比較用アイテム
				sItem1 = eSortItem.CallBtn;

				//２回目のコンペア
				sBuf3 = x.ID.ToString();
				sBuf4 = y.ID.ToString();
				//比較用アイテム
				sItem2 = eSortItem.Id;
			}
			else if (this.m_SortItem == eSortItem.Id)
			{
				// ローカルID 2014/02/25 Add
				sBuf1 = x.ID.ToString();
				sBuf2 = y.ID.ToString();
				//比較用アイテム
				sItem1 = eSortItem.Id;

				//２回目のコンペア
				sBuf3 = x.CallBtn.ToString();
				sBuf4 = y.CallBtn.ToString();
				//比較用アイテム
				sItem2 = eSortItem.CallBtn;
			}
            else
            {
                // それ以外(部屋名)
                sBuf1 = this.GetCompareString(x.ResidName);
                sBuf2 = this.GetCompareString(y.ResidName);
                //２回目のコンペア
				sBuf3 = this.GetCompareString(x.RoomNo);
                sBuf4 = this.GetCompareString(y.RoomNo);
                //比較用アイテム
				sItem1 = eSortItem.ResidName;
				sItem2 = eSortItem.RoomNo;
            }

            // 比較する
            result = this.CompareValue(sItem1, sBuf1, sBuf2);
            
			// 第1項目が同じ場合
			if (result == 0)
            {
				// 第2項目で比較する
                result = this.CompareValue(sItem2, sBuf3, sBuf4);
            }

            return result;
        }

        /// <summary>
        /// 比較用に値を加工して返却します。
        /// </summary>
        /// <param name="val">加工対象文字列</param>
        /// <returns>加工後の文字列</returns>
        private string GetCompareString(object val)
        {
            // 空の場合は末尾に並ぶ文字列を使用する
            string err = Encoding.Unicode.GetString(new byte[] { 0xff, 0xf9 }).PadRight(99);

            // The placeholder is one character padded to 99. Under the length-first room number
            // rule, an empty value therefore sorts after any room number shorter than 99
            // characters. val must be a string or null, because it is cast before the check.
            if (string.IsNullOrEmpty((string)val))
            {
                return err;
            }
            else
            {
                return val.ToString();
            }
        }

        /// <summary>
        /// ソート項目に応じて2つの文字列を比較します。
        /// </summary>
        /// <param name="sort">ソート条件の種類</param>
        /// <param name="s1">比較文字列1</param>
        /// <param name="s2">比較文字列2</param>
        /// <returns>比較結果</returns>
        private int CompareValue(eSortItem sort, string s1, string s2)
        {
            int result = 0;

			// RoomNo, CallBtn and Id compare by length first and then by text, which gives numeric
			// order for plain digit strings: "99" < "100" < "101".
			if (sort == eSortItem.RoomNo)
            {
                // 文字数で比較
                int a = s1.Length;
                result = a.CompareTo(s2.Length);
            }
            else if (sort == eSortItem.ResidName)
            {
                // Names skip the length step. After ConvertNameSortSpecialChar they go straight to
                // the string comparison below.
                s1 = CommonFunc.ConvertNameSortSpecialChar(s1);
                s2 = CommonFunc.ConvertNameSortSpecialChar(s2);
            }
            else if (sort == eSortItem.CallBtn)
            {
                // 文字数で比較
                int a = s1.Length;
                result = a.CompareTo(s2.Length);
            }
            else if (sort == eSortItem.Id)
            {
                result = s1.Length.CompareTo(s2.Length);
            }

            if (result == 0)
            {
                // string.CompareTo uses the current culture, so the order of names can vary with
                // the system's culture settings.
                result = s1.CompareTo(s2);
            }

            return result;
        }

        #endregion
    }
}
