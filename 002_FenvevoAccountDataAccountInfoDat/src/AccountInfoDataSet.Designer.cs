namespace Fenvevo.Account.Data.AccountInfoData {
    /// <summary>
    /// Typed DataSet of ACC_DEVICE, ACC_MEDIA, ACC_MEDIA_LIST, ACC_COUNTERS, ACC_RESTRICTIONS, DEVICE_ACCOUNTS_LINK, ACCOUNTS, ACCOUNTING_DEVICES (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AccountInfoDataSet : global::System.Data.DataSet {

        private ACC_DEVICEDataTable tableACC_DEVICE;
        private ACC_MEDIADataTable tableACC_MEDIA;
        private ACC_MEDIA_LISTDataTable tableACC_MEDIA_LIST;
        private ACC_COUNTERSDataTable tableACC_COUNTERS;
        private ACC_RESTRICTIONSDataTable tableACC_RESTRICTIONS;
        private DEVICE_ACCOUNTS_LINKDataTable tableDEVICE_ACCOUNTS_LINK;
        private ACCOUNTSDataTable tableACCOUNTS;
        private ACCOUNTING_DEVICESDataTable tableACCOUNTING_DEVICES;

        public AccountInfoDataSet() {
            this.DataSetName = "AccountInfoDataSet";
            this.tableACC_DEVICE = new ACC_DEVICEDataTable();
            base.Tables.Add(this.tableACC_DEVICE);
            this.tableACC_MEDIA = new ACC_MEDIADataTable();
            base.Tables.Add(this.tableACC_MEDIA);
            this.tableACC_MEDIA_LIST = new ACC_MEDIA_LISTDataTable();
            base.Tables.Add(this.tableACC_MEDIA_LIST);
            this.tableACC_COUNTERS = new ACC_COUNTERSDataTable();
            base.Tables.Add(this.tableACC_COUNTERS);
            this.tableACC_RESTRICTIONS = new ACC_RESTRICTIONSDataTable();
            base.Tables.Add(this.tableACC_RESTRICTIONS);
            this.tableDEVICE_ACCOUNTS_LINK = new DEVICE_ACCOUNTS_LINKDataTable();
            base.Tables.Add(this.tableDEVICE_ACCOUNTS_LINK);
            this.tableACCOUNTS = new ACCOUNTSDataTable();
            base.Tables.Add(this.tableACCOUNTS);
            this.tableACCOUNTING_DEVICES = new ACCOUNTING_DEVICESDataTable();
            base.Tables.Add(this.tableACCOUNTING_DEVICES);
            this.Relations.Add(new global::System.Data.DataRelation("ACC_DEVICE_ACC_COUNTERS", new global::System.Data.DataColumn[] {
                        this.tableACC_DEVICE.DEVICE_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableACC_COUNTERS.DEVICE_IDColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("ACC_DEVICE_ACC_RESTRICTIONS", new global::System.Data.DataColumn[] {
                        this.tableACC_DEVICE.DEVICE_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableACC_RESTRICTIONS.DEVICE_IDColumn}, false));
        }

        public ACC_DEVICEDataTable ACC_DEVICE {
            get {
                return this.tableACC_DEVICE;
            }
        }

        public ACC_MEDIADataTable ACC_MEDIA {
            get {
                return this.tableACC_MEDIA;
            }
        }

        public ACC_MEDIA_LISTDataTable ACC_MEDIA_LIST {
            get {
                return this.tableACC_MEDIA_LIST;
            }
        }

        public ACC_COUNTERSDataTable ACC_COUNTERS {
            get {
                return this.tableACC_COUNTERS;
            }
        }

        public ACC_RESTRICTIONSDataTable ACC_RESTRICTIONS {
            get {
                return this.tableACC_RESTRICTIONS;
            }
        }

        public DEVICE_ACCOUNTS_LINKDataTable DEVICE_ACCOUNTS_LINK {
            get {
                return this.tableDEVICE_ACCOUNTS_LINK;
            }
        }

        public ACCOUNTSDataTable ACCOUNTS {
            get {
                return this.tableACCOUNTS;
            }
        }

        public ACCOUNTING_DEVICESDataTable ACCOUNTING_DEVICES {
            get {
                return this.tableACCOUNTING_DEVICES;
            }
        }

        public override global::System.Data.DataSet Clone() {
            AccountInfoDataSet cln = ((AccountInfoDataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        internal void InitVars() {
            this.tableACC_DEVICE = ((ACC_DEVICEDataTable)(base.Tables["ACC_DEVICE"]));
            if ((this.tableACC_DEVICE != null)) {
                this.tableACC_DEVICE.InitVars();
            }
            this.tableACC_MEDIA = ((ACC_MEDIADataTable)(base.Tables["ACC_MEDIA"]));
            if ((this.tableACC_MEDIA != null)) {
                this.tableACC_MEDIA.InitVars();
            }
            this.tableACC_MEDIA_LIST = ((ACC_MEDIA_LISTDataTable)(base.Tables["ACC_MEDIA_LIST"]));
            if ((this.tableACC_MEDIA_LIST != null)) {
                this.tableACC_MEDIA_LIST.InitVars();
            }
            this.tableACC_COUNTERS = ((ACC_COUNTERSDataTable)(base.Tables["ACC_COUNTERS"]));
            if ((this.tableACC_COUNTERS != null)) {
                this.tableACC_COUNTERS.InitVars();
            }
            this.tableACC_RESTRICTIONS = ((ACC_RESTRICTIONSDataTable)(base.Tables["ACC_RESTRICTIONS"]));
            if ((this.tableACC_RESTRICTIONS != null)) {
                this.tableACC_RESTRICTIONS.InitVars();
            }
            this.tableDEVICE_ACCOUNTS_LINK = ((DEVICE_ACCOUNTS_LINKDataTable)(base.Tables["DEVICE_ACCOUNTS_LINK"]));
            if ((this.tableDEVICE_ACCOUNTS_LINK != null)) {
                this.tableDEVICE_ACCOUNTS_LINK.InitVars();
            }
            this.tableACCOUNTS = ((ACCOUNTSDataTable)(base.Tables["ACCOUNTS"]));
            if ((this.tableACCOUNTS != null)) {
                this.tableACCOUNTS.InitVars();
            }
            this.tableACCOUNTING_DEVICES = ((ACCOUNTING_DEVICESDataTable)(base.Tables["ACCOUNTING_DEVICES"]));
            if ((this.tableACCOUNTING_DEVICES != null)) {
                this.tableACCOUNTING_DEVICES.InitVars();
            }
        }

        public partial class ACC_DEVICEDataTable : global::System.Data.TypedTableBase<ACC_DEVICERow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnMANAGE;
            private global::System.Data.DataColumn columnNUMBER_ACCOUNTS;
            private global::System.Data.DataColumn columnLIMIT_COUNTER_UNIT;
            private global::System.Data.DataColumn columnLIMIT_COUNTER_MAX;
            private global::System.Data.DataColumn columnACCOUNT_MODE_MAIN;
            private global::System.Data.DataColumn columnACCOUNT_MODE;
            private global::System.Data.DataColumn columnERROR_REPORT;
            private global::System.Data.DataColumn columnLIMIT_REPORT;
            private global::System.Data.DataColumn columnJOB_ERROR;
            private global::System.Data.DataColumn columnJOB_LIMMIT;
            private global::System.Data.DataColumn columnPRINT_PERMITTION;
            private global::System.Data.DataColumn columnCOPY_COUNTER;

            public ACC_DEVICEDataTable() {
                this.TableName = "ACC_DEVICE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn MANAGEColumn {
                get {
                    return this.columnMANAGE;
                }
            }

            public global::System.Data.DataColumn NUMBER_ACCOUNTSColumn {
                get {
                    return this.columnNUMBER_ACCOUNTS;
                }
            }

            public global::System.Data.DataColumn LIMIT_COUNTER_UNITColumn {
                get {
                    return this.columnLIMIT_COUNTER_UNIT;
                }
            }

            public global::System.Data.DataColumn LIMIT_COUNTER_MAXColumn {
                get {
                    return this.columnLIMIT_COUNTER_MAX;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_MODE_MAINColumn {
                get {
                    return this.columnACCOUNT_MODE_MAIN;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_MODEColumn {
                get {
                    return this.columnACCOUNT_MODE;
                }
            }

            public global::System.Data.DataColumn ERROR_REPORTColumn {
                get {
                    return this.columnERROR_REPORT;
                }
            }

            public global::System.Data.DataColumn LIMIT_REPORTColumn {
                get {
                    return this.columnLIMIT_REPORT;
                }
            }

            public global::System.Data.DataColumn JOB_ERRORColumn {
                get {
                    return this.columnJOB_ERROR;
                }
            }

            public global::System.Data.DataColumn JOB_LIMMITColumn {
                get {
                    return this.columnJOB_LIMMIT;
                }
            }

            public global::System.Data.DataColumn PRINT_PERMITTIONColumn {
                get {
                    return this.columnPRINT_PERMITTION;
                }
            }

            public global::System.Data.DataColumn COPY_COUNTERColumn {
                get {
                    return this.columnCOPY_COUNTER;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACC_DEVICERow this[int index] {
                get {
                    return ((ACC_DEVICERow)(this.Rows[index]));
                }
            }

            public void AddACC_DEVICERow(ACC_DEVICERow row) {
                this.Rows.Add(row);
            }

            public ACC_DEVICERow AddACC_DEVICERow(string DEVICE_ID, int MANAGE, string NUMBER_ACCOUNTS, string LIMIT_COUNTER_UNIT, string LIMIT_COUNTER_MAX, string ACCOUNT_MODE_MAIN, string ACCOUNT_MODE, string ERROR_REPORT, string LIMIT_REPORT, string JOB_ERROR, string JOB_LIMMIT, string PRINT_PERMITTION, string COPY_COUNTER) {
                ACC_DEVICERow rowACC_DEVICERow = ((ACC_DEVICERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        MANAGE,
                        NUMBER_ACCOUNTS,
                        LIMIT_COUNTER_UNIT,
                        LIMIT_COUNTER_MAX,
                        ACCOUNT_MODE_MAIN,
                        ACCOUNT_MODE,
                        ERROR_REPORT,
                        LIMIT_REPORT,
                        JOB_ERROR,
                        JOB_LIMMIT,
                        PRINT_PERMITTION,
                        COPY_COUNTER};
                rowACC_DEVICERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACC_DEVICERow);
                return rowACC_DEVICERow;
            }

            public ACC_DEVICERow FindByDEVICE_ID(string DEVICE_ID) {
                return ((ACC_DEVICERow)(this.Rows.Find(new object[] {
                            DEVICE_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                ACC_DEVICEDataTable cln = ((ACC_DEVICEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_DEVICEDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMANAGE = base.Columns["MANAGE"];
                this.columnNUMBER_ACCOUNTS = base.Columns["NUMBER_ACCOUNTS"];
                this.columnLIMIT_COUNTER_UNIT = base.Columns["LIMIT_COUNTER_UNIT"];
                this.columnLIMIT_COUNTER_MAX = base.Columns["LIMIT_COUNTER_MAX"];
                this.columnACCOUNT_MODE_MAIN = base.Columns["ACCOUNT_MODE_MAIN"];
                this.columnACCOUNT_MODE = base.Columns["ACCOUNT_MODE"];
                this.columnERROR_REPORT = base.Columns["ERROR_REPORT"];
                this.columnLIMIT_REPORT = base.Columns["LIMIT_REPORT"];
                this.columnJOB_ERROR = base.Columns["JOB_ERROR"];
                this.columnJOB_LIMMIT = base.Columns["JOB_LIMMIT"];
                this.columnPRINT_PERMITTION = base.Columns["PRINT_PERMITTION"];
                this.columnCOPY_COUNTER = base.Columns["COPY_COUNTER"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnMANAGE = new global::System.Data.DataColumn("MANAGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMANAGE);
                this.columnNUMBER_ACCOUNTS = new global::System.Data.DataColumn("NUMBER_ACCOUNTS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMBER_ACCOUNTS);
                this.columnLIMIT_COUNTER_UNIT = new global::System.Data.DataColumn("LIMIT_COUNTER_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIMIT_COUNTER_UNIT);
                this.columnLIMIT_COUNTER_MAX = new global::System.Data.DataColumn("LIMIT_COUNTER_MAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIMIT_COUNTER_MAX);
                this.columnACCOUNT_MODE_MAIN = new global::System.Data.DataColumn("ACCOUNT_MODE_MAIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_MODE_MAIN);
                this.columnACCOUNT_MODE = new global::System.Data.DataColumn("ACCOUNT_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_MODE);
                this.columnERROR_REPORT = new global::System.Data.DataColumn("ERROR_REPORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnERROR_REPORT);
                this.columnLIMIT_REPORT = new global::System.Data.DataColumn("LIMIT_REPORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIMIT_REPORT);
                this.columnJOB_ERROR = new global::System.Data.DataColumn("JOB_ERROR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJOB_ERROR);
                this.columnJOB_LIMMIT = new global::System.Data.DataColumn("JOB_LIMMIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJOB_LIMMIT);
                this.columnPRINT_PERMITTION = new global::System.Data.DataColumn("PRINT_PERMITTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_PERMITTION);
                this.columnCOPY_COUNTER = new global::System.Data.DataColumn("COPY_COUNTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_COUNTER);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnNUMBER_ACCOUNTS.MaxLength = 64;
                this.columnLIMIT_COUNTER_UNIT.MaxLength = 64;
                this.columnLIMIT_COUNTER_MAX.MaxLength = 64;
                this.columnACCOUNT_MODE_MAIN.MaxLength = 64;
                this.columnACCOUNT_MODE.MaxLength = 64;
                this.columnERROR_REPORT.MaxLength = 64;
                this.columnLIMIT_REPORT.MaxLength = 64;
                this.columnJOB_ERROR.MaxLength = 64;
                this.columnJOB_LIMMIT.MaxLength = 64;
                this.columnPRINT_PERMITTION.MaxLength = 64;
                this.columnCOPY_COUNTER.MaxLength = 64;
            }

            public ACC_DEVICERow NewACC_DEVICERow() {
                return ((ACC_DEVICERow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_DEVICERow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ACC_DEVICERow);
            }

            public void RemoveACC_DEVICERow(ACC_DEVICERow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ACC_DEVICERow : global::System.Data.DataRow {

            private ACC_DEVICEDataTable tableACC_DEVICE;

            internal ACC_DEVICERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACC_DEVICE = ((ACC_DEVICEDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.DEVICE_IDColumn] = value;
                }
            }

            public int MANAGE {
                get {
                    try {
                        return ((int)(this[this.tableACC_DEVICE.MANAGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MANAGE\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.MANAGEColumn] = value;
                }
            }

            public string NUMBER_ACCOUNTS {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.NUMBER_ACCOUNTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NUMBER_ACCOUNTS\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.NUMBER_ACCOUNTSColumn] = value;
                }
            }

            public string LIMIT_COUNTER_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.LIMIT_COUNTER_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LIMIT_COUNTER_UNIT\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.LIMIT_COUNTER_UNITColumn] = value;
                }
            }

            public string LIMIT_COUNTER_MAX {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.LIMIT_COUNTER_MAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LIMIT_COUNTER_MAX\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.LIMIT_COUNTER_MAXColumn] = value;
                }
            }

            public string ACCOUNT_MODE_MAIN {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.ACCOUNT_MODE_MAINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_MODE_MAIN\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.ACCOUNT_MODE_MAINColumn] = value;
                }
            }

            public string ACCOUNT_MODE {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.ACCOUNT_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_MODE\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.ACCOUNT_MODEColumn] = value;
                }
            }

            public string ERROR_REPORT {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.ERROR_REPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ERROR_REPORT\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.ERROR_REPORTColumn] = value;
                }
            }

            public string LIMIT_REPORT {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.LIMIT_REPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LIMIT_REPORT\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.LIMIT_REPORTColumn] = value;
                }
            }

            public string JOB_ERROR {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.JOB_ERRORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JOB_ERROR\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.JOB_ERRORColumn] = value;
                }
            }

            public string JOB_LIMMIT {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.JOB_LIMMITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JOB_LIMMIT\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.JOB_LIMMITColumn] = value;
                }
            }

            public string PRINT_PERMITTION {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.PRINT_PERMITTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_PERMITTION\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.PRINT_PERMITTIONColumn] = value;
                }
            }

            public string COPY_COUNTER {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.COPY_COUNTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_COUNTER\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_DEVICE.COPY_COUNTERColumn] = value;
                }
            }

            public bool IsMANAGENull() {
                return this.IsNull(this.tableACC_DEVICE.MANAGEColumn);
            }

            public void SetMANAGENull() {
                this[this.tableACC_DEVICE.MANAGEColumn] = global::System.Convert.DBNull;
            }

            public bool IsNUMBER_ACCOUNTSNull() {
                return this.IsNull(this.tableACC_DEVICE.NUMBER_ACCOUNTSColumn);
            }

            public void SetNUMBER_ACCOUNTSNull() {
                this[this.tableACC_DEVICE.NUMBER_ACCOUNTSColumn] = global::System.Convert.DBNull;
            }

            public bool IsLIMIT_COUNTER_UNITNull() {
                return this.IsNull(this.tableACC_DEVICE.LIMIT_COUNTER_UNITColumn);
            }

            public void SetLIMIT_COUNTER_UNITNull() {
                this[this.tableACC_DEVICE.LIMIT_COUNTER_UNITColumn] = global::System.Convert.DBNull;
            }

            public bool IsLIMIT_COUNTER_MAXNull() {
                return this.IsNull(this.tableACC_DEVICE.LIMIT_COUNTER_MAXColumn);
            }

            public void SetLIMIT_COUNTER_MAXNull() {
                this[this.tableACC_DEVICE.LIMIT_COUNTER_MAXColumn] = global::System.Convert.DBNull;
            }

            public bool IsACCOUNT_MODE_MAINNull() {
                return this.IsNull(this.tableACC_DEVICE.ACCOUNT_MODE_MAINColumn);
            }

            public void SetACCOUNT_MODE_MAINNull() {
                this[this.tableACC_DEVICE.ACCOUNT_MODE_MAINColumn] = global::System.Convert.DBNull;
            }

            public bool IsACCOUNT_MODENull() {
                return this.IsNull(this.tableACC_DEVICE.ACCOUNT_MODEColumn);
            }

            public void SetACCOUNT_MODENull() {
                this[this.tableACC_DEVICE.ACCOUNT_MODEColumn] = global::System.Convert.DBNull;
            }

            public bool IsERROR_REPORTNull() {
                return this.IsNull(this.tableACC_DEVICE.ERROR_REPORTColumn);
            }

            public void SetERROR_REPORTNull() {
                this[this.tableACC_DEVICE.ERROR_REPORTColumn] = global::System.Convert.DBNull;
            }

            public bool IsLIMIT_REPORTNull() {
                return this.IsNull(this.tableACC_DEVICE.LIMIT_REPORTColumn);
            }

            public void SetLIMIT_REPORTNull() {
                this[this.tableACC_DEVICE.LIMIT_REPORTColumn] = global::System.Convert.DBNull;
            }

            public bool IsJOB_ERRORNull() {
                return this.IsNull(this.tableACC_DEVICE.JOB_ERRORColumn);
            }

            public void SetJOB_ERRORNull() {
                this[this.tableACC_DEVICE.JOB_ERRORColumn] = global::System.Convert.DBNull;
            }

            public bool IsJOB_LIMMITNull() {
                return this.IsNull(this.tableACC_DEVICE.JOB_LIMMITColumn);
            }

            public void SetJOB_LIMMITNull() {
                this[this.tableACC_DEVICE.JOB_LIMMITColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINT_PERMITTIONNull() {
                return this.IsNull(this.tableACC_DEVICE.PRINT_PERMITTIONColumn);
            }

            public void SetPRINT_PERMITTIONNull() {
                this[this.tableACC_DEVICE.PRINT_PERMITTIONColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOPY_COUNTERNull() {
                return this.IsNull(this.tableACC_DEVICE.COPY_COUNTERColumn);
            }

            public void SetCOPY_COUNTERNull() {
                this[this.tableACC_DEVICE.COPY_COUNTERColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class ACC_MEDIADataTable : global::System.Data.TypedTableBase<ACC_MEDIARow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnMEDIA_ID;
            private global::System.Data.DataColumn columnPAPER_SIZE;
            private global::System.Data.DataColumn columnMEDIA_TYPE;

            public ACC_MEDIADataTable() {
                this.TableName = "ACC_MEDIA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn MEDIA_IDColumn {
                get {
                    return this.columnMEDIA_ID;
                }
            }

            public global::System.Data.DataColumn PAPER_SIZEColumn {
                get {
                    return this.columnPAPER_SIZE;
                }
            }

            public global::System.Data.DataColumn MEDIA_TYPEColumn {
                get {
                    return this.columnMEDIA_TYPE;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACC_MEDIARow this[int index] {
                get {
                    return ((ACC_MEDIARow)(this.Rows[index]));
                }
            }

            public void AddACC_MEDIARow(ACC_MEDIARow row) {
                this.Rows.Add(row);
            }

            public ACC_MEDIARow AddACC_MEDIARow(string DEVICE_ID, string MEDIA_ID, string PAPER_SIZE, string MEDIA_TYPE) {
                ACC_MEDIARow rowACC_MEDIARow = ((ACC_MEDIARow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        MEDIA_ID,
                        PAPER_SIZE,
                        MEDIA_TYPE};
                rowACC_MEDIARow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACC_MEDIARow);
                return rowACC_MEDIARow;
            }

            public ACC_MEDIARow FindByDEVICE_IDMEDIA_ID(string DEVICE_ID, string MEDIA_ID) {
                return ((ACC_MEDIARow)(this.Rows.Find(new object[] {
                            DEVICE_ID,
                            MEDIA_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                ACC_MEDIADataTable cln = ((ACC_MEDIADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_MEDIADataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMEDIA_ID = base.Columns["MEDIA_ID"];
                this.columnPAPER_SIZE = base.Columns["PAPER_SIZE"];
                this.columnMEDIA_TYPE = base.Columns["MEDIA_TYPE"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnMEDIA_ID = new global::System.Data.DataColumn("MEDIA_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDIA_ID);
                this.columnPAPER_SIZE = new global::System.Data.DataColumn("PAPER_SIZE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAPER_SIZE);
                this.columnMEDIA_TYPE = new global::System.Data.DataColumn("MEDIA_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDIA_TYPE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnMEDIA_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnMEDIA_ID.AllowDBNull = false;
                this.columnMEDIA_ID.MaxLength = 64;
                this.columnPAPER_SIZE.MaxLength = 64;
                this.columnMEDIA_TYPE.MaxLength = 64;
            }

            public ACC_MEDIARow NewACC_MEDIARow() {
                return ((ACC_MEDIARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_MEDIARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ACC_MEDIARow);
            }

            public void RemoveACC_MEDIARow(ACC_MEDIARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ACC_MEDIARow : global::System.Data.DataRow {

            private ACC_MEDIADataTable tableACC_MEDIA;

            internal ACC_MEDIARow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACC_MEDIA = ((ACC_MEDIADataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_MEDIA.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'ACC_MEDIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_MEDIA.DEVICE_IDColumn] = value;
                }
            }

            public string MEDIA_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_MEDIA.MEDIA_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MEDIA_ID\' in table \'ACC_MEDIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_MEDIA.MEDIA_IDColumn] = value;
                }
            }

            public string PAPER_SIZE {
                get {
                    try {
                        return ((string)(this[this.tableACC_MEDIA.PAPER_SIZEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PAPER_SIZE\' in table \'ACC_MEDIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_MEDIA.PAPER_SIZEColumn] = value;
                }
            }

            public string MEDIA_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableACC_MEDIA.MEDIA_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MEDIA_TYPE\' in table \'ACC_MEDIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_MEDIA.MEDIA_TYPEColumn] = value;
                }
            }

            public bool IsPAPER_SIZENull() {
                return this.IsNull(this.tableACC_MEDIA.PAPER_SIZEColumn);
            }

            public void SetPAPER_SIZENull() {
                this[this.tableACC_MEDIA.PAPER_SIZEColumn] = global::System.Convert.DBNull;
            }

            public bool IsMEDIA_TYPENull() {
                return this.IsNull(this.tableACC_MEDIA.MEDIA_TYPEColumn);
            }

            public void SetMEDIA_TYPENull() {
                this[this.tableACC_MEDIA.MEDIA_TYPEColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class ACC_MEDIA_LISTDataTable : global::System.Data.TypedTableBase<ACC_MEDIA_LISTRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnMEDIA_TYPE;
            private global::System.Data.DataColumn columnMEDIA_NAME;

            public ACC_MEDIA_LISTDataTable() {
                this.TableName = "ACC_MEDIA_LIST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn MEDIA_TYPEColumn {
                get {
                    return this.columnMEDIA_TYPE;
                }
            }

            public global::System.Data.DataColumn MEDIA_NAMEColumn {
                get {
                    return this.columnMEDIA_NAME;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACC_MEDIA_LISTRow this[int index] {
                get {
                    return ((ACC_MEDIA_LISTRow)(this.Rows[index]));
                }
            }

            public void AddACC_MEDIA_LISTRow(ACC_MEDIA_LISTRow row) {
                this.Rows.Add(row);
            }

            public ACC_MEDIA_LISTRow AddACC_MEDIA_LISTRow(string DEVICE_ID, string MEDIA_TYPE, string MEDIA_NAME) {
                ACC_MEDIA_LISTRow rowACC_MEDIA_LISTRow = ((ACC_MEDIA_LISTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        MEDIA_TYPE,
                        MEDIA_NAME};
                rowACC_MEDIA_LISTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACC_MEDIA_LISTRow);
                return rowACC_MEDIA_LISTRow;
            }

            public ACC_MEDIA_LISTRow FindByDEVICE_IDMEDIA_TYPE(string DEVICE_ID, string MEDIA_TYPE) {
                return ((ACC_MEDIA_LISTRow)(this.Rows.Find(new object[] {
                            DEVICE_ID,
                            MEDIA_TYPE})));
            }

            public override global::System.Data.DataTable Clone() {
                ACC_MEDIA_LISTDataTable cln = ((ACC_MEDIA_LISTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_MEDIA_LISTDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMEDIA_TYPE = base.Columns["MEDIA_TYPE"];
                this.columnMEDIA_NAME = base.Columns["MEDIA_NAME"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnMEDIA_TYPE = new global::System.Data.DataColumn("MEDIA_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDIA_TYPE);
                this.columnMEDIA_NAME = new global::System.Data.DataColumn("MEDIA_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDIA_NAME);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnMEDIA_TYPE}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnMEDIA_TYPE.AllowDBNull = false;
                this.columnMEDIA_TYPE.MaxLength = 64;
                this.columnMEDIA_NAME.MaxLength = 256;
            }

            public ACC_MEDIA_LISTRow NewACC_MEDIA_LISTRow() {
                return ((ACC_MEDIA_LISTRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_MEDIA_LISTRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ACC_MEDIA_LISTRow);
            }

            public void RemoveACC_MEDIA_LISTRow(ACC_MEDIA_LISTRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ACC_MEDIA_LISTRow : global::System.Data.DataRow {

            private ACC_MEDIA_LISTDataTable tableACC_MEDIA_LIST;

            internal ACC_MEDIA_LISTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACC_MEDIA_LIST = ((ACC_MEDIA_LISTDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_MEDIA_LIST.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'ACC_MEDIA_LIST\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_MEDIA_LIST.DEVICE_IDColumn] = value;
                }
            }

            public string MEDIA_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableACC_MEDIA_LIST.MEDIA_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MEDIA_TYPE\' in table \'ACC_MEDIA_LIST\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_MEDIA_LIST.MEDIA_TYPEColumn] = value;
                }
            }

            public string MEDIA_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_MEDIA_LIST.MEDIA_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MEDIA_NAME\' in table \'ACC_MEDIA_LIST\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_MEDIA_LIST.MEDIA_NAMEColumn] = value;
                }
            }

            public bool IsMEDIA_NAMENull() {
                return this.IsNull(this.tableACC_MEDIA_LIST.MEDIA_NAMEColumn);
            }

            public void SetMEDIA_NAMENull() {
                this[this.tableACC_MEDIA_LIST.MEDIA_NAMEColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class ACC_COUNTERSDataTable : global::System.Data.TypedTableBase<ACC_COUNTERSRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnACCOUNT_ID;
            private global::System.Data.DataColumn columnACCOUNT_NAME;
            private global::System.Data.DataColumn columnACCOUNT_STATUS;
            private global::System.Data.DataColumn columnACCOUNT_STATUS_INT;
            private global::System.Data.DataColumn columnPRINT_TOTAL;
            private global::System.Data.DataColumn columnPRINT_FULLCOLOR;
            private global::System.Data.DataColumn columnPRINT_SINGLECOLOR;
            private global::System.Data.DataColumn columnPRINT_MONOCOLOR;
            private global::System.Data.DataColumn columnCOPY_TOTAL;
            private global::System.Data.DataColumn columnCOPY_FULLCOLOR;
            private global::System.Data.DataColumn columnCOPY_SINGLECOLOR;
            private global::System.Data.DataColumn columnCOPY_MONOCOLOR;
            private global::System.Data.DataColumn columnSCAN_TOTAL;
            private global::System.Data.DataColumn columnSCAN_COPY;
            private global::System.Data.DataColumn columnSCAN_FAX;
            private global::System.Data.DataColumn columnSCAN_OTHER;
            private global::System.Data.DataColumn columnFAX_TRANSMISSION_PAGES;
            private global::System.Data.DataColumn columnFAX_TRANSMISSION_TIME;
            private global::System.Data.DataColumn columnFAX_RECEIVE;
            private global::System.Data.DataColumn columnDUPLEX_1_SIDED;
            private global::System.Data.DataColumn columnDUPLEX_2_SIDED;
            private global::System.Data.DataColumn columnCOMBINE_NONE;
            private global::System.Data.DataColumn columnCOMBINE_2_IN_1;
            private global::System.Data.DataColumn columnCOMBINE_4_IN_1;
            private global::System.Data.DataColumn columnPS_1;
            private global::System.Data.DataColumn columnPS_2;
            private global::System.Data.DataColumn columnPS_3;
            private global::System.Data.DataColumn columnPS_4;
            private global::System.Data.DataColumn columnPS_5;
            private global::System.Data.DataColumn columnPS_OTHER;
            private global::System.Data.DataColumn columnUPDATED;

            public ACC_COUNTERSDataTable() {
                this.TableName = "ACC_COUNTERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_IDColumn {
                get {
                    return this.columnACCOUNT_ID;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_NAMEColumn {
                get {
                    return this.columnACCOUNT_NAME;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_STATUSColumn {
                get {
                    return this.columnACCOUNT_STATUS;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_STATUS_INTColumn {
                get {
                    return this.columnACCOUNT_STATUS_INT;
                }
            }

            public global::System.Data.DataColumn PRINT_TOTALColumn {
                get {
                    return this.columnPRINT_TOTAL;
                }
            }

            public global::System.Data.DataColumn PRINT_FULLCOLORColumn {
                get {
                    return this.columnPRINT_FULLCOLOR;
                }
            }

            public global::System.Data.DataColumn PRINT_SINGLECOLORColumn {
                get {
                    return this.columnPRINT_SINGLECOLOR;
                }
            }

            public global::System.Data.DataColumn PRINT_MONOCOLORColumn {
                get {
                    return this.columnPRINT_MONOCOLOR;
                }
            }

            public global::System.Data.DataColumn COPY_TOTALColumn {
                get {
                    return this.columnCOPY_TOTAL;
                }
            }

            public global::System.Data.DataColumn COPY_FULLCOLORColumn {
                get {
                    return this.columnCOPY_FULLCOLOR;
                }
            }

            public global::System.Data.DataColumn COPY_SINGLECOLORColumn {
                get {
                    return this.columnCOPY_SINGLECOLOR;
                }
            }

            public global::System.Data.DataColumn COPY_MONOCOLORColumn {
                get {
                    return this.columnCOPY_MONOCOLOR;
                }
            }

            public global::System.Data.DataColumn SCAN_TOTALColumn {
                get {
                    return this.columnSCAN_TOTAL;
                }
            }

            public global::System.Data.DataColumn SCAN_COPYColumn {
                get {
                    return this.columnSCAN_COPY;
                }
            }

            public global::System.Data.DataColumn SCAN_FAXColumn {
                get {
                    return this.columnSCAN_FAX;
                }
            }

            public global::System.Data.DataColumn SCAN_OTHERColumn {
                get {
                    return this.columnSCAN_OTHER;
                }
            }

            public global::System.Data.DataColumn FAX_TRANSMISSION_PAGESColumn {
                get {
                    return this.columnFAX_TRANSMISSION_PAGES;
                }
            }

            public global::System.Data.DataColumn FAX_TRANSMISSION_TIMEColumn {
                get {
                    return this.columnFAX_TRANSMISSION_TIME;
                }
            }

            public global::System.Data.DataColumn FAX_RECEIVEColumn {
                get {
                    return this.columnFAX_RECEIVE;
                }
            }

            public global::System.Data.DataColumn DUPLEX_1_SIDEDColumn {
                get {
                    return this.columnDUPLEX_1_SIDED;
                }
            }

            public global::System.Data.DataColumn DUPLEX_2_SIDEDColumn {
                get {
                    return this.columnDUPLEX_2_SIDED;
                }
            }

            public global::System.Data.DataColumn COMBINE_NONEColumn {
                get {
                    return this.columnCOMBINE_NONE;
                }
            }

            public global::System.Data.DataColumn COMBINE_2_IN_1Column {
                get {
                    return this.columnCOMBINE_2_IN_1;
                }
            }

            public global::System.Data.DataColumn COMBINE_4_IN_1Column {
                get {
                    return this.columnCOMBINE_4_IN_1;
                }
            }

            public global::System.Data.DataColumn PS_1Column {
                get {
                    return this.columnPS_1;
                }
            }

            public global::System.Data.DataColumn PS_2Column {
                get {
                    return this.columnPS_2;
                }
            }

            public global::System.Data.DataColumn PS_3Column {
                get {
                    return this.columnPS_3;
                }
            }

            public global::System.Data.DataColumn PS_4Column {
                get {
                    return this.columnPS_4;
                }
            }

            public global::System.Data.DataColumn PS_5Column {
                get {
                    return this.columnPS_5;
                }
            }

            public global::System.Data.DataColumn PS_OTHERColumn {
                get {
                    return this.columnPS_OTHER;
                }
            }

            public global::System.Data.DataColumn UPDATEDColumn {
                get {
                    return this.columnUPDATED;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACC_COUNTERSRow this[int index] {
                get {
                    return ((ACC_COUNTERSRow)(this.Rows[index]));
                }
            }

            public void AddACC_COUNTERSRow(ACC_COUNTERSRow row) {
                this.Rows.Add(row);
            }

            public ACC_COUNTERSRow AddACC_COUNTERSRow(string DEVICE_ID, string ACCOUNT_ID, string ACCOUNT_NAME, string ACCOUNT_STATUS, decimal ACCOUNT_STATUS_INT, decimal PRINT_TOTAL, decimal PRINT_FULLCOLOR, decimal PRINT_SINGLECOLOR, decimal PRINT_MONOCOLOR, decimal COPY_TOTAL, decimal COPY_FULLCOLOR, decimal COPY_SINGLECOLOR, decimal COPY_MONOCOLOR, decimal SCAN_TOTAL, decimal SCAN_COPY, decimal SCAN_FAX, decimal SCAN_OTHER, decimal FAX_TRANSMISSION_PAGES, decimal FAX_TRANSMISSION_TIME, decimal FAX_RECEIVE, decimal DUPLEX_1_SIDED, decimal DUPLEX_2_SIDED, decimal COMBINE_NONE, decimal COMBINE_2_IN_1, decimal COMBINE_4_IN_1, decimal PS_1, decimal PS_2, decimal PS_3, decimal PS_4, decimal PS_5, decimal PS_OTHER, global::System.DateTime UPDATED) {
                ACC_COUNTERSRow rowACC_COUNTERSRow = ((ACC_COUNTERSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        ACCOUNT_ID,
                        ACCOUNT_NAME,
                        ACCOUNT_STATUS,
                        ACCOUNT_STATUS_INT,
                        PRINT_TOTAL,
                        PRINT_FULLCOLOR,
                        PRINT_SINGLECOLOR,
                        PRINT_MONOCOLOR,
                        COPY_TOTAL,
                        COPY_FULLCOLOR,
                        COPY_SINGLECOLOR,
                        COPY_MONOCOLOR,
                        SCAN_TOTAL,
                        SCAN_COPY,
                        SCAN_FAX,
                        SCAN_OTHER,
                        FAX_TRANSMISSION_PAGES,
                        FAX_TRANSMISSION_TIME,
                        FAX_RECEIVE,
                        DUPLEX_1_SIDED,
                        DUPLEX_2_SIDED,
                        COMBINE_NONE,
                        COMBINE_2_IN_1,
                        COMBINE_4_IN_1,
                        PS_1,
                        PS_2,
                        PS_3,
                        PS_4,
                        PS_5,
                        PS_OTHER,
                        UPDATED};
                rowACC_COUNTERSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACC_COUNTERSRow);
                return rowACC_COUNTERSRow;
            }

            public ACC_COUNTERSRow FindByDEVICE_IDACCOUNT_ID(string DEVICE_ID, string ACCOUNT_ID) {
                return ((ACC_COUNTERSRow)(this.Rows.Find(new object[] {
                            DEVICE_ID,
                            ACCOUNT_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                ACC_COUNTERSDataTable cln = ((ACC_COUNTERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_COUNTERSDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnACCOUNT_ID = base.Columns["ACCOUNT_ID"];
                this.columnACCOUNT_NAME = base.Columns["ACCOUNT_NAME"];
                this.columnACCOUNT_STATUS = base.Columns["ACCOUNT_STATUS"];
                this.columnACCOUNT_STATUS_INT = base.Columns["ACCOUNT_STATUS_INT"];
                this.columnPRINT_TOTAL = base.Columns["PRINT_TOTAL"];
                this.columnPRINT_FULLCOLOR = base.Columns["PRINT_FULLCOLOR"];
                this.columnPRINT_SINGLECOLOR = base.Columns["PRINT_SINGLECOLOR"];
                this.columnPRINT_MONOCOLOR = base.Columns["PRINT_MONOCOLOR"];
                this.columnCOPY_TOTAL = base.Columns["COPY_TOTAL"];
                this.columnCOPY_FULLCOLOR = base.Columns["COPY_FULLCOLOR"];
                this.columnCOPY_SINGLECOLOR = base.Columns["COPY_SINGLECOLOR"];
                this.columnCOPY_MONOCOLOR = base.Columns["COPY_MONOCOLOR"];
                this.columnSCAN_TOTAL = base.Columns["SCAN_TOTAL"];
                this.columnSCAN_COPY = base.Columns["SCAN_COPY"];
                this.columnSCAN_FAX = base.Columns["SCAN_FAX"];
                this.columnSCAN_OTHER = base.Columns["SCAN_OTHER"];
                this.columnFAX_TRANSMISSION_PAGES = base.Columns["FAX_TRANSMISSION_PAGES"];
                this.columnFAX_TRANSMISSION_TIME = base.Columns["FAX_TRANSMISSION_TIME"];
                this.columnFAX_RECEIVE = base.Columns["FAX_RECEIVE"];
                this.columnDUPLEX_1_SIDED = base.Columns["DUPLEX_1_SIDED"];
                this.columnDUPLEX_2_SIDED = base.Columns["DUPLEX_2_SIDED"];
                this.columnCOMBINE_NONE = base.Columns["COMBINE_NONE"];
                this.columnCOMBINE_2_IN_1 = base.Columns["COMBINE_2_IN_1"];
                this.columnCOMBINE_4_IN_1 = base.Columns["COMBINE_4_IN_1"];
                this.columnPS_1 = base.Columns["PS_1"];
                this.columnPS_2 = base.Columns["PS_2"];
                this.columnPS_3 = base.Columns["PS_3"];
                this.columnPS_4 = base.Columns["PS_4"];
                this.columnPS_5 = base.Columns["PS_5"];
                this.columnPS_OTHER = base.Columns["PS_OTHER"];
                this.columnUPDATED = base.Columns["UPDATED"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnACCOUNT_ID = new global::System.Data.DataColumn("ACCOUNT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_ID);
                this.columnACCOUNT_NAME = new global::System.Data.DataColumn("ACCOUNT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_NAME);
                this.columnACCOUNT_STATUS = new global::System.Data.DataColumn("ACCOUNT_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_STATUS);
                this.columnACCOUNT_STATUS_INT = new global::System.Data.DataColumn("ACCOUNT_STATUS_INT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_STATUS_INT);
                this.columnPRINT_TOTAL = new global::System.Data.DataColumn("PRINT_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_TOTAL);
                this.columnPRINT_FULLCOLOR = new global::System.Data.DataColumn("PRINT_FULLCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_FULLCOLOR);
                this.columnPRINT_SINGLECOLOR = new global::System.Data.DataColumn("PRINT_SINGLECOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_SINGLECOLOR);
                this.columnPRINT_MONOCOLOR = new global::System.Data.DataColumn("PRINT_MONOCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_MONOCOLOR);
                this.columnCOPY_TOTAL = new global::System.Data.DataColumn("COPY_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_TOTAL);
                this.columnCOPY_FULLCOLOR = new global::System.Data.DataColumn("COPY_FULLCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_FULLCOLOR);
                this.columnCOPY_SINGLECOLOR = new global::System.Data.DataColumn("COPY_SINGLECOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_SINGLECOLOR);
                this.columnCOPY_MONOCOLOR = new global::System.Data.DataColumn("COPY_MONOCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_MONOCOLOR);
                this.columnSCAN_TOTAL = new global::System.Data.DataColumn("SCAN_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_TOTAL);
                this.columnSCAN_COPY = new global::System.Data.DataColumn("SCAN_COPY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_COPY);
                this.columnSCAN_FAX = new global::System.Data.DataColumn("SCAN_FAX", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_FAX);
                this.columnSCAN_OTHER = new global::System.Data.DataColumn("SCAN_OTHER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_OTHER);
                this.columnFAX_TRANSMISSION_PAGES = new global::System.Data.DataColumn("FAX_TRANSMISSION_PAGES", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_PAGES);
                this.columnFAX_TRANSMISSION_TIME = new global::System.Data.DataColumn("FAX_TRANSMISSION_TIME", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_TIME);
                this.columnFAX_RECEIVE = new global::System.Data.DataColumn("FAX_RECEIVE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_RECEIVE);
                this.columnDUPLEX_1_SIDED = new global::System.Data.DataColumn("DUPLEX_1_SIDED", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUPLEX_1_SIDED);
                this.columnDUPLEX_2_SIDED = new global::System.Data.DataColumn("DUPLEX_2_SIDED", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUPLEX_2_SIDED);
                this.columnCOMBINE_NONE = new global::System.Data.DataColumn("COMBINE_NONE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_NONE);
                this.columnCOMBINE_2_IN_1 = new global::System.Data.DataColumn("COMBINE_2_IN_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_2_IN_1);
                this.columnCOMBINE_4_IN_1 = new global::System.Data.DataColumn("COMBINE_4_IN_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_4_IN_1);
                this.columnPS_1 = new global::System.Data.DataColumn("PS_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_1);
                this.columnPS_2 = new global::System.Data.DataColumn("PS_2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_2);
                this.columnPS_3 = new global::System.Data.DataColumn("PS_3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_3);
                this.columnPS_4 = new global::System.Data.DataColumn("PS_4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_4);
                this.columnPS_5 = new global::System.Data.DataColumn("PS_5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_5);
                this.columnPS_OTHER = new global::System.Data.DataColumn("PS_OTHER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_OTHER);
                this.columnUPDATED = new global::System.Data.DataColumn("UPDATED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUPDATED);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnACCOUNT_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnACCOUNT_ID.AllowDBNull = false;
                this.columnACCOUNT_ID.MaxLength = 64;
                this.columnACCOUNT_NAME.MaxLength = 256;
                this.columnACCOUNT_STATUS.MaxLength = 64;
            }

            public ACC_COUNTERSRow NewACC_COUNTERSRow() {
                return ((ACC_COUNTERSRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_COUNTERSRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ACC_COUNTERSRow);
            }

            public void RemoveACC_COUNTERSRow(ACC_COUNTERSRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ACC_COUNTERSRow : global::System.Data.DataRow {

            private ACC_COUNTERSDataTable tableACC_COUNTERS;

            internal ACC_COUNTERSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACC_COUNTERS = ((ACC_COUNTERSDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_COUNTERS.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.DEVICE_IDColumn] = value;
                }
            }

            public string ACCOUNT_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_COUNTERS.ACCOUNT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_ID\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.ACCOUNT_IDColumn] = value;
                }
            }

            public string ACCOUNT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_COUNTERS.ACCOUNT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_NAME\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.ACCOUNT_NAMEColumn] = value;
                }
            }

            public string ACCOUNT_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableACC_COUNTERS.ACCOUNT_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_STATUS\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.ACCOUNT_STATUSColumn] = value;
                }
            }

            public decimal ACCOUNT_STATUS_INT {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.ACCOUNT_STATUS_INTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_STATUS_INT\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.ACCOUNT_STATUS_INTColumn] = value;
                }
            }

            public decimal PRINT_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PRINT_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_TOTAL\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PRINT_TOTALColumn] = value;
                }
            }

            public decimal PRINT_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PRINT_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_FULLCOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PRINT_FULLCOLORColumn] = value;
                }
            }

            public decimal PRINT_SINGLECOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PRINT_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SINGLECOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PRINT_SINGLECOLORColumn] = value;
                }
            }

            public decimal PRINT_MONOCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PRINT_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_MONOCOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PRINT_MONOCOLORColumn] = value;
                }
            }

            public decimal COPY_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COPY_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_TOTAL\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COPY_TOTALColumn] = value;
                }
            }

            public decimal COPY_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COPY_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_FULLCOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COPY_FULLCOLORColumn] = value;
                }
            }

            public decimal COPY_SINGLECOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COPY_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_SINGLECOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COPY_SINGLECOLORColumn] = value;
                }
            }

            public decimal COPY_MONOCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COPY_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_MONOCOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COPY_MONOCOLORColumn] = value;
                }
            }

            public decimal SCAN_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.SCAN_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_TOTAL\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.SCAN_TOTALColumn] = value;
                }
            }

            public decimal SCAN_COPY {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.SCAN_COPYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_COPY\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.SCAN_COPYColumn] = value;
                }
            }

            public decimal SCAN_FAX {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.SCAN_FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_FAX\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.SCAN_FAXColumn] = value;
                }
            }

            public decimal SCAN_OTHER {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.SCAN_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_OTHER\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.SCAN_OTHERColumn] = value;
                }
            }

            public decimal FAX_TRANSMISSION_PAGES {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.FAX_TRANSMISSION_PAGESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_PAGES\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.FAX_TRANSMISSION_PAGESColumn] = value;
                }
            }

            public decimal FAX_TRANSMISSION_TIME {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.FAX_TRANSMISSION_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_TIME\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.FAX_TRANSMISSION_TIMEColumn] = value;
                }
            }

            public decimal FAX_RECEIVE {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.FAX_RECEIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_RECEIVE\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.FAX_RECEIVEColumn] = value;
                }
            }

            public decimal DUPLEX_1_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.DUPLEX_1_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_1_SIDED\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.DUPLEX_1_SIDEDColumn] = value;
                }
            }

            public decimal DUPLEX_2_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.DUPLEX_2_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_2_SIDED\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.DUPLEX_2_SIDEDColumn] = value;
                }
            }

            public decimal COMBINE_NONE {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COMBINE_NONEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_NONE\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COMBINE_NONEColumn] = value;
                }
            }

            public decimal COMBINE_2_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COMBINE_2_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_2_IN_1\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COMBINE_2_IN_1Column] = value;
                }
            }

            public decimal COMBINE_4_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COMBINE_4_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_4_IN_1\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COMBINE_4_IN_1Column] = value;
                }
            }

            public decimal PS_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_1\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_1Column] = value;
                }
            }

            public decimal PS_2 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_2\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_2Column] = value;
                }
            }

            public decimal PS_3 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_3\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_3Column] = value;
                }
            }

            public decimal PS_4 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_4\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_4Column] = value;
                }
            }

            public decimal PS_5 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_5\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_5Column] = value;
                }
            }

            public decimal PS_OTHER {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_OTHER\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_OTHERColumn] = value;
                }
            }

            public global::System.DateTime UPDATED {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableACC_COUNTERS.UPDATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UPDATED\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.UPDATEDColumn] = value;
                }
            }

            public bool IsACCOUNT_NAMENull() {
                return this.IsNull(this.tableACC_COUNTERS.ACCOUNT_NAMEColumn);
            }

            public void SetACCOUNT_NAMENull() {
                this[this.tableACC_COUNTERS.ACCOUNT_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsACCOUNT_STATUSNull() {
                return this.IsNull(this.tableACC_COUNTERS.ACCOUNT_STATUSColumn);
            }

            public void SetACCOUNT_STATUSNull() {
                this[this.tableACC_COUNTERS.ACCOUNT_STATUSColumn] = global::System.Convert.DBNull;
            }

            public bool IsACCOUNT_STATUS_INTNull() {
                return this.IsNull(this.tableACC_COUNTERS.ACCOUNT_STATUS_INTColumn);
            }

            public void SetACCOUNT_STATUS_INTNull() {
                this[this.tableACC_COUNTERS.ACCOUNT_STATUS_INTColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINT_TOTALNull() {
                return this.IsNull(this.tableACC_COUNTERS.PRINT_TOTALColumn);
            }

            public void SetPRINT_TOTALNull() {
                this[this.tableACC_COUNTERS.PRINT_TOTALColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINT_FULLCOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.PRINT_FULLCOLORColumn);
            }

            public void SetPRINT_FULLCOLORNull() {
                this[this.tableACC_COUNTERS.PRINT_FULLCOLORColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINT_SINGLECOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.PRINT_SINGLECOLORColumn);
            }

            public void SetPRINT_SINGLECOLORNull() {
                this[this.tableACC_COUNTERS.PRINT_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINT_MONOCOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.PRINT_MONOCOLORColumn);
            }

            public void SetPRINT_MONOCOLORNull() {
                this[this.tableACC_COUNTERS.PRINT_MONOCOLORColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOPY_TOTALNull() {
                return this.IsNull(this.tableACC_COUNTERS.COPY_TOTALColumn);
            }

            public void SetCOPY_TOTALNull() {
                this[this.tableACC_COUNTERS.COPY_TOTALColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOPY_FULLCOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.COPY_FULLCOLORColumn);
            }

            public void SetCOPY_FULLCOLORNull() {
                this[this.tableACC_COUNTERS.COPY_FULLCOLORColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOPY_SINGLECOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.COPY_SINGLECOLORColumn);
            }

            public void SetCOPY_SINGLECOLORNull() {
                this[this.tableACC_COUNTERS.COPY_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOPY_MONOCOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.COPY_MONOCOLORColumn);
            }

            public void SetCOPY_MONOCOLORNull() {
                this[this.tableACC_COUNTERS.COPY_MONOCOLORColumn] = global::System.Convert.DBNull;
            }

            public bool IsSCAN_TOTALNull() {
                return this.IsNull(this.tableACC_COUNTERS.SCAN_TOTALColumn);
            }

            public void SetSCAN_TOTALNull() {
                this[this.tableACC_COUNTERS.SCAN_TOTALColumn] = global::System.Convert.DBNull;
            }

            public bool IsSCAN_COPYNull() {
                return this.IsNull(this.tableACC_COUNTERS.SCAN_COPYColumn);
            }

            public void SetSCAN_COPYNull() {
                this[this.tableACC_COUNTERS.SCAN_COPYColumn] = global::System.Convert.DBNull;
            }

            public bool IsSCAN_FAXNull() {
                return this.IsNull(this.tableACC_COUNTERS.SCAN_FAXColumn);
            }

            public void SetSCAN_FAXNull() {
                this[this.tableACC_COUNTERS.SCAN_FAXColumn] = global::System.Convert.DBNull;
            }

            public bool IsSCAN_OTHERNull() {
                return this.IsNull(this.tableACC_COUNTERS.SCAN_OTHERColumn);
            }

            public void SetSCAN_OTHERNull() {
                this[this.tableACC_COUNTERS.SCAN_OTHERColumn] = global::System.Convert.DBNull;
            }

            public bool IsFAX_TRANSMISSION_PAGESNull() {
                return this.IsNull(this.tableACC_COUNTERS.FAX_TRANSMISSION_PAGESColumn);
            }

            public void SetFAX_TRANSMISSION_PAGESNull() {
                this[this.tableACC_COUNTERS.FAX_TRANSMISSION_PAGESColumn] = global::System.Convert.DBNull;
            }

            public bool IsFAX_TRANSMISSION_TIMENull() {
                return this.IsNull(this.tableACC_COUNTERS.FAX_TRANSMISSION_TIMEColumn);
            }

            public void SetFAX_TRANSMISSION_TIMENull() {
                this[this.tableACC_COUNTERS.FAX_TRANSMISSION_TIMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsFAX_RECEIVENull() {
                return this.IsNull(this.tableACC_COUNTERS.FAX_RECEIVEColumn);
            }

            public void SetFAX_RECEIVENull() {
                this[this.tableACC_COUNTERS.FAX_RECEIVEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDUPLEX_1_SIDEDNull() {
                return this.IsNull(this.tableACC_COUNTERS.DUPLEX_1_SIDEDColumn);
            }

            public void SetDUPLEX_1_SIDEDNull() {
                this[this.tableACC_COUNTERS.DUPLEX_1_SIDEDColumn] = global::System.Convert.DBNull;
            }

            public bool IsDUPLEX_2_SIDEDNull() {
                return this.IsNull(this.tableACC_COUNTERS.DUPLEX_2_SIDEDColumn);
            }

            public void SetDUPLEX_2_SIDEDNull() {
                this[this.tableACC_COUNTERS.DUPLEX_2_SIDEDColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOMBINE_NONENull() {
                return this.IsNull(this.tableACC_COUNTERS.COMBINE_NONEColumn);
            }

            public void SetCOMBINE_NONENull() {
                this[this.tableACC_COUNTERS.COMBINE_NONEColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOMBINE_2_IN_1Null() {
                return this.IsNull(this.tableACC_COUNTERS.COMBINE_2_IN_1Column);
            }

            public void SetCOMBINE_2_IN_1Null() {
                this[this.tableACC_COUNTERS.COMBINE_2_IN_1Column] = global::System.Convert.DBNull;
            }

            public bool IsCOMBINE_4_IN_1Null() {
                return this.IsNull(this.tableACC_COUNTERS.COMBINE_4_IN_1Column);
            }

            public void SetCOMBINE_4_IN_1Null() {
                this[this.tableACC_COUNTERS.COMBINE_4_IN_1Column] = global::System.Convert.DBNull;
            }

            public bool IsPS_1Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_1Column);
            }

            public void SetPS_1Null() {
                this[this.tableACC_COUNTERS.PS_1Column] = global::System.Convert.DBNull;
            }

            public bool IsPS_2Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_2Column);
            }

            public void SetPS_2Null() {
                this[this.tableACC_COUNTERS.PS_2Column] = global::System.Convert.DBNull;
            }

            public bool IsPS_3Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_3Column);
            }

            public void SetPS_3Null() {
                this[this.tableACC_COUNTERS.PS_3Column] = global::System.Convert.DBNull;
            }

            public bool IsPS_4Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_4Column);
            }

            public void SetPS_4Null() {
                this[this.tableACC_COUNTERS.PS_4Column] = global::System.Convert.DBNull;
            }

            public bool IsPS_5Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_5Column);
            }

            public void SetPS_5Null() {
                this[this.tableACC_COUNTERS.PS_5Column] = global::System.Convert.DBNull;
            }

            public bool IsPS_OTHERNull() {
                return this.IsNull(this.tableACC_COUNTERS.PS_OTHERColumn);
            }

            public void SetPS_OTHERNull() {
                this[this.tableACC_COUNTERS.PS_OTHERColumn] = global::System.Convert.DBNull;
            }

            public bool IsUPDATEDNull() {
                return this.IsNull(this.tableACC_COUNTERS.UPDATEDColumn);
            }

            public void SetUPDATEDNull() {
                this[this.tableACC_COUNTERS.UPDATEDColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class ACC_RESTRICTIONSDataTable : global::System.Data.TypedTableBase<ACC_RESTRICTIONSRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnACCOUNT_ID;
            private global::System.Data.DataColumn columnPRINT_TOTAL_R;
            private global::System.Data.DataColumn columnPRINT_FULLCOLOR_R;
            private global::System.Data.DataColumn columnPRINT_SINGLECOLOR_R;
            private global::System.Data.DataColumn columnCOPY_TOTAL_R;
            private global::System.Data.DataColumn columnCOPY_FULLCOLOR_R;
            private global::System.Data.DataColumn columnCOPY_SINGLECOLOR_R;
            private global::System.Data.DataColumn columnSCAN_TOTAL_R;
            private global::System.Data.DataColumn columnSCAN_OTHER_R;
            private global::System.Data.DataColumn columnFAX_TRANSMISSION_R;

            public ACC_RESTRICTIONSDataTable() {
                this.TableName = "ACC_RESTRICTIONS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_IDColumn {
                get {
                    return this.columnACCOUNT_ID;
                }
            }

            public global::System.Data.DataColumn PRINT_TOTAL_RColumn {
                get {
                    return this.columnPRINT_TOTAL_R;
                }
            }

            public global::System.Data.DataColumn PRINT_FULLCOLOR_RColumn {
                get {
                    return this.columnPRINT_FULLCOLOR_R;
                }
            }

            public global::System.Data.DataColumn PRINT_SINGLECOLOR_RColumn {
                get {
                    return this.columnPRINT_SINGLECOLOR_R;
                }
            }

            public global::System.Data.DataColumn COPY_TOTAL_RColumn {
                get {
                    return this.columnCOPY_TOTAL_R;
                }
            }

            public global::System.Data.DataColumn COPY_FULLCOLOR_RColumn {
                get {
                    return this.columnCOPY_FULLCOLOR_R;
                }
            }

            public global::System.Data.DataColumn COPY_SINGLECOLOR_RColumn {
                get {
                    return this.columnCOPY_SINGLECOLOR_R;
                }
            }

            public global::System.Data.DataColumn SCAN_TOTAL_RColumn {
                get {
                    return this.columnSCAN_TOTAL_R;
                }
            }

            public global::System.Data.DataColumn SCAN_OTHER_RColumn {
                get {
                    return this.columnSCAN_OTHER_R;
                }
            }

            public global::System.Data.DataColumn FAX_TRANSMISSION_RColumn {
                get {
                    return this.columnFAX_TRANSMISSION_R;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACC_RESTRICTIONSRow this[int index] {
                get {
                    return ((ACC_RESTRICTIONSRow)(this.Rows[index]));
                }
            }

            public void AddACC_RESTRICTIONSRow(ACC_RESTRICTIONSRow row) {
                this.Rows.Add(row);
            }

            public ACC_RESTRICTIONSRow AddACC_RESTRICTIONSRow(string DEVICE_ID, string ACCOUNT_ID, string PRINT_TOTAL_R, string PRINT_FULLCOLOR_R, string PRINT_SINGLECOLOR_R, string COPY_TOTAL_R, string COPY_FULLCOLOR_R, string COPY_SINGLECOLOR_R, string SCAN_TOTAL_R, string SCAN_OTHER_R, string FAX_TRANSMISSION_R) {
                ACC_RESTRICTIONSRow rowACC_RESTRICTIONSRow = ((ACC_RESTRICTIONSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        ACCOUNT_ID,
                        PRINT_TOTAL_R,
                        PRINT_FULLCOLOR_R,
                        PRINT_SINGLECOLOR_R,
                        COPY_TOTAL_R,
                        COPY_FULLCOLOR_R,
                        COPY_SINGLECOLOR_R,
                        SCAN_TOTAL_R,
                        SCAN_OTHER_R,
                        FAX_TRANSMISSION_R};
                rowACC_RESTRICTIONSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACC_RESTRICTIONSRow);
                return rowACC_RESTRICTIONSRow;
            }

            public ACC_RESTRICTIONSRow FindByDEVICE_IDACCOUNT_ID(string DEVICE_ID, string ACCOUNT_ID) {
                return ((ACC_RESTRICTIONSRow)(this.Rows.Find(new object[] {
                            DEVICE_ID,
                            ACCOUNT_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                ACC_RESTRICTIONSDataTable cln = ((ACC_RESTRICTIONSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_RESTRICTIONSDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnACCOUNT_ID = base.Columns["ACCOUNT_ID"];
                this.columnPRINT_TOTAL_R = base.Columns["PRINT_TOTAL_R"];
                this.columnPRINT_FULLCOLOR_R = base.Columns["PRINT_FULLCOLOR_R"];
                this.columnPRINT_SINGLECOLOR_R = base.Columns["PRINT_SINGLECOLOR_R"];
                this.columnCOPY_TOTAL_R = base.Columns["COPY_TOTAL_R"];
                this.columnCOPY_FULLCOLOR_R = base.Columns["COPY_FULLCOLOR_R"];
                this.columnCOPY_SINGLECOLOR_R = base.Columns["COPY_SINGLECOLOR_R"];
                this.columnSCAN_TOTAL_R = base.Columns["SCAN_TOTAL_R"];
                this.columnSCAN_OTHER_R = base.Columns["SCAN_OTHER_R"];
                this.columnFAX_TRANSMISSION_R = base.Columns["FAX_TRANSMISSION_R"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnACCOUNT_ID = new global::System.Data.DataColumn("ACCOUNT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_ID);
                this.columnPRINT_TOTAL_R = new global::System.Data.DataColumn("PRINT_TOTAL_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_TOTAL_R);
                this.columnPRINT_FULLCOLOR_R = new global::System.Data.DataColumn("PRINT_FULLCOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_FULLCOLOR_R);
                this.columnPRINT_SINGLECOLOR_R = new global::System.Data.DataColumn("PRINT_SINGLECOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_SINGLECOLOR_R);
                this.columnCOPY_TOTAL_R = new global::System.Data.DataColumn("COPY_TOTAL_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_TOTAL_R);
                this.columnCOPY_FULLCOLOR_R = new global::System.Data.DataColumn("COPY_FULLCOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_FULLCOLOR_R);
                this.columnCOPY_SINGLECOLOR_R = new global::System.Data.DataColumn("COPY_SINGLECOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_SINGLECOLOR_R);
                this.columnSCAN_TOTAL_R = new global::System.Data.DataColumn("SCAN_TOTAL_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_TOTAL_R);
                this.columnSCAN_OTHER_R = new global::System.Data.DataColumn("SCAN_OTHER_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_OTHER_R);
                this.columnFAX_TRANSMISSION_R = new global::System.Data.DataColumn("FAX_TRANSMISSION_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_R);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnACCOUNT_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnACCOUNT_ID.AllowDBNull = false;
                this.columnACCOUNT_ID.MaxLength = 64;
                this.columnPRINT_TOTAL_R.MaxLength = 64;
                this.columnPRINT_FULLCOLOR_R.MaxLength = 64;
                this.columnPRINT_SINGLECOLOR_R.MaxLength = 64;
                this.columnCOPY_TOTAL_R.MaxLength = 64;
                this.columnCOPY_FULLCOLOR_R.MaxLength = 64;
                this.columnCOPY_SINGLECOLOR_R.MaxLength = 64;
                this.columnSCAN_TOTAL_R.MaxLength = 64;
                this.columnSCAN_OTHER_R.MaxLength = 64;
                this.columnFAX_TRANSMISSION_R.MaxLength = 64;
            }

            public ACC_RESTRICTIONSRow NewACC_RESTRICTIONSRow() {
                return ((ACC_RESTRICTIONSRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_RESTRICTIONSRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ACC_RESTRICTIONSRow);
            }

            public void RemoveACC_RESTRICTIONSRow(ACC_RESTRICTIONSRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ACC_RESTRICTIONSRow : global::System.Data.DataRow {

            private ACC_RESTRICTIONSDataTable tableACC_RESTRICTIONS;

            internal ACC_RESTRICTIONSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACC_RESTRICTIONS = ((ACC_RESTRICTIONSDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.DEVICE_IDColumn] = value;
                }
            }

            public string ACCOUNT_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.ACCOUNT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_ID\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.ACCOUNT_IDColumn] = value;
                }
            }

            public string PRINT_TOTAL_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.PRINT_TOTAL_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_TOTAL_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.PRINT_TOTAL_RColumn] = value;
                }
            }

            public string PRINT_FULLCOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.PRINT_FULLCOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_FULLCOLOR_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.PRINT_FULLCOLOR_RColumn] = value;
                }
            }

            public string PRINT_SINGLECOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.PRINT_SINGLECOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SINGLECOLOR_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.PRINT_SINGLECOLOR_RColumn] = value;
                }
            }

            public string COPY_TOTAL_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.COPY_TOTAL_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_TOTAL_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.COPY_TOTAL_RColumn] = value;
                }
            }

            public string COPY_FULLCOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.COPY_FULLCOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_FULLCOLOR_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.COPY_FULLCOLOR_RColumn] = value;
                }
            }

            public string COPY_SINGLECOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.COPY_SINGLECOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_SINGLECOLOR_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.COPY_SINGLECOLOR_RColumn] = value;
                }
            }

            public string SCAN_TOTAL_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.SCAN_TOTAL_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_TOTAL_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.SCAN_TOTAL_RColumn] = value;
                }
            }

            public string SCAN_OTHER_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.SCAN_OTHER_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_OTHER_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.SCAN_OTHER_RColumn] = value;
                }
            }

            public string FAX_TRANSMISSION_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_RColumn] = value;
                }
            }

            public bool IsPRINT_TOTAL_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.PRINT_TOTAL_RColumn);
            }

            public void SetPRINT_TOTAL_RNull() {
                this[this.tableACC_RESTRICTIONS.PRINT_TOTAL_RColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINT_FULLCOLOR_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.PRINT_FULLCOLOR_RColumn);
            }

            public void SetPRINT_FULLCOLOR_RNull() {
                this[this.tableACC_RESTRICTIONS.PRINT_FULLCOLOR_RColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINT_SINGLECOLOR_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.PRINT_SINGLECOLOR_RColumn);
            }

            public void SetPRINT_SINGLECOLOR_RNull() {
                this[this.tableACC_RESTRICTIONS.PRINT_SINGLECOLOR_RColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOPY_TOTAL_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.COPY_TOTAL_RColumn);
            }

            public void SetCOPY_TOTAL_RNull() {
                this[this.tableACC_RESTRICTIONS.COPY_TOTAL_RColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOPY_FULLCOLOR_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.COPY_FULLCOLOR_RColumn);
            }

            public void SetCOPY_FULLCOLOR_RNull() {
                this[this.tableACC_RESTRICTIONS.COPY_FULLCOLOR_RColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOPY_SINGLECOLOR_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.COPY_SINGLECOLOR_RColumn);
            }

            public void SetCOPY_SINGLECOLOR_RNull() {
                this[this.tableACC_RESTRICTIONS.COPY_SINGLECOLOR_RColumn] = global::System.Convert.DBNull;
            }

            public bool IsSCAN_TOTAL_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.SCAN_TOTAL_RColumn);
            }

            public void SetSCAN_TOTAL_RNull() {
                this[this.tableACC_RESTRICTIONS.SCAN_TOTAL_RColumn] = global::System.Convert.DBNull;
            }

            public bool IsSCAN_OTHER_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.SCAN_OTHER_RColumn);
            }

            public void SetSCAN_OTHER_RNull() {
                this[this.tableACC_RESTRICTIONS.SCAN_OTHER_RColumn] = global::System.Convert.DBNull;
            }

            public bool IsFAX_TRANSMISSION_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_RColumn);
            }

            public void SetFAX_TRANSMISSION_RNull() {
                this[this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_RColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DEVICE_ACCOUNTS_LINKDataTable : global::System.Data.TypedTableBase<DEVICE_ACCOUNTS_LINKRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnACCOUNT_ID;
            private global::System.Data.DataColumn columnACCOUNT_NAME;
            private global::System.Data.DataColumn columnDISPLAY_NAME;
            private global::System.Data.DataColumn columnIP_ADDRESS;
            private global::System.Data.DataColumn columnHOST_NAME;
            private global::System.Data.DataColumn columnMODEL_NAME;

            public DEVICE_ACCOUNTS_LINKDataTable() {
                this.TableName = "DEVICE_ACCOUNTS_LINK";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_IDColumn {
                get {
                    return this.columnACCOUNT_ID;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_NAMEColumn {
                get {
                    return this.columnACCOUNT_NAME;
                }
            }

            public global::System.Data.DataColumn DISPLAY_NAMEColumn {
                get {
                    return this.columnDISPLAY_NAME;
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

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEVICE_ACCOUNTS_LINKRow this[int index] {
                get {
                    return ((DEVICE_ACCOUNTS_LINKRow)(this.Rows[index]));
                }
            }

            public void AddDEVICE_ACCOUNTS_LINKRow(DEVICE_ACCOUNTS_LINKRow row) {
                this.Rows.Add(row);
            }

            public DEVICE_ACCOUNTS_LINKRow AddDEVICE_ACCOUNTS_LINKRow(string DEVICE_ID, string ACCOUNT_ID, string ACCOUNT_NAME, string DISPLAY_NAME, string IP_ADDRESS, string HOST_NAME, string MODEL_NAME) {
                DEVICE_ACCOUNTS_LINKRow rowDEVICE_ACCOUNTS_LINKRow = ((DEVICE_ACCOUNTS_LINKRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        ACCOUNT_ID,
                        ACCOUNT_NAME,
                        DISPLAY_NAME,
                        IP_ADDRESS,
                        HOST_NAME,
                        MODEL_NAME};
                rowDEVICE_ACCOUNTS_LINKRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEVICE_ACCOUNTS_LINKRow);
                return rowDEVICE_ACCOUNTS_LINKRow;
            }

            public override global::System.Data.DataTable Clone() {
                DEVICE_ACCOUNTS_LINKDataTable cln = ((DEVICE_ACCOUNTS_LINKDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEVICE_ACCOUNTS_LINKDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnACCOUNT_ID = base.Columns["ACCOUNT_ID"];
                this.columnACCOUNT_NAME = base.Columns["ACCOUNT_NAME"];
                this.columnDISPLAY_NAME = base.Columns["DISPLAY_NAME"];
                this.columnIP_ADDRESS = base.Columns["IP_ADDRESS"];
                this.columnHOST_NAME = base.Columns["HOST_NAME"];
                this.columnMODEL_NAME = base.Columns["MODEL_NAME"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnACCOUNT_ID = new global::System.Data.DataColumn("ACCOUNT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_ID);
                this.columnACCOUNT_NAME = new global::System.Data.DataColumn("ACCOUNT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_NAME);
                this.columnDISPLAY_NAME = new global::System.Data.DataColumn("DISPLAY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISPLAY_NAME);
                this.columnIP_ADDRESS = new global::System.Data.DataColumn("IP_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS);
                this.columnHOST_NAME = new global::System.Data.DataColumn("HOST_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOST_NAME);
                this.columnMODEL_NAME = new global::System.Data.DataColumn("MODEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODEL_NAME);
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnACCOUNT_ID.MaxLength = 64;
                this.columnACCOUNT_NAME.MaxLength = 256;
                this.columnDISPLAY_NAME.MaxLength = 256;
                this.columnIP_ADDRESS.MaxLength = 256;
                this.columnHOST_NAME.MaxLength = 256;
                this.columnMODEL_NAME.MaxLength = 256;
            }

            public DEVICE_ACCOUNTS_LINKRow NewDEVICE_ACCOUNTS_LINKRow() {
                return ((DEVICE_ACCOUNTS_LINKRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEVICE_ACCOUNTS_LINKRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEVICE_ACCOUNTS_LINKRow);
            }

            public void RemoveDEVICE_ACCOUNTS_LINKRow(DEVICE_ACCOUNTS_LINKRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEVICE_ACCOUNTS_LINKRow : global::System.Data.DataRow {

            private DEVICE_ACCOUNTS_LINKDataTable tableDEVICE_ACCOUNTS_LINK;

            internal DEVICE_ACCOUNTS_LINKRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEVICE_ACCOUNTS_LINK = ((DEVICE_ACCOUNTS_LINKDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.DEVICE_IDColumn] = value;
                }
            }

            public string ACCOUNT_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.ACCOUNT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_ID\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.ACCOUNT_IDColumn] = value;
                }
            }

            public string ACCOUNT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.ACCOUNT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_NAME\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.ACCOUNT_NAMEColumn] = value;
                }
            }

            public string DISPLAY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.DISPLAY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DISPLAY_NAME\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.DISPLAY_NAMEColumn] = value;
                }
            }

            public string IP_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESSColumn] = value;
                }
            }

            public string HOST_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.HOST_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HOST_NAME\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.HOST_NAMEColumn] = value;
                }
            }

            public string MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MODEL_NAME\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.MODEL_NAMEColumn] = value;
                }
            }

            public bool IsDEVICE_IDNull() {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.DEVICE_IDColumn);
            }

            public void SetDEVICE_IDNull() {
                this[this.tableDEVICE_ACCOUNTS_LINK.DEVICE_IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsACCOUNT_IDNull() {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.ACCOUNT_IDColumn);
            }

            public void SetACCOUNT_IDNull() {
                this[this.tableDEVICE_ACCOUNTS_LINK.ACCOUNT_IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsACCOUNT_NAMENull() {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.ACCOUNT_NAMEColumn);
            }

            public void SetACCOUNT_NAMENull() {
                this[this.tableDEVICE_ACCOUNTS_LINK.ACCOUNT_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDISPLAY_NAMENull() {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.DISPLAY_NAMEColumn);
            }

            public void SetDISPLAY_NAMENull() {
                this[this.tableDEVICE_ACCOUNTS_LINK.DISPLAY_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsIP_ADDRESSNull() {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESSColumn);
            }

            public void SetIP_ADDRESSNull() {
                this[this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESSColumn] = global::System.Convert.DBNull;
            }

            public bool IsHOST_NAMENull() {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.HOST_NAMEColumn);
            }

            public void SetHOST_NAMENull() {
                this[this.tableDEVICE_ACCOUNTS_LINK.HOST_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsMODEL_NAMENull() {
                return this.IsNull(this.tableDEVICE_ACCOUNTS_LINK.MODEL_NAMEColumn);
            }

            public void SetMODEL_NAMENull() {
                this[this.tableDEVICE_ACCOUNTS_LINK.MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class ACCOUNTSDataTable : global::System.Data.TypedTableBase<ACCOUNTSRow> {

            private global::System.Data.DataColumn columnACCOUNT_ID;
            private global::System.Data.DataColumn columnACCOUNT_NAME;

            public ACCOUNTSDataTable() {
                this.TableName = "ACCOUNTS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn ACCOUNT_IDColumn {
                get {
                    return this.columnACCOUNT_ID;
                }
            }

            public global::System.Data.DataColumn ACCOUNT_NAMEColumn {
                get {
                    return this.columnACCOUNT_NAME;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACCOUNTSRow this[int index] {
                get {
                    return ((ACCOUNTSRow)(this.Rows[index]));
                }
            }

            public void AddACCOUNTSRow(ACCOUNTSRow row) {
                this.Rows.Add(row);
            }

            public ACCOUNTSRow AddACCOUNTSRow(string ACCOUNT_ID, string ACCOUNT_NAME) {
                ACCOUNTSRow rowACCOUNTSRow = ((ACCOUNTSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ACCOUNT_ID,
                        ACCOUNT_NAME};
                rowACCOUNTSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACCOUNTSRow);
                return rowACCOUNTSRow;
            }

            public override global::System.Data.DataTable Clone() {
                ACCOUNTSDataTable cln = ((ACCOUNTSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ACCOUNTSDataTable();
            }

            internal void InitVars() {
                this.columnACCOUNT_ID = base.Columns["ACCOUNT_ID"];
                this.columnACCOUNT_NAME = base.Columns["ACCOUNT_NAME"];
            }

            private void InitClass() {
                this.columnACCOUNT_ID = new global::System.Data.DataColumn("ACCOUNT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_ID);
                this.columnACCOUNT_NAME = new global::System.Data.DataColumn("ACCOUNT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_NAME);
                this.columnACCOUNT_ID.MaxLength = 64;
                this.columnACCOUNT_NAME.MaxLength = 256;
            }

            public ACCOUNTSRow NewACCOUNTSRow() {
                return ((ACCOUNTSRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACCOUNTSRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ACCOUNTSRow);
            }

            public void RemoveACCOUNTSRow(ACCOUNTSRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ACCOUNTSRow : global::System.Data.DataRow {

            private ACCOUNTSDataTable tableACCOUNTS;

            internal ACCOUNTSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACCOUNTS = ((ACCOUNTSDataTable)(this.Table));
            }

            public string ACCOUNT_ID {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTS.ACCOUNT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_ID\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.ACCOUNT_IDColumn] = value;
                }
            }

            public string ACCOUNT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTS.ACCOUNT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_NAME\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.ACCOUNT_NAMEColumn] = value;
                }
            }

            public bool IsACCOUNT_IDNull() {
                return this.IsNull(this.tableACCOUNTS.ACCOUNT_IDColumn);
            }

            public void SetACCOUNT_IDNull() {
                this[this.tableACCOUNTS.ACCOUNT_IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsACCOUNT_NAMENull() {
                return this.IsNull(this.tableACCOUNTS.ACCOUNT_NAMEColumn);
            }

            public void SetACCOUNT_NAMENull() {
                this[this.tableACCOUNTS.ACCOUNT_NAMEColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class ACCOUNTING_DEVICESDataTable : global::System.Data.TypedTableBase<ACCOUNTING_DEVICESRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnDEVICE_STATUS;
            private global::System.Data.DataColumn columnDISPLAY_NAME;
            private global::System.Data.DataColumn columnHOST_NAME;
            private global::System.Data.DataColumn columnMODEL_NAME;
            private global::System.Data.DataColumn columnBASE_MODEL_NAME;
            private global::System.Data.DataColumn columnIP_ADDRESS;
            private global::System.Data.DataColumn columnIP_ADDRESS_FOR_SORTING;
            private global::System.Data.DataColumn columnMANAGE;

            public ACCOUNTING_DEVICESDataTable() {
                this.TableName = "ACCOUNTING_DEVICES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn DEVICE_STATUSColumn {
                get {
                    return this.columnDEVICE_STATUS;
                }
            }

            public global::System.Data.DataColumn DISPLAY_NAMEColumn {
                get {
                    return this.columnDISPLAY_NAME;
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

            public global::System.Data.DataColumn BASE_MODEL_NAMEColumn {
                get {
                    return this.columnBASE_MODEL_NAME;
                }
            }

            public global::System.Data.DataColumn IP_ADDRESSColumn {
                get {
                    return this.columnIP_ADDRESS;
                }
            }

            public global::System.Data.DataColumn IP_ADDRESS_FOR_SORTINGColumn {
                get {
                    return this.columnIP_ADDRESS_FOR_SORTING;
                }
            }

            public global::System.Data.DataColumn MANAGEColumn {
                get {
                    return this.columnMANAGE;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACCOUNTING_DEVICESRow this[int index] {
                get {
                    return ((ACCOUNTING_DEVICESRow)(this.Rows[index]));
                }
            }

            public void AddACCOUNTING_DEVICESRow(ACCOUNTING_DEVICESRow row) {
                this.Rows.Add(row);
            }

            public ACCOUNTING_DEVICESRow AddACCOUNTING_DEVICESRow(string DEVICE_ID, string DEVICE_STATUS, string DISPLAY_NAME, string HOST_NAME, string MODEL_NAME, string BASE_MODEL_NAME, string IP_ADDRESS, string IP_ADDRESS_FOR_SORTING, int MANAGE) {
                ACCOUNTING_DEVICESRow rowACCOUNTING_DEVICESRow = ((ACCOUNTING_DEVICESRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        DEVICE_STATUS,
                        DISPLAY_NAME,
                        HOST_NAME,
                        MODEL_NAME,
                        BASE_MODEL_NAME,
                        IP_ADDRESS,
                        IP_ADDRESS_FOR_SORTING,
                        MANAGE};
                rowACCOUNTING_DEVICESRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACCOUNTING_DEVICESRow);
                return rowACCOUNTING_DEVICESRow;
            }

            public override global::System.Data.DataTable Clone() {
                ACCOUNTING_DEVICESDataTable cln = ((ACCOUNTING_DEVICESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ACCOUNTING_DEVICESDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnDEVICE_STATUS = base.Columns["DEVICE_STATUS"];
                this.columnDISPLAY_NAME = base.Columns["DISPLAY_NAME"];
                this.columnHOST_NAME = base.Columns["HOST_NAME"];
                this.columnMODEL_NAME = base.Columns["MODEL_NAME"];
                this.columnBASE_MODEL_NAME = base.Columns["BASE_MODEL_NAME"];
                this.columnIP_ADDRESS = base.Columns["IP_ADDRESS"];
                this.columnIP_ADDRESS_FOR_SORTING = base.Columns["IP_ADDRESS_FOR_SORTING"];
                this.columnMANAGE = base.Columns["MANAGE"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnDEVICE_STATUS = new global::System.Data.DataColumn("DEVICE_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_STATUS);
                this.columnDISPLAY_NAME = new global::System.Data.DataColumn("DISPLAY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISPLAY_NAME);
                this.columnHOST_NAME = new global::System.Data.DataColumn("HOST_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOST_NAME);
                this.columnMODEL_NAME = new global::System.Data.DataColumn("MODEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODEL_NAME);
                this.columnBASE_MODEL_NAME = new global::System.Data.DataColumn("BASE_MODEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBASE_MODEL_NAME);
                this.columnIP_ADDRESS = new global::System.Data.DataColumn("IP_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS);
                this.columnIP_ADDRESS_FOR_SORTING = new global::System.Data.DataColumn("IP_ADDRESS_FOR_SORTING", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS_FOR_SORTING);
                this.columnMANAGE = new global::System.Data.DataColumn("MANAGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMANAGE);
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnDEVICE_STATUS.MaxLength = 256;
                this.columnDISPLAY_NAME.MaxLength = 256;
                this.columnHOST_NAME.MaxLength = 256;
                this.columnMODEL_NAME.MaxLength = 256;
                this.columnBASE_MODEL_NAME.MaxLength = 256;
                this.columnIP_ADDRESS.MaxLength = 256;
                this.columnIP_ADDRESS_FOR_SORTING.MaxLength = 256;
            }

            public ACCOUNTING_DEVICESRow NewACCOUNTING_DEVICESRow() {
                return ((ACCOUNTING_DEVICESRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACCOUNTING_DEVICESRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ACCOUNTING_DEVICESRow);
            }

            public void RemoveACCOUNTING_DEVICESRow(ACCOUNTING_DEVICESRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ACCOUNTING_DEVICESRow : global::System.Data.DataRow {

            private ACCOUNTING_DEVICESDataTable tableACCOUNTING_DEVICES;

            internal ACCOUNTING_DEVICESRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACCOUNTING_DEVICES = ((ACCOUNTING_DEVICESDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.DEVICE_IDColumn] = value;
                }
            }

            public string DEVICE_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.DEVICE_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_STATUS\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.DEVICE_STATUSColumn] = value;
                }
            }

            public string DISPLAY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.DISPLAY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DISPLAY_NAME\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.DISPLAY_NAMEColumn] = value;
                }
            }

            public string HOST_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.HOST_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HOST_NAME\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.HOST_NAMEColumn] = value;
                }
            }

            public string MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MODEL_NAME\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.MODEL_NAMEColumn] = value;
                }
            }

            public string BASE_MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.BASE_MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BASE_MODEL_NAME\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.BASE_MODEL_NAMEColumn] = value;
                }
            }

            public string IP_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.IP_ADDRESSColumn] = value;
                }
            }

            public string IP_ADDRESS_FOR_SORTING {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.IP_ADDRESS_FOR_SORTINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS_FOR_SORTING\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.IP_ADDRESS_FOR_SORTINGColumn] = value;
                }
            }

            public int MANAGE {
                get {
                    try {
                        return ((int)(this[this.tableACCOUNTING_DEVICES.MANAGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MANAGE\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.MANAGEColumn] = value;
                }
            }

            public bool IsDEVICE_IDNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.DEVICE_IDColumn);
            }

            public void SetDEVICE_IDNull() {
                this[this.tableACCOUNTING_DEVICES.DEVICE_IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsDEVICE_STATUSNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.DEVICE_STATUSColumn);
            }

            public void SetDEVICE_STATUSNull() {
                this[this.tableACCOUNTING_DEVICES.DEVICE_STATUSColumn] = global::System.Convert.DBNull;
            }

            public bool IsDISPLAY_NAMENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.DISPLAY_NAMEColumn);
            }

            public void SetDISPLAY_NAMENull() {
                this[this.tableACCOUNTING_DEVICES.DISPLAY_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsHOST_NAMENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.HOST_NAMEColumn);
            }

            public void SetHOST_NAMENull() {
                this[this.tableACCOUNTING_DEVICES.HOST_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsMODEL_NAMENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.MODEL_NAMEColumn);
            }

            public void SetMODEL_NAMENull() {
                this[this.tableACCOUNTING_DEVICES.MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsBASE_MODEL_NAMENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.BASE_MODEL_NAMEColumn);
            }

            public void SetBASE_MODEL_NAMENull() {
                this[this.tableACCOUNTING_DEVICES.BASE_MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsIP_ADDRESSNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.IP_ADDRESSColumn);
            }

            public void SetIP_ADDRESSNull() {
                this[this.tableACCOUNTING_DEVICES.IP_ADDRESSColumn] = global::System.Convert.DBNull;
            }

            public bool IsIP_ADDRESS_FOR_SORTINGNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.IP_ADDRESS_FOR_SORTINGColumn);
            }

            public void SetIP_ADDRESS_FOR_SORTINGNull() {
                this[this.tableACCOUNTING_DEVICES.IP_ADDRESS_FOR_SORTINGColumn] = global::System.Convert.DBNull;
            }

            public bool IsMANAGENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.MANAGEColumn);
            }

            public void SetMANAGENull() {
                this[this.tableACCOUNTING_DEVICES.MANAGEColumn] = global::System.Convert.DBNull;
            }

        }

    }
}
