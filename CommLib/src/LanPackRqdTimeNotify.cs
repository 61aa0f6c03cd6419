/*
 * Holds a received required-time notification. The constructor fixes the command to
 * REQUIRED_TIMENOTIFY. SetPropertyFromData parses the second field of the first data line into
 * RequiredTime in seconds, and GetPacketLog prints that value.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// 所要時間通知コマンドパケットクラス
    /// </summary>
    public class LanPackRqdTimeNotify : LanPacket
    {
        #region プロパティ
        /// <summary>
        /// 所要時間（秒）
        /// </summary>
        public int RequiredTime { get; private set; }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// 所要時間通知受信パケット作成
        /// </summary>
        /// <param name="id">セッションID</param>
        public LanPackRqdTimeNotify(int id)
        {
            Cmd = REQUIRED_TIMENOTIFY;
            SessionId = id;
            UserType = string.Empty;
            Code = string.Empty;
            Data = string.Empty;
            RcvCmd = null;
        }
        #endregion コンストラクタ

        #region Methods
        /// <summary>
        /// データをPacketクラスの属性に変換、格納
        /// </summary>
        /// <param name="parmData">受信データ</param>
        protected override void SetPropertyFromData(string[] parmData)
        {
            string[] vAry_temp = null;

            vAry_temp = parmData[0].Split(H_SEPALATER);
            // int.Parse uses the current culture and throws FormatException for non-numeric text
            // and OverflowException for values outside the int range. In either case RequiredTime
            // keeps its earlier value, which is zero on a new packet.
            RequiredTime = int.Parse(vAry_temp[1]);
        }

        /// <summary>
        /// LOG用(Info level)
        /// </summary>
        /// <returns>log</returns>
        public override string GetPacketLog()
        {
            string text = string.Format("[Send Command] {0} \n", Cmd);
            text += string.Format("\t<SessionId : {0}>\n ", SessionId.ToString());
            // Before SetPropertyFromData has run, this line logs 0 seconds.
            text += string.Format("\t<RequiredTime : {0} sec.> \n", RequiredTime);
            text += "---------------------------------------------------";
            return text;
        }
        #endregion Methods
    }
}
