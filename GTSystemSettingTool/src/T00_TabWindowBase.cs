using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool
{
    /// <summary>
    /// Base of the setting tabs (T01..T15) that the main window shows for the selected unit. The
    /// main window drives the hooks; a tab overrides the ones it needs.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class T00_TabWindowBase : UserControl, ILangChangable
    {
        /// <summary>Grid cell colours shared by the tabs.</summary>
        protected static readonly Color COLOR_NORMAL = Color.White;
        protected static readonly Color COLOR_ERR = Color.Red;
        /// <summary>Rows of the unit's own building.</summary>
        protected static readonly Color COLOR_SELFID = Color.LightCyan;

        /// <summary>A tab taller or wider than the main window scrolls (the tabs' designers set AutoScrollMargin).</summary>
        public T00_TabWindowBase()
        {
            this.AutoScroll = true;
        }

        /// <summary>
        /// The default hooks do nothing, and the bool ones return true, so a tab that does not
        /// override one passes that step.
        /// </summary>
        public virtual void SetLanguage()
        {
        }

        public virtual void RefreshDispData()
        {
        }

        public virtual bool CheckValues()
        {
            return true;
        }

        public virtual bool SetUnitData()
        {
            return true;
        }

        public virtual void DispWindow()
        {
        }

        public virtual bool DataValidated()
        {
            return true;
        }
    }
}
