/*
 * Orders ListViewItems by the text of one sub-item column, ascending or descending, wherever a
 * non-generic IComparer is accepted.
 */
namespace FunctionManagement.Presentation.Utility {
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public sealed class ListViewItemComparer : IComparer {
        #region Private variables

        private SortOrder _sortingOrder;
        private int _columnIndex;

        #endregion

        #region Public properties

        public SortOrder SortingOrder {
            get { return this._sortingOrder; }
            set { this._sortingOrder = value; }
        }

        public int ColumnIndex {
            get { return this._columnIndex; }
            set { this._columnIndex = value; }
        }

        private int SortingOrder2 {
            // The sign applied to the comparison: 1 for Ascending, and -1 for Descending and also
            // for None.
            get { return this.SortingOrder == SortOrder.Ascending ? 1 : -1; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Sorts on column 0.
        /// </summary>
        public ListViewItemComparer(SortOrder sortingOrder) : this(0, sortingOrder) {}

        public ListViewItemComparer(int columnIndex, SortOrder sortOrder) {
            this.ColumnIndex = columnIndex;
            this.SortingOrder = sortOrder;
        }

        #endregion

        #region Public methods

        public int Compare(object x, object y) {
            // Both arguments must be ListViewItems with a sub-item at ColumnIndex; otherwise the
            // cast or the index throws.
            var itemX = (ListViewItem) x;
            string columnStringX = itemX.SubItems[this.ColumnIndex].Text;

            var itemY = (ListViewItem) y;
            string columnStringY = itemY.SubItems[this.ColumnIndex].Text;

            // Ordinal comparison goes by character code, so "10" sorts before "9" and "Z" before
            // "a". Multiplying by -1 reverses the order.
            return String.CompareOrdinal(columnStringX, columnStringY) * this.SortingOrder2;
        }

        #endregion
    }
}
