/*
 * Keeps the one-touch keys of an individual address book and the addresses they can point to, as
 * two typed tables in one DataSet. The DataSet constructor adds both tables and each table
 * constructor sets its columns. NewRow calls NewRowFromBuilder, so rows are OneTouchKeyRow or
 * AddressesRow. A key's AddressEntryNumber, AddressType and AddressTypeInt are plain values: no
 * DataRelation or constraint ties them to a row of Addresses, so the code that fills the tables
 * must keep them matching.
 */
using System;
using System.Data;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>The one-touch keys of an individual address book, and the destinations a key can be given.</summary>
    public partial class OneTouchKeyDataSet : DataSet
    {
        public OneTouchKeyDataSet()
        {
            DataSetName = "OneTouchKeyDataSet";
            Tables.Add(new OneTouchKeyDataTable());
            // Both tables live in the same DataSet, so their names must differ. The OneTouchKey
            // and Addresses getters look the tables up by these names.
            Tables.Add(new AddressesDataTable());
        }

        public OneTouchKeyDataTable OneTouchKey
        {
            get { return (OneTouchKeyDataTable)Tables["OneTouchKey"]; }
        }

        public AddressesDataTable Addresses
        {
            get { return (AddressesDataTable)Tables["Addresses"]; }
        }

        /// <summary>One row a one-touch key: its number, name, the address entry it points at, the address type (text and value) and its detail.</summary>
        public partial class OneTouchKeyDataTable : TypedTableBase<OneTouchKeyRow>
        {
            public OneTouchKeyDataTable()
            {
                TableName = "OneTouchKey";
                // This column order is the ItemArray order used by AddOneTouchKeyRow, with
                // AddressTypeInt last even though AddressType is fourth.
                Columns.Add("Number", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("AddressEntryNumber", typeof(int));
                Columns.Add("AddressType", typeof(string));
                Columns.Add("Detail", typeof(string));
                // The column is typed byte, which matches the (byte) unboxing in the
                // AddressTypeInt getter.
                Columns.Add("AddressTypeInt", typeof(byte));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public OneTouchKeyRow AddOneTouchKeyRow(int Number, string Name, int AddressEntryNumber, string AddressType, string Detail, byte AddressTypeInt)
            {
                OneTouchKeyRow row = (OneTouchKeyRow)NewRow();
                // A null Name, AddressType or Detail is stored as DBNull. IsNameNull reports it
                // for Name, and the string getters read it as null.
                row.ItemArray = new object[] { Number, Name, AddressEntryNumber, AddressType, Detail, AddressTypeInt };
                Rows.Add(row);
                return row;
            }

            public void AddOneTouchKeyRow(OneTouchKeyRow row)
            {
                Rows.Add(row);
            }

            public OneTouchKeyRow NewOneTouchKeyRow()
            {
                return (OneTouchKeyRow)NewRow();
            }

            public void RemoveOneTouchKeyRow(OneTouchKeyRow row)
            {
                // Rows.Remove throws for a row that is not in this table.
                Rows.Remove(row);
            }

            protected override Type GetRowType()
            {
                return typeof(OneTouchKeyRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow calls this, so the casts in this table's row methods hold.
                return new OneTouchKeyRow(builder);
            }
        }

        public partial class OneTouchKeyRow : DataRow
        {
            internal OneTouchKeyRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int Number
            {
                get { return (int)this["Number"]; }
                set { this["Number"] = value; }
            }

            public string Name
            {
                get { return this["Name"] as string; }
                set { this["Name"] = value; }
            }

            public bool IsNameNull()
            {
                // This checks the stored value itself, which the Name getter cannot do, because it
                // reads DBNull as null.
                return IsNull("Name");
            }

            public int AddressEntryNumber
            {
                // This is an unboxing cast, so a DBNull here throws InvalidCastException, as it
                // also does for Number and AddressTypeInt.
                get { return (int)this["AddressEntryNumber"]; }
                set { this["AddressEntryNumber"] = value; }
            }

            public string AddressType
            {
                get { return this["AddressType"] as string; }
                set { this["AddressType"] = value; }
            }

            public string Detail
            {
                get { return this["Detail"] as string; }
                set { this["Detail"] = value; }
            }

            public byte AddressTypeInt
            {
                // The (byte) cast unboxes only a byte. The column type makes a stored value one,
                // but DBNull still throws.
                get { return (byte)this["AddressTypeInt"]; }
                set { this["AddressTypeInt"] = value; }
            }
        }

        /// <summary>One row a destination: its number, address type (text and value), name, details and whether it is a group.</summary>
        public partial class AddressesDataTable : TypedTableBase<AddressesRow>
        {
            public AddressesDataTable()
            {
                TableName = "Addresses";
                // The column order differs from OneTouchKey: here AddressType comes second, and
                // the text column is Details, not Detail. The two tables' ItemArrays therefore
                // don't line up.
                Columns.Add("Number", typeof(int));
                Columns.Add("AddressType", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Details", typeof(string));
                Columns.Add("IsGroup", typeof(bool));
                Columns.Add("AddressTypeInt", typeof(byte));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public AddressesRow AddAddressesRow(int Number, string AddressType, string Name, string Details, bool IsGroup, byte AddressTypeInt)
            {
                AddressesRow row = (AddressesRow)NewRow();
                // Values follow this table's own column order, and null strings become DBNull.
                row.ItemArray = new object[] { Number, AddressType, Name, Details, IsGroup, AddressTypeInt };
                Rows.Add(row);
                return row;
            }

            public void AddAddressesRow(AddressesRow row)
            {
                Rows.Add(row);
            }

            public AddressesRow NewAddressesRow()
            {
                return (AddressesRow)NewRow();
            }

            public void RemoveAddressesRow(AddressesRow row)
            {
                Rows.Remove(row);
            }

            protected override Type GetRowType()
            {
                return typeof(AddressesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AddressesRow(builder);
            }
        }

        public partial class AddressesRow : DataRow
        {
            internal AddressesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int Number
            {
                get { return (int)this["Number"]; }
                set { this["Number"] = value; }
            }

            public string AddressType
            {
                get { return this["AddressType"] as string; }
                set { this["AddressType"] = value; }
            }

            public string Name
            {
                get { return this["Name"] as string; }
                set { this["Name"] = value; }
            }

            public string Details
            {
                get { return this["Details"] as string; }
                set { this["Details"] = value; }
            }

            public bool IsGroup
            {
                // This getter throws if IsGroup holds DBNull; AddAddressesRow always sets it,
                // since a bool argument can't be null.
                get { return (bool)this["IsGroup"]; }
                set { this["IsGroup"] = value; }
            }

            public byte AddressTypeInt
            {
                get { return (byte)this["AddressTypeInt"]; }
                set { this["AddressTypeInt"] = value; }
            }
        }
    }
}
