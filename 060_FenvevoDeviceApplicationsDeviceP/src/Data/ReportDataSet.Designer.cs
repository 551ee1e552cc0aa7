namespace Fenvevo.Device.Applications.DevicePropertiesReport.Data {
    /// <summary>
    /// Typed DataSet of DEV_REPORT_SETTINGS (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReportDataSet : global::System.Data.DataSet {

        private DEV_REPORT_SETTINGSDataTable tableDEV_REPORT_SETTINGS;

        public ReportDataSet() {
            this.DataSetName = "ReportDataSet";
            this.tableDEV_REPORT_SETTINGS = new DEV_REPORT_SETTINGSDataTable();
            base.Tables.Add(this.tableDEV_REPORT_SETTINGS);
        }

        public DEV_REPORT_SETTINGSDataTable DEV_REPORT_SETTINGS {
            get {
                return this.tableDEV_REPORT_SETTINGS;
            }
        }

        public override global::System.Data.DataSet Clone() {
            ReportDataSet cln = ((ReportDataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        internal void InitVars() {
            this.tableDEV_REPORT_SETTINGS = ((DEV_REPORT_SETTINGSDataTable)(base.Tables["DEV_REPORT_SETTINGS"]));
            if ((this.tableDEV_REPORT_SETTINGS != null)) {
                this.tableDEV_REPORT_SETTINGS.InitVars();
            }
        }

        public partial class DEV_REPORT_SETTINGSDataTable : global::System.Data.TypedTableBase<DEV_REPORT_SETTINGSRow> {

            private global::System.Data.DataColumn columnREPORT_ID;
            private global::System.Data.DataColumn columnREPORT_NAME;
            private global::System.Data.DataColumn columnLAST_REPORT;
            private global::System.Data.DataColumn columnREPORT_MODE;
            private global::System.Data.DataColumn columnMONTH_DAY;
            private global::System.Data.DataColumn columnWEEK_DAY;
            private global::System.Data.DataColumn columnTIME;
            private global::System.Data.DataColumn columnEMAIL_ADDRESSES;
            private global::System.Data.DataColumn columnFILE_FORMAT;
            private global::System.Data.DataColumn columnEMAIL_SUBJECT;
            private global::System.Data.DataColumn columnREAL_MONTH_DAY;

            public DEV_REPORT_SETTINGSDataTable() {
                this.TableName = "DEV_REPORT_SETTINGS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn REPORT_IDColumn {
                get {
                    return this.columnREPORT_ID;
                }
            }

            public global::System.Data.DataColumn REPORT_NAMEColumn {
                get {
                    return this.columnREPORT_NAME;
                }
            }

            public global::System.Data.DataColumn LAST_REPORTColumn {
                get {
                    return this.columnLAST_REPORT;
                }
            }

            public global::System.Data.DataColumn REPORT_MODEColumn {
                get {
                    return this.columnREPORT_MODE;
                }
            }

            public global::System.Data.DataColumn MONTH_DAYColumn {
                get {
                    return this.columnMONTH_DAY;
                }
            }

            public global::System.Data.DataColumn WEEK_DAYColumn {
                get {
                    return this.columnWEEK_DAY;
                }
            }

            public global::System.Data.DataColumn TIMEColumn {
                get {
                    return this.columnTIME;
                }
            }

            public global::System.Data.DataColumn EMAIL_ADDRESSESColumn {
                get {
                    return this.columnEMAIL_ADDRESSES;
                }
            }

            public global::System.Data.DataColumn FILE_FORMATColumn {
                get {
                    return this.columnFILE_FORMAT;
                }
            }

            public global::System.Data.DataColumn EMAIL_SUBJECTColumn {
                get {
                    return this.columnEMAIL_SUBJECT;
                }
            }

            public global::System.Data.DataColumn REAL_MONTH_DAYColumn {
                get {
                    return this.columnREAL_MONTH_DAY;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_REPORT_SETTINGSRow this[int index] {
                get {
                    return ((DEV_REPORT_SETTINGSRow)(this.Rows[index]));
                }
            }

            public void AddDEV_REPORT_SETTINGSRow(DEV_REPORT_SETTINGSRow row) {
                this.Rows.Add(row);
            }

            public DEV_REPORT_SETTINGSRow AddDEV_REPORT_SETTINGSRow(string REPORT_ID, string REPORT_NAME, global::System.DateTime LAST_REPORT, int REPORT_MODE, int MONTH_DAY, int WEEK_DAY, global::System.DateTime TIME, string EMAIL_ADDRESSES, int FILE_FORMAT, string EMAIL_SUBJECT, int REAL_MONTH_DAY) {
                DEV_REPORT_SETTINGSRow rowDEV_REPORT_SETTINGSRow = ((DEV_REPORT_SETTINGSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        REPORT_ID,
                        REPORT_NAME,
                        LAST_REPORT,
                        REPORT_MODE,
                        MONTH_DAY,
                        WEEK_DAY,
                        TIME,
                        EMAIL_ADDRESSES,
                        FILE_FORMAT,
                        EMAIL_SUBJECT,
                        REAL_MONTH_DAY};
                rowDEV_REPORT_SETTINGSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_REPORT_SETTINGSRow);
                return rowDEV_REPORT_SETTINGSRow;
            }

            public DEV_REPORT_SETTINGSRow FindByREPORT_ID(string REPORT_ID) {
                return ((DEV_REPORT_SETTINGSRow)(this.Rows.Find(new object[] {
                            REPORT_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_REPORT_SETTINGSDataTable cln = ((DEV_REPORT_SETTINGSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_REPORT_SETTINGSDataTable();
            }

            internal void InitVars() {
                this.columnREPORT_ID = base.Columns["REPORT_ID"];
                this.columnREPORT_NAME = base.Columns["REPORT_NAME"];
                this.columnLAST_REPORT = base.Columns["LAST_REPORT"];
                this.columnREPORT_MODE = base.Columns["REPORT_MODE"];
                this.columnMONTH_DAY = base.Columns["MONTH_DAY"];
                this.columnWEEK_DAY = base.Columns["WEEK_DAY"];
                this.columnTIME = base.Columns["TIME"];
                this.columnEMAIL_ADDRESSES = base.Columns["EMAIL_ADDRESSES"];
                this.columnFILE_FORMAT = base.Columns["FILE_FORMAT"];
                this.columnEMAIL_SUBJECT = base.Columns["EMAIL_SUBJECT"];
                this.columnREAL_MONTH_DAY = base.Columns["REAL_MONTH_DAY"];
            }

            private void InitClass() {
                this.columnREPORT_ID = new global::System.Data.DataColumn("REPORT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORT_ID);
                this.columnREPORT_NAME = new global::System.Data.DataColumn("REPORT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORT_NAME);
                this.columnLAST_REPORT = new global::System.Data.DataColumn("LAST_REPORT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLAST_REPORT);
                this.columnREPORT_MODE = new global::System.Data.DataColumn("REPORT_MODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORT_MODE);
                this.columnMONTH_DAY = new global::System.Data.DataColumn("MONTH_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMONTH_DAY);
                this.columnWEEK_DAY = new global::System.Data.DataColumn("WEEK_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWEEK_DAY);
                this.columnTIME = new global::System.Data.DataColumn("TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIME);
                this.columnEMAIL_ADDRESSES = new global::System.Data.DataColumn("EMAIL_ADDRESSES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL_ADDRESSES);
                this.columnFILE_FORMAT = new global::System.Data.DataColumn("FILE_FORMAT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILE_FORMAT);
                this.columnEMAIL_SUBJECT = new global::System.Data.DataColumn("EMAIL_SUBJECT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL_SUBJECT);
                this.columnREAL_MONTH_DAY = new global::System.Data.DataColumn("REAL_MONTH_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREAL_MONTH_DAY);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnREPORT_ID}, true));
                this.columnREPORT_ID.AllowDBNull = false;
                this.columnREPORT_ID.MaxLength = 64;
                this.columnREPORT_NAME.MaxLength = 256;
                this.columnEMAIL_ADDRESSES.MaxLength = 1024;
                this.columnEMAIL_SUBJECT.MaxLength = 256;
            }

            public DEV_REPORT_SETTINGSRow NewDEV_REPORT_SETTINGSRow() {
                return ((DEV_REPORT_SETTINGSRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_REPORT_SETTINGSRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_REPORT_SETTINGSRow);
            }

            public void RemoveDEV_REPORT_SETTINGSRow(DEV_REPORT_SETTINGSRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_REPORT_SETTINGSRow : global::System.Data.DataRow {

            private DEV_REPORT_SETTINGSDataTable tableDEV_REPORT_SETTINGS;

            internal DEV_REPORT_SETTINGSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_REPORT_SETTINGS = ((DEV_REPORT_SETTINGSDataTable)(this.Table));
            }

            public string REPORT_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEV_REPORT_SETTINGS.REPORT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REPORT_ID\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.REPORT_IDColumn] = value;
                }
            }

            public string REPORT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_REPORT_SETTINGS.REPORT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REPORT_NAME\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.REPORT_NAMEColumn] = value;
                }
            }

            public global::System.DateTime LAST_REPORT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEV_REPORT_SETTINGS.LAST_REPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LAST_REPORT\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.LAST_REPORTColumn] = value;
                }
            }

            public int REPORT_MODE {
                get {
                    try {
                        return ((int)(this[this.tableDEV_REPORT_SETTINGS.REPORT_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REPORT_MODE\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.REPORT_MODEColumn] = value;
                }
            }

            public int MONTH_DAY {
                get {
                    try {
                        return ((int)(this[this.tableDEV_REPORT_SETTINGS.MONTH_DAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MONTH_DAY\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.MONTH_DAYColumn] = value;
                }
            }

            public int WEEK_DAY {
                get {
                    try {
                        return ((int)(this[this.tableDEV_REPORT_SETTINGS.WEEK_DAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WEEK_DAY\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.WEEK_DAYColumn] = value;
                }
            }

            public global::System.DateTime TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEV_REPORT_SETTINGS.TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TIME\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.TIMEColumn] = value;
                }
            }

            public string EMAIL_ADDRESSES {
                get {
                    try {
                        return ((string)(this[this.tableDEV_REPORT_SETTINGS.EMAIL_ADDRESSESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EMAIL_ADDRESSES\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.EMAIL_ADDRESSESColumn] = value;
                }
            }

            public int FILE_FORMAT {
                get {
                    try {
                        return ((int)(this[this.tableDEV_REPORT_SETTINGS.FILE_FORMATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FILE_FORMAT\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.FILE_FORMATColumn] = value;
                }
            }

            public string EMAIL_SUBJECT {
                get {
                    try {
                        return ((string)(this[this.tableDEV_REPORT_SETTINGS.EMAIL_SUBJECTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EMAIL_SUBJECT\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.EMAIL_SUBJECTColumn] = value;
                }
            }

            public int REAL_MONTH_DAY {
                get {
                    try {
                        return ((int)(this[this.tableDEV_REPORT_SETTINGS.REAL_MONTH_DAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REAL_MONTH_DAY\' in table \'DEV_REPORT_SETTINGS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_REPORT_SETTINGS.REAL_MONTH_DAYColumn] = value;
                }
            }

            public bool IsREPORT_NAMENull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.REPORT_NAMEColumn);
            }

            public void SetREPORT_NAMENull() {
                this[this.tableDEV_REPORT_SETTINGS.REPORT_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsLAST_REPORTNull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.LAST_REPORTColumn);
            }

            public void SetLAST_REPORTNull() {
                this[this.tableDEV_REPORT_SETTINGS.LAST_REPORTColumn] = global::System.Convert.DBNull;
            }

            public bool IsREPORT_MODENull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.REPORT_MODEColumn);
            }

            public void SetREPORT_MODENull() {
                this[this.tableDEV_REPORT_SETTINGS.REPORT_MODEColumn] = global::System.Convert.DBNull;
            }

            public bool IsMONTH_DAYNull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.MONTH_DAYColumn);
            }

            public void SetMONTH_DAYNull() {
                this[this.tableDEV_REPORT_SETTINGS.MONTH_DAYColumn] = global::System.Convert.DBNull;
            }

            public bool IsWEEK_DAYNull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.WEEK_DAYColumn);
            }

            public void SetWEEK_DAYNull() {
                this[this.tableDEV_REPORT_SETTINGS.WEEK_DAYColumn] = global::System.Convert.DBNull;
            }

            public bool IsTIMENull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.TIMEColumn);
            }

            public void SetTIMENull() {
                this[this.tableDEV_REPORT_SETTINGS.TIMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsEMAIL_ADDRESSESNull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.EMAIL_ADDRESSESColumn);
            }

            public void SetEMAIL_ADDRESSESNull() {
                this[this.tableDEV_REPORT_SETTINGS.EMAIL_ADDRESSESColumn] = global::System.Convert.DBNull;
            }

            public bool IsFILE_FORMATNull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.FILE_FORMATColumn);
            }

            public void SetFILE_FORMATNull() {
                this[this.tableDEV_REPORT_SETTINGS.FILE_FORMATColumn] = global::System.Convert.DBNull;
            }

            public bool IsEMAIL_SUBJECTNull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.EMAIL_SUBJECTColumn);
            }

            public void SetEMAIL_SUBJECTNull() {
                this[this.tableDEV_REPORT_SETTINGS.EMAIL_SUBJECTColumn] = global::System.Convert.DBNull;
            }

            public bool IsREAL_MONTH_DAYNull() {
                return this.IsNull(this.tableDEV_REPORT_SETTINGS.REAL_MONTH_DAYColumn);
            }

            public void SetREAL_MONTH_DAYNull() {
                this[this.tableDEV_REPORT_SETTINGS.REAL_MONTH_DAYColumn] = global::System.Convert.DBNull;
            }

        }

    }
}
