namespace CommLib
{
    /// <summary>
    /// 部屋情報読込要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackRSR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="roomNo">部屋番号</param>
        /// <param name="id">鍵情報</param>
        public PackRSR(string roomNo, int id)
            : base()
        {
            Cmd = RSR;
            CmdType = eCmdType.Read;
            // Payload is "room;id"; the reply comes back as RSA.
            Data = roomNo;
            Data += ";";
            Data += id.ToString();
            Timeout = WAIT_TIME_READ;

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
