/*
 * Builds the AUT request: the given code is sent unchanged as the payload, typed Read with the
 * read wait, and EOK and NOT are registered as expected replies.
 */
namespace CommLib
{
    public class PackAUT : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackAUT(string code)
        {
            Cmd = AUT;
            CmdType = eCmdType.Read;
            Data = code;
            Timeout = PackAUT.WAIT_TIME_READ;

            RecvWaitPacks.Add(EOK);
            RecvWaitPacks.Add(NOT);
        }

        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
