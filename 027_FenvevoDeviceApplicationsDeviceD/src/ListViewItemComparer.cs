/*
 * Orders ListView rows by one subitem column's text, numerically when both texts parse as long and
 * ordinally otherwise, with the constructor's sort order setting the sign.
 */
using System.Collections;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public class ListViewItemComparer : IComparer
    {
        private readonly int sortOrderModifier;
        private int col;

        public ListViewItemComparer(SortOrder sortOrder)
        {
            col = 0;
            // Only Ascending yields 1; Descending and None both reverse the result.
            sortOrderModifier = sortOrder == SortOrder.Ascending ? 1 : -1;
        }

        public ListViewItemComparer(int column, SortOrder sortOrder)
        {
            sortOrderModifier = sortOrder == SortOrder.Ascending ? 1 : -1;
            col = column;
        }

        public int Compare(object xvalue, object yvalue)
        {
            int intReturnValue = 0;

            try
            {
                // Example: "9" and "10" compare as 9 < 10, returning -1 when ascending.
                return long.Parse(((ListViewItem)xvalue).SubItems[col].Text).CompareTo(long.Parse(((ListViewItem)yvalue).SubItems[col].Text)) * sortOrderModifier;
            }
            catch (System.Exception)
            {
                // Reached when either text fails to parse, such as "abc" or an empty cell;
                // ordinally "10" sorts before "9".
                intReturnValue = string.Compare(((ListViewItem)xvalue).SubItems[col].Text, ((ListViewItem)yvalue).SubItems[col].Text, System.StringComparison.Ordinal) * sortOrderModifier;
            }
            return intReturnValue;
        }
    }
}
