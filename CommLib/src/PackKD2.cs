namespace CommLib
{
    /// <summary>
    /// 鍵情報削除コマンド (Sys -> Ter)
    /// </summary>
    public class PackKD2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="regCode">鍵番号</param>
        public PackKD2(int regCode) : base()
        {
            Cmd = KD2;
            CmdType = eCmdType.Write;
            // The key number is padded to three digits, e.g. 7 becomes "007", the same width KR2
            // uses.
            Data = regCode.ToString("000");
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
