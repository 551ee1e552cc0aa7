/*
 * Holds an in-memory table of applications, with a typed ApplicationsRow that exposes ID, Name,
 * Version and License as read-only properties. The data set keeps its own reference to the table,
 * so the Applications property needs no lookup by name. Rows are added through AddApplicationsRow,
 * whose ItemArray follows the column order. LicenseStr has no row property and must be read by
 * column name.
 */
using System;
using System.Data;

namespace Fenvevo.Device.Applications.HyPAS
{
    /// <summary>
    /// The HyPAS window's applications: one Applications row an application (ID, Name, Version,
    /// License: the licence state's number, LicenseStr: its text).
    /// </summary>
    public class ApplicationsDataSet : DataSet
    {
        /// <summary>
        /// Set once in the constructor; the same object is the one held in Tables.
        /// </summary>
        private readonly ApplicationsDataTable applications;

        public ApplicationsDataSet()
        {
            DataSetName = "ApplicationsDataSet";
            applications = new ApplicationsDataTable();
            Tables.Add(applications);
        }

        public ApplicationsDataTable Applications
        {
            get { return applications; }
        }

        public class ApplicationsDataTable : DataTable
        {
            public ApplicationsDataTable() : base("Applications")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Version", typeof(string));
                Columns.Add("License", typeof(int));
                Columns.Add("LicenseStr", typeof(string));
            }

            public ApplicationsRow AddApplicationsRow(string id, string name, string version, int license, string licenseStr)
            {
                ApplicationsRow row = (ApplicationsRow)NewRow();
                // The values land by position: id, name, version, license and licenseStr fill ID,
                // Name, Version, License and LicenseStr in that order.
                row.ItemArray = new object[] { id, name, version, license, licenseStr };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(ApplicationsRow);
            }

            /// <summary>
            /// NewRow calls this, which is why AddApplicationsRow can cast its result to
            /// ApplicationsRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ApplicationsRow(builder);
            }
        }

        public class ApplicationsRow : DataRow
        {
            internal ApplicationsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ID
            {
                // These are direct casts, so a DBNull ID, Name or Version throws
                // InvalidCastException, and so does a DBNull License in its unboxing cast.
                get { return (string)this["ID"]; }
            }

            public string Name
            {
                get { return (string)this["Name"]; }
            }

            public string Version
            {
                get { return (string)this["Version"]; }
            }

            public int License
            {
                get { return (int)this["License"]; }
            }
        }
    }
}
