/*
 * Drives a five-row, five-column GTCMBaseGrid, hosted in a shown form, through its key handler,
 * its editor and the clipboard, and checks the cell values that result. The constructor sets the
 * grid type, the column names, one bool column and one mapped column, then fills rows 2 to 4, so
 * each test starts from the same cells. Press calls the grid's OnKeyDown through TestEnv.Call, and
 * Type selects a cell, edits it and finishes the edit. Changes to GTI.Authorized.Authority and to
 * the clipboard are left in place; Dispose only disposes the form.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>
    /// The compare-and-merge grid's own rules (GTCMBaseGrid: Delete, copy and paste, checks of
    /// typed values) and the grid key check of CommonFunc, on the grid stand-in.
    /// </summary>
    public class GridTests : IDisposable
    {
        /// <summary>
        /// The grid is added to this form and the form is shown, so the grid is live for key
        /// handling and editing; disposing the form in Dispose disposes the grid with it.
        /// </summary>
        private readonly Form m_Form = new Form();
        private readonly GTCMBaseGrid m_Grid = new GTCMBaseGrid();

        /// <summary>A residence grid: two header rows; number, room number, name, check box and mapped columns.</summary>
        public GridTests()
        {
            TestEnv.Start();
            // Residence selects the column rules the first three tests depend on; the typing test
            // later switches the type to Lift2.
            m_Grid.GridType = GTCMBaseGrid.eGridType.Residence;
            m_Grid.Cols.Count = 5;
            // Rows 0 and 1 receive no data and serve as the two header rows; only rows 2 to 4 are
            // filled below.
            m_Grid.Rows.Count = 5;
            m_Grid.Cols[0].Name = GTCMBaseGrid.COLNAME_NUMERIC;
            m_Grid.Cols[1].Name = GTCMBaseGrid.COLNAME_ROOMNO;
            m_Grid.Cols[2].Name = GTCMBaseGrid.COLNAME_RESIDNAME;
            m_Grid.Cols[3].DataType = typeof(bool);
            ListDictionary map = new ListDictionary();
            map.Add(0, "OFF");
            map.Add(1, "ON");
            // Column 4 stores the keys 0 and 1 and shows them as OFF and ON, so a cell holds 1
            // while a copy of it yields ON.
            m_Grid.Cols[4].DataMap = map;
            // For r = 2 the row holds 2, "102", "NAME2", true and 1, which is the line the copy
            // test expects on the clipboard.
            for (int r = 2; r < 5; r++)
            {
                m_Grid[r, 0] = r;
                m_Grid[r, 1] = "10" + r;
                m_Grid[r, 2] = "NAME" + r;
                m_Grid[r, 3] = true;
                m_Grid[r, 4] = 1;
            }
            m_Grid.Dock = DockStyle.Fill;
            m_Form.Controls.Add(m_Grid);
            m_Form.Show();
        }

        public void Dispose()
        {
            m_Form.Dispose();
        }

        /// <summary>
        /// Calls the grid's key handler directly with the given keys, such as Keys.C | Keys.Control
        /// for copy, instead of sending a keystroke.
        /// </summary>
        private void Press(Keys keys)
        {
            TestEnv.Call(m_Grid, "OnKeyDown", new KeyEventArgs(keys));
        }

        /// <summary>
        /// The tests ignore the returned FinishEditing result and check the cell instead, which
        /// shows whether the text was refused, cut or converted.
        /// </summary>
        private bool Type(int row, int col, string text)
        {
            m_Grid.Select(row, col);
            // StartEditing must succeed, or the editor text set next would never reach the cell.
            Assert.True(m_Grid.StartEditing());
            m_Grid.Editor.Text = text;
            return m_Grid.FinishEditing();
        }

        [Fact]
        public void DeleteClearsEditableCellsByTheirKindForAContractorOnly()
        {
            // As MANAGER, Delete over rows 2 to 3 and columns 1 to 4 leaves the cells unchanged;
            // for example, cell [2,1] stays "102".
            GTI.Authorized.Authority = Authorized.eEditAuthority.MANAGER;
            m_Grid.Select(2, 1, 3, 4, true);
            Press(Keys.Delete);
            Assert.Equal("102", m_Grid[2, 1]);

            GTI.Authorized.Authority = Authorized.eEditAuthority.CONTRACTOR;
            // Row 3 is made read-only, so the second Delete clears row 2 only and row 3 keeps
            // "103".
            m_Grid.Rows[3].AllowEditing = false;
            Press(Keys.Delete);

            // Each cleared cell takes the empty value of its kind: empty text for the text
            // columns, false for the bool column and 0, the OFF key, for the mapped column.
            Assert.Equal(string.Empty, m_Grid[2, 1]);
            Assert.Equal(string.Empty, m_Grid[2, 2]);
            Assert.Equal(false, m_Grid[2, 3]);
            Assert.Equal(0, m_Grid[2, 4]);
            Assert.Equal("103", m_Grid[3, 1]);
        }

        [Fact]
        public void CopiedRowsPasteBackThroughTheColumnRules()
        {
            GTI.Authorized.Authority = Authorized.eEditAuthority.CONTRACTOR;
            m_Grid.Select(2, 0, 2, 4, true);
            Press(Keys.C | Keys.Control);
            // Copy writes the row's cells separated by tabs, the bool as True and the mapped cell
            // as its shown text ON, and ends the row with a newline.
            Assert.Equal("2\t102\tNAME2\tTrue\tON\n", Clipboard.GetText());

            // Two rows are pasted starting at row 3: the first has all valid values, the second
            // has a non-number, a non-boolean and a value missing from the map.
            Clipboard.SetText("7\t201\tJONES\tfalse\tOFF\nX\t202\tLEE\tmaybe\tNONE");
            m_Grid.Select(3, 0);
            Press(Keys.V | Keys.Control);

            // Text goes through each column's rule: the number column gets the int 7, the bool
            // column the parsed false and the mapped column the key 0 for OFF.
            Assert.Equal(7, m_Grid[3, 0]);
            Assert.Equal("201", m_Grid[3, 1]);
            Assert.Equal("JONES", m_Grid[3, 2]);
            Assert.Equal(false, m_Grid[3, 3]);
            Assert.Equal(0, m_Grid[3, 4]);
            Assert.Equal(4, m_Grid[4, 0]);          // not a number: kept
            Assert.Equal(true, m_Grid[4, 3]);       // not TRUE/FALSE: kept
            Assert.Equal(1, m_Grid[4, 4]);          // not in the map: kept
            // The valid cells of the second row are still pasted, so one bad cell does not stop
            // the rest of its row.
            Assert.Equal("LEE", m_Grid[4, 2]);
        }

        [Fact]
        public void TypedValuesAreCheckedAndCutOrRefused()
        {
            // While this block runs, every dialog is answered No and its text is collected, so the
            // test can count the dialogs the refused character raises.
            using (DialogAnswers dialogs = new DialogAnswers(f => DialogResult.No))
            {
                Type(2, 1, "1a");
                Assert.Equal("102", m_Grid[2, 1]);      // a bad character refused
                Assert.Single(dialogs.Texts);
            }
            // With Yes as the answer, the seven-character entry "1234567" is stored as its first
            // six characters, "123456".
            using (new DialogAnswers(f => DialogResult.Yes))
            {
                Type(2, 1, "1234567");
                Assert.Equal("123456", m_Grid[2, 1]);   // cut to the room number's length
            }
            Type(2, 0, "abc");
            Assert.Equal(2, m_Grid[2, 0]);              // a number column keeps its number

            // Under the Lift2 type, "007" in the number column is stored as the string "7", not as
            // an int, unlike the residence paste that stored the int 7.
            m_Grid.GridType = GTCMBaseGrid.eGridType.Lift2;
            Type(3, 0, "007");
            Assert.Equal("7", m_Grid[3, 0]);        // a number is written plainly
        }

        [Fact]
        public void KeyCheckOfTheGridEditorRefusesControlKeysAndOverlongText()
        {
            // The key check reads the grid's open editor, so an edit is started and its text and
            // selection are set first.
            m_Grid.Select(2, 1);
            m_Grid.StartEditing();
            ((TextBox)m_Grid.Editor).Text = "1234";
            ((TextBox)m_Grid.Editor).SelectionLength = 0;

            // With "1234" in the editor and nothing selected, a fifth digit still fits the limit
            // of 5.
            Assert.True(CommonFunc.CheckInputChar(m_Grid, '5', eInputType.RoomNo, 5));
            Assert.False(CommonFunc.CheckInputChar(m_Grid, '\t', eInputType.RoomNo, 5));
            ((TextBox)m_Grid.Editor).Text = "12345";
            // At five characters with no selection to replace, a sixth digit is refused.
            Assert.False(CommonFunc.CheckInputChar(m_Grid, '6', eInputType.RoomNo, 5));
            // Backspace is accepted even at the limit.
            Assert.True(CommonFunc.CheckInputChar(m_Grid, '\b', eInputType.RoomNo, 5));
            // FinishEditing(true) cancels the edit, so the text typed into the editor is not
            // written to the cell.
            m_Grid.FinishEditing(true);
        }
    }
}
