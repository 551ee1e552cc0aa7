namespace Fenvevo.Device.Services.ExcludedDevicesService {
    /// <summary>
    /// Typed DataSet of DEV_EXCLUDED_DEVICES (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataSet : global::System.Data.DataSet {

        private DEV_EXCLUDED_DEVICESDataTable tableDEV_EXCLUDED_DEVICES;

        public DataSet() {
            this.DataSetName = "DataSet";
            this.tableDEV_EXCLUDED_DEVICES = new DEV_EXCLUDED_DEVICESDataTable();
            base.Tables.Add(this.tableDEV_EXCLUDED_DEVICES);
        }

        public DEV_EXCLUDED_DEVICESDataTable DEV_EXCLUDED_DEVICES {
            get {
                return this.tableDEV_EXCLUDED_DEVICES;
            }
        }

        public override global::System.Data.DataSet Clone() {
            DataSet cln = ((DataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        internal void InitVars() {
            this.tableDEV_EXCLUDED_DEVICES = ((DEV_EXCLUDED_DEVICESDataTable)(base.Tables["DEV_EXCLUDED_DEVICES"]));
            if ((this.tableDEV_EXCLUDED_DEVICES != null)) {
                this.tableDEV_EXCLUDED_DEVICES.InitVars();
            }
        }

        public partial class DEV_EXCLUDED_DEVICESDataTable : global::System.Data.TypedTableBase<DEV_EXCLUDED_DEVICESRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnIP_ADDRESS;
            private global::System.Data.DataColumn columnHOST_NAME;
            private global::System.Data.DataColumn columnMODEL_NAME;
            private global::System.Data.DataColumn columnMAC_ADDRESS;
            private global::System.Data.DataColumn columnSERIAL_NUMBER;
            private global::System.Data.DataColumn columnDESCRIPTION;

            public DEV_EXCLUDED_DEVICESDataTable() {
                this.TableName = "DEV_EXCLUDED_DEVICES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn IP_ADDRESSColumn {
                get {
                    return this.columnIP_ADDRESS;
                }
            }

            public global::System.Data.DataColumn HOST_NAMEColumn {
                get {
                    return this.columnHOST_NAME;
                }
            }

            public global::System.Data.DataColumn MODEL_NAMEColumn {
                get {
                    return this.columnMODEL_NAME;
                }
            }

            public global::System.Data.DataColumn MAC_ADDRESSColumn {
                get {
                    return this.columnMAC_ADDRESS;
                }
            }

            public global::System.Data.DataColumn SERIAL_NUMBERColumn {
                get {
                    return this.columnSERIAL_NUMBER;
                }
            }

            public global::System.Data.DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_EXCLUDED_DEVICESRow this[int index] {
                get {
                    return ((DEV_EXCLUDED_DEVICESRow)(this.Rows[index]));
                }
            }

            public void AddDEV_EXCLUDED_DEVICESRow(DEV_EXCLUDED_DEVICESRow row) {
                this.Rows.Add(row);
            }

            public DEV_EXCLUDED_DEVICESRow AddDEV_EXCLUDED_DEVICESRow(string DEVICE_ID, string IP_ADDRESS, string HOST_NAME, string MODEL_NAME, string MAC_ADDRESS, string SERIAL_NUMBER, string DESCRIPTION) {
                DEV_EXCLUDED_DEVICESRow rowDEV_EXCLUDED_DEVICESRow = ((DEV_EXCLUDED_DEVICESRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        IP_ADDRESS,
                        HOST_NAME,
                        MODEL_NAME,
                        MAC_ADDRESS,
                        SERIAL_NUMBER,
                        DESCRIPTION};
                rowDEV_EXCLUDED_DEVICESRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_EXCLUDED_DEVICESRow);
                return rowDEV_EXCLUDED_DEVICESRow;
            }

            public DEV_EXCLUDED_DEVICESRow FindByDEVICE_ID(string DEVICE_ID) {
                return ((DEV_EXCLUDED_DEVICESRow)(this.Rows.Find(new object[] {
                            DEVICE_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_EXCLUDED_DEVICESDataTable cln = ((DEV_EXCLUDED_DEVICESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_EXCLUDED_DEVICESDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnIP_ADDRESS = base.Columns["IP_ADDRESS"];
                this.columnHOST_NAME = base.Columns["HOST_NAME"];
                this.columnMODEL_NAME = base.Columns["MODEL_NAME"];
                this.columnMAC_ADDRESS = base.Columns["MAC_ADDRESS"];
                this.columnSERIAL_NUMBER = base.Columns["SERIAL_NUMBER"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnIP_ADDRESS = new global::System.Data.DataColumn("IP_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS);
                this.columnHOST_NAME = new global::System.Data.DataColumn("HOST_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOST_NAME);
                this.columnMODEL_NAME = new global::System.Data.DataColumn("MODEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODEL_NAME);
                this.columnMAC_ADDRESS = new global::System.Data.DataColumn("MAC_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAC_ADDRESS);
                this.columnSERIAL_NUMBER = new global::System.Data.DataColumn("SERIAL_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERIAL_NUMBER);
                this.columnDESCRIPTION = new global::System.Data.DataColumn("DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnIP_ADDRESS.MaxLength = 64;
                this.columnHOST_NAME.MaxLength = 256;
                this.columnMODEL_NAME.MaxLength = 256;
                this.columnMAC_ADDRESS.MaxLength = 16;
                this.columnSERIAL_NUMBER.MaxLength = 256;
                this.columnDESCRIPTION.MaxLength = 256;
            }

            public DEV_EXCLUDED_DEVICESRow NewDEV_EXCLUDED_DEVICESRow() {
                return ((DEV_EXCLUDED_DEVICESRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_EXCLUDED_DEVICESRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_EXCLUDED_DEVICESRow);
            }

            public void RemoveDEV_EXCLUDED_DEVICESRow(DEV_EXCLUDED_DEVICESRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_EXCLUDED_DEVICESRow : global::System.Data.DataRow {

            private DEV_EXCLUDED_DEVICESDataTable tableDEV_EXCLUDED_DEVICES;

            internal DEV_EXCLUDED_DEVICESRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_EXCLUDED_DEVICES = ((DEV_EXCLUDED_DEVICESDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    if (this.IsNull(this.tableDEV_EXCLUDED_DEVICES.DEVICE_IDColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_EXCLUDED_DEVICES.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_EXCLUDED_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_EXCLUDED_DEVICES.DEVICE_IDColumn] = value;
                }
            }

            public string IP_ADDRESS {
                get {
                    if (this.IsNull(this.tableDEV_EXCLUDED_DEVICES.IP_ADDRESSColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_EXCLUDED_DEVICES.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'DEV_EXCLUDED_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_EXCLUDED_DEVICES.IP_ADDRESSColumn] = value;
                }
            }

            public string HOST_NAME {
                get {
                    if (this.IsNull(this.tableDEV_EXCLUDED_DEVICES.HOST_NAMEColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_EXCLUDED_DEVICES.HOST_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HOST_NAME\' in table \'DEV_EXCLUDED_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_EXCLUDED_DEVICES.HOST_NAMEColumn] = value;
                }
            }

            public string MODEL_NAME {
                get {
                    if (this.IsNull(this.tableDEV_EXCLUDED_DEVICES.MODEL_NAMEColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_EXCLUDED_DEVICES.MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MODEL_NAME\' in table \'DEV_EXCLUDED_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_EXCLUDED_DEVICES.MODEL_NAMEColumn] = value;
                }
            }

            public string MAC_ADDRESS {
                get {
                    if (this.IsNull(this.tableDEV_EXCLUDED_DEVICES.MAC_ADDRESSColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_EXCLUDED_DEVICES.MAC_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MAC_ADDRESS\' in table \'DEV_EXCLUDED_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_EXCLUDED_DEVICES.MAC_ADDRESSColumn] = value;
                }
            }

            public string SERIAL_NUMBER {
                get {
                    if (this.IsNull(this.tableDEV_EXCLUDED_DEVICES.SERIAL_NUMBERColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_EXCLUDED_DEVICES.SERIAL_NUMBERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SERIAL_NUMBER\' in table \'DEV_EXCLUDED_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_EXCLUDED_DEVICES.SERIAL_NUMBERColumn] = value;
                }
            }

            public string DESCRIPTION {
                get {
                    if (this.IsNull(this.tableDEV_EXCLUDED_DEVICES.DESCRIPTIONColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_EXCLUDED_DEVICES.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DESCRIPTION\' in table \'DEV_EXCLUDED_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_EXCLUDED_DEVICES.DESCRIPTIONColumn] = value;
                }
            }

            public bool IsIP_ADDRESSNull() {
                return this.IsNull(this.tableDEV_EXCLUDED_DEVICES.IP_ADDRESSColumn);
            }

            public void SetIP_ADDRESSNull() {
                this[this.tableDEV_EXCLUDED_DEVICES.IP_ADDRESSColumn] = global::System.Convert.DBNull;
            }

            public bool IsHOST_NAMENull() {
                return this.IsNull(this.tableDEV_EXCLUDED_DEVICES.HOST_NAMEColumn);
            }

            public void SetHOST_NAMENull() {
                this[this.tableDEV_EXCLUDED_DEVICES.HOST_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsMODEL_NAMENull() {
                return this.IsNull(this.tableDEV_EXCLUDED_DEVICES.MODEL_NAMEColumn);
            }

            public void SetMODEL_NAMENull() {
                this[this.tableDEV_EXCLUDED_DEVICES.MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsMAC_ADDRESSNull() {
                return this.IsNull(this.tableDEV_EXCLUDED_DEVICES.MAC_ADDRESSColumn);
            }

            public void SetMAC_ADDRESSNull() {
                this[this.tableDEV_EXCLUDED_DEVICES.MAC_ADDRESSColumn] = global::System.Convert.DBNull;
            }

            public bool IsSERIAL_NUMBERNull() {
                return this.IsNull(this.tableDEV_EXCLUDED_DEVICES.SERIAL_NUMBERColumn);
            }

            public void SetSERIAL_NUMBERNull() {
                this[this.tableDEV_EXCLUDED_DEVICES.SERIAL_NUMBERColumn] = global::System.Convert.DBNull;
            }

            public bool IsDESCRIPTIONNull() {
                return this.IsNull(this.tableDEV_EXCLUDED_DEVICES.DESCRIPTIONColumn);
            }

            public void SetDESCRIPTIONNull() {
                this[this.tableDEV_EXCLUDED_DEVICES.DESCRIPTIONColumn] = global::System.Convert.DBNull;
            }

        }

    }
}
