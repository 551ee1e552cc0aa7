/*
 * Reads and writes the DEV_EXCLUDED_DEVICES table of a Firebird database, keyed by DEVICE_ID,
 * through one lazily built FbConnection shared by every command. There are two routes. The
 * FbDataAdapter built by InitAdapter fills typed tables and pushes a table's changed rows back
 * with its own Insert, Update and Delete commands. The direct Insert, Update and Delete methods
 * run fixed commands from CommandCollection, binding their values by position. Adapter, Connection
 * and CommandCollection each build themselves on first read, and the Connection setter repoints
 * every command already built so they all keep sharing one connection.
 */
namespace Fenvevo.Device.Services.ExcludedDevicesService.DataSetTableAdapters {
    /// <summary>
    /// TableAdapter of DEV_EXCLUDED_DEVICES (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DEV_EXCLUDED_DEVICESTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Built on first read of Adapter. Each Fill or GetData call swaps its SelectCommand to one
        /// of CommandCollection's queries, and that query stays there after the call.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// The one connection every command here uses. It is null until first read or set and is
        /// never opened here, so each direct method, or the adapter itself, opens it when a command
        /// runs.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Six commands, used by index. 0 selects the seven mapped columns, 1 selects by DEVICE_ID,
        /// 2 selects every column, 3 inserts, 4 updates by the original DEVICE_ID and 5 deletes by
        /// it. The methods below rely on these indexes and on each command's parameter order.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// Only Fill reads this. The GetData methods always fill a new table, so it has no effect
        /// on them.
        /// </summary>
        private bool _clearBeforeFill;

        public DEV_EXCLUDED_DEVICESTableAdapter() {
            // Defaults to true, so Fill replaces a table's rows rather than adding to them.
            this.ClearBeforeFill = true;
        }

