/*
 * Decodes a received date-time answer. SetPropertyFromData takes the value after the separator on
 * the first data line, reformats it and parses it into the DateTime property. GetPacketLog then
 * prints that value with the command and session id.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// 日時取得応答コマンドパケットクラス
    /// </summary>
    public class LanPackTimeCheckAns : LanPacket
    {

        #region プロパティ
        /// <summary>
        /// MCX-E240の日時
        /// </summary>
        public DateTime DateTime { get; private set; }
        #endregion プロパティ
       
        #region コンストラクタ

        /// <summary>
        /// 日時取得応答コマンド受信パケット作成 
        /// </summary>
        /// <param name="id">セッションID</param>
        public LanPackTimeCheckAns(int id)
        {
            Cmd = DATETIME_CHECK_ANSWER;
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
            string[] temp = parmData[0].Split(H_SEPALATER);

            // The value is read as fourteen digits: year (4), then month, day, hour, minute and
            // second (2 each), rewritten with slashes and colons. A value shorter than fourteen
            // characters throws ArgumentOutOfRangeException, and any characters after the
            // fourteenth are ignored.
            string strdt = string.Format("{0}/{1}/{2} {3}:{4}:{5}", 
                                         temp[1].Substring(0,4),
                                         temp[1].Substring(4,2),
                                         temp[1].Substring(6,2),
                                         temp[1].Substring(8,2),
                                         temp[1].Substring(10,2),
                                         temp[1].Substring(12,2));

            System.Globalization.CultureInfo ci 
                = new System.Globalization.CultureInfo("ja-JP");
            // Parsing with a fixed ja-JP culture keeps the year/month/day reading independent of
            // the machine's culture. AssumeLocal marks the result as local time, and an impossible
            // value such as month 13 throws FormatException.
            DateTime = System.DateTime.Parse(strdt, ci, System.Globalization.DateTimeStyles.AssumeLocal);
        }

        /// <summary>
        /// LOG用(Info level)
        /// </summary>
        /// <returns>log</returns>
        public override string GetPacketLog()
        {
            string text = string.Format("[Rcv Command ] {0} \n", Cmd);
            text += string.Format("\t<SessionId : {0}>\n ", SessionId.ToString());
            text += string.Format("\t<Date Time : {0}> \n", DateTime.ToString());
            text += "---------------------------------------------------";
            return text;
        }
        #endregion Methods

    }
}
