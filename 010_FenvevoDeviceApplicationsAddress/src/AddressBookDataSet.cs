/*
 * Builds a typed DataSet by hand: one table named "AddressBookTable" with nine columns, filled
 * from an address book controller by reading contact records and then group records by 1-based
 * index. Rows are created through NewRowFromBuilder, so they are AddressBookTableRow instances
 * whose getters read the columns by name. The address book form binds its grid to this table and
 * its column names through a BindingSource. Renaming a table or column therefore breaks both the
 * getters and the grid binding.
 */
using System;
using System.Data;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBook
{
    /// <summary>The device's shared address book as the window lists it: one row a contact or a group (IsGroup).</summary>
    public partial class AddressBookDataSet : DataSet
    {
        public AddressBookDataSet()
        {
            DataSetName = "AddressBookDataSet";
            // The table is added at construction, so the AddressBookTable property always finds
            // it.
            Tables.Add(new AddressBookTableDataTable());
        }

        public AddressBookTableDataTable AddressBookTable
        {
            // The table is looked up by name and cast, so the cast fails if another table takes
            // that name.
            get { return (AddressBookTableDataTable)Tables["AddressBookTable"]; }
        }

        /// <summary>The book the controller holds: its contacts, then its groups.</summary>
        public static AddressBookDataSet Read(IDeviceAddressBookController controller)
        {
            AddressBookDataSet book = new AddressBookDataSet();
            // Read always returns a new DataSet and leaves the controller's book unchanged.
            book.AddressBookTable.Fill(controller);
            return book;
        }

        public partial class AddressBookTableDataTable : TypedTableBase<AddressBookTableRow>
        {
            public AddressBookTableDataTable()
            {
                TableName = "AddressBookTable";
                Columns.Add("Number", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Subname", typeof(string));
                Columns.Add("E-mail", typeof(string));
                Columns.Add("FTP", typeof(string));
                Columns.Add("SMB", typeof(string));
                Columns.Add("FAX Number", typeof(string));
                Columns.Add("IsGroup", typeof(bool));
                Columns.Add("Internet FAX Number", typeof(string));
            }

            /// <summary>
            /// The arguments go into ItemArray by position, so their order must match the columns
            /// added in the constructor.
            /// </summary>
            public AddressBookTableRow AddAddressBookTableRow(int Number, string Name, string Subname, string _E_mail, string FTP, string SMB, string FAX_Number, bool IsGroup, string Internet_FAX_Number = null)
            {
                AddressBookTableRow row = (AddressBookTableRow)NewRow();
                row.ItemArray = new object[] { Number, Name, Subname, _E_mail, FTP, SMB, FAX_Number, IsGroup, Internet_FAX_Number };
                Rows.Add(row);
                return row;
            }

            /// <summary>Replaces the rows with the controller's contacts, then its groups.</summary>
            public void Fill(IDeviceAddressBookController controller)
            {
                // The table is cleared first, so calling Fill again replaces the rows instead of
                // appending to them.
                Clear();
                // Indexes run from 1 to the count inclusive. The count is fetched from the
                // controller again on every pass, because the loop condition calls it each time.
                for (int i = 1; i <= controller.GetPersonalRecordsCount(); i++)
                {
                    PersonalAddressValue p = controller.GetPersonalTOCRecord(i);
                    AddAddressBookTableRow(p.Id, p.DisplayName, p.DisplayNameKana, p.MailAddress, p.FtpHostName, p.SmbHostName, p.FaxNumber, false, p.InetFAXAddr);
                }
                for (int i = 1; i <= controller.GetGroupRecordsCount(); i++)
                {
                    GroupAddressValue g = controller.GetGroupTOCRecord(i);
                    // Group rows carry only number and names. Their address columns are null and
                    // IsGroup is true, which the grid shows in its check box column.
                    AddAddressBookTableRow(g.Id, g.DisplayName, g.DisplayNameKana, null, null, null, null, true);
                }
            }

            protected override Type GetRowType()
            {
                return typeof(AddressBookTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // This override makes the table build the typed row class. Without it, the cast in
                // AddAddressBookTableRow would fail.
                return new AddressBookTableRow(builder);
            }
        }

        public partial class AddressBookTableRow : DataRow
        {
            internal AddressBookTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Number and IsGroup cast directly and throw on a DBNull value. The string getters use
            /// "as" and return null for DBNull instead.
            /// </summary>
            public int Number { get { return (int)this["Number"]; } }
            public string Name { get { return this["Name"] as string; } }
            public string _E_mail { get { return this["E-mail"] as string; } }
            /// <summary>
            /// Each Is…Null method tests the same column its getter reads, by the same name.
            /// </summary>
            public bool Is_E_mailNull() { return IsNull("E-mail"); }
            public string FTP { get { return this["FTP"] as string; } }
            public bool IsFTPNull() { return IsNull("FTP"); }
            public string SMB { get { return this["SMB"] as string; } }
            public bool IsSMBNull() { return IsNull("SMB"); }
            public string FAX_Number { get { return this["FAX Number"] as string; } }
            public bool IsFAX_NumberNull() { return IsNull("FAX Number"); }
            public bool IsGroup { get { return (bool)this["IsGroup"]; } }
            public string Internet_FAX_Number { get { return this["Internet FAX Number"] as string; } }
            public bool IsInternet_FAX_NumberNull() { return IsNull("Internet FAX Number"); }
        }
    }
}
