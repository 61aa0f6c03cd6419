using System;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// Check-box column built in code from a name, header text, width and visibility.
    /// </summary>
    public class GTGridCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public GTGridCheckBoxColumn(String name, String headerText, int width, bool visible)
        {
            this.Name = name;
            this.HeaderText = headerText;
            this.Width = width;
            this.Visible = visible;
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }
}
