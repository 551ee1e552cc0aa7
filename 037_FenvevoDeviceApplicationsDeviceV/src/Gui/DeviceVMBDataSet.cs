/*
 * Builds an in-memory typed table of virtual mailboxes, VMBs, with ten columns that the typed row
 * VMBsRow reads and writes by column name. AddVMBsRow fills a new row through ItemArray, so its
 * arguments must follow the column order set in the table's constructor. The two overrides make
 * NewRow hand out VMBsRow objects, which is what lets AddVMBsRow cast its result. The text columns
 * IDstr, PasswordLockStr and UsedSizeStr sit beside their numeric twins, and only the numeric ones
 * have row properties.
 */
using System;
using System.Data;

namespace Fenvevo.Device.Applications.DeviceVMB.Gui
{
    /// <summary>The grid of DeviceVMB: one row a virtual mailbox of the device.</summary>
    public partial class DeviceVMBDataSet : DataSet
    {
        public DeviceVMBDataSet()
        {
            DataSetName = "DeviceVMBDataSet";
            // The table is added only here; the VMBs property finds it again by the name "VMBs"
            // that its constructor passes to the base.
            Tables.Add(new VMBsDataTable());
        }

        public VMBsDataTable VMBs
        {
            // The cast holds because the constructor added a VMBsDataTable under this name; a
            // table of another type under "VMBs" would throw InvalidCastException.
            get { return (VMBsDataTable)Tables["VMBs"]; }
        }

        public partial class VMBsDataTable : DataTable
        {
            public VMBsDataTable()
                : base("VMBs")
            {
                Columns.Add("ID", typeof(int));
                Columns.Add("IDstr", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("PasswordLockStr", typeof(string));
                Columns.Add("PasswordLock", typeof(int));
                Columns.Add("NumberOfJobs", typeof(int));
                Columns.Add("UsedSizeStr", typeof(string));
                Columns.Add("UsedSize", typeof(long));
                Columns.Add("newPassword", typeof(int));
                Columns.Add("oldPassword", typeof(int));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public VMBsRow AddVMBsRow(int ID, string IDstr, string Name, string PasswordLockStr, int PasswordLock, int NumberOfJobs, string UsedSizeStr, long UsedSize, int newPassword, int oldPassword)
            {
                VMBsRow row = (VMBsRow)NewRow();
                // ItemArray assigns by position: ID goes to column 0 and oldPassword to column 9,
                // so reordering the Columns.Add calls would shift values into the wrong columns or
                // fail a type conversion.
                row.ItemArray = new object[] { ID, IDstr, Name, PasswordLockStr, PasswordLock, NumberOfJobs, UsedSizeStr, UsedSize, newPassword, oldPassword };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(VMBsRow);
            }

            /// <summary>
            /// DataTable calls this from NewRow; returning a VMBsRow here is what makes the cast in
            /// AddVMBsRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VMBsRow(builder);
            }
        }

        public partial class VMBsRow : DataRow
        {
            internal VMBsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ID
            {
                // This is an unboxing cast, so a DBNull ID throws InvalidCastException; the other
                // int and long getters behave the same way.
                get { return (int)this["ID"]; }
                set { this["ID"] = value; }
            }

            public string Name
            {
                // Unlike the numeric getters, the as cast turns a DBNull Name into null instead of
                // throwing.
                get { return this["Name"] as string; }
                set { this["Name"] = value; }
            }

            public int PasswordLock
            {
                get { return (int)this["PasswordLock"]; }
                set { this["PasswordLock"] = value; }
            }

            public int NumberOfJobs
            {
                get { return (int)this["NumberOfJobs"]; }
                set { this["NumberOfJobs"] = value; }
            }

            public long UsedSize
            {
                get { return (long)this["UsedSize"]; }
                set { this["UsedSize"] = value; }
            }

            public int newPassword
            {
                get { return (int)this["newPassword"]; }
                set { this["newPassword"] = value; }
            }

            public int oldPassword
            {
                get { return (int)this["oldPassword"]; }
                set { this["oldPassword"] = value; }
            }
        }
    }
}
