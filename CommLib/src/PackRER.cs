namespace CommLib
{
    /// <summary>
    /// 施錠装置情報読込要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackRER : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">鍵情報</param>
        public PackRER(int id)
            : base()
        {
            Cmd = RER;
            CmdType = eCmdType.Read;
            Data = id.ToString();
            Timeout = WAIT_TIME_READ;

            // The terminal answers RER with REA, so that is the only reply awaited.
            RecvWaitPacks.Add(REA);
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
