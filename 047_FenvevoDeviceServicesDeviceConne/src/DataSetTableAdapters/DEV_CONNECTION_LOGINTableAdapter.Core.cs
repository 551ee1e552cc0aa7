/*
 * Reads and writes rows of the Firebird table DEV_CONNECTION_LOGIN, keyed by DEVICE_ID. One
 * FbConnection, built on first use from the connection string that DbControllerFactory's
 * controller returns, is shared by an FbDataAdapter and by a fixed five-slot array of direct
 * commands. Fill, GetData and GetByPk point the adapter's SelectCommand at slot 0 or 1 and let the
 * adapter load a typed table. Insert, Update and Delete with scalar arguments run slots 2 to 4
 * directly and return affected-row counts. The Update overloads taking tables, data sets or rows
 * push pending row changes through the adapter's own insert, update and delete commands.
 * Connection, adapter and command array are each created lazily, so they come into being in
 * whatever order a caller first touches them.
 */
namespace Fenvevo.Device.Services.DeviceConnection.DataSetTableAdapters {
    /// <summary>
    /// TableAdapter of DEV_CONNECTION_LOGIN (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DEV_CONNECTION_LOGINTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Stays null until Adapter is first read. InitAdapter gives it the table mapping and its
        /// insert, update and delete commands but no SelectCommand, which the reading methods
        /// assign on every call.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// Stays null until Connection is first read or set, and is the one connection every
        /// command built here is bound to.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Five commands reached by fixed position: 0 selects all rows, 1 selects by key, 2
        /// inserts, 3 updates and 4 deletes. The public methods set parameters by index, so each
        /// slot's parameter order must match the placeholders in its SQL.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// Read only by Fill; GetData and GetByPk always fill a brand-new table, so this flag has
        /// no effect on them.
        /// </summary>
        private bool _clearBeforeFill;

