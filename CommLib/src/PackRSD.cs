namespace CommLib
{
    /// <summary>
    /// 部屋情報削除コマンド (Sys -> Ter)
    /// </summary>
    public class PackRSD : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="roomNo">名称</param>
        public PackRSD(string roomNo)
            : base()
        {
            Cmd = RSD;
            CmdType = eCmdType.Write;
            // Only the room number is sent; RD2 also sends the key id.
            Data = roomNo;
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
