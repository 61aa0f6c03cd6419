namespace CommLib
{
    /// <summary>
    /// 情報獲得完了コマンド (Sys -> Ter)
    /// </summary>
    public class PackWE2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackWE2() : base()
        {
            // WE2 has no payload and no awaited reply.
            Cmd = WE2;
            CmdType = eCmdType.Other;
            Data = "";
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
