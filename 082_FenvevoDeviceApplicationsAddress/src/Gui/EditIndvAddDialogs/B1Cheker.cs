using System;
using System.Collections;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs
{
    /// <summary>
    /// The check of an account name on SF devices: one-byte (printable ASCII) characters only,
    /// at most maxLength of them, empty allowed or not.
    /// </summary>
    public class B1Cheker : TextBoxValueChecker
    {
        private readonly int maxLength;
        private readonly bool allowEmpty;
        private readonly string alternativeMessage;

        public B1Cheker(int maxLength, bool allowEmpty, string alternativeMessage)
        {
            this.maxLength = maxLength;
            this.allowEmpty = allowEmpty;
            this.alternativeMessage = alternativeMessage;
        }

        public override string ValueDescription
        {
            get { return alternativeMessage ?? LocalizeManager.GetLocalized("incorrectValue"); }
        }

        public override bool CheckValue(string s)
        {
            if (string.IsNullOrEmpty(s))
                return allowEmpty;
            if (s.Length > maxLength)
                return false;
            foreach (char c in s)
            {
                if (c < 0x20 || c > 0x7E)
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// The order of the accounts list by the column clicked: account ids as numbers, names as
    /// text, ascending or descending.
    /// </summary>
    public class AccountItemComparer : IComparer
    {
        private readonly int columnIndex;
        private readonly SortOrder order;

        public AccountItemComparer(ColumnHeader column, SortOrder order)
        {
            this.columnIndex = column.Index;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[columnIndex].Text;
            string b = ((ListViewItem)y).SubItems[columnIndex].Text;
            long na, nb;
            int result = long.TryParse(a, out na) && long.TryParse(b, out nb)
                ? na.CompareTo(nb) : string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            return order == SortOrder.Descending ? -result : result;
        }
    }

    /// <summary>The sort mark of a list view's column header.</summary>
    public static class ListViewSortIcon
    {
        /// <summary>
        /// Marks the sorted column's header with an arrow (the header text keeps no earlier mark);
        /// Windows' header-control sort flags are not reachable under Mono.
        /// </summary>
        public static void SetSortIcon(this ListView listView, int columnIndex, SortOrder order)
        {
            foreach (ColumnHeader header in listView.Columns)
            {
                string text = header.Text.TrimEnd(' ', '\u25B2', '\u25BC');
                header.Text = header.Index == columnIndex && order != SortOrder.None
                    ? text + " " + (order == SortOrder.Ascending ? '\u25B2' : '\u25BC') : text;
            }
        }
    }
}
