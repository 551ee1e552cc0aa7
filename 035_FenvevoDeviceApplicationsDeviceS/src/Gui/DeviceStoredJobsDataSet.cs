/*
 * Holds a device's stored jobs in a typed DataSet with one table, StoredJobs, one row per job. The
 * table declares seven columns, and its overrides make NewRow create StoredJobsRow objects, so
 * AddStoredJobsRow can cast them and the row properties read and write columns by name.
 */
using System;
using System.Data;

namespace Fenvevo.Device.Applications.DeviceStoredJobs.Gui
{
    /// <summary>The grid of DeviceStoredJobs: one row a job stored on the device.</summary>
    public partial class DeviceStoredJobsDataSet : DataSet
    {
        public DeviceStoredJobsDataSet()
        {
            DataSetName = "DeviceStoredJobsDataSet";
            Tables.Add(new StoredJobsDataTable());
        }

        public StoredJobsDataTable StoredJobs
        {
            // The lookup depends on the table being created under the name StoredJobs in its
            // constructor.
            get { return (StoredJobsDataTable)Tables["StoredJobs"]; }
        }

        public partial class StoredJobsDataTable : DataTable
        {
            public StoredJobsDataTable()
                : base("StoredJobs")
            {
                // The column order here is the order of AddStoredJobsRow's ItemArray, so both must
                // change together.
                Columns.Add("JobName", typeof(string));
                Columns.Add("Owner", typeof(string));
                Columns.Add("NumberOfPages", typeof(int));
                Columns.Add("Size", typeof(string));
                Columns.Add("Timestamp", typeof(string));
                Columns.Add("Status", typeof(string));
                Columns.Add("ID", typeof(string));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public StoredJobsRow AddStoredJobsRow(string JobName, string Owner, int NumberOfPages, string Size, string Timestamp, string Status, string ID)
            {
                StoredJobsRow row = (StoredJobsRow)NewRow();
                // Values go in by position: NumberOfPages lands in the third column, typed int.
                row.ItemArray = new object[] { JobName, Owner, NumberOfPages, Size, Timestamp, Status, ID };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Together with NewRowFromBuilder, makes every row the table creates a StoredJobsRow.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(StoredJobsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new StoredJobsRow(builder);
            }
        }

        public partial class StoredJobsRow : DataRow
        {
            internal StoredJobsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string JobName
            {
                // The string getters use as, so a DBNull value reads as null.
                get { return this["JobName"] as string; }
                set { this["JobName"] = value; }
            }

            public string Owner
            {
                get { return this["Owner"] as string; }
                set { this["Owner"] = value; }
            }

            public int NumberOfPages
            {
                // A direct cast, so reading a row whose NumberOfPages holds DBNull throws
                // InvalidCastException.
                get { return (int)this["NumberOfPages"]; }
                set { this["NumberOfPages"] = value; }
            }

            public string Timestamp
            {
                get { return this["Timestamp"] as string; }
                set { this["Timestamp"] = value; }
            }

            public string Status
            {
                get { return this["Status"] as string; }
                set { this["Status"] = value; }
            }

            public string ID
            {
                get { return this["ID"] as string; }
                set { this["ID"] = value; }
            }
        }
    }
}
