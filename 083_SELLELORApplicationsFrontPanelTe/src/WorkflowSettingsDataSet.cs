/*
 * Holds the data behind the dialog's three grids, with one typed table per grid and a typed row
 * class for each table. The dialog's binding sources pick these tables by name through DataMember,
 * so each table's name string is what ties it to its grid. The dataset's accessors find the tables
 * by that same name. Rows are meant to enter through the AddDataTableNRow methods, which build a
 * typed row, fill it in column order and append it. The typed properties then read and write
 * single cells by column name.
 */
using System;
using System.Data;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>The grids of FrontPanelTemplateDlg: the workflows on the device (DataTable1, keyed by number), the index items of the workflow shown (DataTable2) and the choices of the item shown (DataTable3).</summary>
    public partial class WorkflowSettingsDataSet : DataSet
    {
        /// <summary>
        /// Adds the three tables once. Each accessor below casts Tables[name], so a table that is
        /// missing returns null, and a table of another type makes the cast throw.
        /// </summary>
        public WorkflowSettingsDataSet()
        {
            DataSetName = "WorkflowSettingsDataSet";
            Tables.Add(new DataTable1DataTable());
            Tables.Add(new DataTable2DataTable());
            Tables.Add(new DataTable3DataTable());
        }

        /// <summary>
        /// Looks the table up by name on every call, not by position, so the order of Tables.Add
        /// does not matter here.
        /// </summary>
        public DataTable1DataTable DataTable1
        {
            get { return (DataTable1DataTable)Tables["DataTable1"]; }
        }

        public DataTable2DataTable DataTable2
        {
            get { return (DataTable2DataTable)Tables["DataTable2"]; }
        }

        public DataTable3DataTable DataTable3
        {
            get { return (DataTable3DataTable)Tables["DataTable3"]; }
        }

        public partial class DataTable1DataTable : DataTable
        {
            public DataTable1DataTable()
                : base("DataTable1")
            {
                // Column order matters twice. AddDataTable1Row fills cells by position. The
                // dialog's workflow grid shows only the first three columns (No, WorkflowName,
                // OwnerName) and hides index 3 onward, so moving a column here changes what the
                // list shows.
                Columns.Add("No", typeof(int));
                Columns.Add("WorkflowName", typeof(string));
                Columns.Add("OwnerName", typeof(string));
                Columns.Add("Publicity", typeof(string));
                Columns.Add("Password", typeof(string));
                Columns.Add("IPAddress", typeof(string));
                Columns.Add("ShareFolder", typeof(string));
                Columns.Add("LoginUserName", typeof(string));
                Columns.Add("LoginPassword", typeof(string));
                Columns.Add("ImageMode", typeof(int));
                Columns.Add("Resolution", typeof(int));
                Columns.Add("FileName", typeof(string));
                Columns.Add("ByFile", typeof(int));
                Columns.Add("MultiScan", typeof(int));
                Columns.Add("FileTypeBW", typeof(int));
                Columns.Add("QualityBW", typeof(int));
                Columns.Add("FileTypeColor", typeof(int));
                Columns.Add("QualityColor", typeof(int));
                Columns.Add("AccessPermission", typeof(string));
                Columns.Add("Authenticated", typeof(bool));
                // Keying on No makes it non-null and unique. Adding a second row with an existing
                // number throws a ConstraintException, and Rows.Find(number) can locate a workflow
                // by its number.
                PrimaryKey = new DataColumn[] { Columns["No"] };
            }

            /// <summary>
            /// Rows.Count still includes rows marked Deleted until AcceptChanges runs. The bound
            /// grid's default view hides those rows, so this count can exceed the rows shown.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            public DataTable1Row AddDataTable1Row(int No, string WorkflowName, string OwnerName, string Publicity, string Password, string IPAddress, string ShareFolder, string LoginUserName, string LoginPassword, int ImageMode, int Resolution, string FileName, int ByFile, int MultiScan, int FileTypeBW, int QualityBW, int FileTypeColor, int QualityColor, string AccessPermission, bool Authenticated)
            {
                // NewRow goes through NewRowFromBuilder below, which is what makes this cast
                // succeed. The row stays detached until Rows.Add.
                DataTable1Row row = (DataTable1Row)NewRow();
                // Values are matched to columns by position only, so this array must follow the
                // constructor's column order. For example, passing ImageMode and Resolution
                // swapped stores each in the other's column without any error, since both are
                // ints.
                row.ItemArray = new object[] { No, WorkflowName, OwnerName, Publicity, Password, IPAddress, ShareFolder, LoginUserName, LoginPassword, ImageMode, Resolution, FileName, ByFile, MultiScan, FileTypeBW, QualityBW, FileTypeColor, QualityColor, AccessPermission, Authenticated };
                // Adding fires the table's change events, which refreshes any bound grid. A
                // duplicate No throws here and leaves the row out.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Tells DataTable which row class it holds. Together with NewRowFromBuilder, this
            /// keeps every row of this table a DataTable1Row.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(DataTable1Row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTable1Row(builder);
            }
        }

        public partial class DataTable1Row : DataRow
        {
            /// <summary>
            /// Internal, so rows come only from the table's NewRow and are never constructed
            /// directly.
            /// </summary>
            internal DataTable1Row(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int No
            {
                // The int getters unbox directly, so a DBNull cell throws InvalidCastException;
                // such a cell comes from a row added through Rows.Add(NewRow()) without filling
                // it. The string getters use as and return null instead.
                get { return (int)this["No"]; }
                set { this["No"] = value; }
            }

            public string WorkflowName
            {
                get { return this["WorkflowName"] as string; }
                set { this["WorkflowName"] = value; }
            }

            public string OwnerName
            {
                get { return this["OwnerName"] as string; }
                set { this["OwnerName"] = value; }
            }

            public string Publicity
            {
                get { return this["Publicity"] as string; }
                set { this["Publicity"] = value; }
            }

            public string Password
            {
                get { return this["Password"] as string; }
                set { this["Password"] = value; }
            }

            public string IPAddress
            {
                get { return this["IPAddress"] as string; }
                set { this["IPAddress"] = value; }
            }

            public string ShareFolder
            {
                get { return this["ShareFolder"] as string; }
                set { this["ShareFolder"] = value; }
            }

            public string LoginUserName
            {
                get { return this["LoginUserName"] as string; }
                set { this["LoginUserName"] = value; }
            }

            public string LoginPassword
            {
                get { return this["LoginPassword"] as string; }
                set { this["LoginPassword"] = value; }
            }

            public int ImageMode
            {
                get { return (int)this["ImageMode"]; }
                set { this["ImageMode"] = value; }
            }

            public int Resolution
            {
                get { return (int)this["Resolution"]; }
                set { this["Resolution"] = value; }
            }

            public string FileName
            {
                get { return this["FileName"] as string; }
                set { this["FileName"] = value; }
            }

            public int ByFile
            {
                get { return (int)this["ByFile"]; }
                set { this["ByFile"] = value; }
            }

            public int MultiScan
            {
                get { return (int)this["MultiScan"]; }
                set { this["MultiScan"] = value; }
            }

            public int FileTypeBW
            {
                get { return (int)this["FileTypeBW"]; }
                set { this["FileTypeBW"] = value; }
            }

            public int QualityBW
            {
                get { return (int)this["QualityBW"]; }
                set { this["QualityBW"] = value; }
            }

            public int FileTypeColor
            {
                get { return (int)this["FileTypeColor"]; }
                set { this["FileTypeColor"] = value; }
            }

            public int QualityColor
            {
                get { return (int)this["QualityColor"]; }
                set { this["QualityColor"] = value; }
            }

            public string AccessPermission
            {
                get { return this["AccessPermission"] as string; }
                set { this["AccessPermission"] = value; }
            }

            public bool Authenticated
            {
                // Like the int getters, an unset Authenticated cell throws rather than reading as
                // false.
                get { return (bool)this["Authenticated"]; }
                set { this["Authenticated"] = value; }
            }
        }

        public partial class DataTable2DataTable : DataTable
        {
            /// <summary>
            /// There is no primary key here, unlike DataTable1, so two index items may share a
            /// name. Rows are told apart only by their position in Rows.
            /// </summary>
            public DataTable2DataTable()
                : base("DataTable2")
            {
                Columns.Add("ItemName", typeof(string));
                // Stored as an int. The dialog fills its category combo with four fixed entries,
                // and the instruction-message combo lists its entries in the same order.
                Columns.Add("IndexCategory", typeof(int));
                Columns.Add("InstructionMessage", typeof(string));
                Columns.Add("Attribute", typeof(int));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Follows the same pattern as AddDataTable1Row: the array must list the four columns
            /// in constructor order, and the new row is appended last.
            /// </summary>
            public DataTable2Row AddDataTable2Row(string ItemName, int IndexCategory, string InstructionMessage, int Attribute)
            {
                DataTable2Row row = (DataTable2Row)NewRow();
                row.ItemArray = new object[] { ItemName, IndexCategory, InstructionMessage, Attribute };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Together with NewRowFromBuilder below, this makes NewRow return a DataTable2Row, so
            /// the cast in AddDataTable2Row holds.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(DataTable2Row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTable2Row(builder);
            }
        }

        public partial class DataTable2Row : DataRow
        {
            internal DataTable2Row(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string ItemName
            {
                get { return this["ItemName"] as string; }
                set { this["ItemName"] = value; }
            }

            public int IndexCategory
            {
                get { return (int)this["IndexCategory"]; }
                set { this["IndexCategory"] = value; }
            }

            public string InstructionMessage
            {
                get { return this["InstructionMessage"] as string; }
                set { this["InstructionMessage"] = value; }
            }

            public int Attribute
            {
                get { return (int)this["Attribute"]; }
                set { this["Attribute"] = value; }
            }
        }

        public partial class DataTable3DataTable : DataTable
        {
            /// <summary>
            /// Has a single string column, one row per choice, and no key, so the same choice text
            /// can be added twice.
            /// </summary>
            public DataTable3DataTable()
                : base("DataTable3")
            {
                Columns.Add("Item", typeof(string));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Appends at the end, so the choices keep the order they were added in until rows are
            /// moved or removed.
            /// </summary>
            public DataTable3Row AddDataTable3Row(string Item)
            {
                DataTable3Row row = (DataTable3Row)NewRow();
                row.ItemArray = new object[] { Item };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(DataTable3Row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTable3Row(builder);
            }
        }

        public partial class DataTable3Row : DataRow
        {
            internal DataTable3Row(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Item
            {
                // Returns null rather than throwing when the cell is DBNull.
                get { return this["Item"] as string; }
                set { this["Item"] = value; }
            }
        }
    }
}
