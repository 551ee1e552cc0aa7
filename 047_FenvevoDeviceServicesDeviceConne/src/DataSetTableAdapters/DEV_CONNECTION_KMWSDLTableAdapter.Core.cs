/*
 * Reads and writes rows of the DEV_CONNECTION_KMWSDL table in a Firebird database. Each row holds
 * a device's identifier, MAC address and IP address, plus its WSDL, port, timeout and SSL
 * settings. One connection, one data adapter and an array of five prepared commands are created
 * lazily on first use, and every method of an instance then shares them. The query methods point
 * the adapter's SelectCommand at a command from the array and fill a typed table; the direct
 * Insert, Update and Delete methods bind values by position and run their command at once. The
 * Update overloads that take tables or rows hand changed rows to the adapter's own insert, update
 * and delete commands, all of which find a row by DEVICE_ID, MAC_ADDRESS and IP_ADDRESS together.
 */
namespace Fenvevo.Device.Services.DeviceConnection.DataSetTableAdapters {
    /// <summary>
    /// TableAdapter of DEV_CONNECTION_KMWSDL (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DEV_CONNECTION_KMWSDLTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Built on first read of Adapter. It holds the table mapping and the insert, update and
        /// delete commands used by the Update overloads, while each query method reassigns its
        /// SelectCommand.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// Created on first read of Connection and shared by the adapter's commands and every entry
        /// of the command array.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Five commands in a fixed order that the methods address by index: 0 selects all rows, 1
        /// selects by the three key columns, 2 inserts, 3 updates the settings columns and 4
        /// deletes.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// When true, Fill empties the given table before loading, so the table ends up holding
        /// only the rows just read; the constructor sets it to true.
        /// </summary>
        private bool _clearBeforeFill;

