namespace CommLib
{
    /// <summary>
    /// 鍵情報読み込みコマンド (Sys -> Ter)
    /// </summary>
    public class PackKR2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="regCode">鍵番号</param>
        public PackKR2(int regCode) : base()
        {
            Cmd = KR2;
            CmdType = eCmdType.Read;
            // Key number padded to three digits, e.g. 12 becomes "012"; the reply comes back as
            // KA2.
            Data = regCode.ToString("000");
            Timeout = WAIT_TIME_READ;

            RecvWaitPacks.Add(KA2);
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
