/*
 * Keeps one individual address book in memory as a typed DataSet with a single table, whose rows
 * are both individual addresses and groups. The DataSet constructor creates the table, and the
 * table constructor fixes its nine columns. The row class reads and writes those columns by column
 * name. Every row comes from NewRow, which the table routes through NewRowFromBuilder. The add
 * method that takes values fills a row through ItemArray, so its arguments must follow the column
 * order.
 */
using System;
using System.Data;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>The personal and group addresses of one individual address book: one row an address (IsGroup for a group).</summary>
    public partial class AddressBookIndividualDataSet : DataSet
    {
        public AddressBookIndividualDataSet()
        {
            DataSetName = "AddressBookIndividualDataSet";
            // The table is added here and found again by name, so AddressBookTable only works
            // while the TableName set in the table constructor matches the name it looks up; a
            // missing name gives null.
            Tables.Add(new AddressBookTableDataTable());
        }

        public AddressBookTableDataTable AddressBookTable
        {
            get { return (AddressBookTableDataTable)Tables["AddressBookTable"]; }
        }

        /// <summary>The addresses of the book.</summary>
        public partial class AddressBookTableDataTable : TypedTableBase<AddressBookTableRow>
        {
            public AddressBookTableDataTable()
            {
                TableName = "AddressBookTable";
                // This order is the order ItemArray uses in AddAddressBookTableRow, so adding or
                // moving a column means changing that value array to match. No column turns
                // AllowDBNull off, so every column may hold DBNull.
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

            public AddressBookTableRow AddAddressBookTableRow(int Number, string Name, string Subname, string Email, string FTP, string SMB, string FAX_Number, string Internet_FAX_Number, bool IsGroup)
            {
                AddressBookTableRow row = (AddressBookTableRow)NewRow();
                // A null in ItemArray means no value was given, so the column gets its default,
                // DBNull. For example, AddAddressBookTableRow(1, null, ...) stores DBNull in Name,
                // so IsNameNull() returns true and Name reads back as null.
                row.ItemArray = new object[] { Number, Name, Subname, Email, FTP, SMB, FAX_Number, Internet_FAX_Number, IsGroup };
                Rows.Add(row);
                return row;
            }

            public void AddAddressBookTableRow(AddressBookTableRow row)
            {
                // Rows.Add throws for a row that already belongs to a table.
                Rows.Add(row);
            }

            public AddressBookTableRow NewAddressBookTableRow()
            {
                return (AddressBookTableRow)NewRow();
            }

            public void RemoveAddressBookTableRow(AddressBookTableRow row)
            {
                Rows.Remove(row);
            }

            protected override Type GetRowType()
            {
                return typeof(AddressBookTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow calls this, which is why the casts to AddressBookTableRow in
                // NewAddressBookTableRow and AddAddressBookTableRow hold.
                return new AddressBookTableRow(builder);
            }
        }

        public partial class AddressBookTableRow : DataRow
        {
            internal AddressBookTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int Number
            {
                // This is an unboxing cast, so a Number that holds DBNull makes the getter throw
                // InvalidCastException.
                get { return (int)this["Number"]; }
                set { this["Number"] = value; }
            }

            public string Name
            {
                // The as cast reads DBNull as null; IsNameNull checks the stored value itself.
                get { return this["Name"] as string; }
                set { this["Name"] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull("Name");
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

            public bool IsEmailNull()
            {
                return IsNull("Email");
            }

            public string FTP
            {
                get { return this["FTP"] as string; }
                set { this["FTP"] = value; }
            }

            public bool IsFTPNull()
            {
                return IsNull("FTP");
            }

            public string SMB
            {
                get { return this["SMB"] as string; }
                set { this["SMB"] = value; }
            }

            public bool IsSMBNull()
            {
                return IsNull("SMB");
            }

            public string FAX_Number
            {
                // The column name has a space where the property has an underscore; the getter,
                // the setter and IsFAX_NumberNull must all use the spaced name.
                get { return this["FAX Number"] as string; }
                set { this["FAX Number"] = value; }
            }

            public bool IsFAX_NumberNull()
            {
                return IsNull("FAX Number");
            }

            public string Internet_FAX_Number
            {
                get { return this["Internet FAX Number"] as string; }
                set { this["Internet FAX Number"] = value; }
            }

            public bool IsInternet_FAX_NumberNull()
            {
                return IsNull("Internet FAX Number");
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
