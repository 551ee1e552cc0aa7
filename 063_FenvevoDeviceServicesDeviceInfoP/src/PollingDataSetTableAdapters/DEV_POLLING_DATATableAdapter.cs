/*
 * Reads and writes rows of the Firebird table DEV_POLLING_DATA through the typed table
 * PollingDataSet.DEV_POLLING_DATADataTable, using one FbDataAdapter and one FbConnection that are
 * built lazily on first use. The Adapter, Connection and CommandCollection getters each create
 * their object on demand, and the builders read Connection, so every command ends up sharing the
 * same connection object. Fill and GetData run the single SELECT. The table, dataset and row
 * Update overloads let the adapter pick INSERT, UPDATE or DELETE for each row by its state.
 * Delete, Insert and the value-based Update overloads instead fill positional parameters and run
 * one command directly. UPDATE and DELETE only touch a row whose stored values all still equal the
 * given original values.
 */
namespace Fenvevo.Device.Services.DeviceInfoPolling.PollingDataSetTableAdapters {
    using System.Data;
    using Fenvevo.Device.Services.DeviceInfoPolling;
    using FirebirdSql.Data.FirebirdClient;
    using System.Data.Common;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class DEV_POLLING_DATATableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created by InitAdapter on first access through the Adapter property, together with its
        /// INSERT, UPDATE and DELETE commands and the table mapping; code should go through Adapter
        /// rather than this field so the lazy setup happens.
        /// </summary>
        private FbDataAdapter _adapter;
        
        /// <summary>
        /// Shared by every command this instance builds; created empty by InitConnection when first
        /// read, or replaced through the Connection setter.
        /// </summary>
        private FbConnection _connection;
        
        /// <summary>
        /// Holds the query commands; InitCommandCollection fills it with exactly one command, the
        /// full-table SELECT, which Fill and GetData read at index 0.
        /// </summary>
        private FbCommand[] _commandCollection;