        /// <summary>
        /// Only sets ClearBeforeFill, so by default Fill replaces a table's contents instead of
        /// appending. No connection or command exists until a property is read.
        /// </summary>
        public DEV_CONNECTION_LOGINTableAdapter() {
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// Reading this builds the adapter on first access, and because InitAdapter binds its
        /// commands to Connection, it also creates the connection if none exists yet.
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
        /// Internal, so only code in the same assembly can swap the connection. The getter creates
        /// an unopened connection on first read.
        /// </summary>
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            // The field is assigned before Adapter and CommandCollection are read. If either has
            // not been built yet, reading it here builds it, and the init code then takes this new
            // value from Connection instead of creating a default connection. Reversing the order
            // would build the commands against a second, default connection.
            set {
                this._connection = value;
                // Each adapter command is rebound only if present. After InitAdapter all three
                // exist, so in practice every one follows the new connection.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection may build all five commands here. The null check skips
                // empty slots, so a partly filled array would not throw.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        public global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        /// <summary>
        /// When true, Fill empties the target table before loading. When false, rows are added to
        /// what the table already holds.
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
        /// Builds the adapter used by Fill, GetData, GetByPk and the row-based Update overloads. It
        /// binds every command to Connection, so calling it first also creates the connection.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            // "Table" is the name DbDataAdapter gives the first result set. Mapping it to
            // DEV_CONNECTION_LOGIN lets the adapter fill the typed table and find it again by name
            // in Update(DataSet). Every column maps to a column of the same name.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_CONNECTION_LOGIN";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("USER_LIST_USERNAME", "USER_LIST_USERNAME");
            tableMapping.ColumnMappings.Add("USER_LIST_PASSWORD", "USER_LIST_PASSWORD");
            tableMapping.ColumnMappings.Add("ACCOUNTING_ADMINISTRATOR_CODE", "ACCOUNTING_ADMINISTRATOR_CODE");
            tableMapping.ColumnMappings.Add("USER_INFORMATION", "USER_INFORMATION");
            tableMapping.ColumnMappings.Add("AUTHENTICATE_MODE", "AUTHENTICATE_MODE");
            tableMapping.ColumnMappings.Add("USERNAME_FOR_ACCOUNTING", "USERNAME_FOR_ACCOUNTING");
            tableMapping.ColumnMappings.Add("PASSWORD_FOR_ACCOUNTING", "PASSWORD_FOR_ACCOUNTING");
            this._adapter.TableMappings.Add(tableMapping);
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            // Used by the adapter for rows whose RowState is Deleted. The row is matched only by
            // its key.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM DEV_CONNECTION_LOGIN WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            // Taking the Original version means the row is found under the key it was loaded with,
            // even if DEVICE_ID was edited in memory afterwards.
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Values come from the current version of each added row, through SourceColumn. The
            // parameters below are added in the same order as the VALUES list.
            this._adapter.InsertCommand.CommandText = "INSERT INTO DEV_CONNECTION_LOGIN (\"DEVICE_ID\", \"USER_LIST_USERNAME\", \"USER_LIST_PASSWORD\", \"ACCOUNTING_ADMINISTRATOR_CODE\", \"USER_INFORMATION\", \"AUTHENTICATE_MODE\", \"USERNAME_FOR_ACCOUNTING\", \"PASSWORD_FOR_ACCOUNTING\") VALUES (@DEVICE_ID, @USER_LIST_USERNAME, @USER_LIST_PASSWORD, @ACCOUNTING_ADMINISTRATOR_CODE, @USER_INFORMATION, @AUTHENTICATE_MODE, @USERNAME_FOR_ACCOUNTING, @PASSWORD_FOR_ACCOUNTING)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            // Sizes are 64 for the key, 2048 for the username and password lists and the
            // accounting credentials, and 512 for the administrator code. Text parameters carry no
            // DbType, so the provider infers one from each value.
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_LIST_USERNAME";
            param.Size = 2048;
            param.IsNullable = true;
            param.SourceColumn = "USER_LIST_USERNAME";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_LIST_PASSWORD";
            param.Size = 2048;
            param.IsNullable = true;
            param.SourceColumn = "USER_LIST_PASSWORD";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNTING_ADMINISTRATOR_CODE";
            param.Size = 512;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNTING_ADMINISTRATOR_CODE";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_INFORMATION";
            // The two integer columns get an explicit Int32 type; every other parameter here is a
            // sized text value.
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "USER_INFORMATION";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@AUTHENTICATE_MODE";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "AUTHENTICATE_MODE";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USERNAME_FOR_ACCOUNTING";
            param.Size = 2048;
            param.IsNullable = true;
            param.SourceColumn = "USERNAME_FOR_ACCOUNTING";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PASSWORD_FOR_ACCOUNTING";
            param.Size = 2048;
            param.IsNullable = true;
            param.SourceColumn = "PASSWORD_FOR_ACCOUNTING";
            this._adapter.InsertCommand.Parameters.Add(param);
            // Unlike slot 3 of CommandCollection, this statement also writes DEVICE_ID. A row
            // whose key was edited in memory gets the new key written to the record found under
            // its original key.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE DEV_CONNECTION_LOGIN SET \"DEVICE_ID\" = @DEVICE_ID, \"USER_LIST_USERNAME\" = @USER_LIST_USERNAME, \"USER_LIST_PASSWORD\" = @USER_LIST_PASSWORD, \"ACCOUNTING_ADMINISTRATOR_CODE\" = @ACCOUNTING_ADMINISTRATOR_CODE, \"USER_INFORMATION\" = @USER_INFORMATION, \"AUTHENTICATE_MODE\" = @AUTHENTICATE_MODE, \"USERNAME_FOR_ACCOUNTING\" = @USERNAME_FOR_ACCOUNTING, \"PASSWORD_FOR_ACCOUNTING\" = @PASSWORD_FOR_ACCOUNTING WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_LIST_USERNAME";
            param.Size = 2048;
            param.IsNullable = true;
            param.SourceColumn = "USER_LIST_USERNAME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_LIST_PASSWORD";
            param.Size = 2048;
            param.IsNullable = true;
            param.SourceColumn = "USER_LIST_PASSWORD";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNTING_ADMINISTRATOR_CODE";
            param.Size = 512;
            param.IsNullable = true;
            param.SourceColumn = "ACCOUNTING_ADMINISTRATOR_CODE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_INFORMATION";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "USER_INFORMATION";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@AUTHENTICATE_MODE";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "AUTHENTICATE_MODE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USERNAME_FOR_ACCOUNTING";
            param.Size = 2048;
            param.IsNullable = true;
            param.SourceColumn = "USERNAME_FOR_ACCOUNTING";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PASSWORD_FOR_ACCOUNTING";
            param.Size = 2048;
            param.IsNullable = true;
            param.SourceColumn = "PASSWORD_FOR_ACCOUNTING";
            this._adapter.UpdateCommand.Parameters.Add(param);
            // Comes last and reads the Original version, so the WHERE clause targets the row as it
            // was loaded, not as it is after editing.
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }

        /// <summary>
        /// Creates the connection without opening it; each caller opens and closes it as needed.
        /// The connection string is read once here, so later changes from the controller do not
        /// reach an existing instance.
        /// </summary>
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        /// <summary>
        /// Fills all five slots at once. Unlike the adapter's commands, these parameters have no
        /// Size, SourceColumn or nullability, only names and, for the two integers, DbType. They
        /// carry just what the scalar methods assign by index.
        /// </summary>
        private void InitCommandCollection() {
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[5];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // The explicit column list matches the table mapping one to one. Fill and GetData use
            // this slot.
            this._commandCollection[0].CommandText = "SELECT \"DEVICE_ID\", \"USER_LIST_USERNAME\", \"USER_LIST_PASSWORD\", \"ACCOUNTING_ADMINISTRATOR_CODE\", \"USER_INFORMATION\", \"AUTHENTICATE_MODE\", \"USERNAME_FOR_ACCOUNTING\", \"PASSWORD_FOR_ACCOUNTING\" FROM DEV_CONNECTION_LOGIN";
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Uses SELECT *, so columns come back in table order. The adapter's mapping matches
            // them by name, so order does not matter.
            this._commandCollection[1].CommandText = "SELECT * FROM DEV_CONNECTION_LOGIN WHERE DEVICE_ID = @DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[1].Parameters.Add(param);
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Same statement as the adapter's InsertCommand. The eight parameters below follow the
            // column order that Insert relies on when it sets indexes 0 to 7.
            this._commandCollection[2].CommandText = "INSERT INTO DEV_CONNECTION_LOGIN (\"DEVICE_ID\", \"USER_LIST_USERNAME\", \"USER_LIST_PASSWORD\", \"ACCOUNTING_ADMINISTRATOR_CODE\", \"USER_INFORMATION\", \"AUTHENTICATE_MODE\", \"USERNAME_FOR_ACCOUNTING\", \"PASSWORD_FOR_ACCOUNTING\") VALUES (@DEVICE_ID, @USER_LIST_USERNAME, @USER_LIST_PASSWORD, @ACCOUNTING_ADMINISTRATOR_CODE, @USER_INFORMATION, @AUTHENTICATE_MODE, @USERNAME_FOR_ACCOUNTING, @PASSWORD_FOR_ACCOUNTING)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_LIST_USERNAME";
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_LIST_PASSWORD";
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNTING_ADMINISTRATOR_CODE";
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_INFORMATION";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@AUTHENTICATE_MODE";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USERNAME_FOR_ACCOUNTING";
            this._commandCollection[2].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PASSWORD_FOR_ACCOUNTING";
            this._commandCollection[2].Parameters.Add(param);
            this._commandCollection[3] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[3].Connection = this.Connection;
            // Leaves DEVICE_ID out of SET, so a key can never be changed through the scalar
            // Update. Only the adapter path can change it.
            this._commandCollection[3].CommandText = "UPDATE DEV_CONNECTION_LOGIN SET \"USER_LIST_USERNAME\" = @USER_LIST_USERNAME, \"USER_LIST_PASSWORD\" = @USER_LIST_PASSWORD, \"ACCOUNTING_ADMINISTRATOR_CODE\" = @ACCOUNTING_ADMINISTRATOR_CODE, \"USER_INFORMATION\" = @USER_INFORMATION, \"AUTHENTICATE_MODE\" = @AUTHENTICATE_MODE, \"USERNAME_FOR_ACCOUNTING\" = @USERNAME_FOR_ACCOUNTING, \"PASSWORD_FOR_ACCOUNTING\" = @PASSWORD_FOR_ACCOUNTING WHERE \"DEVICE_ID\" = @Original_DEVICE_ID";
            // Parameters 0 to 6 are the seven SET values in statement order, and 7 is the key.
            // Update(string, ...) writes them by those indexes.
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_LIST_USERNAME";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_LIST_PASSWORD";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNTING_ADMINISTRATOR_CODE";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USER_INFORMATION";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@AUTHENTICATE_MODE";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@USERNAME_FOR_ACCOUNTING";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PASSWORD_FOR_ACCOUNTING";
            this._commandCollection[3].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            this._commandCollection[3].Parameters.Add(param);
            this._commandCollection[4] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[4].Connection = this.Connection;
            // Deletes by key alone. With a key that matches nothing it simply affects zero rows.
            this._commandCollection[4].CommandText = "DELETE FROM DEV_CONNECTION_LOGIN WHERE \"DEVICE_ID\" = @Original_DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            this._commandCollection[4].Parameters.Add(param);
        }

        /// <summary>
        /// Returns the count DbDataAdapter.Fill reports for rows added or refreshed. For example,
        /// with five matching records and ClearBeforeFill true, the table ends with exactly those
        /// five rows and 5 is returned.
        /// </summary>
        public virtual int Fill(DataSet.DEV_CONNECTION_LOGINDataTable dataTable) {
            // SelectCommand is shared state that GetByPk also changes, so it is reassigned here on
            // every call. Without this, a call after GetByPk would rerun the keyed query.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The adapter opens the connection itself if it is closed and closes it again
            // afterwards, so no open and close handling appears here.
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Returns a new table holding every row and never touches a table the caller already has.
        /// The row count from Fill is discarded.
        /// </summary>
        public virtual DataSet.DEV_CONNECTION_LOGINDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DataSet.DEV_CONNECTION_LOGINDataTable dataTable = new DataSet.DEV_CONNECTION_LOGINDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns a table with zero or one row for the given key. A null key is sent as DBNull,
        /// and since comparing with NULL is never true in SQL, that yields an empty table.
        /// </summary>
        public virtual DataSet.DEV_CONNECTION_LOGINDataTable GetByPk(string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            // Slot 1 has exactly one parameter, so index 0 is @DEVICE_ID. This value stays on the
            // shared command until the next GetByPk call replaces it.
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            DataSet.DEV_CONNECTION_LOGINDataTable dataTable = new DataSet.DEV_CONNECTION_LOGINDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Writes one row directly, without a DataTable, and returns ExecuteNonQuery's count: 1 on
        /// success. A duplicate key or an overlong value surfaces as an exception from the
        /// provider.
        /// </summary>
        public virtual int Insert(string DEVICE_ID, string USER_LIST_USERNAME, string USER_LIST_PASSWORD, string ACCOUNTING_ADMINISTRATOR_CODE, int USER_INFORMATION, int AUTHENTICATE_MODE, string USERNAME_FOR_ACCOUNTING, string PASSWORD_FOR_ACCOUNTING) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[2];
            // Null strings become DBNull, so a null argument stores NULL in that column. Indexes
            // follow the VALUES order of slot 2.
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(USER_LIST_USERNAME)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(USER_LIST_PASSWORD)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(ACCOUNTING_ADMINISTRATOR_CODE)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(USER_INFORMATION)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(AUTHENTICATE_MODE)) ?? global::System.DBNull.Value;
            command.Parameters[6].Value = ((object)(USERNAME_FOR_ACCOUNTING)) ?? global::System.DBNull.Value;
            command.Parameters[7].Value = ((object)(PASSWORD_FOR_ACCOUNTING)) ?? global::System.DBNull.Value;
            // The state is captured before any open, so the finally block can restore it.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested with a mask rather than
            // by equality. The connection is opened only if it is not already open.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                // Closes only what this method opened. For example, if the caller had opened the
                // connection to run several statements, the previous state was Open and it stays
                // open. Because this runs in finally, a failed statement still closes a connection
                // opened here.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every non-key column of the row whose DEVICE_ID equals Original_DEVICE_ID. It
        /// returns 0, with no exception, when no such row exists. It uses the same open and close
        /// pattern as Insert.
        /// </summary>
        public virtual int Update(string USER_LIST_USERNAME, string USER_LIST_PASSWORD, string ACCOUNTING_ADMINISTRATOR_CODE, int USER_INFORMATION, int AUTHENTICATE_MODE, string USERNAME_FOR_ACCOUNTING, string PASSWORD_FOR_ACCOUNTING, string Original_DEVICE_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[3];
            // Indexes 0 to 6 follow the SET order of slot 3, and index 7 is the WHERE key.
            // Reordering the arguments would silently write values into the wrong columns.
            command.Parameters[0].Value = ((object)(USER_LIST_USERNAME)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(USER_LIST_PASSWORD)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(ACCOUNTING_ADMINISTRATOR_CODE)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(USER_INFORMATION)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(AUTHENTICATE_MODE)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(USERNAME_FOR_ACCOUNTING)) ?? global::System.DBNull.Value;
            command.Parameters[6].Value = ((object)(PASSWORD_FOR_ACCOUNTING)) ?? global::System.DBNull.Value;
            command.Parameters[7].Value = ((object)(Original_DEVICE_ID)) ?? global::System.DBNull.Value;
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
        /// Returns 1 when the row existed and 0 when it did not. A null key becomes DBNull and
        /// matches nothing. It uses the same open and close pattern as Insert.
        /// </summary>
        public virtual int Delete(string Original_DEVICE_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[4];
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
        /// The adapter sends each changed row through InsertCommand, UpdateCommand or DeleteCommand
        /// according to its RowState and returns the number of rows affected. If an update or
        /// delete affects no row, DbDataAdapter throws DBConcurrencyException.
        /// </summary>
        public virtual int Update(DataSet.DEV_CONNECTION_LOGINDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        public virtual int Update(DataSet dataSet) {
            // Works on the set's table named DEV_CONNECTION_LOGIN, the same name the table mapping
            // targets.
            return this.Adapter.Update(dataSet, "DEV_CONNECTION_LOGIN");
        }

        public virtual int Update(global::System.Data.DataRow dataRow) {
            // Wraps the single row in a one-element array, so it goes through the same row-array
            // path as the overload below.
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            // Only rows whose RowState is Added, Modified or Deleted produce commands. Unchanged
            // rows are skipped and are not counted.
            return this.Adapter.Update(dataRows);
        }
    }
}
