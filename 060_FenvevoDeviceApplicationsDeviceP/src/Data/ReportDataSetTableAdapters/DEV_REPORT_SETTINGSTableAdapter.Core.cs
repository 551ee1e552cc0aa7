/*
 * Reads and writes the DEV_REPORT_SETTINGS table of a Firebird database through a typed
 * ReportDataSet table. It uses one select command and an adapter whose insert, update and delete
 * commands find rows by REPORT_ID. The connection, the adapter and the command array are each
 * built lazily on first read of their properties. Both Adapter and CommandCollection read
 * Connection while being built, so all commands share one connection object. Fill and GetData
 * point the adapter's SelectCommand at CommandCollection[0] before loading, and the Update
 * overloads pass changed rows to the adapter, which picks a command from each row's state.
 */
namespace Fenvevo.Device.Applications.DevicePropertiesReport.Data.ReportDataSetTableAdapters {
    /// <summary>
    /// TableAdapter of DEV_REPORT_SETTINGS (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DEV_REPORT_SETTINGSTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Built by InitAdapter on first read of Adapter. It holds the table mapping and the three
        /// write commands, and every Fill or GetData sets its SelectCommand again.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// Created on first read of Connection from the controller's connection string, or replaced
        /// through the setter. It is not opened here: the adapter opens a closed connection around
        /// each fill or update and closes it again.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Holds the select commands; only index 0 exists, and it reads the whole table.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// Only Fill reads this; GetData always loads into a fresh table.
        /// </summary>
        private bool _clearBeforeFill;

