// 概　要：ビルの警備員室の情報
using System;
using System.Collections.Generic;
using System.Text;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// Holds one guard station of a building: its building and station IDs, its number and name,
    /// and three integer settings for call, forward and emergency. No and Name pass through
    /// CommonFunc.ConvertSpecialChar on every assignment.
    /// </summary>
    public class GuardStationInfo
    {
        private int m_BulidingID;
        // ビルID
        public int BulidingID
        {
            get { return m_BulidingID; }
            set { m_BulidingID = value; }
        }

        // 警備員室ID
        private int m_GuardStationID;
        public int GuardStationID
        {
            get { return m_GuardStationID; }
            set { m_GuardStationID = value; }
        }

        // 警備員室No.
        private string m_No;
        public string No
        {
            get { return m_No; }
            set { m_No = CommonFunc.ConvertSpecialChar(value, true); }
        }

        // 警備員室名称
        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = CommonFunc.ConvertSpecialChar(value, true); }
        }

        // 警備員室有無Call
        private int m_isCall;
        /// <summary>
        /// These settings are plain ints with no range check here, so CreateInstance accepts any
        /// integer text for them.
        /// </summary>
        public int IsCall
        {
            get { return m_isCall; }
            set { m_isCall = value; }
        }

        // 警備員室有無転送
        private int m_isForward;
        public int IsForward
        {
            get { return m_isForward; }
            set { m_isForward = value; }
        }

        // 警備員室緊急空間機械警備の様態
        private int m_isEmergency;
        public int IsEmergency
        {
            get { return m_isEmergency; }
            set { m_isEmergency = value; }
        }

        /// <summary>
        /// Defaults: both IDs and all three settings are 0; number and name are empty.
        /// </summary>
        public GuardStationInfo()
        {
            SetParams(0, 0, string.Empty, string.Empty, 0, 0, 0);
        }
        public GuardStationInfo(int buildingId, int guardStationId, string no, string name, int call, int forward, int emergency)
        {
            SetParams(buildingId, guardStationId, no, name, call, forward, emergency);
        }

        /// <summary>
        /// Assigns through the properties, so number and name get the same conversion as direct
        /// assignments.
        /// </summary>
        public void SetParams(int buildingId, int guardStationId, string no, string name, int call, int forward, int emergency)
        {
            BulidingID = buildingId;
            GuardStationID = guardStationId;
            No = no;
            Name = name;
            IsCall = call;
            IsForward = forward;
            IsEmergency = emergency;
        }

        public static GuardStationInfo CreateInstance(string[] args)
        {
            // Expects seven fields: building ID, station ID, number, name, then call, forward and
            // emergency. Fields 0, 1, 4, 5 and 6 go through int.Parse, which throws on non-numeric
            // text. An array with fewer than seven fields throws IndexOutOfRangeException.
            return new GuardStationInfo(int.Parse(args[0]), int.Parse(args[1]), args[2], args[3], int.Parse(args[4]), int.Parse(args[5]), int.Parse(args[6]));
        }

        public GuardStationInfo Clone()
        {
            // Makes a shallow copy; every field is an int or a string, so assigning to the clone's
            // properties never changes the original.
            return (GuardStationInfo)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// 警備員開のソート用クラスです。
    /// </summary>
    public class GuardStationComparer : System.Collections.Generic.IComparer<GuardStationInfo>
    {
        public enum eSortItem
        {
            BuildId = 0,
            GuardStationId = 1,
        };

        /// <summary>
        /// Selects the primary key; the other ID breaks ties.
        /// </summary>
        private eSortItem m_SortItem;

        public GuardStationComparer(eSortItem sortItem)
        {
            this.m_SortItem = sortItem;
        }

        /// <summary>
        /// With BuildId, the building ID orders first and the station ID breaks ties; any other
        /// value swaps the two. For example, under GuardStationId, (building 1, station 12) sorts
        /// after (building 7, station 3) because the station is compared first.
        /// </summary>
        public int Compare(GuardStationInfo x, GuardStationInfo y)
        {
            int result = 0;
            string xString = null;
            string yString = null;
            string xString2 = null;
            string yString2 = null;
            eSortItem type = eSortItem.BuildId;
            eSortItem type2 = eSortItem.BuildId;

            if (m_SortItem == eSortItem.BuildId)
            {
                xString = x.BulidingID.ToString();
                yString = y.BulidingID.ToString();
                xString2 = x.GuardStationID.ToString();
                yString2 = y.GuardStationID.ToString();
                type = eSortItem.BuildId;
                type2 = eSortItem.GuardStationId;
            }
            else
            {
                xString = x.GuardStationID.ToString();
                yString = y.GuardStationID.ToString();
                xString2 = x.BulidingID.ToString();
                yString2 = y.BulidingID.ToString();
                type = eSortItem.GuardStationId;
                type2 = eSortItem.BuildId;
            }

            // Compares the IDs as decimal strings, not as ints.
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
        /// The length check runs first for either sort item, so "20" sorts after "3". Only strings
        /// of the same length reach the text comparison, which gives numeric order for non-negative
        /// IDs.
        /// </summary>
        private int CompareValue(GuardStationComparer.eSortItem sort, string s1, string s2)
        {
            int result = 0;
            if (sort == eSortItem.BuildId)
            {
                result = s1.Length.CompareTo(s2.Length);
            }
            else if (sort == eSortItem.GuardStationId)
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
