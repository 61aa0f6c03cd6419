using System.Collections.Generic;
using System.Windows.Forms;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool
{
    /// <summary>
    /// Residence tab. Only its grid row comparer is used (by the lift tab's sort).
    /// </summary>
    public partial class T04_Residence
    {
        /// <summary>
        /// Sorts residence grid rows by two columns. "colID" compares as a number; a room number
        /// by length, then text; a name by text. Empty cells sort last.
        /// </summary>
        public class ResidenceComparerGrid : IComparer<DataGridViewRow>
        {
            private readonly string m_Key1;
            private readonly string m_Key2;

            public ResidenceComparerGrid(string key1, string key2)
            {
                m_Key1 = key1;
                m_Key2 = key2;
            }

            public int Compare(DataGridViewRow x, DataGridViewRow y)
            {
                int result = CompareCell(m_Key1, x.Cells[m_Key1].Value, y.Cells[m_Key1].Value);
                if (result == 0)
                {
                    result = CompareCell(m_Key2, x.Cells[m_Key2].Value, y.Cells[m_Key2].Value);
                }
                return result;
            }

            private static int CompareCell(string key, object v1, object v2)
            {
                string s1 = (v1 == null) ? string.Empty : v1.ToString();
                string s2 = (v2 == null) ? string.Empty : v2.ToString();
                if (s1.Length == 0 || s2.Length == 0)
                {
                    // An empty cell sorts after a filled one.
                    return (s1.Length == 0).CompareTo(s2.Length == 0);
                }
                if (key.Equals("colID"))
                {
                    int i1, i2;
                    int.TryParse(s1, out i1);
                    int.TryParse(s2, out i2);
                    return i1.CompareTo(i2);
                }
                if (key.Equals("colRoomName"))
                {
                    return CommonFunc.ConvertNameSortSpecialChar(s1).CompareTo(CommonFunc.ConvertNameSortSpecialChar(s2));
                }
                int result = s1.Length.CompareTo(s2.Length);
                return (result != 0) ? result : s1.CompareTo(s2);
            }
        }
    }
}
