/*
 * Reads and writes the ACC_COUNTERS table, whose rows are addressed by the pair DEVICE_ID and
 * ACCOUNT_ID. An adapter built on first use carries insert, update and delete commands, each
 * parameter bound to the DataRow column of the same name. Update therefore turns added, changed
 * and deleted rows of an ACC_COUNTERSDataTable into SQL keyed on that pair. A separate array of
 * eight commands holds the selects and two direct deletes. Every read points the adapter's
 * SelectCommand at one entry, sets its parameters by position and fills. All commands share one
 * connection, created from the database controller factory on first use.
 */
namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    /// <summary>
    /// TableAdapter of ACC_COUNTERS (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    public partial class ACC_COUNTERSTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Shared by every read and by Update. Read methods overwrite its SelectCommand, so the
        /// last read decides which query it holds.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// One connection serves the adapter's three write commands and all eight array entries.
        /// Fill and Update let the adapter open and close it, while the two Delete methods manage
        /// it themselves.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Indexes are fixed: 0 all rows, 1 by device, 2 by account, 3 by device and account, 4
        /// accounts missing from a device, 5 one row per account, 6 delete by device, 7 delete one
        /// pair. The methods below address entries by these numbers, so reordering the array breaks
        /// them.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        /// <summary>
        /// True by default, so the Fill methods replace the table's rows rather than adding to
        /// them.
        /// </summary>
        public ACC_COUNTERSTableAdapter() {
            this.ClearBeforeFill = true;
        }

        public global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            // First access builds the mapping and all three write commands. InitAdapter reads
            // Connection, so this getter may also create the connection.
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    // Creates the connection with the factory's connection string only when none
                    // was assigned through the setter.
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is set before Adapter or CommandCollection is read, because building
                // either lazily reads Connection. With the field already set, they pick up this
                // value instead of creating a connection from the factory.
                this._connection = value;
                // Only the three write commands and the array entries are re-pointed.
                // SelectCommand is only ever assigned an array entry, so the loop below covers it
                // too.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        public global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            // First access builds all eight commands at once, each bound to the Connection current
            // at that moment.
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// Builds the table mapping, then the delete, insert and update commands. SelectCommand
        /// stays unset here and is supplied by each read method.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // "Table" is the name DbDataAdapter gives the first result set. Fetched rows therefore
            // land in ACC_COUNTERS, with every column mapped to the column of the same name.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACC_COUNTERS";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("ACCOUNT_ID", "ACCOUNT_ID");
            tableMapping.ColumnMappings.Add("ACCOUNT_NAME", "ACCOUNT_NAME");
            tableMapping.ColumnMappings.Add("ACCOUNT_STATUS", "ACCOUNT_STATUS");
            tableMapping.ColumnMappings.Add("ACCOUNT_STATUS_INT", "ACCOUNT_STATUS_INT");
            tableMapping.ColumnMappings.Add("PRINT_TOTAL", "PRINT_TOTAL");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR", "PRINT_FULLCOLOR");
            tableMapping.ColumnMappings.Add("PRINT_SINGLECOLOR", "PRINT_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("PRINT_MONOCOLOR", "PRINT_MONOCOLOR");
            tableMapping.ColumnMappings.Add("COPY_TOTAL", "COPY_TOTAL");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR", "COPY_FULLCOLOR");
            tableMapping.ColumnMappings.Add("COPY_SINGLECOLOR", "COPY_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("COPY_MONOCOLOR", "COPY_MONOCOLOR");
            tableMapping.ColumnMappings.Add("SCAN_TOTAL", "SCAN_TOTAL");
            tableMapping.ColumnMappings.Add("SCAN_COPY", "SCAN_COPY");
            tableMapping.ColumnMappings.Add("SCAN_FAX", "SCAN_FAX");
            tableMapping.ColumnMappings.Add("SCAN_OTHER", "SCAN_OTHER");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_PAGES", "FAX_TRANSMISSION_PAGES");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_TIME", "FAX_TRANSMISSION_TIME");
            tableMapping.ColumnMappings.Add("FAX_RECEIVE", "FAX_RECEIVE");
            tableMapping.ColumnMappings.Add("DUPLEX_1_SIDED", "DUPLEX_1_SIDED");
            tableMapping.ColumnMappings.Add("DUPLEX_2_SIDED", "DUPLEX_2_SIDED");
            tableMapping.ColumnMappings.Add("COMBINE_NONE", "COMBINE_NONE");
            tableMapping.ColumnMappings.Add("COMBINE_2_IN_1", "COMBINE_2_IN_1");
            tableMapping.ColumnMappings.Add("COMBINE_4_IN_1", "COMBINE_4_IN_1");
            tableMapping.ColumnMappings.Add("PS_1", "PS_1");
            tableMapping.ColumnMappings.Add("PS_2", "PS_2");
            tableMapping.ColumnMappings.Add("PS_3", "PS_3");
            tableMapping.ColumnMappings.Add("PS_4", "PS_4");
            tableMapping.ColumnMappings.Add("PS_5", "PS_5");
            tableMapping.ColumnMappings.Add("PS_OTHER", "PS_OTHER");
            // UPDATED closes the list. The mapping, the INSERT, the UPDATE SET list and the entry
            // 0 select all name the columns in this same order.
            tableMapping.ColumnMappings.Add("UPDATED", "UPDATED");
            this._adapter.TableMappings.Add(tableMapping);
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            // Deletes by the row's original key pair, so a row whose key was edited before
            // deletion still matches the database row it was loaded from.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM ACC_COUNTERS WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"ACCOUNT_ID\" = @Original_ACCOUNT_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            // 64 is the declared length of the string parameter. The same length is used for
            // DEVICE_ID, ACCOUNT_ID and ACCOUNT_STATUS in every write command.
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            // Original makes the adapter read the value as loaded rather than as edited. For a
            // deleted row, only the original values are left in any case.
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_ACCOUNT_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            // Inserts all 32 columns. Each @name is filled from the current value of the column
            // named in its SourceColumn, and a null column value is sent as a database null.
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO ACC_COUNTERS (\"DEVICE_ID\", \"ACCOUNT_ID\", \"ACCOUNT_NAME\", \"ACCOUNT_STATUS\", \"ACCOUNT_STATUS_INT\", \"PRINT_TOTAL\", \"PRINT_FULLCOLOR\", \"PRINT_SINGLECOLOR\", \"PRINT_MONOCOLOR\", \"COPY_TOTAL\", \"COPY_FULLCOLOR\", \"COPY_SINGLECOLOR\", \"COPY_MONOCOLOR\", \"SCAN_TOTAL\", \"SCAN_COPY\", \"SCAN_FAX\", \"SCAN_OTHER\", \"FAX_TRANSMISSION_PAGES\", \"FAX_TRANSMISSION_TIME\", \"FAX_RECEIVE\", \"DUPLEX_1_SIDED\", \"DUPLEX_2_SIDED\", \"COMBINE_NONE\", \"COMBINE_2_IN_1\", \"COMBINE_4_IN_1\", \"PS_1\", \"PS_2\", \"PS_3\", \"PS_4\", \"PS_5\", \"PS_OTHER\", \"UPDATED\") VALUES (@DEVICE_ID, @ACCOUNT_ID, @ACCOUNT_NAME, @ACCOUNT_STATUS, @ACCOUNT_STATUS_INT, @PRINT_TOTAL, @PRINT_FULLCOLOR, @PRINT_SINGLECOLOR, @PRINT_MONOCOLOR, @COPY_TOTAL, @COPY_FULLCOLOR, @COPY_SINGLECOLOR, @COPY_MONOCOLOR, @SCAN_TOTAL, @SCAN_COPY, @SCAN_FAX, @SCAN_OTHER, @FAX_TRANSMISSION_PAGES, @FAX_TRANSMISSION_TIME, @FAX_RECEIVE, @DUPLEX_1_SIDED, @DUPLEX_2_SIDED, @COMBINE_NONE, @COMBINE_2_IN_1, @COMBINE_4_IN_1, @PS_1, @PS_2, @PS_3, @PS_4, @PS_5, @PS_OTHER, @UPDATED)";
            // The insert parameters follow the column order of the INSERT text, and each reads the
            // default, current row version.
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_NAME";
            // ACCOUNT_NAME is the only string bound with length 256; the other string columns use
            // 64.
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_NAME";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_STATUS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_STATUS";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_STATUS_INT";
            // ACCOUNT_STATUS_INT and all counter columns are typed Decimal with no size, unlike
            // the string columns, which carry a length.
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_STATUS_INT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_TOTAL";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_TOTAL";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_FULLCOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_FULLCOLOR";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_SINGLECOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_SINGLECOLOR";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_MONOCOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_MONOCOLOR";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_TOTAL";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COPY_TOTAL";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_FULLCOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COPY_FULLCOLOR";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_SINGLECOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COPY_SINGLECOLOR";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_MONOCOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COPY_MONOCOLOR";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SCAN_TOTAL";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "SCAN_TOTAL";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SCAN_COPY";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "SCAN_COPY";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SCAN_FAX";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "SCAN_FAX";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SCAN_OTHER";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "SCAN_OTHER";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@FAX_TRANSMISSION_PAGES";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "FAX_TRANSMISSION_PAGES";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@FAX_TRANSMISSION_TIME";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "FAX_TRANSMISSION_TIME";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@FAX_RECEIVE";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "FAX_RECEIVE";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DUPLEX_1_SIDED";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "DUPLEX_1_SIDED";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DUPLEX_2_SIDED";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "DUPLEX_2_SIDED";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COMBINE_NONE";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COMBINE_NONE";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COMBINE_2_IN_1";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COMBINE_2_IN_1";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COMBINE_4_IN_1";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COMBINE_4_IN_1";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_1";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_1";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_2";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_2";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_3";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_3";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_4";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_4";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_5";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_5";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_OTHER";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_OTHER";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@UPDATED";
            // UPDATED is the only DateTime parameter, and it stores whatever value the row holds;
            // neither write command sets it on its own.
            param.DbType = global::System.Data.DbType.DateTime;
            param.IsNullable = true;
            param.SourceColumn = "UPDATED";
            this._adapter.InsertCommand.Parameters.Add(param);
            // Sets every column, keys included, from current values, while WHERE matches the
            // original key values. Changing DEVICE_ID or ACCOUNT_ID in a row therefore moves the
            // database row to the new key. Only the key pair is compared, so values stored in
            // other columns since the row was loaded are overwritten. If no row matches, zero rows
            // are affected and DbDataAdapter raises DBConcurrencyException.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE ACC_COUNTERS SET \"DEVICE_ID\" = @DEVICE_ID, \"ACCOUNT_ID\" = @ACCOUNT_ID, \"ACCOUNT_NAME\" = @ACCOUNT_NAME, \"ACCOUNT_STATUS\" = @ACCOUNT_STATUS, \"ACCOUNT_STATUS_INT\" = @ACCOUNT_STATUS_INT, \"PRINT_TOTAL\" = @PRINT_TOTAL, \"PRINT_FULLCOLOR\" = @PRINT_FULLCOLOR, \"PRINT_SINGLECOLOR\" = @PRINT_SINGLECOLOR, \"PRINT_MONOCOLOR\" = @PRINT_MONOCOLOR, \"COPY_TOTAL\" = @COPY_TOTAL, \"COPY_FULLCOLOR\" = @COPY_FULLCOLOR, \"COPY_SINGLECOLOR\" = @COPY_SINGLECOLOR, \"COPY_MONOCOLOR\" = @COPY_MONOCOLOR, \"SCAN_TOTAL\" = @SCAN_TOTAL, \"SCAN_COPY\" = @SCAN_COPY, \"SCAN_FAX\" = @SCAN_FAX, \"SCAN_OTHER\" = @SCAN_OTHER, \"FAX_TRANSMISSION_PAGES\" = @FAX_TRANSMISSION_PAGES, \"FAX_TRANSMISSION_TIME\" = @FAX_TRANSMISSION_TIME, \"FAX_RECEIVE\" = @FAX_RECEIVE, \"DUPLEX_1_SIDED\" = @DUPLEX_1_SIDED, \"DUPLEX_2_SIDED\" = @DUPLEX_2_SIDED, \"COMBINE_NONE\" = @COMBINE_NONE, \"COMBINE_2_IN_1\" = @COMBINE_2_IN_1, \"COMBINE_4_IN_1\" = @COMBINE_4_IN_1, \"PS_1\" = @PS_1, \"PS_2\" = @PS_2, \"PS_3\" = @PS_3, \"PS_4\" = @PS_4, \"PS_5\" = @PS_5, \"PS_OTHER\" = @PS_OTHER, \"UPDATED\" = @UPDATED WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"ACCOUNT_ID\" = @Original_ACCOUNT_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_NAME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_STATUS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_STATUS";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_STATUS_INT";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_STATUS_INT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_TOTAL";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_TOTAL";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_FULLCOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_FULLCOLOR";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_SINGLECOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_SINGLECOLOR";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_MONOCOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_MONOCOLOR";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_TOTAL";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COPY_TOTAL";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_FULLCOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COPY_FULLCOLOR";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_SINGLECOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COPY_SINGLECOLOR";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_MONOCOLOR";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COPY_MONOCOLOR";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SCAN_TOTAL";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "SCAN_TOTAL";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SCAN_COPY";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "SCAN_COPY";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SCAN_FAX";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "SCAN_FAX";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SCAN_OTHER";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "SCAN_OTHER";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@FAX_TRANSMISSION_PAGES";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "FAX_TRANSMISSION_PAGES";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@FAX_TRANSMISSION_TIME";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "FAX_TRANSMISSION_TIME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@FAX_RECEIVE";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "FAX_RECEIVE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DUPLEX_1_SIDED";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "DUPLEX_1_SIDED";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DUPLEX_2_SIDED";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "DUPLEX_2_SIDED";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COMBINE_NONE";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COMBINE_NONE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COMBINE_2_IN_1";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COMBINE_2_IN_1";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COMBINE_4_IN_1";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "COMBINE_4_IN_1";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_1";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_1";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_2";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_2";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_3";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_3";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_4";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_4";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_5";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_5";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PS_OTHER";
            param.DbType = global::System.Data.DbType.Decimal;
            param.IsNullable = true;
            param.SourceColumn = "PS_OTHER";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@UPDATED";
            param.DbType = global::System.Data.DbType.DateTime;
            param.IsNullable = true;
            param.SourceColumn = "UPDATED";
            this._adapter.UpdateCommand.Parameters.Add(param);
            // The two Original parameters come after the 32 SET parameters. They carry the key
            // pair as loaded, which locates the row to change.
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_ACCOUNT_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }

        private void InitCommandCollection() {
            // Entries 1 to 7 declare parameters without type or size, so the provider works out
            // the type from the string values set just before each call.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[8];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Explicit column list, used by Fill and GetData.
            this._commandCollection[0].CommandText = "SELECT \"DEVICE_ID\", \"ACCOUNT_ID\", \"ACCOUNT_NAME\", \"ACCOUNT_STATUS\", \"ACCOUNT_STATUS_INT\", \"PRINT_TOTAL\", \"PRINT_FULLCOLOR\", \"PRINT_SINGLECOLOR\", \"PRINT_MONOCOLOR\", \"COPY_TOTAL\", \"COPY_FULLCOLOR\", \"COPY_SINGLECOLOR\", \"COPY_MONOCOLOR\", \"SCAN_TOTAL\", \"SCAN_COPY\", \"SCAN_FAX\", \"SCAN_OTHER\", \"FAX_TRANSMISSION_PAGES\", \"FAX_TRANSMISSION_TIME\", \"FAX_RECEIVE\", \"DUPLEX_1_SIDED\", \"DUPLEX_2_SIDED\", \"COMBINE_NONE\", \"COMBINE_2_IN_1\", \"COMBINE_4_IN_1\", \"PS_1\", \"PS_2\", \"PS_3\", \"PS_4\", \"PS_5\", \"PS_OTHER\", \"UPDATED\" FROM ACC_COUNTERS";
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Its single parameter sits at position 0, where the device readers write their
            // argument.
            this._commandCollection[1].CommandText = "SELECT * FROM ACC_COUNTERS WHERE DEVICE_ID = @DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[1].Parameters.Add(param);
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Its single parameter sits at position 0. An account held on several devices yields
            // one row per device.
            this._commandCollection[2].CommandText = "SELECT * FROM ACC_COUNTERS WHERE ACCOUNT_ID = @ACCOUNT_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_ID";
            this._commandCollection[2].Parameters.Add(param);
            this._commandCollection[3] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[3].Connection = this.Connection;
            // Parameters are added DEVICE_ID first, then ACCOUNT_ID, matching the positions
            // FillAccount and GetAccount write to.
            this._commandCollection[3].CommandText = "SELECT * FROM ACC_COUNTERS WHERE DEVICE_ID = @DEVICE_ID AND ACCOUNT_ID = @ACCOUNT_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_ID";
            this._commandCollection[3].Parameters.Add(param);
            this._commandCollection[4] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[4].Connection = this.Connection;
            // For each account absent from the given device, returns the one row of the device
            // with the smallest DEVICE_ID holding that account. Example: rows (D1,A), (D2,A),
            // (D2,B), (D3,C) with device D2. A and B are excluded because D2 has them, and C comes
            // back from D3, its lowest device.
            this._commandCollection[4].CommandText = "SELECT * FROM ACC_COUNTERS c WHERE c.DEVICE_ID = (SELECT MIN(x.DEVICE_ID) FROM ACC_COUNTERS x WHERE x.ACCOUNT_ID = c.ACCOUNT_ID) AND c.ACCOUNT_ID NOT IN (SELECT y.ACCOUNT_ID FROM ACC_COUNTERS y WHERE y.DEVICE_ID = @DEVICE_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[4].Parameters.Add(param);
            this._commandCollection[5] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[5].Connection = this.Connection;
            // The same per-account choice without the exclusion: the example rows yield (D1,A),
            // (D2,B) and (D3,C), one row per account.
            this._commandCollection[5].CommandText = "SELECT * FROM ACC_COUNTERS c WHERE c.DEVICE_ID = (SELECT MIN(x.DEVICE_ID) FROM ACC_COUNTERS x WHERE x.ACCOUNT_ID = c.ACCOUNT_ID)";
            this._commandCollection[6] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[6].Connection = this.Connection;
            // Removes every account row of one device; ExecuteNonQuery returns how many rows went.
            this._commandCollection[6].CommandText = "DELETE FROM ACC_COUNTERS WHERE DEVICE_ID = @DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[6].Parameters.Add(param);
            this._commandCollection[7] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[7].Connection = this.Connection;
            // Removes the rows matching one key pair; the parameter order is device, then account.
            this._commandCollection[7].CommandText = "DELETE FROM ACC_COUNTERS WHERE DEVICE_ID = @DEVICE_ID AND ACCOUNT_ID = @ACCOUNT_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            // Position 0 is the device and position 1 the account, the order DeleteAccount writes
            // them in.
            this._commandCollection[7].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_ID";
            this._commandCollection[7].Parameters.Add(param);
        }

        /// <summary>
        /// Returns the number of rows added to the table. With ClearBeforeFill false, the rows are
        /// added to whatever the table already holds.
        /// </summary>
        public virtual int Fill(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // Cleared before the fill, so an exception during the fill leaves the table empty
                // rather than with its old rows.
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Fills a fresh table, so ClearBeforeFill plays no part and the fill's row count is
        /// dropped.
        /// </summary>
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            // A null argument becomes DBNull. Because DEVICE_ID = NULL is never true in SQL, the
            // call then returns no rows.
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Same query and null handling as FillByDeviceID, but into a new table the caller owns.
        /// </summary>
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetDataByDeviceID(string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Uses entry 2 with the same null handling: a null account yields no rows.
        /// </summary>
        public virtual int FillByAccountID(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, string ACCOUNT_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ACCOUNT_ID)) ?? global::System.DBNull.Value;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Like FillByAccountID, but returns a new table, so no caller table is touched.
        /// </summary>
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetByAccountID(string ACCOUNT_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ACCOUNT_ID)) ?? global::System.DBNull.Value;
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Sets position 0 to the device and position 1 to the account, the order entry 3 declared
        /// them in. Swapping the arguments queries the wrong pair without any error.
        /// </summary>
        public virtual int FillAccount(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, string DEVICE_ID, string ACCOUNT_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[3];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(ACCOUNT_ID)) ?? global::System.DBNull.Value;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Returns a new table holding the rows for the pair. The table is empty when the pair is
        /// absent or either argument is null.
        /// </summary>
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetAccount(string DEVICE_ID, string ACCOUNT_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[3];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(ACCOUNT_ID)) ?? global::System.DBNull.Value;
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Uses entry 4. With a null device, the NOT IN subquery matches nothing, so every account
        /// passes the exclusion. The result then equals GetAllUniqueAccounts.
        /// </summary>
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetNotExistAccounts(string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[4];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Takes no parameters; the SelectCommand stays on entry 5 until the next read replaces it.
        /// </summary>
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetAllUniqueAccounts() {
            this.Adapter.SelectCommand = this.CommandCollection[5];
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Runs outside the adapter, so it opens the connection itself when that is needed. The
        /// prior state is remembered, and finally closes the connection only if it was Closed
        /// before. A caller that opened the connection keeps it open, and an exception from
        /// ExecuteNonQuery still closes one this method opened.
        /// </summary>
        public virtual int DeleteByDeviceID(string DEVICE_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[6];
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // ConnectionState is a flags enumeration, so the test checks the Open bit rather than
            // comparing the whole value.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Same open-and-restore pattern as DeleteByDeviceID, with the device set first. Returns
        /// the number of rows deleted, which is zero when the pair is absent or either argument is
        /// null.
        /// </summary>
        public virtual int DeleteAccount(string DEVICE_ID, string ACCOUNT_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[7];
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(ACCOUNT_ID)) ?? global::System.DBNull.Value;
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Sends inserts, updates and deletes for the table's changed rows through the three
        /// adapter commands and returns the number of rows affected. DbDataAdapter accepts each
        /// row's changes once its row is written, so written rows then show as unchanged.
        /// </summary>
        public virtual int Update(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// Writes only the data set's ACC_COUNTERS table; other tables in the set are left as they
        /// are.
        /// </summary>
        public virtual int Update(AccountInfoDataSet dataSet) {
            return this.Adapter.Update(dataSet, "ACC_COUNTERS");
        }

        /// <summary>
        /// Wraps the row in a one-element array so it goes through the array path of the adapter.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        /// <summary>
        /// Each row is written with the ACC_COUNTERS commands, whose parameters read columns by
        /// name. The rows must therefore carry those columns, whatever table they come from.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
