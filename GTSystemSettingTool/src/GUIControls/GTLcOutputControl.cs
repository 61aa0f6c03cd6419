/*
 * A user control for editing a 500-row grid: four fixed leading columns (No, ID, room number,
 * name) followed by 16 LC ID columns that hold values 1 to 20 or nothing. The constructor runs the
 * designer setup first and then InitializeGrid, which overrides some designer settings and builds
 * the columns and a separate header control laid over the grid's header area. Mouse handlers
 * switch the grid between whole-row selection (a click in a fixed column) and single-cell
 * selection (a click in an LC ID column), and attach the matching context menu. Copy and paste
 * menus share one PasteData buffer, and validation handlers keep LC ID cells within range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// LCの出力設定変更用ユーザコントロール
    /// </summary>
    public class GTLcOutputControl : UserControl
    {
        // グリッドカラム名
        public const string COL_ID = "colID";
        public const string COL_ROOMNO = "colRoomNo";
        public const string COL_RESIDNAME = "colRoomName";
        /// <summary>
        /// Format string for the 16 LC ID column names; String.Format with 1..16 gives colLcID1 to
        /// colLcID16, which names both the grid columns and the header entries.
        /// </summary>
        public const string COL_LCID = "colLcID{0}";
        public const string COL_NO = "colNo";
        /// <summary>
        /// Key for a header entry spanning all 16 LC ID columns; no grid column uses this name.
        /// </summary>
        public const string COL_LCID_HEAD = "colLcIDHead";

        // グリッドサイズ
        private const int COL_WIDTH_NO = 30;
        /// <summary>
        /// Pixel widths; the header control's width and offset are computed from these, so changing
        /// one shifts the overlay.
        /// </summary>
        private const int COL_WIDTH_ID = 50;
        private const int COL_WIDTH_ROOMNO = 70;
        private const int COL_WIDTH_RESIDNAME = 80;
        private const int COL_WIDTH_LCID = 24;

        /// <summary>
        /// Designer container that owns the context menus; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip contMenuRow;
        /// <summary>
        /// contMenuCol has its Opening handler wired, but none of the code shown attaches it to a
        /// row or cell.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip contMenuCol;
        public System.Windows.Forms.ContextMenuStrip contMenuCell;
        // 行コピー
        public System.Windows.Forms.ToolStripMenuItem menuRowCopy;
        // 行貼り付け
        public System.Windows.Forms.ToolStripMenuItem menuRowPaste;
        // 項目コピー
        public System.Windows.Forms.ToolStripMenuItem menuColCopy;
        // 項目貼り付け
        public System.Windows.Forms.ToolStripMenuItem menuColPaste;
        // 値の適用
        public System.Windows.Forms.ToolStripMenuItem menuCellPaste;

        /// <summary>
        /// Main grid; its first four columns are the fixed ones that IsColumnHeaderCell recognises.
        /// </summary>
        public GTGrid ghGridLcRelay;
        /// <summary>
        /// Header control drawn over the grid's 64 px column header band, so the grid's own header
        /// text is left empty.
        /// </summary>
        public GTGtidHeader gtGridHeader;

        /// <summary>
        /// コピー・貼り付けにて使用するデータクラス
        /// </summary>
        private class PasteData
        {
            /// <summary>
            /// Records which menu produced the buffered values, so a paste is offered only from the
            /// same kind of menu.
            /// </summary>
            public enum eCopyType
            {
                Cell,
                Column,
                Row
            }

            public eCopyType CopyType { get; set; }
            /// <summary>
            /// Cell values in the order SelectedCells returned them at copy time; paste consumes
            /// them in that same order.
            /// </summary>
            public List<object> Data { get; set; }

            public PasteData(eCopyType type)
            {
                this.CopyType = type;
                this.Data = new List<object>();
            }
        }

        /// <summary>
        /// Shared by the copy handlers, paste handlers and menu Opening handlers. It starts as Cell
        /// with an empty list, so both paste items stay disabled until a row or column copy runs.
        /// </summary>
        private PasteData m_CopyData = new PasteData(PasteData.eCopyType.Cell);

        public GTLcOutputControl()
        {
            InitializeComponent();
            InitializeGrid();
        }

        /// <summary>
        /// グリッド初期化処理
        /// </summary>
        private void InitializeGrid()
        {
            // Runs after InitializeComponent, so these settings replace the designer's Default
            // grid type and AutoSize header height mode.
            ghGridLcRelay.GridType = GTGrid.eGridType.LcOutputRelay;
            ghGridLcRelay.EnableHeadersVisualStyles = false;
            ghGridLcRelay.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ghGridLcRelay.ColumnHeadersHeight = 64;
            // CellPainting is also subscribed in InitializeComponent.
            ghGridLcRelay.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.ghGridLcRelay_CellPainting);

            // グリッドヘッダの設定
            gtGridHeader.Width = COL_WIDTH_ID + COL_WIDTH_ROOMNO + COL_WIDTH_RESIDNAME + (COL_WIDTH_LCID * 16) + 1;
            // The width set just above is 50 + 70 + 80 + 24 × 16 + 1 = 585 px, the sum of every
            // column except No, plus one.
            gtGridHeader.Height = ghGridLcRelay.ColumnHeadersHeight;
            // Shifts right past the 30 px No column plus a 1 px border, so the overlay starts over
            // the ID column. The No header stays visible, and CellPainting draws it.
            gtGridHeader.Location = new Point(ghGridLcRelay.Location.X + COL_WIDTH_NO + 1, ghGridLcRelay.Location.Y + 1);

            gtGridHeader.Headers.Add(COL_ID, new GTGtidHeader.ClsHeader("", COL_WIDTH_ID, true, Color.FromKnownColor(KnownColor.Control)));
            gtGridHeader.Headers.Add(COL_ROOMNO, new GTGtidHeader.ClsHeader("", COL_WIDTH_ROOMNO, true, Color.FromKnownColor(KnownColor.Control)));
            gtGridHeader.Headers.Add(COL_RESIDNAME, new GTGtidHeader.ClsHeader("", COL_WIDTH_RESIDNAME, true, Color.FromKnownColor(KnownColor.Control)));
            gtGridHeader.Headers.Add(COL_LCID_HEAD, new GTGtidHeader.ClsHeader("", COL_WIDTH_LCID * 16, true, Color.FromKnownColor(KnownColor.Control), true, true));
            // Adds keys colLcID1..colLcID16 in column order, matching the grid column names
            // created below.
            for (int i = 0; i < 16; i++)
            {
                int idx = i + 1;
                gtGridHeader.Headers.Add(String.Format(COL_LCID, idx), new GTGtidHeader.ClsHeader("", COL_WIDTH_LCID, true, Color.FromKnownColor(KnownColor.Control), true, false));
            }
            // グリッドのカラムを作成
            ghGridLcRelay.Columns.Add(new GTGridTextBoxColumn(COL_NO, "", COL_WIDTH_NO, DataGridViewContentAlignment.MiddleCenter, true, eInputType.Numeric, -1));
            // Column order matters: No must be at index 0, because CellPainting custom-paints
            // column 0.
            ghGridLcRelay.Columns.Add(new GTGridTextBoxColumn(COL_ID, "", COL_WIDTH_ID, DataGridViewContentAlignment.MiddleCenter, true, eInputType.Numeric, -1));
            ghGridLcRelay.Columns.Add(new GTGridTextBoxColumn(COL_ROOMNO, "", COL_WIDTH_ROOMNO, DataGridViewContentAlignment.MiddleLeft, true, eInputType.Numeric, -1));
            ghGridLcRelay.Columns.Add(new GTGridTextBoxColumn(COL_RESIDNAME, "", COL_WIDTH_RESIDNAME, DataGridViewContentAlignment.MiddleLeft, true, eInputType.RestrictedAscii, -1));

            for (int i = 0; i < 16; i++)
            {
                int idx = i + 1;
                ghGridLcRelay.Columns.Add(new GTGridTextBoxColumn(String.Format(COL_LCID, idx),
                                                                "",
                                                                COL_WIDTH_LCID,
                                                                DataGridViewContentAlignment.MiddleRight,
                                                                false,
                                                                eInputType.Numeric,
                                                                2));
            }

            // A fixed 500 rows; the designer disables adding and deleting rows, so this count
            // stays put.
            ghGridLcRelay.RowCount = 500;

            // カラムヘッダ・セルのソート禁止
            foreach (DataGridViewColumn col in ghGridLcRelay.Columns)
            {
                // Sorting is disabled so rows keep their positions and their fixed No/ID values
                // stay aligned.
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            }
            ghGridLcRelay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;

            // With MultiSelect off, at most one cell or one row is selected. Row paste and the
            // cell menu depend on that.
            ghGridLcRelay.MultiSelect = false;

        }

        /// <summary>
        /// セルのマウスダウンイベント
        /// </summary>
        private void ghGridLcRelay_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header band, which has no selection or menu handling.
            if (e.RowIndex < 0)
            {
                return;
            }
            if ((e.Button == System.Windows.Forms.MouseButtons.Left) ||
                (e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                // While a cell has uncommitted edits, the click changes nothing, so the edit is
                // not cut off mid-entry.
                if (ghGridLcRelay.IsCurrentCellDirty)
                {
                    return;
                }
                // Clearing, committing and refocusing before the new selection ensures only the
                // clicked row or cell ends up selected.
                ghGridLcRelay.ClearSelection();
                ghGridLcRelay.EndEdit();
                ghGridLcRelay.Focus();
                // The row header is hidden, so a click in any of the four fixed columns acts as a
                // row header click.
                if (IsColumnHeaderCell(e.ColumnIndex))
                {
                    ghGridLcRelay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
                    ghGridLcRelay.Rows[e.RowIndex].Selected = true;

                    // コンテキストメニューの設定
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        // The strip is set on the row, and the grid shows it for this right-click.
                        // It stays attached to the row afterwards.
                        ghGridLcRelay.Rows[e.RowIndex].ContextMenuStrip = contMenuRow;
                    }
                }
                else
                {
                    ghGridLcRelay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
                    ghGridLcRelay[e.ColumnIndex, e.RowIndex].Selected = true;

                    // コンテキストメニューの設定
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        // Only LC ID cells receive the cell menu, so menuCellPaste always starts
                        // from an LC ID cell.
                        ghGridLcRelay[e.ColumnIndex, e.RowIndex].ContextMenuStrip = contMenuCell;
                    }

                }
            }
        }

        /// <summary>
        /// 行メニューを開かれる時のイベント
        /// </summary>
        private void contMenuRow_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 行コピー状態でなかった場合、行貼付を不可にする
            if (m_CopyData.CopyType != PasteData.eCopyType.Row 
                || (m_CopyData.Data.Count == 0))
            {
                // Paste is offered only after a row copy that captured at least one value.
                this.menuRowPaste.Enabled = false;
                return;
            }
            
            this.menuRowPaste.Enabled = true;
        }

        /// <summary>
        /// 行コピーメニューのイベント
        /// </summary>
        private void menuRowCopy_Click(object sender, EventArgs e)
        {
            // 行のコピー
            m_CopyData.CopyType = PasteData.eCopyType.Row;
            // Each copy replaces the previous buffer rather than appending to it.
            m_CopyData.Data.Clear();

            // セルを1つずつコピーしていく
            foreach (DataGridViewCell cell in ghGridLcRelay.SelectedCells)
            {
                // Fixed columns are skipped, so a selected row yields its 16 LC ID values (indices
                // 0 to 15).
                if (!IsColumnHeaderCell( cell.ColumnIndex ))
                    m_CopyData.Data.Add(cell.Value);
            }

        }

        /// <summary>
        /// 行貼り付けメニューのイベント
        /// </summary>
        private void menuRowPaste_Click(object sender, EventArgs e)
        {
            // Position in the buffer. The selection must contain no more LC ID cells than were
            // copied; with single-row selection, copy and paste both cover the same 16 columns.
            int idx = 0;

            // 1つずつ貼り付ける
            foreach (DataGridViewCell cell in ghGridLcRelay.SelectedCells)
            {
                if (!IsColumnHeaderCell( cell.ColumnIndex ))
                {
                    // Fixed columns are skipped here too, so the values line up with the LC ID
                    // cells they were copied from.
                    cell.Value = m_CopyData.Data[idx];
                    idx++;
                }
            }

        }

        /// <summary>
        /// 項目コピーメニューのイベント
        /// </summary>
        private void menuColCopy_Click(object sender, EventArgs e)
        {
            // 項目のコピー
            m_CopyData.CopyType = PasteData.eCopyType.Column;
            // Same gathering as row copy. Only the Column type differs, which keeps this buffer
            // out of the row menu's paste.
            m_CopyData.Data.Clear();

            // セルを1つずつコピーしていく
            foreach (DataGridViewCell cell in ghGridLcRelay.SelectedCells)
            {
                // ヘッダーはコピー対象外
                if (!IsColumnHeaderCell( cell.ColumnIndex ))
                    m_CopyData.Data.Add(cell.Value);
            }

        }

        /// <summary>
        /// 項目貼り付けメニューのイベント
        /// </summary>
        private void menuColPaste_Click(object sender, EventArgs e)
        {
            // Same pairing as row paste: the Nth selected LC ID cell receives the Nth buffered
            // value.
            int idx = 0;

            // 1つずつ貼り付ける
            foreach (DataGridViewCell cell in ghGridLcRelay.SelectedCells)
            {
                // ヘッダーは貼り付け対象外
                if (!IsColumnHeaderCell( cell.ColumnIndex ))
                {
                    cell.Value = m_CopyData.Data[idx];
                    idx++;
                }
            }

        }

        /// <summary>
        /// 項目メニューを開かれる時のイベント
        /// </summary>
        private void contMenuCol_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 項目コピー状態でなかった場合、項目貼付を不可にする
            if (m_CopyData.CopyType != PasteData.eCopyType.Column 
                || (m_CopyData.Data.Count == 0))
            {
                // Paste stays disabled unless the buffer came from a column copy and is non-empty.
                this.menuColPaste.Enabled = false;
                return;
            }
            
            this.menuColPaste.Enabled = true;
        }

        /// <summary>
        /// グリッドをクリックされたときのイベント
        /// </summary>
        private void ghGridLcRelay_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Repeats the row selection for clicks in fixed columns after the mouse-down handling.
            SelectRow(e);
        }

        /// <summary>
        /// グリッドをダブルクリックされたときのイベント
        /// </summary>
        private void ghGridLcRelay_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectRow(e);
        }

        /// <summary>
        /// 列ヘッダか判定
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns>true:列ヘッダ、false:列ヘッダ以外</returns>
        private bool IsColumnHeaderCell(int colIndex)
        {
            // Fixed columns are looked up by name, so the check holds even if column indices
            // change. Any other index, including -1, returns false.
            if ((colIndex == ghGridLcRelay.Columns[COL_ID].Index)
                || (colIndex == ghGridLcRelay.Columns[COL_ROOMNO].Index)
                || (colIndex == ghGridLcRelay.Columns[COL_RESIDNAME].Index)
                || (colIndex == ghGridLcRelay.Columns[COL_NO].Index))
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// 行選択処理
        /// </summary>
        /// <param name="e"></param>
        private void SelectRow(DataGridViewCellEventArgs e)
        {
            // 列ヘッダにてクリックされた場合のみ発生
            if (IsColumnHeaderCell(e.ColumnIndex))
            {
                // The header band (row -1) has no row to select.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // 行選択モード
                ghGridLcRelay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
                // Switching the mode before selecting lets the grid mark the whole row rather than
                // one cell.
                ghGridLcRelay.Rows[e.RowIndex].Selected = true;
            }

        }

        /// <summary>
        /// 値適用メニューのイベント
        /// </summary>
        private void menuCellPaste_Click(object sender, System.EventArgs e)
        {
            // 適用対象セルを取得
            DataGridViewCell toCell = ghGridLcRelay.SelectedCells[0];

            // 同じ行のLCID列すべてに貼り付ける
            for (int i = 0; i < 16; i++)
            {
                // Example: a 7 in colLcID5 of row 3 is written to colLcID1..colLcID16 of row 3.
                // Each write raises CellValueChanged, which clears out-of-range values.
                ghGridLcRelay[String.Format(COL_LCID, i+1), toCell.RowIndex].Value = toCell.Value;
            }
        }

        /// <summary>
        /// セルのバリデートイベント
        /// </summary>
        private void ghGridLcRelay_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // LCIDのみチェック
            if (IsColumnHeaderCell(e.ColumnIndex))
                return;

            //LCID
            object val = (object)e.FormattedValue;
            // Empty input is accepted, leaving the cell blank.
            if ((val == null) || (val.ToString() == String.Empty))
                return;

            int lcID = int.Parse(val.ToString());

            // 0 to 20 passes here, but CellValueChanged also clears 0. For example, 21 is rejected
            // with the error and editing stays in the cell, while 0 is accepted and then blanked.
            if (lcID < 0 || lcID > 20)
            {
                // e.Cancel keeps the cell in edit mode until the value is corrected.
                W09_Error.Show(GTI.LangFile.LIFT2_RYNO);
                e.Cancel = true;
            }

        }

        /// <summary>
        /// セル値変更後イベント
        /// </summary>
        private void ghGridLcRelay_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // ヘッダーは対象外
            if (IsColumnHeaderCell(e.ColumnIndex) ||
                e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            //LCID
            object val = (object)ghGridLcRelay[e.ColumnIndex, e.RowIndex].Value;
            // Null or empty values are left as they are. This is also how the second event, raised
            // by the null write below, ends.
            if ((val == null) || (val.ToString() == String.Empty))
                return;

            int lcID = int.Parse(val.ToString());
 
            // Only values 1 to 20 survive. Anything else, including values arriving by paste or
            // value spreading, becomes null.
            if (lcID < 1 || lcID > 20)
                ghGridLcRelay[e.ColumnIndex, e.RowIndex].Value = null;
        }

        /// <summary>
        /// キー押下イベント
        /// </summary>
        private void GTLcOutputControl_KeyDown(object sender, KeyEventArgs e)
        {
            // グリッドのキー押下イベントメソッドの呼び出し
            ghGridLcRelay.CallKeyDown(e);
        }

        /// <summary>
        /// セルの描写イベント
        /// </summary>
        private void ghGridLcRelay_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Both gradient colours are recomputed on every paint; the top colour is the base
            // colour lightened by 40 per channel.
            DataGridView dgv = (DataGridView)sender;
            Color hColor = GetBrightnessChangeColor(SystemColors.GradientInactiveCaption, 40);
            Color lColor = SystemColors.GradientInactiveCaption;

            // ヘッダの背景色
            // NO.部分を描画処理
            if (e.ColumnIndex == 0)
            {
                // Only column 0 (No) is custom-painted, in every row and in the header band, with
                // a vertical gradient from light at the top to the base colour at the bottom.
                using (LinearGradientBrush br = new LinearGradientBrush(e.CellBounds, hColor, lColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(br, e.CellBounds);

                }
                // 罫線と内容を描画する
                DataGridViewPaintParts parts = e.PaintParts;
                // The background is removed from the parts to paint, so the default paint does not
                // cover the gradient while borders and text are still drawn.
                parts &= ~DataGridViewPaintParts.Background;
                dgv.Columns[0].DividerWidth = 1;
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Outset;
                e.Paint(e.ClipBounds, parts);

                // Handled stops the grid from painting the cell again over this result.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Adds bright to each RGB channel and clamps the result. For example, a channel of 230
        /// plus 40 gives 270, which is clamped to 255. The result is fully opaque, whatever the
        /// base alpha.
        /// </summary>
        private Color GetBrightnessChangeColor(Color baseColor, int bright)
        {
            return System.Drawing.Color.FromArgb(
                                                GetSafeColor(baseColor.R + bright),
                                                GetSafeColor(baseColor.G + bright),
                                                GetSafeColor(baseColor.B + bright));
        }

        /// <summary>
        /// Clamps a channel to the 0..255 range that Color.FromArgb accepts, avoiding an exception
        /// on overflow.
        /// </summary>
        private int GetSafeColor(int iColor)
        {
            if (iColor > 255)
            {
                iColor = 255;
            }
            else if (iColor < 0)
            {
                iColor = 0;
            }
            return iColor;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent has not run; it owns the three
            // context menus.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup that creates the menus, header and grid and wires their events.
        /// It must run before InitializeGrid, which relies on the grid and header existing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contMenuRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuRowCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRowPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.contMenuCol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuColCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuColPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.contMenuCell = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCellPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.gtGridHeader = new GTGtidHeader();
            this.ghGridLcRelay = new GTGrid();
            this.contMenuRow.SuspendLayout();
            this.contMenuCol.SuspendLayout();
            this.contMenuCell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ghGridLcRelay)).BeginInit();
            this.SuspendLayout();
            // 
            // contMenuRow
            // 
            this.contMenuRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRowCopy,
            this.menuRowPaste});
            this.contMenuRow.Name = "contMenuRow";
            this.contMenuRow.Size = new System.Drawing.Size(137, 48);
            this.contMenuRow.Opening += new System.ComponentModel.CancelEventHandler(this.contMenuRow_Opening);
            // 
            // menuRowCopy
            // 
            this.menuRowCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuRowCopy.Name = "menuRowCopy";
            this.menuRowCopy.Size = new System.Drawing.Size(136, 22);
            this.menuRowCopy.Text = "行コピー";
            this.menuRowCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuRowCopy.Click += new System.EventHandler(this.menuRowCopy_Click);
            // 
            // menuRowPaste
            // 
            this.menuRowPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuRowPaste.Name = "menuRowPaste";
            this.menuRowPaste.Size = new System.Drawing.Size(136, 22);
            this.menuRowPaste.Text = "行貼り付け";
            this.menuRowPaste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuRowPaste.Click += new System.EventHandler(this.menuRowPaste_Click);
            // 
            // contMenuCol
            // 
            this.contMenuCol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuColCopy,
            this.menuColPaste});
            this.contMenuCol.Name = "contMenuRow";
            this.contMenuCol.Size = new System.Drawing.Size(137, 48);
            this.contMenuCol.Opening += new System.ComponentModel.CancelEventHandler(this.contMenuCol_Opening);
            // 
            // menuColCopy
            // 
            this.menuColCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuColCopy.Name = "menuColCopy";
            this.menuColCopy.Size = new System.Drawing.Size(136, 22);
            this.menuColCopy.Text = "列コピー";
            this.menuColCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuColCopy.Click += new System.EventHandler(this.menuColCopy_Click);
            // 
            // menuColPaste
            // 
            this.menuColPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuColPaste.Name = "menuColPaste";
            this.menuColPaste.Size = new System.Drawing.Size(136, 22);
            this.menuColPaste.Text = "列貼り付け";
            this.menuColPaste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuColPaste.Click += new System.EventHandler(this.menuColPaste_Click);
            // 
            // contMenuCell
            // 
            this.contMenuCell.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCellPaste});
            this.contMenuCell.Name = "contMenuRow";
            this.contMenuCell.Size = new System.Drawing.Size(173, 26);
            // 
            // menuCellPaste
            // 
            this.menuCellPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuCellPaste.Name = "menuCellPaste";
            this.menuCellPaste.Size = new System.Drawing.Size(172, 22);
            this.menuCellPaste.Text = "この値を適用←→";
            this.menuCellPaste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuCellPaste.Click += new System.EventHandler(this.menuCellPaste_Click);
            // 
            // gtGridHeader
            // 
            this.gtGridHeader.Location = new System.Drawing.Point(4, 4);
            this.gtGridHeader.Margin = new System.Windows.Forms.Padding(0);
            this.gtGridHeader.Name = "gtGridHeader";
            this.gtGridHeader.Size = new System.Drawing.Size(150, 24);
            this.gtGridHeader.TabIndex = 23;
            // 
            // ghGridLcRelay
            // 
            this.ghGridLcRelay.AllowUserToAddRows = false;
            this.ghGridLcRelay.AllowUserToDeleteRows = false;
            this.ghGridLcRelay.AllowUserToResizeColumns = false;
            this.ghGridLcRelay.AllowUserToResizeRows = false;
            this.ghGridLcRelay.AutoWidth = true;
            this.ghGridLcRelay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ghGridLcRelay.GridType = GTGrid.eGridType.Default;
            this.ghGridLcRelay.IsConfirmPasting = false;
            this.ghGridLcRelay.IsPasting = false;
            this.ghGridLcRelay.Location = new System.Drawing.Point(2, 4);
            this.ghGridLcRelay.MultiSelect = false;
            this.ghGridLcRelay.Name = "ghGridLcRelay";
            this.ghGridLcRelay.RowHeadersVisible = false;
            this.ghGridLcRelay.RowTemplate.Height = 21;
            this.ghGridLcRelay.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ghGridLcRelay.Size = new System.Drawing.Size(607, 486);
            this.ghGridLcRelay.TabIndex = 22;
            this.ghGridLcRelay.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ghGridLcRelay_CellClick);
            this.ghGridLcRelay.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ghGridLcRelay_CellDoubleClick);
            this.ghGridLcRelay.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ghGridLcRelay_CellMouseDown);
            this.ghGridLcRelay.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.ghGridLcRelay_CellPainting);
            this.ghGridLcRelay.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ghGridLcRelay_CellValueChanged);
            // 
            // GTLcOutputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.gtGridHeader);
            this.Controls.Add(this.ghGridLcRelay);
            this.Name = "GTLcOutputControl";
            this.Size = new System.Drawing.Size(617, 493);
            this.contMenuRow.ResumeLayout(false);
            this.contMenuCol.ResumeLayout(false);
            this.contMenuCell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ghGridLcRelay)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
