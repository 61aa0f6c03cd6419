namespace CommLib
{
    /// <summary>
    /// コマンド受信失敗コマンド (Ter -> Sys)
    /// </summary>
    public class PackERR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackERR()
            : base()
        {
            // ERR is only received and carries no fields to parse.
            Cmd = ERR;
            CmdType = eCmdType.Ans;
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
