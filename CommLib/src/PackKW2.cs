namespace CommLib
{
    /// <summary>
    /// 鍵情報書き込みコマンド (Sys -> Ter)
    /// </summary>
    public class PackKW2 : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="regCode">鍵登録装置番号</param>
        /// <param name="kind">鍵の種別 (0:キーリンク 1:NFCリンク)</param>
        /// <param name="accessCode">照合データパターン</param>
        /// <param name="note">備考</param>
        public PackKW2(int regCode, int kind, string accessCode, string note)
            : base()
        {
            Cmd = KW2;
            CmdType = eCmdType.Write;
            // Layout is register;kind;pattern;note; the register number is sent unpadded here,
            // unlike KR2 and KD2.
            Data = regCode.ToString();
            Data += ";";
            Data += kind.ToString();
            Data += ";";

            if (kind == 0)
            {
                // 照合データパターンを6桁固定に変更
                Data += accessCode.PadRight(6, ' ');
            }
            else
            {
                // For any other kind the pattern is sent as given, with no fixed width.
                Data += accessCode;
            }

            Data += ";";
            Data += note;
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