        /// <summary>
        /// Clearing is on by default, so a Fill replaces the table's rows rather than adding to
        /// them.
        /// </summary>
        public DEV_REPORT_SETTINGSTableAdapter() {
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

        /// <summary>
        /// Swapping the connection has to reach every command, because each command got its own
        /// reference when it was built.
        /// </summary>
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored before Adapter is read. If the adapter is not built yet,
                // InitAdapter reads Connection and so gets this new value instead of creating a
                // connection from the default string.
                this._connection = value;
                // A write command can be null if it was cleared through Adapter, so each one is
                // checked before it is moved to the new connection.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection may build the array here, already on the new
                // connection, and the loop then assigns the same value again. SelectCommand is not
                // touched, but Fill and GetData reset it from this array on every call.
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
        /// When false, Fill adds rows to those already in the table. If the table defines a primary
        /// key, rows whose key matches an existing row refresh that row instead of being
        /// duplicated.
        /// </summary>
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
            // "Table" is the name the adapter gives the first result set of a fill, so this
            // mapping routes the select's rows into the DEV_REPORT_SETTINGS table. Every column
            // keeps its own name.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_REPORT_SETTINGS";
            tableMapping.ColumnMappings.Add("REPORT_ID", "REPORT_ID");
            tableMapping.ColumnMappings.Add("REPORT_NAME", "REPORT_NAME");
            tableMapping.ColumnMappings.Add("LAST_REPORT", "LAST_REPORT");
            tableMapping.ColumnMappings.Add("REPORT_MODE", "REPORT_MODE");
            tableMapping.ColumnMappings.Add("MONTH_DAY", "MONTH_DAY");
            tableMapping.ColumnMappings.Add("WEEK_DAY", "WEEK_DAY");
            tableMapping.ColumnMappings.Add("TIME", "TIME");
            tableMapping.ColumnMappings.Add("EMAIL_ADDRESSES", "EMAIL_ADDRESSES");
            tableMapping.ColumnMappings.Add("FILE_FORMAT", "FILE_FORMAT");
            tableMapping.ColumnMappings.Add("EMAIL_SUBJECT", "EMAIL_SUBJECT");
            tableMapping.ColumnMappings.Add("REAL_MONTH_DAY", "REAL_MONTH_DAY");
            this._adapter.TableMappings.Add(tableMapping);
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            // The delete matches only on the row's original REPORT_ID, so a row is removed by the
            // key it was loaded with even if that key was edited since. No other column is
            // compared.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM DEV_REPORT_SETTINGS WHERE (\"REPORT_ID\" = @Original_REPORT_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_REPORT_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "REPORT_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            // The insert binds all eleven columns from the row's current values. Text parameters
            // carry a size (64 for the id, 256 for name and subject, 1024 for the address list),
            // and number and date parameters carry a DbType instead.
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO DEV_REPORT_SETTINGS (\"REPORT_ID\", \"REPORT_NAME\", \"LAST_REPORT\", \"REPORT_MODE\", \"MONTH_DAY\", \"WEEK_DAY\", \"TIME\", \"EMAIL_ADDRESSES\", \"FILE_FORMAT\", \"EMAIL_SUBJECT\", \"REAL_MONTH_DAY\") VALUES (@REPORT_ID, @REPORT_NAME, @LAST_REPORT, @REPORT_MODE, @MONTH_DAY, @WEEK_DAY, @TIME, @EMAIL_ADDRESSES, @FILE_FORMAT, @EMAIL_SUBJECT, @REAL_MONTH_DAY)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@REPORT_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "REPORT_ID";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@REPORT_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "REPORT_NAME";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@LAST_REPORT";
            param.DbType = global::System.Data.DbType.DateTime;
            param.IsNullable = true;
            param.SourceColumn = "LAST_REPORT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@REPORT_MODE";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "REPORT_MODE";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MONTH_DAY";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "MONTH_DAY";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WEEK_DAY";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "WEEK_DAY";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@TIME";
            param.DbType = global::System.Data.DbType.DateTime;
            param.IsNullable = true;
            param.SourceColumn = "TIME";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@EMAIL_ADDRESSES";
            param.Size = 1024;
            param.IsNullable = true;
            param.SourceColumn = "EMAIL_ADDRESSES";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@FILE_FORMAT";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "FILE_FORMAT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@EMAIL_SUBJECT";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "EMAIL_SUBJECT";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@REAL_MONTH_DAY";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "REAL_MONTH_DAY";
            this._adapter.InsertCommand.Parameters.Add(param);
            // The update rewrites every column, the key included, and finds the row by its loaded
            // key. A row loaded with REPORT_ID "A" and edited to "B" runs SET "REPORT_ID" = 'B' …
            // WHERE "REPORT_ID" = 'A'. If no row matches, the adapter treats the zero count as a
            // concurrency conflict and throws DBConcurrencyException.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE DEV_REPORT_SETTINGS SET \"REPORT_ID\" = @REPORT_ID, \"REPORT_NAME\" = @REPORT_NAME, \"LAST_REPORT\" = @LAST_REPORT, \"REPORT_MODE\" = @REPORT_MODE, \"MONTH_DAY\" = @MONTH_DAY, \"WEEK_DAY\" = @WEEK_DAY, \"TIME\" = @TIME, \"EMAIL_ADDRESSES\" = @EMAIL_ADDRESSES, \"FILE_FORMAT\" = @FILE_FORMAT, \"EMAIL_SUBJECT\" = @EMAIL_SUBJECT, \"REAL_MONTH_DAY\" = @REAL_MONTH_DAY WHERE (\"REPORT_ID\" = @Original_REPORT_ID)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@REPORT_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "REPORT_ID";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@REPORT_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "REPORT_NAME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@LAST_REPORT";
            param.DbType = global::System.Data.DbType.DateTime;
            param.IsNullable = true;
            param.SourceColumn = "LAST_REPORT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@REPORT_MODE";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "REPORT_MODE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MONTH_DAY";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "MONTH_DAY";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@WEEK_DAY";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "WEEK_DAY";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@TIME";
            param.DbType = global::System.Data.DbType.DateTime;
            param.IsNullable = true;
            param.SourceColumn = "TIME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@EMAIL_ADDRESSES";
            param.Size = 1024;
            param.IsNullable = true;
            param.SourceColumn = "EMAIL_ADDRESSES";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@FILE_FORMAT";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "FILE_FORMAT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@EMAIL_SUBJECT";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "EMAIL_SUBJECT";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@REAL_MONTH_DAY";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "REAL_MONTH_DAY";
            this._adapter.UpdateCommand.Parameters.Add(param);
            // This parameter takes the Original version of REPORT_ID, while @REPORT_ID above takes
            // the Current one. Without it, the WHERE clause would look for the edited key and miss
            // the stored row.
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_REPORT_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "REPORT_ID";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }

        /// <summary>
        /// The connection string is fetched from whatever controller DbControllerFactory returns at
        /// the moment the connection is built. The connection is neither opened nor tested here.
        /// </summary>
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        /// <summary>
        /// The one command reads the whole table with no WHERE clause and no ORDER BY, so row order
        /// is whatever the database returns.
        /// </summary>
        private void InitCommandCollection() {
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT \"REPORT_ID\", \"REPORT_NAME\", \"LAST_REPORT\", \"REPORT_MODE\", \"MONTH_DAY\", \"WEEK_DAY\", \"TIME\", \"EMAIL_ADDRESSES\", \"FILE_FORMAT\", \"EMAIL_SUBJECT\", \"REAL_MONTH_DAY\" FROM DEV_REPORT_SETTINGS";
        }

        /// <summary>
        /// Returns the number of rows the adapter added or refreshed. With ClearBeforeFill on, the
        /// table is emptied first, so it ends holding exactly the rows read. A null table throws
        /// before any query runs.
        /// </summary>
        public virtual int Fill(ReportDataSet.DEV_REPORT_SETTINGSDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Builds a new table on each call, so ClearBeforeFill has no effect here, and the row
        /// count that Fill reports is dropped.
        /// </summary>
        public virtual ReportDataSet.DEV_REPORT_SETTINGSDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            ReportDataSet.DEV_REPORT_SETTINGSDataTable dataTable = new ReportDataSet.DEV_REPORT_SETTINGSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Runs the insert, update or delete command for each added, modified or deleted row and
        /// skips unchanged rows. Each row's changes are accepted once its command succeeds, and the
        /// return value is the number of rows written.
        /// </summary>
        public virtual int Update(ReportDataSet.DEV_REPORT_SETTINGSDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// The name "DEV_REPORT_SETTINGS" picks which table of the set is written; changes in the
        /// set's other tables are not sent.
        /// </summary>
        public virtual int Update(ReportDataSet dataSet) {
            return this.Adapter.Update(dataSet, "DEV_REPORT_SETTINGS");
        }

        /// <summary>
        /// Wraps the single row in a one-element array so it takes the same path as the array
        /// overload.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        /// <summary>
        /// The commands bind parameters by this table's column names, so every row passed needs
        /// those columns, whatever table it belongs to.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