        /// <summary>
        /// Read only by Fill: when true, the target table is emptied before rows are loaded;
        /// GetData ignores it because it always fills a new, empty table.
        /// </summary>
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DEV_POLLING_DATATableAdapter() {
            // Defaults to true, so repeated Fill calls on the same table replace its contents
            // instead of adding the same rows again.
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private FbDataAdapter Adapter {
            get {
                // The first read builds the adapter and all three data-changing commands at once,
                // so any member that touches Adapter may also trigger InitConnection through
                // InitAdapter.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal FbConnection Connection {
            get {
                // A connection created here comes from the parameterless FbConnection constructor,
                // so nothing in this class gives it a connection string; that has to be supplied
                // before any command runs.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is assigned first on purpose: reading Adapter or CommandCollection
                // below may build them for the first time, and their builders read Connection, so
                // they pick up the new value instead of creating a separate connection.
                this._connection = value;
                // Commands that already exist still point at the old connection, so each one is
                // redirected here; the null checks cover commands that were never assigned.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Walks every query command (one, the SELECT) so Fill and GetData also use the new
                // connection.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected FbCommand[] CommandCollection {
            get {
                // Built on first read; because InitCommandCollection reads Connection, the SELECT
                // is bound to whatever connection is current at that moment.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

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
        /// Builds the adapter, its table mapping and the DELETE, INSERT and UPDATE commands. The
        /// parameters are added in a fixed order, and Delete, Insert and Update set values by index
        /// into that order, so adding, removing or reordering a parameter here means changing those
        /// indices as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new FbDataAdapter();
            System.Data.Common.DataTableMapping tableMapping = new System.Data.Common.DataTableMapping();
            // The adapter names a result set "Table" by default; this mapping sends it into the
            // typed DEV_POLLING_DATA table, and each column is mapped to a column of the same
            // name.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_POLLING_DATA";
            tableMapping.ColumnMappings.Add("POLLING_ID", "POLLING_ID");
            tableMapping.ColumnMappings.Add("POLLING_NAME", "POLLING_NAME");
            tableMapping.ColumnMappings.Add("POLLING_DESC", "POLLING_DESC");
            tableMapping.ColumnMappings.Add("ENABLE", "ENABLE");
            tableMapping.ColumnMappings.Add("START_TIME", "START_TIME");
            tableMapping.ColumnMappings.Add("END_TIME", "END_TIME");
            tableMapping.ColumnMappings.Add("CYCLE_DURATION", "CYCLE_DURATION");
            tableMapping.ColumnMappings.Add("CYCLE_UNIT", "CYCLE_UNIT");
            tableMapping.ColumnMappings.Add("CRON_EXPRESSION", "CRON_EXPRESSION");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new FbCommand();
            // Reading Connection here creates the shared connection if none exists yet, so the
            // three commands below and the SELECT all use one connection object.
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Optimistic matching: a row is deleted only if its key and every other column still
            // equal the original values. Each non-key column is tested as either both null (when
            // its IsNull flag is 1) or equal to the original, because comparing NULL with = in SQL
            // never yields true.
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM ""DEV_POLLING_DATA"" WHERE ((""POLLING_ID"" = @Original_POLLING_ID) AND ((@IsNull_POLLING_NAME = 1 AND ""POLLING_NAME"" IS NULL) OR (""POLLING_NAME"" = @Original_POLLING_NAME)) AND ((@IsNull_POLLING_DESC = 1 AND ""POLLING_DESC"" IS NULL) OR (""POLLING_DESC"" = @Original_POLLING_DESC)) AND ((@IsNull_ENABLE = 1 AND ""ENABLE"" IS NULL) OR (""ENABLE"" = @Original_ENABLE)) AND ((@IsNull_START_TIME = 1 AND ""START_TIME"" IS NULL) OR (""START_TIME"" = @Original_START_TIME)) AND ((@IsNull_END_TIME = 1 AND ""END_TIME"" IS NULL) OR (""END_TIME"" = @Original_END_TIME)) AND ((@IsNull_CYCLE_DURATION = 1 AND ""CYCLE_DURATION"" IS NULL) OR (""CYCLE_DURATION"" = @Original_CYCLE_DURATION)) AND ((@IsNull_CYCLE_UNIT = 1 AND ""CYCLE_UNIT"" IS NULL) OR (""CYCLE_UNIT"" = @Original_CYCLE_UNIT)) AND ((@IsNull_CRON_EXPRESSION = 1 AND ""CRON_EXPRESSION"" IS NULL) OR (""CRON_EXPRESSION"" = @Original_CRON_EXPRESSION)))";
            this._adapter.DeleteCommand.CommandType = System.Data.CommandType.Text;
            // Index 0 is the key; from index 1 on, each non-key column takes two slots, its IsNull
            // flag first and its original value second, which is the layout Delete relies on (for
            // example indices 7 and 8 for START_TIME).
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_POLLING_ID", Size = 85, IsNullable = true, SourceColumn = "POLLING_ID", SourceVersion = System.Data.DataRowVersion.Original });
            // With SourceColumnNullMapping set, the adapter, when updating from rows, puts 1 into
            // this parameter if the original column value is DBNull and 0 otherwise, which selects
            // the IS NULL branch of the WHERE clause.
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_POLLING_NAME", DbType = System.Data.DbType.Int32, Size = 170, IsNullable = true, SourceColumn = "POLLING_NAME", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_POLLING_NAME", Size = 170, IsNullable = true, SourceColumn = "POLLING_NAME", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_POLLING_DESC", DbType = System.Data.DbType.Int32, Size = 341, IsNullable = true, SourceColumn = "POLLING_DESC", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_POLLING_DESC", Size = 341, IsNullable = true, SourceColumn = "POLLING_DESC", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_ENABLE", DbType = System.Data.DbType.Int32, Size = 21, IsNullable = true, SourceColumn = "ENABLE", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_ENABLE", Size = 21, IsNullable = true, SourceColumn = "ENABLE", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_START_TIME", DbType = System.Data.DbType.Int32, Size = 8, IsNullable = true, SourceColumn = "START_TIME", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            // The time columns are sent as DateTime; the flag parameter just above it is an Int32
            // even though it shares the column's size setting.
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_START_TIME", DbType = System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "START_TIME", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_END_TIME", DbType = System.Data.DbType.Int32, Size = 8, IsNullable = true, SourceColumn = "END_TIME", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_END_TIME", DbType = System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "END_TIME", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_CYCLE_DURATION", DbType = System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "CYCLE_DURATION", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_CYCLE_DURATION", DbType = System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "CYCLE_DURATION", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_CYCLE_UNIT", DbType = System.Data.DbType.Int32, Size = 21, IsNullable = true, SourceColumn = "CYCLE_UNIT", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_CYCLE_UNIT", Size = 21, IsNullable = true, SourceColumn = "CYCLE_UNIT", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_CRON_EXPRESSION", DbType = System.Data.DbType.Int32, Size = 341, IsNullable = true, SourceColumn = "CRON_EXPRESSION", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_CRON_EXPRESSION", Size = 341, IsNullable = true, SourceColumn = "CRON_EXPRESSION", SourceVersion = System.Data.DataRowVersion.Original });
            // Writes all nine columns, including the key, so the caller or the row supplies
            // POLLING_ID.
            this._adapter.InsertCommand = new FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO \"DEV_POLLING_DATA\" (\"POLLING_ID\", \"POLLING_NAME\", \"POLLING_DESC\", \"ENABLE\"," +
                " \"START_TIME\", \"END_TIME\", \"CYCLE_DURATION\", \"CYCLE_UNIT\", \"CRON_EXPRESSION\") VALU" +
                "ES (@POLLING_ID, @POLLING_NAME, @POLLING_DESC, @ENABLE, @START_TIME, @END_TIME, @" +
                "CYCLE_DURATION, @CYCLE_UNIT, @CRON_EXPRESSION)";
            this._adapter.InsertCommand.CommandType = System.Data.CommandType.Text;
            // No SourceVersion is set on the insert parameters, so when inserting from rows the
            // adapter reads the row's current values.
            this._adapter.InsertCommand.Parameters.Add(new FbParameter { ParameterName = "@POLLING_ID", Size = 85, IsNullable = true, SourceColumn = "POLLING_ID" });
            this._adapter.InsertCommand.Parameters.Add(new FbParameter { ParameterName = "@POLLING_NAME", Size = 170, IsNullable = true, SourceColumn = "POLLING_NAME" });
            this._adapter.InsertCommand.Parameters.Add(new FbParameter { ParameterName = "@POLLING_DESC", Size = 341, IsNullable = true, SourceColumn = "POLLING_DESC" });
            this._adapter.InsertCommand.Parameters.Add(new FbParameter { ParameterName = "@ENABLE", Size = 21, IsNullable = true, SourceColumn = "ENABLE" });
            this._adapter.InsertCommand.Parameters.Add(new FbParameter { ParameterName = "@START_TIME", DbType = System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "START_TIME" });
            this._adapter.InsertCommand.Parameters.Add(new FbParameter { ParameterName = "@END_TIME", DbType = System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "END_TIME" });
            this._adapter.InsertCommand.Parameters.Add(new FbParameter { ParameterName = "@CYCLE_DURATION", DbType = System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "CYCLE_DURATION" });
            this._adapter.InsertCommand.Parameters.Add(new FbParameter { ParameterName = "@CYCLE_UNIT", Size = 21, IsNullable = true, SourceColumn = "CYCLE_UNIT" });
            this._adapter.InsertCommand.Parameters.Add(new FbParameter { ParameterName = "@CRON_EXPRESSION", Size = 341, IsNullable = true, SourceColumn = "CRON_EXPRESSION" });
            this._adapter.UpdateCommand = new FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // The SET list includes POLLING_ID, so an update can change the key; the WHERE clause
            // finds the row by the original key plus all original values, with the same null
            // handling as the DELETE.
            this._adapter.UpdateCommand.CommandText = @"UPDATE ""DEV_POLLING_DATA"" SET ""POLLING_ID"" = @POLLING_ID, ""POLLING_NAME"" = @POLLING_NAME, ""POLLING_DESC"" = @POLLING_DESC, ""ENABLE"" = @ENABLE, ""START_TIME"" = @START_TIME, ""END_TIME"" = @END_TIME, ""CYCLE_DURATION"" = @CYCLE_DURATION, ""CYCLE_UNIT"" = @CYCLE_UNIT, ""CRON_EXPRESSION"" = @CRON_EXPRESSION WHERE ((""POLLING_ID"" = @Original_POLLING_ID) AND ((@IsNull_POLLING_NAME = 1 AND ""POLLING_NAME"" IS NULL) OR (""POLLING_NAME"" = @Original_POLLING_NAME)) AND ((@IsNull_POLLING_DESC = 1 AND ""POLLING_DESC"" IS NULL) OR (""POLLING_DESC"" = @Original_POLLING_DESC)) AND ((@IsNull_ENABLE = 1 AND ""ENABLE"" IS NULL) OR (""ENABLE"" = @Original_ENABLE)) AND ((@IsNull_START_TIME = 1 AND ""START_TIME"" IS NULL) OR (""START_TIME"" = @Original_START_TIME)) AND ((@IsNull_END_TIME = 1 AND ""END_TIME"" IS NULL) OR (""END_TIME"" = @Original_END_TIME)) AND ((@IsNull_CYCLE_DURATION = 1 AND ""CYCLE_DURATION"" IS NULL) OR (""CYCLE_DURATION"" = @Original_CYCLE_DURATION)) AND ((@IsNull_CYCLE_UNIT = 1 AND ""CYCLE_UNIT"" IS NULL) OR (""CYCLE_UNIT"" = @Original_CYCLE_UNIT)) AND ((@IsNull_CRON_EXPRESSION = 1 AND ""CRON_EXPRESSION"" IS NULL) OR (""CRON_EXPRESSION"" = @Original_CRON_EXPRESSION)))";
            this._adapter.UpdateCommand.CommandType = System.Data.CommandType.Text;
            // Indices 0 to 8 carry the new values from the row's current version, in the SET
            // order.
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@POLLING_ID", Size = 85, IsNullable = true, SourceColumn = "POLLING_ID" });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@POLLING_NAME", Size = 170, IsNullable = true, SourceColumn = "POLLING_NAME" });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@POLLING_DESC", Size = 341, IsNullable = true, SourceColumn = "POLLING_DESC" });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@ENABLE", Size = 21, IsNullable = true, SourceColumn = "ENABLE" });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@START_TIME", DbType = System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "START_TIME" });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@END_TIME", DbType = System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "END_TIME" });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@CYCLE_DURATION", DbType = System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "CYCLE_DURATION" });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@CYCLE_UNIT", Size = 21, IsNullable = true, SourceColumn = "CYCLE_UNIT" });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@CRON_EXPRESSION", Size = 341, IsNullable = true, SourceColumn = "CRON_EXPRESSION" });
            // Indices 9 to 25 repeat the DELETE layout shifted by nine: original key at 9, then an
            // IsNull flag and original value pair for each remaining column.
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_POLLING_ID", Size = 85, IsNullable = true, SourceColumn = "POLLING_ID", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_POLLING_NAME", DbType = System.Data.DbType.Int32, Size = 170, IsNullable = true, SourceColumn = "POLLING_NAME", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_POLLING_NAME", Size = 170, IsNullable = true, SourceColumn = "POLLING_NAME", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_POLLING_DESC", DbType = System.Data.DbType.Int32, Size = 341, IsNullable = true, SourceColumn = "POLLING_DESC", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_POLLING_DESC", Size = 341, IsNullable = true, SourceColumn = "POLLING_DESC", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_ENABLE", DbType = System.Data.DbType.Int32, Size = 21, IsNullable = true, SourceColumn = "ENABLE", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_ENABLE", Size = 21, IsNullable = true, SourceColumn = "ENABLE", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_START_TIME", DbType = System.Data.DbType.Int32, Size = 8, IsNullable = true, SourceColumn = "START_TIME", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_START_TIME", DbType = System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "START_TIME", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_END_TIME", DbType = System.Data.DbType.Int32, Size = 8, IsNullable = true, SourceColumn = "END_TIME", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_END_TIME", DbType = System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "END_TIME", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_CYCLE_DURATION", DbType = System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "CYCLE_DURATION", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_CYCLE_DURATION", DbType = System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "CYCLE_DURATION", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_CYCLE_UNIT", DbType = System.Data.DbType.Int32, Size = 21, IsNullable = true, SourceColumn = "CYCLE_UNIT", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_CYCLE_UNIT", Size = 21, IsNullable = true, SourceColumn = "CYCLE_UNIT", SourceVersion = System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@IsNull_CRON_EXPRESSION", DbType = System.Data.DbType.Int32, Size = 341, IsNullable = true, SourceColumn = "CRON_EXPRESSION", SourceVersion = System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.UpdateCommand.Parameters.Add(new FbParameter { ParameterName = "@Original_CRON_EXPRESSION", Size = 341, IsNullable = true, SourceColumn = "CRON_EXPRESSION", SourceVersion = System.Data.DataRowVersion.Original });
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            // The connection is created without settings; see the Connection getter.
            this._connection = new FbConnection();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // A single SELECT with no WHERE clause, so Fill and GetData always load the whole
            // table.
            this._commandCollection = new FbCommand[1];
            this._commandCollection[0] = new FbCommand();
            // Reading Connection binds the SELECT to the shared connection, creating it if needed.
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT \"POLLING_ID\", \"POLLING_NAME\", \"POLLING_DESC\", \"ENABLE\", \"START_TIME\", \"END_T" +
                "IME\", \"CYCLE_DURATION\", \"CYCLE_UNIT\", \"CRON_EXPRESSION\" FROM \"DEV_POLLING_DATA\"";
            this._commandCollection[0].CommandType = System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Fill(PollingDataSet.DEV_POLLING_DATADataTable dataTable) {
            // SelectCommand is set on each call, because the adapter built in InitAdapter starts
            // without one.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // Only runs when ClearBeforeFill is true; with false, loaded rows are added to the
                // rows already in the table.
                dataTable.Clear();
            }
            // DbDataAdapter.Fill opens the connection itself when it is closed and closes it again
            // afterwards. The returned count is the number of rows added or refreshed, for example
            // 3 when the table holds three rows.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual PollingDataSet.DEV_POLLING_DATADataTable GetData() {
            // Same SELECT as Fill, but the result goes into a fresh table, so there is nothing to
            // clear and the row count from Fill is not returned.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            PollingDataSet.DEV_POLLING_DATADataTable dataTable = new PollingDataSet.DEV_POLLING_DATADataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(PollingDataSet.DEV_POLLING_DATADataTable dataTable) {
            // The adapter walks the table's changed rows and runs the INSERT, UPDATE or DELETE
            // above for each, by row state; the WHERE clauses make a row whose stored values no
            // longer match affect zero rows, which DbDataAdapter reports as a concurrency
            // exception by default. Returns the number of rows written.
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(PollingDataSet dataSet) {
            // Sends only the changes of the dataset table named "DEV_POLLING_DATA", the same name
            // the table mapping uses for loaded data.
            return this.Adapter.Update(dataSet, "DEV_POLLING_DATA");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            // Wraps the single row in a one-element array so it goes through the same row-array
            // path as the overload below.
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            // Every row in the array is processed by its state; unchanged rows cause no command.
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Delete(string Original_POLLING_ID, string Original_POLLING_NAME, string Original_POLLING_DESC, string Original_ENABLE, System.DateTime Original_START_TIME, System.DateTime Original_END_TIME, int Original_CYCLE_DURATION, string Original_CYCLE_UNIT, string Original_CRON_EXPRESSION) {
            // Every string argument is required: null throws ArgumentNullException, so this method
            // can never match a row whose column is NULL. The checks run in argument order while
            // parameters are being set, so a later null leaves earlier values on the shared
            // command until the next call overwrites them.
            if ((Original_POLLING_ID == null)) {
                throw new global::System.ArgumentNullException("Original_POLLING_ID");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[0].Value = ((string)(Original_POLLING_ID));
            }
            if ((Original_POLLING_NAME == null)) {
                throw new global::System.ArgumentNullException("Original_POLLING_NAME");
            }
            else {
                // The IsNull flag is set to 0 because the value is known to be non-null, which
                // makes the WHERE test use plain equality. For example, Original_POLLING_NAME
                // "Main" gives ((0 = 1 AND POLLING_NAME IS NULL) OR POLLING_NAME = 'Main'), which
                // is true only when the stored name is 'Main'.
                this.Adapter.DeleteCommand.Parameters[1].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[2].Value = ((string)(Original_POLLING_NAME));
            }
            if ((Original_POLLING_DESC == null)) {
                throw new global::System.ArgumentNullException("Original_POLLING_DESC");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[3].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[4].Value = ((string)(Original_POLLING_DESC));
            }
            if ((Original_ENABLE == null)) {
                throw new global::System.ArgumentNullException("Original_ENABLE");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[5].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[6].Value = ((string)(Original_ENABLE));
            }
            // DateTime and int arguments cannot be null, so their flags are set to 0 without a
            // check and these columns must match by equality.
            this.Adapter.DeleteCommand.Parameters[7].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[8].Value = ((System.DateTime)(Original_START_TIME));
            this.Adapter.DeleteCommand.Parameters[9].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[10].Value = ((System.DateTime)(Original_END_TIME));
            this.Adapter.DeleteCommand.Parameters[11].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[12].Value = ((int)(Original_CYCLE_DURATION));
            if ((Original_CYCLE_UNIT == null)) {
                throw new global::System.ArgumentNullException("Original_CYCLE_UNIT");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[13].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[14].Value = ((string)(Original_CYCLE_UNIT));
            }
            if ((Original_CRON_EXPRESSION == null)) {
                throw new global::System.ArgumentNullException("Original_CRON_EXPRESSION");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[16].Value = ((string)(Original_CRON_EXPRESSION));
            }
            // The state is captured before opening so the finally block can restore it: a
            // connection the caller already opened stays open after the call, while one opened
            // here is closed again.
            System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // Tests the Open bit of the state flags rather than comparing the whole value.
            if (((this.Adapter.DeleteCommand.Connection.State & System.Data.ConnectionState.Open) 
                        != System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of rows deleted: 0 when no row has the given key or any other
                // column differs from its original value, otherwise at most the number of rows
                // sharing that key.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Runs even when the command throws, so a connection this method opened is not
                // left open.
                if ((previousConnectionState == System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Insert(string POLLING_ID, string POLLING_NAME, string POLLING_DESC, string ENABLE, System.DateTime START_TIME, System.DateTime END_TIME, int CYCLE_DURATION, string CYCLE_UNIT, string CRON_EXPRESSION) {
            // Each string value must be non-null; a null throws before the command runs, so this
            // method cannot store a NULL in these columns even though the parameters allow it.
            if ((POLLING_ID == null)) {
                throw new global::System.ArgumentNullException("POLLING_ID");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(POLLING_ID));
            }
            if ((POLLING_NAME == null)) {
                throw new global::System.ArgumentNullException("POLLING_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(POLLING_NAME));
            }
            if ((POLLING_DESC == null)) {
                throw new global::System.ArgumentNullException("POLLING_DESC");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(POLLING_DESC));
            }
            if ((ENABLE == null)) {
                throw new global::System.ArgumentNullException("ENABLE");
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(ENABLE));
            }
            // The DateTime and int values are value types and are stored as given, with no null
            // check needed.
            this.Adapter.InsertCommand.Parameters[4].Value = ((System.DateTime)(START_TIME));
            this.Adapter.InsertCommand.Parameters[5].Value = ((System.DateTime)(END_TIME));
            this.Adapter.InsertCommand.Parameters[6].Value = ((int)(CYCLE_DURATION));
            if ((CYCLE_UNIT == null)) {
                throw new global::System.ArgumentNullException("CYCLE_UNIT");
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(CYCLE_UNIT));
            }
            if ((CRON_EXPRESSION == null)) {
                throw new global::System.ArgumentNullException("CRON_EXPRESSION");
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(CRON_EXPRESSION));
            }
            // Same open and restore pattern as Delete: the connection is opened only if needed and
            // closed afterwards only if it was closed before.
            System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & System.Data.ConnectionState.Open) 
                        != System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of rows inserted, normally 1; a database error such as a
                // duplicate key surfaces as an exception from the client, after which the finally
                // block still restores the connection state.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(string POLLING_ID, string POLLING_NAME, string POLLING_DESC, string ENABLE, System.DateTime START_TIME, System.DateTime END_TIME, int CYCLE_DURATION, string CYCLE_UNIT, string CRON_EXPRESSION, string Original_POLLING_ID, string Original_POLLING_NAME, string Original_POLLING_DESC, string Original_ENABLE, System.DateTime Original_START_TIME, System.DateTime Original_END_TIME, int Original_CYCLE_DURATION, string Original_CYCLE_UNIT, string Original_CRON_EXPRESSION) {
            // Indices 0 to 8 take the new values in the SET order; each string must be non-null or
            // ArgumentNullException is thrown.
            if ((POLLING_ID == null)) {
                throw new global::System.ArgumentNullException("POLLING_ID");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(POLLING_ID));
            }
            if ((POLLING_NAME == null)) {
                throw new global::System.ArgumentNullException("POLLING_NAME");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(POLLING_NAME));
            }
            if ((POLLING_DESC == null)) {
                throw new global::System.ArgumentNullException("POLLING_DESC");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(POLLING_DESC));
            }
            if ((ENABLE == null)) {
                throw new global::System.ArgumentNullException("ENABLE");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(ENABLE));
            }
            this.Adapter.UpdateCommand.Parameters[4].Value = ((System.DateTime)(START_TIME));
            this.Adapter.UpdateCommand.Parameters[5].Value = ((System.DateTime)(END_TIME));
            this.Adapter.UpdateCommand.Parameters[6].Value = ((int)(CYCLE_DURATION));
            if ((CYCLE_UNIT == null)) {
                throw new global::System.ArgumentNullException("CYCLE_UNIT");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(CYCLE_UNIT));
            }
            if ((CRON_EXPRESSION == null)) {
                throw new global::System.ArgumentNullException("CRON_EXPRESSION");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(CRON_EXPRESSION));
            }
            // From index 9 on, the original values fill the WHERE clause in the layout built in
            // InitAdapter.
            if ((Original_POLLING_ID == null)) {
                throw new global::System.ArgumentNullException("Original_POLLING_ID");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(Original_POLLING_ID));
            }
            if ((Original_POLLING_NAME == null)) {
                throw new global::System.ArgumentNullException("Original_POLLING_NAME");
            }
            else {
                // As in Delete, the flag is 0 because the original value is non-null, so the
                // column must still equal it for the row to be updated.
                this.Adapter.UpdateCommand.Parameters[10].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(Original_POLLING_NAME));
            }
            if ((Original_POLLING_DESC == null)) {
                throw new global::System.ArgumentNullException("Original_POLLING_DESC");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(Original_POLLING_DESC));
            }
            if ((Original_ENABLE == null)) {
                throw new global::System.ArgumentNullException("Original_ENABLE");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(Original_ENABLE));
            }
            // The time and duration originals are value types, so their flags are always 0.
            this.Adapter.UpdateCommand.Parameters[16].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[17].Value = ((System.DateTime)(Original_START_TIME));
            this.Adapter.UpdateCommand.Parameters[18].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[19].Value = ((System.DateTime)(Original_END_TIME));
            this.Adapter.UpdateCommand.Parameters[20].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[21].Value = ((int)(Original_CYCLE_DURATION));
            if ((Original_CYCLE_UNIT == null)) {
                throw new global::System.ArgumentNullException("Original_CYCLE_UNIT");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(Original_CYCLE_UNIT));
            }
            if ((Original_CRON_EXPRESSION == null)) {
                throw new global::System.ArgumentNullException("Original_CRON_EXPRESSION");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(Original_CRON_EXPRESSION));
            }
            // Opens the connection only if needed and, in the finally block, closes it only if it
            // was closed on entry.
            System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & System.Data.ConnectionState.Open) 
                        != System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of rows changed; 0 means no stored row matched all the
                // original values, so nothing was written.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(string POLLING_NAME, string POLLING_DESC, string ENABLE, System.DateTime START_TIME, System.DateTime END_TIME, int CYCLE_DURATION, string CYCLE_UNIT, string CRON_EXPRESSION, string Original_POLLING_ID, string Original_POLLING_NAME, string Original_POLLING_DESC, string Original_ENABLE, System.DateTime Original_START_TIME, System.DateTime Original_END_TIME, int Original_CYCLE_DURATION, string Original_CYCLE_UNIT, string Original_CRON_EXPRESSION) {
            // Keeps the key unchanged by passing Original_POLLING_ID as the new POLLING_ID to the
            // full overload, which then sets the key to its existing value while updating the
            // other eight columns under the same original-value matching.
            return this.Update(Original_POLLING_ID, POLLING_NAME, POLLING_DESC, ENABLE, START_TIME, END_TIME, CYCLE_DURATION, CYCLE_UNIT, CRON_EXPRESSION, Original_POLLING_ID, Original_POLLING_NAME, Original_POLLING_DESC, Original_ENABLE, Original_START_TIME, Original_END_TIME, Original_CYCLE_DURATION, Original_CYCLE_UNIT, Original_CRON_EXPRESSION);
        }
    }
}
