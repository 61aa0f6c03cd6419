/*
 * Parses a reply into an integer ID and, when a second field is present, sixteen two-digit
 * numbers.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// 施錠装置情報応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackREA : Packet
    {
        public int ID { get; private set; }
        public int[] ElevatorInfo { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackREA()
            : base()
        {
            Cmd = REA;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            string[] split = data.Split(';');

            ID = int.Parse(split[0]);

            // With only the ID field, ElevatorInfo becomes an empty array rather than null.
            if (split.Length < 2)
            {
                ElevatorInfo = new int[0];
                return;
            }

            // The second field is cut into sixteen two-character numbers and must hold at least 32
            // characters. For example, "0102…" gives 1, 2, and so on.
            ElevatorInfo = new int[16];
            for (int i = 0; i < ElevatorInfo.Length; i++)
            {
                ElevatorInfo[i] = int.Parse(split[1].Substring(i * 2, 2));
            }
        }
    }
}
