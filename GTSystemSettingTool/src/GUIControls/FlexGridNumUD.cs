using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

/// <summary>
/// class FlexGridNumUD : NumericUpDown with addition of IC1Editor methods.
///  1. Allows to use control with C1FlexGrid (to edit and display the current value)
///  2. See help for CellFactory.RegisterControl method for a list of properties which could
///     passed as a GridColumn attributes.
/// </summary>

namespace GTSystemSettingTool.GUIControls
{
    public class FlexGridNumUD : NumericUpDown
    {
        //-------------------------------------------------------------
        // IC1Editor methods
        // C1FlexGrid calls this method to set an initial value.
        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            if (value != null)
            {
                try
                {
                    // Conversion failures and values outside Minimum to Maximum both throw here,
                    // and either one falls back to Minimum. A null value keeps the current Value.
                    Value = (Decimal)Convert.ChangeType(value, typeof(Decimal));
                }
                catch
                {
                    Value = Minimum;
                }
            }
            this.Select(0, int.MaxValue);
        }

        // C1FlexGrid call this method to make control real size and set font height
        // according to a current column and row (cell)
        public void C1EditorUpdateBounds(Rectangle rc)
        {
            // Font height follows the cell, less 6 pixels, so a 22-pixel row gives 16.
            this.FontHeight = rc.Height - 6;
            this.TextAlign = HorizontalAlignment.Right;
            Bounds = rc;
        }
        //-------------------------------------------------------------

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Focus goes back to the grid first, so the Down key is only sent when the grid
                // can receive it and move one row down. Returning true consumes Enter.
                Parent.Focus();
                if (Parent.Focused)
                    SendKeys.Send("{Down}");
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        // We override UpDownBase methods to realize wrapping
        public override void DownButton()
        {
            // This steps by one, not by Increment. With Minimum 0 and Maximum 10, Down at 0 gives
            // 10.
            if (UserEdit)
                ParseEditText();
            if (Value != Minimum)
                Value--;
            else
                Value = Maximum;
        }

        public override void UpButton()
        {
            if (UserEdit)
                ParseEditText();
            if (Value != Maximum)
                Value++;
            else
                Value = Minimum;
        }
    }
}
