/*
 * Holds one elevator's number, connection base number, contact type and action time as plain
 * integers. The instance can be built from a string array or copied.
 */
using System;

namespace GTSystemSettingTool.Common
{
    public class ElevatorInfo
    {
        private int m_ID;   //エレベータ番号
        private int m_Connect;  //エレベータ接続ベース番号
        private int m_ContactType = 0;  //エレベータ接点種別
        private int m_ActionTime = 0;  //エレベータ稼働時間
        
        /// <summary> エレベータ番号 </summary>
        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary> エレベータ接続ベース番号 </summary>
        public int Connect { get { return m_Connect; } set { m_Connect = value; } }
        /// <summary> エレベータ接点種別　0：Ａ接点　1：Ｂ接点　2：Ｃ接点(ＮＯ→ＮＣ→ＮＯ) </summary>
        public int ContactType { get { return m_ContactType; } set { m_ContactType = value; } }
        /// <summary> エレベータ稼働時間 </summary>
        public int ActionTime { get { return m_ActionTime; } set { m_ActionTime = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ElevatorInfo(int id, int connect, int contactType, int actionTime)
        {
            SetParams(id, connect, contactType, actionTime);
        }

        public void SetParams(int id, int connect, int contactType, int actionTime)
        {
            m_ID = id;
            m_Connect = connect;
            m_ContactType = contactType;
            m_ActionTime = actionTime;
        }

        /// <summary>
        /// The array holds connect, contact type and action time at indexes 0 to 2, and the id
        /// comes separately. Non-numeric text makes int.Parse throw, and an array with fewer than
        /// three elements throws before any object is built.
        /// </summary>
        public static ElevatorInfo CreateInstance(int id, String[] args)
        {
            ElevatorInfo info = new ElevatorInfo(id, int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]));
            return info;
        }

        public ElevatorInfo Clone()
        {
            // Every field is an int, so this shallow copy is fully independent of the original.
            return (ElevatorInfo)this.MemberwiseClone();
        }
    }
}
