using System;

namespace CommLib
{
    /// <summary>
    /// CAA
    /// </summary>
    public class PackCAA : Packet
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackCAA()
        {
            // Cmd
            Cmd = CAA;

            // Cmd Type
            CmdType = eCmdType.Ans;
        }

        /// <summary>
        /// The whole data string becomes the code without any splitting. It can be empty after the
        /// trailing NULs are trimmed.
        /// </summary>
        protected override void SetPropertyFromData(string data)
        {
            // Data
            // Contacter code
            ContacterCode = data;
        }

        /// <summary>
        /// Contacter code
        /// </summary>
        public string ContacterCode { get; private set; }
    }
}
