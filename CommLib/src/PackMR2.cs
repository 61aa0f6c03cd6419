namespace CommLib
{
    /// <summary>
    /// 管理者暗証番号送信要求(次)コマンド (Sys -> Ter)
    /// </summary>
    public class PackMR2 : Packet
    {
        /// <summary>
        /// 管理者暗証番号
        /// </summary>
        public PackMR2()
            : base()
        {
            Cmd = MR2;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // MR2 is answered with MA2, whereas MAR is answered with MAA.
            RecvWaitPacks.Add(MA2);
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
