/*
 * Builds a read request with an empty payload and the read timeout, and adds KNA to RecvWaitPacks.
 * SetPropertyFromData ignores its input.
 */
namespace CommLib
{
    /// <summary>
    /// 鍵照合要求
    /// </summary>
    public class PackKNR : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackKNR()
            : base()
        {
            Cmd = KNR;
            CmdType = eCmdType.Read;
            Data = "";
            Timeout = WAIT_TIME_READ;

            // KNA is the reply whose parser turns the whole data string into the integer Figure.
            RecvWaitPacks.Add(KNA);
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
