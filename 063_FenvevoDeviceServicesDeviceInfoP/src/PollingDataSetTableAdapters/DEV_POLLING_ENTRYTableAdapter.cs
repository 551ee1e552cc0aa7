/*
 * Moves rows of the Firebird table DEV_POLLING_ENTRY between the database and a
 * PollingDataSet.DEV_POLLING_ENTRYDataTable through a single FbDataAdapter. The adapter, the
 * shared FbConnection and the one SELECT command are each built lazily on first access, and each
 * command is bound to that connection, which the Connection setter rebinds in one place. Fill and
 * GetData run the SELECT. The DataTable, DataSet and DataRow Update overloads let the adapter
 * choose INSERT, UPDATE or DELETE for each changed row. Delete, Insert and the value-based Update
 * overloads instead fill those same commands' parameters by index and run them directly. UPDATE
 * and DELETE match a row only while its key and all other columns still hold the given original
 * values; otherwise they affect zero rows.
 */
namespace Fenvevo.Device.Services.DeviceInfoPolling.PollingDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class DEV_POLLING_ENTRYTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Set by InitAdapter on the first read of Adapter and reused afterwards. It carries the
        /// table mapping and the INSERT, UPDATE and DELETE commands; its SelectCommand is assigned
        /// only by Fill and GetData, just before each run.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// The one connection shared by every command of this instance. It is created empty on the
        /// first read of Connection unless a caller has assigned one before that.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Query commands, built on the first read of CommandCollection. Only index 0 exists: the
        /// SELECT of all columns that Fill and GetData use.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// Read only by Fill. When true, the target table is emptied before loading, so earlier
        /// rows are dropped rather than kept next to, or merged with, the freshly loaded ones.
        /// </summary>
        private bool _clearBeforeFill;
        /// <summary>
        /// The constructor only turns ClearBeforeFill on. The adapter, the connection and the
        /// command array stay null until their properties are first read, so creating an instance
        /// touches no database.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DEV_POLLING_ENTRYTableAdapter() {
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// Builds the adapter on first access. Its commands and parameters are then set up once per
        /// instance and reused by every later Fill, Update, Insert and Delete call. Each of those
        /// calls reaches the adapter through this property, not through the field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        /// <summary>
        /// A read creates an empty connection if none exists yet. A write stores the new connection
        /// and rebinds each existing command to it, so all commands keep sharing one connection; a
        /// caller that opens it once therefore keeps it open across several calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored before Adapter is read on the next line. Reading Adapter can
                // run InitAdapter, which reads Connection; with the field already set, the new
                // commands bind straight to the assigned connection instead of creating a default
                // one first.
                this._connection = value;
                // The adapter's INSERT, DELETE and UPDATE commands are rebound one by one.
                // SelectCommand is not handled here, because Fill and GetData copy it from
                // CommandCollection[0] on every call, and the loop below rebinds that command.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection here builds the array if it does not exist yet. Its
                // builder also reads Connection, which already returns the new value, so each
                // query command ends up on the assigned connection either way.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::FirebirdSql.Data.FirebirdClient.FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        /// <summary>
        /// Built on first read. It is protected rather than private, so a derived adapter can reach
        /// the SELECT command at index 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        /// <summary>
        /// GetData ignores this setting: it always loads into a new, empty table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// Builds the adapter once: it maps the result set onto the typed table and creates the
        /// DELETE, INSERT and UPDATE commands with their parameters. Delete, Insert and the
        /// value-based Update address these parameters by index, so adding, removing or reordering
        /// one means changing those indexes as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            // DbDataAdapter names the first result set of a fill "Table"; this mapping routes it
            // into the DataSet table DEV_POLLING_ENTRY.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_POLLING_ENTRY";
            // Each column keeps the same name on both sides. A column renamed in the SELECT text
            // of InitCommandCollection also needs its mapping here changed to match.
            tableMapping.ColumnMappings.Add("POLLING_ID", "POLLING_ID");
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("SCHEDULE_INDEX", "SCHEDULE_INDEX");
            tableMapping.ColumnMappings.Add("USE_DEFAULT_SCHEDULE", "USE_DEFAULT_SCHEDULE");
            tableMapping.ColumnMappings.Add("LAST_POLLING", "LAST_POLLING");
            tableMapping.ColumnMappings.Add("ENABLE", "ENABLE");
            tableMapping.ColumnMappings.Add("START_TIME", "START_TIME");
            tableMapping.ColumnMappings.Add("END_TIME", "END_TIME");
            tableMapping.ColumnMappings.Add("CYCLE_DURATION", "CYCLE_DURATION");
            tableMapping.ColumnMappings.Add("CYCLE_UNIT", "CYCLE_UNIT");
            tableMapping.ColumnMappings.Add("CRON_EXPRESSION", "CRON_EXPRESSION");
            // The mapping is registered before any command exists, so the first Fill already uses
            // it.
            this._adapter.TableMappings.Add(tableMapping);
            // DELETE works by optimistic concurrency. It removes a row only if its three key
            // columns and every other column still hold the row's original values, so a row
            // changed in the database since it was read is left in place and the affected count is
            // 0. It has 19 parameters, at indexes 0 to 18.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            // Bound to the shared connection. Reading Connection here creates a default one if
            // none was assigned.
            this._adapter.DeleteCommand.Connection = this.Connection;
            // POLLING_ID, DEVICE_ID and SCHEDULE_INDEX are compared with plain equality. Each
            // other column uses the pair (@IsNull_X = 1 AND X IS NULL) OR (X = @Original_X),
            // because NULL = NULL is not true in SQL; the flag lets a NULL original value still
            // match a NULL stored value.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM \"DEV_POLLING_ENTRY\" WHERE ((\"POLLING_ID\" = @Original_POLLING_ID) AND " +
                "(\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"SCHEDULE_INDEX\" = @Original_SCHEDU" +
                "LE_INDEX) AND ((@IsNull_USE_DEFAULT_SCHEDULE = 1 AND \"USE_DEFAULT_SCHEDULE\" IS NU" +
                "LL) OR (\"USE_DEFAULT_SCHEDULE\" = @Original_USE_DEFAULT_SCHEDULE)) AND ((@IsNull" +
                "_LAST_POLLING = 1 AND \"LAST_POLLING\" IS NULL) OR (\"LAST_POLLING\" = @Original_LA" +
                "ST_POLLING)) AND ((@IsNull_ENABLE = 1 AND \"ENABLE\" IS NULL) OR (\"ENABLE\" = @Orig" +
                "inal_ENABLE)) AND ((@IsNull_START_TIME = 1 AND \"START_TIME\" IS NULL) OR (\"START_T" +
                "IME\" = @Original_START_TIME)) AND ((@IsNull_END_TIME = 1 AND \"END_TIME\" IS NULL) " +
                "OR (\"END_TIME\" = @Original_END_TIME)) AND ((@IsNull_CYCLE_DURATION = 1 AND \"CYCL" +
                "E_DURATION\" IS NULL) OR (\"CYCLE_DURATION\" = @Original_CYCLE_DURATION)) AND ((@I" +
                "sNull_CYCLE_UNIT = 1 AND \"CYCLE_UNIT\" IS NULL) OR (\"CYCLE_UNIT\" = @Original_CYCLE" +
                "_UNIT)) AND ((@IsNull_CRON_EXPRESSION = 1 AND \"CRON_EXPRESSION\" IS NULL) OR (\"CRO" +
                "N_EXPRESSION\" = @Original_CRON_EXPRESSION)))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // Index 0, filled by Delete from Original_POLLING_ID. Taking the Original row version
            // means the WHERE clause looks for the row as it was read, not as it was edited.
            global::FirebirdSql.Data.FirebirdClient.FbParameter parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_POLLING_ID";
            parameter.Size = 85;
            parameter.IsNullable = true;
            parameter.SourceColumn = "POLLING_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 1, from Original_DEVICE_ID. This key column has no IsNull flag, so it is
            // always compared with plain equality.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_DEVICE_ID";
            parameter.Size = 85;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 2, from Original_SCHEDULE_INDEX, typed as a 32-bit integer to match the int
            // argument of Delete.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_SCHEDULE_INDEX";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCHEDULE_INDEX";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 3, the null flag for USE_DEFAULT_SCHEDULE. With SourceColumnNullMapping true,
            // the adapter sends 1 when the original value is DBNull and 0 otherwise, instead of
            // the value itself; that is why its DbType is Int32.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_USE_DEFAULT_SCHEDULE";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "USE_DEFAULT_SCHEDULE";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 4, the original USE_DEFAULT_SCHEDULE value, compared only by the equality half
            // of the clause. No DbType is set; Delete passes a string here.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_USE_DEFAULT_SCHEDULE";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "USE_DEFAULT_SCHEDULE";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 5, the null flag for LAST_POLLING, worked out by the adapter from the original
            // value as described for index 3.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_LAST_POLLING";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "LAST_POLLING";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 6, the original LAST_POLLING as a DateTime.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_LAST_POLLING";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "LAST_POLLING";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 7, the null flag for ENABLE.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_ENABLE";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ENABLE";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 8, the original ENABLE value; Delete passes a string here.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_ENABLE";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ENABLE";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 9, the null flag for START_TIME.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_START_TIME";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "START_TIME";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 10, the original START_TIME as a DateTime.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_START_TIME";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "START_TIME";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 11, the null flag for END_TIME.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_END_TIME";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "END_TIME";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 12, the original END_TIME as a DateTime.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_END_TIME";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "END_TIME";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 13, the null flag for CYCLE_DURATION.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_CYCLE_DURATION";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_DURATION";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 14, the original CYCLE_DURATION as a 32-bit integer.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_CYCLE_DURATION";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_DURATION";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 15, the null flag for CYCLE_UNIT.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_CYCLE_UNIT";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_UNIT";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 16, the original CYCLE_UNIT value; Delete passes a string here.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_CYCLE_UNIT";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_UNIT";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 17, the null flag for CRON_EXPRESSION.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_CRON_EXPRESSION";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 341;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CRON_EXPRESSION";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // Index 18, the last DELETE parameter: the original CRON_EXPRESSION value.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_CRON_EXPRESSION";
            parameter.Size = 341;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CRON_EXPRESSION";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // INSERT writes all eleven columns. Its 11 parameters, at indexes 0 to 10, follow the
            // column list and set no SourceVersion, so the adapter takes them from the row's
            // Current version, the new values.
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // The key columns are written too, so an inserted row whose key already exists in the
            // table can make the database reject the statement.
            this._adapter.InsertCommand.CommandText = "INSERT INTO \"DEV_POLLING_ENTRY\" (\"POLLING_ID\", \"DEVICE_ID\", \"SCHEDULE_INDEX\", \"" +
                "USE_DEFAULT_SCHEDULE\", \"LAST_POLLING\", \"ENABLE\", \"START_TIME\", \"END_TIME\", \"CY" +
                "CLE_DURATION\", \"CYCLE_UNIT\", \"CRON_EXPRESSION\") VALUES (@POLLING_ID, @DEVICE_ID, @" +
                "SCHEDULE_INDEX, @USE_DEFAULT_SCHEDULE, @LAST_POLLING, @ENABLE, @START_TIME, @END" +
                "_TIME, @CYCLE_DURATION, @CYCLE_UNIT, @CRON_EXPRESSION)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Index 0, the new POLLING_ID; Insert fills it from its first argument.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@POLLING_ID";
            parameter.Size = 85;
            parameter.IsNullable = true;
            parameter.SourceColumn = "POLLING_ID";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 1, the new DEVICE_ID.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@DEVICE_ID";
            parameter.Size = 85;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 2, the new SCHEDULE_INDEX as a 32-bit integer.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@SCHEDULE_INDEX";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCHEDULE_INDEX";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 3, the new USE_DEFAULT_SCHEDULE.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@USE_DEFAULT_SCHEDULE";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "USE_DEFAULT_SCHEDULE";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 4, the new LAST_POLLING as a DateTime.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@LAST_POLLING";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "LAST_POLLING";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 5, the new ENABLE.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@ENABLE";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ENABLE";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 6, the new START_TIME as a DateTime.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@START_TIME";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "START_TIME";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 7, the new END_TIME as a DateTime.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@END_TIME";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "END_TIME";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 8, the new CYCLE_DURATION as a 32-bit integer.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@CYCLE_DURATION";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_DURATION";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 9, the new CYCLE_UNIT.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@CYCLE_UNIT";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_UNIT";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Index 10, the last INSERT parameter: the new CRON_EXPRESSION.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@CRON_EXPRESSION";
            parameter.Size = 341;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CRON_EXPRESSION";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // UPDATE sets all eleven columns from the row's current values and finds the row with
            // the same WHERE clause as DELETE. It has 30 parameters: indexes 0 to 10 are the new
            // values, and 11 to 29 repeat the 19 DELETE parameters in the same order.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // The key columns are in the SET list, so a key edited in a DataRow is also changed in
            // the database, as long as the WHERE clause still finds the row under its original
            // key.
            this._adapter.UpdateCommand.CommandText = "UPDATE \"DEV_POLLING_ENTRY\" SET \"POLLING_ID\" = @POLLING_ID, \"DEVICE_ID\" = @DEVICE_" +
                "ID, \"SCHEDULE_INDEX\" = @SCHEDULE_INDEX, \"USE_DEFAULT_SCHEDULE\" = @USE_DEFAULT_SC" +
                "HEDULE, \"LAST_POLLING\" = @LAST_POLLING, \"ENABLE\" = @ENABLE, \"START_TIME\" = @STAR" +
                "T_TIME, \"END_TIME\" = @END_TIME, \"CYCLE_DURATION\" = @CYCLE_DURATION, \"CYCLE_UNIT\" " +
                "= @CYCLE_UNIT, \"CRON_EXPRESSION\" = @CRON_EXPRESSION WHERE ((\"POLLING_ID\" = @Orig" +
                "inal_POLLING_ID) AND (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"SCHEDULE_INDEX\" = " +
                "@Original_SCHEDULE_INDEX) AND ((@IsNull_USE_DEFAULT_SCHEDULE = 1 AND \"USE_DEFAULT_S" +
                "CHEDULE\" IS NULL) OR (\"USE_DEFAULT_SCHEDULE\" = @Original_USE_DEFAULT_SCHEDULE)) AN" +
                "D ((@IsNull_LAST_POLLING = 1 AND \"LAST_POLLING\" IS NULL) OR (\"LAST_POLLING\" = @Orig" +
                "inal_LAST_POLLING)) AND ((@IsNull_ENABLE = 1 AND \"ENABLE\" IS NULL) OR (\"ENABLE\" = @O" +
                "riginal_ENABLE)) AND ((@IsNull_START_TIME = 1 AND \"START_TIME\" IS NULL) OR (\"START_" +
                "TIME\" = @Original_START_TIME)) AND ((@IsNull_END_TIME = 1 AND \"END_TIME\" IS NULL) O" +
                "R (\"END_TIME\" = @Original_END_TIME)) AND ((@IsNull_CYCLE_DURATION = 1 AND \"CYCLE_D" +
                "URATION\" IS NULL) OR (\"CYCLE_DURATION\" = @Original_CYCLE_DURATION)) AND ((@IsNull_C" +
                "YCLE_UNIT = 1 AND \"CYCLE_UNIT\" IS NULL) OR (\"CYCLE_UNIT\" = @Original_CYCLE_UNIT)) A" +
                "ND ((@IsNull_CRON_EXPRESSION = 1 AND \"CRON_EXPRESSION\" IS NULL) OR (\"CRON_EXPRESS" +
                "ION\" = @Original_CRON_EXPRESSION)))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Index 0, the new POLLING_ID. Indexes 0 to 10 use the row's Current version and
            // follow the INSERT order.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@POLLING_ID";
            parameter.Size = 85;
            parameter.IsNullable = true;
            parameter.SourceColumn = "POLLING_ID";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@DEVICE_ID";
            parameter.Size = 85;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            // Index 2, the new SCHEDULE_INDEX as a 32-bit integer.
            parameter.ParameterName = "@SCHEDULE_INDEX";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCHEDULE_INDEX";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@USE_DEFAULT_SCHEDULE";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "USE_DEFAULT_SCHEDULE";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            // Index 4, the new LAST_POLLING as a DateTime.
            parameter.ParameterName = "@LAST_POLLING";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "LAST_POLLING";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@ENABLE";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ENABLE";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@START_TIME";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "START_TIME";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@END_TIME";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "END_TIME";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            // Index 8, the new CYCLE_DURATION as a 32-bit integer.
            parameter.ParameterName = "@CYCLE_DURATION";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_DURATION";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@CYCLE_UNIT";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_UNIT";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 10, the last of the new values: CRON_EXPRESSION.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@CRON_EXPRESSION";
            parameter.Size = 341;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CRON_EXPRESSION";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 11. From here on, the parameters match DELETE's one for one, shifted by 11;
            // for example, Original_POLLING_ID sits at 0 in DELETE and at 11 here.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_POLLING_ID";
            parameter.Size = 85;
            parameter.IsNullable = true;
            parameter.SourceColumn = "POLLING_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 12, the original DEVICE_ID.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_DEVICE_ID";
            parameter.Size = 85;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 13, the original SCHEDULE_INDEX.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_SCHEDULE_INDEX";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCHEDULE_INDEX";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 14, the null flag for USE_DEFAULT_SCHEDULE, worked out by the adapter as 1 for
            // DBNull and 0 otherwise.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_USE_DEFAULT_SCHEDULE";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "USE_DEFAULT_SCHEDULE";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 15, the original USE_DEFAULT_SCHEDULE.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_USE_DEFAULT_SCHEDULE";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "USE_DEFAULT_SCHEDULE";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 16, the null flag for LAST_POLLING, followed by its original value at 17.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_LAST_POLLING";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "LAST_POLLING";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_LAST_POLLING";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "LAST_POLLING";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 18, the null flag for ENABLE, followed by its original value at 19.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_ENABLE";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ENABLE";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_ENABLE";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ENABLE";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 20, the null flag for START_TIME, followed by its original value at 21.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_START_TIME";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "START_TIME";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_START_TIME";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "START_TIME";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 22, the null flag for END_TIME, followed by its original value at 23.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_END_TIME";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "END_TIME";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_END_TIME";
            parameter.DbType = global::System.Data.DbType.DateTime;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = "END_TIME";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 24, the null flag for CYCLE_DURATION, followed by its original value at 25.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_CYCLE_DURATION";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_DURATION";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_CYCLE_DURATION";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 4;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_DURATION";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 26, the null flag for CYCLE_UNIT, followed by its original value at 27.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_CYCLE_UNIT";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_UNIT";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_CYCLE_UNIT";
            parameter.Size = 21;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CYCLE_UNIT";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Index 28, the null flag for CRON_EXPRESSION, followed by the last parameter, the
            // original value, at 29.
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_CRON_EXPRESSION";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.Size = 341;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CRON_EXPRESSION";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_CRON_EXPRESSION";
            parameter.Size = 341;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CRON_EXPRESSION";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
        }

        /// <summary>
        /// Creates a connection with no connection string. Nothing in this class sets one, so
        /// before any command runs it has to be configured, or a ready connection assigned through
        /// Connection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // An array of length one. Index 0 is the only query, and Fill and GetData read it by
            // that index.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            // Bound to the shared connection, so the Connection setter's loop rebinds it later
            // along with the adapter's commands.
            this._commandCollection[0].Connection = this.Connection;
            // Selects all eleven columns with no WHERE clause, so every fill loads the whole
            // table. The names here are the source names that the column mappings in InitAdapter
            // expect.
            this._commandCollection[0].CommandText = "SELECT \"POLLING_ID\", \"DEVICE_ID\", \"SCHEDULE_INDEX\", \"USE_DEFAULT_SCHEDULE\", \"L" +
                "AST_POLLING\", \"ENABLE\", \"START_TIME\", \"END_TIME\", \"CYCLE_DURATION\", \"CYCLE_UNIT\"" +
                ", \"CRON_EXPRESSION\" FROM \"DEV_POLLING_ENTRY\"";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }

        /// <summary>
        /// Loads every row of the table into the given DataTable and returns the number of rows the
        /// adapter reports as added or refreshed. DbDataAdapter.Fill opens the connection if it is
        /// closed and closes it again afterwards; a connection the caller left open stays open.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1726:UsePreferredTerms", MessageId = "Fill")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(PollingDataSet.DEV_POLLING_ENTRYDataTable dataTable) {
            // Assigned on every call, so the fill always uses the current SELECT command on the
            // currently bound connection.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // With ClearBeforeFill false, rows already in the table are kept, and the loaded rows
            // are added to them or merged with them, depending on the table's primary key.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Example: a table holding 5 rows with ClearBeforeFill true is cleared first; if the
            // database holds 3 rows, the table ends with those 3 and the call returns 3.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        /// <summary>
        /// Returns a newly created table filled with all rows, so earlier results are never mixed
        /// in. The row count from Fill is discarded.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual PollingDataSet.DEV_POLLING_ENTRYDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            PollingDataSet.DEV_POLLING_ENTRYDataTable dataTable = new PollingDataSet.DEV_POLLING_ENTRYDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Saves every changed row of the table. For each row the adapter runs InsertCommand if it
        /// was Added, UpdateCommand if Modified and DeleteCommand if Deleted, and the call returns
        /// the total rows affected. If an UPDATE or DELETE affects zero rows, DbDataAdapter by
        /// default throws DBConcurrencyException for that row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(PollingDataSet.DEV_POLLING_ENTRYDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// Saves only the data set's table named DEV_POLLING_ENTRY; other tables in the data set
        /// are not written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(PollingDataSet dataSet) {
            return this.Adapter.Update(dataSet, "DEV_POLLING_ENTRY");
        }

        /// <summary>
        /// Saves a single row by wrapping it in a one-element array and passing it to the adapter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        /// <summary>
        /// Saves only the rows in the array, in array order. Rows whose state is Unchanged run no
        /// command.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }

        /// <summary>
        /// Deletes the row whose key and other columns equal the given originals, without going
        /// through a DataTable, and returns the affected count: 0 when no row matches. Parameters
        /// are filled by index in the DELETE layout built in InitAdapter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(string Original_POLLING_ID, string Original_DEVICE_ID, int Original_SCHEDULE_INDEX, string Original_USE_DEFAULT_SCHEDULE, System.DateTime Original_LAST_POLLING, string Original_ENABLE, System.DateTime Original_START_TIME, System.DateTime Original_END_TIME, int Original_CYCLE_DURATION, string Original_CYCLE_UNIT, string Original_CRON_EXPRESSION) {
            // Each string argument is checked before any SQL runs, and null throws
            // ArgumentNullException. So the key and string columns can never be matched as NULL
            // through this method.
            if ((Original_POLLING_ID == null)) {
                throw new global::System.ArgumentNullException("Original_POLLING_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((string)(Original_POLLING_ID));
            }
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((string)(Original_DEVICE_ID));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((int)(Original_SCHEDULE_INDEX));
            // For a non-null value, the flag is set to 0, so only the equality half of the clause
            // can match. Example: Original_CYCLE_DURATION = 30 gives index 13 = 0 and index 14 =
            // 30, turning the clause into (0 = 1 AND ...) OR (CYCLE_DURATION = 30), which matches
            // only a stored 30, never NULL.
            if ((Original_USE_DEFAULT_SCHEDULE == null)) {
                throw new global::System.ArgumentNullException("Original_USE_DEFAULT_SCHEDULE");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((string)(Original_USE_DEFAULT_SCHEDULE));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((object)(0));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((System.DateTime)(Original_LAST_POLLING));
            // Same pattern for ENABLE at indexes 7 and 8. The DateTime and int columns around it
            // always get flag 0, since those arguments cannot be null.
            if ((Original_ENABLE == null)) {
                throw new global::System.ArgumentNullException("Original_ENABLE");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((string)(Original_ENABLE));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((object)(0));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((System.DateTime)(Original_START_TIME));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((object)(0));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((System.DateTime)(Original_END_TIME));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((object)(0));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((int)(Original_CYCLE_DURATION));
            // CYCLE_UNIT fills indexes 15 and 16.
            if ((Original_CYCLE_UNIT == null)) {
                throw new global::System.ArgumentNullException("Original_CYCLE_UNIT");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((string)(Original_CYCLE_UNIT));
            }
            // CRON_EXPRESSION fills indexes 17 and 18, the last of the 19 DELETE parameters.
            if ((Original_CRON_EXPRESSION == null)) {
                throw new global::System.ArgumentNullException("Original_CRON_EXPRESSION");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((string)(Original_CRON_EXPRESSION));
            }
            // The state is saved before anything is opened, so the finally block can tell whether
            // this call opened the connection.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // Open is a flag bit in ConnectionState, so any state that includes it counts as
            // already open. Otherwise the connection is opened here.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows the DELETE removed.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Closes only a connection that was Closed before the call, even when the command
                // throws. Example: if the caller opened the connection first,
                // previousConnectionState is Open, so this call neither opens nor closes it and
                // the caller's session stays usable.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Inserts one row from the given values and returns ExecuteNonQuery's affected count.
        /// Values go to INSERT indexes 0 to 10 in column order. Null strings throw
        /// ArgumentNullException, and the DateTime and int values are always sent, so this method
        /// never writes NULL into any column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string POLLING_ID, string DEVICE_ID, int SCHEDULE_INDEX, string USE_DEFAULT_SCHEDULE, System.DateTime LAST_POLLING, string ENABLE, System.DateTime START_TIME, System.DateTime END_TIME, int CYCLE_DURATION, string CYCLE_UNIT, string CRON_EXPRESSION) {
            // Each check runs before its parameter is assigned, so a later null argument throws
            // after earlier parameters already hold this call's values; nothing has run against
            // the database at that point.
            if ((POLLING_ID == null)) {
                throw new global::System.ArgumentNullException("POLLING_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((string)(POLLING_ID));
            }
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(DEVICE_ID));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((int)(SCHEDULE_INDEX));
            if ((USE_DEFAULT_SCHEDULE == null)) {
                throw new global::System.ArgumentNullException("USE_DEFAULT_SCHEDULE");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((string)(USE_DEFAULT_SCHEDULE));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((System.DateTime)(LAST_POLLING));
            if ((ENABLE == null)) {
                throw new global::System.ArgumentNullException("ENABLE");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((string)(ENABLE));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((System.DateTime)(START_TIME));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((System.DateTime)(END_TIME));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((int)(CYCLE_DURATION));
            if ((CYCLE_UNIT == null)) {
                throw new global::System.ArgumentNullException("CYCLE_UNIT");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((string)(CYCLE_UNIT));
            }
            if ((CRON_EXPRESSION == null)) {
                throw new global::System.ArgumentNullException("CRON_EXPRESSION");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((string)(CRON_EXPRESSION));
            }
            // Same pattern as Delete: open the connection only if needed, and close it afterwards
            // only if this call found it Closed.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows the INSERT added.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Sets all eleven columns, keys included, to the new values on the row whose key and other
        /// columns equal the originals, and returns the affected count: 0 when the stored row no
        /// longer matches. New values fill indexes 0 to 10; originals and null flags fill 11 to 29.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string POLLING_ID, string DEVICE_ID, int SCHEDULE_INDEX, string USE_DEFAULT_SCHEDULE, System.DateTime LAST_POLLING, string ENABLE, System.DateTime START_TIME, System.DateTime END_TIME, int CYCLE_DURATION, string CYCLE_UNIT, string CRON_EXPRESSION, string Original_POLLING_ID, string Original_DEVICE_ID, int Original_SCHEDULE_INDEX, string Original_USE_DEFAULT_SCHEDULE, System.DateTime Original_LAST_POLLING, string Original_ENABLE, System.DateTime Original_START_TIME, System.DateTime Original_END_TIME, int Original_CYCLE_DURATION, string Original_CYCLE_UNIT, string Original_CRON_EXPRESSION) {
            // A null for any new or original string argument throws ArgumentNullException before
            // the command runs.
            if ((POLLING_ID == null)) {
                throw new global::System.ArgumentNullException("POLLING_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((string)(POLLING_ID));
            }
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(DEVICE_ID));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((int)(SCHEDULE_INDEX));
            if ((USE_DEFAULT_SCHEDULE == null)) {
                throw new global::System.ArgumentNullException("USE_DEFAULT_SCHEDULE");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((string)(USE_DEFAULT_SCHEDULE));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((System.DateTime)(LAST_POLLING));
            if ((ENABLE == null)) {
                throw new global::System.ArgumentNullException("ENABLE");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((string)(ENABLE));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((System.DateTime)(START_TIME));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((System.DateTime)(END_TIME));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((int)(CYCLE_DURATION));
            if ((CYCLE_UNIT == null)) {
                throw new global::System.ArgumentNullException("CYCLE_UNIT");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((string)(CYCLE_UNIT));
            }
            if ((CRON_EXPRESSION == null)) {
                throw new global::System.ArgumentNullException("CRON_EXPRESSION");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((string)(CRON_EXPRESSION));
            }
            // The originals start at index 11 and follow the DELETE layout shifted by 11;
            // Original_POLLING_ID goes to 11 here and to 0 in Delete.
            if ((Original_POLLING_ID == null)) {
                throw new global::System.ArgumentNullException("Original_POLLING_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(Original_POLLING_ID));
            }
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((string)(Original_DEVICE_ID));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((int)(Original_SCHEDULE_INDEX));
            // The flag and value pairs sit at 14/15, 16/17, 18/19, 20/21, 22/23, 24/25, 26/27 and
            // 28/29. Each flag is set to 0, so only the equality comparison can match.
            if ((Original_USE_DEFAULT_SCHEDULE == null)) {
                throw new global::System.ArgumentNullException("Original_USE_DEFAULT_SCHEDULE");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((string)(Original_USE_DEFAULT_SCHEDULE));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((object)(0));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((System.DateTime)(Original_LAST_POLLING));
            if ((Original_ENABLE == null)) {
                throw new global::System.ArgumentNullException("Original_ENABLE");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((string)(Original_ENABLE));
            }
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((object)(0));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((System.DateTime)(Original_START_TIME));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((object)(0));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((System.DateTime)(Original_END_TIME));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((object)(0));
            ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((int)(Original_CYCLE_DURATION));
            if ((Original_CYCLE_UNIT == null)) {
                throw new global::System.ArgumentNullException("Original_CYCLE_UNIT");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((string)(Original_CYCLE_UNIT));
            }
            if ((Original_CRON_EXPRESSION == null)) {
                throw new global::System.ArgumentNullException("Original_CRON_EXPRESSION");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((string)(Original_CRON_EXPRESSION));
            }
            // Same pattern as Delete: open the connection if it is not open, and in the finally
            // block close it only if it was Closed before the call.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows the UPDATE changed.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Updates the eight non-key columns while keeping the key. It forwards to the full Update,
        /// passing Original_POLLING_ID, Original_DEVICE_ID and Original_SCHEDULE_INDEX as the new
        /// key values as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string USE_DEFAULT_SCHEDULE, System.DateTime LAST_POLLING, string ENABLE, System.DateTime START_TIME, System.DateTime END_TIME, int CYCLE_DURATION, string CYCLE_UNIT, string CRON_EXPRESSION, string Original_POLLING_ID, string Original_DEVICE_ID, int Original_SCHEDULE_INDEX, string Original_USE_DEFAULT_SCHEDULE, System.DateTime Original_LAST_POLLING, string Original_ENABLE, System.DateTime Original_START_TIME, System.DateTime Original_END_TIME, int Original_CYCLE_DURATION, string Original_CYCLE_UNIT, string Original_CRON_EXPRESSION) {
            // Example: with Original_SCHEDULE_INDEX = 2, the SET list writes SCHEDULE_INDEX = 2
            // and the WHERE clause also requires 2, so the key stays unchanged while the other
            // columns take the new values.
            return this.Update(Original_POLLING_ID, Original_DEVICE_ID, Original_SCHEDULE_INDEX, USE_DEFAULT_SCHEDULE, LAST_POLLING, ENABLE, START_TIME, END_TIME, CYCLE_DURATION, CYCLE_UNIT, CRON_EXPRESSION, Original_POLLING_ID, Original_DEVICE_ID, Original_SCHEDULE_INDEX, Original_USE_DEFAULT_SCHEDULE, Original_LAST_POLLING, Original_ENABLE, Original_START_TIME, Original_END_TIME, Original_CYCLE_DURATION, Original_CYCLE_UNIT, Original_CRON_EXPRESSION);
        }
    }
}
#pragma warning restore 1591
