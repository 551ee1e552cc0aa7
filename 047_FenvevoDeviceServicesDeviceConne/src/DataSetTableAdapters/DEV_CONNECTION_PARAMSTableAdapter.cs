/*
 * Reads and writes rows of the DEV_CONNECTION_PARAMS table in a Firebird database through typed
 * DataTable objects, locating a row by the three strings DEVICE_ID, MAC_ADDRESS and IP_ADDRESS.
 * The connection, the data adapter and the select command are each built lazily the first time
 * their property is read, and every command is bound to that one shared connection, whose
 * connection string comes from DbControllerFactory. FillByPK and GetByPK run the single select to
 * load matching rows. The Update overloads that take a table, data set or rows let the adapter
 * choose its insert, update or delete command from each row's state. Insert, Delete and the Update
 * that takes column values fill positional parameters and run one command directly, opening the
 * connection only when needed and closing it afterward only if it was closed before.
 */
using System;
namespace Fenvevo.Device.Services.DeviceConnection.DataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class DEV_CONNECTION_PARAMSTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Null until the Adapter getter first runs InitAdapter; it then holds the table mapping
        /// and the insert, update and delete commands, while its SelectCommand is reassigned by
        /// FillByPK and GetByPK on every call.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        
        /// <summary>
        /// Null until the Connection getter runs InitConnection, which also happens indirectly when
        /// InitAdapter or InitCommandCollection binds its commands; the internal setter can replace
        /// it and repoints every command.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        
        /// <summary>
        /// Array of one command, built by InitCommandCollection: index 0 is the keyed select that
        /// FillByPK and GetByPK install as the adapter's SelectCommand.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        /// <summary>
        /// Read only by FillByPK to decide whether the target table is emptied first; GetByPK
        /// always fills a new table, so this flag does not affect it.
        /// </summary>
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public DEV_CONNECTION_PARAMSTableAdapter() {
            // Starting at true makes FillByPK replace the table's contents by default instead of
            // merging newly loaded rows into rows already present.
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                // Lazy creation: the first read builds the adapter, and because InitAdapter reads
                // Connection, that first read also creates the connection if it does not exist
                // yet.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                // Lazy creation of the connection; it is created but not opened here, and each
                // method that runs SQL decides when to open it.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is assigned before the adapter is touched, so if reading Adapter below
                // builds the adapter for the first time, InitAdapter already binds its commands to
                // the new connection rather than creating a separate one.
                this._connection = value;
                // Each adapter command is repointed only if it exists; InitAdapter creates all
                // three, so after construction these checks find them set.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Repoints the select command as well; once FillByPK or GetByPK has run, the
                // adapter's SelectCommand is this same object, so it follows the new connection
                // too. Reading CommandCollection here may build the array, which then binds to the
                // new connection directly.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if (((this.CommandCollection[i] != null) 
                                && (this.CommandCollection[i] != null))) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                // Lazy creation of the select command on first read, which in turn reads
                // Connection and may create the connection.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// Set to false to make FillByPK add the loaded rows to the rows already in the table
        /// instead of clearing it first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitAdapter() {
            // Builds the adapter in a fixed order: table mapping, then delete, insert and update
            // commands, each with parameters added in the positional order that the Delete, Insert
            // and Update methods rely on when they write Parameters[i].
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            // The mapping routes loaded columns into the typed table; a selected column without an
            // entry here, such as COMMAND_CENTER_PASSWORD, is matched by its own name under the
            // adapter's default missing-mapping action.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // "Table" is the source name DataAdapter uses for the first result set, so results of
            // the select land in the DEV_CONNECTION_PARAMS table through this mapping.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_CONNECTION_PARAMS";
            // Fifteen column mappings follow, each keeping the same name on both sides, so a
            // column keeps its database name in the typed table.
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("MAC_ADDRESS", "MAC_ADDRESS");
            tableMapping.ColumnMappings.Add("TCP_IP_PORT", "TCP_IP_PORT");
            tableMapping.ColumnMappings.Add("SNMP_TIMEOUT", "SNMP_TIMEOUT");
            tableMapping.ColumnMappings.Add("SNMP_RETRIES", "SNMP_RETRIES");
            tableMapping.ColumnMappings.Add("IS_USE_SNMP_V3", "IS_USE_SNMP_V3");
            tableMapping.ColumnMappings.Add("READ_COMMUNITY", "READ_COMMUNITY");
            tableMapping.ColumnMappings.Add("WRITE_COMMUNITY", "WRITE_COMMUNITY");
            tableMapping.ColumnMappings.Add("V3_USERNAME", "V3_USERNAME");
            tableMapping.ColumnMappings.Add("V3_PASSWORD", "V3_PASSWORD");
            tableMapping.ColumnMappings.Add("V3_AUTHENTYCATION", "V3_AUTHENTYCATION");
            tableMapping.ColumnMappings.Add("V3_AUTHENTYCATION_METHOD", "V3_AUTHENTYCATION_METHOD");
            tableMapping.ColumnMappings.Add("V3_IS_ENCRIPTION", "V3_IS_ENCRIPTION");
            tableMapping.ColumnMappings.Add("V3_ENCRIPTION_TYPE", "V3_ENCRIPTION_TYPE");
            tableMapping.ColumnMappings.Add("IP_ADDRESS", "IP_ADDRESS");
            // The mapping must be registered before any Fill or table-based Update, because the
            // adapter looks it up by name on each of those calls.
            this._adapter.TableMappings.Add(tableMapping);
            // Delete command used by the table-based Update overloads for rows in the Deleted
            // state and by the Delete method, sharing the connection built for this instance.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // A row is removed only if DEVICE_ID and MAC_ADDRESS equal their original values and
            // each of the twelve other listed columns still matches its original value; IP_ADDRESS
            // and COMMAND_CENTER_PASSWORD are not compared. Each nullable column uses a flag pair:
            // with flag 1 a NULL column matches, with flag 0 the column must equal the value.
            // Example: an original TCP_IP_PORT of 5000 gives @IsNull_TCP_IP_PORT = 0, so the test
            // reduces to "TCP_IP_PORT" = 5000.
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM ""DEV_CONNECTION_PARAMS"" WHERE ((""DEVICE_ID"" = @Original_DEVICE_ID) AND (""MAC_ADDRESS"" = @Original_MAC_ADDRESS) AND ((@IsNull_TCP_IP_PORT = 1 AND ""TCP_IP_PORT"" IS NULL) OR (""TCP_IP_PORT"" = @Original_TCP_IP_PORT)) AND ((@IsNull_SNMP_TIMEOUT = 1 AND ""SNMP_TIMEOUT"" IS NULL) OR (""SNMP_TIMEOUT"" = @Original_SNMP_TIMEOUT)) AND ((@IsNull_SNMP_RETRIES = 1 AND ""SNMP_RETRIES"" IS NULL) OR (""SNMP_RETRIES"" = @Original_SNMP_RETRIES)) AND ((@IsNull_IS_USE_SNMP_V3 = 1 AND ""IS_USE_SNMP_V3"" IS NULL) OR (""IS_USE_SNMP_V3"" = @Original_IS_USE_SNMP_V3)) AND ((@IsNull_READ_COMMUNITY = 1 AND ""READ_COMMUNITY"" IS NULL) OR (""READ_COMMUNITY"" = @Original_READ_COMMUNITY)) AND ((@IsNull_WRITE_COMMUNITY = 1 AND ""WRITE_COMMUNITY"" IS NULL) OR (""WRITE_COMMUNITY"" = @Original_WRITE_COMMUNITY)) AND ((@IsNull_V3_USERNAME = 1 AND ""V3_USERNAME"" IS NULL) OR (""V3_USERNAME"" = @Original_V3_USERNAME)) AND ((@IsNull_V3_PASSWORD = 1 AND ""V3_PASSWORD"" IS NULL) OR (""V3_PASSWORD"" = @Original_V3_PASSWORD)) AND ((@IsNull_V3_AUTHENTYCATION = 1 AND ""V3_AUTHENTYCATION"" IS NULL) OR (""V3_AUTHENTYCATION"" = @Original_V3_AUTHENTYCATION)) AND ((@IsNull_V3_AUTHENTYCATION_METHOD = 1 AND ""V3_AUTHENTYCATION_METHOD"" IS NULL) OR (""V3_AUTHENTYCATION_METHOD"" = @Original_V3_AUTHENTYCATION_METHOD)) AND ((@IsNull_V3_IS_ENCRIPTION = 1 AND ""V3_IS_ENCRIPTION"" IS NULL) OR (""V3_IS_ENCRIPTION"" = @Original_V3_IS_ENCRIPTION)) AND ((@IsNull_V3_ENCRIPTION_TYPE = 1 AND ""V3_ENCRIPTION_TYPE"" IS NULL) OR (""V3_ENCRIPTION_TYPE"" = @Original_V3_ENCRIPTION_TYPE)))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // Twenty-six parameters follow, two keys then one flag-and-value pair per nullable
            // column; the Delete method writes them by index 0 through 25, so their order must
            // match both the SQL and that method.
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 85, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_MAC_ADDRESS", Size = 21, IsNullable = true, SourceColumn = "MAC_ADDRESS", SourceVersion = global::System.Data.DataRowVersion.Original });
            // SourceColumnNullMapping makes the adapter, during a table-based Update, set this
            // flag to 1 when the row's original TCP_IP_PORT is null and to 0 otherwise, which
            // selects the matching branch of the WHERE clause.
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_TCP_IP_PORT", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "TCP_IP_PORT", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            // SourceVersion Original binds the value as it was loaded, not as edited, so the WHERE
            // clause finds the row as it was read from the database.
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_TCP_IP_PORT", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "TCP_IP_PORT", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_SNMP_TIMEOUT", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "SNMP_TIMEOUT", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_SNMP_TIMEOUT", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "SNMP_TIMEOUT", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_SNMP_RETRIES", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "SNMP_RETRIES", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_SNMP_RETRIES", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "SNMP_RETRIES", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_IS_USE_SNMP_V3", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "IS_USE_SNMP_V3", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_IS_USE_SNMP_V3", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "IS_USE_SNMP_V3", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_READ_COMMUNITY", DbType = global::System.Data.DbType.Int32, Size = 44, IsNullable = true, SourceColumn = "READ_COMMUNITY", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_READ_COMMUNITY", Size = 44, IsNullable = true, SourceColumn = "READ_COMMUNITY", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_WRITE_COMMUNITY", DbType = global::System.Data.DbType.Int32, Size = 44, IsNullable = true, SourceColumn = "WRITE_COMMUNITY", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_WRITE_COMMUNITY", Size = 44, IsNullable = true, SourceColumn = "WRITE_COMMUNITY", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_V3_USERNAME", DbType = global::System.Data.DbType.Int32, Size = 42, IsNullable = true, SourceColumn = "V3_USERNAME", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_V3_USERNAME", Size = 42, IsNullable = true, SourceColumn = "V3_USERNAME", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_V3_PASSWORD", DbType = global::System.Data.DbType.Int32, Size = 42, IsNullable = true, SourceColumn = "V3_PASSWORD", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_V3_PASSWORD", Size = 42, IsNullable = true, SourceColumn = "V3_PASSWORD", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_V3_AUTHENTYCATION", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_AUTHENTYCATION", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_V3_AUTHENTYCATION", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_AUTHENTYCATION", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_V3_AUTHENTYCATION_METHOD", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_AUTHENTYCATION_METHOD", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_V3_AUTHENTYCATION_METHOD", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_AUTHENTYCATION_METHOD", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_V3_IS_ENCRIPTION", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_IS_ENCRIPTION", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_V3_IS_ENCRIPTION", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_IS_ENCRIPTION", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IsNull_V3_ENCRIPTION_TYPE", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_ENCRIPTION_TYPE", SourceVersion = global::System.Data.DataRowVersion.Original, SourceColumnNullMapping = true });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_V3_ENCRIPTION_TYPE", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_ENCRIPTION_TYPE", SourceVersion = global::System.Data.DataRowVersion.Original });
            // Insert command used by the table-based Update overloads for rows in the Added state
            // and by the Insert method.
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Writes all sixteen columns, including COMMAND_CENTER_PASSWORD; on a table-based
            // Update that value is read from a row column of the same name.
            this._adapter.InsertCommand.CommandText = @"INSERT INTO DEV_CONNECTION_PARAMS
                      (DEVICE_ID, MAC_ADDRESS, TCP_IP_PORT, SNMP_TIMEOUT, SNMP_RETRIES, IS_USE_SNMP_V3, READ_COMMUNITY, WRITE_COMMUNITY, 
                      V3_USERNAME, V3_PASSWORD, V3_AUTHENTYCATION, V3_AUTHENTYCATION_METHOD, V3_IS_ENCRIPTION, V3_ENCRIPTION_TYPE, IP_ADDRESS, 
                      COMMAND_CENTER_PASSWORD)
