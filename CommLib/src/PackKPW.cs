namespace CommLib
{
    /// <summary>
    /// 鍵登録コマンド (Sys -> Ter)
    /// </summary>
    public class PackKPW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="regCode">鍵登録装置への鍵登録番号</param>
        /// <param name="accessCode">照合データ</param>
        public PackKPW(int regCode, string accessCode)
            : base()
        {
            Cmd = KPW;
            CmdType = eCmdType.Write;
            // Register number padded to two digits then ';' and the code, e.g. (3,"ABC123") gives
            // "03;ABC123", the shape KPA returns.
            Data = regCode.ToString("00");
            Data += ";";
            Data += accessCode;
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
