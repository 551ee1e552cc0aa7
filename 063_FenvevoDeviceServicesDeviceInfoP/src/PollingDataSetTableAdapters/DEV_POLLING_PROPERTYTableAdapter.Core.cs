/*
 * Moves rows of the DEV_POLLING_PROPERTY table between a Firebird database and the matching
 * PollingDataSet table. One FbConnection is built from the connection string that the DbController
 * returns. That connection is shared by the adapter's delete, insert and update commands and by
 * the single select command in the command collection. Fill and GetData run that select through
 * the adapter, and the Update overloads send added, changed and deleted rows back through the
 * write commands, finding database rows by their original POLLING_ID and PROPERTY_ID. Adapter,
 * Connection and CommandCollection each build their object on first read, so callers need no setup
 * call before use.
 */
namespace Fenvevo.Device.Services.DeviceInfoPolling.PollingDataSetTableAdapters {
    /// <summary>
    /// TableAdapter of DEV_POLLING_PROPERTY (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DEV_POLLING_PROPERTYTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Created on the first read of Adapter and holds the table mapping and the three write
        /// commands; its SelectCommand is reassigned on every Fill or GetData call.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// Null until Connection is first read or set; every command built afterwards takes this
        /// same instance.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// When true, Fill empties the target table before loading, so repeated calls replace rows
        /// instead of adding to them.
        /// </summary>
        private bool _clearBeforeFill;

        public DEV_POLLING_PROPERTYTableAdapter() {
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// Builds the adapter on first access, which also builds the connection because InitAdapter
        /// reads Connection.
        /// </summary>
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
            // Reading Adapter below may build the adapter for the first time, and InitAdapter
            // reads Connection; because the field is assigned first, that read returns the new
            // value instead of creating a default connection.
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
                // Reading CommandCollection may also build the select command on the spot, and it
                // then picks up the new connection through the getter.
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

        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // "Table" is the name a DbDataAdapter gives the first result set, so this mapping
            // routes its POLLING_ID, PROPERTY_ID and IDPARAM columns into the DEV_POLLING_PROPERTY
            // data table for both Fill and Update.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_POLLING_PROPERTY";
            tableMapping.ColumnMappings.Add("POLLING_ID", "POLLING_ID");
            tableMapping.ColumnMappings.Add("PROPERTY_ID", "PROPERTY_ID");
            tableMapping.ColumnMappings.Add("IDPARAM", "IDPARAM");
            this._adapter.TableMappings.Add(tableMapping);
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Deletion matches only the two key columns, using their original values, so a row
            // whose key was edited in memory still removes the database row it was loaded from;
            // IDPARAM is not compared.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM DEV_POLLING_PROPERTY WHERE (\"POLLING_ID\" = @Original_POLLING_ID) AND (\"PROPERTY_ID\" = @Original_PROPERTY_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_POLLING_ID";
            param.Size = 85;
            param.IsNullable = true;
            param.SourceColumn = "POLLING_ID";
            // Original makes the adapter read the value as loaded or last accepted, not the edited
            // current value.
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_PROPERTY_ID";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "PROPERTY_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Insert sends the current values of all three columns of each added row.
            this._adapter.InsertCommand.CommandText = "INSERT INTO DEV_POLLING_PROPERTY (\"POLLING_ID\", \"PROPERTY_ID\", \"IDPARAM\") VALUES (@POLLING_ID, @PROPERTY_ID, @IDPARAM)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@POLLING_ID";
            param.Size = 85;
            param.IsNullable = true;
            param.SourceColumn = "POLLING_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PROPERTY_ID";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "PROPERTY_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IDPARAM";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "IDPARAM";
            this._adapter.InsertCommand.Parameters.Add(param);
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Writes all three current values and locates the row by its original key; if no
            // database row matches, the adapter treats the zero-row result as a concurrency
            // violation.
            this._adapter.UpdateCommand.CommandText = "UPDATE DEV_POLLING_PROPERTY SET \"POLLING_ID\" = @POLLING_ID, \"PROPERTY_ID\" = @PROPERTY_ID, \"IDPARAM\" = @IDPARAM WHERE (\"POLLING_ID\" = @Original_POLLING_ID) AND (\"PROPERTY_ID\" = @Original_PROPERTY_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@POLLING_ID";
            param.Size = 85;
            param.IsNullable = true;
            param.SourceColumn = "POLLING_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@PROPERTY_ID";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "PROPERTY_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IDPARAM";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "IDPARAM";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_POLLING_ID";
            param.Size = 85;
            param.IsNullable = true;
            param.SourceColumn = "POLLING_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_PROPERTY_ID";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "PROPERTY_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }

        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            // The connection string is read once, when the connection is first built; a later
            // change is seen only if Connection is assigned again.
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        private void InitCommandCollection() {
            // A single slot: index 0 holds the select that Fill and GetData both use.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Reads every row of the table, with no filter or ordering.
            this._commandCollection[0].CommandText = "SELECT \"POLLING_ID\", \"PROPERTY_ID\", \"IDPARAM\" FROM DEV_POLLING_PROPERTY";
        }

        /// <summary>
        /// Assigns the shared select each call, optionally clears the table, then returns the
        /// number of rows the adapter loaded.
        /// </summary>
        public virtual int Fill(PollingDataSet.DEV_POLLING_PROPERTYDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Always loads into a fresh table, so ClearBeforeFill has no effect here.
        /// </summary>
        public virtual PollingDataSet.DEV_POLLING_PROPERTYDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            PollingDataSet.DEV_POLLING_PROPERTYDataTable dataTable = new PollingDataSet.DEV_POLLING_PROPERTYDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Sends each added, modified or deleted row through the matching command and returns the
        /// number of rows affected; unchanged rows issue no command.
        /// </summary>
        public virtual int Update(PollingDataSet.DEV_POLLING_PROPERTYDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// Works on the dataset's DEV_POLLING_PROPERTY table only, reaching its columns through the
        /// same "Table" mapping.
        /// </summary>
        public virtual int Update(PollingDataSet dataSet) {
            return this.Adapter.Update(dataSet, "DEV_POLLING_PROPERTY");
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
        /// Rows are written in array order, and each row's state decides whether insert, update or
        /// delete runs.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
