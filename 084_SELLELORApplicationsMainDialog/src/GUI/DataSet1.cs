/*
 * Defines a typed DataSet holding a single table of string columns, whose rows are DataTable1Row
 * objects that expose each column as a property. The Key column is the table's primary key, so
 * rows are kept unique and can be found by it. A row is added in one call, with its values in
 * column order.
 */
using System;
using System.Data;

namespace SELLELOR.Applications.MainDialog.GUI
{
    /// <summary>The device grid of MainList: one row a device, keyed by its MAC address.</summary>
    public partial class DataSet1 : DataSet
    {
        public DataSet1()
        {
            DataSetName = "DataSet1";
            Tables.Add(new DataTable1DataTable());
        }

        public DataTable1DataTable DataTable1
        {
            // The table is looked up by the name passed to its base constructor. The cast holds
            // because the DataSet constructor added a DataTable1DataTable under that name.
            get { return (DataTable1DataTable)Tables["DataTable1"]; }
        }

        public partial class DataTable1DataTable : DataTable
        {
            public DataTable1DataTable()
                : base("DataTable1")
            {
                Columns.Add("DisplayName", typeof(string));
                Columns.Add("IpAddress", typeof(string));
                Columns.Add("Hostname", typeof(string));
                Columns.Add("Key", typeof(string));
                Columns.Add("SerialNumber", typeof(string));
                Columns.Add("SupportType", typeof(string));
                // Making Key the primary key adds a unique constraint and disallows nulls, so
                // Rows.Add throws for a repeated or null Key.
                PrimaryKey = new DataColumn[] { Columns["Key"] };
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public DataTable1Row AddDataTable1Row(string DisplayName, string IpAddress, string Hostname, string Key, string SerialNumber, string SupportType)
            {
                DataTable1Row row = (DataTable1Row)NewRow();
                // The values must follow the column order set in the constructor: DisplayName,
                // IpAddress, Hostname, Key, SerialNumber, SupportType.
                row.ItemArray = new object[] { DisplayName, IpAddress, Hostname, Key, SerialNumber, SupportType };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                // Together with NewRowFromBuilder, this makes NewRow create DataTable1Row objects,
                // which the cast in AddDataTable1Row relies on.
                return typeof(DataTable1Row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTable1Row(builder);
            }
        }

        public partial class DataTable1Row : DataRow
        {
            internal DataTable1Row(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string DisplayName
            {
                // A DBNull cell reads as null through the as cast, and every property below
                // behaves the same way.
                get { return this["DisplayName"] as string; }
                set { this["DisplayName"] = value; }
            }

            public string IpAddress
            {
                get { return this["IpAddress"] as string; }
                set { this["IpAddress"] = value; }
            }

            public string Hostname
            {
                get { return this["Hostname"] as string; }
                set { this["Hostname"] = value; }
            }

            public string Key
            {
                get { return this["Key"] as string; }
                set { this["Key"] = value; }
            }

            public string SerialNumber
            {
                get { return this["SerialNumber"] as string; }
                set { this["SerialNumber"] = value; }
            }

            public string SupportType
            {
                get { return this["SupportType"] as string; }
                set { this["SupportType"] = value; }
            }
        }
    }
}
