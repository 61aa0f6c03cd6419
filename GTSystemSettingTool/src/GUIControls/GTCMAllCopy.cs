/*
 * Exposes the designer-built copy-right and copy-left buttons and the caption label as public
 * properties with private setters, so a host can attach click handlers and change text.
 */
namespace GTSystemSettingTool.GUIControls
{
    using System.Windows.Forms;

    public partial class GTCMAllCopy : UserControl
    {
        public Button BtnCopyToRight { get; private set; }
        public Button BtnCopyToLeft { get; private set; }
        public Label TextLabel { get; private set; }

        public GTCMAllCopy()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, because the designer fields are still null until it
            // creates them.
            this.Initialize();
        }

        private void Initialize()
        {
            this.BtnCopyToLeft = this.btnToLeft;
            this.BtnCopyToRight = this.btnToRight;
            this.TextLabel = this.lblText;
        }
    }
}
