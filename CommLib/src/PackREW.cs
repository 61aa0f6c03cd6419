namespace CommLib
{
    /// <summary>
    /// 施錠装置情報設定コマンド (Sys -> Ter)
    /// </summary>
    public class PackREW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">鍵情報</param>
        /// <param name="elevatorInfo">施錠装置情報</param>
        public PackREW(int id, int[] elevatorInfo)
            : base()
        {
            Cmd = REW;
            CmdType = eCmdType.Write;
            Data = id.ToString();
            Data += ";";

            // Exactly sixteen entries are written, each padded to two digits, the shape REA reads
            // back; a shorter array throws IndexOutOfRangeException.
            for (int i = 0; i < 16; i++)
            {
                Data += elevatorInfo[i].ToString("00");
            }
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
