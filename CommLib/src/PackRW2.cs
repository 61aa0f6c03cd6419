namespace CommLib
{
    /// <summary>
    /// 部屋情報書き込みコマンド (Sys -> Ter)
    /// </summary>
    public class PackRW2 : Packet
    {
        /// <summary>
        /// 部屋番号
        /// </summary>
        public string RoomNo { get; set; }

        /// <summary>
        /// 部屋の名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 鍵情報
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 連動先が存在するか(true:連動先存在 false:連動先なし)
        /// </summary>
        public bool IsSetLink { get; set; }

        /// <summary>
        /// 連動先部屋情報(変更の必要がないものには「空白4バイト」必須)
        /// </summary>
        public string[] Link { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="roomNo">部屋番号</param>
        /// <param name="name">部屋の名称</param>
        /// <param name="id">鍵情報</param>
        /// <param name="isLink">連動先が存在するか</param>
        /// <param name="link">連動先部屋情報</param>
        public PackRW2(string roomNo, string name, int id, int callBtn, bool isLink, string[] link)
            : base()
        {
            Cmd = RW2;
            CmdType = eCmdType.Write;
            Data = "";
            Data += roomNo;
            Data += ";";
            Data += name;
            Data += ";";
            Data += id;
            Data += ";";
            // A call button of 0 is written as an empty field, which RA2 reads back as 0.
            Data += (callBtn == 0) ? "" : callBtn.ToString();

            // The link block is written only when isLink is true; otherwise the payload ends after
            // the call-button field.
            if (isLink)
            {
                Data += ";";

                // Entries that should stay unchanged must be four spaces, as the Link property
                // notes; these constructor arguments do not fill the public properties.
                System.Collections.Generic.List<string> datas = GetLinkWriteData(link);

                for (int i = 0; i < datas.Count; i++)
                {
                    Data += datas[i];
                    if (i < datas.Count - 1)
                        Data += ";";
                }
            }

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
