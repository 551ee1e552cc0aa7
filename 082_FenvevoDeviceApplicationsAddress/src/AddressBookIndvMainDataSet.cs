/*
 * Lists the individual address books found on a device in a typed DataSet with one table, each row
 * holding a book's number and name. The DataSet constructor adds the table and the table
 * constructor gives it its two columns. Rows are made through NewRow, which calls
 * NewRowFromBuilder, so each row is an AddressBookIndvMainTableRow.
 */
using System;
using System.Data;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>The individual address books of the main window: one row a book on the device (its number and name).</summary>
    public partial class AddressBookIndvMainDataSet : DataSet
    {
        public AddressBookIndvMainDataSet()
        {
            DataSetName = "AddressBookIndvMainDataSet";
            Tables.Add(new AddressBookIndvMainTableDataTable());
        }

        public AddressBookIndvMainTableDataTable AddressBookIndvMainTable
        {
            // The table is found by the TableName set in its constructor; if the two names differ,
            // the missing table gives null and so does this getter.
            get { return (AddressBookIndvMainTableDataTable)Tables["AddressBookIndvMainTable"]; }
        }

        /// <summary>The device's individual address books.</summary>
        public partial class AddressBookIndvMainTableDataTable : TypedTableBase<AddressBookIndvMainTableRow>
        {
            public AddressBookIndvMainTableDataTable()
            {
                TableName = "AddressBookIndvMainTable";
                Columns.Add("Number", typeof(int));
                Columns.Add("Name", typeof(string));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public AddressBookIndvMainTableRow AddAddressBookIndvMainTableRow(int Number, string Name)
            {
                AddressBookIndvMainTableRow row = (AddressBookIndvMainTableRow)NewRow();
                // Values go in column order, Number then Name. A null Name is stored as DBNull,
                // because null in ItemArray means no value.
                row.ItemArray = new object[] { Number, Name };
                Rows.Add(row);
                return row;
            }

            public void AddAddressBookIndvMainTableRow(AddressBookIndvMainTableRow row)
            {
                Rows.Add(row);
            }

            public AddressBookIndvMainTableRow NewAddressBookIndvMainTableRow()
            {
                return (AddressBookIndvMainTableRow)NewRow();
            }

            public void RemoveAddressBookIndvMainTableRow(AddressBookIndvMainTableRow row)
            {
                // Rows.Remove throws for a row that is not in this table.
                Rows.Remove(row);
            }

            protected override Type GetRowType()
            {
                return typeof(AddressBookIndvMainTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AddressBookIndvMainTableRow(builder);
            }
        }

        public partial class AddressBookIndvMainTableRow : DataRow
        {
            internal AddressBookIndvMainTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int Number
            {
                // This unboxing cast throws InvalidCastException if Number holds DBNull. This row
                // has no IsNameNull check, and its Name getter reads DBNull as null.
                get { return (int)this["Number"]; }
                set { this["Number"] = value; }
            }

            public string Name
            {
                get { return this["Name"] as string; }
                set { this["Name"] = value; }
            }
        }
    }
}
