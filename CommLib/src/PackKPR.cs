namespace CommLib
{
    /// <summary>
    /// 鍵パターン送信要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackKPR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="regCode">鍵施錠装置への登録番号</param>
        public PackKPR(int regCode)
            : base()
        {
            Cmd = KPR;
            CmdType = eCmdType.Read;
            // The register number is sent unpadded; the pattern comes back in KPA.
            Data = regCode.ToString();
            Timeout = WAIT_TIME_READ;

            RecvWaitPacks.Add(KPA);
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
