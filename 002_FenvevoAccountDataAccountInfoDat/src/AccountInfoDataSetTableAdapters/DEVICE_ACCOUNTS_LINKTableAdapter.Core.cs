/*
 * Reads rows of the DEVICE_ACCOUNTS_LINK table of a Firebird database into AccountInfoDataSet's
 * DEVICE_ACCOUNTS_LINKDataTable, using the same lazily built adapter, connection and command slots
 * as the data set's other table adapters. Fill and GetData load every row. GetDataByAccountID
 * loads the rows of one ACCOUNT_ID into a new table. InitAdapter gives the adapter only a table
 * mapping and no insert, update or delete commands, so the null checks in the Connection setter
 * skip all three.
 */
namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    /// <summary>
    /// TableAdapter of DEVICE_ACCOUNTS_LINK (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DEVICE_ACCOUNTS_LINKTableAdapter : global::System.ComponentModel.Component {

        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        /// <summary>
        /// Slot 0 selects all rows and slot 1 selects the rows of one ACCOUNT_ID. The methods below
        /// pick them by these indices.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;
        /// <summary>
        /// Read only by Fill. GetData and GetDataByAccountID always fill a new table.
        /// </summary>
        private bool _clearBeforeFill;

        public DEVICE_ACCOUNTS_LINKTableAdapter() {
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
            set {
                // The field is set before Adapter and CommandCollection are read, so any of them
                // built during this call already uses the new connection.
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
                // SelectCommand is always one of these slots, so this loop also covers it.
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
            // The first result set, named "Table", maps onto the data set's DEVICE_ACCOUNTS_LINK
            // table. All seven columns keep their own names.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEVICE_ACCOUNTS_LINK";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("ACCOUNT_ID", "ACCOUNT_ID");
            tableMapping.ColumnMappings.Add("ACCOUNT_NAME", "ACCOUNT_NAME");
            tableMapping.ColumnMappings.Add("DISPLAY_NAME", "DISPLAY_NAME");
            tableMapping.ColumnMappings.Add("IP_ADDRESS", "IP_ADDRESS");
            tableMapping.ColumnMappings.Add("HOST_NAME", "HOST_NAME");
            tableMapping.ColumnMappings.Add("MODEL_NAME", "MODEL_NAME");
            this._adapter.TableMappings.Add(tableMapping);
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
        }

        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            // The connection string is fetched once, on the first read of Connection.
            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();
        }

        private void InitCommandCollection() {
            // The size and slot order are fixed, and GetDataByAccountID reads Parameters[0] of
            // slot 1 by position.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[2];
            global::FirebirdSql.Data.FirebirdClient.FbParameter param;
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT \"DEVICE_ID\", \"ACCOUNT_ID\", \"ACCOUNT_NAME\", \"DISPLAY_NAME\", \"IP_ADDRESS\", \"HOST_NAME\", \"MODEL_NAME\" FROM DEVICE_ACCOUNTS_LINK";
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // SELECT * relies on the name mappings set in InitAdapter to place the columns.
            this._commandCollection[1].CommandText = "SELECT * FROM DEVICE_ACCOUNTS_LINK WHERE ACCOUNT_ID = @ACCOUNT_ID";
            param = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            param.ParameterName = "@ACCOUNT_ID";
            this._commandCollection[1].Parameters.Add(param);
        }

        /// <summary>
        /// Returns the count the adapter reports for the rows it loaded. With ClearBeforeFill off,
        /// these rows join those already in the table.
        /// </summary>
        public virtual int Fill(AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        public virtual AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable dataTable = new AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        public virtual AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable GetDataByAccountID(string ACCOUNT_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            // A null id becomes DBNull, and = never matches NULL, so the returned table is empty.
            // Otherwise there is one row for each stored row with that ACCOUNT_ID, each carrying
            // its own DEVICE_ID.
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ACCOUNT_ID)) ?? global::System.DBNull.Value;
            AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable dataTable = new AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// The four Update overloads pass a table, the data set's DEVICE_ACCOUNTS_LINK table, one
        /// row or several rows to the adapter and return the count it reports.
        /// </summary>
        public virtual int Update(AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        public virtual int Update(AccountInfoDataSet dataSet) {
            return this.Adapter.Update(dataSet, "DEVICE_ACCOUNTS_LINK");
        }

        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
