namespace CommLib
{
    /// <summary>
    /// 管理者暗証番号書き込みコマンド(次) (Sys -> Ter)
    /// </summary>
    public class PackMW2 : Packet
    {
        /// <summary>
        /// 管理者暗証番号
        /// </summary>
        public PackMW2(string idCode)
            : base()
        {
            Cmd = MW2;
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
