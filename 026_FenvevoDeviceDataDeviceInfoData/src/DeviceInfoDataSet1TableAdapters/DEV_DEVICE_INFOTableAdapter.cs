/*
 * Deletes one row through a prepared delete command by writing the original value of every column
 * into that command's parameters and then running it against the database. The Delete method fills
 * the parameters in a fixed positional order. The device identifier comes first, alone. Each of
 * the other 64 columns then gets a pair: a null flag followed by the value. The connection is
 * opened only if it is not already open, the command runs once, and the connection is closed again
 * only if it was found closed. The affected row count goes back to the caller unchanged.
 */
namespace Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDataSet1TableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class DEV_DEVICE_INFOTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Takes the values a row had when it was read (65 arguments, one per column, in the
        /// declared order) and copies them into the shared DeleteCommand's parameter collection
        /// before executing it. The values stay in those parameters after the call, and the next
        /// call on this adapter overwrites them. The result is whatever ExecuteNonQuery reports as
        /// affected rows. The method is virtual, so a derived class can replace it. The
        /// DataObjectMethod attribute marks it as the default delete method for designers that bind
        /// to data objects.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(string Original_DEVICE_ID, string Original_DISPLAY_NAME, string Original_DEVICE_STATUS, string Original_DEVICE_ADDRESS, string Original_IP_ADDRESS, string Original_IP_ADDRESS_FOR_SORTING, string Original_HOST_NAME, string Original_MAC_ADDRESS, string Original_FIRMWARE_NIC, string Original_SYS_LOCATION, string Original_DESCRIPTION, string Original_MODEL_NAME, string Original_BASE_MODEL_NAME, string Original_BRAND_NAME, string Original_OEM_BRAND_NAME, string Original_DOCUMENT_PROCESSOR, string Original_COLOR_MONO, global::System.Nullable<int> Original_PRINT_SPEED, string Original_SERIAL_NUMBER, string Original_ASSET_NUMBER, global::System.Nullable<decimal> Original_TOTAL_MEMORY, string Original_FUNCTION_TYPE, string Original_SUPPORT_DUPLEXER, string Original_SUPPORT_SCANNER, string Original_SUPPORT_FAX, string Original_SUPPORT_STAPLE, string Original_SUPPORT_PUNCH, string Original_SUPPORT_ADDRESS_BOOK, string Original_SUPPORT_DOCUMENT_BOX, string Original_SUPPORT_USER_LIST, string Original_SUPPORT_JOB_LOG, global::System.Nullable<decimal> Original_PRINTED_PAGE_TOTAL, global::System.Nullable<decimal> Original_PRINTED_PAGE_COPIER, global::System.Nullable<decimal> Original_PRINTED_PAGE_PRINTER, global::System.Nullable<decimal> Original_PRINTED_PAGE_FAX, global::System.Nullable<decimal> Original_PRINTED_PAGE_MONOCHROME, global::System.Nullable<decimal> Original_PRINTED_PAGE_SINGLE_COLOR, global::System.Nullable<decimal> Original_PRINTED_PAGE_FULL_COLOR, global::System.Nullable<decimal> Original_PRINTED_PAGE_DUPLEX, global::System.Nullable<decimal> Original_SCANNED_PAGE_TOTAL, global::System.Nullable<decimal> Original_SCANNED_PAGE_COPIER, global::System.Nullable<decimal> Original_SCANNED_PAGE_OTHER, global::System.Nullable<int> Original_TONER_LEVEL_BLACK, global::System.Nullable<int> Original_TONER_LEVEL_CYAN, global::System.Nullable<int> Original_TONER_LEVEL_YELLOW, global::System.Nullable<int> Original_TONER_LEVEL_MAGENTA, string Original_FIRMWARE_SYSTEM, string Original_FIRMWARE_ENGINE, string Original_FIRMWARE_FAX, string Original_FIRMWARE_PANEL, string Original_FIRMWARE_SCANNER, string Original_RESERVED_COLUMN1, string Original_RESERVED_COLUMN2, string Original_RESERVED_COLUMN3, global::System.Nullable<decimal> Original_SCANNED_PAGE_FAX, string Original_KM_WSDL_VERSION, string Original_SUPPORT_PAC, string Original_SUPPORT_AUTHENTICATION, string Original_SUPPORT_VMB, string Original_SUPPORT_STORED_JOB, string Original_SUPPORT_HARD_DISK, string Original_FIRMWARE_FAX_2, string Original_HYPAS_EMB_API, string Original_FIRMWARE_PANEL_BROWSER, string Original_AVAILABLE_BOX) {
            // The identifier is the only argument that may not be null. A null throws
            // ArgumentNullException before any parameter is written, so the command still holds
            // whatever values an earlier call left in it. An empty string is not null and passes
            // through as a value.
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                // The identifier fills parameter 0 with no flag beside it, so every later pair
                // starts on an odd index. Counting DISPLAY_NAME as column 1, column n uses flag
                // index 2n−1 and value index 2n.
                this.Adapter.DeleteCommand.Parameters[0].Value = ((string)(Original_DEVICE_ID));
            }
            // For each nullable original, the flag parameter becomes 1 when the argument is null
            // and 0 otherwise. The value parameter gets DBNull.Value in the first case and the
            // argument itself in the second. The flag records a missing original apart from the
            // value slot. DISPLAY_NAME is column 1, so it uses indexes 1 and 2.
            if ((Original_DISPLAY_NAME == null)) {
                // The flag is stored as a boxed int literal. Position in the collection alone
                // decides which parameter receives it, not a name.
                this.Adapter.DeleteCommand.Parameters[1].Value = ((object)(1));
                // DBNull.Value is how ADO.NET carries a database null in a parameter value.
                this.Adapter.DeleteCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                // An empty string also lands here, as flag 0 with "" as the value, so it is
                // treated as a real value and not as a null.
                this.Adapter.DeleteCommand.Parameters[1].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[2].Value = ((string)(Original_DISPLAY_NAME));
            }
            // DEVICE_STATUS is column 2. Applying 2n−1 and 2n gives flag 3 and value 4.
            if ((Original_DEVICE_STATUS == null)) {
                this.Adapter.DeleteCommand.Parameters[3].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[3].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[4].Value = ((string)(Original_DEVICE_STATUS));
            }
            // DEVICE_ADDRESS is column 3, which gives indexes 5 and 6. It is a separate argument
            // from the IP and MAC address columns that follow, each with its own pair.
            if ((Original_DEVICE_ADDRESS == null)) {
                this.Adapter.DeleteCommand.Parameters[5].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[5].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[6].Value = ((string)(Original_DEVICE_ADDRESS));
            }
            // IP_ADDRESS is column 4, which gives indexes 7 and 8.
            if ((Original_IP_ADDRESS == null)) {
                this.Adapter.DeleteCommand.Parameters[7].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[7].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[8].Value = ((string)(Original_IP_ADDRESS));
            }
            // IP_ADDRESS_FOR_SORTING has its own pair at 9 and 10. Nothing here derives it from
            // IP_ADDRESS, so the caller must supply both originals as they were read.
            if ((Original_IP_ADDRESS_FOR_SORTING == null)) {
                this.Adapter.DeleteCommand.Parameters[9].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[9].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[10].Value = ((string)(Original_IP_ADDRESS_FOR_SORTING));
            }
            // HOST_NAME is column 6, which gives indexes 11 and 12. The pattern repeats unchanged
            // for every string column. Only the two indexes and the argument differ from block to
            // block.
            if ((Original_HOST_NAME == null)) {
                this.Adapter.DeleteCommand.Parameters[11].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[11].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[12].Value = ((string)(Original_HOST_NAME));
            }
            // MAC_ADDRESS is column 7, which gives indexes 13 and 14. The string is passed exactly
            // as given, with no trimming or case change, so its form must match what was read.
            if ((Original_MAC_ADDRESS == null)) {
                this.Adapter.DeleteCommand.Parameters[13].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[13].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[14].Value = ((string)(Original_MAC_ADDRESS));
            }
            if ((Original_FIRMWARE_NIC == null)) {
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[16].Value = ((string)(Original_FIRMWARE_NIC));
            }
            if ((Original_SYS_LOCATION == null)) {
                this.Adapter.DeleteCommand.Parameters[17].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[17].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[18].Value = ((string)(Original_SYS_LOCATION));
            }
            // DESCRIPTION is column 10, which gives indexes 19 and 20. Long or empty text is
            // passed as is. Only null switches the flag to 1.
            if ((Original_DESCRIPTION == null)) {
                this.Adapter.DeleteCommand.Parameters[19].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[19].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[20].Value = ((string)(Original_DESCRIPTION));
            }
            // MODEL_NAME is column 11 (indexes 21 and 22). BASE_MODEL_NAME follows at 23 and 24.
            // They are independent arguments, and neither is filled from the other.
            if ((Original_MODEL_NAME == null)) {
                this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[22].Value = ((string)(Original_MODEL_NAME));
            }
            if ((Original_BASE_MODEL_NAME == null)) {
                this.Adapter.DeleteCommand.Parameters[23].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[23].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[24].Value = ((string)(Original_BASE_MODEL_NAME));
            }
            if ((Original_BRAND_NAME == null)) {
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[26].Value = ((string)(Original_BRAND_NAME));
            }
            // OEM_BRAND_NAME is column 14, which gives indexes 27 and 28. It is kept apart from
            // BRAND_NAME at 25 and 26.
            if ((Original_OEM_BRAND_NAME == null)) {
                this.Adapter.DeleteCommand.Parameters[27].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[27].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[28].Value = ((string)(Original_OEM_BRAND_NAME));
            }
            if ((Original_DOCUMENT_PROCESSOR == null)) {
                this.Adapter.DeleteCommand.Parameters[29].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[29].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[30].Value = ((string)(Original_DOCUMENT_PROCESSOR));
            }
            // COLOR_MONO is column 16, which gives indexes 31 and 32. It is the last string column
            // before the first nullable number.
            if ((Original_COLOR_MONO == null)) {
                this.Adapter.DeleteCommand.Parameters[31].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[31].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[32].Value = ((string)(Original_COLOR_MONO));
            }
            // Nullable<int> columns test HasValue instead of comparing with null, and the branches
            // come in the opposite order, with the value branch first. The outcome is the same as
            // for strings: flag 0 and the unwrapped int when a value is present, flag 1 and DBNull
            // when not. PRINT_SPEED is column 17, which gives indexes 33 and 34.
            if ((Original_PRINT_SPEED.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[33].Value = ((object)(0));
                // Value is read only inside the HasValue branch, so unwrapping here cannot throw.
                // A speed of 0 is a value: it gives flag 0 and 0, not a null.
                this.Adapter.DeleteCommand.Parameters[34].Value = ((int)(Original_PRINT_SPEED.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[33].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            // SERIAL_NUMBER is column 18 (indexes 35 and 36), and ASSET_NUMBER follows at 37 and
            // 38. Both are plain strings under the usual null rule.
            if ((Original_SERIAL_NUMBER == null)) {
                this.Adapter.DeleteCommand.Parameters[35].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[35].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[36].Value = ((string)(Original_SERIAL_NUMBER));
            }
            if ((Original_ASSET_NUMBER == null)) {
                this.Adapter.DeleteCommand.Parameters[37].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[37].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[38].Value = ((string)(Original_ASSET_NUMBER));
            }
            // TOTAL_MEMORY is a nullable decimal unwrapped to decimal. It is column 20, which
            // gives indexes 39 and 40.
            if ((Original_TOTAL_MEMORY.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[39].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[40].Value = ((decimal)(Original_TOTAL_MEMORY.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[39].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            // FUNCTION_TYPE is column 21, which gives indexes 41 and 42. Strings resume here and
            // run through the SUPPORT_ columns up to index 60.
            if ((Original_FUNCTION_TYPE == null)) {
                this.Adapter.DeleteCommand.Parameters[41].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[41].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[42].Value = ((string)(Original_FUNCTION_TYPE));
            }
            // Each SUPPORT_ column is a string argument, not a bool. Whatever text was read, such
            // as a marker character or word, must be passed back exactly. SUPPORT_DUPLEXER is
            // column 22, which gives indexes 43 and 44.
            if ((Original_SUPPORT_DUPLEXER == null)) {
                this.Adapter.DeleteCommand.Parameters[43].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[43].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[44].Value = ((string)(Original_SUPPORT_DUPLEXER));
            }
            if ((Original_SUPPORT_SCANNER == null)) {
                this.Adapter.DeleteCommand.Parameters[45].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[45].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[46].Value = ((string)(Original_SUPPORT_SCANNER));
            }
            if ((Original_SUPPORT_FAX == null)) {
                this.Adapter.DeleteCommand.Parameters[47].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[47].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[48].Value = ((string)(Original_SUPPORT_FAX));
            }
            if ((Original_SUPPORT_STAPLE == null)) {
                this.Adapter.DeleteCommand.Parameters[49].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[49].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[50].Value = ((string)(Original_SUPPORT_STAPLE));
            }
            // SUPPORT_PUNCH is column 26, which gives indexes 51 and 52.
            if ((Original_SUPPORT_PUNCH == null)) {
                this.Adapter.DeleteCommand.Parameters[51].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[51].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[52].Value = ((string)(Original_SUPPORT_PUNCH));
            }
            if ((Original_SUPPORT_ADDRESS_BOOK == null)) {
                this.Adapter.DeleteCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[54].Value = ((string)(Original_SUPPORT_ADDRESS_BOOK));
            }
            if ((Original_SUPPORT_DOCUMENT_BOX == null)) {
                this.Adapter.DeleteCommand.Parameters[55].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[55].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[56].Value = ((string)(Original_SUPPORT_DOCUMENT_BOX));
            }
            if ((Original_SUPPORT_USER_LIST == null)) {
                this.Adapter.DeleteCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[58].Value = ((string)(Original_SUPPORT_USER_LIST));
            }
            // SUPPORT_JOB_LOG is column 30, which gives indexes 59 and 60. It closes the first run
            // of SUPPORT_ strings.
            if ((Original_SUPPORT_JOB_LOG == null)) {
                this.Adapter.DeleteCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[60].Value = ((string)(Original_SUPPORT_JOB_LOG));
            }
            // The page counters are nullable decimals. A counter of zero is a value: HasValue is
            // true, so the pair is flag 0 and 0m, distinct from a missing counter.
            // PRINTED_PAGE_TOTAL is column 31, which gives indexes 61 and 62.
            if ((Original_PRINTED_PAGE_TOTAL.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[62].Value = ((decimal)(Original_PRINTED_PAGE_TOTAL.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            // Each counter is passed on its own. Nothing here checks that the copier, printer and
            // fax counts add up to the total. PRINTED_PAGE_COPIER uses indexes 63 and 64.
            if ((Original_PRINTED_PAGE_COPIER.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[64].Value = ((decimal)(Original_PRINTED_PAGE_COPIER.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINTED_PAGE_PRINTER.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[66].Value = ((decimal)(Original_PRINTED_PAGE_PRINTER.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINTED_PAGE_FAX.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[68].Value = ((decimal)(Original_PRINTED_PAGE_FAX.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            // PRINTED_PAGE_MONOCHROME is column 35, which gives indexes 69 and 70. The colour
            // counters that follow take 71 to 74.
            if ((Original_PRINTED_PAGE_MONOCHROME.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[70].Value = ((decimal)(Original_PRINTED_PAGE_MONOCHROME.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINTED_PAGE_SINGLE_COLOR.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[72].Value = ((decimal)(Original_PRINTED_PAGE_SINGLE_COLOR.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINTED_PAGE_FULL_COLOR.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[74].Value = ((decimal)(Original_PRINTED_PAGE_FULL_COLOR.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            // PRINTED_PAGE_DUPLEX is column 38, which gives indexes 75 and 76. It is the last
            // printed-page counter.
            if ((Original_PRINTED_PAGE_DUPLEX.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[76].Value = ((decimal)(Original_PRINTED_PAGE_DUPLEX.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            // The scanned counters at 77 to 82 use the same decimal pattern as the printed ones.
            // SCANNED_PAGE_TOTAL is column 39.
            if ((Original_SCANNED_PAGE_TOTAL.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[78].Value = ((decimal)(Original_SCANNED_PAGE_TOTAL.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((Original_SCANNED_PAGE_COPIER.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[80].Value = ((decimal)(Original_SCANNED_PAGE_COPIER.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            if ((Original_SCANNED_PAGE_OTHER.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[82].Value = ((decimal)(Original_SCANNED_PAGE_OTHER.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            // Toner levels are nullable ints unwrapped to int. No range check is applied, so any
            // int the caller read is passed through. TONER_LEVEL_BLACK is column 42, which gives
            // indexes 83 and 84.
            if ((Original_TONER_LEVEL_BLACK.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[84].Value = ((int)(Original_TONER_LEVEL_BLACK.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((Original_TONER_LEVEL_CYAN.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[86].Value = ((int)(Original_TONER_LEVEL_CYAN.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((Original_TONER_LEVEL_YELLOW.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[88].Value = ((int)(Original_TONER_LEVEL_YELLOW.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            // TONER_LEVEL_MAGENTA is column 45, which gives indexes 89 and 90. The argument order
            // is black, cyan, yellow, magenta, and the indexes follow that order.
            if ((Original_TONER_LEVEL_MAGENTA.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[90].Value = ((int)(Original_TONER_LEVEL_MAGENTA.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            // Strings resume with the firmware columns. FIRMWARE_SYSTEM is column 46, which gives
            // indexes 91 and 92.
            if ((Original_FIRMWARE_SYSTEM == null)) {
                this.Adapter.DeleteCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[92].Value = ((string)(Original_FIRMWARE_SYSTEM));
            }
            if ((Original_FIRMWARE_ENGINE == null)) {
                this.Adapter.DeleteCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[94].Value = ((string)(Original_FIRMWARE_ENGINE));
            }
            // FIRMWARE_FAX is column 48 (indexes 95 and 96). The separate FIRMWARE_FAX_2 argument
            // appears much later, at 121 and 122.
            if ((Original_FIRMWARE_FAX == null)) {
                this.Adapter.DeleteCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[96].Value = ((string)(Original_FIRMWARE_FAX));
            }
            if ((Original_FIRMWARE_PANEL == null)) {
                this.Adapter.DeleteCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[98].Value = ((string)(Original_FIRMWARE_PANEL));
            }
            // FIRMWARE_SCANNER is column 50, which gives indexes 99 and 100.
            if ((Original_FIRMWARE_SCANNER == null)) {
                this.Adapter.DeleteCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[100].Value = ((string)(Original_FIRMWARE_SCANNER));
            }
            // The reserved columns take part like any other column and need their originals too. A
            // null gives flag 1 and DBNull. RESERVED_COLUMN1 to RESERVED_COLUMN3 take indexes 101
            // to 106.
            if ((Original_RESERVED_COLUMN1 == null)) {
                this.Adapter.DeleteCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[102].Value = ((string)(Original_RESERVED_COLUMN1));
            }
            if ((Original_RESERVED_COLUMN2 == null)) {
                this.Adapter.DeleteCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[104].Value = ((string)(Original_RESERVED_COLUMN2));
            }
            if ((Original_RESERVED_COLUMN3 == null)) {
                this.Adapter.DeleteCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[106].Value = ((string)(Original_RESERVED_COLUMN3));
            }
            // SCANNED_PAGE_FAX sits at 107 and 108, after the reserved columns, not beside the
            // other scanned counters at 77 to 82. Indexes follow argument order, not subject.
            // Adding or moving a column means renumbering every later index, in step with the
            // command's parameter collection.
            if ((Original_SCANNED_PAGE_FAX.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[107].Value = ((object)(0));
                // The decimal is unwrapped only after HasValue is checked, the same as for the
                // other counters.
                this.Adapter.DeleteCommand.Parameters[108].Value = ((decimal)(Original_SCANNED_PAGE_FAX.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            // KM_WSDL_VERSION is column 55, which gives indexes 109 and 110. It is a string with
            // the usual null rule.
            if ((Original_KM_WSDL_VERSION == null)) {
                this.Adapter.DeleteCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[110].Value = ((string)(Original_KM_WSDL_VERSION));
            }
            // SUPPORT_PAC opens a second run of SUPPORT_ strings at 111 and 112. The run continues
            // through SUPPORT_HARD_DISK at 119 and 120.
            if ((Original_SUPPORT_PAC == null)) {
                this.Adapter.DeleteCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[112].Value = ((string)(Original_SUPPORT_PAC));
            }
            if ((Original_SUPPORT_AUTHENTICATION == null)) {
                this.Adapter.DeleteCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[114].Value = ((string)(Original_SUPPORT_AUTHENTICATION));
            }
            if ((Original_SUPPORT_VMB == null)) {
                this.Adapter.DeleteCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[116].Value = ((string)(Original_SUPPORT_VMB));
            }
            if ((Original_SUPPORT_STORED_JOB == null)) {
                this.Adapter.DeleteCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[118].Value = ((string)(Original_SUPPORT_STORED_JOB));
            }
            // SUPPORT_HARD_DISK is column 60, which gives indexes 119 and 120.
            if ((Original_SUPPORT_HARD_DISK == null)) {
                this.Adapter.DeleteCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[120].Value = ((string)(Original_SUPPORT_HARD_DISK));
            }
            // FIRMWARE_FAX_2 is column 61, which gives indexes 121 and 122. It is independent of
            // FIRMWARE_FAX at 95 and 96.
            if ((Original_FIRMWARE_FAX_2 == null)) {
                this.Adapter.DeleteCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[122].Value = ((string)(Original_FIRMWARE_FAX_2));
            }
            // HYPAS_EMB_API is column 62, which gives indexes 123 and 124.
            if ((Original_HYPAS_EMB_API == null)) {
                this.Adapter.DeleteCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[124].Value = ((string)(Original_HYPAS_EMB_API));
            }
            // FIRMWARE_PANEL_BROWSER is column 63, which gives indexes 125 and 126. It is separate
            // from FIRMWARE_PANEL at 97 and 98.
            if ((Original_FIRMWARE_PANEL_BROWSER == null)) {
                this.Adapter.DeleteCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[126].Value = ((string)(Original_FIRMWARE_PANEL_BROWSER));
            }
            // AVAILABLE_BOX is the last column, number 64, at indexes 127 and 128. The command
            // therefore needs at least 129 parameters. With fewer, the positional indexer throws
            // partway through, after the earlier parameters have already been overwritten.
            if ((Original_AVAILABLE_BOX == null)) {
                this.Adapter.DeleteCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[128].Value = ((string)(Original_AVAILABLE_BOX));
            }
            // The state is captured before anything is opened, so the finally block can return the
            // connection to how the caller left it.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // ConnectionState is a flags enum, so only the Open bit is tested rather than the
            // whole value. For example, Open combined with Executing is 5, and 5 AND 1 = 1, so no
            // second Open is attempted. Closed is 0, and 0 AND 1 = 0, so the connection is opened.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Open runs before the try block. If it throws, the finally block is never reached
                // and no Close is attempted on a connection that did not open.
                this.Adapter.DeleteCommand.Connection.Open();
            }
            // The variable is declared outside the try block so it can still be read after the
            // finally block has run.
            int returnValue;
            try {
                // The command runs exactly once, with no retry. If it throws, the finally block
                // still runs and the exception then reaches the caller, so nothing is returned.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Closing happens only when this method found the connection Closed. A connection
                // the caller opened beforehand stays open, so several calls can share it without
                // each one reconnecting.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            // The row count from ExecuteNonQuery is returned as is. A result of 0 does not throw,
            // so any caller that relies on a row having been deleted must check the number itself.
            return returnValue;
        }
    }
}
