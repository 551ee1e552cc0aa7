namespace Fenvevo.Device.Services.DeviceConnection {
    /// <summary>
    /// Typed DataSet of DEV_CONNECTION, DEV_CONNECTION_PARAMS, DEV_CONNECTION_LOGIN, DEV_CONNECTION_KMWSDL (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataSet : global::System.Data.DataSet {

        private DEV_CONNECTIONDataTable tableDEV_CONNECTION;
        private DEV_CONNECTION_PARAMSDataTable tableDEV_CONNECTION_PARAMS;
        private DEV_CONNECTION_LOGINDataTable tableDEV_CONNECTION_LOGIN;
        private DEV_CONNECTION_KMWSDLDataTable tableDEV_CONNECTION_KMWSDL;

        public DataSet() {
            this.DataSetName = "DataSet";
            this.tableDEV_CONNECTION = new DEV_CONNECTIONDataTable();
            base.Tables.Add(this.tableDEV_CONNECTION);
            this.tableDEV_CONNECTION_PARAMS = new DEV_CONNECTION_PARAMSDataTable();
            base.Tables.Add(this.tableDEV_CONNECTION_PARAMS);
            this.tableDEV_CONNECTION_LOGIN = new DEV_CONNECTION_LOGINDataTable();
            base.Tables.Add(this.tableDEV_CONNECTION_LOGIN);
            this.tableDEV_CONNECTION_KMWSDL = new DEV_CONNECTION_KMWSDLDataTable();
            base.Tables.Add(this.tableDEV_CONNECTION_KMWSDL);
        }

        public DEV_CONNECTIONDataTable DEV_CONNECTION {
            get {
                return this.tableDEV_CONNECTION;
            }
        }

        public DEV_CONNECTION_PARAMSDataTable DEV_CONNECTION_PARAMS {
            get {
                return this.tableDEV_CONNECTION_PARAMS;
            }
        }

        public DEV_CONNECTION_LOGINDataTable DEV_CONNECTION_LOGIN {
            get {
                return this.tableDEV_CONNECTION_LOGIN;
            }
        }

        public DEV_CONNECTION_KMWSDLDataTable DEV_CONNECTION_KMWSDL {
            get {
                return this.tableDEV_CONNECTION_KMWSDL;
            }
        }

        public override global::System.Data.DataSet Clone() {
            DataSet cln = ((DataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        internal void InitVars() {
            this.tableDEV_CONNECTION = ((DEV_CONNECTIONDataTable)(base.Tables["DEV_CONNECTION"]));
            if ((this.tableDEV_CONNECTION != null)) {
                this.tableDEV_CONNECTION.InitVars();
            }
            this.tableDEV_CONNECTION_PARAMS = ((DEV_CONNECTION_PARAMSDataTable)(base.Tables["DEV_CONNECTION_PARAMS"]));
            if ((this.tableDEV_CONNECTION_PARAMS != null)) {
                this.tableDEV_CONNECTION_PARAMS.InitVars();
            }
            this.tableDEV_CONNECTION_LOGIN = ((DEV_CONNECTION_LOGINDataTable)(base.Tables["DEV_CONNECTION_LOGIN"]));
            if ((this.tableDEV_CONNECTION_LOGIN != null)) {
                this.tableDEV_CONNECTION_LOGIN.InitVars();
            }
            this.tableDEV_CONNECTION_KMWSDL = ((DEV_CONNECTION_KMWSDLDataTable)(base.Tables["DEV_CONNECTION_KMWSDL"]));
            if ((this.tableDEV_CONNECTION_KMWSDL != null)) {
                this.tableDEV_CONNECTION_KMWSDL.InitVars();
            }
        }

        public partial class DEV_CONNECTIONDataTable : global::System.Data.TypedTableBase<DEV_CONNECTIONRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnMAC_ADDRESS;
            private global::System.Data.DataColumn columnHOST_NAME;
            private global::System.Data.DataColumn columnSYSLOCATION;
            private global::System.Data.DataColumn columnNIC_FIRMWARE;
            private global::System.Data.DataColumn columnIP_ADDRESS;
            private global::System.Data.DataColumn columnENABLE_NETWORD;
            private global::System.Data.DataColumn columnMODEL_NAME;
            private global::System.Data.DataColumn columnDOMAIN_NAME;

            public DEV_CONNECTIONDataTable() {
                this.TableName = "DEV_CONNECTION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn MAC_ADDRESSColumn {
                get {
                    return this.columnMAC_ADDRESS;
                }
            }

            public global::System.Data.DataColumn HOST_NAMEColumn {
                get {
                    return this.columnHOST_NAME;
                }
            }

            public global::System.Data.DataColumn SYSLOCATIONColumn {
                get {
                    return this.columnSYSLOCATION;
                }
            }

            public global::System.Data.DataColumn NIC_FIRMWAREColumn {
                get {
                    return this.columnNIC_FIRMWARE;
                }
            }

            public global::System.Data.DataColumn IP_ADDRESSColumn {
                get {
                    return this.columnIP_ADDRESS;
                }
            }

            public global::System.Data.DataColumn ENABLE_NETWORDColumn {
                get {
                    return this.columnENABLE_NETWORD;
                }
            }

            public global::System.Data.DataColumn MODEL_NAMEColumn {
                get {
                    return this.columnMODEL_NAME;
                }
            }

            public global::System.Data.DataColumn DOMAIN_NAMEColumn {
                get {
                    return this.columnDOMAIN_NAME;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_CONNECTIONRow this[int index] {
                get {
                    return ((DEV_CONNECTIONRow)(this.Rows[index]));
                }
            }

            public void AddDEV_CONNECTIONRow(DEV_CONNECTIONRow row) {
                this.Rows.Add(row);
            }

            public DEV_CONNECTIONRow AddDEV_CONNECTIONRow(string DEVICE_ID, string MAC_ADDRESS, string HOST_NAME, string SYSLOCATION, string NIC_FIRMWARE, string IP_ADDRESS, int ENABLE_NETWORD, string MODEL_NAME, string DOMAIN_NAME) {
                DEV_CONNECTIONRow rowDEV_CONNECTIONRow = ((DEV_CONNECTIONRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        MAC_ADDRESS,
                        HOST_NAME,
                        SYSLOCATION,
                        NIC_FIRMWARE,
                        IP_ADDRESS,
                        ENABLE_NETWORD,
                        MODEL_NAME,
                        DOMAIN_NAME};
                rowDEV_CONNECTIONRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_CONNECTIONRow);
                return rowDEV_CONNECTIONRow;
            }

            public DEV_CONNECTIONRow FindByDEVICE_IDMAC_ADDRESSIP_ADDRESS(string DEVICE_ID, string MAC_ADDRESS, string IP_ADDRESS) {
                return ((DEV_CONNECTIONRow)(this.Rows.Find(new object[] {
                            DEVICE_ID,
                            MAC_ADDRESS,
                            IP_ADDRESS})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_CONNECTIONDataTable cln = ((DEV_CONNECTIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_CONNECTIONDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMAC_ADDRESS = base.Columns["MAC_ADDRESS"];
                this.columnHOST_NAME = base.Columns["HOST_NAME"];
                this.columnSYSLOCATION = base.Columns["SYSLOCATION"];
                this.columnNIC_FIRMWARE = base.Columns["NIC_FIRMWARE"];
                this.columnIP_ADDRESS = base.Columns["IP_ADDRESS"];
                this.columnENABLE_NETWORD = base.Columns["ENABLE_NETWORD"];
                this.columnMODEL_NAME = base.Columns["MODEL_NAME"];
                this.columnDOMAIN_NAME = base.Columns["DOMAIN_NAME"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnMAC_ADDRESS = new global::System.Data.DataColumn("MAC_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAC_ADDRESS);
                this.columnHOST_NAME = new global::System.Data.DataColumn("HOST_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOST_NAME);
                this.columnSYSLOCATION = new global::System.Data.DataColumn("SYSLOCATION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSYSLOCATION);
                this.columnNIC_FIRMWARE = new global::System.Data.DataColumn("NIC_FIRMWARE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNIC_FIRMWARE);
                this.columnIP_ADDRESS = new global::System.Data.DataColumn("IP_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS);
                this.columnENABLE_NETWORD = new global::System.Data.DataColumn("ENABLE_NETWORD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLE_NETWORD);
                this.columnMODEL_NAME = new global::System.Data.DataColumn("MODEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODEL_NAME);
                this.columnDOMAIN_NAME = new global::System.Data.DataColumn("DOMAIN_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOMAIN_NAME);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnMAC_ADDRESS,
                                this.columnIP_ADDRESS}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnMAC_ADDRESS.AllowDBNull = false;
                this.columnMAC_ADDRESS.MaxLength = 16;
                this.columnHOST_NAME.MaxLength = 256;
                this.columnSYSLOCATION.MaxLength = 256;
                this.columnNIC_FIRMWARE.MaxLength = 256;
                this.columnIP_ADDRESS.AllowDBNull = false;
                this.columnIP_ADDRESS.MaxLength = 64;
                this.columnMODEL_NAME.MaxLength = 256;
                this.columnDOMAIN_NAME.MaxLength = 256;
            }

            public DEV_CONNECTIONRow NewDEV_CONNECTIONRow() {
                return ((DEV_CONNECTIONRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_CONNECTIONRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_CONNECTIONRow);
            }

            public void RemoveDEV_CONNECTIONRow(DEV_CONNECTIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_CONNECTIONRow : global::System.Data.DataRow {

            private DEV_CONNECTIONDataTable tableDEV_CONNECTION;

            internal DEV_CONNECTIONRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_CONNECTION = ((DEV_CONNECTIONDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION.DEVICE_IDColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_CONNECTION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION.DEVICE_IDColumn] = value;
                }
            }

            public string MAC_ADDRESS {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION.MAC_ADDRESSColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION.MAC_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MAC_ADDRESS\' in table \'DEV_CONNECTION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION.MAC_ADDRESSColumn] = value;
                }
            }

            public string HOST_NAME {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION.HOST_NAMEColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION.HOST_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HOST_NAME\' in table \'DEV_CONNECTION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION.HOST_NAMEColumn] = value;
                }
            }

            public string SYSLOCATION {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION.SYSLOCATIONColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION.SYSLOCATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SYSLOCATION\' in table \'DEV_CONNECTION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION.SYSLOCATIONColumn] = value;
                }
            }

            public string NIC_FIRMWARE {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION.NIC_FIRMWAREColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION.NIC_FIRMWAREColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NIC_FIRMWARE\' in table \'DEV_CONNECTION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION.NIC_FIRMWAREColumn] = value;
                }
            }

            public string IP_ADDRESS {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION.IP_ADDRESSColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'DEV_CONNECTION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION.IP_ADDRESSColumn] = value;
                }
            }

            public int ENABLE_NETWORD {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION.ENABLE_NETWORDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENABLE_NETWORD\' in table \'DEV_CONNECTION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION.ENABLE_NETWORDColumn] = value;
                }
            }

            public string MODEL_NAME {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION.MODEL_NAMEColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION.MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MODEL_NAME\' in table \'DEV_CONNECTION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION.MODEL_NAMEColumn] = value;
                }
            }

            public string DOMAIN_NAME {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION.DOMAIN_NAMEColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION.DOMAIN_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DOMAIN_NAME\' in table \'DEV_CONNECTION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION.DOMAIN_NAMEColumn] = value;
                }
            }

            public bool IsHOST_NAMENull() {
                return this.IsNull(this.tableDEV_CONNECTION.HOST_NAMEColumn);
            }

            public void SetHOST_NAMENull() {
                this[this.tableDEV_CONNECTION.HOST_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsSYSLOCATIONNull() {
                return this.IsNull(this.tableDEV_CONNECTION.SYSLOCATIONColumn);
            }

            public void SetSYSLOCATIONNull() {
                this[this.tableDEV_CONNECTION.SYSLOCATIONColumn] = global::System.Convert.DBNull;
            }

            public bool IsNIC_FIRMWARENull() {
                return this.IsNull(this.tableDEV_CONNECTION.NIC_FIRMWAREColumn);
            }

            public void SetNIC_FIRMWARENull() {
                this[this.tableDEV_CONNECTION.NIC_FIRMWAREColumn] = global::System.Convert.DBNull;
            }

            public bool IsENABLE_NETWORDNull() {
                return this.IsNull(this.tableDEV_CONNECTION.ENABLE_NETWORDColumn);
            }

            public void SetENABLE_NETWORDNull() {
                this[this.tableDEV_CONNECTION.ENABLE_NETWORDColumn] = global::System.Convert.DBNull;
            }

            public bool IsMODEL_NAMENull() {
                return this.IsNull(this.tableDEV_CONNECTION.MODEL_NAMEColumn);
            }

            public void SetMODEL_NAMENull() {
                this[this.tableDEV_CONNECTION.MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDOMAIN_NAMENull() {
                return this.IsNull(this.tableDEV_CONNECTION.DOMAIN_NAMEColumn);
            }

            public void SetDOMAIN_NAMENull() {
                this[this.tableDEV_CONNECTION.DOMAIN_NAMEColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DEV_CONNECTION_PARAMSDataTable : global::System.Data.TypedTableBase<DEV_CONNECTION_PARAMSRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnMAC_ADDRESS;
            private global::System.Data.DataColumn columnTCP_IP_PORT;
            private global::System.Data.DataColumn columnSNMP_TIMEOUT;
            private global::System.Data.DataColumn columnSNMP_RETRIES;
            private global::System.Data.DataColumn columnIS_USE_SNMP_V3;
            private global::System.Data.DataColumn columnREAD_COMMUNITY;
            private global::System.Data.DataColumn columnWRITE_COMMUNITY;
            private global::System.Data.DataColumn columnV3_USERNAME;
            private global::System.Data.DataColumn columnV3_PASSWORD;
            private global::System.Data.DataColumn columnV3_AUTHENTYCATION;
            private global::System.Data.DataColumn columnV3_AUTHENTYCATION_METHOD;
            private global::System.Data.DataColumn columnV3_IS_ENCRIPTION;
            private global::System.Data.DataColumn columnV3_ENCRIPTION_TYPE;
            private global::System.Data.DataColumn columnIP_ADDRESS;
            private global::System.Data.DataColumn columnCOMMAND_CENTER_PASSWORD;

            public DEV_CONNECTION_PARAMSDataTable() {
                this.TableName = "DEV_CONNECTION_PARAMS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn MAC_ADDRESSColumn {
                get {
                    return this.columnMAC_ADDRESS;
                }
            }

            public global::System.Data.DataColumn TCP_IP_PORTColumn {
                get {
                    return this.columnTCP_IP_PORT;
                }
            }

            public global::System.Data.DataColumn SNMP_TIMEOUTColumn {
                get {
                    return this.columnSNMP_TIMEOUT;
                }
            }

            public global::System.Data.DataColumn SNMP_RETRIESColumn {
                get {
                    return this.columnSNMP_RETRIES;
                }
            }

            public global::System.Data.DataColumn IS_USE_SNMP_V3Column {
                get {
                    return this.columnIS_USE_SNMP_V3;
                }
            }

            public global::System.Data.DataColumn READ_COMMUNITYColumn {
                get {
                    return this.columnREAD_COMMUNITY;
                }
            }

            public global::System.Data.DataColumn WRITE_COMMUNITYColumn {
                get {
                    return this.columnWRITE_COMMUNITY;
                }
            }

            public global::System.Data.DataColumn V3_USERNAMEColumn {
                get {
                    return this.columnV3_USERNAME;
                }
            }

            public global::System.Data.DataColumn V3_PASSWORDColumn {
                get {
                    return this.columnV3_PASSWORD;
                }
            }

            public global::System.Data.DataColumn V3_AUTHENTYCATIONColumn {
                get {
                    return this.columnV3_AUTHENTYCATION;
                }
            }

            public global::System.Data.DataColumn V3_AUTHENTYCATION_METHODColumn {
                get {
                    return this.columnV3_AUTHENTYCATION_METHOD;
                }
            }

            public global::System.Data.DataColumn V3_IS_ENCRIPTIONColumn {
                get {
                    return this.columnV3_IS_ENCRIPTION;
                }
            }

            public global::System.Data.DataColumn V3_ENCRIPTION_TYPEColumn {
                get {
                    return this.columnV3_ENCRIPTION_TYPE;
                }
            }

            public global::System.Data.DataColumn IP_ADDRESSColumn {
                get {
                    return this.columnIP_ADDRESS;
                }
            }

            public global::System.Data.DataColumn COMMAND_CENTER_PASSWORDColumn {
                get {
                    return this.columnCOMMAND_CENTER_PASSWORD;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_CONNECTION_PARAMSRow this[int index] {
                get {
                    return ((DEV_CONNECTION_PARAMSRow)(this.Rows[index]));
                }
            }

            public void AddDEV_CONNECTION_PARAMSRow(DEV_CONNECTION_PARAMSRow row) {
                this.Rows.Add(row);
            }

            public DEV_CONNECTION_PARAMSRow AddDEV_CONNECTION_PARAMSRow(string DEVICE_ID, string MAC_ADDRESS, int TCP_IP_PORT, int SNMP_TIMEOUT, int SNMP_RETRIES, int IS_USE_SNMP_V3, string READ_COMMUNITY, string WRITE_COMMUNITY, string V3_USERNAME, string V3_PASSWORD, int V3_AUTHENTYCATION, int V3_AUTHENTYCATION_METHOD, int V3_IS_ENCRIPTION, int V3_ENCRIPTION_TYPE, string IP_ADDRESS, string COMMAND_CENTER_PASSWORD) {
                DEV_CONNECTION_PARAMSRow rowDEV_CONNECTION_PARAMSRow = ((DEV_CONNECTION_PARAMSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        MAC_ADDRESS,
                        TCP_IP_PORT,
                        SNMP_TIMEOUT,
                        SNMP_RETRIES,
                        IS_USE_SNMP_V3,
                        READ_COMMUNITY,
                        WRITE_COMMUNITY,
                        V3_USERNAME,
                        V3_PASSWORD,
                        V3_AUTHENTYCATION,
                        V3_AUTHENTYCATION_METHOD,
                        V3_IS_ENCRIPTION,
                        V3_ENCRIPTION_TYPE,
                        IP_ADDRESS,
                        COMMAND_CENTER_PASSWORD};
                rowDEV_CONNECTION_PARAMSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_CONNECTION_PARAMSRow);
                return rowDEV_CONNECTION_PARAMSRow;
            }

            public DEV_CONNECTION_PARAMSRow FindByDEVICE_IDMAC_ADDRESSIP_ADDRESS(string DEVICE_ID, string MAC_ADDRESS, string IP_ADDRESS) {
                return ((DEV_CONNECTION_PARAMSRow)(this.Rows.Find(new object[] {
                            DEVICE_ID,
                            MAC_ADDRESS,
                            IP_ADDRESS})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_CONNECTION_PARAMSDataTable cln = ((DEV_CONNECTION_PARAMSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_CONNECTION_PARAMSDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMAC_ADDRESS = base.Columns["MAC_ADDRESS"];
                this.columnTCP_IP_PORT = base.Columns["TCP_IP_PORT"];
                this.columnSNMP_TIMEOUT = base.Columns["SNMP_TIMEOUT"];
                this.columnSNMP_RETRIES = base.Columns["SNMP_RETRIES"];
                this.columnIS_USE_SNMP_V3 = base.Columns["IS_USE_SNMP_V3"];
                this.columnREAD_COMMUNITY = base.Columns["READ_COMMUNITY"];
                this.columnWRITE_COMMUNITY = base.Columns["WRITE_COMMUNITY"];
                this.columnV3_USERNAME = base.Columns["V3_USERNAME"];
                this.columnV3_PASSWORD = base.Columns["V3_PASSWORD"];
                this.columnV3_AUTHENTYCATION = base.Columns["V3_AUTHENTYCATION"];
                this.columnV3_AUTHENTYCATION_METHOD = base.Columns["V3_AUTHENTYCATION_METHOD"];
                this.columnV3_IS_ENCRIPTION = base.Columns["V3_IS_ENCRIPTION"];
                this.columnV3_ENCRIPTION_TYPE = base.Columns["V3_ENCRIPTION_TYPE"];
                this.columnIP_ADDRESS = base.Columns["IP_ADDRESS"];
                this.columnCOMMAND_CENTER_PASSWORD = base.Columns["COMMAND_CENTER_PASSWORD"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnMAC_ADDRESS = new global::System.Data.DataColumn("MAC_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAC_ADDRESS);
                this.columnTCP_IP_PORT = new global::System.Data.DataColumn("TCP_IP_PORT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCP_IP_PORT);
                this.columnSNMP_TIMEOUT = new global::System.Data.DataColumn("SNMP_TIMEOUT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSNMP_TIMEOUT);
                this.columnSNMP_RETRIES = new global::System.Data.DataColumn("SNMP_RETRIES", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSNMP_RETRIES);
                this.columnIS_USE_SNMP_V3 = new global::System.Data.DataColumn("IS_USE_SNMP_V3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIS_USE_SNMP_V3);
                this.columnREAD_COMMUNITY = new global::System.Data.DataColumn("READ_COMMUNITY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREAD_COMMUNITY);
                this.columnWRITE_COMMUNITY = new global::System.Data.DataColumn("WRITE_COMMUNITY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRITE_COMMUNITY);
                this.columnV3_USERNAME = new global::System.Data.DataColumn("V3_USERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnV3_USERNAME);
                this.columnV3_PASSWORD = new global::System.Data.DataColumn("V3_PASSWORD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnV3_PASSWORD);
                this.columnV3_AUTHENTYCATION = new global::System.Data.DataColumn("V3_AUTHENTYCATION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnV3_AUTHENTYCATION);
                this.columnV3_AUTHENTYCATION_METHOD = new global::System.Data.DataColumn("V3_AUTHENTYCATION_METHOD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnV3_AUTHENTYCATION_METHOD);
                this.columnV3_IS_ENCRIPTION = new global::System.Data.DataColumn("V3_IS_ENCRIPTION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnV3_IS_ENCRIPTION);
                this.columnV3_ENCRIPTION_TYPE = new global::System.Data.DataColumn("V3_ENCRIPTION_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnV3_ENCRIPTION_TYPE);
                this.columnIP_ADDRESS = new global::System.Data.DataColumn("IP_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS);
                this.columnCOMMAND_CENTER_PASSWORD = new global::System.Data.DataColumn("COMMAND_CENTER_PASSWORD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMAND_CENTER_PASSWORD);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnMAC_ADDRESS,
                                this.columnIP_ADDRESS}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnMAC_ADDRESS.AllowDBNull = false;
                this.columnMAC_ADDRESS.MaxLength = 16;
                this.columnTCP_IP_PORT.AllowDBNull = false;
                this.columnSNMP_TIMEOUT.AllowDBNull = false;
                this.columnSNMP_RETRIES.AllowDBNull = false;
                this.columnIS_USE_SNMP_V3.AllowDBNull = false;
                this.columnREAD_COMMUNITY.MaxLength = 33;
                this.columnWRITE_COMMUNITY.MaxLength = 1024;
                this.columnV3_USERNAME.MaxLength = 1024;
                this.columnV3_PASSWORD.MaxLength = 1024;
                this.columnV3_AUTHENTYCATION.AllowDBNull = false;
                this.columnV3_AUTHENTYCATION_METHOD.AllowDBNull = false;
                this.columnV3_IS_ENCRIPTION.AllowDBNull = false;
                this.columnV3_ENCRIPTION_TYPE.AllowDBNull = false;
                this.columnIP_ADDRESS.AllowDBNull = false;
                this.columnIP_ADDRESS.MaxLength = 64;
                this.columnCOMMAND_CENTER_PASSWORD.MaxLength = 1024;
            }

            public DEV_CONNECTION_PARAMSRow NewDEV_CONNECTION_PARAMSRow() {
                return ((DEV_CONNECTION_PARAMSRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_CONNECTION_PARAMSRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_CONNECTION_PARAMSRow);
            }

            public void RemoveDEV_CONNECTION_PARAMSRow(DEV_CONNECTION_PARAMSRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_CONNECTION_PARAMSRow : global::System.Data.DataRow {

            private DEV_CONNECTION_PARAMSDataTable tableDEV_CONNECTION_PARAMS;

            internal DEV_CONNECTION_PARAMSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_CONNECTION_PARAMS = ((DEV_CONNECTION_PARAMSDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_PARAMS.DEVICE_IDColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_PARAMS.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.DEVICE_IDColumn] = value;
                }
            }

            public string MAC_ADDRESS {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_PARAMS.MAC_ADDRESSColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_PARAMS.MAC_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MAC_ADDRESS\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.MAC_ADDRESSColumn] = value;
                }
            }

            public int TCP_IP_PORT {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_PARAMS.TCP_IP_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCP_IP_PORT\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.TCP_IP_PORTColumn] = value;
                }
            }

            public int SNMP_TIMEOUT {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_PARAMS.SNMP_TIMEOUTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SNMP_TIMEOUT\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.SNMP_TIMEOUTColumn] = value;
                }
            }

            public int SNMP_RETRIES {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_PARAMS.SNMP_RETRIESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SNMP_RETRIES\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.SNMP_RETRIESColumn] = value;
                }
            }

            public int IS_USE_SNMP_V3 {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_PARAMS.IS_USE_SNMP_V3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IS_USE_SNMP_V3\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.IS_USE_SNMP_V3Column] = value;
                }
            }

            public string READ_COMMUNITY {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_PARAMS.READ_COMMUNITYColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_PARAMS.READ_COMMUNITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'READ_COMMUNITY\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.READ_COMMUNITYColumn] = value;
                }
            }

            public string WRITE_COMMUNITY {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_PARAMS.WRITE_COMMUNITYColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_PARAMS.WRITE_COMMUNITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRITE_COMMUNITY\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.WRITE_COMMUNITYColumn] = value;
                }
            }

            public string V3_USERNAME {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_PARAMS.V3_USERNAMEColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_PARAMS.V3_USERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'V3_USERNAME\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.V3_USERNAMEColumn] = value;
                }
            }

            public string V3_PASSWORD {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_PARAMS.V3_PASSWORDColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_PARAMS.V3_PASSWORDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'V3_PASSWORD\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.V3_PASSWORDColumn] = value;
                }
            }

            public int V3_AUTHENTYCATION {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_PARAMS.V3_AUTHENTYCATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'V3_AUTHENTYCATION\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.V3_AUTHENTYCATIONColumn] = value;
                }
            }

            public int V3_AUTHENTYCATION_METHOD {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_PARAMS.V3_AUTHENTYCATION_METHODColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'V3_AUTHENTYCATION_METHOD\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.V3_AUTHENTYCATION_METHODColumn] = value;
                }
            }

            public int V3_IS_ENCRIPTION {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_PARAMS.V3_IS_ENCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'V3_IS_ENCRIPTION\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.V3_IS_ENCRIPTIONColumn] = value;
                }
            }

            public int V3_ENCRIPTION_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_PARAMS.V3_ENCRIPTION_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'V3_ENCRIPTION_TYPE\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.V3_ENCRIPTION_TYPEColumn] = value;
                }
            }

            public string IP_ADDRESS {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_PARAMS.IP_ADDRESSColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_PARAMS.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.IP_ADDRESSColumn] = value;
                }
            }

            public string COMMAND_CENTER_PASSWORD {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_PARAMS.COMMAND_CENTER_PASSWORDColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_PARAMS.COMMAND_CENTER_PASSWORDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMMAND_CENTER_PASSWORD\' in table \'DEV_CONNECTION_PARAMS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_PARAMS.COMMAND_CENTER_PASSWORDColumn] = value;
                }
            }

            public bool IsREAD_COMMUNITYNull() {
                return this.IsNull(this.tableDEV_CONNECTION_PARAMS.READ_COMMUNITYColumn);
            }

            public void SetREAD_COMMUNITYNull() {
                this[this.tableDEV_CONNECTION_PARAMS.READ_COMMUNITYColumn] = global::System.Convert.DBNull;
            }

            public bool IsWRITE_COMMUNITYNull() {
                return this.IsNull(this.tableDEV_CONNECTION_PARAMS.WRITE_COMMUNITYColumn);
            }

            public void SetWRITE_COMMUNITYNull() {
                this[this.tableDEV_CONNECTION_PARAMS.WRITE_COMMUNITYColumn] = global::System.Convert.DBNull;
            }

            public bool IsV3_USERNAMENull() {
                return this.IsNull(this.tableDEV_CONNECTION_PARAMS.V3_USERNAMEColumn);
            }

            public void SetV3_USERNAMENull() {
                this[this.tableDEV_CONNECTION_PARAMS.V3_USERNAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsV3_PASSWORDNull() {
                return this.IsNull(this.tableDEV_CONNECTION_PARAMS.V3_PASSWORDColumn);
            }

            public void SetV3_PASSWORDNull() {
                this[this.tableDEV_CONNECTION_PARAMS.V3_PASSWORDColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOMMAND_CENTER_PASSWORDNull() {
                return this.IsNull(this.tableDEV_CONNECTION_PARAMS.COMMAND_CENTER_PASSWORDColumn);
            }

            public void SetCOMMAND_CENTER_PASSWORDNull() {
                this[this.tableDEV_CONNECTION_PARAMS.COMMAND_CENTER_PASSWORDColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DEV_CONNECTION_LOGINDataTable : global::System.Data.TypedTableBase<DEV_CONNECTION_LOGINRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnUSER_LIST_USERNAME;
            private global::System.Data.DataColumn columnUSER_LIST_PASSWORD;
            private global::System.Data.DataColumn columnACCOUNTING_ADMINISTRATOR_CODE;
            private global::System.Data.DataColumn columnUSER_INFORMATION;
            private global::System.Data.DataColumn columnAUTHENTICATE_MODE;
            private global::System.Data.DataColumn columnUSERNAME_FOR_ACCOUNTING;
            private global::System.Data.DataColumn columnPASSWORD_FOR_ACCOUNTING;

            public DEV_CONNECTION_LOGINDataTable() {
                this.TableName = "DEV_CONNECTION_LOGIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn USER_LIST_USERNAMEColumn {
                get {
                    return this.columnUSER_LIST_USERNAME;
                }
            }

            public global::System.Data.DataColumn USER_LIST_PASSWORDColumn {
                get {
                    return this.columnUSER_LIST_PASSWORD;
                }
            }

            public global::System.Data.DataColumn ACCOUNTING_ADMINISTRATOR_CODEColumn {
                get {
                    return this.columnACCOUNTING_ADMINISTRATOR_CODE;
                }
            }

            public global::System.Data.DataColumn USER_INFORMATIONColumn {
                get {
                    return this.columnUSER_INFORMATION;
                }
            }

            public global::System.Data.DataColumn AUTHENTICATE_MODEColumn {
                get {
                    return this.columnAUTHENTICATE_MODE;
                }
            }

            public global::System.Data.DataColumn USERNAME_FOR_ACCOUNTINGColumn {
                get {
                    return this.columnUSERNAME_FOR_ACCOUNTING;
                }
            }

            public global::System.Data.DataColumn PASSWORD_FOR_ACCOUNTINGColumn {
                get {
                    return this.columnPASSWORD_FOR_ACCOUNTING;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_CONNECTION_LOGINRow this[int index] {
                get {
                    return ((DEV_CONNECTION_LOGINRow)(this.Rows[index]));
                }
            }

            public void AddDEV_CONNECTION_LOGINRow(DEV_CONNECTION_LOGINRow row) {
                this.Rows.Add(row);
            }

            public DEV_CONNECTION_LOGINRow AddDEV_CONNECTION_LOGINRow(string DEVICE_ID, string USER_LIST_USERNAME, string USER_LIST_PASSWORD, string ACCOUNTING_ADMINISTRATOR_CODE, int USER_INFORMATION, int AUTHENTICATE_MODE, string USERNAME_FOR_ACCOUNTING, string PASSWORD_FOR_ACCOUNTING) {
                DEV_CONNECTION_LOGINRow rowDEV_CONNECTION_LOGINRow = ((DEV_CONNECTION_LOGINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        USER_LIST_USERNAME,
                        USER_LIST_PASSWORD,
                        ACCOUNTING_ADMINISTRATOR_CODE,
                        USER_INFORMATION,
                        AUTHENTICATE_MODE,
                        USERNAME_FOR_ACCOUNTING,
                        PASSWORD_FOR_ACCOUNTING};
                rowDEV_CONNECTION_LOGINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_CONNECTION_LOGINRow);
                return rowDEV_CONNECTION_LOGINRow;
            }

            public DEV_CONNECTION_LOGINRow FindByDEVICE_ID(string DEVICE_ID) {
                return ((DEV_CONNECTION_LOGINRow)(this.Rows.Find(new object[] {
                            DEVICE_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_CONNECTION_LOGINDataTable cln = ((DEV_CONNECTION_LOGINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_CONNECTION_LOGINDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnUSER_LIST_USERNAME = base.Columns["USER_LIST_USERNAME"];
                this.columnUSER_LIST_PASSWORD = base.Columns["USER_LIST_PASSWORD"];
                this.columnACCOUNTING_ADMINISTRATOR_CODE = base.Columns["ACCOUNTING_ADMINISTRATOR_CODE"];
                this.columnUSER_INFORMATION = base.Columns["USER_INFORMATION"];
                this.columnAUTHENTICATE_MODE = base.Columns["AUTHENTICATE_MODE"];
                this.columnUSERNAME_FOR_ACCOUNTING = base.Columns["USERNAME_FOR_ACCOUNTING"];
                this.columnPASSWORD_FOR_ACCOUNTING = base.Columns["PASSWORD_FOR_ACCOUNTING"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnUSER_LIST_USERNAME = new global::System.Data.DataColumn("USER_LIST_USERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSER_LIST_USERNAME);
                this.columnUSER_LIST_PASSWORD = new global::System.Data.DataColumn("USER_LIST_PASSWORD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSER_LIST_PASSWORD);
                this.columnACCOUNTING_ADMINISTRATOR_CODE = new global::System.Data.DataColumn("ACCOUNTING_ADMINISTRATOR_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNTING_ADMINISTRATOR_CODE);
                this.columnUSER_INFORMATION = new global::System.Data.DataColumn("USER_INFORMATION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSER_INFORMATION);
                this.columnAUTHENTICATE_MODE = new global::System.Data.DataColumn("AUTHENTICATE_MODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTHENTICATE_MODE);
                this.columnUSERNAME_FOR_ACCOUNTING = new global::System.Data.DataColumn("USERNAME_FOR_ACCOUNTING", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSERNAME_FOR_ACCOUNTING);
                this.columnPASSWORD_FOR_ACCOUNTING = new global::System.Data.DataColumn("PASSWORD_FOR_ACCOUNTING", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPASSWORD_FOR_ACCOUNTING);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnUSER_LIST_USERNAME.MaxLength = 2048;
                this.columnUSER_LIST_PASSWORD.MaxLength = 2048;
                this.columnACCOUNTING_ADMINISTRATOR_CODE.MaxLength = 512;
                this.columnUSERNAME_FOR_ACCOUNTING.MaxLength = 2048;
                this.columnPASSWORD_FOR_ACCOUNTING.MaxLength = 2048;
            }

            public DEV_CONNECTION_LOGINRow NewDEV_CONNECTION_LOGINRow() {
                return ((DEV_CONNECTION_LOGINRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_CONNECTION_LOGINRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_CONNECTION_LOGINRow);
            }

            public void RemoveDEV_CONNECTION_LOGINRow(DEV_CONNECTION_LOGINRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_CONNECTION_LOGINRow : global::System.Data.DataRow {

            private DEV_CONNECTION_LOGINDataTable tableDEV_CONNECTION_LOGIN;

            internal DEV_CONNECTION_LOGINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_CONNECTION_LOGIN = ((DEV_CONNECTION_LOGINDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_LOGIN.DEVICE_IDColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_LOGIN.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_CONNECTION_LOGIN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_LOGIN.DEVICE_IDColumn] = value;
                }
            }

            public string USER_LIST_USERNAME {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_LOGIN.USER_LIST_USERNAMEColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_LOGIN.USER_LIST_USERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USER_LIST_USERNAME\' in table \'DEV_CONNECTION_LOGIN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_LOGIN.USER_LIST_USERNAMEColumn] = value;
                }
            }

            public string USER_LIST_PASSWORD {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_LOGIN.USER_LIST_PASSWORDColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_LOGIN.USER_LIST_PASSWORDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USER_LIST_PASSWORD\' in table \'DEV_CONNECTION_LOGIN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_LOGIN.USER_LIST_PASSWORDColumn] = value;
                }
            }

            public string ACCOUNTING_ADMINISTRATOR_CODE {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_LOGIN.ACCOUNTING_ADMINISTRATOR_CODEColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_LOGIN.ACCOUNTING_ADMINISTRATOR_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNTING_ADMINISTRATOR_CODE\' in table \'DEV_CONNECTION_LOGIN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_LOGIN.ACCOUNTING_ADMINISTRATOR_CODEColumn] = value;
                }
            }

            public int USER_INFORMATION {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_LOGIN.USER_INFORMATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USER_INFORMATION\' in table \'DEV_CONNECTION_LOGIN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_LOGIN.USER_INFORMATIONColumn] = value;
                }
            }

            public int AUTHENTICATE_MODE {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_LOGIN.AUTHENTICATE_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AUTHENTICATE_MODE\' in table \'DEV_CONNECTION_LOGIN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_LOGIN.AUTHENTICATE_MODEColumn] = value;
                }
            }

            public string USERNAME_FOR_ACCOUNTING {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_LOGIN.USERNAME_FOR_ACCOUNTINGColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_LOGIN.USERNAME_FOR_ACCOUNTINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USERNAME_FOR_ACCOUNTING\' in table \'DEV_CONNECTION_LOGIN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_LOGIN.USERNAME_FOR_ACCOUNTINGColumn] = value;
                }
            }

            public string PASSWORD_FOR_ACCOUNTING {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_LOGIN.PASSWORD_FOR_ACCOUNTINGColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_LOGIN.PASSWORD_FOR_ACCOUNTINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PASSWORD_FOR_ACCOUNTING\' in table \'DEV_CONNECTION_LOGIN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_LOGIN.PASSWORD_FOR_ACCOUNTINGColumn] = value;
                }
            }

            public bool IsUSER_LIST_USERNAMENull() {
                return this.IsNull(this.tableDEV_CONNECTION_LOGIN.USER_LIST_USERNAMEColumn);
            }

            public void SetUSER_LIST_USERNAMENull() {
                this[this.tableDEV_CONNECTION_LOGIN.USER_LIST_USERNAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsUSER_LIST_PASSWORDNull() {
                return this.IsNull(this.tableDEV_CONNECTION_LOGIN.USER_LIST_PASSWORDColumn);
            }

            public void SetUSER_LIST_PASSWORDNull() {
                this[this.tableDEV_CONNECTION_LOGIN.USER_LIST_PASSWORDColumn] = global::System.Convert.DBNull;
            }

            public bool IsACCOUNTING_ADMINISTRATOR_CODENull() {
                return this.IsNull(this.tableDEV_CONNECTION_LOGIN.ACCOUNTING_ADMINISTRATOR_CODEColumn);
            }

            public void SetACCOUNTING_ADMINISTRATOR_CODENull() {
                this[this.tableDEV_CONNECTION_LOGIN.ACCOUNTING_ADMINISTRATOR_CODEColumn] = global::System.Convert.DBNull;
            }

            public bool IsUSER_INFORMATIONNull() {
                return this.IsNull(this.tableDEV_CONNECTION_LOGIN.USER_INFORMATIONColumn);
            }

            public void SetUSER_INFORMATIONNull() {
                this[this.tableDEV_CONNECTION_LOGIN.USER_INFORMATIONColumn] = global::System.Convert.DBNull;
            }

            public bool IsAUTHENTICATE_MODENull() {
                return this.IsNull(this.tableDEV_CONNECTION_LOGIN.AUTHENTICATE_MODEColumn);
            }

            public void SetAUTHENTICATE_MODENull() {
                this[this.tableDEV_CONNECTION_LOGIN.AUTHENTICATE_MODEColumn] = global::System.Convert.DBNull;
            }

            public bool IsUSERNAME_FOR_ACCOUNTINGNull() {
                return this.IsNull(this.tableDEV_CONNECTION_LOGIN.USERNAME_FOR_ACCOUNTINGColumn);
            }

            public void SetUSERNAME_FOR_ACCOUNTINGNull() {
                this[this.tableDEV_CONNECTION_LOGIN.USERNAME_FOR_ACCOUNTINGColumn] = global::System.Convert.DBNull;
            }

            public bool IsPASSWORD_FOR_ACCOUNTINGNull() {
                return this.IsNull(this.tableDEV_CONNECTION_LOGIN.PASSWORD_FOR_ACCOUNTINGColumn);
            }

            public void SetPASSWORD_FOR_ACCOUNTINGNull() {
                this[this.tableDEV_CONNECTION_LOGIN.PASSWORD_FOR_ACCOUNTINGColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DEV_CONNECTION_KMWSDLDataTable : global::System.Data.TypedTableBase<DEV_CONNECTION_KMWSDLRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnMAC_ADDRESS;
            private global::System.Data.DataColumn columnIP_ADDRESS;
            private global::System.Data.DataColumn columnUSE_WSDL;
            private global::System.Data.DataColumn columnWSDL_PORT;
            private global::System.Data.DataColumn columnWSDL_TIMEOUT;
            private global::System.Data.DataColumn columnUSE_SSL;

            public DEV_CONNECTION_KMWSDLDataTable() {
                this.TableName = "DEV_CONNECTION_KMWSDL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn MAC_ADDRESSColumn {
                get {
                    return this.columnMAC_ADDRESS;
                }
            }

            public global::System.Data.DataColumn IP_ADDRESSColumn {
                get {
                    return this.columnIP_ADDRESS;
                }
            }

            public global::System.Data.DataColumn USE_WSDLColumn {
                get {
                    return this.columnUSE_WSDL;
                }
            }

            public global::System.Data.DataColumn WSDL_PORTColumn {
                get {
                    return this.columnWSDL_PORT;
                }
            }

            public global::System.Data.DataColumn WSDL_TIMEOUTColumn {
                get {
                    return this.columnWSDL_TIMEOUT;
                }
            }

            public global::System.Data.DataColumn USE_SSLColumn {
                get {
                    return this.columnUSE_SSL;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_CONNECTION_KMWSDLRow this[int index] {
                get {
                    return ((DEV_CONNECTION_KMWSDLRow)(this.Rows[index]));
                }
            }

            public void AddDEV_CONNECTION_KMWSDLRow(DEV_CONNECTION_KMWSDLRow row) {
                this.Rows.Add(row);
            }

            public DEV_CONNECTION_KMWSDLRow AddDEV_CONNECTION_KMWSDLRow(string DEVICE_ID, string MAC_ADDRESS, string IP_ADDRESS, int USE_WSDL, int WSDL_PORT, int WSDL_TIMEOUT, int USE_SSL) {
                DEV_CONNECTION_KMWSDLRow rowDEV_CONNECTION_KMWSDLRow = ((DEV_CONNECTION_KMWSDLRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        MAC_ADDRESS,
                        IP_ADDRESS,
                        USE_WSDL,
                        WSDL_PORT,
                        WSDL_TIMEOUT,
                        USE_SSL};
                rowDEV_CONNECTION_KMWSDLRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_CONNECTION_KMWSDLRow);
                return rowDEV_CONNECTION_KMWSDLRow;
            }

            public DEV_CONNECTION_KMWSDLRow FindByDEVICE_IDMAC_ADDRESSIP_ADDRESS(string DEVICE_ID, string MAC_ADDRESS, string IP_ADDRESS) {
                return ((DEV_CONNECTION_KMWSDLRow)(this.Rows.Find(new object[] {
                            DEVICE_ID,
                            MAC_ADDRESS,
                            IP_ADDRESS})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_CONNECTION_KMWSDLDataTable cln = ((DEV_CONNECTION_KMWSDLDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_CONNECTION_KMWSDLDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMAC_ADDRESS = base.Columns["MAC_ADDRESS"];
                this.columnIP_ADDRESS = base.Columns["IP_ADDRESS"];
                this.columnUSE_WSDL = base.Columns["USE_WSDL"];
                this.columnWSDL_PORT = base.Columns["WSDL_PORT"];
                this.columnWSDL_TIMEOUT = base.Columns["WSDL_TIMEOUT"];
                this.columnUSE_SSL = base.Columns["USE_SSL"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnMAC_ADDRESS = new global::System.Data.DataColumn("MAC_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAC_ADDRESS);
                this.columnIP_ADDRESS = new global::System.Data.DataColumn("IP_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS);
                this.columnUSE_WSDL = new global::System.Data.DataColumn("USE_WSDL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSE_WSDL);
                this.columnWSDL_PORT = new global::System.Data.DataColumn("WSDL_PORT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWSDL_PORT);
                this.columnWSDL_TIMEOUT = new global::System.Data.DataColumn("WSDL_TIMEOUT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWSDL_TIMEOUT);
                this.columnUSE_SSL = new global::System.Data.DataColumn("USE_SSL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSE_SSL);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnMAC_ADDRESS,
                                this.columnIP_ADDRESS}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnMAC_ADDRESS.AllowDBNull = false;
                this.columnMAC_ADDRESS.MaxLength = 16;
                this.columnIP_ADDRESS.AllowDBNull = false;
                this.columnIP_ADDRESS.MaxLength = 64;
            }

            public DEV_CONNECTION_KMWSDLRow NewDEV_CONNECTION_KMWSDLRow() {
                return ((DEV_CONNECTION_KMWSDLRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_CONNECTION_KMWSDLRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_CONNECTION_KMWSDLRow);
            }

            public void RemoveDEV_CONNECTION_KMWSDLRow(DEV_CONNECTION_KMWSDLRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_CONNECTION_KMWSDLRow : global::System.Data.DataRow {

            private DEV_CONNECTION_KMWSDLDataTable tableDEV_CONNECTION_KMWSDL;

            internal DEV_CONNECTION_KMWSDLRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_CONNECTION_KMWSDL = ((DEV_CONNECTION_KMWSDLDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_KMWSDL.DEVICE_IDColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_KMWSDL.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_CONNECTION_KMWSDL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_KMWSDL.DEVICE_IDColumn] = value;
                }
            }

            public string MAC_ADDRESS {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_KMWSDL.MAC_ADDRESSColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_KMWSDL.MAC_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MAC_ADDRESS\' in table \'DEV_CONNECTION_KMWSDL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_KMWSDL.MAC_ADDRESSColumn] = value;
                }
            }

            public string IP_ADDRESS {
                get {
                    if (this.IsNull(this.tableDEV_CONNECTION_KMWSDL.IP_ADDRESSColumn)) {
                        return string.Empty;
                    }
                    try {
                        return ((string)(this[this.tableDEV_CONNECTION_KMWSDL.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'DEV_CONNECTION_KMWSDL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_KMWSDL.IP_ADDRESSColumn] = value;
                }
            }

            public int USE_WSDL {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_KMWSDL.USE_WSDLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USE_WSDL\' in table \'DEV_CONNECTION_KMWSDL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_KMWSDL.USE_WSDLColumn] = value;
                }
            }

            public int WSDL_PORT {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_KMWSDL.WSDL_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WSDL_PORT\' in table \'DEV_CONNECTION_KMWSDL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_KMWSDL.WSDL_PORTColumn] = value;
                }
            }

            public int WSDL_TIMEOUT {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_KMWSDL.WSDL_TIMEOUTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WSDL_TIMEOUT\' in table \'DEV_CONNECTION_KMWSDL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_KMWSDL.WSDL_TIMEOUTColumn] = value;
                }
            }

            public int USE_SSL {
                get {
                    try {
                        return ((int)(this[this.tableDEV_CONNECTION_KMWSDL.USE_SSLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USE_SSL\' in table \'DEV_CONNECTION_KMWSDL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_CONNECTION_KMWSDL.USE_SSLColumn] = value;
                }
            }

            public bool IsUSE_WSDLNull() {
                return this.IsNull(this.tableDEV_CONNECTION_KMWSDL.USE_WSDLColumn);
            }

            public void SetUSE_WSDLNull() {
                this[this.tableDEV_CONNECTION_KMWSDL.USE_WSDLColumn] = global::System.Convert.DBNull;
            }

            public bool IsWSDL_PORTNull() {
                return this.IsNull(this.tableDEV_CONNECTION_KMWSDL.WSDL_PORTColumn);
            }

            public void SetWSDL_PORTNull() {
                this[this.tableDEV_CONNECTION_KMWSDL.WSDL_PORTColumn] = global::System.Convert.DBNull;
            }

            public bool IsWSDL_TIMEOUTNull() {
                return this.IsNull(this.tableDEV_CONNECTION_KMWSDL.WSDL_TIMEOUTColumn);
            }

            public void SetWSDL_TIMEOUTNull() {
                this[this.tableDEV_CONNECTION_KMWSDL.WSDL_TIMEOUTColumn] = global::System.Convert.DBNull;
            }

            public bool IsUSE_SSLNull() {
                return this.IsNull(this.tableDEV_CONNECTION_KMWSDL.USE_SSLColumn);
            }

            public void SetUSE_SSLNull() {
                this[this.tableDEV_CONNECTION_KMWSDL.USE_SSLColumn] = global::System.Convert.DBNull;
            }

        }

    }
}
