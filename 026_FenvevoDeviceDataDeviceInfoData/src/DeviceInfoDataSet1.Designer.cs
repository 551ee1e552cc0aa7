namespace Fenvevo.Device.Data.DeviceInfoData {
    /// <summary>
    /// Typed DataSet of DEV_DEVICE_INFO, DEV_OPTION_UNIT, DEV_SERIAL_SUBUNIT, DEV_MAINTENANCE_KIT (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceInfoDataSet1 : global::System.Data.DataSet {

        private DEV_DEVICE_INFODataTable tableDEV_DEVICE_INFO;
        private DEV_OPTION_UNITDataTable tableDEV_OPTION_UNIT;
        private DEV_SERIAL_SUBUNITDataTable tableDEV_SERIAL_SUBUNIT;
        private DEV_MAINTENANCE_KITDataTable tableDEV_MAINTENANCE_KIT;

        public DeviceInfoDataSet1() {
            this.DataSetName = "DeviceInfoDataSet1";
            this.tableDEV_DEVICE_INFO = new DEV_DEVICE_INFODataTable();
            base.Tables.Add(this.tableDEV_DEVICE_INFO);
            this.tableDEV_OPTION_UNIT = new DEV_OPTION_UNITDataTable();
            base.Tables.Add(this.tableDEV_OPTION_UNIT);
            this.tableDEV_SERIAL_SUBUNIT = new DEV_SERIAL_SUBUNITDataTable();
            base.Tables.Add(this.tableDEV_SERIAL_SUBUNIT);
            this.tableDEV_MAINTENANCE_KIT = new DEV_MAINTENANCE_KITDataTable();
            base.Tables.Add(this.tableDEV_MAINTENANCE_KIT);
        }

        public DEV_DEVICE_INFODataTable DEV_DEVICE_INFO {
            get {
                return this.tableDEV_DEVICE_INFO;
            }
        }

        public DEV_OPTION_UNITDataTable DEV_OPTION_UNIT {
            get {
                return this.tableDEV_OPTION_UNIT;
            }
        }

        public DEV_SERIAL_SUBUNITDataTable DEV_SERIAL_SUBUNIT {
            get {
                return this.tableDEV_SERIAL_SUBUNIT;
            }
        }

        public DEV_MAINTENANCE_KITDataTable DEV_MAINTENANCE_KIT {
            get {
                return this.tableDEV_MAINTENANCE_KIT;
            }
        }

        public override global::System.Data.DataSet Clone() {
            DeviceInfoDataSet1 cln = ((DeviceInfoDataSet1)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        internal void InitVars() {
            this.tableDEV_DEVICE_INFO = ((DEV_DEVICE_INFODataTable)(base.Tables["DEV_DEVICE_INFO"]));
            if ((this.tableDEV_DEVICE_INFO != null)) {
                this.tableDEV_DEVICE_INFO.InitVars();
            }
            this.tableDEV_OPTION_UNIT = ((DEV_OPTION_UNITDataTable)(base.Tables["DEV_OPTION_UNIT"]));
            if ((this.tableDEV_OPTION_UNIT != null)) {
                this.tableDEV_OPTION_UNIT.InitVars();
            }
            this.tableDEV_SERIAL_SUBUNIT = ((DEV_SERIAL_SUBUNITDataTable)(base.Tables["DEV_SERIAL_SUBUNIT"]));
            if ((this.tableDEV_SERIAL_SUBUNIT != null)) {
                this.tableDEV_SERIAL_SUBUNIT.InitVars();
            }
            this.tableDEV_MAINTENANCE_KIT = ((DEV_MAINTENANCE_KITDataTable)(base.Tables["DEV_MAINTENANCE_KIT"]));
            if ((this.tableDEV_MAINTENANCE_KIT != null)) {
                this.tableDEV_MAINTENANCE_KIT.InitVars();
            }
        }

        public partial class DEV_DEVICE_INFODataTable : global::System.Data.TypedTableBase<DEV_DEVICE_INFORow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnDISPLAY_NAME;
            private global::System.Data.DataColumn columnDEVICE_STATUS;
            private global::System.Data.DataColumn columnDEVICE_ADDRESS;
            private global::System.Data.DataColumn columnIP_ADDRESS;
            private global::System.Data.DataColumn columnIP_ADDRESS_FOR_SORTING;
            private global::System.Data.DataColumn columnHOST_NAME;
            private global::System.Data.DataColumn columnMAC_ADDRESS;
            private global::System.Data.DataColumn columnFIRMWARE_NIC;
            private global::System.Data.DataColumn columnSYS_LOCATION;
            private global::System.Data.DataColumn columnDESCRIPTION;
            private global::System.Data.DataColumn columnMODEL_NAME;
            private global::System.Data.DataColumn columnBASE_MODEL_NAME;
            private global::System.Data.DataColumn columnBRAND_NAME;
            private global::System.Data.DataColumn columnOEM_BRAND_NAME;
            private global::System.Data.DataColumn columnDOCUMENT_PROCESSOR;
            private global::System.Data.DataColumn columnCOLOR_MONO;
            private global::System.Data.DataColumn columnPRINT_SPEED;
            private global::System.Data.DataColumn columnSERIAL_NUMBER;
            private global::System.Data.DataColumn columnASSET_NUMBER;
            private global::System.Data.DataColumn columnTOTAL_MEMORY;
            private global::System.Data.DataColumn columnFUNCTION_TYPE;
            private global::System.Data.DataColumn columnSUPPORT_DUPLEXER;
            private global::System.Data.DataColumn columnSUPPORT_SCANNER;
            private global::System.Data.DataColumn columnSUPPORT_FAX;
            private global::System.Data.DataColumn columnSUPPORT_STAPLE;
            private global::System.Data.DataColumn columnSUPPORT_PUNCH;
            private global::System.Data.DataColumn columnSUPPORT_ADDRESS_BOOK;
            private global::System.Data.DataColumn columnSUPPORT_DOCUMENT_BOX;
            private global::System.Data.DataColumn columnSUPPORT_USER_LIST;
            private global::System.Data.DataColumn columnSUPPORT_JOB_LOG;
            private global::System.Data.DataColumn columnPRINTED_PAGE_TOTAL;
            private global::System.Data.DataColumn columnPRINTED_PAGE_COPIER;
            private global::System.Data.DataColumn columnPRINTED_PAGE_PRINTER;
            private global::System.Data.DataColumn columnPRINTED_PAGE_FAX;
            private global::System.Data.DataColumn columnPRINTED_PAGE_MONOCHROME;
            private global::System.Data.DataColumn columnPRINTED_PAGE_SINGLE_COLOR;
            private global::System.Data.DataColumn columnPRINTED_PAGE_FULL_COLOR;
            private global::System.Data.DataColumn columnPRINTED_PAGE_DUPLEX;
            private global::System.Data.DataColumn columnSCANNED_PAGE_TOTAL;
            private global::System.Data.DataColumn columnSCANNED_PAGE_COPIER;
            private global::System.Data.DataColumn columnSCANNED_PAGE_OTHER;
            private global::System.Data.DataColumn columnTONER_LEVEL_BLACK;
            private global::System.Data.DataColumn columnTONER_LEVEL_CYAN;
            private global::System.Data.DataColumn columnTONER_LEVEL_YELLOW;
            private global::System.Data.DataColumn columnTONER_LEVEL_MAGENTA;
            private global::System.Data.DataColumn columnFIRMWARE_SYSTEM;
            private global::System.Data.DataColumn columnFIRMWARE_ENGINE;
            private global::System.Data.DataColumn columnFIRMWARE_FAX;
            private global::System.Data.DataColumn columnFIRMWARE_PANEL;
            private global::System.Data.DataColumn columnFIRMWARE_SCANNER;
            private global::System.Data.DataColumn columnRESERVED_COLUMN1;
            private global::System.Data.DataColumn columnRESERVED_COLUMN2;
            private global::System.Data.DataColumn columnRESERVED_COLUMN3;
            private global::System.Data.DataColumn columnSCANNED_PAGE_FAX;
            private global::System.Data.DataColumn columnKM_WSDL_VERSION;
            private global::System.Data.DataColumn columnSUPPORT_PAC;
            private global::System.Data.DataColumn columnSUPPORT_AUTHENTICATION;
            private global::System.Data.DataColumn columnSUPPORT_VMB;
            private global::System.Data.DataColumn columnSUPPORT_STORED_JOB;
            private global::System.Data.DataColumn columnSUPPORT_HARD_DISK;
            private global::System.Data.DataColumn columnFIRMWARE_FAX_2;
            private global::System.Data.DataColumn columnHYPAS_EMB_API;
            private global::System.Data.DataColumn columnFIRMWARE_PANEL_BROWSER;
            private global::System.Data.DataColumn columnAVAILABLE_BOX;

            public DEV_DEVICE_INFODataTable() {
                this.TableName = "DEV_DEVICE_INFO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn DISPLAY_NAMEColumn {
                get {
                    return this.columnDISPLAY_NAME;
                }
            }

            public global::System.Data.DataColumn DEVICE_STATUSColumn {
                get {
                    return this.columnDEVICE_STATUS;
                }
            }

            public global::System.Data.DataColumn DEVICE_ADDRESSColumn {
                get {
                    return this.columnDEVICE_ADDRESS;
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

            public global::System.Data.DataColumn HOST_NAMEColumn {
                get {
                    return this.columnHOST_NAME;
                }
            }

            public global::System.Data.DataColumn MAC_ADDRESSColumn {
                get {
                    return this.columnMAC_ADDRESS;
                }
            }

            public global::System.Data.DataColumn FIRMWARE_NICColumn {
                get {
                    return this.columnFIRMWARE_NIC;
                }
            }

            public global::System.Data.DataColumn SYS_LOCATIONColumn {
                get {
                    return this.columnSYS_LOCATION;
                }
            }

            public global::System.Data.DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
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

            public global::System.Data.DataColumn BRAND_NAMEColumn {
                get {
                    return this.columnBRAND_NAME;
                }
            }

            public global::System.Data.DataColumn OEM_BRAND_NAMEColumn {
                get {
                    return this.columnOEM_BRAND_NAME;
                }
            }

            public global::System.Data.DataColumn DOCUMENT_PROCESSORColumn {
                get {
                    return this.columnDOCUMENT_PROCESSOR;
                }
            }

            public global::System.Data.DataColumn COLOR_MONOColumn {
                get {
                    return this.columnCOLOR_MONO;
                }
            }

            public global::System.Data.DataColumn PRINT_SPEEDColumn {
                get {
                    return this.columnPRINT_SPEED;
                }
            }

            public global::System.Data.DataColumn SERIAL_NUMBERColumn {
                get {
                    return this.columnSERIAL_NUMBER;
                }
            }

            public global::System.Data.DataColumn ASSET_NUMBERColumn {
                get {
                    return this.columnASSET_NUMBER;
                }
            }

            public global::System.Data.DataColumn TOTAL_MEMORYColumn {
                get {
                    return this.columnTOTAL_MEMORY;
                }
            }

            public global::System.Data.DataColumn FUNCTION_TYPEColumn {
                get {
                    return this.columnFUNCTION_TYPE;
                }
            }

            public global::System.Data.DataColumn SUPPORT_DUPLEXERColumn {
                get {
                    return this.columnSUPPORT_DUPLEXER;
                }
            }

            public global::System.Data.DataColumn SUPPORT_SCANNERColumn {
                get {
                    return this.columnSUPPORT_SCANNER;
                }
            }

            public global::System.Data.DataColumn SUPPORT_FAXColumn {
                get {
                    return this.columnSUPPORT_FAX;
                }
            }

            public global::System.Data.DataColumn SUPPORT_STAPLEColumn {
                get {
                    return this.columnSUPPORT_STAPLE;
                }
            }

            public global::System.Data.DataColumn SUPPORT_PUNCHColumn {
                get {
                    return this.columnSUPPORT_PUNCH;
                }
            }

            public global::System.Data.DataColumn SUPPORT_ADDRESS_BOOKColumn {
                get {
                    return this.columnSUPPORT_ADDRESS_BOOK;
                }
            }

            public global::System.Data.DataColumn SUPPORT_DOCUMENT_BOXColumn {
                get {
                    return this.columnSUPPORT_DOCUMENT_BOX;
                }
            }

            public global::System.Data.DataColumn SUPPORT_USER_LISTColumn {
                get {
                    return this.columnSUPPORT_USER_LIST;
                }
            }

            public global::System.Data.DataColumn SUPPORT_JOB_LOGColumn {
                get {
                    return this.columnSUPPORT_JOB_LOG;
                }
            }

            public global::System.Data.DataColumn PRINTED_PAGE_TOTALColumn {
                get {
                    return this.columnPRINTED_PAGE_TOTAL;
                }
            }

            public global::System.Data.DataColumn PRINTED_PAGE_COPIERColumn {
                get {
                    return this.columnPRINTED_PAGE_COPIER;
                }
            }

            public global::System.Data.DataColumn PRINTED_PAGE_PRINTERColumn {
                get {
                    return this.columnPRINTED_PAGE_PRINTER;
                }
            }

            public global::System.Data.DataColumn PRINTED_PAGE_FAXColumn {
                get {
                    return this.columnPRINTED_PAGE_FAX;
                }
            }

            public global::System.Data.DataColumn PRINTED_PAGE_MONOCHROMEColumn {
                get {
                    return this.columnPRINTED_PAGE_MONOCHROME;
                }
            }

            public global::System.Data.DataColumn PRINTED_PAGE_SINGLE_COLORColumn {
                get {
                    return this.columnPRINTED_PAGE_SINGLE_COLOR;
                }
            }

            public global::System.Data.DataColumn PRINTED_PAGE_FULL_COLORColumn {
                get {
                    return this.columnPRINTED_PAGE_FULL_COLOR;
                }
            }

            public global::System.Data.DataColumn PRINTED_PAGE_DUPLEXColumn {
                get {
                    return this.columnPRINTED_PAGE_DUPLEX;
                }
            }

            public global::System.Data.DataColumn SCANNED_PAGE_TOTALColumn {
                get {
                    return this.columnSCANNED_PAGE_TOTAL;
                }
            }

            public global::System.Data.DataColumn SCANNED_PAGE_COPIERColumn {
                get {
                    return this.columnSCANNED_PAGE_COPIER;
                }
            }

            public global::System.Data.DataColumn SCANNED_PAGE_OTHERColumn {
                get {
                    return this.columnSCANNED_PAGE_OTHER;
                }
            }

            public global::System.Data.DataColumn TONER_LEVEL_BLACKColumn {
                get {
                    return this.columnTONER_LEVEL_BLACK;
                }
            }

            public global::System.Data.DataColumn TONER_LEVEL_CYANColumn {
                get {
                    return this.columnTONER_LEVEL_CYAN;
                }
            }

            public global::System.Data.DataColumn TONER_LEVEL_YELLOWColumn {
                get {
                    return this.columnTONER_LEVEL_YELLOW;
                }
            }

            public global::System.Data.DataColumn TONER_LEVEL_MAGENTAColumn {
                get {
                    return this.columnTONER_LEVEL_MAGENTA;
                }
            }

            public global::System.Data.DataColumn FIRMWARE_SYSTEMColumn {
                get {
                    return this.columnFIRMWARE_SYSTEM;
                }
            }

            public global::System.Data.DataColumn FIRMWARE_ENGINEColumn {
                get {
                    return this.columnFIRMWARE_ENGINE;
                }
            }

            public global::System.Data.DataColumn FIRMWARE_FAXColumn {
                get {
                    return this.columnFIRMWARE_FAX;
                }
            }

            public global::System.Data.DataColumn FIRMWARE_PANELColumn {
                get {
                    return this.columnFIRMWARE_PANEL;
                }
            }

            public global::System.Data.DataColumn FIRMWARE_SCANNERColumn {
                get {
                    return this.columnFIRMWARE_SCANNER;
                }
            }

            public global::System.Data.DataColumn RESERVED_COLUMN1Column {
                get {
                    return this.columnRESERVED_COLUMN1;
                }
            }

            public global::System.Data.DataColumn RESERVED_COLUMN2Column {
                get {
                    return this.columnRESERVED_COLUMN2;
                }
            }

            public global::System.Data.DataColumn RESERVED_COLUMN3Column {
                get {
                    return this.columnRESERVED_COLUMN3;
                }
            }

            public global::System.Data.DataColumn SCANNED_PAGE_FAXColumn {
                get {
                    return this.columnSCANNED_PAGE_FAX;
                }
            }

            public global::System.Data.DataColumn KM_WSDL_VERSIONColumn {
                get {
                    return this.columnKM_WSDL_VERSION;
                }
            }

            public global::System.Data.DataColumn SUPPORT_PACColumn {
                get {
                    return this.columnSUPPORT_PAC;
                }
            }

            public global::System.Data.DataColumn SUPPORT_AUTHENTICATIONColumn {
                get {
                    return this.columnSUPPORT_AUTHENTICATION;
                }
            }

            public global::System.Data.DataColumn SUPPORT_VMBColumn {
                get {
                    return this.columnSUPPORT_VMB;
                }
            }

            public global::System.Data.DataColumn SUPPORT_STORED_JOBColumn {
                get {
                    return this.columnSUPPORT_STORED_JOB;
                }
            }

            public global::System.Data.DataColumn SUPPORT_HARD_DISKColumn {
                get {
                    return this.columnSUPPORT_HARD_DISK;
                }
            }

            public global::System.Data.DataColumn FIRMWARE_FAX_2Column {
                get {
                    return this.columnFIRMWARE_FAX_2;
                }
            }

            public global::System.Data.DataColumn HYPAS_EMB_APIColumn {
                get {
                    return this.columnHYPAS_EMB_API;
                }
            }

            public global::System.Data.DataColumn FIRMWARE_PANEL_BROWSERColumn {
                get {
                    return this.columnFIRMWARE_PANEL_BROWSER;
                }
            }

            public global::System.Data.DataColumn AVAILABLE_BOXColumn {
                get {
                    return this.columnAVAILABLE_BOX;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_DEVICE_INFORow this[int index] {
                get {
                    return ((DEV_DEVICE_INFORow)(this.Rows[index]));
                }
            }

            public void AddDEV_DEVICE_INFORow(DEV_DEVICE_INFORow row) {
                this.Rows.Add(row);
            }

            public DEV_DEVICE_INFORow AddDEV_DEVICE_INFORow(string DEVICE_ID, string DISPLAY_NAME, string DEVICE_STATUS, string DEVICE_ADDRESS, string IP_ADDRESS, string IP_ADDRESS_FOR_SORTING, string HOST_NAME, string MAC_ADDRESS, string FIRMWARE_NIC, string SYS_LOCATION, string DESCRIPTION, string MODEL_NAME, string BASE_MODEL_NAME, string BRAND_NAME, string OEM_BRAND_NAME, string DOCUMENT_PROCESSOR, string COLOR_MONO, int PRINT_SPEED, string SERIAL_NUMBER, string ASSET_NUMBER, decimal TOTAL_MEMORY, string FUNCTION_TYPE, string SUPPORT_DUPLEXER, string SUPPORT_SCANNER, string SUPPORT_FAX, string SUPPORT_STAPLE, string SUPPORT_PUNCH, string SUPPORT_ADDRESS_BOOK, string SUPPORT_DOCUMENT_BOX, string SUPPORT_USER_LIST, string SUPPORT_JOB_LOG, decimal PRINTED_PAGE_TOTAL, decimal PRINTED_PAGE_COPIER, decimal PRINTED_PAGE_PRINTER, decimal PRINTED_PAGE_FAX, decimal PRINTED_PAGE_MONOCHROME, decimal PRINTED_PAGE_SINGLE_COLOR, decimal PRINTED_PAGE_FULL_COLOR, decimal PRINTED_PAGE_DUPLEX, decimal SCANNED_PAGE_TOTAL, decimal SCANNED_PAGE_COPIER, decimal SCANNED_PAGE_OTHER, int TONER_LEVEL_BLACK, int TONER_LEVEL_CYAN, int TONER_LEVEL_YELLOW, int TONER_LEVEL_MAGENTA, string FIRMWARE_SYSTEM, string FIRMWARE_ENGINE, string FIRMWARE_FAX, string FIRMWARE_PANEL, string FIRMWARE_SCANNER, string RESERVED_COLUMN1, string RESERVED_COLUMN2, string RESERVED_COLUMN3, decimal SCANNED_PAGE_FAX, string KM_WSDL_VERSION, string SUPPORT_PAC, string SUPPORT_AUTHENTICATION, string SUPPORT_VMB, string SUPPORT_STORED_JOB, string SUPPORT_HARD_DISK, string FIRMWARE_FAX_2, string HYPAS_EMB_API, string FIRMWARE_PANEL_BROWSER, string AVAILABLE_BOX) {
                DEV_DEVICE_INFORow rowDEV_DEVICE_INFORow = ((DEV_DEVICE_INFORow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        DISPLAY_NAME,
                        DEVICE_STATUS,
                        DEVICE_ADDRESS,
                        IP_ADDRESS,
                        IP_ADDRESS_FOR_SORTING,
                        HOST_NAME,
                        MAC_ADDRESS,
                        FIRMWARE_NIC,
                        SYS_LOCATION,
                        DESCRIPTION,
                        MODEL_NAME,
                        BASE_MODEL_NAME,
                        BRAND_NAME,
                        OEM_BRAND_NAME,
                        DOCUMENT_PROCESSOR,
                        COLOR_MONO,
                        PRINT_SPEED,
                        SERIAL_NUMBER,
                        ASSET_NUMBER,
                        TOTAL_MEMORY,
                        FUNCTION_TYPE,
                        SUPPORT_DUPLEXER,
                        SUPPORT_SCANNER,
                        SUPPORT_FAX,
                        SUPPORT_STAPLE,
                        SUPPORT_PUNCH,
                        SUPPORT_ADDRESS_BOOK,
                        SUPPORT_DOCUMENT_BOX,
                        SUPPORT_USER_LIST,
                        SUPPORT_JOB_LOG,
                        PRINTED_PAGE_TOTAL,
                        PRINTED_PAGE_COPIER,
                        PRINTED_PAGE_PRINTER,
                        PRINTED_PAGE_FAX,
                        PRINTED_PAGE_MONOCHROME,
                        PRINTED_PAGE_SINGLE_COLOR,
                        PRINTED_PAGE_FULL_COLOR,
                        PRINTED_PAGE_DUPLEX,
                        SCANNED_PAGE_TOTAL,
                        SCANNED_PAGE_COPIER,
                        SCANNED_PAGE_OTHER,
                        TONER_LEVEL_BLACK,
                        TONER_LEVEL_CYAN,
                        TONER_LEVEL_YELLOW,
                        TONER_LEVEL_MAGENTA,
                        FIRMWARE_SYSTEM,
                        FIRMWARE_ENGINE,
                        FIRMWARE_FAX,
                        FIRMWARE_PANEL,
                        FIRMWARE_SCANNER,
                        RESERVED_COLUMN1,
                        RESERVED_COLUMN2,
                        RESERVED_COLUMN3,
                        SCANNED_PAGE_FAX,
                        KM_WSDL_VERSION,
                        SUPPORT_PAC,
                        SUPPORT_AUTHENTICATION,
                        SUPPORT_VMB,
                        SUPPORT_STORED_JOB,
                        SUPPORT_HARD_DISK,
                        FIRMWARE_FAX_2,
                        HYPAS_EMB_API,
                        FIRMWARE_PANEL_BROWSER,
                        AVAILABLE_BOX};
                rowDEV_DEVICE_INFORow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_DEVICE_INFORow);
                return rowDEV_DEVICE_INFORow;
            }

            public DEV_DEVICE_INFORow FindByDEVICE_ID(string DEVICE_ID) {
                return ((DEV_DEVICE_INFORow)(this.Rows.Find(new object[] {
                            DEVICE_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_DEVICE_INFODataTable cln = ((DEV_DEVICE_INFODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_DEVICE_INFODataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnDISPLAY_NAME = base.Columns["DISPLAY_NAME"];
                this.columnDEVICE_STATUS = base.Columns["DEVICE_STATUS"];
                this.columnDEVICE_ADDRESS = base.Columns["DEVICE_ADDRESS"];
                this.columnIP_ADDRESS = base.Columns["IP_ADDRESS"];
                this.columnIP_ADDRESS_FOR_SORTING = base.Columns["IP_ADDRESS_FOR_SORTING"];
                this.columnHOST_NAME = base.Columns["HOST_NAME"];
                this.columnMAC_ADDRESS = base.Columns["MAC_ADDRESS"];
                this.columnFIRMWARE_NIC = base.Columns["FIRMWARE_NIC"];
                this.columnSYS_LOCATION = base.Columns["SYS_LOCATION"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
                this.columnMODEL_NAME = base.Columns["MODEL_NAME"];
                this.columnBASE_MODEL_NAME = base.Columns["BASE_MODEL_NAME"];
                this.columnBRAND_NAME = base.Columns["BRAND_NAME"];
                this.columnOEM_BRAND_NAME = base.Columns["OEM_BRAND_NAME"];
                this.columnDOCUMENT_PROCESSOR = base.Columns["DOCUMENT_PROCESSOR"];
                this.columnCOLOR_MONO = base.Columns["COLOR_MONO"];
                this.columnPRINT_SPEED = base.Columns["PRINT_SPEED"];
                this.columnSERIAL_NUMBER = base.Columns["SERIAL_NUMBER"];
                this.columnASSET_NUMBER = base.Columns["ASSET_NUMBER"];
                this.columnTOTAL_MEMORY = base.Columns["TOTAL_MEMORY"];
                this.columnFUNCTION_TYPE = base.Columns["FUNCTION_TYPE"];
                this.columnSUPPORT_DUPLEXER = base.Columns["SUPPORT_DUPLEXER"];
                this.columnSUPPORT_SCANNER = base.Columns["SUPPORT_SCANNER"];
                this.columnSUPPORT_FAX = base.Columns["SUPPORT_FAX"];
                this.columnSUPPORT_STAPLE = base.Columns["SUPPORT_STAPLE"];
                this.columnSUPPORT_PUNCH = base.Columns["SUPPORT_PUNCH"];
                this.columnSUPPORT_ADDRESS_BOOK = base.Columns["SUPPORT_ADDRESS_BOOK"];
                this.columnSUPPORT_DOCUMENT_BOX = base.Columns["SUPPORT_DOCUMENT_BOX"];
                this.columnSUPPORT_USER_LIST = base.Columns["SUPPORT_USER_LIST"];
                this.columnSUPPORT_JOB_LOG = base.Columns["SUPPORT_JOB_LOG"];
                this.columnPRINTED_PAGE_TOTAL = base.Columns["PRINTED_PAGE_TOTAL"];
                this.columnPRINTED_PAGE_COPIER = base.Columns["PRINTED_PAGE_COPIER"];
                this.columnPRINTED_PAGE_PRINTER = base.Columns["PRINTED_PAGE_PRINTER"];
                this.columnPRINTED_PAGE_FAX = base.Columns["PRINTED_PAGE_FAX"];
                this.columnPRINTED_PAGE_MONOCHROME = base.Columns["PRINTED_PAGE_MONOCHROME"];
                this.columnPRINTED_PAGE_SINGLE_COLOR = base.Columns["PRINTED_PAGE_SINGLE_COLOR"];
                this.columnPRINTED_PAGE_FULL_COLOR = base.Columns["PRINTED_PAGE_FULL_COLOR"];
                this.columnPRINTED_PAGE_DUPLEX = base.Columns["PRINTED_PAGE_DUPLEX"];
                this.columnSCANNED_PAGE_TOTAL = base.Columns["SCANNED_PAGE_TOTAL"];
                this.columnSCANNED_PAGE_COPIER = base.Columns["SCANNED_PAGE_COPIER"];
                this.columnSCANNED_PAGE_OTHER = base.Columns["SCANNED_PAGE_OTHER"];
                this.columnTONER_LEVEL_BLACK = base.Columns["TONER_LEVEL_BLACK"];
                this.columnTONER_LEVEL_CYAN = base.Columns["TONER_LEVEL_CYAN"];
                this.columnTONER_LEVEL_YELLOW = base.Columns["TONER_LEVEL_YELLOW"];
                this.columnTONER_LEVEL_MAGENTA = base.Columns["TONER_LEVEL_MAGENTA"];
                this.columnFIRMWARE_SYSTEM = base.Columns["FIRMWARE_SYSTEM"];
                this.columnFIRMWARE_ENGINE = base.Columns["FIRMWARE_ENGINE"];
                this.columnFIRMWARE_FAX = base.Columns["FIRMWARE_FAX"];
                this.columnFIRMWARE_PANEL = base.Columns["FIRMWARE_PANEL"];
                this.columnFIRMWARE_SCANNER = base.Columns["FIRMWARE_SCANNER"];
                this.columnRESERVED_COLUMN1 = base.Columns["RESERVED_COLUMN1"];
                this.columnRESERVED_COLUMN2 = base.Columns["RESERVED_COLUMN2"];
                this.columnRESERVED_COLUMN3 = base.Columns["RESERVED_COLUMN3"];
                this.columnSCANNED_PAGE_FAX = base.Columns["SCANNED_PAGE_FAX"];
                this.columnKM_WSDL_VERSION = base.Columns["KM_WSDL_VERSION"];
                this.columnSUPPORT_PAC = base.Columns["SUPPORT_PAC"];
                this.columnSUPPORT_AUTHENTICATION = base.Columns["SUPPORT_AUTHENTICATION"];
                this.columnSUPPORT_VMB = base.Columns["SUPPORT_VMB"];
                this.columnSUPPORT_STORED_JOB = base.Columns["SUPPORT_STORED_JOB"];
                this.columnSUPPORT_HARD_DISK = base.Columns["SUPPORT_HARD_DISK"];
                this.columnFIRMWARE_FAX_2 = base.Columns["FIRMWARE_FAX_2"];
                this.columnHYPAS_EMB_API = base.Columns["HYPAS_EMB_API"];
                this.columnFIRMWARE_PANEL_BROWSER = base.Columns["FIRMWARE_PANEL_BROWSER"];
                this.columnAVAILABLE_BOX = base.Columns["AVAILABLE_BOX"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnDISPLAY_NAME = new global::System.Data.DataColumn("DISPLAY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISPLAY_NAME);
                this.columnDEVICE_STATUS = new global::System.Data.DataColumn("DEVICE_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_STATUS);
                this.columnDEVICE_ADDRESS = new global::System.Data.DataColumn("DEVICE_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ADDRESS);
                this.columnIP_ADDRESS = new global::System.Data.DataColumn("IP_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS);
                this.columnIP_ADDRESS_FOR_SORTING = new global::System.Data.DataColumn("IP_ADDRESS_FOR_SORTING", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS_FOR_SORTING);
                this.columnHOST_NAME = new global::System.Data.DataColumn("HOST_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOST_NAME);
                this.columnMAC_ADDRESS = new global::System.Data.DataColumn("MAC_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAC_ADDRESS);
                this.columnFIRMWARE_NIC = new global::System.Data.DataColumn("FIRMWARE_NIC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRMWARE_NIC);
                this.columnSYS_LOCATION = new global::System.Data.DataColumn("SYS_LOCATION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSYS_LOCATION);
                this.columnDESCRIPTION = new global::System.Data.DataColumn("DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.columnMODEL_NAME = new global::System.Data.DataColumn("MODEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODEL_NAME);
                this.columnBASE_MODEL_NAME = new global::System.Data.DataColumn("BASE_MODEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBASE_MODEL_NAME);
                this.columnBRAND_NAME = new global::System.Data.DataColumn("BRAND_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBRAND_NAME);
                this.columnOEM_BRAND_NAME = new global::System.Data.DataColumn("OEM_BRAND_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOEM_BRAND_NAME);
                this.columnDOCUMENT_PROCESSOR = new global::System.Data.DataColumn("DOCUMENT_PROCESSOR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCUMENT_PROCESSOR);
                this.columnCOLOR_MONO = new global::System.Data.DataColumn("COLOR_MONO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR_MONO);
                this.columnPRINT_SPEED = new global::System.Data.DataColumn("PRINT_SPEED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_SPEED);
                this.columnSERIAL_NUMBER = new global::System.Data.DataColumn("SERIAL_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERIAL_NUMBER);
                this.columnASSET_NUMBER = new global::System.Data.DataColumn("ASSET_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSET_NUMBER);
                this.columnTOTAL_MEMORY = new global::System.Data.DataColumn("TOTAL_MEMORY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOTAL_MEMORY);
                this.columnFUNCTION_TYPE = new global::System.Data.DataColumn("FUNCTION_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUNCTION_TYPE);
                this.columnSUPPORT_DUPLEXER = new global::System.Data.DataColumn("SUPPORT_DUPLEXER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_DUPLEXER);
                this.columnSUPPORT_SCANNER = new global::System.Data.DataColumn("SUPPORT_SCANNER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_SCANNER);
                this.columnSUPPORT_FAX = new global::System.Data.DataColumn("SUPPORT_FAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_FAX);
                this.columnSUPPORT_STAPLE = new global::System.Data.DataColumn("SUPPORT_STAPLE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_STAPLE);
                this.columnSUPPORT_PUNCH = new global::System.Data.DataColumn("SUPPORT_PUNCH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_PUNCH);
                this.columnSUPPORT_ADDRESS_BOOK = new global::System.Data.DataColumn("SUPPORT_ADDRESS_BOOK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_ADDRESS_BOOK);
                this.columnSUPPORT_DOCUMENT_BOX = new global::System.Data.DataColumn("SUPPORT_DOCUMENT_BOX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_DOCUMENT_BOX);
                this.columnSUPPORT_USER_LIST = new global::System.Data.DataColumn("SUPPORT_USER_LIST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_USER_LIST);
                this.columnSUPPORT_JOB_LOG = new global::System.Data.DataColumn("SUPPORT_JOB_LOG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_JOB_LOG);
                this.columnPRINTED_PAGE_TOTAL = new global::System.Data.DataColumn("PRINTED_PAGE_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_TOTAL);
                this.columnPRINTED_PAGE_COPIER = new global::System.Data.DataColumn("PRINTED_PAGE_COPIER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_COPIER);
                this.columnPRINTED_PAGE_PRINTER = new global::System.Data.DataColumn("PRINTED_PAGE_PRINTER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_PRINTER);
                this.columnPRINTED_PAGE_FAX = new global::System.Data.DataColumn("PRINTED_PAGE_FAX", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_FAX);
                this.columnPRINTED_PAGE_MONOCHROME = new global::System.Data.DataColumn("PRINTED_PAGE_MONOCHROME", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_MONOCHROME);
                this.columnPRINTED_PAGE_SINGLE_COLOR = new global::System.Data.DataColumn("PRINTED_PAGE_SINGLE_COLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_SINGLE_COLOR);
                this.columnPRINTED_PAGE_FULL_COLOR = new global::System.Data.DataColumn("PRINTED_PAGE_FULL_COLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_FULL_COLOR);
                this.columnPRINTED_PAGE_DUPLEX = new global::System.Data.DataColumn("PRINTED_PAGE_DUPLEX", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_DUPLEX);
                this.columnSCANNED_PAGE_TOTAL = new global::System.Data.DataColumn("SCANNED_PAGE_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCANNED_PAGE_TOTAL);
                this.columnSCANNED_PAGE_COPIER = new global::System.Data.DataColumn("SCANNED_PAGE_COPIER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCANNED_PAGE_COPIER);
                this.columnSCANNED_PAGE_OTHER = new global::System.Data.DataColumn("SCANNED_PAGE_OTHER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCANNED_PAGE_OTHER);
                this.columnTONER_LEVEL_BLACK = new global::System.Data.DataColumn("TONER_LEVEL_BLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTONER_LEVEL_BLACK);
                this.columnTONER_LEVEL_CYAN = new global::System.Data.DataColumn("TONER_LEVEL_CYAN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTONER_LEVEL_CYAN);
                this.columnTONER_LEVEL_YELLOW = new global::System.Data.DataColumn("TONER_LEVEL_YELLOW", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTONER_LEVEL_YELLOW);
                this.columnTONER_LEVEL_MAGENTA = new global::System.Data.DataColumn("TONER_LEVEL_MAGENTA", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTONER_LEVEL_MAGENTA);
                this.columnFIRMWARE_SYSTEM = new global::System.Data.DataColumn("FIRMWARE_SYSTEM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRMWARE_SYSTEM);
                this.columnFIRMWARE_ENGINE = new global::System.Data.DataColumn("FIRMWARE_ENGINE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRMWARE_ENGINE);
                this.columnFIRMWARE_FAX = new global::System.Data.DataColumn("FIRMWARE_FAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRMWARE_FAX);
                this.columnFIRMWARE_PANEL = new global::System.Data.DataColumn("FIRMWARE_PANEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRMWARE_PANEL);
                this.columnFIRMWARE_SCANNER = new global::System.Data.DataColumn("FIRMWARE_SCANNER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRMWARE_SCANNER);
                this.columnRESERVED_COLUMN1 = new global::System.Data.DataColumn("RESERVED_COLUMN1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESERVED_COLUMN1);
                this.columnRESERVED_COLUMN2 = new global::System.Data.DataColumn("RESERVED_COLUMN2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESERVED_COLUMN2);
                this.columnRESERVED_COLUMN3 = new global::System.Data.DataColumn("RESERVED_COLUMN3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESERVED_COLUMN3);
                this.columnSCANNED_PAGE_FAX = new global::System.Data.DataColumn("SCANNED_PAGE_FAX", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCANNED_PAGE_FAX);
                this.columnKM_WSDL_VERSION = new global::System.Data.DataColumn("KM_WSDL_VERSION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKM_WSDL_VERSION);
                this.columnSUPPORT_PAC = new global::System.Data.DataColumn("SUPPORT_PAC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_PAC);
                this.columnSUPPORT_AUTHENTICATION = new global::System.Data.DataColumn("SUPPORT_AUTHENTICATION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_AUTHENTICATION);
                this.columnSUPPORT_VMB = new global::System.Data.DataColumn("SUPPORT_VMB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_VMB);
                this.columnSUPPORT_STORED_JOB = new global::System.Data.DataColumn("SUPPORT_STORED_JOB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_STORED_JOB);
                this.columnSUPPORT_HARD_DISK = new global::System.Data.DataColumn("SUPPORT_HARD_DISK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPORT_HARD_DISK);
                this.columnFIRMWARE_FAX_2 = new global::System.Data.DataColumn("FIRMWARE_FAX_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRMWARE_FAX_2);
                this.columnHYPAS_EMB_API = new global::System.Data.DataColumn("HYPAS_EMB_API", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHYPAS_EMB_API);
                this.columnFIRMWARE_PANEL_BROWSER = new global::System.Data.DataColumn("FIRMWARE_PANEL_BROWSER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRMWARE_PANEL_BROWSER);
                this.columnAVAILABLE_BOX = new global::System.Data.DataColumn("AVAILABLE_BOX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAVAILABLE_BOX);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnDISPLAY_NAME.MaxLength = 256;
                this.columnDEVICE_STATUS.MaxLength = 256;
                this.columnDEVICE_ADDRESS.MaxLength = 256;
                this.columnIP_ADDRESS.MaxLength = 256;
                this.columnIP_ADDRESS_FOR_SORTING.MaxLength = 256;
                this.columnHOST_NAME.MaxLength = 256;
                this.columnMAC_ADDRESS.MaxLength = 256;
                this.columnFIRMWARE_NIC.MaxLength = 256;
                this.columnSYS_LOCATION.MaxLength = 256;
                this.columnDESCRIPTION.MaxLength = 256;
                this.columnMODEL_NAME.MaxLength = 256;
                this.columnBASE_MODEL_NAME.MaxLength = 256;
                this.columnBRAND_NAME.MaxLength = 256;
                this.columnOEM_BRAND_NAME.MaxLength = 256;
                this.columnDOCUMENT_PROCESSOR.MaxLength = 256;
                this.columnCOLOR_MONO.MaxLength = 256;
                this.columnSERIAL_NUMBER.MaxLength = 256;
                this.columnASSET_NUMBER.MaxLength = 256;
                this.columnFUNCTION_TYPE.MaxLength = 256;
                this.columnSUPPORT_DUPLEXER.MaxLength = 256;
                this.columnSUPPORT_SCANNER.MaxLength = 256;
                this.columnSUPPORT_FAX.MaxLength = 256;
                this.columnSUPPORT_STAPLE.MaxLength = 256;
                this.columnSUPPORT_PUNCH.MaxLength = 256;
                this.columnSUPPORT_ADDRESS_BOOK.MaxLength = 256;
                this.columnSUPPORT_DOCUMENT_BOX.MaxLength = 256;
                this.columnSUPPORT_USER_LIST.MaxLength = 256;
                this.columnSUPPORT_JOB_LOG.MaxLength = 256;
                this.columnFIRMWARE_SYSTEM.MaxLength = 256;
                this.columnFIRMWARE_ENGINE.MaxLength = 256;
                this.columnFIRMWARE_FAX.MaxLength = 256;
                this.columnFIRMWARE_PANEL.MaxLength = 256;
                this.columnFIRMWARE_SCANNER.MaxLength = 256;
                this.columnRESERVED_COLUMN1.MaxLength = 256;
                this.columnRESERVED_COLUMN2.MaxLength = 256;
                this.columnRESERVED_COLUMN3.MaxLength = 256;
                this.columnKM_WSDL_VERSION.MaxLength = 32;
                this.columnSUPPORT_PAC.MaxLength = 32;
                this.columnSUPPORT_AUTHENTICATION.MaxLength = 32;
                this.columnSUPPORT_VMB.MaxLength = 32;
                this.columnSUPPORT_STORED_JOB.MaxLength = 32;
                this.columnSUPPORT_HARD_DISK.MaxLength = 16;
                this.columnFIRMWARE_FAX_2.MaxLength = 32;
                this.columnHYPAS_EMB_API.MaxLength = 32;
                this.columnFIRMWARE_PANEL_BROWSER.MaxLength = 32;
                this.columnAVAILABLE_BOX.MaxLength = 32;
            }

            public DEV_DEVICE_INFORow NewDEV_DEVICE_INFORow() {
                return ((DEV_DEVICE_INFORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_DEVICE_INFORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_DEVICE_INFORow);
            }

            public void RemoveDEV_DEVICE_INFORow(DEV_DEVICE_INFORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_DEVICE_INFORow : global::System.Data.DataRow {

            private DEV_DEVICE_INFODataTable tableDEV_DEVICE_INFO;

            internal DEV_DEVICE_INFORow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_DEVICE_INFO = ((DEV_DEVICE_INFODataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.DEVICE_IDColumn] = value;
                }
            }

            public string DISPLAY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.DISPLAY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DISPLAY_NAME\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.DISPLAY_NAMEColumn] = value;
                }
            }

            public string DEVICE_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.DEVICE_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_STATUS\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.DEVICE_STATUSColumn] = value;
                }
            }

            public string DEVICE_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.DEVICE_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ADDRESS\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.DEVICE_ADDRESSColumn] = value;
                }
            }

            public string IP_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.IP_ADDRESSColumn] = value;
                }
            }

            public string IP_ADDRESS_FOR_SORTING {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.IP_ADDRESS_FOR_SORTINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS_FOR_SORTING\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.IP_ADDRESS_FOR_SORTINGColumn] = value;
                }
            }

            public string HOST_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.HOST_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HOST_NAME\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.HOST_NAMEColumn] = value;
                }
            }

            public string MAC_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.MAC_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MAC_ADDRESS\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.MAC_ADDRESSColumn] = value;
                }
            }

            public string FIRMWARE_NIC {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.FIRMWARE_NICColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FIRMWARE_NIC\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.FIRMWARE_NICColumn] = value;
                }
            }

            public string SYS_LOCATION {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SYS_LOCATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SYS_LOCATION\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SYS_LOCATIONColumn] = value;
                }
            }

            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DESCRIPTION\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.DESCRIPTIONColumn] = value;
                }
            }

            public string MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MODEL_NAME\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.MODEL_NAMEColumn] = value;
                }
            }

            public string BASE_MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.BASE_MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BASE_MODEL_NAME\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.BASE_MODEL_NAMEColumn] = value;
                }
            }

            public string BRAND_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.BRAND_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BRAND_NAME\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.BRAND_NAMEColumn] = value;
                }
            }

            public string OEM_BRAND_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.OEM_BRAND_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OEM_BRAND_NAME\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.OEM_BRAND_NAMEColumn] = value;
                }
            }

            public string DOCUMENT_PROCESSOR {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.DOCUMENT_PROCESSORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DOCUMENT_PROCESSOR\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.DOCUMENT_PROCESSORColumn] = value;
                }
            }

            public string COLOR_MONO {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.COLOR_MONOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COLOR_MONO\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.COLOR_MONOColumn] = value;
                }
            }

            public int PRINT_SPEED {
                get {
                    try {
                        return ((int)(this[this.tableDEV_DEVICE_INFO.PRINT_SPEEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SPEED\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.PRINT_SPEEDColumn] = value;
                }
            }

            public string SERIAL_NUMBER {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SERIAL_NUMBERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SERIAL_NUMBER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SERIAL_NUMBERColumn] = value;
                }
            }

            public string ASSET_NUMBER {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.ASSET_NUMBERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ASSET_NUMBER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.ASSET_NUMBERColumn] = value;
                }
            }

            public decimal TOTAL_MEMORY {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.TOTAL_MEMORYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TOTAL_MEMORY\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.TOTAL_MEMORYColumn] = value;
                }
            }

            public string FUNCTION_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.FUNCTION_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FUNCTION_TYPE\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.FUNCTION_TYPEColumn] = value;
                }
            }

            public string SUPPORT_DUPLEXER {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_DUPLEXERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_DUPLEXER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_DUPLEXERColumn] = value;
                }
            }

            public string SUPPORT_SCANNER {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_SCANNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_SCANNER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_SCANNERColumn] = value;
                }
            }

            public string SUPPORT_FAX {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_FAX\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_FAXColumn] = value;
                }
            }

            public string SUPPORT_STAPLE {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_STAPLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_STAPLE\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_STAPLEColumn] = value;
                }
            }

            public string SUPPORT_PUNCH {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_PUNCHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_PUNCH\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_PUNCHColumn] = value;
                }
            }

            public string SUPPORT_ADDRESS_BOOK {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_ADDRESS_BOOKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_ADDRESS_BOOK\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_ADDRESS_BOOKColumn] = value;
                }
            }

            public string SUPPORT_DOCUMENT_BOX {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_DOCUMENT_BOXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_DOCUMENT_BOX\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_DOCUMENT_BOXColumn] = value;
                }
            }

            public string SUPPORT_USER_LIST {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_USER_LISTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_USER_LIST\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_USER_LISTColumn] = value;
                }
            }

            public string SUPPORT_JOB_LOG {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_JOB_LOGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_JOB_LOG\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_JOB_LOGColumn] = value;
                }
            }

            public decimal PRINTED_PAGE_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_TOTAL\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_TOTALColumn] = value;
                }
            }

            public decimal PRINTED_PAGE_COPIER {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_COPIERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_COPIER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_COPIERColumn] = value;
                }
            }

            public decimal PRINTED_PAGE_PRINTER {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_PRINTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_PRINTER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_PRINTERColumn] = value;
                }
            }

            public decimal PRINTED_PAGE_FAX {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_FAX\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_FAXColumn] = value;
                }
            }

            public decimal PRINTED_PAGE_MONOCHROME {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_MONOCHROMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_MONOCHROME\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_MONOCHROMEColumn] = value;
                }
            }

            public decimal PRINTED_PAGE_SINGLE_COLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_SINGLE_COLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_SINGLE_COLOR\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_SINGLE_COLORColumn] = value;
                }
            }

            public decimal PRINTED_PAGE_FULL_COLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_FULL_COLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_FULL_COLOR\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_FULL_COLORColumn] = value;
                }
            }

            public decimal PRINTED_PAGE_DUPLEX {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_DUPLEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_DUPLEX\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_DUPLEXColumn] = value;
                }
            }

            public decimal SCANNED_PAGE_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCANNED_PAGE_TOTAL\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_TOTALColumn] = value;
                }
            }

            public decimal SCANNED_PAGE_COPIER {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_COPIERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCANNED_PAGE_COPIER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_COPIERColumn] = value;
                }
            }

            public decimal SCANNED_PAGE_OTHER {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCANNED_PAGE_OTHER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_OTHERColumn] = value;
                }
            }

            public int TONER_LEVEL_BLACK {
                get {
                    try {
                        return ((int)(this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_BLACKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TONER_LEVEL_BLACK\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_BLACKColumn] = value;
                }
            }

            public int TONER_LEVEL_CYAN {
                get {
                    try {
                        return ((int)(this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_CYANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TONER_LEVEL_CYAN\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_CYANColumn] = value;
                }
            }

            public int TONER_LEVEL_YELLOW {
                get {
                    try {
                        return ((int)(this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_YELLOWColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TONER_LEVEL_YELLOW\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_YELLOWColumn] = value;
                }
            }

            public int TONER_LEVEL_MAGENTA {
                get {
                    try {
                        return ((int)(this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_MAGENTAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TONER_LEVEL_MAGENTA\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_MAGENTAColumn] = value;
                }
            }

            public string FIRMWARE_SYSTEM {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.FIRMWARE_SYSTEMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FIRMWARE_SYSTEM\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.FIRMWARE_SYSTEMColumn] = value;
                }
            }

            public string FIRMWARE_ENGINE {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.FIRMWARE_ENGINEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FIRMWARE_ENGINE\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.FIRMWARE_ENGINEColumn] = value;
                }
            }

            public string FIRMWARE_FAX {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.FIRMWARE_FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FIRMWARE_FAX\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.FIRMWARE_FAXColumn] = value;
                }
            }

            public string FIRMWARE_PANEL {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.FIRMWARE_PANELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FIRMWARE_PANEL\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.FIRMWARE_PANELColumn] = value;
                }
            }

            public string FIRMWARE_SCANNER {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.FIRMWARE_SCANNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FIRMWARE_SCANNER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.FIRMWARE_SCANNERColumn] = value;
                }
            }

            public string RESERVED_COLUMN1 {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.RESERVED_COLUMN1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RESERVED_COLUMN1\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.RESERVED_COLUMN1Column] = value;
                }
            }

            public string RESERVED_COLUMN2 {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.RESERVED_COLUMN2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RESERVED_COLUMN2\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.RESERVED_COLUMN2Column] = value;
                }
            }

            public string RESERVED_COLUMN3 {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.RESERVED_COLUMN3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RESERVED_COLUMN3\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.RESERVED_COLUMN3Column] = value;
                }
            }

            public decimal SCANNED_PAGE_FAX {
                get {
                    try {
                        return ((decimal)(this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCANNED_PAGE_FAX\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_FAXColumn] = value;
                }
            }

            public string KM_WSDL_VERSION {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.KM_WSDL_VERSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'KM_WSDL_VERSION\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.KM_WSDL_VERSIONColumn] = value;
                }
            }

            public string SUPPORT_PAC {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_PACColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_PAC\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_PACColumn] = value;
                }
            }

            public string SUPPORT_AUTHENTICATION {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_AUTHENTICATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_AUTHENTICATION\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_AUTHENTICATIONColumn] = value;
                }
            }

            public string SUPPORT_VMB {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_VMBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_VMB\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_VMBColumn] = value;
                }
            }

            public string SUPPORT_STORED_JOB {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_STORED_JOBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_STORED_JOB\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_STORED_JOBColumn] = value;
                }
            }

            public string SUPPORT_HARD_DISK {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.SUPPORT_HARD_DISKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPORT_HARD_DISK\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.SUPPORT_HARD_DISKColumn] = value;
                }
            }

            public string FIRMWARE_FAX_2 {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.FIRMWARE_FAX_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FIRMWARE_FAX_2\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.FIRMWARE_FAX_2Column] = value;
                }
            }

            public string HYPAS_EMB_API {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.HYPAS_EMB_APIColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HYPAS_EMB_API\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.HYPAS_EMB_APIColumn] = value;
                }
            }

            public string FIRMWARE_PANEL_BROWSER {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.FIRMWARE_PANEL_BROWSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FIRMWARE_PANEL_BROWSER\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.FIRMWARE_PANEL_BROWSERColumn] = value;
                }
            }

            public string AVAILABLE_BOX {
                get {
                    try {
                        return ((string)(this[this.tableDEV_DEVICE_INFO.AVAILABLE_BOXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AVAILABLE_BOX\' in table \'DEV_DEVICE_INFO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_DEVICE_INFO.AVAILABLE_BOXColumn] = value;
                }
            }

            public bool IsDISPLAY_NAMENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.DISPLAY_NAMEColumn);
            }

            public void SetDISPLAY_NAMENull() {
                this[this.tableDEV_DEVICE_INFO.DISPLAY_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDEVICE_STATUSNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.DEVICE_STATUSColumn);
            }

            public void SetDEVICE_STATUSNull() {
                this[this.tableDEV_DEVICE_INFO.DEVICE_STATUSColumn] = global::System.Convert.DBNull;
            }

            public bool IsDEVICE_ADDRESSNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.DEVICE_ADDRESSColumn);
            }

            public void SetDEVICE_ADDRESSNull() {
                this[this.tableDEV_DEVICE_INFO.DEVICE_ADDRESSColumn] = global::System.Convert.DBNull;
            }

            public bool IsIP_ADDRESSNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.IP_ADDRESSColumn);
            }

            public void SetIP_ADDRESSNull() {
                this[this.tableDEV_DEVICE_INFO.IP_ADDRESSColumn] = global::System.Convert.DBNull;
            }

            public bool IsIP_ADDRESS_FOR_SORTINGNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.IP_ADDRESS_FOR_SORTINGColumn);
            }

            public void SetIP_ADDRESS_FOR_SORTINGNull() {
                this[this.tableDEV_DEVICE_INFO.IP_ADDRESS_FOR_SORTINGColumn] = global::System.Convert.DBNull;
            }

            public bool IsHOST_NAMENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.HOST_NAMEColumn);
            }

            public void SetHOST_NAMENull() {
                this[this.tableDEV_DEVICE_INFO.HOST_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsMAC_ADDRESSNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.MAC_ADDRESSColumn);
            }

            public void SetMAC_ADDRESSNull() {
                this[this.tableDEV_DEVICE_INFO.MAC_ADDRESSColumn] = global::System.Convert.DBNull;
            }

            public bool IsFIRMWARE_NICNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.FIRMWARE_NICColumn);
            }

            public void SetFIRMWARE_NICNull() {
                this[this.tableDEV_DEVICE_INFO.FIRMWARE_NICColumn] = global::System.Convert.DBNull;
            }

            public bool IsSYS_LOCATIONNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SYS_LOCATIONColumn);
            }

            public void SetSYS_LOCATIONNull() {
                this[this.tableDEV_DEVICE_INFO.SYS_LOCATIONColumn] = global::System.Convert.DBNull;
            }

            public bool IsDESCRIPTIONNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.DESCRIPTIONColumn);
            }

            public void SetDESCRIPTIONNull() {
                this[this.tableDEV_DEVICE_INFO.DESCRIPTIONColumn] = global::System.Convert.DBNull;
            }

            public bool IsMODEL_NAMENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.MODEL_NAMEColumn);
            }

            public void SetMODEL_NAMENull() {
                this[this.tableDEV_DEVICE_INFO.MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsBASE_MODEL_NAMENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.BASE_MODEL_NAMEColumn);
            }

            public void SetBASE_MODEL_NAMENull() {
                this[this.tableDEV_DEVICE_INFO.BASE_MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsBRAND_NAMENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.BRAND_NAMEColumn);
            }

            public void SetBRAND_NAMENull() {
                this[this.tableDEV_DEVICE_INFO.BRAND_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsOEM_BRAND_NAMENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.OEM_BRAND_NAMEColumn);
            }

            public void SetOEM_BRAND_NAMENull() {
                this[this.tableDEV_DEVICE_INFO.OEM_BRAND_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDOCUMENT_PROCESSORNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.DOCUMENT_PROCESSORColumn);
            }

            public void SetDOCUMENT_PROCESSORNull() {
                this[this.tableDEV_DEVICE_INFO.DOCUMENT_PROCESSORColumn] = global::System.Convert.DBNull;
            }

            public bool IsCOLOR_MONONull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.COLOR_MONOColumn);
            }

            public void SetCOLOR_MONONull() {
                this[this.tableDEV_DEVICE_INFO.COLOR_MONOColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINT_SPEEDNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.PRINT_SPEEDColumn);
            }

            public void SetPRINT_SPEEDNull() {
                this[this.tableDEV_DEVICE_INFO.PRINT_SPEEDColumn] = global::System.Convert.DBNull;
            }

            public bool IsSERIAL_NUMBERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SERIAL_NUMBERColumn);
            }

            public void SetSERIAL_NUMBERNull() {
                this[this.tableDEV_DEVICE_INFO.SERIAL_NUMBERColumn] = global::System.Convert.DBNull;
            }

            public bool IsASSET_NUMBERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.ASSET_NUMBERColumn);
            }

            public void SetASSET_NUMBERNull() {
                this[this.tableDEV_DEVICE_INFO.ASSET_NUMBERColumn] = global::System.Convert.DBNull;
            }

            public bool IsTOTAL_MEMORYNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.TOTAL_MEMORYColumn);
            }

            public void SetTOTAL_MEMORYNull() {
                this[this.tableDEV_DEVICE_INFO.TOTAL_MEMORYColumn] = global::System.Convert.DBNull;
            }

            public bool IsFUNCTION_TYPENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.FUNCTION_TYPEColumn);
            }

            public void SetFUNCTION_TYPENull() {
                this[this.tableDEV_DEVICE_INFO.FUNCTION_TYPEColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_DUPLEXERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_DUPLEXERColumn);
            }

            public void SetSUPPORT_DUPLEXERNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_DUPLEXERColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_SCANNERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_SCANNERColumn);
            }

            public void SetSUPPORT_SCANNERNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_SCANNERColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_FAXNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_FAXColumn);
            }

            public void SetSUPPORT_FAXNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_FAXColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_STAPLENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_STAPLEColumn);
            }

            public void SetSUPPORT_STAPLENull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_STAPLEColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_PUNCHNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_PUNCHColumn);
            }

            public void SetSUPPORT_PUNCHNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_PUNCHColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_ADDRESS_BOOKNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_ADDRESS_BOOKColumn);
            }

            public void SetSUPPORT_ADDRESS_BOOKNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_ADDRESS_BOOKColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_DOCUMENT_BOXNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_DOCUMENT_BOXColumn);
            }

            public void SetSUPPORT_DOCUMENT_BOXNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_DOCUMENT_BOXColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_USER_LISTNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_USER_LISTColumn);
            }

            public void SetSUPPORT_USER_LISTNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_USER_LISTColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_JOB_LOGNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_JOB_LOGColumn);
            }

            public void SetSUPPORT_JOB_LOGNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_JOB_LOGColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINTED_PAGE_TOTALNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.PRINTED_PAGE_TOTALColumn);
            }

            public void SetPRINTED_PAGE_TOTALNull() {
                this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_TOTALColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINTED_PAGE_COPIERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.PRINTED_PAGE_COPIERColumn);
            }

            public void SetPRINTED_PAGE_COPIERNull() {
                this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_COPIERColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINTED_PAGE_PRINTERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.PRINTED_PAGE_PRINTERColumn);
            }

            public void SetPRINTED_PAGE_PRINTERNull() {
                this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_PRINTERColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINTED_PAGE_FAXNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.PRINTED_PAGE_FAXColumn);
            }

            public void SetPRINTED_PAGE_FAXNull() {
                this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_FAXColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINTED_PAGE_MONOCHROMENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.PRINTED_PAGE_MONOCHROMEColumn);
            }

            public void SetPRINTED_PAGE_MONOCHROMENull() {
                this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_MONOCHROMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINTED_PAGE_SINGLE_COLORNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.PRINTED_PAGE_SINGLE_COLORColumn);
            }

            public void SetPRINTED_PAGE_SINGLE_COLORNull() {
                this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_SINGLE_COLORColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINTED_PAGE_FULL_COLORNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.PRINTED_PAGE_FULL_COLORColumn);
            }

            public void SetPRINTED_PAGE_FULL_COLORNull() {
                this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_FULL_COLORColumn] = global::System.Convert.DBNull;
            }

            public bool IsPRINTED_PAGE_DUPLEXNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.PRINTED_PAGE_DUPLEXColumn);
            }

            public void SetPRINTED_PAGE_DUPLEXNull() {
                this[this.tableDEV_DEVICE_INFO.PRINTED_PAGE_DUPLEXColumn] = global::System.Convert.DBNull;
            }

            public bool IsSCANNED_PAGE_TOTALNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SCANNED_PAGE_TOTALColumn);
            }

            public void SetSCANNED_PAGE_TOTALNull() {
                this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_TOTALColumn] = global::System.Convert.DBNull;
            }

            public bool IsSCANNED_PAGE_COPIERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SCANNED_PAGE_COPIERColumn);
            }

            public void SetSCANNED_PAGE_COPIERNull() {
                this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_COPIERColumn] = global::System.Convert.DBNull;
            }

            public bool IsSCANNED_PAGE_OTHERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SCANNED_PAGE_OTHERColumn);
            }

            public void SetSCANNED_PAGE_OTHERNull() {
                this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_OTHERColumn] = global::System.Convert.DBNull;
            }

            public bool IsTONER_LEVEL_BLACKNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.TONER_LEVEL_BLACKColumn);
            }

            public void SetTONER_LEVEL_BLACKNull() {
                this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_BLACKColumn] = global::System.Convert.DBNull;
            }

            public bool IsTONER_LEVEL_CYANNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.TONER_LEVEL_CYANColumn);
            }

            public void SetTONER_LEVEL_CYANNull() {
                this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_CYANColumn] = global::System.Convert.DBNull;
            }

            public bool IsTONER_LEVEL_YELLOWNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.TONER_LEVEL_YELLOWColumn);
            }

            public void SetTONER_LEVEL_YELLOWNull() {
                this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_YELLOWColumn] = global::System.Convert.DBNull;
            }

            public bool IsTONER_LEVEL_MAGENTANull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.TONER_LEVEL_MAGENTAColumn);
            }

            public void SetTONER_LEVEL_MAGENTANull() {
                this[this.tableDEV_DEVICE_INFO.TONER_LEVEL_MAGENTAColumn] = global::System.Convert.DBNull;
            }

            public bool IsFIRMWARE_SYSTEMNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.FIRMWARE_SYSTEMColumn);
            }

            public void SetFIRMWARE_SYSTEMNull() {
                this[this.tableDEV_DEVICE_INFO.FIRMWARE_SYSTEMColumn] = global::System.Convert.DBNull;
            }

            public bool IsFIRMWARE_ENGINENull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.FIRMWARE_ENGINEColumn);
            }

            public void SetFIRMWARE_ENGINENull() {
                this[this.tableDEV_DEVICE_INFO.FIRMWARE_ENGINEColumn] = global::System.Convert.DBNull;
            }

            public bool IsFIRMWARE_FAXNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.FIRMWARE_FAXColumn);
            }

            public void SetFIRMWARE_FAXNull() {
                this[this.tableDEV_DEVICE_INFO.FIRMWARE_FAXColumn] = global::System.Convert.DBNull;
            }

            public bool IsFIRMWARE_PANELNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.FIRMWARE_PANELColumn);
            }

            public void SetFIRMWARE_PANELNull() {
                this[this.tableDEV_DEVICE_INFO.FIRMWARE_PANELColumn] = global::System.Convert.DBNull;
            }

            public bool IsFIRMWARE_SCANNERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.FIRMWARE_SCANNERColumn);
            }

            public void SetFIRMWARE_SCANNERNull() {
                this[this.tableDEV_DEVICE_INFO.FIRMWARE_SCANNERColumn] = global::System.Convert.DBNull;
            }

            public bool IsRESERVED_COLUMN1Null() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.RESERVED_COLUMN1Column);
            }

            public void SetRESERVED_COLUMN1Null() {
                this[this.tableDEV_DEVICE_INFO.RESERVED_COLUMN1Column] = global::System.Convert.DBNull;
            }

            public bool IsRESERVED_COLUMN2Null() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.RESERVED_COLUMN2Column);
            }

            public void SetRESERVED_COLUMN2Null() {
                this[this.tableDEV_DEVICE_INFO.RESERVED_COLUMN2Column] = global::System.Convert.DBNull;
            }

            public bool IsRESERVED_COLUMN3Null() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.RESERVED_COLUMN3Column);
            }

            public void SetRESERVED_COLUMN3Null() {
                this[this.tableDEV_DEVICE_INFO.RESERVED_COLUMN3Column] = global::System.Convert.DBNull;
            }

            public bool IsSCANNED_PAGE_FAXNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SCANNED_PAGE_FAXColumn);
            }

            public void SetSCANNED_PAGE_FAXNull() {
                this[this.tableDEV_DEVICE_INFO.SCANNED_PAGE_FAXColumn] = global::System.Convert.DBNull;
            }

            public bool IsKM_WSDL_VERSIONNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.KM_WSDL_VERSIONColumn);
            }

            public void SetKM_WSDL_VERSIONNull() {
                this[this.tableDEV_DEVICE_INFO.KM_WSDL_VERSIONColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_PACNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_PACColumn);
            }

            public void SetSUPPORT_PACNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_PACColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_AUTHENTICATIONNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_AUTHENTICATIONColumn);
            }

            public void SetSUPPORT_AUTHENTICATIONNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_AUTHENTICATIONColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_VMBNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_VMBColumn);
            }

            public void SetSUPPORT_VMBNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_VMBColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_STORED_JOBNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_STORED_JOBColumn);
            }

            public void SetSUPPORT_STORED_JOBNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_STORED_JOBColumn] = global::System.Convert.DBNull;
            }

            public bool IsSUPPORT_HARD_DISKNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.SUPPORT_HARD_DISKColumn);
            }

            public void SetSUPPORT_HARD_DISKNull() {
                this[this.tableDEV_DEVICE_INFO.SUPPORT_HARD_DISKColumn] = global::System.Convert.DBNull;
            }

            public bool IsFIRMWARE_FAX_2Null() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.FIRMWARE_FAX_2Column);
            }

            public void SetFIRMWARE_FAX_2Null() {
                this[this.tableDEV_DEVICE_INFO.FIRMWARE_FAX_2Column] = global::System.Convert.DBNull;
            }

            public bool IsHYPAS_EMB_APINull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.HYPAS_EMB_APIColumn);
            }

            public void SetHYPAS_EMB_APINull() {
                this[this.tableDEV_DEVICE_INFO.HYPAS_EMB_APIColumn] = global::System.Convert.DBNull;
            }

            public bool IsFIRMWARE_PANEL_BROWSERNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.FIRMWARE_PANEL_BROWSERColumn);
            }

            public void SetFIRMWARE_PANEL_BROWSERNull() {
                this[this.tableDEV_DEVICE_INFO.FIRMWARE_PANEL_BROWSERColumn] = global::System.Convert.DBNull;
            }

            public bool IsAVAILABLE_BOXNull() {
                return this.IsNull(this.tableDEV_DEVICE_INFO.AVAILABLE_BOXColumn);
            }

            public void SetAVAILABLE_BOXNull() {
                this[this.tableDEV_DEVICE_INFO.AVAILABLE_BOXColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DEV_OPTION_UNITDataTable : global::System.Data.TypedTableBase<DEV_OPTION_UNITRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnUNIT_CATEGORY;
            private global::System.Data.DataColumn columnUNIT_INDEX;
            private global::System.Data.DataColumn columnUNIT_NAME;

            public DEV_OPTION_UNITDataTable() {
                this.TableName = "DEV_OPTION_UNIT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn UNIT_CATEGORYColumn {
                get {
                    return this.columnUNIT_CATEGORY;
                }
            }

            public global::System.Data.DataColumn UNIT_INDEXColumn {
                get {
                    return this.columnUNIT_INDEX;
                }
            }

            public global::System.Data.DataColumn UNIT_NAMEColumn {
                get {
                    return this.columnUNIT_NAME;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_OPTION_UNITRow this[int index] {
                get {
                    return ((DEV_OPTION_UNITRow)(this.Rows[index]));
                }
            }

            public void AddDEV_OPTION_UNITRow(DEV_OPTION_UNITRow row) {
                this.Rows.Add(row);
            }

            public DEV_OPTION_UNITRow AddDEV_OPTION_UNITRow(string DEVICE_ID, string UNIT_CATEGORY, int UNIT_INDEX, string UNIT_NAME) {
                DEV_OPTION_UNITRow rowDEV_OPTION_UNITRow = ((DEV_OPTION_UNITRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        UNIT_CATEGORY,
                        UNIT_INDEX,
                        UNIT_NAME};
                rowDEV_OPTION_UNITRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_OPTION_UNITRow);
                return rowDEV_OPTION_UNITRow;
            }

            public DEV_OPTION_UNITRow FindByDEVICE_IDUNIT_CATEGORYUNIT_INDEX(string DEVICE_ID, string UNIT_CATEGORY, int UNIT_INDEX) {
                return ((DEV_OPTION_UNITRow)(this.Rows.Find(new object[] {
                            DEVICE_ID,
                            UNIT_CATEGORY,
                            UNIT_INDEX})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_OPTION_UNITDataTable cln = ((DEV_OPTION_UNITDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_OPTION_UNITDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnUNIT_CATEGORY = base.Columns["UNIT_CATEGORY"];
                this.columnUNIT_INDEX = base.Columns["UNIT_INDEX"];
                this.columnUNIT_NAME = base.Columns["UNIT_NAME"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnUNIT_CATEGORY = new global::System.Data.DataColumn("UNIT_CATEGORY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUNIT_CATEGORY);
                this.columnUNIT_INDEX = new global::System.Data.DataColumn("UNIT_INDEX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUNIT_INDEX);
                this.columnUNIT_NAME = new global::System.Data.DataColumn("UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUNIT_NAME);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnUNIT_CATEGORY,
                                this.columnUNIT_INDEX}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnUNIT_CATEGORY.AllowDBNull = false;
                this.columnUNIT_CATEGORY.MaxLength = 64;
                this.columnUNIT_INDEX.AllowDBNull = false;
                this.columnUNIT_NAME.MaxLength = 256;
            }

            public DEV_OPTION_UNITRow NewDEV_OPTION_UNITRow() {
                return ((DEV_OPTION_UNITRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_OPTION_UNITRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_OPTION_UNITRow);
            }

            public void RemoveDEV_OPTION_UNITRow(DEV_OPTION_UNITRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_OPTION_UNITRow : global::System.Data.DataRow {

            private DEV_OPTION_UNITDataTable tableDEV_OPTION_UNIT;

            internal DEV_OPTION_UNITRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_OPTION_UNIT = ((DEV_OPTION_UNITDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEV_OPTION_UNIT.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_OPTION_UNIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_OPTION_UNIT.DEVICE_IDColumn] = value;
                }
            }

            public string UNIT_CATEGORY {
                get {
                    try {
                        return ((string)(this[this.tableDEV_OPTION_UNIT.UNIT_CATEGORYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UNIT_CATEGORY\' in table \'DEV_OPTION_UNIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_OPTION_UNIT.UNIT_CATEGORYColumn] = value;
                }
            }

            public int UNIT_INDEX {
                get {
                    try {
                        return ((int)(this[this.tableDEV_OPTION_UNIT.UNIT_INDEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UNIT_INDEX\' in table \'DEV_OPTION_UNIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_OPTION_UNIT.UNIT_INDEXColumn] = value;
                }
            }

            public string UNIT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_OPTION_UNIT.UNIT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UNIT_NAME\' in table \'DEV_OPTION_UNIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_OPTION_UNIT.UNIT_NAMEColumn] = value;
                }
            }

            public bool IsUNIT_NAMENull() {
                return this.IsNull(this.tableDEV_OPTION_UNIT.UNIT_NAMEColumn);
            }

            public void SetUNIT_NAMENull() {
                this[this.tableDEV_OPTION_UNIT.UNIT_NAMEColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DEV_SERIAL_SUBUNITDataTable : global::System.Data.TypedTableBase<DEV_SERIAL_SUBUNITRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnSUBUNIT_SERIAL_TYPE;
            private global::System.Data.DataColumn columnSUBUNIT_SERIAL_NUMBER;

            public DEV_SERIAL_SUBUNITDataTable() {
                this.TableName = "DEV_SERIAL_SUBUNIT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn SUBUNIT_SERIAL_TYPEColumn {
                get {
                    return this.columnSUBUNIT_SERIAL_TYPE;
                }
            }

            public global::System.Data.DataColumn SUBUNIT_SERIAL_NUMBERColumn {
                get {
                    return this.columnSUBUNIT_SERIAL_NUMBER;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_SERIAL_SUBUNITRow this[int index] {
                get {
                    return ((DEV_SERIAL_SUBUNITRow)(this.Rows[index]));
                }
            }

            public void AddDEV_SERIAL_SUBUNITRow(DEV_SERIAL_SUBUNITRow row) {
                this.Rows.Add(row);
            }

            public DEV_SERIAL_SUBUNITRow AddDEV_SERIAL_SUBUNITRow(string DEVICE_ID, string SUBUNIT_SERIAL_TYPE, string SUBUNIT_SERIAL_NUMBER) {
                DEV_SERIAL_SUBUNITRow rowDEV_SERIAL_SUBUNITRow = ((DEV_SERIAL_SUBUNITRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        SUBUNIT_SERIAL_TYPE,
                        SUBUNIT_SERIAL_NUMBER};
                rowDEV_SERIAL_SUBUNITRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_SERIAL_SUBUNITRow);
                return rowDEV_SERIAL_SUBUNITRow;
            }

            public DEV_SERIAL_SUBUNITRow FindByDEVICE_IDSUBUNIT_SERIAL_TYPE(string DEVICE_ID, string SUBUNIT_SERIAL_TYPE) {
                return ((DEV_SERIAL_SUBUNITRow)(this.Rows.Find(new object[] {
                            DEVICE_ID,
                            SUBUNIT_SERIAL_TYPE})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_SERIAL_SUBUNITDataTable cln = ((DEV_SERIAL_SUBUNITDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_SERIAL_SUBUNITDataTable();
            }

            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnSUBUNIT_SERIAL_TYPE = base.Columns["SUBUNIT_SERIAL_TYPE"];
                this.columnSUBUNIT_SERIAL_NUMBER = base.Columns["SUBUNIT_SERIAL_NUMBER"];
            }

            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnSUBUNIT_SERIAL_TYPE = new global::System.Data.DataColumn("SUBUNIT_SERIAL_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUBUNIT_SERIAL_TYPE);
                this.columnSUBUNIT_SERIAL_NUMBER = new global::System.Data.DataColumn("SUBUNIT_SERIAL_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUBUNIT_SERIAL_NUMBER);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnSUBUNIT_SERIAL_TYPE}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnSUBUNIT_SERIAL_TYPE.AllowDBNull = false;
                this.columnSUBUNIT_SERIAL_TYPE.MaxLength = 64;
                this.columnSUBUNIT_SERIAL_NUMBER.MaxLength = 64;
            }

            public DEV_SERIAL_SUBUNITRow NewDEV_SERIAL_SUBUNITRow() {
                return ((DEV_SERIAL_SUBUNITRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_SERIAL_SUBUNITRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_SERIAL_SUBUNITRow);
            }

            public void RemoveDEV_SERIAL_SUBUNITRow(DEV_SERIAL_SUBUNITRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_SERIAL_SUBUNITRow : global::System.Data.DataRow {

            private DEV_SERIAL_SUBUNITDataTable tableDEV_SERIAL_SUBUNIT;

            internal DEV_SERIAL_SUBUNITRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_SERIAL_SUBUNIT = ((DEV_SERIAL_SUBUNITDataTable)(this.Table));
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEV_SERIAL_SUBUNIT.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_SERIAL_SUBUNIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_SERIAL_SUBUNIT.DEVICE_IDColumn] = value;
                }
            }

            public string SUBUNIT_SERIAL_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableDEV_SERIAL_SUBUNIT.SUBUNIT_SERIAL_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUBUNIT_SERIAL_TYPE\' in table \'DEV_SERIAL_SUBUNIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_SERIAL_SUBUNIT.SUBUNIT_SERIAL_TYPEColumn] = value;
                }
            }

            public string SUBUNIT_SERIAL_NUMBER {
                get {
                    try {
                        return ((string)(this[this.tableDEV_SERIAL_SUBUNIT.SUBUNIT_SERIAL_NUMBERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUBUNIT_SERIAL_NUMBER\' in table \'DEV_SERIAL_SUBUNIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_SERIAL_SUBUNIT.SUBUNIT_SERIAL_NUMBERColumn] = value;
                }
            }

            public bool IsSUBUNIT_SERIAL_NUMBERNull() {
                return this.IsNull(this.tableDEV_SERIAL_SUBUNIT.SUBUNIT_SERIAL_NUMBERColumn);
            }

            public void SetSUBUNIT_SERIAL_NUMBERNull() {
                this[this.tableDEV_SERIAL_SUBUNIT.SUBUNIT_SERIAL_NUMBERColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DEV_MAINTENANCE_KITDataTable : global::System.Data.TypedTableBase<DEV_MAINTENANCE_KITRow> {

            private global::System.Data.DataColumn columnMAINTENANCE_KIT_ID;
            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnMK_KIT_INFO_UTILIZATION;
            private global::System.Data.DataColumn columnMK_KIT_INFO_NAME;
            private global::System.Data.DataColumn columnMK_KIT_INFO_TYPE;
            private global::System.Data.DataColumn columnMK_KIT_INFO_CURRENT_COUNTER;
            private global::System.Data.DataColumn columnMK_KIT_INFO_PRESET_COUNTER;

            public DEV_MAINTENANCE_KITDataTable() {
                this.TableName = "DEV_MAINTENANCE_KIT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn MAINTENANCE_KIT_IDColumn {
                get {
                    return this.columnMAINTENANCE_KIT_ID;
                }
            }

            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            public global::System.Data.DataColumn MK_KIT_INFO_UTILIZATIONColumn {
                get {
                    return this.columnMK_KIT_INFO_UTILIZATION;
                }
            }

            public global::System.Data.DataColumn MK_KIT_INFO_NAMEColumn {
                get {
                    return this.columnMK_KIT_INFO_NAME;
                }
            }

            public global::System.Data.DataColumn MK_KIT_INFO_TYPEColumn {
                get {
                    return this.columnMK_KIT_INFO_TYPE;
                }
            }

            public global::System.Data.DataColumn MK_KIT_INFO_CURRENT_COUNTERColumn {
                get {
                    return this.columnMK_KIT_INFO_CURRENT_COUNTER;
                }
            }

            public global::System.Data.DataColumn MK_KIT_INFO_PRESET_COUNTERColumn {
                get {
                    return this.columnMK_KIT_INFO_PRESET_COUNTER;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DEV_MAINTENANCE_KITRow this[int index] {
                get {
                    return ((DEV_MAINTENANCE_KITRow)(this.Rows[index]));
                }
            }

            public void AddDEV_MAINTENANCE_KITRow(DEV_MAINTENANCE_KITRow row) {
                this.Rows.Add(row);
            }

            public DEV_MAINTENANCE_KITRow AddDEV_MAINTENANCE_KITRow(long MAINTENANCE_KIT_ID, string DEVICE_ID, int MK_KIT_INFO_UTILIZATION, string MK_KIT_INFO_NAME, int MK_KIT_INFO_TYPE, int MK_KIT_INFO_CURRENT_COUNTER, int MK_KIT_INFO_PRESET_COUNTER) {
                DEV_MAINTENANCE_KITRow rowDEV_MAINTENANCE_KITRow = ((DEV_MAINTENANCE_KITRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MAINTENANCE_KIT_ID,
                        DEVICE_ID,
                        MK_KIT_INFO_UTILIZATION,
                        MK_KIT_INFO_NAME,
                        MK_KIT_INFO_TYPE,
                        MK_KIT_INFO_CURRENT_COUNTER,
                        MK_KIT_INFO_PRESET_COUNTER};
                rowDEV_MAINTENANCE_KITRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEV_MAINTENANCE_KITRow);
                return rowDEV_MAINTENANCE_KITRow;
            }

            public DEV_MAINTENANCE_KITRow FindByMAINTENANCE_KIT_ID(long MAINTENANCE_KIT_ID) {
                return ((DEV_MAINTENANCE_KITRow)(this.Rows.Find(new object[] {
                            MAINTENANCE_KIT_ID})));
            }

            public override global::System.Data.DataTable Clone() {
                DEV_MAINTENANCE_KITDataTable cln = ((DEV_MAINTENANCE_KITDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DEV_MAINTENANCE_KITDataTable();
            }

            internal void InitVars() {
                this.columnMAINTENANCE_KIT_ID = base.Columns["MAINTENANCE_KIT_ID"];
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMK_KIT_INFO_UTILIZATION = base.Columns["MK_KIT_INFO_UTILIZATION"];
                this.columnMK_KIT_INFO_NAME = base.Columns["MK_KIT_INFO_NAME"];
                this.columnMK_KIT_INFO_TYPE = base.Columns["MK_KIT_INFO_TYPE"];
                this.columnMK_KIT_INFO_CURRENT_COUNTER = base.Columns["MK_KIT_INFO_CURRENT_COUNTER"];
                this.columnMK_KIT_INFO_PRESET_COUNTER = base.Columns["MK_KIT_INFO_PRESET_COUNTER"];
            }

            private void InitClass() {
                this.columnMAINTENANCE_KIT_ID = new global::System.Data.DataColumn("MAINTENANCE_KIT_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAINTENANCE_KIT_ID);
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnMK_KIT_INFO_UTILIZATION = new global::System.Data.DataColumn("MK_KIT_INFO_UTILIZATION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMK_KIT_INFO_UTILIZATION);
                this.columnMK_KIT_INFO_NAME = new global::System.Data.DataColumn("MK_KIT_INFO_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMK_KIT_INFO_NAME);
                this.columnMK_KIT_INFO_TYPE = new global::System.Data.DataColumn("MK_KIT_INFO_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMK_KIT_INFO_TYPE);
                this.columnMK_KIT_INFO_CURRENT_COUNTER = new global::System.Data.DataColumn("MK_KIT_INFO_CURRENT_COUNTER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMK_KIT_INFO_CURRENT_COUNTER);
                this.columnMK_KIT_INFO_PRESET_COUNTER = new global::System.Data.DataColumn("MK_KIT_INFO_PRESET_COUNTER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMK_KIT_INFO_PRESET_COUNTER);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMAINTENANCE_KIT_ID}, true));
                this.columnMAINTENANCE_KIT_ID.AllowDBNull = false;
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnMK_KIT_INFO_NAME.MaxLength = 64;
            }

            public DEV_MAINTENANCE_KITRow NewDEV_MAINTENANCE_KITRow() {
                return ((DEV_MAINTENANCE_KITRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEV_MAINTENANCE_KITRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DEV_MAINTENANCE_KITRow);
            }

            public void RemoveDEV_MAINTENANCE_KITRow(DEV_MAINTENANCE_KITRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DEV_MAINTENANCE_KITRow : global::System.Data.DataRow {

            private DEV_MAINTENANCE_KITDataTable tableDEV_MAINTENANCE_KIT;

            internal DEV_MAINTENANCE_KITRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDEV_MAINTENANCE_KIT = ((DEV_MAINTENANCE_KITDataTable)(this.Table));
            }

            public long MAINTENANCE_KIT_ID {
                get {
                    try {
                        return ((long)(this[this.tableDEV_MAINTENANCE_KIT.MAINTENANCE_KIT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MAINTENANCE_KIT_ID\' in table \'DEV_MAINTENANCE_KIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_MAINTENANCE_KIT.MAINTENANCE_KIT_IDColumn] = value;
                }
            }

            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableDEV_MAINTENANCE_KIT.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'DEV_MAINTENANCE_KIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_MAINTENANCE_KIT.DEVICE_IDColumn] = value;
                }
            }

            public int MK_KIT_INFO_UTILIZATION {
                get {
                    try {
                        return ((int)(this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_UTILIZATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MK_KIT_INFO_UTILIZATION\' in table \'DEV_MAINTENANCE_KIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_UTILIZATIONColumn] = value;
                }
            }

            public string MK_KIT_INFO_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MK_KIT_INFO_NAME\' in table \'DEV_MAINTENANCE_KIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_NAMEColumn] = value;
                }
            }

            public int MK_KIT_INFO_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MK_KIT_INFO_TYPE\' in table \'DEV_MAINTENANCE_KIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_TYPEColumn] = value;
                }
            }

            public int MK_KIT_INFO_CURRENT_COUNTER {
                get {
                    try {
                        return ((int)(this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_CURRENT_COUNTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MK_KIT_INFO_CURRENT_COUNTER\' in table \'DEV_MAINTENANCE_KIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_CURRENT_COUNTERColumn] = value;
                }
            }

            public int MK_KIT_INFO_PRESET_COUNTER {
                get {
                    try {
                        return ((int)(this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_PRESET_COUNTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MK_KIT_INFO_PRESET_COUNTER\' in table \'DEV_MAINTENANCE_KIT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_PRESET_COUNTERColumn] = value;
                }
            }

            public bool IsMK_KIT_INFO_UTILIZATIONNull() {
                return this.IsNull(this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_UTILIZATIONColumn);
            }

            public void SetMK_KIT_INFO_UTILIZATIONNull() {
                this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_UTILIZATIONColumn] = global::System.Convert.DBNull;
            }

            public bool IsMK_KIT_INFO_NAMENull() {
                return this.IsNull(this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_NAMEColumn);
            }

            public void SetMK_KIT_INFO_NAMENull() {
                this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsMK_KIT_INFO_TYPENull() {
                return this.IsNull(this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_TYPEColumn);
            }

            public void SetMK_KIT_INFO_TYPENull() {
                this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_TYPEColumn] = global::System.Convert.DBNull;
            }

            public bool IsMK_KIT_INFO_CURRENT_COUNTERNull() {
                return this.IsNull(this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_CURRENT_COUNTERColumn);
            }

            public void SetMK_KIT_INFO_CURRENT_COUNTERNull() {
                this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_CURRENT_COUNTERColumn] = global::System.Convert.DBNull;
            }

            public bool IsMK_KIT_INFO_PRESET_COUNTERNull() {
                return this.IsNull(this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_PRESET_COUNTERColumn);
            }

            public void SetMK_KIT_INFO_PRESET_COUNTERNull() {
                this[this.tableDEV_MAINTENANCE_KIT.MK_KIT_INFO_PRESET_COUNTERColumn] = global::System.Convert.DBNull;
            }

        }

    }
}
