namespace CommLib
{
    /// <summary>
    /// パターン読出コマンド (Sys -> Ter)
    /// </summary>
    public class PackPS2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackPS2()
            : base()
        {
            Cmd = PS2;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // PS2 reads the pattern back as KA2, the same reply KR2 uses.
            RecvWaitPacks.Add(KA2);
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
