namespace CommLib
{
    /// <summary>
    /// 表示機ＩＤ書込コマンド (Sys -> Ter)
    /// </summary>
    public class PackSIW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">表示機ID</param>
        public PackSIW(int id)
            : base()
        {
            Cmd = SIW;
            CmdType = eCmdType.Write;
            // The display ID is sent unpadded, and SIA reads it back with int.Parse.
            Data = id.ToString();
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
