/*
 * Builds a room write packet of the form roomNo;name;id. When isLink is true, it appends the
 * entries from GetLinkWriteData(link), joined by ';'.
 */
namespace CommLib
{
    /// <summary>
    /// 部屋情報書き込みコマンド (Sys -> Ter)
    /// </summary>
    public class PackRSW : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="roomNo">部屋番号</param>
        /// <param name="name">名称</param>
        /// <param name="id">鍵情報</param>
        public PackRSW(string roomNo, string name, int id, bool isLink, string[] link)
            : base()
        {
            Cmd = RSW;
            CmdType = eCmdType.Write;
            Data = roomNo;
            Data += ";";
            Data += name;
            Data += ";";
            // The id is concatenated as plain decimal text with no zero padding.
            Data += id;

            if (isLink)
            {
                // This separator is added only when links are written. If the list from
                // GetLinkWriteData is empty, Data ends with ';'.
                Data += ";";

                System.Collections.Generic.List<string> datas = GetLinkWriteData(link);

                for (int i = 0; i < datas.Count; i++)
                {
                    Data += datas[i];
                    // The last entry gets no separator after it. For example, {"0201","0202"}
                    // appends "0201;0202".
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
