namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Text;
    using log4net;

    /// <summary>
    /// The DataGridView helper class,providing two functions: 
    /// 1 Make the gridview selection has to start with a given character if the selectionmode is fullrow select, regardless of the case.
    /// 2 When the selection triggered, the specified cell cursored with a special border, to show a hint.
    /// </summary>
    public class DataGridViewAgent
    {
        //memory the previous incomming character, used to determin whether the user has pressed the same character.
        private Char previousChar;
        //the position of the previous cell that been found,for cycllic use.
        private CellIndexes previousCell;
        private DataGridView dataView;
        private BindingSource dataSource;
        //the columns will work.
        private List<string> columnNames;
        //record the ocurrance index of the matched cell.
        private int currentCount=0;
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// constrcutor with the DataGridView component.
        /// </summary>
        /// <param name="dataView">The DataGridView component uses this helper.</param>
        public DataGridViewAgent(DataGridView dataView)
        {
            // Only the null check guards the handlers below; every one of them dereferences
            // DataView.
            if (dataView == null)
                throw (new ArgumentNullException("The data view can not be null"));

            // The field must be set before the event hookups, because they go through this
            // property.
            DataView = dataView;
            //register events.
            DataView.KeyPress += new KeyPressEventHandler(DataView_KeyPress);
            DataView.KeyDown += new KeyEventHandler(DataView_KeyDown);
            DataView.SelectionChanged += new EventHandler(DataView_SelectionChanged);
            DataView.CellPainting += new DataGridViewCellPaintingEventHandler(DataView_CellPainting);
            // The list source is picked up only once binding completes. A grid bound directly to a
            // DataTable leaves DataSource null, and then no row can ever match.
            DataView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DataView_DataBindingComplete);
            //prepare the candidate names
            columnNames = new List<string>();
            // The start value (-1,-1) lies before every real cell, so the first keypress can match
            // any cell.
            previousCell = new CellIndexes();
        }

        /// <summary>
        /// check whether the selection changed row is same as the previous record, clear the memorys if not.
        /// then call the Refresh function to paint the right border of the right cell.
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">null</param>
        private void DataView_SelectionChanged(object sender, EventArgs e)
        {
            // An empty selection keeps the remembered cell. ClearSelection in the keypress handler
            // raises this event with no rows selected.
            if (this.DataView.SelectedRows.Count == 0) 
                return;
            bool isContainPreviousRow=false;
            foreach(DataGridViewRow row in this.DataView.SelectedRows)
            {
                if (row.Index == this.previousCell.RowIndex)
                {
                    isContainPreviousRow=true;
                    break;
                }
            }
            // Moving to a row other than the outlined one drops the outline and restarts the cycle
            // from the top.
            if(!isContainPreviousRow)
                this.ClearAll();
        }

        /// <summary>
        /// call for reset the inner properties if the datasource has changed incidentally
        /// (the gridview refresh too often, and there's a performance gap).For performance 
        /// of the binding source,you need refresh the datasource manually
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">null</param>
        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.ClearAll();
        }

        void DataView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The handler is added again on every binding pass and never removed, so one
            // ListChanged can call ClearAll several times.
            DataSource = (this.DataView.DataSource as BindingSource);
            if (DataSource != null)
                DataSource.ListChanged += new ListChangedEventHandler(DataSource_ListChanged);
        }

        
        /// <summary>
        /// it's to draw the selected cell with a special border when it's time.
        /// the way how it works is OnPaint need to call before the selection post.
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">the cell drawing context</param>
        void DataView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (previousCell != null)
            {
                // Negative indexes are header cells. The (-1,-1) start value must never outline
                // the top-left header.
                if (previousCell.ColumnIndex == e.ColumnIndex && previousCell.RowIndex == e.RowIndex
                    && e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    // The inset keeps the blue box inside the grid lines. For a 100x20 cell the
                    // box is 96x16, starting one pixel in.
                    Rectangle rect = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 4,
                         e.CellBounds.Height - 4);

                    using (var gridBrush = new SolidBrush(this.DataView.GridColor))
                    using (var backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                    using (var gridLinePen = new Pen(gridBrush))
                    {
                        // Erase the cell.
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                        // Draw the grid lines (only the right and bottom lines;
                        // DataGridView takes care of the others).
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
                            e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
                            e.CellBounds.Bottom - 1);
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
                            e.CellBounds.Top, e.CellBounds.Right - 1,
                            e.CellBounds.Bottom);

                        //draw a special border for the current cell
                        e.Graphics.DrawRectangle(Pens.Blue, rect);

                        //draw the text
                        string text = null;
                        if (e.Value != null)
                        {
                            text = e.Value.ToString();
                            if (dataView.Columns[e.ColumnIndex].Name == "IP_ADDRESS_FOR_SORTING")
                                text = text.TrimStart(new char[] { '0' }).Replace(".0", ".");

                            // Setting Handled below suppresses default painting, so the text has
                            // to be drawn here or the cell would look empty.
                            e.Graphics.DrawString(text, e.CellStyle.Font, Brushes.Brown, e.CellBounds.X + 2,
                                e.CellBounds.Y + 2, StringFormat.GenericTypographic);
                        }


                        //flag the event:no longer painting is needed.
                        e.Handled = true;
                    }
                }
            }
        }


        //get the matched item count in the datasource, according to the columnames and the character provided.
        private int GetCellCount(char startWith)
        {
            int nCount = 0;
            //use first char to check
            string curValue = null;
            StringBuilder combin = new StringBuilder();
            try
            {
                foreach (DataGridViewRow row in this.DataView.Rows)
                {
                    // A row whose Tag is true is skipped. A non-boolean Tag makes bool.Parse
                    // throw, and the catch then returns the partial count.
                    if (bool.Parse((row.Tag ?? false).ToString()))
                        { continue; }
                    DataRow data = this.GetCompleteDataRowByIndex(row.Index);
                    if (data == null)
                    { continue; }
                    foreach (string columnName in this.columnNames)
                    {
                        if (data.Table.Columns.Contains(columnName) == false)
                        { continue; }
                        curValue = Convert.ToString(data[columnName]);
                        if (columnName == "IP_ADDRESS_FOR_SORTING")
                            curValue = curValue.TrimStart(new char[] { '0' }).Replace(".0", ".");

                        // Every listed column counts separately, so one row can add more than
                        // once. This has to agree with the per-cell walk in KeyPress.
                        if (curValue.ToUpper().StartsWith(startWith.ToString().ToUpper()))
                            nCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("CommonDeviceProperties.DataGridViewAgent.GetCellCount()", ex);
            }
            // On any exception the count so far is returned. A short count makes the cycle wrap
            // early.
            return nCount;
        }

        /// <summary>
        /// attampt to catch character pressing events when active.
        /// when character presses, check any matches, if match then cursor the cell.
        /// no parsing, use the special characters as case-insensitive characters and digits.
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">it contanins a KeyChar member, that's the core parameter.</param>
        void DataView_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check the datagridview status, only when the currentcell is available, can we use this method.
            if (Char.IsLetterOrDigit(e.KeyChar) && e.KeyChar < 128)
            {
                try
                {
                    //simple judje,can't handle IP exceptions
                    string curValue = null;

                    //clear selection first
                    DataView.ClearSelection();
                    foreach (DataGridViewRow row in this.DataView.Rows)
                    {
                        try
                        {
                            // Rows above the outlined cell are skipped, so the search resumes from
                            // the last match and moves down.
                            if (row.Visible == false || previousCell.RowIndex > row.Index)
                            { //skip the the previous cell's column
                                continue;
                            }

                            if (bool.Parse((row.Tag ?? false).ToString()))
                            {
                                continue;
                            }
                            DataRow data = this.GetCompleteDataRowByIndex(row.Index);
                            if (data == null)
                            { continue; }
                            // The count is taken for the previous key, not this one. When the key
                            // differs, the branch below resets and recurses before the count is
                            // used.
                            int nCount = this.GetCellCount(previousChar);
                            foreach (string columnName in this.columnNames)
                            {

                                try
                                {
                                    //check the column = columnNames
                                    if (data.Table.Columns.Contains(columnName) == false)
                                    { continue; }

                                    curValue = Convert.ToString(data[columnName]);
                                    if (columnName == "IP_ADDRESS_FOR_SORTING")
                                        curValue = curValue.TrimStart(new char[] { '0' }).Replace(".0", ".");

                                    DataGridViewCell cell = row.Cells[columnName];
                                    // A new key restarts from the top. The recursive call runs
                                    // with previousChar already equal, so it recurses only once.
                                    if (previousCell != null && previousChar != e.KeyChar)
                                    {
                                        this.currentCount = -1;
                                        previousCell = new CellIndexes();
                                        previousChar = e.KeyChar;
                                        DataView_KeyPress(sender, e);
                                        return;
                                    }
                                    //startwith the chars
                                    if (curValue.ToUpper().StartsWith(e.KeyChar.ToString().ToUpper()))
                                    {
                                        // Only a cell after the outlined one, by column or by row,
                                        // is a new match.
                                        if (this.previousCell.ColumnIndex < cell.ColumnIndex || this.previousCell.RowIndex < cell.RowIndex)
                                        {
                                            //if count is first reset to 0;move previous and cur pointer
                                            this.currentCount++;
                                            SetSelecting(e, cell);
                                            return;

                                        }
                                        else
                                        {
                                            // If the last of nCount matches is already outlined,
                                            // the cycle wraps to the first match. With 3 matches,
                                            // the fourth press selects the first one again.
                                            if (this.currentCount + 1 == nCount)
                                            {
                                                this.currentCount = -1;
                                                previousCell = new CellIndexes();
                                                DataView_KeyPress(sender, e);
                                                return;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    logger.Error("CommonDeviceProperties.DataGridViewAgent.DataView_KeyPress()", ex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error("CommonDeviceProperties.DataGridViewAgent.DataView_KeyPress()", ex);
                        }
                    }
                }                
                finally
                {
                    // Invalidate repaints even on early return so the moved outline shows up.
                    DataView.Invalidate();
                }
            }
        }

        //handle the selection
        private void SetSelecting(KeyPressEventArgs e, DataGridViewCell cell)
        {
            // The outline position is stored before the selection changes, so SelectionChanged
            // sees the row and keeps it.
            this.previousCell.ColumnIndex = cell.ColumnIndex;
            this.previousCell.RowIndex = cell.RowIndex;
            // The current cell is set in full-row mode. In other modes only the row is selected,
            // and the outline marks the cell.
            if (this.DataView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                DataView.CurrentCell = cell;
            else
                DataView.Rows[cell.RowIndex].Selected = true;
            previousChar = e.KeyChar;
        }

        //attempt to handle the iteration of pressing .
        //OBSOLUTED. redundant with the Keypress event.
        void DataView_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// not available DataGridView.
        /// can only be changed during constructing.
        /// </summary>
        public DataGridView DataView
        {
            get { return dataView; }
            set { dataView = value; }
        }
        /// <summary>
        /// the columns will be selected.
        /// </summary>
        public List<string> ColumnNames
        {
            get { return columnNames; }
            set { columnNames = value; }
        }

        public BindingSource DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
        /// <summary>
        /// add a set of columns that you want them to start with ...
        /// </summary>
        /// <param name="coll">enumerable column container</param>
        public void AddColumns(IEnumerable<string> coll)
        {
            // Duplicate names are kept. Each copy is counted and walked again.
            columnNames.AddRange(coll);
        }

        /// <summary>
        /// remove some columns from the selection list,you want them not to start with ...
        /// </summary>
        /// <param name="coll">enumerable column container</param>
        public void RemoveColumns(IEnumerable<string> coll)
        {
            foreach (string str in coll)
            {
                // List.Remove drops only the first occurrence of each name.
                columnNames.Remove(str);
            }
        }
        //remove all columns from the selection list..
        public void RemoveColumns()
        {
            columnNames.Clear();
        }

        //get the full datarow of given index for the gridview.
        // when the gridview ds not bond to the binding source, return null
        private DataRow GetCompleteDataRowByIndex(int nIdx)
        {
            if (this.DataSource != null)
            {
                // Grid row indexes are used as list positions, which holds only while the grid
                // shows the list in the same order.
                if (nIdx < 0 || nIdx >= this.DataSource.List.Count)
                {
                    return null;
                }

                // This cast assumes the list holds DataRowView items; any other item type throws
                // here.
                return ((DataRowView)this.DataSource.List[nIdx]).Row;
            }
            else
                return null;
        }


        //clear all the inner resource when the data may dynamicly changed.
        public void ClearAll()
        {
            // A new instance is created rather than the fields being reset. This drops the
            // outline and restarts the match count, but previousChar stays as it was.
            previousCell = new CellIndexes();
            this.currentCount = -1;
            DataView.Invalidate();
        }
    }
}
