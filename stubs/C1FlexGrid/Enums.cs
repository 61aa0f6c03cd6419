// Stand-in for the ComponentOne FlexGrid control (C1.Win.C1FlexGrid), which no package registry
// serves. Written from the calls the program makes, not from the vendor's code. This file holds
// the enums, event arguments and delegates the program names.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util.BaseControls {
    /// <summary>Border drawn around the whole grid.</summary>
    public enum BorderStyleEnum {
        None,
        FixedSingle,
    }
}

namespace C1.Win.C1FlexGrid {
    /// <summary>Where a cell's text sits.</summary>
    public enum TextAlignEnum {
        LeftCenter,
        CenterCenter,
        RightCenter,
    }

    /// <summary>Where a cell's image sits (stored only).</summary>
    public enum ImageAlignEnum {
        CenterCenter,
    }

    /// <summary>How a cell's border is drawn.</summary>
    public enum BorderStyleEnum {
        None,
        Flat,
        Raised,
        Inset,
        Groove,
    }

    /// <summary>Custom: the ranges in MergedRanges are drawn as one cell.</summary>
    public enum AllowMergingEnum {
        None,
        Custom,
    }

    public enum AllowSortingEnum {
        None,
    }

    public enum AllowResizingEnum {
        None,
    }

    public enum AllowDraggingEnum {
        None,
    }

    public enum SelectionModeEnum {
        Default,
        CellRange,
    }

    /// <summary>OwnerDraw: OwnerDrawCell is raised for each cell painted.</summary>
    public enum DrawModeEnum {
        Normal,
        OwnerDraw,
    }

    [Flags]
    public enum ScrollFlags {
        None = 0,
        AlwaysVisible = 1,
        DelayedScroll = 2,
        ShowScrollBar = 4,
    }

    [Flags]
    public enum EditFlags {
        None = 0,
        AutoSearch = 1,
        CycleOnDoubleClick = 2,
        MultiCheck = 4,
        UseMouseWheel = 8,
        ExitOnLeftRightKeys = 16,
        DelayedCommit = 32,
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    /// <summary>The cell an event is about; Cancel stops what the event announces.</summary>
    public class RowColEventArgs : EventArgs {
        internal RowColEventArgs(int row, int col) {
            Row = row;
            Col = col;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public bool Cancel { get; set; }
    }

    /// <summary>Raised before an edit is stored; Cancel drops the edit.</summary>
    public class ValidateEditEventArgs : RowColEventArgs {
        internal ValidateEditEventArgs(int row, int col) : base(row, col) { }
    }

    /// <summary>A key typed into the cell editor; Handled drops it.</summary>
    public class KeyPressEditEventArgs : KeyPressEventArgs {
        internal KeyPressEditEventArgs(char keyChar) : base(keyChar) { }
    }

    /// <summary>One cell about to be painted; DrawCell paints it the grid's way.</summary>
    public class OwnerDrawCellEventArgs : EventArgs {
        private readonly C1FlexGrid grid;
        private readonly int col;
        internal bool Drawn;

        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics graphics, int row, int col, Rectangle bounds) {
            this.grid = grid;
            this.col = col;
            Graphics = graphics;
            Row = row;
            Bounds = bounds;
        }

        public int Row { get; private set; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }

        public void DrawCell() {
            Drawn = true;
            grid.PaintCell(Graphics, Row, col, Bounds);
        }
    }
}
