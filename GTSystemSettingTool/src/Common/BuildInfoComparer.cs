/*
 * Orders BuildingInfo objects by their ID as text, comparing the text lengths first and the text
 * itself only when the lengths are equal. The sort key is picked once in the constructor, and
 * BuildId is the only key the switches handle.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GTSystemSettingTool.Common
{
    public class BuildInfoComparer : IComparer<BuildingInfo>
    {
        public enum eSortItem
        {
            BuildId = 0
        }

        private eSortItem m_SortItem;
        public BuildInfoComparer(eSortItem sortItem)
        {
            this.m_SortItem = sortItem;
        }

        public int Compare(BuildingInfo x, BuildingInfo y)
        {
            int result = 0;
            switch (m_SortItem)
            {
                case eSortItem.BuildId:
                    // Both IDs go through ToString, so they are compared as text. For example, 9
                    // vs 10 compares lengths 1 and 2 and returns -1, so 9 sorts before 10. 12 vs
                    // 15 has equal lengths, so the strings themselves decide.
                    result = CompareValue(eSortItem.BuildId, x.ID.ToString(), y.ID.ToString());
                    break;
                    
            }
            return result;
        }

        private string GetCompareString(object val)
        {
            String EOT = Encoding.Unicode.GetString(new byte[] { 0xff, 0xf9 }).PadRight(99);
            if (String.IsNullOrEmpty((String)val))
            {
                return EOT;
            }
            else
            {
                return val.ToString();
            }
        }

        private int CompareValue(eSortItem sort, String s1, String s2)
        {
            int result = 0;
            
            switch (sort)
            {
                case eSortItem.BuildId:
                    //文字列の大きさを比較
                    result = s1.Length.CompareTo(s2.Length);
                    break;
            }

            if (result == 0)
            {
                //文字列の大きさが同じ場合は、中身を比較
                result = s1.CompareTo(s2);
            }
            return result;
        }

    }
}
