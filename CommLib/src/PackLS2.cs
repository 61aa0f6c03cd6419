namespace CommLib
{
    /// <summary>
    /// 部屋情報取得要求(次) (Sys -> Ter)
    /// </summary>
    public class PackLS2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackLS2() : base()
        {
            Cmd = LS2;
            CmdType = eCmdType.Read;
            // No timeout is set here, so the base class default applies while awaiting RA2.
            Data = "";

            // RA2 is shared with RR2 and SS2 as the room reply.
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
