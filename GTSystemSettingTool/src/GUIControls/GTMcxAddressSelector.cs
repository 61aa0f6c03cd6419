using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// Chooses one MCX of the site and shows its IP address, taken from the building information
    /// of a unit's data, in a GTIPAdress where it can be changed. The update button puts the
    /// address from the data back.
    /// </summary>
    public class GTMcxAddressSelector : UserControl
    {
        private ComboBox cmbMcx;
        private Label lblIPAddress;
        private GTIPAdress ipAddress;
        private Button btnUpDate;

        /// <summary>The unit data whose building information holds the addresses.</summary>
        private UnitData m_Data;

        /// <summary>Raised when another MCX is chosen.</summary>
        public event EventHandler<EventArgs> SelectedMcxChanged;

        /// <summary>Raised when the address shown changes.</summary>
        public event EventHandler<EventArgs> IPAddressValueChanged;

        public GTMcxAddressSelector()
        {
            InitializeComponent();
            foreach (GTTextBox txt in this.ipAddress.IPv4TextList)
            {
                txt.TextChanged += IPAddress_TextChanged;
            }
            this.ipAddress.IPv6.TextChanged += IPAddress_TextChanged;
        }

        public string LabelTextIPAddress
        {
            set { this.lblIPAddress.Text = value; }
        }

        public string BtnTextUpDate
        {
            set { this.btnUpDate.Text = value; }
        }

        /// <summary>Index of the chosen MCX in the list, -1 for none.</summary>
        public int SelectedIndex
        {
            get { return this.cmbMcx.SelectedIndex; }
            set { this.cmbMcx.SelectedIndex = (value < this.cmbMcx.Items.Count) ? value : -1; }
        }

        /// <summary>ID (1..) of the chosen MCX, 0 for none.</summary>
        public int SelectedMcxId
        {
            get { return (SelectedItem == null) ? 0 : SelectedItem.Id; }
        }

        /// <summary>Name of the chosen MCX as the main window names it ("MCX", or "MCX" + ID on a multi-building site).</summary>
        public string SelectedMcxName
        {
            get { return (SelectedItem == null) ? string.Empty : SelectedItem.Name; }
        }

        /// <summary>The address shown, or "" while it is incomplete.</summary>
        public string SelectedIPAddress
        {
            get { return this.ipAddress.ToString(); }
        }

        private McxItem SelectedItem
        {
            get { return this.cmbMcx.SelectedItem as McxItem; }
        }

        /// <summary>Lists the site's MCXs with the addresses of the open MCX's data.</summary>
        public void SetIpAddressList(SiteConfig site)
        {
            SetIpAddressList(site, GTI.UnitDataGroup.UnitDataDict[GTI.LangFile.LBL_MCX]);
        }

        /// <summary>
        /// Lists the MCXs in use on the site (on a single-building site, the data's own MCX) with
        /// their addresses from the data's building information.
        /// </summary>
        public void SetIpAddressList(SiteConfig site, UnitData data)
        {
            m_Data = data;
            this.cmbMcx.Items.Clear();
            if (site.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
            {
                this.cmbMcx.Items.Add(new McxItem(data.SelfMcxId, GTI.LangFile.LBL_MCX, data));
                return;
            }
            bool[] mcxUse = site.GetMcxUseList();
            for (int i = 0; i < mcxUse.Length; i++)
            {
                if (mcxUse[i])
                {
                    this.cmbMcx.Items.Add(new McxItem(i + 1, GTI.LangFile.LBL_MCX + (i + 1), data));
                }
            }
        }

        /// <summary>
        /// Checks the address shown (checkAll: every part must be filled) and colours the boxes
        /// with okColor or ngColor.
        /// </summary>
        public bool CheckIPAddressAndChangeColor(bool checkAll, Color okColor, Color ngColor)
        {
            bool result;
            if (this.ipAddress.IPVer == GTIPAdress.eIpVer.IPv4)
            {
                result = this.ipAddress.CheckIPv4InstIpAddress(checkAll);
            }
            else
            {
                IPAddress addr;
                string text = this.ipAddress.IPv6.Text;
                result = string.IsNullOrEmpty(text) ? !checkAll
                    : IPAddress.TryParse(text, out addr) && addr.AddressFamily == AddressFamily.InterNetworkV6;
            }
            this.ipAddress.SetColor(result ? okColor : ngColor);
            return result;
        }

        /// <summary>Shows the chosen MCX's address from the data.</summary>
        private void ShowAddress()
        {
            this.ipAddress.Init();
            string ip = (SelectedItem == null) ? string.Empty : SelectedItem.IpAddress;
            if (ip.Contains(":"))
            {
                this.ipAddress.IPVer = GTIPAdress.eIpVer.IPv6;
                this.ipAddress.IPv6.Text = ip;
                return;
            }
            this.ipAddress.IPVer = GTIPAdress.eIpVer.IPv4;
            string[] parts = ip.Split('.');
            for (int i = 0; i < parts.Length && i < this.ipAddress.IPv4TextList.Count; i++)
            {
                this.ipAddress.IPv4TextList[i].Text = parts[i];
            }
        }

        private void cmbMcx_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowAddress();
            if (SelectedMcxChanged != null)
            {
                SelectedMcxChanged(this, EventArgs.Empty);
            }
        }

        private void btnUpDate_Click(object sender, EventArgs e)
        {
            ShowAddress();
        }

        private void IPAddress_TextChanged(object sender, EventArgs e)
        {
            if (IPAddressValueChanged != null)
            {
                IPAddressValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>One MCX of the list.</summary>
        private class McxItem
        {
            public int Id { get; private set; }
            public string Name { get; private set; }
            public string IpAddress { get; private set; }
            private readonly string m_Text;

            public McxItem(int id, string name, UnitData data)
            {
                Id = id;
                Name = name;
                BuildingInfo info = (id >= 1 && id <= data.Buildinfo.Length) ? data.Buildinfo[id - 1] : null;
                IpAddress = (info == null || info.IpAdress == null) ? string.Empty : info.IpAdress;
                m_Text = (info == null) ? name : string.Format("{0} [{1}] {2}", name, info.No, info.Name);
            }

            public override string ToString()
            {
                return m_Text;
            }
        }

        private void InitializeComponent()
        {
            this.cmbMcx = new ComboBox();
            this.lblIPAddress = new Label();
            this.ipAddress = new GTIPAdress();
            this.btnUpDate = new Button();
            this.SuspendLayout();
            this.cmbMcx.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMcx.Location = new Point(3, 3);
            this.cmbMcx.Name = "cmbMcx";
            this.cmbMcx.Size = new Size(360, 20);
            this.cmbMcx.SelectedIndexChanged += cmbMcx_SelectedIndexChanged;
            this.lblIPAddress.Location = new Point(3, 36);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new Size(110, 20);
            this.ipAddress.Location = new Point(116, 31);
            this.ipAddress.Name = "ipAddress";
            this.btnUpDate.Location = new Point(490, 31);
            this.btnUpDate.Name = "btnUpDate";
            this.btnUpDate.Size = new Size(150, 25);
            this.btnUpDate.Click += btnUpDate_Click;
            this.Controls.Add(this.cmbMcx);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.ipAddress);
            this.Controls.Add(this.btnUpDate);
            this.Name = "GTMcxAddressSelector";
            this.Size = new Size(702, 72);
            this.ResumeLayout(false);
        }
    }
}
