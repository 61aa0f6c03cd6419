namespace CommLib
{
    /// <summary>
    /// 部屋情報削除コマンド (Sys -> Ter)
    /// </summary>
    public class PackRD2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="roomNo">部屋番号</param>
        /// <param name="id">鍵情報</param>
        public PackRD2(string roomNo, int id)
            : base()
        {
            Cmd = RD2;
            CmdType = eCmdType.Write;
            Data = roomNo;
            Data += ";";
            // The payload is "room;id" with the id unpadded.
            Data += id.ToString();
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
