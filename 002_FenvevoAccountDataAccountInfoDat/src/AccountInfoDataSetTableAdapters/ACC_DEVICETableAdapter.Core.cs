/*
 * Reads, writes and deletes rows of the ACC_DEVICE table in a Firebird database through a typed
 * data table. One FbConnection is built lazily from the connection string that the DbController
 * returns. The adapter's insert, update and delete commands share it, and so do three query
 * commands: a full select, a select by device and a delete by device. The fill and get methods
 * point the adapter's SelectCommand at one of these queries before filling. The Update overloads
 * pass changed rows to the adapter, which picks the insert, update or delete command from each
 * row's state. The adapter, connection and command array are each created on first access, and
 * assigning Connection pushes the new connection into every command already built.
 */
namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    /// <summary>
    /// TableAdapter of ACC_DEVICE (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ACC_DEVICETableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Created by InitAdapter on the first read of Adapter. It holds the column mappings and
        /// the insert, update and delete commands, plus whichever query was last set as its
        /// SelectCommand.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// Every command in this class shares this connection. It stays null until Connection is
        /// first read, or until it is replaced through the setter.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Holds three queries in fixed slots: 0 selects all rows, 1 selects by device and 2
        /// deletes by device. The methods below index them by these numbers, so the slots must keep
        /// this order.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// Read by Fill and FillByDeviceID to decide whether the target table is emptied before new
        /// rows are loaded.
        /// </summary>
        private bool _clearBeforeFill;

        public ACC_DEVICETableAdapter() {
            // Fills clear the target table by default. Setting this to false keeps the rows the
            // table already holds and adds the fetched ones to them.
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// The first read runs InitAdapter. Any later read returns the same adapter with its
        /// mappings and commands already configured.
        /// </summary>
        public global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        /// <summary>
        /// The getter builds a connection on first use but does not open it. Opening and closing
        /// happen in the adapter's Fill and Update calls or in DeleteByDeviceID.
        /// </summary>
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is assigned before Adapter is read. If the adapter does not exist yet,
                // reading Adapter runs InitAdapter, which reads Connection, so the new adapter is
                // built on this value and the checks below just assign it again.
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection here also builds the array if needed, so all three
                // queries end up on the new connection. Null slots are skipped.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        /// <summary>
        /// Built on first read. It is public, so callers can run or edit the queries directly, and
        /// any edit affects every method that uses that slot.
        /// </summary>
        public global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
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
        /// Builds the adapter in full: the table mapping, then the delete, insert and update
        /// commands, each wired to Connection. Reading Connection here creates the connection if it
        /// does not exist yet.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            // "Table" is the name Fill gives the first result set it loads. Mapping it to
            // ACC_DEVICE routes fetched rows into the typed table, and the thirteen column
            // mappings match names one to one.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACC_DEVICE";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("MANAGE", "MANAGE");
            tableMapping.ColumnMappings.Add("NUMBER_ACCOUNTS", "NUMBER_ACCOUNTS");
            tableMapping.ColumnMappings.Add("LIMIT_COUNTER_UNIT", "LIMIT_COUNTER_UNIT");
            tableMapping.ColumnMappings.Add("LIMIT_COUNTER_MAX", "LIMIT_COUNTER_MAX");
            tableMapping.ColumnMappings.Add("ACCOUNT_MODE_MAIN", "ACCOUNT_MODE_MAIN");
            tableMapping.ColumnMappings.Add("ACCOUNT_MODE", "ACCOUNT_MODE");
            tableMapping.ColumnMappings.Add("ERROR_REPORT", "ERROR_REPORT");
            tableMapping.ColumnMappings.Add("LIMIT_REPORT", "LIMIT_REPORT");
            tableMapping.ColumnMappings.Add("JOB_ERROR", "JOB_ERROR");
            tableMapping.ColumnMappings.Add("JOB_LIMMIT", "JOB_LIMMIT");
            tableMapping.ColumnMappings.Add("PRINT_PERMITTION", "PRINT_PERMITTION");
            tableMapping.ColumnMappings.Add("COPY_COUNTER", "COPY_COUNTER");
            this._adapter.TableMappings.Add(tableMapping);
            // One variable is reused for every parameter. Each parameter is a new object, so the
            // commands never share a parameter instance.
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Used by the adapter for rows marked Deleted. The key is read from the row's Original
            // version, so a row whose DEVICE_ID was edited before it was deleted still matches its
            // stored row.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM ACC_DEVICE WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            // Used for rows marked Added. Each parameter reads the current value of its column.
            // MANAGE is typed Int32 and the other parameters are given size 64.
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO ACC_DEVICE (\"DEVICE_ID\", \"MANAGE\", \"NUMBER_ACCOUNTS\", \"LIMIT_COUNTER_UNIT\", \"LIMIT_COUNTER_MAX\", \"ACCOUNT_MODE_MAIN\", \"ACCOUNT_MODE\", \"ERROR_REPORT\", \"LIMIT_REPORT\", \"JOB_ERROR\", \"JOB_LIMMIT\", \"PRINT_PERMITTION\", \"COPY_COUNTER\") VALUES (@DEVICE_ID, @MANAGE, @NUMBER_ACCOUNTS, @LIMIT_COUNTER_UNIT, @LIMIT_COUNTER_MAX, @ACCOUNT_MODE_MAIN, @ACCOUNT_MODE, @ERROR_REPORT, @LIMIT_REPORT, @JOB_ERROR, @JOB_LIMMIT, @PRINT_PERMITTION, @COPY_COUNTER)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MANAGE";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "MANAGE";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@NUMBER_ACCOUNTS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "NUMBER_ACCOUNTS";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@LIMIT_COUNTER_UNIT";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "LIMIT_COUNTER_UNIT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@LIMIT_COUNTER_MAX";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "LIMIT_COUNTER_MAX";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_MODE_MAIN";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_MODE_MAIN";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_MODE";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_MODE";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ERROR_REPORT";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ERROR_REPORT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@LIMIT_REPORT";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "LIMIT_REPORT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@JOB_ERROR";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "JOB_ERROR";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@JOB_LIMMIT";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "JOB_LIMMIT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_PERMITTION";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_PERMITTION";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_COUNTER";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "COPY_COUNTER";
            this._adapter.InsertCommand.Parameters.Add(param);
            // Used for rows marked Modified. The SET clause writes current values, including
            // DEVICE_ID, while the WHERE clause uses the original key. For example, a row loaded
            // as "A" and edited to "B" becomes SET DEVICE_ID = 'B' ... WHERE DEVICE_ID = 'A'.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE ACC_DEVICE SET \"DEVICE_ID\" = @DEVICE_ID, \"MANAGE\" = @MANAGE, \"NUMBER_ACCOUNTS\" = @NUMBER_ACCOUNTS, \"LIMIT_COUNTER_UNIT\" = @LIMIT_COUNTER_UNIT, \"LIMIT_COUNTER_MAX\" = @LIMIT_COUNTER_MAX, \"ACCOUNT_MODE_MAIN\" = @ACCOUNT_MODE_MAIN, \"ACCOUNT_MODE\" = @ACCOUNT_MODE, \"ERROR_REPORT\" = @ERROR_REPORT, \"LIMIT_REPORT\" = @LIMIT_REPORT, \"JOB_ERROR\" = @JOB_ERROR, \"JOB_LIMMIT\" = @JOB_LIMMIT, \"PRINT_PERMITTION\" = @PRINT_PERMITTION, \"COPY_COUNTER\" = @COPY_COUNTER WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MANAGE";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "MANAGE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@NUMBER_ACCOUNTS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "NUMBER_ACCOUNTS";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@LIMIT_COUNTER_UNIT";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "LIMIT_COUNTER_UNIT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@LIMIT_COUNTER_MAX";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "LIMIT_COUNTER_MAX";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_MODE_MAIN";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_MODE_MAIN";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_MODE";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNT_MODE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ERROR_REPORT";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "ERROR_REPORT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@LIMIT_REPORT";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "LIMIT_REPORT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@JOB_ERROR";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "JOB_ERROR";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@JOB_LIMMIT";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "JOB_LIMMIT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PRINT_PERMITTION";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "PRINT_PERMITTION";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@COPY_COUNTER";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "COPY_COUNTER";
            this._adapter.UpdateCommand.Parameters.Add(param);
            // This is the only update parameter that reads the Original row version. It is added
            // last, after the thirteen SET parameters, matching its place at the end of the
            // statement.
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }

        /// <summary>
        /// Only the connection string is set here, taken from whatever the controller returns at
        /// that moment. A connection that already exists is never refreshed, so a later change to
        /// that string needs a new adapter instance or an explicit Connection assignment.
        /// </summary>
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        private void InitCommandCollection() {
            // Fixed at three slots, filled in the order the methods below expect.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[3];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Lists the same thirteen columns as the table mapping, so Fill and GetData load every
            // mapped column.
            this._commandCollection[0].CommandText = "SELECT \"DEVICE_ID\", \"MANAGE\", \"NUMBER_ACCOUNTS\", \"LIMIT_COUNTER_UNIT\", \"LIMIT_COUNTER_MAX\", \"ACCOUNT_MODE_MAIN\", \"ACCOUNT_MODE\", \"ERROR_REPORT\", \"LIMIT_REPORT\", \"JOB_ERROR\", \"JOB_LIMMIT\", \"PRINT_PERMITTION\", \"COPY_COUNTER\" FROM ACC_DEVICE";
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Uses SELECT *, so the columns come back as the table currently defines them and pass
            // through the name-based column mappings.
            this._commandCollection[1].CommandText = "SELECT * FROM ACC_DEVICE WHERE DEVICE_ID = @DEVICE_ID";
            // The parameter carries only a name. FillByDeviceID and GetDataByDeviceID assign its
            // value on each call, so it keeps the last value between calls.
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[1].Parameters.Add(param);
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "DELETE FROM ACC_DEVICE WHERE DEVICE_ID = @DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[2].Parameters.Add(param);
        }

        /// <summary>
        /// Points the adapter at the full select on every call, because a by-device method may have
        /// left slot 1 in place. It returns the row count reported by the adapter's Fill.
        /// </summary>
        public virtual int Fill(AccountInfoDataSet.ACC_DEVICEDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Fills a new empty table, so ClearBeforeFill has no effect here. The adapter's Fill
        /// return value is discarded and the table is returned instead.
        /// </summary>
        public virtual AccountInfoDataSet.ACC_DEVICEDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AccountInfoDataSet.ACC_DEVICEDataTable dataTable = new AccountInfoDataSet.ACC_DEVICEDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_DEVICEDataTable dataTable, string DEVICE_ID) {
            // This replaces the shared SelectCommand, so a later plain Fill must set slot 0 again,
            // which it does.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            // A null id becomes DBNull. In SQL a comparison with NULL is never true, so a null id
            // loads no rows and returns 0.
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            // When clearing is on, the table is emptied even if the query then finds nothing, so
            // an unknown id leaves the table empty.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Works like FillByDeviceID but returns a new table, ignoring ClearBeforeFill. The result
        /// has one row or none per id, depending on the table's keys.
        /// </summary>
        public virtual AccountInfoDataSet.ACC_DEVICEDataTable GetDataByDeviceID(string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            AccountInfoDataSet.ACC_DEVICEDataTable dataTable = new AccountInfoDataSet.ACC_DEVICEDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Runs the delete in slot 2 directly, without going through the adapter or any DataTable,
        /// so rows already loaded in memory stay as they are. It returns the number of database
        /// rows removed, which is 0 for an unknown or null id.
        /// </summary>
        public virtual int DeleteByDeviceID(string DEVICE_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[2];
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            // The state is captured before opening. The finally block then closes only a
            // connection this method opened itself, and leaves one the caller opened still open.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // Checks the Open flag with a bitwise test of the ConnectionState value.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                // Runs even when ExecuteNonQuery throws, so a connection this method opened is not
                // left open after a failed delete.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// The adapter sends each changed row through the insert, update or delete command that
        /// matches its RowState, and skips unchanged rows. It returns the total number of rows
        /// affected.
        /// </summary>
        public virtual int Update(AccountInfoDataSet.ACC_DEVICEDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        public virtual int Update(AccountInfoDataSet dataSet) {
            // Selects the table by the name "ACC_DEVICE", which the table mapping links to the
            // source name "Table".
            return this.Adapter.Update(dataSet, "ACC_DEVICE");
        }

        public virtual int Update(global::System.Data.DataRow dataRow) {
            // Wraps the single row in a one-element array so it goes through the array overload of
            // the adapter's Update.
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            // The rows can be in any mix of states. The adapter processes them in array order, and
            // each row is sent with the command that matches its state.
            return this.Adapter.Update(dataRows);
        }
    }
}
