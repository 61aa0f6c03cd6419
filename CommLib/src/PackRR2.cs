namespace CommLib
{
    /// <summary>
    /// 部屋情報読み込み要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackRR2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackRR2(int id) : base()
        {
            Cmd = RR2;
            CmdType = eCmdType.Read;
            // Data is appended to rather than assigned, so it relies on what the base constructor
            // left in it.
            Data += id.ToString();
            Timeout = WAIT_TIME_READ;

            // The terminal answers RR2 with RA2, the room reply shared with LS2 and SS2.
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
