/*
 * Parses a semicolon-separated reply into room number, name, integer key number, call-button value
 * and up to four linked rooms. Fields 0 to 3 are read by position, so a reply with fewer than four
 * fields throws. Any fields after those fill Link in order.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// 部屋情報返信コマンド (Ter -> Sys)
    /// </summary>
    public class PackRA2 : Packet
    {
        /// <summary>
        /// 部屋番号
        /// </summary>
        public string RoomNo { get; private set; }

        /// <summary>
        /// 部屋の名称
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 鍵情報
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// 連動先部屋情報
        /// </summary>
        public string[] Link { get; private set; }

        /// <summary>
        /// 呼出ボタンの有効/無効
        /// </summary>
        public int CallBtn { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackRA2() : base()
        {
            Cmd = RA2;
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Dataプロパティから各パケットプロパティを設定する
        /// </summary>
        /// <param name="data">Data</param>
        protected override void SetPropertyFromData(string data)
        {
            string[] split = data.Split(';');

            RoomNo = split[0];
            Name = split[1];
            ID = int.Parse(split[2]);
            // An empty fourth field is read as 0. For example, "101;A;3;" gives CallBtn 0.
            CallBtn = string.IsNullOrEmpty(split[3]) ? 0 : int.Parse(split[3]);

            // Link always has four slots, preset to "" so that absent links read as empty rather
            // than null.
            Link = new string[4];
            for (int i = 0; i < Link.Length; i++)
            {
                Link[i] = "";
            }
            if (split.Length > 4)
            {
                for (int i = 0; i < split.Length - 4; i++)
                {
                    // Each non-empty link keeps only its first four characters, so a shorter value
                    // throws. More than eight fields runs past Link's four slots.
                    Link[i] = (string.IsNullOrEmpty(split[i + 4])) ? string.Empty : split[i + 4].Substring(0, 4);
                }
            }
        }
    }
}
