using System;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// Text cell of a GTGridTextBoxColumn. It is edited with GTGridTextBoxEditingControl, which
    /// checks typed and pasted text against the column's input rule and byte limit.
    /// </summary>
    public class GTGridTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(GTGridTextBoxEditingControl); }
        }
    }
}
