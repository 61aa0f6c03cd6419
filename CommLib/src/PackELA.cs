using System;

namespace CommLib
{
    /// <summary>
    /// 報知情報読み込み応答コマンド (Ter -> Sys)
    /// </summary>
    public class PackELA : Packet
    {
        /// <summary>
        /// 出力番号
        /// </summary>
        public int Num { get; private set; }

        /// <summary>
        /// 最後に実行された出力状態
        /// </summary>
        public int Connect { get; private set; }

        /// <summary>
        /// 最後に実行された連動種別
        /// </summary>
        public int ContactType { get; private set; }

        /// <summary>
        /// 最後に実行された動作時間
        /// </summary>
        public int ActionTime { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackELA() : base()
        {
            Cmd = ELA;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            // 出力番号;出力時の動作状態、出力時の連動種別、動作時間
            // e.g. "01;101025" 
            string[] split = data.Split(';');

            // The number before ';' is the output number, e.g. "01;101025" gives Num 1.
            Num = int.Parse(split[0]);
            // The second field is positional: one digit for the output state, one for the contact
            // type, then the rest is action time, e.g. "101025" gives 1, 0, 1025.
            Connect = int.Parse(split[1].Substring(0, 1));
            ContactType = int.Parse(split[1].Substring(1, 1));
            // Substring(2) takes every remaining digit, so ActionTime has no fixed width on
            // receipt even though ELW writes three digits.
            ActionTime = int.Parse(split[1].Substring(2));
        }
    }
}
