/*
 * Maps the DEV_CONNECTION table of a Firebird database to a typed DataTable and runs fixed SQL
 * commands against it. The adapter, the connection and the ten-command array are built on first
 * use and share one FbConnection object. The query methods place a command from the array into the
 * adapter's SelectCommand and fill a table. The scalar and non-query methods run a command
 * directly, opening the connection only for that call when the caller left it closed. The Update
 * overloads that take rows hand them to the adapter, whose Insert, Update and Delete commands are
 * bound to DataRow columns rather than to arguments.
 */
namespace Fenvevo.Device.Services.DeviceConnection.DataSetTableAdapters {
    /// <summary>
    /// TableAdapter of DEV_CONNECTION (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DEV_CONNECTIONTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Built on first read of Adapter; holds the table mapping and the row-bound Insert, Update
        /// and Delete commands used by the Update overloads that take rows.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        /// <summary>
        /// One connection object shared by every command this instance builds; it is created lazily
        /// but never opened here, so each call decides whether to open it.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Ten commands whose positions are fixed: every query and command method reads its own
        /// index and sets parameters by position, so the array order and the order of each
        /// Parameters.Add must not change.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        /// <summary>
        /// ClearBeforeFill starts as true, so Fill replaces the table's rows unless a caller turns
        /// it off.
        /// </summary>
        public DEV_CONNECTIONTableAdapter() {
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// The first read runs InitAdapter, which in turn reads Connection, so the connection
        /// object also comes into being at that point.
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
        /// Reading creates the connection on demand; setting it moves every command already built
        /// onto the new connection so no command keeps using the old one.
        /// </summary>
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored before Adapter and CommandCollection are touched, because
                // reading them may build them for the first time, and their Init methods read
                // Connection; with this order, freshly built commands already get the new value.
                this._connection = value;
                // Each adapter command is checked for null before its connection is replaced, so
                // the setter works even if a command has been cleared.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // SelectCommand needs no separate step here, because the query methods always
                // assign it from this array.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        /// <summary>
        /// Built on first read, so the first query or command method pays the cost of creating all
        /// ten commands and their parameters.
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
        /// Only Fill reads this flag; GetData and the parameterized queries always return a new
        /// table and ignore it.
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
        /// Sets up the adapter once: a table mapping plus Delete, Insert and Update commands whose
        /// parameters take their values from DataRow columns when Adapter.Update runs.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // "Table" is the name a data adapter gives the first result set it reads, so mapping
            // it to DEV_CONNECTION lets Fill load into the typed table and lets Update(DataTable)
            // find this mapping by the table's name; each column maps to the same name.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEV_CONNECTION";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("MAC_ADDRESS", "MAC_ADDRESS");
            tableMapping.ColumnMappings.Add("HOST_NAME", "HOST_NAME");
            tableMapping.ColumnMappings.Add("SYSLOCATION", "SYSLOCATION");
            tableMapping.ColumnMappings.Add("NIC_FIRMWARE", "NIC_FIRMWARE");
            tableMapping.ColumnMappings.Add("IP_ADDRESS", "IP_ADDRESS");
            tableMapping.ColumnMappings.Add("ENABLE_NETWORD", "ENABLE_NETWORD");
            tableMapping.ColumnMappings.Add("MODEL_NAME", "MODEL_NAME");
            tableMapping.ColumnMappings.Add("DOMAIN_NAME", "DOMAIN_NAME");
            this._adapter.TableMappings.Add(tableMapping);
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            // A row deleted in the DataTable is removed by matching DEVICE_ID, MAC_ADDRESS and
            // IP_ADDRESS together, so those three columns act as the row's key here.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            // Reading Connection here may create the connection object if this is the first use of
            // the instance.
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM DEV_CONNECTION WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"MAC_ADDRESS\" = @Original_MAC_ADDRESS) AND (\"IP_ADDRESS\" = @Original_IP_ADDRESS)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "DEVICE_ID";
            // Original means the value the row had when it was loaded, not its current value; a
            // row whose key was edited before deletion is still found by its old key.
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
            // Insert parameters read each column's current value, so a row added to the DataTable
            // is written with all nine columns.
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO DEV_CONNECTION (\"DEVICE_ID\", \"MAC_ADDRESS\", \"HOST_NAME\", \"SYSLOCATION\", \"NIC_FIRMWARE\", \"IP_ADDRESS\", \"ENABLE_NETWORD\", \"MODEL_NAME\", \"DOMAIN_NAME\") VALUES (@DEVICE_ID, @MAC_ADDRESS, @HOST_NAME, @SYSLOCATION, @NIC_FIRMWARE, @IP_ADDRESS, @ENABLE_NETWORD, @MODEL_NAME, @DOMAIN_NAME)";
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
            param.ParameterName = "@HOST_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "HOST_NAME";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SYSLOCATION";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "SYSLOCATION";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@NIC_FIRMWARE";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "NIC_FIRMWARE";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "IP_ADDRESS";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ENABLE_NETWORD";
            // ENABLE_NETWORD is the only column bound as Int32; all other parameters in this
            // command are sized strings.
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "ENABLE_NETWORD";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MODEL_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "MODEL_NAME";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DOMAIN_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "DOMAIN_NAME";
            this._adapter.InsertCommand.Parameters.Add(param);
            // Unlike the direct Update method, this command also rewrites DEVICE_ID, MAC_ADDRESS
            // and IP_ADDRESS. For example, a row loaded with IP_ADDRESS A and edited to B runs SET
            // IP_ADDRESS = B WHERE IP_ADDRESS = A, together with the other two key columns.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE DEV_CONNECTION SET \"DEVICE_ID\" = @DEVICE_ID, \"MAC_ADDRESS\" = @MAC_ADDRESS, \"HOST_NAME\" = @HOST_NAME, \"SYSLOCATION\" = @SYSLOCATION, \"NIC_FIRMWARE\" = @NIC_FIRMWARE, \"IP_ADDRESS\" = @IP_ADDRESS, \"ENABLE_NETWORD\" = @ENABLE_NETWORD, \"MODEL_NAME\" = @MODEL_NAME, \"DOMAIN_NAME\" = @DOMAIN_NAME WHERE (\"DEVICE_ID\" = @Original_DEVICE_ID) AND (\"MAC_ADDRESS\" = @Original_MAC_ADDRESS) AND (\"IP_ADDRESS\" = @Original_IP_ADDRESS)";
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
            param.ParameterName = "@HOST_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "HOST_NAME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SYSLOCATION";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "SYSLOCATION";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@NIC_FIRMWARE";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "NIC_FIRMWARE";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            param.Size = 64;
            param.IsNullable = true;
            param.SourceColumn = "IP_ADDRESS";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ENABLE_NETWORD";
            param.DbType = global::System.Data.DbType.Int32;
            param.IsNullable = true;
            param.SourceColumn = "ENABLE_NETWORD";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MODEL_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "MODEL_NAME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DOMAIN_NAME";
            param.Size = 256;
            param.IsNullable = true;
            param.SourceColumn = "DOMAIN_NAME";
            this._adapter.UpdateCommand.Parameters.Add(param);
            // These three Original parameters feed the WHERE clause. If no database row still
            // matches them, the update affects zero rows, and a data adapter then reports a
            // concurrency error by default instead of continuing silently.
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
        /// Only creates the connection object and sets its connection string from the DbController
        /// returned by DbControllerFactory; it does not open it.
        /// </summary>
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        /// <summary>
        /// Builds all ten commands at once on the shared connection. Their parameters carry only
        /// names; values are assigned by position in the calling methods just before execution.
        /// </summary>
        private void InitCommandCollection() {
            // Index 0 feeds Fill and GetData; indexes 1 to 3 back GetByPK, GetAllByID and
            // GetPrimaryNIC; 4 to 9 back ClearPrimaryByDevID, DeleteByID, GetDeviceIDByIP, Insert,
            // Update and Delete.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[10];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Full-table read with explicit columns, used by Fill and GetData.
            this._commandCollection[0].CommandText = "SELECT \"DEVICE_ID\", \"MAC_ADDRESS\", \"HOST_NAME\", \"SYSLOCATION\", \"NIC_FIRMWARE\", \"IP_ADDRESS\", \"ENABLE_NETWORD\", \"MODEL_NAME\", \"DOMAIN_NAME\" FROM DEV_CONNECTION";
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // SELECT * relies on the table mapping to place columns by name; all three values must
            // match for a row to return, so at most the rows sharing that exact triple come back.
            this._commandCollection[1].CommandText = "SELECT * FROM DEV_CONNECTION WHERE DEVICE_ID = @DEVICE_ID AND MAC_ADDRESS = @MAC_ADDRESS AND IP_ADDRESS = @IP_ADDRESS";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[1].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            this._commandCollection[1].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            this._commandCollection[1].Parameters.Add(param);
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Returns every row for one DEVICE_ID, however many MAC and IP combinations it has.
            this._commandCollection[2].CommandText = "SELECT * FROM DEV_CONNECTION WHERE DEVICE_ID = @DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[2].Parameters.Add(param);
            this._commandCollection[3] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[3].Connection = this.Connection;
            // Only rows whose ENABLE_NETWORD equals 1 are returned; rows with any other value,
            // including null, are left out.
            this._commandCollection[3].CommandText = "SELECT * FROM DEV_CONNECTION WHERE DEVICE_ID = @DEVICE_ID AND ENABLE_NETWORD = 1";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[3].Parameters.Add(param);
            this._commandCollection[4] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[4].Connection = this.Connection;
            // Sets ENABLE_NETWORD to 0 on every row of the device at once, not just on rows where
            // it was 1.
            this._commandCollection[4].CommandText = "UPDATE DEV_CONNECTION SET ENABLE_NETWORD = 0 WHERE DEVICE_ID = @DEVICE_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[4].Parameters.Add(param);
            this._commandCollection[5] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[5].Connection = this.Connection;
            // MAC_ADDRESS is not part of this filter, so every row with this DEVICE_ID and
            // IP_ADDRESS is removed, whatever its MAC.
            this._commandCollection[5].CommandText = "DELETE FROM DEV_CONNECTION WHERE DEVICE_ID = @DEVICE_ID AND IP_ADDRESS = @IP_ADDRESS";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[5].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            this._commandCollection[5].Parameters.Add(param);
            this._commandCollection[6] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[6].Connection = this.Connection;
            // Returns one DEVICE_ID for an IP. Rows with higher ENABLE_NETWORD sort first, so if
            // an IP has rows with 1 and 0, the device on the row with 1 is returned; among equal
            // values, the SQL sets no order.
            this._commandCollection[6].CommandText = "SELECT FIRST 1 DEVICE_ID FROM DEV_CONNECTION WHERE IP_ADDRESS = @IP_ADDRESS ORDER BY ENABLE_NETWORD DESC";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            this._commandCollection[6].Parameters.Add(param);
            this._commandCollection[7] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[7].Connection = this.Connection;
            // Same statement as the adapter's InsertCommand, but it is fed from method arguments
            // rather than from a DataRow.
            this._commandCollection[7].CommandText = "INSERT INTO DEV_CONNECTION (\"DEVICE_ID\", \"MAC_ADDRESS\", \"HOST_NAME\", \"SYSLOCATION\", \"NIC_FIRMWARE\", \"IP_ADDRESS\", \"ENABLE_NETWORD\", \"MODEL_NAME\", \"DOMAIN_NAME\") VALUES (@DEVICE_ID, @MAC_ADDRESS, @HOST_NAME, @SYSLOCATION, @NIC_FIRMWARE, @IP_ADDRESS, @ENABLE_NETWORD, @MODEL_NAME, @DOMAIN_NAME)";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DEVICE_ID";
            this._commandCollection[7].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MAC_ADDRESS";
            this._commandCollection[7].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@HOST_NAME";
            this._commandCollection[7].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SYSLOCATION";
            this._commandCollection[7].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@NIC_FIRMWARE";
            this._commandCollection[7].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@IP_ADDRESS";
            this._commandCollection[7].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ENABLE_NETWORD";
            // Typed as Int32 to match the int argument of Insert; the other parameters carry no
            // declared type.
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[7].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MODEL_NAME";
            this._commandCollection[7].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DOMAIN_NAME";
            this._commandCollection[7].Parameters.Add(param);
            this._commandCollection[8] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[8].Connection = this.Connection;
            // Key columns appear only in the WHERE clause, so this form can change the six
            // descriptive columns but never a row's DEVICE_ID, MAC_ADDRESS or IP_ADDRESS.
            this._commandCollection[8].CommandText = "UPDATE DEV_CONNECTION SET \"HOST_NAME\" = @HOST_NAME, \"SYSLOCATION\" = @SYSLOCATION, \"NIC_FIRMWARE\" = @NIC_FIRMWARE, \"ENABLE_NETWORD\" = @ENABLE_NETWORD, \"MODEL_NAME\" = @MODEL_NAME, \"DOMAIN_NAME\" = @DOMAIN_NAME WHERE \"DEVICE_ID\" = @Original_DEVICE_ID AND \"MAC_ADDRESS\" = @Original_MAC_ADDRESS AND \"IP_ADDRESS\" = @Original_IP_ADDRESS";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@HOST_NAME";
            this._commandCollection[8].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@SYSLOCATION";
            this._commandCollection[8].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@NIC_FIRMWARE";
            this._commandCollection[8].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ENABLE_NETWORD";
            param.DbType = global::System.Data.DbType.Int32;
            this._commandCollection[8].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@MODEL_NAME";
            this._commandCollection[8].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@DOMAIN_NAME";
            this._commandCollection[8].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            this._commandCollection[8].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_MAC_ADDRESS";
            this._commandCollection[8].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_IP_ADDRESS";
            this._commandCollection[8].Parameters.Add(param);
            this._commandCollection[9] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[9].Connection = this.Connection;
            // Deletes at most the rows that match the full three-column key, unlike index 5, which
            // ignores MAC_ADDRESS.
            this._commandCollection[9].CommandText = "DELETE FROM DEV_CONNECTION WHERE \"DEVICE_ID\" = @Original_DEVICE_ID AND \"MAC_ADDRESS\" = @Original_MAC_ADDRESS AND \"IP_ADDRESS\" = @Original_IP_ADDRESS";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_DEVICE_ID";
            this._commandCollection[9].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_MAC_ADDRESS";
            this._commandCollection[9].Parameters.Add(param);
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@Original_IP_ADDRESS";
            this._commandCollection[9].Parameters.Add(param);
        }

        /// <summary>
        /// Returns the number of rows the adapter added to the table; with ClearBeforeFill off,
        /// rows already present are kept and the new ones are merged in.
        /// </summary>
        public virtual int Fill(DataSet.DEV_CONNECTIONDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Adapter.Fill opens the connection itself if it is closed and closes it again, so no
            // explicit open is needed here.
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Always loads into a new, empty table, so ClearBeforeFill has no effect on it.
        /// </summary>
        public virtual DataSet.DEV_CONNECTIONDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DataSet.DEV_CONNECTIONDataTable dataTable = new DataSet.DEV_CONNECTIONDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// A null argument binds DBNull, and SQL equality with NULL never holds, so any null key
        /// gives an empty table rather than the rows whose column is null.
        /// </summary>
        public virtual DataSet.DEV_CONNECTIONDataTable GetByPK(string DEVICE_ID, string MAC_ADDRESS, string IP_ADDRESS) {
            // SelectCommand and the parameter values are instance state, so each query overwrites
            // what the previous call set on the same instance.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(MAC_ADDRESS)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[2].Value = ((object)(IP_ADDRESS)) ?? global::System.DBNull.Value;
            DataSet.DEV_CONNECTIONDataTable dataTable = new DataSet.DEV_CONNECTIONDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns an empty table when the device has no rows; a null DEVICE_ID also gives an empty
        /// table.
        /// </summary>
        public virtual DataSet.DEV_CONNECTIONDataTable GetAllByID(string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            DataSet.DEV_CONNECTIONDataTable dataTable = new DataSet.DEV_CONNECTIONDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Can return more than one row if several rows of the device have ENABLE_NETWORD equal to
        /// 1; the SQL does not limit it to one.
        /// </summary>
        public virtual DataSet.DEV_CONNECTIONDataTable GetPrimaryNIC(string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[3];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            DataSet.DEV_CONNECTIONDataTable dataTable = new DataSet.DEV_CONNECTIONDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns how many rows were changed, which is every row of the device, including rows
        /// already at 0; 0 means the device has no rows.
        /// </summary>
        public virtual int ClearPrimaryByDevID(string DEVICE_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[4];
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            // The state is recorded before opening, so the finally block can return the connection
            // to the state the caller left it in.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // Bitwise test against Open: the connection is opened only when that flag is not set.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                // Only a connection this method opened gets closed here. One the caller opened,
                // for example to run several calls in a transaction, stays open.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Returns the number of rows deleted; since MAC_ADDRESS is not matched, one call can
        /// remove several rows for the same device and IP.
        /// </summary>
        public virtual int DeleteByID(string DEVICE_ID, string IP_ADDRESS) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[5];
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(IP_ADDRESS)) ?? global::System.DBNull.Value;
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
        /// ExecuteScalar returns the first column of the first row. It gives null when no row has
        /// this IP and DBNull when the chosen row's DEVICE_ID is null, so callers must handle both
        /// before casting.
        /// </summary>
        public virtual object GetDeviceIDByIP(string IP_ADDRESS) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[6];
            command.Parameters[0].Value = ((object)(IP_ADDRESS)) ?? global::System.DBNull.Value;
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteScalar();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Runs index 7 with the nine arguments bound in the order of its Parameters.Add calls;
        /// null strings become NULL columns. Returns the number of rows inserted.
        /// </summary>
        public virtual int Insert(string DEVICE_ID, string MAC_ADDRESS, string HOST_NAME, string SYSLOCATION, string NIC_FIRMWARE, string IP_ADDRESS, int ENABLE_NETWORD, string MODEL_NAME, string DOMAIN_NAME) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[7];
            command.Parameters[0].Value = ((object)(DEVICE_ID)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(MAC_ADDRESS)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(HOST_NAME)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(SYSLOCATION)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(NIC_FIRMWARE)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(IP_ADDRESS)) ?? global::System.DBNull.Value;
            // ENABLE_NETWORD is a non-nullable int, so this parameter always receives a number and
            // never DBNull.
            command.Parameters[6].Value = ((object)(ENABLE_NETWORD)) ?? global::System.DBNull.Value;
            command.Parameters[7].Value = ((object)(MODEL_NAME)) ?? global::System.DBNull.Value;
            command.Parameters[8].Value = ((object)(DOMAIN_NAME)) ?? global::System.DBNull.Value;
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
        /// Finds the row by the three Original key values and rewrites only the other six columns;
        /// a null key argument matches nothing, so it returns 0.
        /// </summary>
        public virtual int Update(string HOST_NAME, string SYSLOCATION, string NIC_FIRMWARE, int ENABLE_NETWORD, string MODEL_NAME, string DOMAIN_NAME, string Original_DEVICE_ID, string Original_MAC_ADDRESS, string Original_IP_ADDRESS) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[8];
            command.Parameters[0].Value = ((object)(HOST_NAME)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(SYSLOCATION)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(NIC_FIRMWARE)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(ENABLE_NETWORD)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(MODEL_NAME)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(DOMAIN_NAME)) ?? global::System.DBNull.Value;
            command.Parameters[6].Value = ((object)(Original_DEVICE_ID)) ?? global::System.DBNull.Value;
            command.Parameters[7].Value = ((object)(Original_MAC_ADDRESS)) ?? global::System.DBNull.Value;
            command.Parameters[8].Value = ((object)(Original_IP_ADDRESS)) ?? global::System.DBNull.Value;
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
        /// Returns 0 when no row has exactly this DEVICE_ID, MAC_ADDRESS and IP_ADDRESS, or when
        /// any of them is null.
        /// </summary>
        public virtual int Delete(string Original_DEVICE_ID, string Original_MAC_ADDRESS, string Original_IP_ADDRESS) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[9];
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
        /// Sends each changed row of the table through the adapter: added rows use InsertCommand,
        /// modified rows use UpdateCommand and deleted rows use DeleteCommand. Returns the total
        /// number of rows affected.
        /// </summary>
        public virtual int Update(DataSet.DEV_CONNECTIONDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// Only the DataSet's DEV_CONNECTION table is written; other tables in the same DataSet are
        /// left untouched.
        /// </summary>
        public virtual int Update(DataSet dataSet) {
            return this.Adapter.Update(dataSet, "DEV_CONNECTION");
        }

        /// <summary>
        /// Wraps the single row in an array so it goes through the same adapter path as the array
        /// overload.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        /// <summary>
        /// Rows are processed according to each row's RowState; unchanged rows send no SQL, and an
        /// empty array returns 0.
        /// </summary>
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
