using System.Linq;
using System.Net.NetworkInformation;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// LAN communication with an MCX over CommLib.CommLan: transfers of setting files, the MCX's
    /// date and time, and the station search.
    /// </summary>
    public class LanComm : CommCommon
    {
        /// <summary>IP version a search is made with.</summary>
        public enum eIpVer
        {
            IPv4,
            IPv6
        }

        /// <summary>One station found by SearchStation.</summary>
        public class SearchResult
        {
        }

        /// <summary>
        /// The units of one MCX that a LAN transfer is for: the MCX itself and its MKB2..4 and
        /// DMB2..16 (index 0 is unit 2).
        /// </summary>
        public class CommLanData
        {
            public string McxName { get; private set; }
            public bool IsTargetMcx { get; private set; }
            public bool IsChangeMcx { get; private set; }
            public bool[] MKB { get; private set; }
            public bool[] DMB { get; private set; }

            public CommLanData()
            {
                McxName = string.Empty;
                MKB = new bool[MKB_MAXIMUM];
                DMB = new bool[DMB_MAXIMUM];
            }

            public void SetMcxName(string mcxName)
            {
                McxName = mcxName;
            }

            public void SetTargetMcx(bool isTarget)
            {
                IsTargetMcx = isTarget;
            }

            /// <summary>True when the MCX is not the one open in the main window.</summary>
            public void SetIsChangeMcx(bool isChange)
            {
                IsChangeMcx = isChange;
            }
        }

        /// <summary>Address of the MCX this instance talks to.</summary>
        private readonly string m_HostIp;

        public LanComm()
            : this(string.Empty)
        {
        }

        public LanComm(string ip)
        {
            m_HostIp = ip;
            CommLine = eCommLine.LAN;
        }

        /// <summary>Sends the unit's setting files to the MCX and the units chosen in lanData.</summary>
        public bool Upload(CommLanData lanData)
        {
            throw new System.NotImplementedException("LAN upload");
        }

        /// <summary>Gets the setting files of the MCX and the units chosen in lanData.</summary>
        public bool Download(CommLanData lanData)
        {
            throw new System.NotImplementedException("LAN download");
        }

        /// <summary>
        /// The network adapter chosen in the main window (SystemIni.NICNAME), or any adapter
        /// other than the loopback when none is chosen, that is not down and has an address.
        /// </summary>
        public static bool CheckEnabledOfNic()
        {
            return GetNics().Any();
        }

        private static System.Collections.Generic.IEnumerable<NetworkInterface> GetNics()
        {
            string name = GTI.SystemIni.NICNAME;
            return NetworkInterface.GetAllNetworkInterfaces().Where(nic =>
                (string.IsNullOrEmpty(name) ? nic.NetworkInterfaceType != NetworkInterfaceType.Loopback : nic.Name.Equals(name))
                && nic.OperationalStatus != OperationalStatus.Down
                && nic.GetIPProperties().UnicastAddresses.Count > 0);
        }
    }
}
