/*
 * User control holding one FpSpread docked to fill it, with its single sheet exposed as a field.
 * SetCol appends configured columns one at a time, and the scroll-bar properties pass straight
 * through to the spread.
 */
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace SpreadGrid
{
    /// <summary>
    /// 공용 그리드 : 스프레드 하나와 그 시트(winSpread_Sheet1)
    /// </summary>
    public class WinGrid : UserControl
    {
        public FpSpread winSpread;
        public SheetView winSpread_Sheet1;

        public WinGrid()
        {
            winSpread = new FpSpread();
            winSpread_Sheet1 = new SheetView();

            winSpread.Dock = DockStyle.Fill;
            winSpread.ActiveSheet = winSpread_Sheet1;
            this.Controls.Add(winSpread);
        }

        public ScrollBarPolicy HorizontalScrollBar
        {
            get { return winSpread.HorizontalScrollBarPolicy; }
            set { winSpread.HorizontalScrollBarPolicy = value; }
        }

        public ScrollBarPolicy VerticalScrollBar
        {
            get { return winSpread.VerticalScrollBarPolicy; }
            set { winSpread.VerticalScrollBarPolicy = value; }
        }

        #region : 열 추가
        /// <summary>
        /// 열 추가 : 시트 끝에 열 하나를 붙인다. rsTag 는 Columns[rsTag] 로 찾는 이름
        /// </summary>
        public void SetCol(string rsTag, string rsLabel, int riWidth, bool rbLocked, SortIndicator rSortIndicator,
                           CellHorizontalAlignment rHAlign, CellVerticalAlignment rVAlign, bool rbHidden)
        {
            // Grows the sheet by one while keeping the existing columns, so the new column always
            // takes the last index and columns appear in the order SetCol is called.
            winSpread_Sheet1.ColumnCount++;

            Column wColumn = winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1];
            // The Tag is the key used by Columns[tag] lookups and by Fn.ChangeToDataTable to line
            // data up with this column.
            wColumn.Tag                 = rsTag;
            wColumn.Label               = rsLabel;
            wColumn.Width               = riWidth;
            wColumn.Locked              = rbLocked;
            wColumn.SortIndicator       = rSortIndicator;
            wColumn.HorizontalAlignment = rHAlign;
            wColumn.VerticalAlignment   = rVAlign;
            // A hidden column keeps its index and its data; only its display is suppressed.
            wColumn.Visible             = !rbHidden;
        }
        #endregion
    }
}
