/*
 * Lists the stations a search found as a tree in a fixed-size dialog. Each station node shows its
 * MCX id and address, with children for the MAC address, the firmware version and each unit's
 * on/off state. The constructor stores the results and builds the controls, then SetLanguage fills
 * the tree from the stored array.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool
{
    /// <summary>
    /// The stations the station search (L02) found: for each MCX its address, MAC address,
    /// firmware version and which units are connected to it.
    /// </summary>
    public class L03_StationSearchResult : W00_HelpWindowBase
    {
        private TreeView treeResult;
        private Button btnOK;
        private readonly LanComm.SearchResult[] m_Results;

        public L03_StationSearchResult(LanComm.SearchResult[] results)
        {
            // A null array gives an empty tree instead of failing in the loop.
            m_Results = results ?? new LanComm.SearchResult[0];
            // Must run before SetLanguage, which uses treeResult and btnOK.
            InitializeComponent();
            SetLanguage();
        }

        public override void SetLanguage()
        {
            this.Text = GTI.LangFile.COMU_SEARCH_TERMINAL_RESULTS_TITLE;
            this.btnOK.Text = GTI.LangFile.ID2OK;
            this.treeResult.BeginUpdate();
            // Clearing first keeps a repeated call from listing every station twice.
            this.treeResult.Nodes.Clear();
            foreach (LanComm.SearchResult result in m_Results)
            {
                TreeNode station = this.treeResult.Nodes.Add(GTI.LangFile.LBL_MCX + result.McxId + "  " + result.IpAddress);
                station.Nodes.Add(GTI.LangFile.COMU_SEARCH_TERMINAL_RESULTS_MACADD + " : " + result.MacAddress);
                station.Nodes.Add(GTI.LangFile.COMU_SEARCH_TERMINAL_RESULTS_FIRMVER + " : " + result.FirmVer);
                TreeNode units = station.Nodes.Add(GTI.LangFile.COMU_SEARCH_TERMINAL_RESULTS_TERMINAL);
                AddUnit(units, GTI.LangFile.LBL_BCXB, result.Bcxb);
                for (int i = 0; i < result.Mkb.Length; i++)
                {
                    // Unit numbers start at 2: index 0 shows as LBL_MKB plus "2", index 2 as plus
                    // "4".
                    AddUnit(units, GTI.LangFile.LBL_MKB + (i + 2), result.Mkb[i]);
                }
                for (int i = 0; i < result.Dmb.Length; i++)
                {
                    AddUnit(units, GTI.LangFile.LBL_DMB + (i + 2), result.Dmb[i]);
                }
            }
            this.treeResult.ExpandAll();
            this.treeResult.EndUpdate();
        }

        private static void AddUnit(TreeNode units, string name, bool connected)
        {
            units.Nodes.Add(name + " : " + (connected ? GTI.LangFile.COMU_SEARCH_TERMINAL_RESULTS_ON : GTI.LangFile.COMU_SEARCH_TERMINAL_RESULTS_OFF));
        }

        /// <summary>
        /// btnOK is both the accept and cancel button, so Enter and Esc both close the dialog with
        /// OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeResult = new TreeView();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.treeResult.Location = new Point(12, 12);
            this.treeResult.Size = new Size(360, 380);
            this.treeResult.Name = "treeResult";
            this.btnOK.Location = new Point(147, 402);
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(384, 438);
            this.Controls.Add(this.treeResult);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "L03_StationSearchResult";
            this.ResumeLayout(false);
        }
    }
}
