using System.Windows.Forms;

namespace GTSystemSettingTool
{
    /// <summary>
    /// Base of the tool's dialog windows. SetLanguage reapplies the window's texts from the
    /// current language file.
    /// </summary>
    public class W00_HelpWindowBase : Form, ILangChangable
    {
        public virtual void SetLanguage()
        {
        }
    }
}
