namespace CommLib
{
    /// <summary>
    /// 管理者暗証番号書き込みコマンド (Sys -> Ter)
    /// </summary>
    public class PackMAW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="idCode">管理者暗証番号</param>
        public PackMAW(string idCode) : base()
        {
            Cmd = MAW;
            CmdType = eCmdType.Write;
            // The PIN string is sent as given, with no padding or length check.
            Data = idCode;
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
