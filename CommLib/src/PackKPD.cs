namespace CommLib
{
    /// <summary>
    /// 鍵削除コマンド (Sys -> Ter)
    /// </summary>
    public class PackKPD : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="regCode">鍵施錠装置への登録番号</param>
        public PackKPD(int regCode)
            : base()
        {
            Cmd = KPD;
            CmdType = eCmdType.Write;
            // Unlike KPW, the register number here is sent without zero padding.
            Data = regCode.ToString();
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
