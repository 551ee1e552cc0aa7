/*
 * Builds a typed DataSet with one table of optional-function rows. Each row holds four display
 * strings and a Tag object for the row's own item. AddOptionalFunctionsRow creates its row through
 * NewRow, which the table's overrides make return an OptionalFunctionsRow. It fills the row by
 * position and appends it.
 */
using System;
using System.Data;

namespace FunctionManagement.Presentation.Utility
{
    /// <summary>
    /// The optional-function dialog's list: one row a kit, its texts as shown and the kit itself
    /// (Tag).
    /// </summary>
    public partial class OptionalFunctionDataSet
    {
        public OptionalFunctionDataSet()
        {
            DataSetName = "OptionalFunctionDataSet";
            tableOptionalFunctions = new OptionalFunctionsDataTable();
            Tables.Add(tableOptionalFunctions);
        }

        public OptionalFunctionsDataTable OptionalFunctions
        {
            get { return tableOptionalFunctions; }
        }

        public class OptionalFunctionsDataTable : DataTable
        {
            public OptionalFunctionsDataTable() : base("OptionalFunctions")
            {
                // The positional ItemArray in AddOptionalFunctionsRow depends on this order: Name,
                // License, RemainingCounts, ExpirationDate, then Tag last.
                foreach (var name in new[] { "Name", "License", "RemainingCounts", "ExpirationDate" })
                    Columns.Add(name, typeof(string));
                Columns.Add("Tag", typeof(object));
            }

            public OptionalFunctionsRow AddOptionalFunctionsRow(string name, string license, string remainingCounts, string expirationDate, object tag)
            {
                var row = (OptionalFunctionsRow)NewRow();
                // A null value in ItemArray is stored as the column default (DBNull), so the Tag
                // getter then returns DBNull rather than null.
                row.ItemArray = new[] { name, license, remainingCounts, expirationDate, tag };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// This override and NewRowFromBuilder together make NewRow build OptionalFunctionsRow;
            /// without them the cast in AddOptionalFunctionsRow would throw InvalidCastException.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(OptionalFunctionsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OptionalFunctionsRow(builder);
            }
        }

        public class OptionalFunctionsRow : DataRow
        {
            internal OptionalFunctionsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public object Tag
            {
                get { return this["Tag"]; }
                set { this["Tag"] = value; }
            }
        }
    }
}
