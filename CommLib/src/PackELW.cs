namespace CommLib
{
    /// <summary>
    /// 報知情報設定コマンド (Sys -> Ter)
    /// </summary>
    public class PackELW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="num">出力番号</param>
        /// <param name="connect">動作状態</param>
        /// <param name="contactType">連動種別</param>
        /// <param name="actionTime">動作時間</param>
        public PackELW(int num, int connect, int contactType, int actionTime)
            : base()
        {
            Cmd = ELW;
            CmdType = eCmdType.Write;
            Data = "";
            // Layout is "NN;" then state and contact type as one digit each, then action time
            // padded to three digits, e.g. (1,1,0,25) gives "01;10025".
            Data += num.ToString("00");
            Data += ";";
            // Connect and contactType are written unpadded, so values of 10 or more would shift
            // the fields ELA reads back by position.
            Data += connect.ToString();
            Data += contactType.ToString();
            Data += actionTime.ToString("000");
            Timeout = WAIT_TIME_WRITE;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {

        }
    }
}
