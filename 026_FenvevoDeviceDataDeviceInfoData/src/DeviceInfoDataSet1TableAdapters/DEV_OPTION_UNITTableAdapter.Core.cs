/*
 * Reads and writes the DEV_OPTION_UNIT table of a Firebird database for a typed data table. The
 * adapter, the connection and the select command are each built on first use. Building the adapter
 * reads Connection, so the first touch of Adapter also triggers the connection string lookup
 * through DbControllerFactory. Fill and GetData install the single SELECT before reading, while
 * the Update overloads hand rows to FbDataAdapter, which picks the INSERT, UPDATE or DELETE
 * command by each row's state. The UPDATE and DELETE commands find a row by DEVICE_ID,
 * UNIT_CATEGORY and UNIT_INDEX.
 */
namespace Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDataSet1TableAdapters {
    /// <summary>
    /// TableAdapter of DEV_OPTION_UNIT (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DEV_OPTION_UNITTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Created lazily by InitAdapter through the Adapter getter; it holds the table mapping and
        /// the write commands, while SelectCommand is set by Fill and GetData.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// Shared by every command; it is built on the first read of Connection or replaced through
        /// the setter.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Holds one entry, the SELECT of all four columns, which Fill and GetData both use at
        /// index 0.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// When true, Fill empties the table before loading; the constructor sets it to true.
        /// </summary>
        private bool _clearBeforeFill;

        public DEV_OPTION_UNITTableAdapter() {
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
            // The field is assigned first so that, if reading Adapter or CommandCollection below
            // builds them for the first time, their commands pick up the new connection; commands
            // that already exist are repointed one by one.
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
        /// Builds the adapter's mapping and its DELETE, INSERT and UPDATE commands; reading
        /// this.Connection here creates the connection if none has been set.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // Results are read under the default source name Table, so this mapping sends those
            // rows into DEV_OPTION_UNIT with each column kept under its own name.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_OPTION_UNIT";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("UNIT_CATEGORY", "UNIT_CATEGORY");
            tableMapping.ColumnMappings.Add("UNIT_INDEX", "UNIT_INDEX");
            tableMapping.ColumnMappings.Add("UNIT_NAME", "UNIT_NAME");
            this._adapter.TableMappings.Add(tableMapping);
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Original-version parameters take the key values as they were when loaded, so a row
            // whose key was edited is still found under its stored key; UNIT_NAME plays no part in
            // the match.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM DEV_OPTION_UNIT WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"UNIT_CATEGORY\" = @Original_UNIT_CATEGORY) AND (\"UNIT_INDEX\" = @Original_UNIT_INDEX)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            // The string key columns are bounded at 64 and UNIT_NAME at 256, while UNIT_INDEX is
            // typed Int32 instead of sized.
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_UNIT_CATEGORY";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_CATEGORY";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_UNIT_INDEX";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_INDEX";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Insert parameters read the row's current version, the default when SourceVersion is
            // not set.
            this._adapter.InsertCommand.CommandText = "INSERT INTO DEV_OPTION_UNIT (\"DEVICE_ID\", \"UNIT_CATEGORY\", \"UNIT_INDEX\", \"UNIT_NAME\") VALUES (@DEVICE_ID, @UNIT_CATEGORY, @UNIT_INDEX, @UNIT_NAME)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@UNIT_CATEGORY";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_CATEGORY";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@UNIT_INDEX";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_INDEX";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@UNIT_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_NAME";
            this._adapter.InsertCommand.Parameters.Add(param);
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // SET takes current values and WHERE takes original ones; for example, a row loaded as
            // (D1, C1, 1) with UNIT_INDEX changed to 2 runs SET with index 2 and WHERE with index
            // 1.
            this._adapter.UpdateCommand.CommandText = "UPDATE DEV_OPTION_UNIT SET \"DEVICE_ID\" = @DEVICE_ID, \"UNIT_CATEGORY\" = @UNIT_CATEGORY, \"UNIT_INDEX\" = @UNIT_INDEX, \"UNIT_NAME\" = @UNIT_NAME WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"UNIT_CATEGORY\" = @Original_UNIT_CATEGORY) AND (\"UNIT_INDEX\" = @Original_UNIT_INDEX)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@UNIT_CATEGORY";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_CATEGORY";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@UNIT_INDEX";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_INDEX";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@UNIT_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_NAME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_UNIT_CATEGORY";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_CATEGORY";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_UNIT_INDEX";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "UNIT_INDEX";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }

        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            // The connection string is asked of DbControllerFactory's controller once per adapter,
            // when Connection is first read without having been set.
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        private void InitCommandCollection() {
            // Sized for exactly one command; adding a query means growing this array and using a
            // new index.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // There is no WHERE clause, so Fill and GetData always load every row of the table.
            this._commandCollection[0].CommandText = "SELECT \"DEVICE_ID\", \"UNIT_CATEGORY\", \"UNIT_INDEX\", \"UNIT_NAME\" FROM DEV_OPTION_UNIT";
        }

        public virtual int Fill(DeviceInfoDataSet1.DEV_OPTION_UNITDataTable dataTable) {
            // The select command is set on every call because InitAdapter never sets one.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // With ClearBeforeFill false, the existing rows stay and the loaded ones are added to
            // them, refreshing rows whose primary key matches when the table defines one.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Returns the number of rows added or refreshed, for instance 3 for a database table
            // holding three units.
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// This always fills a new table, so ClearBeforeFill has no effect here and the row count
        /// is discarded.
        /// </summary>
        public virtual DeviceInfoDataSet1.DEV_OPTION_UNITDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DeviceInfoDataSet1.DEV_OPTION_UNITDataTable dataTable = new DeviceInfoDataSet1.DEV_OPTION_UNITDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Each row's state chooses the command: Added runs INSERT, Modified runs UPDATE, Deleted
        /// runs DELETE, and unchanged rows are skipped. The return is the total of affected rows,
        /// and an UPDATE or DELETE that affects none raises DBConcurrencyException.
        /// </summary>
        public virtual int Update(DeviceInfoDataSet1.DEV_OPTION_UNITDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        public virtual int Update(DeviceInfoDataSet1 dataSet) {
            // The name selects the data set's DEV_OPTION_UNIT table to write.
            return this.Adapter.Update(dataSet, "DEV_OPTION_UNIT");
        }

        public virtual int Update(global::System.Data.DataRow dataRow) {
            // A single row is wrapped in a one-element array and goes down the same path as the
            // array overload.
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
