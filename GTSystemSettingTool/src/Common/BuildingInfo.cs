/*
 * Holds one building's ID, number, name and IP address. No and Name pass every assignment through
 * CommonFunc.ConvertSpecialChar, including those made by SetParams and CreateInstance.
 */
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.Common
{
    public class BuildingInfo
    {
        private int m_ID;
        public int ID { get { return m_ID; } set { m_ID = value; } }
        private string m_No;
        public string No { get { return m_No; } set { m_No = CommonFunc.ConvertSpecialChar(value, true); } }
        private string m_Name;
        public string Name { get { return m_Name; } set { m_Name = CommonFunc.ConvertSpecialChar(value, true); } }
        private string m_IPAddress;
        public string IpAdress { get { return m_IPAddress; } set { m_IPAddress = value; } }

        public BuildingInfo()
        {
            SetParams(0, string.Empty, string.Empty, string.Empty);
        }

        public BuildingInfo(int id)
        {
            SetParams(id, string.Empty, string.Empty, string.Empty);
        }

        public BuildingInfo(int id, string no, string name, string ipAddress)
        {
            SetParams(id, no, name, ipAddress);
        }

        public void SetParams(int id, string no, string name, string ipAddress)
        {
            ID = id;
            No = no;
            Name = name;
            // Writes the field directly, so the address is stored as given without conversion, the
            // same as through the IpAdress setter.
            m_IPAddress = ipAddress;
        }

        public static BuildingInfo CreateInstance(string[] args)
        {
            // Reads a four-field row: args[0] is the ID (int.Parse throws on non-numeric text),
            // followed by number, name and IP address.
            return new BuildingInfo(int.Parse(args[0]), args[1], args[2], args[3]);
        }

        public BuildingInfo Clone()
        {
            // Makes a shallow copy; every field is an int or a string, so assigning to the clone's
            // properties leaves the original unchanged.
            return (BuildingInfo)this.MemberwiseClone();
        }
    }
}
