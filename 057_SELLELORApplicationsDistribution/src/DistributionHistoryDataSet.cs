/*
 * A typed DataSet holding one table, "DataTable1", with ten columns. DataTable1DataTable fixes the
 * column order in its constructor. Its AddDataTable1Row method fills a new row by position in that
 * same order. The table overrides NewRowFromBuilder so that NewRow yields DataTable1Row objects,
 * whose properties read and write the cells by column name.
 */
using System;
using System.Data;

namespace SELLELOR.Applications.DistributionHistory.GUI
{
    /// <summary>The job log grid of DistributionHistoryDlg: one row a delivery of the history.</summary>
    public partial class DistributionHistoryDataSet : DataSet
    {
        public DistributionHistoryDataSet()
        {
            DataSetName = "DistributionHistoryDataSet";
            // The DataTable1 property finds this table by the name "DataTable1", so the name
            // passed to the base constructor of DataTable1DataTable must stay equal to that key.
            Tables.Add(new DataTable1DataTable());
        }

        public DataTable1DataTable DataTable1
        {
            // The table is looked up by name on every call; if no table has that name, the indexer
            // gives null and the property returns null.
            get { return (DataTable1DataTable)Tables["DataTable1"]; }
        }

        public partial class DataTable1DataTable : DataTable
        {
            public DataTable1DataTable()
                : base("DataTable1")
            {
                // AddDataTable1Row relies on this column order. Reordering or inserting a column
                // shifts every value into the wrong column, or throws when a value cannot be
                // converted, such as a file name landing in the int MonitoringFolder column.
                Columns.Add("Result", typeof(string));
                Columns.Add("Reason", typeof(string));
                // MonitoringFolder is the only int column. Date is a string column, so its values
                // are compared as text when sorted.
                Columns.Add("MonitoringFolder", typeof(int));
                Columns.Add("Date", typeof(string));
                Columns.Add("FileName", typeof(string));
                Columns.Add("UserID", typeof(string));
                Columns.Add("DeviceName", typeof(string));
                Columns.Add("DistributionCondition", typeof(string));
                Columns.Add("Destination", typeof(string));
                Columns.Add("InformationFile", typeof(string));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public DataTable1Row AddDataTable1Row(string Result, string Reason, int MonitoringFolder, string Date, string FileName, string UserID, string DeviceName, string DistributionCondition, string Destination, string InformationFile)
            {
                // The cast holds only because NewRowFromBuilder builds DataTable1Row. The new row
                // has the table's schema but is not in Rows until Rows.Add.
                DataTable1Row row = (DataTable1Row)NewRow();
                // ItemArray assigns by position, so the argument order must match the column order
                // set in the constructor.
                row.ItemArray = new object[] { Result, Reason, MonitoringFolder, Date, FileName, UserID, DeviceName, DistributionCondition, Destination, InformationFile };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(DataTable1Row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Without this override NewRow would build a plain DataRow, and the cast in
                // AddDataTable1Row would throw InvalidCastException.
                return new DataTable1Row(builder);
            }
        }

        public partial class DataTable1Row : DataRow
        {
            internal DataTable1Row(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Result
            {
                // The as-cast turns a DBNull cell into null, so the string properties never throw
                // on unset cells.
                get { return this["Result"] as string; }
                set { this["Result"] = value; }
            }

            public string Reason
            {
                get { return this["Reason"] as string; }
                set { this["Reason"] = value; }
            }

            public int MonitoringFolder
            {
                // Unlike the string properties, this direct cast throws InvalidCastException when
                // the cell holds DBNull. That happens, for example, on a row taken from NewRow
                // whose MonitoringFolder was never set.
                get { return (int)this["MonitoringFolder"]; }
                set { this["MonitoringFolder"] = value; }
            }

            public string Date
            {
                get { return this["Date"] as string; }
                set { this["Date"] = value; }
            }

            public string FileName
            {
                get { return this["FileName"] as string; }
                set { this["FileName"] = value; }
            }

            public string UserID
            {
                get { return this["UserID"] as string; }
                set { this["UserID"] = value; }
            }

            public string DeviceName
            {
                get { return this["DeviceName"] as string; }
                set { this["DeviceName"] = value; }
            }

            public string DistributionCondition
            {
                get { return this["DistributionCondition"] as string; }
                set { this["DistributionCondition"] = value; }
            }

            public string Destination
            {
                get { return this["Destination"] as string; }
                set { this["Destination"] = value; }
            }

            public string InformationFile
            {
                get { return this["InformationFile"] as string; }
                set { this["InformationFile"] = value; }
            }
        }
    }
}
