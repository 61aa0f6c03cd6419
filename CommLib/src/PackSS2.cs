namespace CommLib
{
    /// <summary>
    /// 部屋情報読込要求コマンド(次) (Sys -> Ter)
    /// </summary>
    public class PackSS2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackSS2()
            : base()
        {
            Cmd = SS2;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // SS2 awaits the RA2 room reply, like LS2 but with a read timeout set.
            RecvWaitPacks.Add(RA2);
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
