namespace CommLib
{
    /// <summary>
    /// 部屋情報読み込みコマンド (Sys -> Ter)
    /// </summary>
    public class PackRSS : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackRSS()
            : base()
        {
            Cmd = RSS;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // The terminal answers RSS with RSA, the same reply RSR uses.
            RecvWaitPacks.Add(RSA);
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
