// Stand-in for the ComponentOne FlexGrid control (C1.Win.C1FlexGrid), which no package registry
// serves. Written from the calls the program makes, not from the vendor's code. This file holds
// the cell styles, the row and column objects with their collections, and cell ranges.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid {
    /// <summary>
    /// How cells look. A style set on a cell, row or column holds only what was set on it; the
    /// rest comes from the grid's Normal style (Fixed for header cells) when the cell is painted.
    /// Named styles (Styles.Add, Normal, Fixed) are shared; StyleNew makes unnamed ones.
    /// </summary>
    public class CellStyle {
        private readonly C1FlexGrid grid;
        private readonly CellStyle parent;
        internal Color? back, fore;
        internal Font font;
        internal TextAlignEnum? align;
        internal bool? wrap;

        internal CellStyle(C1FlexGrid grid, string name, CellStyle parent) {
            this.grid = grid;
            this.parent = parent;
            Name = name;
            Border = new CellBorder(this, parent == null ? null : parent.Border);
        }

        public string Name { get; private set; }
        public CellBorder Border { get; private set; }

        internal bool Shared { get { return Name.Length > 0; } }

        public Color BackColor {
            get { return back ?? parent.BackColor; }
            set { back = value; Changed(); }
        }

        public Color ForeColor {
            get { return fore ?? parent.ForeColor; }
            set { fore = value; Changed(); }
        }

        public Font Font {
            get { return font ?? (parent == null ? null : parent.Font); }
            set { font = value; Changed(); }
        }

        public TextAlignEnum TextAlign {
            get { return align ?? parent.TextAlign; }
            set { align = value; Changed(); }
        }

        public bool WordWrap {
            get { return wrap ?? parent.WordWrap; }
            set { wrap = value; Changed(); }
        }

        /// <summary>Forgets everything set on this style.</summary>
        public void Clear() {
            back = fore = null;
            font = null;
            align = null;
            wrap = null;
            Border.style = null;
            Border.color = null;
            Changed();
        }

        internal void CopyFrom(CellStyle s) {
            back = s.back;
            fore = s.fore;
            font = s.font;
            align = s.align;
            wrap = s.wrap;
            Border.style = s.Border.style;
            Border.color = s.Border.color;
        }

        internal void Changed() {
            grid.Invalidate();
        }
    }

    /// <summary>The border of the cells a style is on.</summary>
    public class CellBorder {
        private readonly CellStyle owner;
        private readonly CellBorder parent;
        internal BorderStyleEnum? style;
        internal Color? color;

        internal CellBorder(CellStyle owner, CellBorder parent) {
            this.owner = owner;
            this.parent = parent;
        }

        public BorderStyleEnum Style {
            get { return style ?? parent.Style; }
            set { style = value; owner.Changed(); }
        }

        public Color Color {
            get { return color ?? parent.Color; }
            set { color = value; owner.Changed(); }
        }
    }

    /// <summary>The grid's named styles: Normal, Fixed and those added by name.</summary>
    public class CellStyleCollection {
        private readonly C1FlexGrid grid;
        private readonly Dictionary<string, CellStyle> named = new Dictionary<string, CellStyle>();

        internal CellStyleCollection(C1FlexGrid grid) {
            this.grid = grid;
            Normal = new CellStyle(grid, "Normal", null);
            Normal.back = SystemColors.Window;
            Normal.fore = SystemColors.WindowText;
            Normal.align = TextAlignEnum.LeftCenter;
            Normal.wrap = false;
            Normal.Border.style = BorderStyleEnum.Flat;
            Normal.Border.color = SystemColors.ControlDark;
            Fixed = new CellStyle(grid, "Fixed", Normal);
            Fixed.back = SystemColors.Control;
            Fixed.fore = SystemColors.ControlText;
            Fixed.align = TextAlignEnum.CenterCenter;
            named.Add(Normal.Name, Normal);
            named.Add(Fixed.Name, Fixed);
        }

        public CellStyle Normal { get; private set; }
        public CellStyle Fixed { get; private set; }

        /// <summary>The style of that name, or null when there is none.</summary>
        public CellStyle this[string name] {
            get {
                CellStyle s;
                return named.TryGetValue(name, out s) ? s : null;
            }
        }

        /// <summary>Registers a named style; a name already there gives back its style.</summary>
        public CellStyle Add(string name) {
            CellStyle s = this[name];
            if (s == null) {
                s = new CellStyle(grid, name, Normal);
                named.Add(name, s);
            }
            return s;
        }

        internal CellStyle NewCustom(CellStyle from) {
            CellStyle s = new CellStyle(grid, "", Normal);
            if (from != null) { s.CopyFrom(from); }
            return s;
        }
    }

    /// <summary>
    /// What rows and columns share. Setting DataType, DataMap, ComboList, Editor, Format, EditMask,
    /// TextAlign or ImageAlign gives the row or column a style of its own if it had none.
    /// </summary>
    public abstract class RowCol {
        internal readonly C1FlexGrid Grid;
        internal int Size = -1;
        private CellStyle style;
        private bool allowEditing = true;
        private bool visible = true;
        private Type dataType;
        private IDictionary dataMap;
        private string comboList;
        private Control editor;
        private string format;
        private string editMask;
        private ImageAlignEnum imageAlign;

        internal RowCol(C1FlexGrid grid) {
            Grid = grid;
        }

        public bool AllowEditing {
            get { return allowEditing; }
            set { allowEditing = value; Grid.Invalidate(); }
        }

        public bool Visible {
            get { return visible; }
            set { visible = value; Grid.LayoutChanged(); }
        }

        public Type DataType {
            get { return dataType; }
            set { dataType = value; Own(); }
        }

        public IDictionary DataMap {
            get { return dataMap; }
            set { dataMap = value; Own(); }
        }

        public string ComboList {
            get { return comboList; }
            set { comboList = value; Own(); }
        }

        /// <summary>A control of the program's own that edits this row's or column's cells.</summary>
        public Control Editor {
            get { return editor; }
            set { editor = value; Own(); }
        }

        public string Format {
            get { return format; }
            set { format = value; Own(); }
        }

        public string EditMask {
            get { return editMask; }
            set { editMask = value; Own(); }
        }

        public ImageAlignEnum ImageAlign {
            get { return imageAlign; }
            set { imageAlign = value; Own(); }
        }

        public TextAlignEnum TextAlign {
            get { return style == null ? TextAlignEnum.LeftCenter : style.TextAlign; }
            set { StyleNew.TextAlign = value; }
        }

        /// <summary>The style set on this row or column, or null.</summary>
        public CellStyle Style {
            get { return style; }
            set { style = value; Grid.Invalidate(); }
        }

        /// <summary>This row's or column's own style, made (from the current one) when needed.</summary>
        public CellStyle StyleNew {
            get {
                if (style == null || style.Shared) { Style = Grid.Styles.NewCustom(style); }
                return style;
            }
        }

        private void Own() {
            if (style == null) { Style = Grid.Styles.NewCustom(null); }
            Grid.Invalidate();
        }
    }

    /// <summary>A grid row; it carries its cells' data and cell styles.</summary>
    public class Row : RowCol {
        private readonly List<object> data = new List<object>();
        private readonly List<CellStyle> styles = new List<CellStyle>();
        internal CellStyle StyleFixed;

        internal Row(C1FlexGrid grid) : base(grid) { }

        /// <summary>The height set on the row, or -1 while it has the default height.</summary>
        public int Height {
            get { return Size; }
            set { Size = value; Grid.LayoutChanged(); }
        }

        /// <summary>The style of this row's header cells, made when needed.</summary>
        public CellStyle StyleFixedNew {
            get {
                if (StyleFixed == null) { StyleFixed = Grid.Styles.NewCustom(null); }
                return StyleFixed;
            }
        }

        internal object GetData(int col) {
            return col < data.Count ? data[col] : null;
        }

        internal void SetData(int col, object value) {
            Put(data, col, value);
        }

        internal CellStyle GetStyle(int col) {
            return col < styles.Count ? styles[col] : null;
        }

        internal void SetStyle(int col, CellStyle value) {
            Put(styles, col, value);
        }

        internal void Trim(int cols) {
            if (data.Count > cols) { data.RemoveRange(cols, data.Count - cols); }
            if (styles.Count > cols) { styles.RemoveRange(cols, styles.Count - cols); }
        }

        internal void ClearCells() {
            data.Clear();
            styles.Clear();
        }

        private static void Put<T>(List<T> list, int index, T value) where T : class {
            while (list.Count <= index) { list.Add(null); }
            list[index] = value;
        }
    }

    /// <summary>A grid column.</summary>
    public class Column : RowCol {
        private string name;

        internal Column(C1FlexGrid grid) : base(grid) { }

        /// <summary>The width set on the column, or -1 while it has the default width.</summary>
        public int Width {
            get { return Size; }
            set { Size = value; Grid.LayoutChanged(); }
        }

        /// <summary>The column's name; "" when none was given.</summary>
        public string Name {
            get { return name ?? ""; }
            set { name = value; }
        }
    }

    /// <summary>
    /// The rows or the columns of a grid. Setting Count adds or drops them at the end and keeps
    /// the others (with their data); the first Fixed ones are headers.
    /// </summary>
    public abstract class RowColCollection {
        internal readonly C1FlexGrid Grid;
        internal readonly List<RowCol> Items = new List<RowCol>();
        private int fixedCount;
        private int defaultSize;

        internal RowColCollection(C1FlexGrid grid, int defaultSize) {
            Grid = grid;
            this.defaultSize = defaultSize;
        }

        public int Count {
            get { return Items.Count; }
            set {
                if (value < 0) { throw new ArgumentOutOfRangeException("value"); }
                while (Items.Count < value) { Items.Add(Create()); }
                if (Items.Count > value) { Items.RemoveRange(value, Items.Count - value); }
                fixedCount = Math.Min(fixedCount, value);
                Grid.ShapeChanged();
            }
        }

        public int Fixed {
            get { return fixedCount; }
            set {
                fixedCount = value;
                if (Count < value) { Count = value; }
                Grid.LayoutChanged();
            }
        }

        /// <summary>The height of rows, or width of columns, that have none of their own.</summary>
        public int DefaultSize {
            get { return defaultSize; }
            set { defaultSize = value; Grid.LayoutChanged(); }
        }

        internal int SizeOf(int i) {
            RowCol rc = Items[i];
            if (!rc.Visible) { return 0; }
            return rc.Size >= 0 ? rc.Size : defaultSize;
        }

        internal abstract RowCol Create();
    }

    public class RowCollection : RowColCollection {
        internal RowCollection(C1FlexGrid grid) : base(grid, 20) { }

        public Row this[int index] { get { return (Row)Items[index]; } }

        internal override RowCol Create() {
            return new Row(Grid);
        }
    }

    public class ColumnCollection : RowColCollection {
        internal ColumnCollection(C1FlexGrid grid) : base(grid, 90) { }

        public Column this[int index] { get { return (Column)Items[index]; } }

        internal override RowCol Create() {
            return new Column(Grid);
        }
    }

    /// <summary>A block of cells, from (r1, c1) to (r2, c2) inclusive, with r1 &lt;= r2 and c1 &lt;= c2.</summary>
    public struct CellRange {
        private readonly C1FlexGrid grid;
        public int r1;
        public int c1;
        public int r2;
        public int c2;

        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2) {
            this.grid = grid;
            r1 = Math.Min(row1, row2);
            r2 = Math.Max(row1, row2);
            c1 = Math.Min(col1, col2);
            c2 = Math.Max(col1, col2);
        }

        /// <summary>The top-left cell's value; setting it sets every cell of the range.</summary>
        public object Data {
            get { return grid.GetData(r1, c1); }
            set {
                for (int r = r1; r <= r2; r++) {
                    for (int c = c1; c <= c2; c++) { grid.SetData(r, c, value); }
                }
            }
        }

        /// <summary>The top-left cell's value as shown.</summary>
        public string DataDisplay { get { return grid.GetDataDisplay(r1, c1); } }

        /// <summary>The top-left cell's style (null if none); setting it sets every cell's.</summary>
        public CellStyle Style {
            get { return grid.Rows[r1].GetStyle(c1); }
            set {
                for (int r = r1; r <= r2; r++) {
                    for (int c = c1; c <= c2; c++) { grid.SetCellStyle(r, c, value); }
                }
                grid.Invalidate();
            }
        }

        /// <summary>A style of the range's own (made from the current one when needed), set on every cell.</summary>
        public CellStyle StyleNew {
            get {
                CellStyle s = Style;
                if (s == null || s.Shared) { s = grid.Styles.NewCustom(s); }
                Style = s;
                return s;
            }
        }

        internal bool Contains(int row, int col) {
            return row >= r1 && row <= r2 && col >= c1 && col <= c2;
        }
    }

    /// <summary>The ranges drawn as one cell when merging is Custom.</summary>
    public class CellRangeCollection {
        internal readonly List<CellRange> Items = new List<CellRange>();

        internal CellRangeCollection() { }

        public void Add(CellRange range) {
            Items.Add(range);
        }
    }
}
