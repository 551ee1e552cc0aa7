/*
 * Reads and writes rows of the ACC_MEDIA table in a Firebird database through a typed data table,
 * treating DEVICE_ID together with MEDIA_ID as the key that identifies a stored row. The data
 * adapter, the connection and the array of extra commands are each built only when first read. The
 * builders fetch the connection through the Connection property, so whichever piece is touched
 * first also creates the connection from the DbController connection string. The fill methods
 * point the adapter's SelectCommand at one entry of the command array before loading, and the
 * Update overloads send edited rows back through the adapter's insert, update and delete commands.
 * DeleteByDeviceID runs its own command and opens and closes the connection itself.
 */
namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    /// <summary>
    /// TableAdapter of ACC_MEDIA (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ACC_MEDIATableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Created by InitAdapter on first read of Adapter and kept for the life of the component.
        /// It carries the table mapping and the insert, update and delete commands, while its
        /// SelectCommand is reassigned by every fill call.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// The methods below rely on fixed positions in this array: 0 selects every row, 1 selects
        /// by device, and 2 deletes by device.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// Set to true in the constructor, so fills replace the table's contents unless a caller
        /// turns this off.
        /// </summary>
        private bool _clearBeforeFill;

        public ACC_MEDIATableAdapter() {
            this.ClearBeforeFill = true;
        }

        public global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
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
                    this.InitConnection();
                }
                return this._connection;
            }
            // The field is stored before Adapter is read. If the adapter has not been built yet,
            // that read builds it through the Connection getter, which then returns the new value
            // rather than creating a default connection.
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
                // The select commands live in this array, so repointing it makes the next Fill or
                // FillByDeviceID use the new connection as well.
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

        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// The mapping sends the first result set, which the adapter names "Table", into the
        /// ACC_MEDIA data table column by column. Delete and update find the stored row by the
        /// Original versions of DEVICE_ID and MEDIA_ID, so a row whose key columns were edited is
        /// still matched by the values it was loaded with.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACC_MEDIA";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("MEDIA_ID", "MEDIA_ID");
            tableMapping.ColumnMappings.Add("PAPER_SIZE", "PAPER_SIZE");
            tableMapping.ColumnMappings.Add("MEDIA_TYPE", "MEDIA_TYPE");
            this._adapter.TableMappings.Add(tableMapping);
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM ACC_MEDIA WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"MEDIA_ID\" = @Original_MEDIA_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_MEDIA_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "MEDIA_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            // The insert parameters leave SourceVersion at its default, so they take each row's
            // current values.
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO ACC_MEDIA (\"DEVICE_ID\", \"MEDIA_ID\", \"PAPER_SIZE\", \"MEDIA_TYPE\") VALUES (@DEVICE_ID, @MEDIA_ID, @PAPER_SIZE, @MEDIA_TYPE)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MEDIA_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "MEDIA_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PAPER_SIZE";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "PAPER_SIZE";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MEDIA_TYPE";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "MEDIA_TYPE";
            this._adapter.InsertCommand.Parameters.Add(param);
            // For example, a row loaded with MEDIA_ID 'M1' and edited to 'M2' sends @MEDIA_ID =
            // 'M2' and @Original_MEDIA_ID = 'M1', which moves the stored row to the new key.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE ACC_MEDIA SET \"DEVICE_ID\" = @DEVICE_ID, \"MEDIA_ID\" = @MEDIA_ID, \"PAPER_SIZE\" = @PAPER_SIZE, \"MEDIA_TYPE\" = @MEDIA_TYPE WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"MEDIA_ID\" = @Original_MEDIA_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MEDIA_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "MEDIA_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PAPER_SIZE";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "PAPER_SIZE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MEDIA_TYPE";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "MEDIA_TYPE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_MEDIA_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "MEDIA_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }

        /// <summary>
        /// The connection is created but not opened here. The data adapter opens and closes a
        /// closed connection around Fill and Update, and DeleteByDeviceID does the same by hand.
        /// </summary>
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        /// <summary>
        /// The parameters of commands 1 and 2 carry only a name, because FillByDeviceID and
        /// DeleteByDeviceID set the parameter value right before each run.
        /// </summary>
        private void InitCommandCollection() {
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[3];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT \"DEVICE_ID\", \"MEDIA_ID\", \"PAPER_SIZE\", \"MEDIA_TYPE\" FROM ACC_MEDIA";
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT * FROM ACC_MEDIA WHERE DEVICE_ID = @DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[1].Parameters.Add(param);
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "DELETE FROM ACC_MEDIA WHERE DEVICE_ID = @DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[2].Parameters.Add(param);
        }

        /// <summary>
        /// Returns the number of rows the adapter added or refreshed. With ClearBeforeFill false,
        /// the fetched rows are added to whatever the table already holds.
        /// </summary>
        public virtual int Fill(AccountInfoDataSet.ACC_MEDIADataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// The table is new, so ClearBeforeFill has nothing to clear and is not consulted.
        /// </summary>
        public virtual AccountInfoDataSet.ACC_MEDIADataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AccountInfoDataSet.ACC_MEDIADataTable dataTable = new AccountInfoDataSet.ACC_MEDIADataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// A null DEVICE_ID becomes DBNull, and because `DEVICE_ID = NULL` is never true in SQL,
        /// the call loads no rows and returns 0. With clearing on, that leaves the table empty.
        /// SELECT * still lands in the right columns because the table mapping matches them by
        /// name.
        /// </summary>
        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_MEDIADataTable dataTable, string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            // Index 0 is the only parameter of command 1.
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Removes every ACC_MEDIA row of one device in a single statement and returns the number
        /// of rows deleted. It does not go through the data table, so rows already loaded there
        /// stay as they are.
        /// </summary>
        public virtual int DeleteByDeviceID(string DEVICE_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[2];
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            // ConnectionState is a flags value, so the check tests the Open bit rather than
            // comparing the whole value.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only if it was closed on entry, so a connection the
                // caller opened is left open after the delete, even when the delete throws.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// The adapter runs the insert, update or delete command that matches each row's RowState
        /// and returns the number of rows it saved. If an update or delete matches no stored row,
        /// the adapter raises a DBConcurrencyException.
        /// </summary>
        public virtual int Update(AccountInfoDataSet.ACC_MEDIADataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// Only the dataset table named ACC_MEDIA is saved, through the same mapping.
        /// </summary>
        public virtual int Update(AccountInfoDataSet dataSet) {
            return this.Adapter.Update(dataSet, "ACC_MEDIA");
        }

        /// <summary>
        /// Wraps the single row in an array so it goes through the same row-array path as the next
        /// overload.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
