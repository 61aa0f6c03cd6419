namespace CommLib
{
    /// <summary>
    /// システム終了コマンド (Sys -> Ter)
    /// </summary>
    public class PackEND : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackEND()
            : base()
        {
            // END has no payload and no awaited reply or timeout is set, so it is sent without
            // waiting.
            Cmd = END;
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
