/*
 * Parses a semicolon-separated reply into room number, name, integer key number and up to four
 * linked-room entries. It follows the RA2 layout, except that it has no call-button field and
 * keeps link values whole.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// 部屋情報返信コマンド (Ter -> Sys)
    /// </summary>
    public class PackRSA : Packet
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
        /// コンストラクタ
        /// </summary>
        public PackRSA() : base()
        {
            Cmd = RSA;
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

            // Link always has four slots, preset to "" so that unused slots read as empty rather
            // than null.
            Link = new string[4];
            for (int i = 0; i < Link.Length; i++)
            {
                Link[i] = "";
            }
            if (split.Length > 3)
            {
                // Fields from index 3 onward fill Link in order. For example, "101;A;3;0201;0202"
                // gives {"0201","0202","",""}. More than seven fields runs past the fourth slot.
                for (int i = 0; i < split.Length - 3; i++)
                {
                    Link[i] = split[i + 3];
                }
            }
        }
    }
}
