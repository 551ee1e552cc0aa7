using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>
    /// Keeps an address-book grid filled across its width: whenever the grid is resized or its
    /// columns change, the last visible column takes the width the others leave free.
    /// </summary>
    public class DataGridFill
    {
        private readonly DataGridView grid;

        public DataGridFill(DataGridView grid)
        {
            this.grid = grid;
            grid.Resize += delegate { Fill(); };
            grid.ColumnStateChanged += delegate { Fill(); };
            grid.ColumnWidthChanged += delegate { Fill(); };
            Fill();
        }

        private void Fill()
        {
            DataGridViewColumn last = grid.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            if (last == null || grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill)
                return;
            int used = grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Visible && column != last)
                    used += column.Width;
            }
            int free = grid.DisplayRectangle.Width - used;
            if (free > last.MinimumWidth && free != last.Width)
                last.Width = free;
        }
    }
}
