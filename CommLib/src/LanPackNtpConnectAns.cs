/*
 * Holds a received NTP connection check answer. SetPropertyFromData stores the second field of the
 * first data line as NtpResult, kept as raw text rather than parsed. GetPacketLog prints it along
 * with the command and session id.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// NTP接続確認応答コマンドパケットクラス
    /// </summary>
    public class LanPackNtpConnectAns : LanPacket
    {
        #region プロパティ 
        /// <summary>
        /// NTP接続結果
        /// </summary>
        public string NtpResult { get; private set; }
        #endregion プロパティ 

        #region コンストラクタ
        /// <summary>
        /// NTP接続確認応答コマンド受信パケット作成
        /// </summary>
        /// <param name="id">セッションID</param>
        public LanPackNtpConnectAns(int id)
        {
            Cmd = NTP_CONNECTION_ANSWER;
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
        /// <param name="parmData">Data</param>
        protected override void SetPropertyFromData(string[] parmData)
        {
            string[] vAry_temp = null;

            //NTP接続確認結果取得
            vAry_temp = parmData[0].Split(H_SEPALATER);
            // If the first line has no H_SEPALATER, vAry_temp has one element and this index
            // throws IndexOutOfRangeException. If the line has extra separators, only the second
            // field ends up in NtpResult.
            NtpResult =vAry_temp[1];
        }

        /// <summary>
        /// LOG用(Info level)
        /// </summary>
        /// <returns>log</returns>
        public override string GetPacketLog()
        {
            string text = string.Format("[Rcv Command ] {0} \n", Cmd);
            text += string.Format("\t<SessionId : {0}>\n ", SessionId.ToString());
            // NtpResult is null until SetPropertyFromData has run, and string.Format prints a null
            // argument as an empty string.
            text += string.Format("\t<NTPConnectionResult : {0}> \n", NtpResult);
            text += "---------------------------------------------------";
            return text;
        }

        #endregion Methods
    }
}
