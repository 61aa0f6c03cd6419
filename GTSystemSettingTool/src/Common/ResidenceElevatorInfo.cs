using System;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// 部屋機の緊急停止 階クラス
    /// </summary>
    public class ResidenceElevatorInfo
    {
        /// <summary>
        /// エレベータ基数
        /// </summary>
        private const int ELEVATOR_NUM = 16;

        /// <summary>
        /// 部屋ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// エレベータ情報
        /// </summary>
        private int[] m_ElevatorInfo;

        /// <summary>
        /// 部屋ID
        /// </summary>
        public int ID
        {
            // Holds one room's ID and one int per elevator; CreateInstance always builds 16
            // entries.
            get
            {
                return this.m_ID;
            }
        }

        /// <summary>
        /// エレベータ情報
        /// </summary>
        public int[] ElevatorInfo
        {
            get
            {
                return this.m_ElevatorInfo;
            }
        }

        /// <summary>
        /// 部屋機緊急停止フロア設定情報 インスタンス作成
        /// </summary>
        /// <param name="id">部屋ID</param>
        /// <param name="elevatorInfo">階床情報</param>
        public ResidenceElevatorInfo(int id, int[] elevatorInfo)
        {
            this.SetParams(id, elevatorInfo);
        }

        /// <summary>
        /// 部屋機緊急停止フロア設定 情報値設定
        /// </summary>
        /// <param name="id">部屋ID</param>
        /// <param name="elevatorInfo">階床情報</param>
        public void SetParams(int id, int[] elevatorInfo)
        {
            this.m_ID = id;
            // The array is kept by reference, so later changes the caller makes to it show here.
            // Clone copies it instead.
            this.m_ElevatorInfo = elevatorInfo;
        }

        /// <summary>
        /// 部屋機緊急停止フロア設定 情報値設定
        /// </summary>
        /// <param name="args">string配列</param>
        /// <returns>部屋機緊急停止フロア設定情報</returns>
        public static ResidenceElevatorInfo CreateInstance(string[] args)
        {
            // args holds the room ID first, then 16 floor values. With fewer than 17 entries
            // Array.Copy throws, and any entries past the 17th are ignored.
            string[] elevatorinfo = new string[ELEVATOR_NUM];
            Array.Copy(args, 1, elevatorinfo, 0, elevatorinfo.Length);

            // int.Parse throws on any non-numeric field, so one bad field fails the whole record.
            return new ResidenceElevatorInfo(int.Parse(args[0]), GetElevatorInfo(elevatorinfo));
        }

        /// <summary>
        /// エレベータ情報配列取得
        /// </summary>
        /// <param name="args">可変文字列</param>
        /// <returns>エレベータ情報 int配列</returns>
        private static int[] GetElevatorInfo(params string[] args)
        {
            int[] sBuf = new int[ELEVATOR_NUM];
            sBuf.Initialize();

            // args here always has 16 entries, so it never runs past sBuf.
            for (int i = 0; i < args.Length; i++)
            {
                sBuf[i] = int.Parse(args[i]);
            }

            return sBuf;
        }

        /// <summary>
        /// 部屋機緊急停止フロア設定情報を複製します
        /// </summary>
        public ResidenceElevatorInfo Clone()
        {
            // The floor array is copied so the clone can be edited without touching this instance.
            int[] buf = (int[])this.ElevatorInfo.Clone();

            return new ResidenceElevatorInfo(this.ID, buf);
        }
    }
}
