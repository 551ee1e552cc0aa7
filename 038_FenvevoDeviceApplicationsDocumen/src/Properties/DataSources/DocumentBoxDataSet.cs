/*
 * Defines two in-memory data sets that are filled from code: DocumentBoxDataSet, with the typed
 * Box table and BoxRow, and BoxListDataSet, with a plain Boxes table of three string columns. Box
 * has nine columns: a Thumbnail image and eight text columns. The document window binds its grid
 * to Box and reads the Name of the selected BoxRow. The typed table depends on its two overrides,
 * which make NewRow return a BoxRow, and on AddBoxRow, which fills columns by position.
 */
using System;
using System.Data;
using System.Drawing;

namespace Fenvevo.Device.Applications.DocumentBox.Properties.DataSources
{
    /// <summary>The document list of DocumentBoxForm: one row a document of the selected box (table Box).</summary>
    public partial class DocumentBoxDataSet : DataSet
    {
        public DocumentBoxDataSet()
        {
            DataSetName = "DocumentBoxDataSet";
            // Adding the table here is what lets the Box property find it by the name "Box".
            Tables.Add(new BoxDataTable());
        }

        public BoxDataTable Box
        {
            get { return (BoxDataTable)Tables["Box"]; }
        }

        public partial class BoxDataTable : DataTable
        {
            public BoxDataTable()
                : base("Box")
            {
                // AddBoxRow's ItemArray follows this column order, with Thumbnail at index 0 and
                // DocType last.
                Columns.Add("Thumbnail", typeof(Image));
                Columns.Add("Name", typeof(string));
                Columns.Add("Created", typeof(string));
                Columns.Add("Pages", typeof(string));
                Columns.Add("PageSize", typeof(string));
                Columns.Add("Color", typeof(string));
                Columns.Add("Resolution", typeof(string));
                Columns.Add("Size", typeof(string));
                Columns.Add("DocType", typeof(string));
            }

            public BoxRow AddBoxRow(Image Thumbnail, string Name, string Created, string Pages, string PageSize, string Color, string Resolution, string Size, string DocType)
            {
                BoxRow row = (BoxRow)NewRow();
                // A null Thumbnail leaves the cell at DBNull, which the Thumbnail getter's as
                // Image turns back into null.
                row.ItemArray = new object[] { Thumbnail, Name, Created, Pages, PageSize, Color, Resolution, Size, DocType };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(BoxRow);
            }

            /// <summary>
            /// NewRow calls this, and the cast in AddBoxRow depends on it returning a BoxRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BoxRow(builder);
            }
        }

        public partial class BoxRow : DataRow
        {
            internal BoxRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public Image Thumbnail
            {
                get { return this["Thumbnail"] as Image; }
                set { this["Thumbnail"] = value; }
            }

            /// <summary>
            /// The text getters go through Text, so an unset cell reads as an empty string instead
            /// of throwing on the cast.
            /// </summary>
            public string Name { get { return Text("Name"); } set { this["Name"] = value; } }
            public string Created { get { return Text("Created"); } set { this["Created"] = value; } }
            public string Pages { get { return Text("Pages"); } set { this["Pages"] = value; } }
            public string PageSize { get { return Text("PageSize"); } set { this["PageSize"] = value; } }
            public string Color { get { return Text("Color"); } set { this["Color"] = value; } }
            public string Resolution { get { return Text("Resolution"); } set { this["Resolution"] = value; } }
            public string Size { get { return Text("Size"); } set { this["Size"] = value; } }
            public string DocType { get { return Text("DocType"); } set { this["DocType"] = value; } }

            private string Text(string column)
            {
                // For example, a row added with a null DocType gives an empty string here, while a
                // set value is returned through a direct cast.
                return IsNull(column) ? string.Empty : (string)this[column];
            }
        }
    }

    /// <summary>The box list of DocumentBoxForm: one row a box of the selected kind (table Boxes).</summary>
    public partial class BoxListDataSet : DataSet
    {
        public BoxListDataSet()
        {
            DataSetName = "BoxListDataSet";
            // Boxes is a plain DataTable with no typed row, so its rows are read by column name.
            DataTable boxes = new DataTable("Boxes");
            // All three columns are strings, Number included.
            boxes.Columns.Add("Number", typeof(string));
            boxes.Columns.Add("BoxName", typeof(string));
            boxes.Columns.Add("Owner", typeof(string));
            Tables.Add(boxes);
        }
    }
}

// Imported by DocumentBoxForm.Downloader; the document list is filled in memory, so it holds no adapter.
namespace Fenvevo.Device.Applications.DocumentBox.Properties.DataSources.DocumentBoxDataSetTableAdapters { }
