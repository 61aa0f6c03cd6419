using System;

namespace CommLib
{
    /// <summary>
    /// CNA
    /// </summary>
    public class PackCNA : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackCNA()
        {
            // Cmd
            Cmd = CNA;

            // Cmd Type
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// Null or empty data both map to string.Empty, so the property is never null once parsing
        /// runs.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
            // Contacter NFCタグID
            if (!string.IsNullOrEmpty(data))
            {
                ContacterNfcId = data;
            }
            else
            {
                ContacterNfcId = string.Empty;
            }
        }

        /// <summary>
        /// Contacter NFCタグID
        /// </summary>
        public string ContacterNfcId { get; private set; }
    }
}
