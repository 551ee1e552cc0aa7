/*
 * A typed data set built by hand with one table of group members. The constructor adds the table,
 * GroupMembersTable finds it again by name, and the row class reads and writes each column by its
 * name. The table overrides row creation so that NewRow always yields a GroupMembersTableRow,
 * which the casts in AddGroupMembersTableRow and in the property getters rely on.
 */
using System;
using System.Data;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    /// <summary>The members of a group address: one row a member (number, names, the address of the member's type, the type as text and as value).</summary>
    public partial class GroupMembersDataSet : DataSet
    {
        public GroupMembersDataSet()
        {
            DataSetName = "GroupMembersDataSet";
            // Must be added here: GroupMembersTable looks the table up by name, and without it the
            // property returns null.
            Tables.Add(new GroupMembersTableDataTable());
        }

        public GroupMembersTableDataTable GroupMembersTable
        {
            // Found by the name set in the table's constructor; renaming one without the other
            // breaks this lookup.
            get { return (GroupMembersTableDataTable)Tables["GroupMembersTable"]; }
        }

        /// <summary>The group's members.</summary>
        public partial class GroupMembersTableDataTable : TypedTableBase<GroupMembersTableRow>
        {
            public GroupMembersTableDataTable()
            {
                TableName = "GroupMembersTable";
                // Columns are numbered in this order, which AddGroupMembersTableRow's ItemArray
                // follows; Number and IType hold int and the rest hold strings.
                Columns.Add("Number", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Subname", typeof(string));
                Columns.Add("Address", typeof(string));
                Columns.Add("Type", typeof(string));
                Columns.Add("IType", typeof(int));
            }

            public GroupMembersTableRow AddGroupMembersTableRow(int Number, string Name, string Subname, string Address, string Type, int IType)
            {
                GroupMembersTableRow row = (GroupMembersTableRow)NewRow();
                // ItemArray assigns values by position, so the arguments must come in the column
                // order above.
                row.ItemArray = new object[] { Number, Name, Subname, Address, Type, IType };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// This override and NewRowFromBuilder together make NewRow return GroupMembersTableRow
            /// objects.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(GroupMembersTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GroupMembersTableRow(builder);
            }
        }

        public partial class GroupMembersTableRow : DataRow
        {
            internal GroupMembersTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int Number
            {
                // An unboxing cast, so it throws on DBNull, while the string getters return null
                // through as.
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

            public string Address
            {
                get { return this["Address"] as string; }
                set { this["Address"] = value; }
            }

            public string Type
            {
                get { return this["Type"] as string; }
                set { this["Type"] = value; }
            }

            public int IType
            {
                // Like Number, this throws when the column holds DBNull.
                get { return (int)this["IType"]; }
                set { this["IType"] = value; }
            }
        }
    }
}