VALUES     (@DEVICE_ID, @MAC_ADDRESS, @TCP_IP_PORT, @SNMP_TIMEOUT, @SNMP_RETRIES, @IS_USE_SNMP_V3, @READ_COMMUNITY, 
                      @WRITE_COMMUNITY, @V3_USERNAME, @V3_PASSWORD, @V3_AUTHENTYCATION, @V3_AUTHENTYCATION_METHOD, @V3_IS_ENCRIPTION, 
                      @V3_ENCRIPTION_TYPE, @IP_ADDRESS, @COMMAND_CENTER_PASSWORD)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Sixteen parameters follow in the column order of the VALUES list, and the Insert
            // method fills them by index 0 through 15; they carry current row values because no
            // SourceVersion is set.
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MAC_ADDRESS", Size = 16, IsNullable = true, SourceColumn = "MAC_ADDRESS" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@TCP_IP_PORT", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "TCP_IP_PORT" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SNMP_TIMEOUT", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "SNMP_TIMEOUT" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SNMP_RETRIES", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "SNMP_RETRIES" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IS_USE_SNMP_V3", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "IS_USE_SNMP_V3" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@READ_COMMUNITY", Size = 33, IsNullable = true, SourceColumn = "READ_COMMUNITY" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@WRITE_COMMUNITY", Size = 1024, IsNullable = true, SourceColumn = "WRITE_COMMUNITY" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_USERNAME", Size = 1024, IsNullable = true, SourceColumn = "V3_USERNAME" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_PASSWORD", Size = 1024, IsNullable = true, SourceColumn = "V3_PASSWORD" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_AUTHENTYCATION", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_AUTHENTYCATION" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_AUTHENTYCATION_METHOD", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_AUTHENTYCATION_METHOD" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_IS_ENCRIPTION", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_IS_ENCRIPTION" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_ENCRIPTION_TYPE", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_ENCRIPTION_TYPE" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IP_ADDRESS", Size = 64, IsNullable = true, SourceColumn = "IP_ADDRESS" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COMMAND_CENTER_PASSWORD", Size = 1024, IsNullable = true, SourceColumn = "COMMAND_CENTER_PASSWORD" });
            // Update command used by the table-based Update overloads for rows in the Modified
            // state and by the Update method that takes column values.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Sets thirteen non-key columns and finds the row only by the original DEVICE_ID,
            // MAC_ADDRESS and IP_ADDRESS. The key columns themselves are never changed by this
            // statement, and other columns changed in the database since the row was read are
            // overwritten without comparison.
            this._adapter.UpdateCommand.CommandText = "UPDATE    DEV_CONNECTION_PARAMS\r\nSET              TCP_IP_PORT = @TCP_IP_PORT, S" +
                "NMP_TIMEOUT = @SNMP_TIMEOUT, SNMP_RETRIES = @SNMP_RETRIES, \r\n                 " +
                "     IS_USE_SNMP_V3 = @IS_USE_SNMP_V3, READ_COMMUNITY = @READ_COMMUNITY, WRITE_" +
                "COMMUNITY = @WRITE_COMMUNITY, \r\n                      V3_USERNAME = @V3_USERNAM" +
                "E, V3_PASSWORD = @V3_PASSWORD, V3_AUTHENTYCATION = @V3_AUTHENTYCATION, \r\n      " +
                "                V3_AUTHENTYCATION_METHOD = @V3_AUTHENTYCATION_METHOD, V3_IS_ENC" +
                "RIPTION = @V3_IS_ENCRIPTION, \r\n                      V3_ENCRIPTION_TYPE = @V3_" +
                "ENCRIPTION_TYPE, COMMAND_CENTER_PASSWORD = @COMMAND_CENTER_PASSWORD\r\nWHERE     " +
                "(DEVICE_ID = @Original_DEVICE_ID) AND (MAC_ADDRESS = @Original_MAC_ADDRESS) AND" +
                " (IP_ADDRESS = @Original_IP_ADDRESS)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Thirteen new-value parameters come first, in the order of the SET list, followed by
            // the three original-key parameters; the Update method writes them by index 0 through
            // 15.
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@TCP_IP_PORT", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "TCP_IP_PORT" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SNMP_TIMEOUT", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "SNMP_TIMEOUT" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SNMP_RETRIES", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "SNMP_RETRIES" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IS_USE_SNMP_V3", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "IS_USE_SNMP_V3" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@READ_COMMUNITY", Size = 33, IsNullable = true, SourceColumn = "READ_COMMUNITY" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@WRITE_COMMUNITY", Size = 1024, IsNullable = true, SourceColumn = "WRITE_COMMUNITY" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_USERNAME", Size = 1024, IsNullable = true, SourceColumn = "V3_USERNAME" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_PASSWORD", Size = 1024, IsNullable = true, SourceColumn = "V3_PASSWORD" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_AUTHENTYCATION", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_AUTHENTYCATION" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_AUTHENTYCATION_METHOD", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_AUTHENTYCATION_METHOD" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_IS_ENCRIPTION", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_IS_ENCRIPTION" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@V3_ENCRIPTION_TYPE", DbType = global::System.Data.DbType.Int32, Size = 4, IsNullable = true, SourceColumn = "V3_ENCRIPTION_TYPE" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COMMAND_CENTER_PASSWORD", Size = 1024, IsNullable = true, SourceColumn = "COMMAND_CENTER_PASSWORD" });
            // These three take the row's original version, so a row whose key fields were edited
            // in memory is still located by the key it was loaded with, while the edited key
            // values themselves are not written.
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_MAC_ADDRESS", Size = 16, IsNullable = true, SourceColumn = "MAC_ADDRESS", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_IP_ADDRESS", Size = 64, IsNullable = true, SourceColumn = "IP_ADDRESS", SourceVersion = global::System.Data.DataRowVersion.Original });
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitConnection() {
            // The connection is only constructed here; it is opened later by Fill or by the direct
            // command methods.
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            // The connection string is fetched once per instance, when the connection is first
            // created; later changes from the factory reach this instance only if a new connection
            // is assigned through the Connection setter.
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            // Only one query exists, so every fill on this adapter uses index 0.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Returns the rows whose three key columns equal the three parameters; because each
            // test is an equality, a row with a NULL key column can never be returned.
            this._commandCollection[0].CommandText = "SELECT     DEVICE_ID, MAC_ADDRESS, TCP_IP_PORT, SNMP_TIMEOUT, SNMP_RETRIES, IS_" +
                "USE_SNMP_V3, READ_COMMUNITY, WRITE_COMMUNITY, \r\n                      V3_USERN" +
                "AME, V3_PASSWORD, V3_AUTHENTYCATION, V3_AUTHENTYCATION_METHOD, V3_IS_ENCRIPTION" +
                ", V3_ENCRIPTION_TYPE, IP_ADDRESS, \r\n                      COMMAND_CENTER_PASSWORD" +
                "\r\nFROM         DEV_CONNECTION_PARAMS\r\nWHERE     (DEVICE_ID = @DEVICE_ID) AN" +
                "D (MAC_ADDRESS = @MAC_ADDRESS) AND (IP_ADDRESS = @IP_ADDRESS)";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            // Three key parameters in positions 0, 1 and 2, which FillByPK and GetByPK fill in
            // that order.
            this._commandCollection[0].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[0].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MAC_ADDRESS", Size = 16, IsNullable = true, SourceColumn = "MAC_ADDRESS" });
            this._commandCollection[0].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IP_ADDRESS", Size = 64, IsNullable = true, SourceColumn = "IP_ADDRESS" });
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int FillByPK(DataSet.DEV_CONNECTION_PARAMSDataTable dataTable, string DEVICE_ID, string MAC_ADDRESS, string IP_ADDRESS) {
            // Installs the keyed select on the shared adapter, binds the three keys and loads the
            // matching rows into the caller's table, returning the count that Fill reports. Fill
            // opens the connection itself if it is closed and closes it again afterward.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // Each key is checked before the table is touched, so a null argument throws
            // ArgumentNullException and leaves the caller's table unchanged; parameters already
            // bound before the throw are overwritten on the next call.
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((MAC_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("MAC_ADDRESS");
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(MAC_ADDRESS));
            }
            if ((IP_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("IP_ADDRESS");
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(IP_ADDRESS));
            }
            // With ClearBeforeFill false, existing rows stay: if the table defines a primary key,
            // a loaded row with the same key refreshes the existing one; otherwise the loaded rows
            // are appended, which can produce duplicates.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // When no row matches, Fill returns 0 and, with clearing on, the table ends up empty.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSet.DEV_CONNECTION_PARAMSDataTable GetByPK(string DEVICE_ID, string MAC_ADDRESS, string IP_ADDRESS) {
            // Same key binding and null checks as FillByPK, but the rows go into a new table, so
            // ClearBeforeFill has no effect here.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((MAC_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("MAC_ADDRESS");
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(MAC_ADDRESS));
            }
            if ((IP_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("IP_ADDRESS");
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(IP_ADDRESS));
            }
            // A new table is created on every call, so the caller receives a table independent of
            // earlier results; with no match it is returned empty rather than null.
            global::Fenvevo.Device.Services.DeviceConnection.DataSet.DEV_CONNECTION_PARAMSDataTable dataTable = new global::Fenvevo.Device.Services.DeviceConnection.DataSet.DEV_CONNECTION_PARAMSDataTable();
            // The row count that Fill returns is not used; callers check the returned table's
            // Rows.Count instead.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSet.DEV_CONNECTION_PARAMSDataTable dataTable) {
            // The adapter walks the table's rows and runs the insert, update or delete command
            // according to each row's state, skipping unchanged rows, and returns the total number
            // of rows affected. An update or delete that affects no rows raises
            // DBConcurrencyException under the adapter's default settings.
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSet dataSet) {
            // Saves only the DEV_CONNECTION_PARAMS table of the typed data set; other tables in
            // the same data set are not touched.
            return this.Adapter.Update(dataSet, "DEV_CONNECTION_PARAMS");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            // Wraps one row in an array so it goes through the same row-state dispatch as the
            // array overload.
            return this.Adapter.Update(new System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            // Each row is saved through the command that matches its state, with the same
            // concurrency behaviour as the table overload; unchanged rows produce no SQL.
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(string Original_DEVICE_ID, string Original_MAC_ADDRESS, int Original_TCP_IP_PORT, int Original_SNMP_TIMEOUT, int Original_SNMP_RETRIES, int Original_IS_USE_SNMP_V3, string Original_READ_COMMUNITY, string Original_WRITE_COMMUNITY, string Original_V3_USERNAME, string Original_V3_PASSWORD, int Original_V3_AUTHENTYCATION, int Original_V3_AUTHENTYCATION_METHOD, int Original_V3_IS_ENCRIPTION, int Original_V3_ENCRIPTION_TYPE) {
            // Deletes by explicit original values instead of a table row. Every IsNull flag is set
            // to 0, so each column is compared by equality, and a null string argument throws, so
            // rows holding NULL in those columns cannot be deleted this way. Because IP_ADDRESS is
            // not in the WHERE clause, every row matching these values is removed. Returns the
            // number of rows deleted, 0 when nothing matched, without raising a concurrency
            // exception.
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[0].Value = ((string)(Original_DEVICE_ID));
            }
            if ((Original_MAC_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("Original_MAC_ADDRESS");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[1].Value = ((string)(Original_MAC_ADDRESS));
            }
            // Flag 0 selects the equality branch for TCP_IP_PORT. Example: Original_TCP_IP_PORT =
            // 5000 gives the pair (0, 5000), so the test reduces to TCP_IP_PORT = 5000.
            this.Adapter.DeleteCommand.Parameters[2].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[3].Value = ((object)(Original_TCP_IP_PORT));
            this.Adapter.DeleteCommand.Parameters[4].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[5].Value = ((object)(Original_SNMP_TIMEOUT));
            this.Adapter.DeleteCommand.Parameters[6].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[7].Value = ((object)(Original_SNMP_RETRIES));
            this.Adapter.DeleteCommand.Parameters[8].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[9].Value = ((object)(Original_IS_USE_SNMP_V3));
            // For string columns the null check comes first, so the flag and value are assigned
            // together only for non-null arguments; a null stops the call before any SQL runs.
            if ((Original_READ_COMMUNITY == null)) {
                throw new global::System.ArgumentNullException("Original_READ_COMMUNITY");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[10].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[11].Value = ((string)(Original_READ_COMMUNITY));
            }
            if ((Original_WRITE_COMMUNITY == null)) {
                throw new global::System.ArgumentNullException("Original_WRITE_COMMUNITY");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[12].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[13].Value = ((string)(Original_WRITE_COMMUNITY));
            }
            if ((Original_V3_USERNAME == null)) {
                throw new global::System.ArgumentNullException("Original_V3_USERNAME");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[14].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[15].Value = ((string)(Original_V3_USERNAME));
            }
            if ((Original_V3_PASSWORD == null)) {
                throw new global::System.ArgumentNullException("Original_V3_PASSWORD");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[16].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[17].Value = ((string)(Original_V3_PASSWORD));
            }
            // The four remaining integer columns follow the same pattern: flag 0 and the given
            // value, in the positions fixed by InitAdapter.
            this.Adapter.DeleteCommand.Parameters[18].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[19].Value = ((object)(Original_V3_AUTHENTYCATION));
            this.Adapter.DeleteCommand.Parameters[20].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(Original_V3_AUTHENTYCATION_METHOD));
            this.Adapter.DeleteCommand.Parameters[22].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[23].Value = ((object)(Original_V3_IS_ENCRIPTION));
            this.Adapter.DeleteCommand.Parameters[24].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(Original_V3_ENCRIPTION_TYPE));
            // The state is captured before opening, so the finally block can restore it: a
            // connection the caller left open stays open, for example across several calls sharing
            // one transaction.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // Tests the Open bit rather than comparing for equality, so any state that includes
            // Open counts as open and is not reopened.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows the DELETE removed, which becomes the
                // method's result.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Closes only a connection that was fully Closed before the call; the close runs
                // in finally, so a failing statement does not leave a connection this method
                // opened in the open state.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string DEVICE_ID, string MAC_ADDRESS, int TCP_IP_PORT, int SNMP_TIMEOUT, int SNMP_RETRIES, int IS_USE_SNMP_V3, string READ_COMMUNITY, string WRITE_COMMUNITY, string V3_USERNAME, string V3_PASSWORD, int V3_AUTHENTYCATION, int V3_AUTHENTYCATION_METHOD, int V3_IS_ENCRIPTION, int V3_ENCRIPTION_TYPE, string IP_ADDRESS, string COMMAND_CENTER_PASSWORD) {
            // Inserts one row from explicit values. DEVICE_ID, MAC_ADDRESS and IP_ADDRESS are
            // required and throw ArgumentNullException when null, while the five other string
            // columns accept null and store SQL NULL. Integer columns always receive the given
            // value. Returns the row count from ExecuteNonQuery.
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((MAC_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("MAC_ADDRESS");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(MAC_ADDRESS));
            }
            // Integer arguments are boxed into the parameters as they are; their non-nullable type
            // means this method never writes NULL into these columns.
            this.Adapter.InsertCommand.Parameters[2].Value = ((object)(TCP_IP_PORT));
            this.Adapter.InsertCommand.Parameters[3].Value = ((object)(SNMP_TIMEOUT));
            this.Adapter.InsertCommand.Parameters[4].Value = ((object)(SNMP_RETRIES));
            this.Adapter.InsertCommand.Parameters[5].Value = ((object)(IS_USE_SNMP_V3));
            // A null string is sent as DBNull.Value, the ADO.NET value for SQL NULL, so
            // READ_COMMUNITY is stored as NULL rather than the call failing.
            if ((READ_COMMUNITY == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(READ_COMMUNITY));
            }
            if ((WRITE_COMMUNITY == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(WRITE_COMMUNITY));
            }
            if ((V3_USERNAME == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(V3_USERNAME));
            }
            if ((V3_PASSWORD == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(V3_PASSWORD));
            }
            this.Adapter.InsertCommand.Parameters[10].Value = ((object)(V3_AUTHENTYCATION));
            this.Adapter.InsertCommand.Parameters[11].Value = ((object)(V3_AUTHENTYCATION_METHOD));
            this.Adapter.InsertCommand.Parameters[12].Value = ((object)(V3_IS_ENCRIPTION));
            this.Adapter.InsertCommand.Parameters[13].Value = ((object)(V3_ENCRIPTION_TYPE));
            // IP_ADDRESS is checked only after parameters 0 through 13 are set; a null here throws
            // before the command runs, and the next call overwrites those earlier values.
            if ((IP_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("IP_ADDRESS");
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(IP_ADDRESS));
            }
            // COMMAND_CENTER_PASSWORD is optional like the other nullable strings and becomes SQL
            // NULL when null.
            if ((COMMAND_CENTER_PASSWORD == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(COMMAND_CENTER_PASSWORD));
            }
            // Same open-if-needed and restore-state pattern as Delete, applied to the insert
            // command's connection, which is the shared connection of this instance.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of rows inserted as reported by the database; a failure
                // raised by the statement propagates after the finally block runs.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // Leaves an open connection open so that a caller managing the connection across
                // several calls keeps control of it.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int TCP_IP_PORT, int SNMP_TIMEOUT, int SNMP_RETRIES, int IS_USE_SNMP_V3, string READ_COMMUNITY, string WRITE_COMMUNITY, string V3_USERNAME, string V3_PASSWORD, int V3_AUTHENTYCATION, int V3_AUTHENTYCATION_METHOD, int V3_IS_ENCRIPTION, int V3_ENCRIPTION_TYPE, string COMMAND_CENTER_PASSWORD, string Original_DEVICE_ID, string Original_MAC_ADDRESS, string Original_IP_ADDRESS) {
            // Positions 0 through 12 take the new values in SET order and positions 13 through 15
            // the original keys; the order here must match the parameter order built in
            // InitAdapter.
            this.Adapter.UpdateCommand.Parameters[0].Value = ((object)(TCP_IP_PORT));
            this.Adapter.UpdateCommand.Parameters[1].Value = ((object)(SNMP_TIMEOUT));
            this.Adapter.UpdateCommand.Parameters[2].Value = ((object)(SNMP_RETRIES));
            this.Adapter.UpdateCommand.Parameters[3].Value = ((object)(IS_USE_SNMP_V3));
            // Nullable strings become SQL NULL through DBNull.Value, so passing null clears the
            // column instead of leaving its old value.
            if ((READ_COMMUNITY == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(READ_COMMUNITY));
            }
            if ((WRITE_COMMUNITY == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(WRITE_COMMUNITY));
            }
            if ((V3_USERNAME == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(V3_USERNAME));
            }
            if ((V3_PASSWORD == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(V3_PASSWORD));
            }
            this.Adapter.UpdateCommand.Parameters[8].Value = ((object)(V3_AUTHENTYCATION));
            this.Adapter.UpdateCommand.Parameters[9].Value = ((object)(V3_AUTHENTYCATION_METHOD));
            this.Adapter.UpdateCommand.Parameters[10].Value = ((object)(V3_IS_ENCRIPTION));
            this.Adapter.UpdateCommand.Parameters[11].Value = ((object)(V3_ENCRIPTION_TYPE));
            // COMMAND_CENTER_PASSWORD is handled like the other nullable strings: null clears the
            // stored value.
            if ((COMMAND_CENTER_PASSWORD == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(COMMAND_CENTER_PASSWORD));
            }
            // The three original keys are required; a null key throws before the command runs,
            // after the new-value parameters have already been set.
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(Original_DEVICE_ID));
            }
            if ((Original_MAC_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("Original_MAC_ADDRESS");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((string)(Original_MAC_ADDRESS));
            }
            if ((Original_IP_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("Original_IP_ADDRESS");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(Original_IP_ADDRESS));
            }
            // Same connection handling as Delete and Insert: open only when not already open, and
            // restore a previously closed state afterward.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of rows whose three key columns matched; 0 means no row has
                // that key, and no exception is raised for it.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // The close runs in finally, so an exception from ExecuteNonQuery still returns a
                // connection this method opened to the closed state.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // The count is passed straight to the caller, who decides how to treat 0 updated rows.
            return returnValue;
        }
    }
}
#pragma warning restore 1591
