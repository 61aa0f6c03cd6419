/*
 * Parses a QLA answer into a fixed array of four integers, one per ';'-separated field.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// QLA
    /// </summary>
    public class PackQLA : Packet
    {
        /// <summary>
        /// QuickList
        /// </summary>
        public int[] QuickList
        {
            // Hands out the internal array itself, so callers see the parsed values and can change
            // them.
            get{return m_QuickList;}
        }

        private int[] m_QuickList = new int[4];
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackQLA()
        {
            // Cmd
            Cmd = QLA;

            // Cmd Type
            CmdType = eCmdType.Ans;
        }

        protected override void SetPropertyFromData(string data)
        {
            string[] parts = data.Split(Packet.SEPALATER);

            // E.g. "5;;x;9;7" gives {5,0,0,9}: empty and non-numeric fields become 0, the fifth
            // field is ignored, and missing trailing fields stay 0.
            for (int i = 0; i < parts.Length && i < m_QuickList.Length; i++)
            {
                if (string.IsNullOrEmpty(parts[i]) || !Int32.TryParse(parts[i],out m_QuickList[i]))
                    m_QuickList[i] = 0;
            }

        }
    }
}
