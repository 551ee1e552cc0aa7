namespace Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class DEV_DEVICE_INFOTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(
                    string DEVICE_ID, 
                    string DISPLAY_NAME, 
                    string DEVICE_STATUS, 
                    string DEVICE_ADDRESS, 
                    string IP_ADDRESS, 
                    string IP_ADDRESS_FOR_SORTING, 
                    string HOST_NAME, 
                    string MAC_ADDRESS, 
                    string FIRMWARE_NIC, 
                    string SYS_LOCATION, 
                    string DESCRIPTION, 
                    string MODEL_NAME, 
                    string BASE_MODEL_NAME, 
                    string BRAND_NAME, 
                    string OEM_BRAND_NAME, 
                    string DOCUMENT_PROCESSOR, 
                    string COLOR_MONO, 
                    System.Nullable<int> PRINT_SPEED, 
                    string SERIAL_NUMBER, 
                    string ASSET_NUMBER, 
                    System.Nullable<decimal> TOTAL_MEMORY, 
                    string FUNCTION_TYPE, 
                    string SUPPORT_DUPLEXER, 
                    string SUPPORT_SCANNER, 
                    string SUPPORT_FAX, 
                    string SUPPORT_STAPLE, 
                    string SUPPORT_PUNCH, 
                    string SUPPORT_ADDRESS_BOOK, 
                    string SUPPORT_DOCUMENT_BOX, 
                    string SUPPORT_USER_LIST, 
                    string SUPPORT_JOB_LOG, 
                    System.Nullable<decimal> PRINTED_PAGE_TOTAL, 
                    System.Nullable<decimal> PRINTED_PAGE_COPIER, 
                    System.Nullable<decimal> PRINTED_PAGE_PRINTER, 
                    System.Nullable<decimal> PRINTED_PAGE_FAX, 
                    System.Nullable<decimal> PRINTED_PAGE_MONOCHROME, 
                    System.Nullable<decimal> PRINTED_PAGE_SINGLE_COLOR, 
                    System.Nullable<decimal> PRINTED_PAGE_FULL_COLOR, 
                    System.Nullable<decimal> PRINTED_PAGE_DUPLEX, 
                    System.Nullable<decimal> SCANNED_PAGE_TOTAL, 
                    System.Nullable<decimal> SCANNED_PAGE_COPIER, 
                    System.Nullable<decimal> SCANNED_PAGE_OTHER, 
                    System.Nullable<int> TONER_LEVEL_BLACK, 
                    System.Nullable<int> TONER_LEVEL_CYAN, 
                    System.Nullable<int> TONER_LEVEL_YELLOW, 
                    System.Nullable<int> TONER_LEVEL_MAGENTA, 
                    string FIRMWARE_SYSTEM, 
                    string FIRMWARE_ENGINE, 
                    string FIRMWARE_FAX, 
                    string FIRMWARE_PANEL, 
                    string FIRMWARE_SCANNER, 
                    string RESERVED_COLUMN1, 
                    string RESERVED_COLUMN2, 
                    string RESERVED_COLUMN3, 
                    System.Nullable<decimal> SCANNED_PAGE_FAX, 
                    string KM_WSDL_VERSION, 
                    string SUPPORT_PAC, 
                    string SUPPORT_AUTHENTICATION, 
                    string SUPPORT_VMB, 
                    string SUPPORT_STORED_JOB, 
                    string SUPPORT_HARD_DISK, 
                    string FIRMWARE_FAX_2, 
                    string HYPAS_EMB_API, 
                    string FIRMWARE_PANEL_BROWSER, 
                    string AVAILABLE_BOX) {
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((DISPLAY_NAME == null)) {
                this.Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(DISPLAY_NAME));
            }
            if ((DEVICE_STATUS == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(DEVICE_STATUS));
            }
            if ((DEVICE_ADDRESS == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(DEVICE_ADDRESS));
            }
            if ((IP_ADDRESS == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(IP_ADDRESS));
            }
            if ((IP_ADDRESS_FOR_SORTING == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(IP_ADDRESS_FOR_SORTING));
            }
            if ((HOST_NAME == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(HOST_NAME));
            }
            if ((MAC_ADDRESS == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(MAC_ADDRESS));
            }
            if ((FIRMWARE_NIC == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(FIRMWARE_NIC));
            }
            if ((SYS_LOCATION == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(SYS_LOCATION));
            }
            if ((DESCRIPTION == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(DESCRIPTION));
            }
            if ((MODEL_NAME == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(MODEL_NAME));
            }
            if ((BASE_MODEL_NAME == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(BASE_MODEL_NAME));
            }
            if ((BRAND_NAME == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(BRAND_NAME));
            }
            if ((OEM_BRAND_NAME == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(OEM_BRAND_NAME));
            }
            if ((DOCUMENT_PROCESSOR == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(DOCUMENT_PROCESSOR));
            }
            if ((COLOR_MONO == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(COLOR_MONO));
            }
            if ((PRINT_SPEED.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((int)(PRINT_SPEED.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((SERIAL_NUMBER == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(SERIAL_NUMBER));
            }
            if ((ASSET_NUMBER == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(ASSET_NUMBER));
            }
            if ((TOTAL_MEMORY.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((decimal)(TOTAL_MEMORY.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((FUNCTION_TYPE == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(FUNCTION_TYPE));
            }
            if ((SUPPORT_DUPLEXER == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(SUPPORT_DUPLEXER));
            }
            if ((SUPPORT_SCANNER == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(SUPPORT_SCANNER));
            }
            if ((SUPPORT_FAX == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(SUPPORT_FAX));
            }
            if ((SUPPORT_STAPLE == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(SUPPORT_STAPLE));
            }
            if ((SUPPORT_PUNCH == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(SUPPORT_PUNCH));
            }
            if ((SUPPORT_ADDRESS_BOOK == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(SUPPORT_ADDRESS_BOOK));
            }
            if ((SUPPORT_DOCUMENT_BOX == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(SUPPORT_DOCUMENT_BOX));
            }
            if ((SUPPORT_USER_LIST == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(SUPPORT_USER_LIST));
            }
            if ((SUPPORT_JOB_LOG == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(SUPPORT_JOB_LOG));
            }
            if ((PRINTED_PAGE_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((decimal)(PRINTED_PAGE_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_COPIER.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((decimal)(PRINTED_PAGE_COPIER.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_PRINTER.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((decimal)(PRINTED_PAGE_PRINTER.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_FAX.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((decimal)(PRINTED_PAGE_FAX.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_MONOCHROME.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((decimal)(PRINTED_PAGE_MONOCHROME.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_SINGLE_COLOR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((decimal)(PRINTED_PAGE_SINGLE_COLOR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_FULL_COLOR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((decimal)(PRINTED_PAGE_FULL_COLOR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_DUPLEX.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((decimal)(PRINTED_PAGE_DUPLEX.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((SCANNED_PAGE_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((decimal)(SCANNED_PAGE_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((SCANNED_PAGE_COPIER.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((decimal)(SCANNED_PAGE_COPIER.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((SCANNED_PAGE_OTHER.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((decimal)(SCANNED_PAGE_OTHER.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((TONER_LEVEL_BLACK.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((int)(TONER_LEVEL_BLACK.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((TONER_LEVEL_CYAN.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((int)(TONER_LEVEL_CYAN.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((TONER_LEVEL_YELLOW.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((int)(TONER_LEVEL_YELLOW.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((TONER_LEVEL_MAGENTA.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((int)(TONER_LEVEL_MAGENTA.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((FIRMWARE_SYSTEM == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(FIRMWARE_SYSTEM));
            }
            if ((FIRMWARE_ENGINE == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(FIRMWARE_ENGINE));
            }
            if ((FIRMWARE_FAX == null)) {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(FIRMWARE_FAX));
            }
            if ((FIRMWARE_PANEL == null)) {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = ((string)(FIRMWARE_PANEL));
            }
            if ((FIRMWARE_SCANNER == null)) {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = ((string)(FIRMWARE_SCANNER));
            }
            if ((RESERVED_COLUMN1 == null)) {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((string)(RESERVED_COLUMN1));
            }
            if ((RESERVED_COLUMN2 == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(RESERVED_COLUMN2));
            }
            if ((RESERVED_COLUMN3 == null)) {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = ((string)(RESERVED_COLUMN3));
            }
            if ((SCANNED_PAGE_FAX.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((decimal)(SCANNED_PAGE_FAX.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((KM_WSDL_VERSION == null)) {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = ((string)(KM_WSDL_VERSION));
            }
            if ((SUPPORT_PAC == null)) {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = ((string)(SUPPORT_PAC));
            }
            if ((SUPPORT_AUTHENTICATION == null)) {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = ((string)(SUPPORT_AUTHENTICATION));
            }
            if ((SUPPORT_VMB == null)) {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = ((string)(SUPPORT_VMB));
            }
            if ((SUPPORT_STORED_JOB == null)) {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = ((string)(SUPPORT_STORED_JOB));
            }
            if ((SUPPORT_HARD_DISK == null)) {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = ((string)(SUPPORT_HARD_DISK));
            }
            if ((FIRMWARE_FAX_2 == null)) {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = ((string)(FIRMWARE_FAX_2));
            }
            if ((HYPAS_EMB_API == null)) {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = ((string)(HYPAS_EMB_API));
            }
            if ((FIRMWARE_PANEL_BROWSER == null)) {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = ((string)(FIRMWARE_PANEL_BROWSER));
            }
            if ((AVAILABLE_BOX == null)) {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = ((string)(AVAILABLE_BOX));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
