/*
 * Keeps the addresses that can be picked for copying into an individual address book, in a typed
 * DataSet with one table of the same nine columns as the address book table. The DataSet
 * constructor adds the table and the table constructor sets the columns. NewRow calls
 * NewRowFromBuilder, so each row is a CopyAddressBookDataTableRow. The add method that takes
 * values fills a row through ItemArray in column order.
 */
using System;
using System.Data;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>The addresses offered for copying into an individual address book: one row an address (IsGroup for a group).</summary>
    public partial class CopyAddressBookDataSet : DataSet
    {
        public CopyAddressBookDataSet()
        {
            DataSetName = "CopyAddressBookDataSet";
            Tables.Add(new CopyAddressBookDataTableDataTable());
        }

        public CopyAddressBookDataTableDataTable CopyAddressBookDataTable
        {
            // The table is looked up by the TableName set in its constructor; the two names must
            // stay equal or this getter returns null.
            get { return (CopyAddressBookDataTableDataTable)Tables["CopyAddressBookDataTable"]; }
        }

        /// <summary>The addresses to choose from.</summary>
        public partial class CopyAddressBookDataTableDataTable : TypedTableBase<CopyAddressBookDataTableRow>
        {
            public CopyAddressBookDataTableDataTable()
            {
                TableName = "CopyAddressBookDataTable";
                // The column names, order and types match AddressBookTable, so a row's ItemArray
                // lines up one to one between the two tables.
                Columns.Add("Number", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Subname", typeof(string));
                Columns.Add("Email", typeof(string));
                Columns.Add("FTP", typeof(string));
                Columns.Add("SMB", typeof(string));
                Columns.Add("FAX Number", typeof(string));
                Columns.Add("Internet FAX Number", typeof(string));
                Columns.Add("IsGroup", typeof(bool));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CopyAddressBookDataTableRow AddCopyAddressBookDataTableRow(int Number, string Name, string Subname, string Email, string FTP, string SMB, string FAX_Number, string Internet_FAX_Number, bool IsGroup)
            {
                CopyAddressBookDataTableRow row = (CopyAddressBookDataTableRow)NewRow();
                // A null string argument is stored as DBNull, since null in ItemArray means no
                // value. This row class has no null checks, and its string getters read DBNull as
                // null.
                row.ItemArray = new object[] { Number, Name, Subname, Email, FTP, SMB, FAX_Number, Internet_FAX_Number, IsGroup };
                Rows.Add(row);
                return row;
            }

            public void AddCopyAddressBookDataTableRow(CopyAddressBookDataTableRow row)
            {
                // Rows.Add throws for a row that already belongs to a table, including a row made
                // by another table's NewRow.
                Rows.Add(row);
            }

            public CopyAddressBookDataTableRow NewCopyAddressBookDataTableRow()
            {
                return (CopyAddressBookDataTableRow)NewRow();
            }

            public void RemoveCopyAddressBookDataTableRow(CopyAddressBookDataTableRow row)
            {
                Rows.Remove(row);
            }

            protected override Type GetRowType()
            {
                return typeof(CopyAddressBookDataTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow calls this, so the cast in NewCopyAddressBookDataTableRow holds.
                return new CopyAddressBookDataTableRow(builder);
            }
        }

        public partial class CopyAddressBookDataTableRow : DataRow
        {
            internal CopyAddressBookDataTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int Number
            {
                // This is an unboxing cast, so a DBNull in Number throws InvalidCastException.
                get { return (int)this["Number"]; }
                set { this["Number"] = value; }
            }

            public string Name
            {
                get { return this["Name"] as string; }
                set { this["Name"] = value; }
            }

            public string Subname
            {
                get { return this["Subname"] as string; }
                set { this["Subname"] = value; }
            }

            public string Email
            {
                get { return this["Email"] as string; }
                set { this["Email"] = value; }
            }

            public string FTP
            {
                get { return this["FTP"] as string; }
                set { this["FTP"] = value; }
            }

            public string SMB
            {
                get { return this["SMB"] as string; }
                set { this["SMB"] = value; }
            }

            public string FAX_Number
            {
                // This reads the spaced column name; the underscore exists only in the property
                // name.
                get { return this["FAX Number"] as string; }
                set { this["FAX Number"] = value; }
            }

            public string Internet_FAX_Number
            {
                get { return this["Internet FAX Number"] as string; }
                set { this["Internet FAX Number"] = value; }
            }

            public bool IsGroup
            {
                // Like Number, this getter throws when IsGroup holds DBNull.
                get { return (bool)this["IsGroup"]; }
                set { this["IsGroup"] = value; }
            }
        }
    }
}
