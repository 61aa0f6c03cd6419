/*
 * Builds the QLW write request whose payload is the given integers joined by ';', sent with the
 * write wait.
 */
using System;

namespace CommLib
{
    /// <summary>
    /// QLW
    /// </summary>
    public class PackQLW : Packet
    {
        public PackQLW(int[] quickList)
        {
            // Cmd
            Cmd = QLW;

            // Cmd Type
            CmdType = eCmdType.Write;

            // Data
            Data = quickList[0].ToString();

            // E.g. {5,0,3} gives "5;0;3"; an empty array throws at index 0 above.
            for (int i = 1; i < quickList.Length;  i++)
            {
                Data += Packet.SEPALATER + quickList[i].ToString();
            }


            // 書込み待ち時間
            Timeout = WAIT_TIME_WRITE;
        }

        protected override void SetPropertyFromData(string data)
        {
        }
    }
}
