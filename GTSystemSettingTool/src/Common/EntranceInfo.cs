// 概　要：玄関情報
using System;
using System.Collections.Generic;
using System.Text;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// Holds one entrance, keyed by building ID and entrance ID. No and Name pass through
    /// CommonFunc.ConvertSpecialChar on every assignment, including those from SetParams.
    /// </summary>
    public class EntranceInfo
    {
        private int m_BulidingID;
        // ビルID
        public int BulidingID
        {
            get { return m_BulidingID; }
            set { m_BulidingID = value; }
        }

        private int m_EntranceID;
        // 玄関ID
        public int EntranceID
        {
            get { return m_EntranceID; }
            set { m_EntranceID = value; }
        }

        // 玄関No.
        private string m_No;
        public string No
        {
            get { return m_No; }
            set { m_No = CommonFunc.ConvertSpecialChar(value, true); }
        }

        // 玄関名称
        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = CommonFunc.ConvertSpecialChar(value, true); }
        }

        public EntranceInfo()
        {
            SetParams(0, 0, string.Empty, string.Empty);
        }
        public EntranceInfo(int buildingId, int entranceId, string no, string name)
        {
            SetParams(buildingId, entranceId, no, name);
        }
        /// <summary>
        /// The first parameter is the building ID.
        /// </summary>
        public void SetParams(int id, int entranceId, string no, string name)
        {
            BulidingID = id;
            EntranceID = entranceId;
            No = no;
            Name = name;
        }

        public static EntranceInfo CreateInstance(string[] args)
        {
            // Expects four fields in order: building ID, entrance ID, number, name. Both IDs go
            // through int.Parse, which throws on non-numeric text.
            return new EntranceInfo(int.Parse(args[0]), int.Parse(args[1]), args[2], args[3]);
        }

        public EntranceInfo Clone()
        {
            // Makes a shallow copy; every field is an int or a string, so assigning to the clone's
            // properties leaves the original untouched.
            return (EntranceInfo)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// 玄関のソート用クラスです。
    /// </summary>
    public class EntranceComparer : System.Collections.Generic.IComparer<EntranceInfo>
    {
        public enum eSortItem
        {
            BuildId = 0,
            EntranceId = 1,
        };

        /// <summary>
        /// Chooses which ID is the primary key; the other ID breaks ties.
        /// </summary>
        private eSortItem m_SortItem;

        public EntranceComparer(eSortItem sortItem)
        {
            this.m_SortItem = sortItem;
        }

        /// <summary>
        /// Orders by the primary ID, then by the other one. For example, with BuildId, (building 2,
        /// entrance 5) sorts before (building 10, entrance 1) because 2 precedes 10. Equal
        /// buildings fall back to entrance order.
        /// </summary>
        public int Compare(EntranceInfo x, EntranceInfo y)
        {
            int result = 0;
            string xString = null;
            string yString = null;
            string xString2 = null;
            string yString2 = null;
            eSortItem type = eSortItem.BuildId;
            eSortItem type2 = eSortItem.BuildId;

            // BuildId makes the building ID primary; any other value, EntranceId included, makes
            // the entrance ID primary.
            if (m_SortItem == eSortItem.BuildId)
            {
                xString = x.BulidingID.ToString();
                yString = y.BulidingID.ToString();
                xString2 = x.EntranceID.ToString();
                yString2 = y.EntranceID.ToString();
                type = eSortItem.BuildId;
                type2 = eSortItem.EntranceId;
            }
            else
            {
                xString = x.EntranceID.ToString();
                yString = y.EntranceID.ToString();
                xString2 = x.BulidingID.ToString();
                yString2 = y.BulidingID.ToString();
                type = eSortItem.EntranceId;
                type2 = eSortItem.BuildId;
            }

            // IDs are compared as decimal strings through CompareValue, not as ints.
            result = CompareValue(type, xString, yString);

            if (result == 0)
            {
                result = CompareValue(type2, xString2, yString2);
            }
            return result;
        }

        private string GetCompareString(object val)
        {
            // 文字コードの一番大きい文字を取得し
            string compareVal = Encoding.Unicode.GetString(new Byte[] { 0xFF, 0xF9 }).PadRight(99);

            // nullの場合は最大値となるようにする
            if (string.IsNullOrEmpty((string)val))
            {
                return compareVal;
            }

            return val.ToString();
        }

        /// <summary>
        /// Both sort items compare length first, so "9" sorts before "10", where plain string
        /// comparison would put "10" first. Strings of equal length then compare as text, which
        /// matches numeric order for non-negative IDs.
        /// </summary>
        private int CompareValue(EntranceComparer.eSortItem sort, string s1, string s2)
        {
            int result = 0;
            if (sort == eSortItem.BuildId)
            {
                result = s1.Length.CompareTo(s2.Length);
            }
            else if (sort == eSortItem.EntranceId)
            {
                result = s1.Length.CompareTo(s2.Length);
            }

            if (result == 0)
            {
                result = s1.CompareTo(s2);
            }

            return result;
        }
    }
}