        public DEV_CONNECTION_KMWSDLTableAdapter() {
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// Building the adapter also reads Connection, so the first use of either property can
        /// create the connection object.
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
        /// Creates only the connection object and its connection string on first read and opens
        /// nothing. Opening is left to the adapter's Fill and Update or to the Insert, Update and
        /// Delete methods.
        /// </summary>
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            // The field is stored before Adapter and CommandCollection are read, so if either is
            // still unbuilt its lazy set-up picks up the new connection; commands that already
            // exist are then repointed one by one.
            set {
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
                // Null entries are skipped, though InitCommandCollection fills all five slots.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        /// <summary>
        /// Callers who run these commands themselves must set parameter values in the positions
        /// InitCommandCollection adds them, as the methods below do.
        /// </summary>
        public global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        /// <summary>
        /// Read only by Fill, so changing it affects the next Fill call and nothing else.
        /// </summary>
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// Sets up the column mapping and the three change commands that the Update overloads
        /// taking tables or rows rely on.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // The name "Table" is the one the adapter's Fill gives the first result set, so this
            // mapping routes every read into the typed table, with each column kept under the same
            // name.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_CONNECTION_KMWSDL";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("MAC_ADDRESS", "MAC_ADDRESS");
            tableMapping.ColumnMappings.Add("IP_ADDRESS", "IP_ADDRESS");
            tableMapping.ColumnMappings.Add("USE_WSDL", "USE_WSDL");
            tableMapping.ColumnMappings.Add("WSDL_PORT", "WSDL_PORT");
            tableMapping.ColumnMappings.Add("WSDL_TIMEOUT", "WSDL_TIMEOUT");
            tableMapping.ColumnMappings.Add("USE_SSL", "USE_SSL");
            this._adapter.TableMappings.Add(tableMapping);
            // One variable is reused, but each assignment creates a new parameter object, so no
            // parameter is shared between commands.
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            // The delete and the WHERE clause of the update match a row by the Original version of
            // its three key columns. A row whose key was edited in memory is therefore still found
            // under the key it was loaded with.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // When a delete or update run by the adapter affects no row, DbDataAdapter.Update
            // treats it as a concurrency violation. A row changed or removed in the database since
            // loading then stops the batch unless the adapter is set to continue on errors.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM DEV_CONNECTION_KMWSDL WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"MAC_ADDRESS\" = @Original_MAC_ADDRESS) AND (\"IP_ADDRESS\" = @Original_IP_ADDRESS)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            // Key string parameters are sized 64 for DEVICE_ID and IP_ADDRESS and 16 for
            // MAC_ADDRESS, the same sizes in all three adapter commands.
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_MAC_ADDRESS";
            param.Size = 16;
            param.IsNullable = true;
            param.SourceColumn = "MAC_ADDRESS";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_IP_ADDRESS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "IP_ADDRESS";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            // With no SourceVersion set, the insert takes the Current version of each column,
            // which is the value the row holds in memory.
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO DEV_CONNECTION_KMWSDL (\"DEVICE_ID\", \"MAC_ADDRESS\", \"IP_ADDRESS\", \"USE_WSDL\", \"WSDL_PORT\", \"WSDL_TIMEOUT\", \"USE_SSL\") VALUES (@DEVICE_ID, @MAC_ADDRESS, @IP_ADDRESS, @USE_WSDL, @WSDL_PORT, @WSDL_TIMEOUT, @USE_SSL)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            param.Size = 16;
            param.IsNullable = true;
            param.SourceColumn = "MAC_ADDRESS";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "IP_ADDRESS";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USE_WSDL";
            // The four settings columns are bound as Int32 rather than given a size.
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "USE_WSDL";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WSDL_PORT";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "WSDL_PORT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WSDL_TIMEOUT";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "WSDL_TIMEOUT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USE_SSL";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "USE_SSL";
            this._adapter.InsertCommand.Parameters.Add(param);
            // Unlike command 3 of the array, this update rewrites all seven columns, key columns
            // included, and finds the row by the original key values added last.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE DEV_CONNECTION_KMWSDL SET \"DEVICE_ID\" = @DEVICE_ID, \"MAC_ADDRESS\" = @MAC_ADDRESS, \"IP_ADDRESS\" = @IP_ADDRESS, \"USE_WSDL\" = @USE_WSDL, \"WSDL_PORT\" = @WSDL_PORT, \"WSDL_TIMEOUT\" = @WSDL_TIMEOUT, \"USE_SSL\" = @USE_SSL WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"MAC_ADDRESS\" = @Original_MAC_ADDRESS) AND (\"IP_ADDRESS\" = @Original_IP_ADDRESS)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            param.Size = 16;
            param.IsNullable = true;
            param.SourceColumn = "MAC_ADDRESS";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "IP_ADDRESS";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USE_WSDL";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "USE_WSDL";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WSDL_PORT";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "WSDL_PORT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WSDL_TIMEOUT";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "WSDL_TIMEOUT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USE_SSL";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "USE_SSL";
            this._adapter.UpdateCommand.Parameters.Add(param);
            // These three Original parameters come after the seven new values, matching the order
            // in which the statement text uses them.
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_MAC_ADDRESS";
            param.Size = 16;
            param.IsNullable = true;
            param.SourceColumn = "MAC_ADDRESS";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_IP_ADDRESS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "IP_ADDRESS";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }

        /// <summary>
        /// Each adapter instance gets its own connection object, created closed with the string
        /// returned by the controller from DbControllerFactory.
        /// </summary>
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        /// <summary>
        /// Parameters here have no SourceColumn because each method sets their values by hand. The
        /// order in which they are added defines the index that method must use.
        /// </summary>
        private void InitCommandCollection() {
            // The length of five must match the indices used below; an index beyond 4 would throw
            // IndexOutOfRangeException.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[5];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Command 0 names its seven columns, matching the table mapping, and is used by both
            // Fill and GetData.
            this._commandCollection[0].CommandText = "SELECT \"DEVICE_ID\", \"MAC_ADDRESS\", \"IP_ADDRESS\", \"USE_WSDL\", \"WSDL_PORT\", \"WSDL_TIMEOUT\", \"USE_SSL\" FROM DEV_CONNECTION_KMWSDL";
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Command 1 selects with *, so its result follows the table's current column set
            // rather than a fixed list.
            this._commandCollection[1].CommandText = "SELECT * FROM DEV_CONNECTION_KMWSDL WHERE DEVICE_ID = @DEVICE_ID AND MAC_ADDRESS = @MAC_ADDRESS AND IP_ADDRESS = @IP_ADDRESS";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[1].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            this._commandCollection[1].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            this._commandCollection[1].Parameters.Add(param);
            // Same statement as the adapter's InsertCommand, but values come from the method's
            // arguments instead of a row.
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "INSERT INTO DEV_CONNECTION_KMWSDL (\"DEVICE_ID\", \"MAC_ADDRESS\", \"IP_ADDRESS\", \"USE_WSDL\", \"WSDL_PORT\", \"WSDL_TIMEOUT\", \"USE_SSL\") VALUES (@DEVICE_ID, @MAC_ADDRESS, @IP_ADDRESS, @USE_WSDL, @WSDL_PORT, @WSDL_TIMEOUT, @USE_SSL)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USE_WSDL";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WSDL_PORT";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WSDL_TIMEOUT";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USE_SSL";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[2].Parameters.Add(param);
            this._commandCollection[3] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[3].Connection = this.Connection;
            // Changes only the four settings columns; the key columns keep their values and serve
            // only to find the row.
            this._commandCollection[3].CommandText = "UPDATE DEV_CONNECTION_KMWSDL SET \"USE_WSDL\" = @USE_WSDL, \"WSDL_PORT\" = @WSDL_PORT, \"WSDL_TIMEOUT\" = @WSDL_TIMEOUT, \"USE_SSL\" = @USE_SSL WHERE \"DEVICE_ID\" = @Original_DEVICE_ID AND \"MAC_ADDRESS\" = @Original_MAC_ADDRESS AND \"IP_ADDRESS\" = @Original_IP_ADDRESS";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USE_WSDL";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WSDL_PORT";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WSDL_TIMEOUT";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USE_SSL";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_MAC_ADDRESS";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_IP_ADDRESS";
            this._commandCollection[3].Parameters.Add(param);
            // Removes rows matching all three key values; a row that differs in any one of them
            // stays.
            this._commandCollection[4] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[4].Connection = this.Connection;
            this._commandCollection[4].CommandText = "DELETE FROM DEV_CONNECTION_KMWSDL WHERE \"DEVICE_ID\" = @Original_DEVICE_ID AND \"MAC_ADDRESS\" = @Original_MAC_ADDRESS AND \"IP_ADDRESS\" = @Original_IP_ADDRESS";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            this._commandCollection[4].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_MAC_ADDRESS";
            this._commandCollection[4].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_IP_ADDRESS";
            this._commandCollection[4].Parameters.Add(param);
        }

        /// <summary>
        /// Returns the number of rows the adapter added to the table. With ClearBeforeFill false,
        /// rows already in the table are kept.
        /// </summary>
        public virtual int Fill(DataSet.DEV_CONNECTION_KMWSDLDataTable dataTable) {
            // SelectCommand is reassigned on every call because GetByPK leaves command 1 in place.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Fill opens a closed connection for the read and closes it again, so the caller needs
            // no open connection.
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Always returns a new table, so ClearBeforeFill plays no part here.
        /// </summary>
        public virtual DataSet.DEV_CONNECTION_KMWSDLDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DataSet.DEV_CONNECTION_KMWSDLDataTable dataTable = new DataSet.DEV_CONNECTION_KMWSDLDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns a new table holding the rows whose three key columns equal the arguments, or an
        /// empty table when nothing matches. A null argument is sent as DBNull, and in SQL a
        /// comparison with NULL is never true, so any null argument yields an empty table.
        /// </summary>
        public virtual DataSet.DEV_CONNECTION_KMWSDLDataTable GetByPK(string DEVICE_ID, string MAC_ADDRESS, string IP_ADDRESS) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            // Values go in by position, 0 to 2, in the order the parameters were added to command
            // 1. They remain on the shared command after the call.
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(MAC_ADDRESS)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[2].Value = ((object)(IP_ADDRESS)) ?? global::System.DBNull.Value;
            DataSet.DEV_CONNECTION_KMWSDLDataTable dataTable = new DataSet.DEV_CONNECTION_KMWSDLDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns the number of rows inserted, which is 1 for this single VALUES row. A failure
        /// throws from ExecuteNonQuery after the finally block has restored the connection state.
        /// </summary>
        public virtual int Insert(string DEVICE_ID, string MAC_ADDRESS, string IP_ADDRESS, int USE_WSDL, int WSDL_PORT, int WSDL_TIMEOUT, int USE_SSL) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[2];
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(MAC_ADDRESS)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(IP_ADDRESS)) ?? global::System.DBNull.Value;
            // A boxed int is never null, so these four parameters always carry a number and are
            // never sent as DBNull; only the three string arguments can become DBNull.
            command.Parameters[3].Value = ((object)(USE_WSDL)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(WSDL_PORT)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(WSDL_TIMEOUT)) ?? global::System.DBNull.Value;
            command.Parameters[6].Value = ((object)(USE_SSL)) ?? global::System.DBNull.Value;
            // Remembering the prior state leaves a connection the caller opened still open. For
            // example, a caller who opens it to run several inserts finds it open afterwards,
            // while a closed connection is opened here and closed again.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // ConnectionState is a flags enumeration, so the Open bit is tested with a mask and a
            // combined state such as Open with Executing still counts as open.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                // Only a state of exactly Closed triggers closing, so in the usual closed and open
                // cases the connection ends as it began.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Returns how many rows had their settings changed. It returns 0, with nothing written and
        /// no error raised, when no row matches the three original key values.
        /// </summary>
        public virtual int Update(int USE_WSDL, int WSDL_PORT, int WSDL_TIMEOUT, int USE_SSL, string Original_DEVICE_ID, string Original_MAC_ADDRESS, string Original_IP_ADDRESS) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[3];
            // Positions 0 to 3 hold the settings and 4 to 6 the key, following the parameter order
            // of command 3 rather than the column order of the table.
            command.Parameters[0].Value = ((object)(USE_WSDL)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(WSDL_PORT)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(WSDL_TIMEOUT)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(USE_SSL)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(Original_DEVICE_ID)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(Original_MAC_ADDRESS)) ?? global::System.DBNull.Value;
            command.Parameters[6].Value = ((object)(Original_IP_ADDRESS)) ?? global::System.DBNull.Value;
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
        /// Returns the number of rows deleted, 0 when nothing matches; a null key value is sent as
        /// DBNull and so matches no row. Opening and closing follow the same rule as Insert.
        /// </summary>
        public virtual int Delete(string Original_DEVICE_ID, string Original_MAC_ADDRESS, string Original_IP_ADDRESS) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[4];
            command.Parameters[0].Value = ((object)(Original_DEVICE_ID)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(Original_MAC_ADDRESS)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(Original_IP_ADDRESS)) ?? global::System.DBNull.Value;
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
        /// Sends every added, changed or deleted row of the table through the adapter's
        /// InsertCommand, UpdateCommand and DeleteCommand and returns the number of rows affected.
        /// Rows that succeed have their changes accepted, so their state becomes Unchanged.
        /// </summary>
        public virtual int Update(DataSet.DEV_CONNECTION_KMWSDLDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// Works on the table named DEV_CONNECTION_KMWSDL inside the given DataSet; the adapter
        /// throws if the set holds no such table.
        /// </summary>
        public virtual int Update(DataSet dataSet) {
            return this.Adapter.Update(dataSet, "DEV_CONNECTION_KMWSDL");
        }

        /// <summary>
        /// Wraps the single row in a one-element array so it follows the same path as the array
        /// overload.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        /// <summary>
        /// Each row is handled by its RowState and rows in state Unchanged are skipped; an empty
        /// array returns 0.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
