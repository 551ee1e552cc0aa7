namespace Fenvevo.Device.Services.DeviceInfoPolling {
    /// <summary>
    /// Typed DataSet of DEV_POLLING_DATA, DEV_POLLING_ENTRY, DEV_POLLING_PROPERTY (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PollingDataSet : global::System.Data.DataSet {

        private DEV_POLLING_DATADataTable tableDEV_POLLING_DATA;
        private DEV_POLLING_ENTRYDataTable tableDEV_POLLING_ENTRY;
        private DEV_POLLING_PROPERTYDataTable tableDEV_POLLING_PROPERTY;

        public PollingDataSet() {
            this.DataSetName = "PollingDataSet";
            this.tableDEV_POLLING_DATA = new DEV_POLLING_DATADataTable();
            base.Tables.Add(this.tableDEV_POLLING_DATA);
            this.tableDEV_POLLING_ENTRY = new DEV_POLLING_ENTRYDataTable();
            base.Tables.Add(this.tableDEV_POLLING_ENTRY);
            this.tableDEV_POLLING_PROPERTY = new DEV_POLLING_PROPERTYDataTable();
            base.Tables.Add(this.tableDEV_POLLING_PROPERTY);
        }

        public DEV_POLLING_DATADataTable DEV_POLLING_DATA {
            get {
                return this.tableDEV_POLLING_DATA;
            }
        }

        public DEV_POLLING_ENTRYDataTable DEV_POLLING_ENTRY {
            get {
                return this.tableDEV_POLLING_ENTRY;
            }
        }

        public DEV_POLLING_PROPERTYDataTable DEV_POLLING_PROPERTY {
            get {
                return this.tableDEV_POLLING_PROPERTY;
            }
        }

        public override global::System.Data.DataSet Clone() {
            PollingDataSet cln = ((PollingDataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        internal void InitVars() {
            this.tableDEV_POLLING_DATA = ((DEV_POLLING_DATADataTable)(base.Tables["DEV_POLLING_DATA"]));
            if ((this.tableDEV_POLLING_DATA != null)) {
                this.tableDEV_POLLING_DATA.InitVars();
            }
            this.tableDEV_POLLING_ENTRY = ((DEV_POLLING_ENTRYDataTable)(base.Tables["DEV_POLLING_ENTRY"]));
            if ((this.tableDEV_POLLING_ENTRY != null)) {
                this.tableDEV_POLLING_ENTRY.InitVars();
            }
            this.tableDEV_POLLING_PROPERTY = ((DEV_POLLING_PROPERTYDataTable)(base.Tables["DEV_POLLING_PROPERTY"]));
            if ((this.tableDEV_POLLING_PROPERTY != null)) {
                this.tableDEV_POLLING_PROPERTY.InitVars();
            }
        }

        public partial class DEV_POLLING_DATADataTable : global::System.Data.TypedTableBase<DEV_POLLING_DATARow> {

            private global::System.Data.DataColumn columnPOLLING_ID;
            private global::System.Data.DataColumn columnPOLLING_NAME;
            private global::System.Data.DataColumn columnPOLLING_DESC;
            private global::System.Data.DataColumn columnENABLE;
            private global::System.Data.DataColumn columnSTART_TIME;
            private global::System.Data.DataColumn columnEND_TIME;
            private global::System.Data.DataColumn columnCYCLE_DURATION;
            private global::System.Data.DataColumn columnCYCLE_UNIT;
            private global::System.Data.DataColumn columnCRON_EXPRESSION;

            public DEV_POLLING_DATADataTable() {
                this.TableName = "DEV_POLLING_DATA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn POLLING_IDColumn {
                get {
                    return this.columnPOLLING_ID;
                }
            }

            public global::System.Data.DataColumn POLLING_NAMEColumn {
                get {
                    return this.columnPOLLING_NAME;
                }
            }

            public global::System.Data.DataColumn POLLING_DESCColumn {
                get {
                    return this.columnPOLLING_DESC;
                }
            }

            public global::System.Data.DataColumn ENABLEColumn {
                get {
                    return this.columnENABLE;
                }
            }

            public global::System.Data.DataColumn START_TIMEColumn {
                get {
                    return this.columnSTART_TIME;
                }
            }

            public global::System.Data.DataColumn END_TIMEColumn {
                get {
                    return this.columnEND_TIME;
                }
            }

            public global::System.Data.DataColumn CYCLE_DURATIONColumn {
                get {
                    return this.columnCYCLE_DURATION;
                }
            }

            public global::System.Data.DataColumn CYCLE_UNITColumn {
                get {
                    return this.columnCYCLE_UNIT;
                }
            }

            public global::System.Data.DataColumn CRON_EXPRESSIONColumn {
                get {
                    return this.columnCRON_EXPRESSION;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_POLLING_DATARow this[int index] {
                get {
                    return ((DEV_POLLING_DATARow)(this.Rows[index]));
                }
            }

            public void AddDEV_POLLING_DATARow(DEV_POLLING_DATARow row) {
                this.Rows.Add(row);
            }

            public DEV_POLLING_DATARow AddDEV_POLLING_DATARow(string POLLING_ID, string POLLING_NAME, string POLLING_DESC, string ENABLE, global::System.DateTime START_TIME, global::System.DateTime END_TIME, int CYCLE_DURATION, string CYCLE_UNIT, string CRON_EXPRESSION) {
                DEV_POLLING_DATARow rowDEV_POLLING_DATARow = ((DEV_POLLING_DATARow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        POLLING_ID,
                        POLLING_NAME,
                        POLLING_DESC,
                        ENABLE,
                        START_TIME,
                        END_TIME,
                        CYCLE_DURATION,
                        CYCLE_UNIT,
                        CRON_EXPRESSION};
                rowDEV_POLLING_DATARow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_POLLING_DATARow);
                return rowDEV_POLLING_DATARow;
            }

            public DEV_POLLING_DATARow FindByPOLLING_ID(string POLLING_ID) {
                return ((DEV_POLLING_DATARow)(this.Rows.Find(new object[] {
                            POLLING_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_POLLING_DATADataTable cln = ((DEV_POLLING_DATADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_POLLING_DATADataTable();
            }

            internal void InitVars() {
                this.columnPOLLING_ID = base.Columns["POLLING_ID"];
                this.columnPOLLING_NAME = base.Columns["POLLING_NAME"];
                this.columnPOLLING_DESC = base.Columns["POLLING_DESC"];
                this.columnENABLE = base.Columns["ENABLE"];
                this.columnSTART_TIME = base.Columns["START_TIME"];
                this.columnEND_TIME = base.Columns["END_TIME"];
                this.columnCYCLE_DURATION = base.Columns["CYCLE_DURATION"];
                this.columnCYCLE_UNIT = base.Columns["CYCLE_UNIT"];
                this.columnCRON_EXPRESSION = base.Columns["CRON_EXPRESSION"];
            }

            private void InitClass() {
                this.columnPOLLING_ID = new global::System.Data.DataColumn("POLLING_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOLLING_ID);
                this.columnPOLLING_NAME = new global::System.Data.DataColumn("POLLING_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOLLING_NAME);
                this.columnPOLLING_DESC = new global::System.Data.DataColumn("POLLING_DESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOLLING_DESC);
                this.columnENABLE = new global::System.Data.DataColumn("ENABLE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLE);
                this.columnSTART_TIME = new global::System.Data.DataColumn("START_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTART_TIME);
                this.columnEND_TIME = new global::System.Data.DataColumn("END_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEND_TIME);
                this.columnCYCLE_DURATION = new global::System.Data.DataColumn("CYCLE_DURATION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCYCLE_DURATION);
                this.columnCYCLE_UNIT = new global::System.Data.DataColumn("CYCLE_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCYCLE_UNIT);
                this.columnCRON_EXPRESSION = new global::System.Data.DataColumn("CRON_EXPRESSION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRON_EXPRESSION);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPOLLING_ID}, true));
                this.columnPOLLING_ID.AllowDBNull = false;
                this.columnPOLLING_ID.MaxLength = 85;
                this.columnPOLLING_NAME.MaxLength = 170;
                this.columnPOLLING_DESC.MaxLength = 341;
                this.columnENABLE.MaxLength = 21;
                this.columnSTART_TIME.AllowDBNull = false;
                this.columnEND_TIME.AllowDBNull = false;
                this.columnCYCLE_DURATION.AllowDBNull = false;
                this.columnCYCLE_UNIT.MaxLength = 21;
                this.columnCRON_EXPRESSION.MaxLength = 341;
            }

            public DEV_POLLING_DATARow NewDEV_POLLING_DATARow() {
                return ((DEV_POLLING_DATARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_POLLING_DATARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_POLLING_DATARow);
            }

            public void RemoveDEV_POLLING_DATARow(DEV_POLLING_DATARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_POLLING_DATARow : global::System.Data.DataRow {

            private DEV_POLLING_DATADataTable tableDEV_POLLING_DATA;

            internal DEV_POLLING_DATARow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_POLLING_DATA = ((DEV_POLLING_DATADataTable)(this.Table));
            }

            public string POLLING_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_DATA.POLLING_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'POLLING_ID\' in table \'DEV_POLLING_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_DATA.POLLING_IDColumn] = value;
                }
            }

            public string POLLING_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_DATA.POLLING_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'POLLING_NAME\' in table \'DEV_POLLING_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_DATA.POLLING_NAMEColumn] = value;
                }
            }

            public string POLLING_DESC {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_DATA.POLLING_DESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'POLLING_DESC\' in table \'DEV_POLLING_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_DATA.POLLING_DESCColumn] = value;
                }
            }

            public string ENABLE {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_DATA.ENABLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENABLE\' in table \'DEV_POLLING_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_DATA.ENABLEColumn] = value;
                }
            }

            public global::System.DateTime START_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEV_POLLING_DATA.START_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'START_TIME\' in table \'DEV_POLLING_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_DATA.START_TIMEColumn] = value;
                }
            }

            public global::System.DateTime END_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEV_POLLING_DATA.END_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'END_TIME\' in table \'DEV_POLLING_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_DATA.END_TIMEColumn] = value;
                }
            }

            public int CYCLE_DURATION {
                get {
                    try {
                        return ((int)(this[this.tableDEV_POLLING_DATA.CYCLE_DURATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CYCLE_DURATION\' in table \'DEV_POLLING_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_DATA.CYCLE_DURATIONColumn] = value;
                }
            }

            public string CYCLE_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_DATA.CYCLE_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CYCLE_UNIT\' in table \'DEV_POLLING_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_DATA.CYCLE_UNITColumn] = value;
                }
            }

            public string CRON_EXPRESSION {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_DATA.CRON_EXPRESSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CRON_EXPRESSION\' in table \'DEV_POLLING_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_DATA.CRON_EXPRESSIONColumn] = value;
                }
            }

            public bool IsPOLLING_NAMENull() {
                return this.IsNull(this.tableDEV_POLLING_DATA.POLLING_NAMEColumn);
            }

            public void SetPOLLING_NAMENull() {
                this[this.tableDEV_POLLING_DATA.POLLING_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsPOLLING_DESCNull() {
                return this.IsNull(this.tableDEV_POLLING_DATA.POLLING_DESCColumn);
            }

            public void SetPOLLING_DESCNull() {
                this[this.tableDEV_POLLING_DATA.POLLING_DESCColumn] = global::System.Convert.DBNull;
            }

            public bool IsENABLENull() {
                return this.IsNull(this.tableDEV_POLLING_DATA.ENABLEColumn);
            }

            public void SetENABLENull() {
                this[this.tableDEV_POLLING_DATA.ENABLEColumn] = global::System.Convert.DBNull;
            }

            public bool IsCYCLE_UNITNull() {
                return this.IsNull(this.tableDEV_POLLING_DATA.CYCLE_UNITColumn);
            }

            public void SetCYCLE_UNITNull() {
                this[this.tableDEV_POLLING_DATA.CYCLE_UNITColumn] = global::System.Convert.DBNull;
            }

            public bool IsCRON_EXPRESSIONNull() {
                return this.IsNull(this.tableDEV_POLLING_DATA.CRON_EXPRESSIONColumn);
            }

            public void SetCRON_EXPRESSIONNull() {
                this[this.tableDEV_POLLING_DATA.CRON_EXPRESSIONColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DEV_POLLING_ENTRYDataTable : global::System.Data.TypedTableBase<DEV_POLLING_ENTRYRow> {

            private global::System.Data.DataColumn columnPOLLING_ID;
            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnSCHEDULE_INDEX;
            private global::System.Data.DataColumn columnUSE_DEFAULT_SCHEDULE;
            private global::System.Data.DataColumn columnLAST_POLLING;
            private global::System.Data.DataColumn columnENABLE;
            private global::System.Data.DataColumn columnSTART_TIME;
            private global::System.Data.DataColumn columnEND_TIME;
            private global::System.Data.DataColumn columnCYCLE_DURATION;
            private global::System.Data.DataColumn columnCYCLE_UNIT;
            private global::System.Data.DataColumn columnCRON_EXPRESSION;

            public DEV_POLLING_ENTRYDataTable() {
                this.TableName = "DEV_POLLING_ENTRY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn POLLING_IDColumn {
                get {
                    return this.columnPOLLING_ID;
                }
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn SCHEDULE_INDEXColumn {
                get {
                    return this.columnSCHEDULE_INDEX;
                }
            }

            public global::System.Data.DataColumn USE_DEFAULT_SCHEDULEColumn {
                get {
                    return this.columnUSE_DEFAULT_SCHEDULE;
                }
            }

            public global::System.Data.DataColumn LAST_POLLINGColumn {
                get {
                    return this.columnLAST_POLLING;
                }
            }

            public global::System.Data.DataColumn ENABLEColumn {
                get {
                    return this.columnENABLE;
                }
            }

            public global::System.Data.DataColumn START_TIMEColumn {
                get {
                    return this.columnSTART_TIME;
                }
            }

            public global::System.Data.DataColumn END_TIMEColumn {
                get {
                    return this.columnEND_TIME;
                }
            }

            public global::System.Data.DataColumn CYCLE_DURATIONColumn {
                get {
                    return this.columnCYCLE_DURATION;
                }
            }

            public global::System.Data.DataColumn CYCLE_UNITColumn {
                get {
                    return this.columnCYCLE_UNIT;
                }
            }

            public global::System.Data.DataColumn CRON_EXPRESSIONColumn {
                get {
                    return this.columnCRON_EXPRESSION;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_POLLING_ENTRYRow this[int index] {
                get {
                    return ((DEV_POLLING_ENTRYRow)(this.Rows[index]));
                }
            }

            public void AddDEV_POLLING_ENTRYRow(DEV_POLLING_ENTRYRow row) {
                this.Rows.Add(row);
            }

            public DEV_POLLING_ENTRYRow AddDEV_POLLING_ENTRYRow(string POLLING_ID, string DEVICE_ID, int SCHEDULE_INDEX, string USE_DEFAULT_SCHEDULE, global::System.DateTime LAST_POLLING, string ENABLE, global::System.DateTime START_TIME, global::System.DateTime END_TIME, int CYCLE_DURATION, string CYCLE_UNIT, string CRON_EXPRESSION) {
                DEV_POLLING_ENTRYRow rowDEV_POLLING_ENTRYRow = ((DEV_POLLING_ENTRYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        POLLING_ID,
                        DEVICE_ID,
                        SCHEDULE_INDEX,
                        USE_DEFAULT_SCHEDULE,
                        LAST_POLLING,
                        ENABLE,
                        START_TIME,
                        END_TIME,
                        CYCLE_DURATION,
                        CYCLE_UNIT,
                        CRON_EXPRESSION};
                rowDEV_POLLING_ENTRYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_POLLING_ENTRYRow);
                return rowDEV_POLLING_ENTRYRow;
            }

            public DEV_POLLING_ENTRYRow FindByPOLLING_IDDEVICE_IDSCHEDULE_INDEX(string POLLING_ID, string DEVICE_ID, int SCHEDULE_INDEX) {
                return ((DEV_POLLING_ENTRYRow)(this.Rows.Find(new object[] {
                            POLLING_ID,
                            DEVICE_ID,
                            SCHEDULE_INDEX})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_POLLING_ENTRYDataTable cln = ((DEV_POLLING_ENTRYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_POLLING_ENTRYDataTable();
            }

            internal void InitVars() {
                this.columnPOLLING_ID = base.Columns["POLLING_ID"];
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnSCHEDULE_INDEX = base.Columns["SCHEDULE_INDEX"];
                this.columnUSE_DEFAULT_SCHEDULE = base.Columns["USE_DEFAULT_SCHEDULE"];
                this.columnLAST_POLLING = base.Columns["LAST_POLLING"];
                this.columnENABLE = base.Columns["ENABLE"];
                this.columnSTART_TIME = base.Columns["START_TIME"];
                this.columnEND_TIME = base.Columns["END_TIME"];
                this.columnCYCLE_DURATION = base.Columns["CYCLE_DURATION"];
                this.columnCYCLE_UNIT = base.Columns["CYCLE_UNIT"];
                this.columnCRON_EXPRESSION = base.Columns["CRON_EXPRESSION"];
            }

            private void InitClass() {
                this.columnPOLLING_ID = new global::System.Data.DataColumn("POLLING_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOLLING_ID);
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnSCHEDULE_INDEX = new global::System.Data.DataColumn("SCHEDULE_INDEX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCHEDULE_INDEX);
                this.columnUSE_DEFAULT_SCHEDULE = new global::System.Data.DataColumn("USE_DEFAULT_SCHEDULE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSE_DEFAULT_SCHEDULE);
                this.columnLAST_POLLING = new global::System.Data.DataColumn("LAST_POLLING", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLAST_POLLING);
                this.columnENABLE = new global::System.Data.DataColumn("ENABLE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLE);
                this.columnSTART_TIME = new global::System.Data.DataColumn("START_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTART_TIME);
                this.columnEND_TIME = new global::System.Data.DataColumn("END_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEND_TIME);
                this.columnCYCLE_DURATION = new global::System.Data.DataColumn("CYCLE_DURATION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCYCLE_DURATION);
                this.columnCYCLE_UNIT = new global::System.Data.DataColumn("CYCLE_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCYCLE_UNIT);
                this.columnCRON_EXPRESSION = new global::System.Data.DataColumn("CRON_EXPRESSION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRON_EXPRESSION);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPOLLING_ID,
                                this.columnDEVICE_ID,
                                this.columnSCHEDULE_INDEX}, true));
                this.columnPOLLING_ID.AllowDBNull = false;
                this.columnPOLLING_ID.MaxLength = 85;
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnSCHEDULE_INDEX.AllowDBNull = false;
                this.columnUSE_DEFAULT_SCHEDULE.MaxLength = 21;
                this.columnLAST_POLLING.AllowDBNull = false;
                this.columnENABLE.MaxLength = 21;
                this.columnSTART_TIME.AllowDBNull = false;
                this.columnEND_TIME.AllowDBNull = false;
                this.columnCYCLE_DURATION.AllowDBNull = false;
                this.columnCYCLE_UNIT.MaxLength = 21;
                this.columnCRON_EXPRESSION.MaxLength = 341;
            }

            public DEV_POLLING_ENTRYRow NewDEV_POLLING_ENTRYRow() {
                return ((DEV_POLLING_ENTRYRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_POLLING_ENTRYRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_POLLING_ENTRYRow);
            }

            public void RemoveDEV_POLLING_ENTRYRow(DEV_POLLING_ENTRYRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_POLLING_ENTRYRow : global::System.Data.DataRow {

            private DEV_POLLING_ENTRYDataTable tableDEV_POLLING_ENTRY;

            internal DEV_POLLING_ENTRYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_POLLING_ENTRY = ((DEV_POLLING_ENTRYDataTable)(this.Table));
            }

            public string POLLING_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_ENTRY.POLLING_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'POLLING_ID\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.POLLING_IDColumn] = value;
                }
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_ENTRY.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.DEVICE_IDColumn] = value;
                }
            }

            public int SCHEDULE_INDEX {
                get {
                    try {
                        return ((int)(this[this.tableDEV_POLLING_ENTRY.SCHEDULE_INDEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCHEDULE_INDEX\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.SCHEDULE_INDEXColumn] = value;
                }
            }

            public string USE_DEFAULT_SCHEDULE {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_ENTRY.USE_DEFAULT_SCHEDULEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USE_DEFAULT_SCHEDULE\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.USE_DEFAULT_SCHEDULEColumn] = value;
                }
            }

            public global::System.DateTime LAST_POLLING {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEV_POLLING_ENTRY.LAST_POLLINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LAST_POLLING\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.LAST_POLLINGColumn] = value;
                }
            }

            public string ENABLE {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_ENTRY.ENABLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENABLE\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.ENABLEColumn] = value;
                }
            }

            public global::System.DateTime START_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEV_POLLING_ENTRY.START_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'START_TIME\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.START_TIMEColumn] = value;
                }
            }

            public global::System.DateTime END_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEV_POLLING_ENTRY.END_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'END_TIME\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.END_TIMEColumn] = value;
                }
            }

            public int CYCLE_DURATION {
                get {
                    try {
                        return ((int)(this[this.tableDEV_POLLING_ENTRY.CYCLE_DURATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CYCLE_DURATION\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.CYCLE_DURATIONColumn] = value;
                }
            }

            public string CYCLE_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_ENTRY.CYCLE_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CYCLE_UNIT\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.CYCLE_UNITColumn] = value;
                }
            }

            public string CRON_EXPRESSION {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_ENTRY.CRON_EXPRESSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CRON_EXPRESSION\' in table \'DEV_POLLING_ENTRY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_ENTRY.CRON_EXPRESSIONColumn] = value;
                }
            }

            public bool IsUSE_DEFAULT_SCHEDULENull() {
                return this.IsNull(this.tableDEV_POLLING_ENTRY.USE_DEFAULT_SCHEDULEColumn);
            }

            public void SetUSE_DEFAULT_SCHEDULENull() {
                this[this.tableDEV_POLLING_ENTRY.USE_DEFAULT_SCHEDULEColumn] = global::System.Convert.DBNull;
            }

            public bool IsENABLENull() {
                return this.IsNull(this.tableDEV_POLLING_ENTRY.ENABLEColumn);
            }

            public void SetENABLENull() {
                this[this.tableDEV_POLLING_ENTRY.ENABLEColumn] = global::System.Convert.DBNull;
            }

            public bool IsCYCLE_UNITNull() {
                return this.IsNull(this.tableDEV_POLLING_ENTRY.CYCLE_UNITColumn);
            }

            public void SetCYCLE_UNITNull() {
                this[this.tableDEV_POLLING_ENTRY.CYCLE_UNITColumn] = global::System.Convert.DBNull;
            }

            public bool IsCRON_EXPRESSIONNull() {
                return this.IsNull(this.tableDEV_POLLING_ENTRY.CRON_EXPRESSIONColumn);
            }

            public void SetCRON_EXPRESSIONNull() {
                this[this.tableDEV_POLLING_ENTRY.CRON_EXPRESSIONColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DEV_POLLING_PROPERTYDataTable : global::System.Data.TypedTableBase<DEV_POLLING_PROPERTYRow> {

            private global::System.Data.DataColumn columnPOLLING_ID;
            private global::System.Data.DataColumn columnPROPERTY_ID;
            private global::System.Data.DataColumn columnIDPARAM;

            public DEV_POLLING_PROPERTYDataTable() {
                this.TableName = "DEV_POLLING_PROPERTY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn POLLING_IDColumn {
                get {
                    return this.columnPOLLING_ID;
                }
            }

            public global::System.Data.DataColumn PROPERTY_IDColumn {
                get {
                    return this.columnPROPERTY_ID;
                }
            }

            public global::System.Data.DataColumn IDPARAMColumn {
                get {
                    return this.columnIDPARAM;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_POLLING_PROPERTYRow this[int index] {
                get {
                    return ((DEV_POLLING_PROPERTYRow)(this.Rows[index]));
                }
            }

            public void AddDEV_POLLING_PROPERTYRow(DEV_POLLING_PROPERTYRow row) {
                this.Rows.Add(row);
            }

            public DEV_POLLING_PROPERTYRow AddDEV_POLLING_PROPERTYRow(string POLLING_ID, int PROPERTY_ID, string IDPARAM) {
                DEV_POLLING_PROPERTYRow rowDEV_POLLING_PROPERTYRow = ((DEV_POLLING_PROPERTYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        POLLING_ID,
                        PROPERTY_ID,
                        IDPARAM};
                rowDEV_POLLING_PROPERTYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_POLLING_PROPERTYRow);
                return rowDEV_POLLING_PROPERTYRow;
            }

            public DEV_POLLING_PROPERTYRow FindByPOLLING_IDPROPERTY_ID(string POLLING_ID, int PROPERTY_ID) {
                return ((DEV_POLLING_PROPERTYRow)(this.Rows.Find(new object[] {
                            POLLING_ID,
                            PROPERTY_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_POLLING_PROPERTYDataTable cln = ((DEV_POLLING_PROPERTYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_POLLING_PROPERTYDataTable();
            }

            internal void InitVars() {
                this.columnPOLLING_ID = base.Columns["POLLING_ID"];
                this.columnPROPERTY_ID = base.Columns["PROPERTY_ID"];
                this.columnIDPARAM = base.Columns["IDPARAM"];
            }

            private void InitClass() {
                this.columnPOLLING_ID = new global::System.Data.DataColumn("POLLING_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOLLING_ID);
                this.columnPROPERTY_ID = new global::System.Data.DataColumn("PROPERTY_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROPERTY_ID);
                this.columnIDPARAM = new global::System.Data.DataColumn("IDPARAM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARAM);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPOLLING_ID,
                                this.columnPROPERTY_ID}, true));
                this.columnPOLLING_ID.AllowDBNull = false;
                this.columnPOLLING_ID.MaxLength = 85;
                this.columnPROPERTY_ID.AllowDBNull = false;
                this.columnIDPARAM.MaxLength = 256;
            }

            public DEV_POLLING_PROPERTYRow NewDEV_POLLING_PROPERTYRow() {
                return ((DEV_POLLING_PROPERTYRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_POLLING_PROPERTYRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_POLLING_PROPERTYRow);
            }

            public void RemoveDEV_POLLING_PROPERTYRow(DEV_POLLING_PROPERTYRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_POLLING_PROPERTYRow : global::System.Data.DataRow {

            private DEV_POLLING_PROPERTYDataTable tableDEV_POLLING_PROPERTY;

            internal DEV_POLLING_PROPERTYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_POLLING_PROPERTY = ((DEV_POLLING_PROPERTYDataTable)(this.Table));
            }

            public string POLLING_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_PROPERTY.POLLING_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'POLLING_ID\' in table \'DEV_POLLING_PROPERTY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_PROPERTY.POLLING_IDColumn] = value;
                }
            }

            public int PROPERTY_ID {
                get {
                    try {
                        return ((int)(this[this.tableDEV_POLLING_PROPERTY.PROPERTY_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROPERTY_ID\' in table \'DEV_POLLING_PROPERTY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_PROPERTY.PROPERTY_IDColumn] = value;
                }
            }

            public string IDPARAM {
                get {
                    try {
                        return ((string)(this[this.tableDEV_POLLING_PROPERTY.IDPARAMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDPARAM\' in table \'DEV_POLLING_PROPERTY\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_POLLING_PROPERTY.IDPARAMColumn] = value;
                }
            }

            public bool IsIDPARAMNull() {
                return this.IsNull(this.tableDEV_POLLING_PROPERTY.IDPARAMColumn);
            }

            public void SetIDPARAMNull() {
                this[this.tableDEV_POLLING_PROPERTY.IDPARAMColumn] = global::System.Convert.DBNull;
            }

        }

    }
}
