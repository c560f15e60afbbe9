// Stand-in for the commercial FarPoint Spread grid library (assembly FarPoint.Win.Spread), which no
// registry serves. It holds only the members that frmMain and SpreadGrid.WinGrid call: one sheet of
// cells under tagged columns, filled by hand or from a DataTable, a row picked by a click, and plain
// painting of the column labels, the cell values and progress bars.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win
{
    public enum ProgressStyle { Continuous }
    public enum ProgressOrientation { Horizontal }
}

namespace FarPoint.Win.Spread.Model
{
    public enum SortIndicator { None }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>
    /// 진행률 셀 : 값을 Minimum ~ Maximum 사이의 막대로 그린다
    /// </summary>
    public class ProgressCellType
    {
        public ProgressStyle Style { get; set; }
        public ProgressOrientation Orientation { get; set; }
        public Color FillColor { get; set; } = Color.SteelBlue;
        public Color FillTextColor { get; set; } = Color.Black;
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
    }
}

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// Holds only AsNeeded. The policies set on FpSpread are stored but never read: scroll bars in
    /// this stub follow AutoScroll, whereas Spread shows or hides each bar according to its policy.
    /// </summary>
    public enum ScrollBarPolicy { AsNeeded }
    public enum CellHorizontalAlignment { Left, Center }
    public enum CellVerticalAlignment { Center }

    #region : 열 / 셀
    public class Column
    {
        private readonly SheetView moSheet;

        internal Column(SheetView rSheet) { moSheet = rSheet; }

        public int Index { get { return moSheet.moColumns.IndexOf(this); } }
        public object Tag { get; set; }
        public string Label { get; set; } = "";
        public int Width { get; set; } = 60;
        public bool Locked { get; set; }
        public bool Visible { get; set; } = true;
        public ProgressCellType CellType { get; set; }
        public Model.SortIndicator SortIndicator { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        /// <summary>
        /// VerticalAlignment is stored, but this stub always draws cells vertically centred, unlike
        /// Spread, which applies the setting.
        /// </summary>
        public CellVerticalAlignment VerticalAlignment { get; set; }
    }

    public class Cell
    {
        private readonly SheetView moSheet;
        private object moValue;
        private ProgressCellType moCellType;

        internal Cell(SheetView rSheet) { moSheet = rSheet; }

        public object Value { get { return moValue; } set { moValue = value; moSheet.sbRefresh(); } }
        /// <summary>셀의 형식. 없으면 열의 형식을 따른다</summary>
        public ProgressCellType CellType { get { return moCellType; } set { moCellType = value; moSheet.sbRefresh(); } }
    }

    public class Rows
    {
        private readonly SheetView moSheet;
        internal Rows(SheetView rSheet) { moSheet = rSheet; }
        public int Count { get { return moSheet.RowCount; } set { moSheet.RowCount = value; } }
    }

    public class Columns
    {
        private readonly SheetView moSheet;
        internal Columns(SheetView rSheet) { moSheet = rSheet; }

        public Column this[int riIndex] { get { return moSheet.moColumns[riIndex]; } }
        /// <summary>Tag 가 rsTag 인 열 (없으면 null)</summary>
        public Column this[string rsTag] { get { return moSheet.moColumns.Find(c => rsTag.Equals(c.Tag)); } }
        public Column Get(int riIndex) { return this[riIndex]; }
    }

    public class Cells
    {
        private readonly SheetView moSheet;
        internal Cells(SheetView rSheet) { moSheet = rSheet; }

        public Cell this[int riRow, int riColumn] { get { return moSheet.fnGetCell(riRow, riColumn); } }
    }
    #endregion

    #region : 시트
    /// <summary>
    /// 시트 : 행과 열을 늘려도 있던 셀은 남고, 줄이면 밖으로 나간 셀은 버린다
    /// </summary>
    public class SheetView
    {
        internal readonly List<Column> moColumns = new List<Column>();
        private readonly Dictionary<long, Cell> moCells = new Dictionary<long, Cell>();
        private int miRowCount;
        private int miActiveRowIndex = -1;
        private DataTable moDataSource;
        internal Control moOwner;

        public SheetView()
        {
            Rows = new Rows(this);
            Columns = new Columns(this);
            Cells = new Cells(this);
        }

        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }
        public Cells Cells { get; private set; }
        /// <summary>
        /// Stored but never read: column widths in this stub stay as set, whereas Spread sizes
        /// bound columns to their data when this is true.
        /// </summary>
        public bool DataAutoSizeColumns { get; set; }
        /// <summary>가로로 스크롤해도 왼쪽에 남는 열의 수</summary>
        public int FrozenColumnCount { get; set; }

        public int RowCount
        {
            get { return miRowCount; }
            set
            {
                miRowCount = value;
                sbDropCells();
                if (miActiveRowIndex >= miRowCount) miActiveRowIndex = -1;
                sbRefresh();
            }
        }

        public int ColumnCount
        {
            get { return moColumns.Count; }
            set
            {
                while (moColumns.Count < value) moColumns.Add(new Column(this));
                if (moColumns.Count > value) moColumns.RemoveRange(value, moColumns.Count - value);
                sbDropCells();
                sbRefresh();
            }
        }

        /// <summary>선택된 행. 아무 행도 고르지 않았으면 -1</summary>
        public int ActiveRowIndex
        {
            get { return miActiveRowIndex; }
            set { miActiveRowIndex = value; sbRefresh(); }
        }

        /// <summary>
        /// DataTable 의 행을 시트에 채운다. 열은 그대로 두고, 표의 i 번째 열이 시트의 i 번째 열로 간다
        /// </summary>
        public DataTable DataSource
        {
            get { return moDataSource; }
            set
            {
                // Cell values are copied once, by position, into the existing columns, and later
                // changes to the table are not seen. This differs from Spread's data binding,
                // which keeps the sheet tied to its source.
                moDataSource = value;
                RowCount = 0;
                RowCount = value.Rows.Count;
                for (int r = 0; r < value.Rows.Count; r++)
                    for (int c = 0; c < Math.Min(ColumnCount, value.Columns.Count); c++)
                        fnGetCell(r, c).Value = value.Rows[r][c];
            }
        }

        internal Cell fnGetCell(int riRow, int riColumn)
        {
            if (riRow < 0 || riRow >= miRowCount) throw new ArgumentOutOfRangeException("riRow");
            if (riColumn < 0 || riColumn >= moColumns.Count) throw new ArgumentOutOfRangeException("riColumn");

            Cell wCell;
            long wKey = (long)riRow << 32 | (uint)riColumn;
            if (!moCells.TryGetValue(wKey, out wCell)) moCells[wKey] = wCell = new Cell(this);
            return wCell;
        }

        private void sbDropCells()
        {
            List<long> waKey = new List<long>(moCells.Keys);
            foreach (long wKey in waKey)
                if ((wKey >> 32) >= miRowCount || (int)wKey >= moColumns.Count) moCells.Remove(wKey);
        }

        internal void sbRefresh()
        {
            if (moOwner != null) moOwner.Invalidate();
        }
    }
    #endregion

    #region : 컨트롤
    /// <summary>
    /// 시트 하나를 그리는 컨트롤 : 맨 위에 열 이름, 그 아래 행마다 셀 값 (진행률 셀은 막대)
    /// </summary>
    public class FpSpread : ScrollableControl
    {
        private const int ciRowHeight = 20;
        private SheetView moSheet;

        public FpSpread()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            AutoScroll = true;
        }

        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }

        public SheetView ActiveSheet
        {
            get { return moSheet; }
            set { moSheet = value; moSheet.moOwner = this; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            // A click in this stub only selects a row from its y position and never opens a cell
            // editor, unlike Spread, which lets users edit cells.
            int wRow = (e.Y - AutoScrollPosition.Y) / ciRowHeight - 1;
            if (e.Y >= ciRowHeight && wRow < moSheet.RowCount) moSheet.ActiveRowIndex = wRow;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // 열의 왼쪽 위치 : 고정열은 가로 스크롤과 무관
            int[] waLeft = new int[moSheet.ColumnCount];
            int wWidth = 0;
            for (int c = 0; c < moSheet.ColumnCount; c++)
            {
                waLeft[c] = wWidth + (c < moSheet.FrozenColumnCount ? 0 : AutoScrollPosition.X);
                if (moSheet.Columns[c].Visible) wWidth += moSheet.Columns[c].Width;
            }
            Size wSize = new Size(wWidth, (moSheet.RowCount + 1) * ciRowHeight);
            if (AutoScrollMinSize != wSize) AutoScrollMinSize = wSize;

            // 고정열은 나머지 열 위에, 열 이름은 셀 위에 덮어 그린다
            List<int> waOrder = new List<int>();
            for (int c = moSheet.FrozenColumnCount; c < moSheet.ColumnCount; c++) waOrder.Add(c);
            for (int c = 0; c < Math.Min(moSheet.FrozenColumnCount, moSheet.ColumnCount); c++) waOrder.Add(c);
            waOrder.RemoveAll(c => !moSheet.Columns[c].Visible);

            foreach (int c in waOrder)
            {
                Column wColumn = moSheet.Columns[c];
                for (int r = 0; r < moSheet.RowCount; r++)
                {
                    Rectangle wRect = new Rectangle(waLeft[c], (r + 1) * ciRowHeight + AutoScrollPosition.Y, wColumn.Width, ciRowHeight);
                    if (wRect.Bottom < ciRowHeight || wRect.Top > Height) continue;
                    sbPaintCell(g, moSheet.Cells[r, c], wColumn, wRect, r == moSheet.ActiveRowIndex);
                }
            }
            foreach (int c in waOrder)
            {
                Rectangle wRect = new Rectangle(waLeft[c], 0, moSheet.Columns[c].Width, ciRowHeight);
                g.FillRectangle(SystemBrushes.Control, wRect);
                TextRenderer.DrawText(g, moSheet.Columns[c].Label, Font, wRect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                g.DrawRectangle(Pens.Gray, wRect);
            }
        }

        private void sbPaintCell(Graphics g, Cell rCell, Column rColumn, Rectangle rRect, bool rbActive)
        {
            g.FillRectangle(rbActive ? Brushes.LightSteelBlue : Brushes.White, rRect);

            string wText = Convert.ToString(rCell.Value);
            Color wColor = ForeColor;
            TextFormatFlags wFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                                   | (rColumn.HorizontalAlignment == CellHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);

            ProgressCellType wProgress = rCell.CellType ?? rColumn.CellType;
            if (wProgress != null && wText != "")
            {
                double wRate = (Convert.ToDouble(rCell.Value) - wProgress.Minimum) / Math.Max(1, wProgress.Maximum - wProgress.Minimum);
                wRate = Math.Max(0, Math.Min(1, wRate));
                using (Brush wBrush = new SolidBrush(wProgress.FillColor))
                    g.FillRectangle(wBrush, rRect.X, rRect.Y, (int)(rRect.Width * wRate), rRect.Height);
                wText = (int)(wRate * 100) + "%";
                wColor = wProgress.FillTextColor;
                wFlags |= TextFormatFlags.HorizontalCenter;
            }

            TextRenderer.DrawText(g, wText, Font, rRect, wColor, wFlags);
            g.DrawRectangle(Pens.LightGray, rRect);
        }
    }
    #endregion
}