        public global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                // InitAdapter reads Connection, so the first read here also creates the connection
                // if it does not exist yet.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored before Adapter and CommandCollection are read, because
                // reading them may build them and their builders take this.Connection. In the
                // other order, a first-time build would create and bind a fresh connection from
                // the connection string instead of using value.
                this._connection = value;
                // Adapter commands built earlier still point at the old connection, so they are
                // repointed here. The null checks cover commands that were never assigned.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // The query and direct-call commands are repointed as well, so after a set every
                // command shares value.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        public global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                // Each element is a separate FbCommand whose parameter values persist, so a value
                // bound by one call stays until the next call on the same index overwrites it.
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
        /// Builds the adapter used by Fill and by the Update overloads that take tables or rows.
        /// Its Insert, Update and Delete commands take their values from row columns through
        /// SourceColumn, unlike CommandCollection's commands, whose values the direct methods set
        /// by index.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // "Table" is the name DbDataAdapter gives the first result set of a query. This
            // mapping routes selected rows into the dataset's DEV_EXCLUDED_DEVICES table, matching
            // columns by identical names.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_EXCLUDED_DEVICES";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("IP_ADDRESS", "IP_ADDRESS");
            tableMapping.ColumnMappings.Add("HOST_NAME", "HOST_NAME");
            tableMapping.ColumnMappings.Add("MODEL_NAME", "MODEL_NAME");
            tableMapping.ColumnMappings.Add("MAC_ADDRESS", "MAC_ADDRESS");
            tableMapping.ColumnMappings.Add("SERIAL_NUMBER", "SERIAL_NUMBER");
            tableMapping.ColumnMappings.Add("DESCRIPTION", "DESCRIPTION");
            this._adapter.TableMappings.Add(tableMapping);
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            // Delete finds the row by the Original version of DEVICE_ID, meaning the value as
            // loaded rather than as edited.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM DEV_EXCLUDED_DEVICES WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            // The Original version is used because a row deleted from the DataTable has no current
            // version but still has its original key.
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Parameters are added in the order of the VALUES list and take the current column
            // values of an added row.
            this._adapter.InsertCommand.CommandText = "INSERT INTO DEV_EXCLUDED_DEVICES (\"DEVICE_ID\", \"IP_ADDRESS\", \"HOST_NAME\", \"MODEL_NAME\", \"MAC_ADDRESS\", \"SERIAL_NUMBER\", \"DESCRIPTION\") VALUES (@DEVICE_ID, @IP_ADDRESS, @HOST_NAME, @MODEL_NAME, @MAC_ADDRESS, @SERIAL_NUMBER, @DESCRIPTION)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "IP_ADDRESS";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@HOST_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "HOST_NAME";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MODEL_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "MODEL_NAME";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            param.Size = 16;
            param.IsNullable = true;
            param.SourceColumn = "MAC_ADDRESS";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SERIAL_NUMBER";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "SERIAL_NUMBER";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DESCRIPTION";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "DESCRIPTION";
            this._adapter.InsertCommand.Parameters.Add(param);
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Unlike CommandCollection[4], this statement also sets DEVICE_ID, so a key edited in
            // the table is written back. For example, a row loaded with DEVICE_ID "A" and changed
            // to "B" runs SET "DEVICE_ID" = 'B' ... WHERE "DEVICE_ID" = 'A'.
            this._adapter.UpdateCommand.CommandText = "UPDATE DEV_EXCLUDED_DEVICES SET \"DEVICE_ID\" = @DEVICE_ID, \"IP_ADDRESS\" = @IP_ADDRESS, \"HOST_NAME\" = @HOST_NAME, \"MODEL_NAME\" = @MODEL_NAME, \"MAC_ADDRESS\" = @MAC_ADDRESS, \"SERIAL_NUMBER\" = @SERIAL_NUMBER, \"DESCRIPTION\" = @DESCRIPTION WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "IP_ADDRESS";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@HOST_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "HOST_NAME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MODEL_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "MODEL_NAME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            param.Size = 16;
            param.IsNullable = true;
            param.SourceColumn = "MAC_ADDRESS";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SERIAL_NUMBER";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "SERIAL_NUMBER";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DESCRIPTION";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "DESCRIPTION";
            this._adapter.UpdateCommand.Parameters.Add(param);
            // This binds the same column as @DEVICE_ID but its Original version, which is what
            // lets a changed key still locate the stored row.
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }

        /// <summary>
        /// Only creates the connection and sets its string from the DbController returned by the
        /// factory. Opening it is left to the callers.
        /// </summary>
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        /// <summary>
        /// Builds the commands used by the query and direct-call methods. Their parameters carry
        /// only names, with no SourceColumn or Size, because the methods always assign values by
        /// index just before execution.
        /// </summary>
        private void InitCommandCollection() {
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[6];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Names the seven mapped columns explicitly. Queries 1 and 2 use SELECT *, whose
            // result columns follow the database table's own column list.
            this._commandCollection[0].CommandText = "SELECT \"DEVICE_ID\", \"IP_ADDRESS\", \"HOST_NAME\", \"MODEL_NAME\", \"MAC_ADDRESS\", \"SERIAL_NUMBER\", \"DESCRIPTION\" FROM DEV_EXCLUDED_DEVICES";
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT * FROM DEV_EXCLUDED_DEVICES WHERE DEVICE_ID = @DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[1].Parameters.Add(param);
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "SELECT * FROM DEV_EXCLUDED_DEVICES";
            this._commandCollection[3] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[3].Connection = this.Connection;
            this._commandCollection[3].CommandText = "INSERT INTO DEV_EXCLUDED_DEVICES (\"DEVICE_ID\", \"IP_ADDRESS\", \"HOST_NAME\", \"MODEL_NAME\", \"MAC_ADDRESS\", \"SERIAL_NUMBER\", \"DESCRIPTION\") VALUES (@DEVICE_ID, @IP_ADDRESS, @HOST_NAME, @MODEL_NAME, @MAC_ADDRESS, @SERIAL_NUMBER, @DESCRIPTION)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@HOST_NAME";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MODEL_NAME";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SERIAL_NUMBER";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DESCRIPTION";
            this._commandCollection[3].Parameters.Add(param);
            this._commandCollection[4] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[4].Connection = this.Connection;
            // DEVICE_ID is not in the SET list, so the direct Update method never changes the key
            // of an existing row. @Original_DEVICE_ID is added last, which is why Update binds it
            // at index 6.
            this._commandCollection[4].CommandText = "UPDATE DEV_EXCLUDED_DEVICES SET \"IP_ADDRESS\" = @IP_ADDRESS, \"HOST_NAME\" = @HOST_NAME, \"MODEL_NAME\" = @MODEL_NAME, \"MAC_ADDRESS\" = @MAC_ADDRESS, \"SERIAL_NUMBER\" = @SERIAL_NUMBER, \"DESCRIPTION\" = @DESCRIPTION WHERE \"DEVICE_ID\" = @Original_DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            this._commandCollection[4].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@HOST_NAME";
            this._commandCollection[4].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MODEL_NAME";
            this._commandCollection[4].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            this._commandCollection[4].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SERIAL_NUMBER";
            this._commandCollection[4].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DESCRIPTION";
            this._commandCollection[4].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            this._commandCollection[4].Parameters.Add(param);
            this._commandCollection[5] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[5].Connection = this.Connection;
            this._commandCollection[5].CommandText = "DELETE FROM DEV_EXCLUDED_DEVICES WHERE \"DEVICE_ID\" = @Original_DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            this._commandCollection[5].Parameters.Add(param);
        }

        /// <summary>
        /// Runs query 0 into the caller's table and returns the row count the adapter reports. With
        /// ClearBeforeFill false, the rows already in the table are kept and the selected rows are
        /// loaded alongside them.
        /// </summary>
        public virtual int Fill(DataSet.DEV_EXCLUDED_DEVICESDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // Clearing drops every row, including any with unsaved changes, before the query's
            // rows are loaded.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The adapter opens the connection if it is closed and closes it again afterwards, so
            // no Open call is needed here.
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Same query as Fill, but always into a new table, so ClearBeforeFill does not apply. An
        /// empty database table gives an empty DataTable, not null.
        /// </summary>
        public virtual DataSet.DEV_EXCLUDED_DEVICESDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DataSet.DEV_EXCLUDED_DEVICESDataTable dataTable = new DataSet.DEV_EXCLUDED_DEVICESDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        public virtual DataSet.DEV_EXCLUDED_DEVICESDataTable GetData(string DEVICE_ID) {
            // Query 1 keeps this value afterwards. GetData(null) binds DBNull, and since DEVICE_ID
            // = NULL is never true in SQL, that call returns an empty table.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            DataSet.DEV_EXCLUDED_DEVICESDataTable dataTable = new DataSet.DEV_EXCLUDED_DEVICESDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Differs from GetData() only in using query 2, SELECT *, instead of the named column
        /// list.
        /// </summary>
        public virtual DataSet.DEV_EXCLUDED_DEVICESDataTable GetDataAll() {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            DataSet.DEV_EXCLUDED_DEVICESDataTable dataTable = new DataSet.DEV_EXCLUDED_DEVICESDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Binds the arguments to command 3 in the INSERT's column order and returns the number of
        /// rows affected. Null arguments are stored as SQL NULL. A database error propagates as an
        /// exception after the finally block has restored the connection state.
        /// </summary>
        public virtual int Insert(string DEVICE_ID, string IP_ADDRESS, string HOST_NAME, string MODEL_NAME, string MAC_ADDRESS, string SERIAL_NUMBER, string DESCRIPTION) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[3];
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(IP_ADDRESS)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(HOST_NAME)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(MODEL_NAME)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(MAC_ADDRESS)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(SERIAL_NUMBER)) ?? global::System.DBNull.Value;
            command.Parameters[6].Value = ((object)(DESCRIPTION)) ?? global::System.DBNull.Value;
            // The state before the call decides the cleanup. A connection the caller already
            // opened is left open, while one that was closed is opened here and closed again even
            // when ExecuteNonQuery throws.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested rather than compared for
            // equality.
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
        /// Uses command 4 to change every column except DEVICE_ID in the row whose key equals
        /// Original_DEVICE_ID. It returns the rows affected, which is 0 when no row has that key,
        /// including when Original_DEVICE_ID is null. The argument order matches command 4's
        /// parameter order, so the key goes in at index 6.
        /// </summary>
        public virtual int Update(string IP_ADDRESS, string HOST_NAME, string MODEL_NAME, string MAC_ADDRESS, string SERIAL_NUMBER, string DESCRIPTION, string Original_DEVICE_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[4];
            command.Parameters[0].Value = ((object)(IP_ADDRESS)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(HOST_NAME)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(MODEL_NAME)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(MAC_ADDRESS)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(SERIAL_NUMBER)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(DESCRIPTION)) ?? global::System.DBNull.Value;
            command.Parameters[6].Value = ((object)(Original_DEVICE_ID)) ?? global::System.DBNull.Value;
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
        /// Deletes the row with that DEVICE_ID through command 5 and returns the number of rows
        /// deleted, which is 0 when none matches or the id is null. Connection handling is the same
        /// as in Insert.
        /// </summary>
        public virtual int Delete(string Original_DEVICE_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[5];
            command.Parameters[0].Value = ((object)(Original_DEVICE_ID)) ?? global::System.DBNull.Value;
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
        /// Sends each changed row to the adapter's Insert, Update or Delete command according to
        /// its RowState and returns the number of rows written. Unchanged rows are skipped, and the
        /// adapter accepts the written rows' changes, so an immediate second call sends nothing.
        /// </summary>
        public virtual int Update(DataSet.DEV_EXCLUDED_DEVICESDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        public virtual int Update(DataSet dataSet) {
            // Same as the table overload, but the dataset's table is looked up by the name
            // DEV_EXCLUDED_DEVICES.
            return this.Adapter.Update(dataSet, "DEV_EXCLUDED_DEVICES");
        }

        public virtual int Update(global::System.Data.DataRow dataRow) {
            // Wraps the single row in an array so the array overload's row-state handling applies
            // to that row alone.
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
