namespace CommLib
{
    /// <summary>
    /// 情報獲得リンク要求コマンド (Sys -> Ter)
    /// </summary>
    public class PackRLS : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackRLS() : base()
        {
            Cmd = RLS;
            CmdType = eCmdType.Read;
            // No timeout and no awaited reply are set for RLS.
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
