using System;


namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// This holds a cell position. (-1,-1) means no cell is outlined.
    /// </summary>
    public class CellIndexes:IEquatable<CellIndexes>
    {
        private int rowIndex;
        private int columnIndex;

        /// <summary>
        /// default constructor
        /// </summary>
        public CellIndexes(int columnIndex,int rowIndex)
        { 
            ColumnIndex=columnIndex;
            RowIndex=rowIndex;

        }

        /// <summary>
        /// Here -1 sits before every valid index, so comparisons that use less-than treat any real
        /// cell as later.
        /// </summary>
        public CellIndexes()
        :this(-1,-1)
        {
        }

        /// <summary>
        /// The vertical coordinate of the selected cel.
        /// </summary>
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }

        }
        /// <summary>
        /// The horizontal coordinate of the selected cel.
        /// </summary>
        public int ColumnIndex
        {
            get { return columnIndex; }
            set { columnIndex = value; }

        }
        /// <summary>
        /// Equals is overridden without GetHashCode, so hashed collections won't use this equality.
        /// </summary>
        public bool Equals(CellIndexes other)
        {
            return other != null && (
                this.ColumnIndex == other.ColumnIndex && this.RowIndex == other.RowIndex);
        }

      
    }
}
