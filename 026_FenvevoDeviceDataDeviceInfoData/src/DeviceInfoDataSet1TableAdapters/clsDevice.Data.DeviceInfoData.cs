/*
 * Writes one device row to the database through the adapter's UpdateCommand. It copies 130
 * arguments into that command's 194 parameters by position and then runs the command. The first 65
 * arguments are the new column values and fill parameters 0 to 64. The 65 Original_ arguments fill
 * parameters 65 to 193: DEVICE_ID alone, and every other column as a 0/1 null flag followed by its
 * value. Null strings and empty nullable numbers become DBNull.Value, and the method returns the
 * row count the command reports, opening and closing the connection only as its starting state
 * requires.
 */
namespace Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDataSet1TableAdapters {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.Common;
    using Fenvevo.Device.Data.DeviceInfoData;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class DEV_DEVICE_INFOTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Each column is passed twice, once as a new value and once as an Original_ value. The
        /// column at position k in the new-value list fills parameter k. Its original fills
        /// parameter 65+2k, and its null flag goes to 64+2k for every column except DEVICE_ID,
        /// which has no flag. Example: BRAND_NAME is column 13, so it fills parameter 13, its flag
        /// goes to 90 and its original to 91. DataObjectMethod marks this as the default Update for
        /// designers that list data methods, and DebuggerNonUserCode makes the debugger step over
        /// it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string DEVICE_ID, string DISPLAY_NAME, string DEVICE_STATUS, string DEVICE_ADDRESS, string IP_ADDRESS, string IP_ADDRESS_FOR_SORTING, string HOST_NAME, string MAC_ADDRESS, string FIRMWARE_NIC, string SYS_LOCATION, string DESCRIPTION, string MODEL_NAME, string BASE_MODEL_NAME, string BRAND_NAME, string OEM_BRAND_NAME, string DOCUMENT_PROCESSOR, string COLOR_MONO, global::System.Nullable<int> PRINT_SPEED, string SERIAL_NUMBER, string ASSET_NUMBER, global::System.Nullable<decimal> TOTAL_MEMORY, string FUNCTION_TYPE, string SUPPORT_DUPLEXER, string SUPPORT_SCANNER, string SUPPORT_FAX, string SUPPORT_STAPLE, string SUPPORT_PUNCH, string SUPPORT_ADDRESS_BOOK, string SUPPORT_DOCUMENT_BOX, string SUPPORT_USER_LIST, string SUPPORT_JOB_LOG, global::System.Nullable<decimal> PRINTED_PAGE_TOTAL, global::System.Nullable<decimal> PRINTED_PAGE_COPIER, global::System.Nullable<decimal> PRINTED_PAGE_PRINTER, global::System.Nullable<decimal> PRINTED_PAGE_FAX, global::System.Nullable<decimal> PRINTED_PAGE_MONOCHROME, global::System.Nullable<decimal> PRINTED_PAGE_SINGLE_COLOR, global::System.Nullable<decimal> PRINTED_PAGE_FULL_COLOR, global::System.Nullable<decimal> PRINTED_PAGE_DUPLEX, global::System.Nullable<decimal> SCANNED_PAGE_TOTAL, global::System.Nullable<decimal> SCANNED_PAGE_COPIER, global::System.Nullable<decimal> SCANNED_PAGE_OTHER, global::System.Nullable<int> TONER_LEVEL_BLACK, global::System.Nullable<int> TONER_LEVEL_CYAN, global::System.Nullable<int> TONER_LEVEL_YELLOW, global::System.Nullable<int> TONER_LEVEL_MAGENTA, string FIRMWARE_SYSTEM, string FIRMWARE_ENGINE, string FIRMWARE_FAX, string FIRMWARE_PANEL, string FIRMWARE_SCANNER, string RESERVED_COLUMN1, string RESERVED_COLUMN2, string RESERVED_COLUMN3, global::System.Nullable<decimal> SCANNED_PAGE_FAX, string KM_WSDL_VERSION, string SUPPORT_PAC, string SUPPORT_AUTHENTICATION, string SUPPORT_VMB, string SUPPORT_STORED_JOB, string SUPPORT_HARD_DISK, string FIRMWARE_FAX_2, string HYPAS_EMB_API, string FIRMWARE_PANEL_BROWSER, string AVAILABLE_BOX, string Original_DEVICE_ID, string Original_DISPLAY_NAME, string Original_DEVICE_STATUS, string Original_DEVICE_ADDRESS, string Original_IP_ADDRESS, string Original_IP_ADDRESS_FOR_SORTING, string Original_HOST_NAME, string Original_MAC_ADDRESS, string Original_FIRMWARE_NIC, string Original_SYS_LOCATION, string Original_DESCRIPTION, string Original_MODEL_NAME, string Original_BASE_MODEL_NAME, string Original_BRAND_NAME, string Original_OEM_BRAND_NAME, string Original_DOCUMENT_PROCESSOR, string Original_COLOR_MONO, global::System.Nullable<int> Original_PRINT_SPEED, string Original_SERIAL_NUMBER, string Original_ASSET_NUMBER, global::System.Nullable<decimal> Original_TOTAL_MEMORY, string Original_FUNCTION_TYPE, string Original_SUPPORT_DUPLEXER, string Original_SUPPORT_SCANNER, string Original_SUPPORT_FAX, string Original_SUPPORT_STAPLE, string Original_SUPPORT_PUNCH, string Original_SUPPORT_ADDRESS_BOOK, string Original_SUPPORT_DOCUMENT_BOX, string Original_SUPPORT_USER_LIST, string Original_SUPPORT_JOB_LOG, global::System.Nullable<decimal> Original_PRINTED_PAGE_TOTAL, global::System.Nullable<decimal> Original_PRINTED_PAGE_COPIER, global::System.Nullable<decimal> Original_PRINTED_PAGE_PRINTER, global::System.Nullable<decimal> Original_PRINTED_PAGE_FAX, global::System.Nullable<decimal> Original_PRINTED_PAGE_MONOCHROME, global::System.Nullable<decimal> Original_PRINTED_PAGE_SINGLE_COLOR, global::System.Nullable<decimal> Original_PRINTED_PAGE_FULL_COLOR, global::System.Nullable<decimal> Original_PRINTED_PAGE_DUPLEX, global::System.Nullable<decimal> Original_SCANNED_PAGE_TOTAL, global::System.Nullable<decimal> Original_SCANNED_PAGE_COPIER, global::System.Nullable<decimal> Original_SCANNED_PAGE_OTHER, global::System.Nullable<int> Original_TONER_LEVEL_BLACK, global::System.Nullable<int> Original_TONER_LEVEL_CYAN, global::System.Nullable<int> Original_TONER_LEVEL_YELLOW, global::System.Nullable<int> Original_TONER_LEVEL_MAGENTA, string Original_FIRMWARE_SYSTEM, string Original_FIRMWARE_ENGINE, string Original_FIRMWARE_FAX, string Original_FIRMWARE_PANEL, string Original_FIRMWARE_SCANNER, string Original_RESERVED_COLUMN1, string Original_RESERVED_COLUMN2, string Original_RESERVED_COLUMN3, global::System.Nullable<decimal> Original_SCANNED_PAGE_FAX, string Original_KM_WSDL_VERSION, string Original_SUPPORT_PAC, string Original_SUPPORT_AUTHENTICATION, string Original_SUPPORT_VMB, string Original_SUPPORT_STORED_JOB, string Original_SUPPORT_HARD_DISK, string Original_FIRMWARE_FAX_2, string Original_HYPAS_EMB_API, string Original_FIRMWARE_PANEL_BROWSER, string Original_AVAILABLE_BOX) {
            // DEVICE_ID is the only new value that may not be null. A null raises
            // ArgumentNullException before any parameter is assigned, so nothing is written. An
            // empty string is not null and passes through as an empty string.
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                // Parameters are addressed by position, not by name, so this value must stay first
                // in UpdateCommand.Parameters. If the collection is reordered, every later
                // assignment lands in the wrong column without any error here.
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            // From here through parameter 64, each new string follows one rule. Null becomes
            // DBNull.Value, which the provider sends as SQL NULL, and any other string, empty
            // included, is stored as given. Passing null for DISPLAY_NAME therefore sends NULL to
            // parameter 1; it does not mean "leave unchanged".
            if ((DISPLAY_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(DISPLAY_NAME));
            }
            // DEVICE_STATUS fills parameter 2. No check limits it to a set of known statuses; any
            // string reaches the database as given.
            if ((DEVICE_STATUS == null)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(DEVICE_STATUS));
            }
            // DEVICE_ADDRESS fills parameter 3 and is independent of IP_ADDRESS and HOST_NAME. The
            // method neither derives nor cross-checks one from another.
            if ((DEVICE_ADDRESS == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(DEVICE_ADDRESS));
            }
            // IP_ADDRESS fills parameter 4 as plain text. No parsing or format check is done, so a
            // malformed address is written unchanged.
            if ((IP_ADDRESS == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(IP_ADDRESS));
            }
            // IP_ADDRESS_FOR_SORTING at parameter 5 is a separate argument and is not computed
            // from IP_ADDRESS here. The caller must keep the two consistent, or rows sorted by
            // this column will disagree with the address shown.
            if ((IP_ADDRESS_FOR_SORTING == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(IP_ADDRESS_FOR_SORTING));
            }
            // HOST_NAME fills parameter 6. An empty host name is stored as an empty string, not as
            // NULL, because only a null reference switches to DBNull.
            if ((HOST_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(HOST_NAME));
            }
            // MAC_ADDRESS fills parameter 7 as text with no normalisation, so differing separators
            // or letter case are stored exactly as passed.
            if ((MAC_ADDRESS == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(MAC_ADDRESS));
            }
            // FIRMWARE_NIC fills parameter 8. It is the first of several firmware strings; the
            // others sit at 46 to 50 and at 61 and 63, so they are not contiguous.
            if ((FIRMWARE_NIC == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(FIRMWARE_NIC));
            }
            // SYS_LOCATION fills parameter 9, and DESCRIPTION follows at 10. Both are free text
            // with the same null-to-DBNull rule.
            if ((SYS_LOCATION == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(SYS_LOCATION));
            }
            if ((DESCRIPTION == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(DESCRIPTION));
            }
            // MODEL_NAME at 11 and BASE_MODEL_NAME at 12 are stored independently. Nothing here
            // requires one to be set when the other is.
            if ((MODEL_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(MODEL_NAME));
            }
            if ((BASE_MODEL_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(BASE_MODEL_NAME));
            }
            // BRAND_NAME fills parameter 13. OEM_BRAND_NAME follows at 14 and is likewise
            // optional.
            if ((BRAND_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(BRAND_NAME));
            }
            if ((OEM_BRAND_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((string)(OEM_BRAND_NAME));
            }
            // DOCUMENT_PROCESSOR fills parameter 15. COLOR_MONO at 16 is a string, not a Boolean,
            // so whatever text the caller uses is stored verbatim.
            if ((DOCUMENT_PROCESSOR == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(DOCUMENT_PROCESSOR));
            }
            if ((COLOR_MONO == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((string)(COLOR_MONO));
            }
            // PRINT_SPEED is the first nullable number, and its test is the reverse of the string
            // tests: HasValue selects the value branch, and an empty Nullable<int> selects DBNull.
            // A speed of 0 has a value, so 0 is sent, not NULL.
            if ((PRINT_SPEED.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((int)(PRINT_SPEED.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            // SERIAL_NUMBER fills parameter 18 and ASSET_NUMBER fills 19. Both are optional
            // strings; neither is required to be unique by this method.
            if ((SERIAL_NUMBER == null)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((string)(SERIAL_NUMBER));
            }
            if ((ASSET_NUMBER == null)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((string)(ASSET_NUMBER));
            }
            // TOTAL_MEMORY fills parameter 20 as a decimal. For example, 512 is sent as the
            // decimal 512, and an empty Nullable<decimal> becomes DBNull.
            if ((TOTAL_MEMORY.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((decimal)(TOTAL_MEMORY.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            // FUNCTION_TYPE fills parameter 21 and is the last descriptive column before the
            // capability block.
            if ((FUNCTION_TYPE == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(FUNCTION_TYPE));
            }
            // Parameters 22 to 30 hold the SUPPORT_ columns as strings. A null here becomes SQL
            // NULL, which is distinct from whatever string the caller uses to mean "not
            // supported".
            if ((SUPPORT_DUPLEXER == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(SUPPORT_DUPLEXER));
            }
            if ((SUPPORT_SCANNER == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(SUPPORT_SCANNER));
            }
            // SUPPORT_FAX fills parameter 24. It is stored separately from FIRMWARE_FAX and
            // FIRMWARE_FAX_2, and nothing ties them together.
            if ((SUPPORT_FAX == null)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(SUPPORT_FAX));
            }
            if ((SUPPORT_STAPLE == null)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(SUPPORT_STAPLE));
            }
            // SUPPORT_PUNCH at 26 and SUPPORT_ADDRESS_BOOK at 27 follow the same null-to-DBNull
            // rule as the rest of the block.
            if ((SUPPORT_PUNCH == null)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(SUPPORT_PUNCH));
            }
            if ((SUPPORT_ADDRESS_BOOK == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(SUPPORT_ADDRESS_BOOK));
            }
            // SUPPORT_DOCUMENT_BOX at 28, SUPPORT_USER_LIST at 29 and SUPPORT_JOB_LOG at 30 close
            // the first capability block. Later SUPPORT_ columns resume at 56.
            if ((SUPPORT_DOCUMENT_BOX == null)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(SUPPORT_DOCUMENT_BOX));
            }
            if ((SUPPORT_USER_LIST == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(SUPPORT_USER_LIST));
            }
            if ((SUPPORT_JOB_LOG == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(SUPPORT_JOB_LOG));
            }
            // Parameters 31 to 38 carry printed-page counters as decimals. Each is copied alone:
            // the method does not check that the parts add up to PRINTED_PAGE_TOTAL or that any
            // counter is non-negative.
            if ((PRINTED_PAGE_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((decimal)(PRINTED_PAGE_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_COPIER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((decimal)(PRINTED_PAGE_COPIER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_PRINTER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((decimal)(PRINTED_PAGE_PRINTER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            // PRINTED_PAGE_FAX fills parameter 34. Its fax scan counterpart, SCANNED_PAGE_FAX, is
            // not beside it but at 54.
            if ((PRINTED_PAGE_FAX.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((decimal)(PRINTED_PAGE_FAX.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_MONOCHROME.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((decimal)(PRINTED_PAGE_MONOCHROME.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_SINGLE_COLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((decimal)(PRINTED_PAGE_SINGLE_COLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            // PRINTED_PAGE_FULL_COLOR fills 37 and PRINTED_PAGE_DUPLEX fills 38. A zero count is a
            // value and is sent as 0.
            if ((PRINTED_PAGE_FULL_COLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((decimal)(PRINTED_PAGE_FULL_COLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((PRINTED_PAGE_DUPLEX.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((decimal)(PRINTED_PAGE_DUPLEX.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            // Parameters 39 to 41 carry scan counters as decimals. As with the print counters, the
            // total is not recomputed from its parts.
            if ((SCANNED_PAGE_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((decimal)(SCANNED_PAGE_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((SCANNED_PAGE_COPIER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((decimal)(SCANNED_PAGE_COPIER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((SCANNED_PAGE_OTHER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((decimal)(SCANNED_PAGE_OTHER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            // Parameters 42 to 45 carry the four toner levels as ints in the order black, cyan,
            // yellow, magenta. No range check is made here, so any int, negative included, is sent
            // as given.
            if ((TONER_LEVEL_BLACK.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((int)(TONER_LEVEL_BLACK.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((TONER_LEVEL_CYAN.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((int)(TONER_LEVEL_CYAN.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((TONER_LEVEL_YELLOW.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((int)(TONER_LEVEL_YELLOW.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((TONER_LEVEL_MAGENTA.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((int)(TONER_LEVEL_MAGENTA.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            // Parameters 46 to 50 carry firmware strings for system, engine, fax, panel and
            // scanner, in that order.
            if ((FIRMWARE_SYSTEM == null)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(FIRMWARE_SYSTEM));
            }
            if ((FIRMWARE_ENGINE == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((string)(FIRMWARE_ENGINE));
            }
            if ((FIRMWARE_FAX == null)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(FIRMWARE_FAX));
            }
            if ((FIRMWARE_PANEL == null)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((string)(FIRMWARE_PANEL));
            }
            if ((FIRMWARE_SCANNER == null)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((string)(FIRMWARE_SCANNER));
            }
            // The three RESERVED_COLUMN values at 51 to 53 are written like any other optional
            // string. A null clears the parameter to DBNull just as for named columns.
            if ((RESERVED_COLUMN1 == null)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((string)(RESERVED_COLUMN1));
            }
            if ((RESERVED_COLUMN2 == null)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((string)(RESERVED_COLUMN2));
            }
            if ((RESERVED_COLUMN3 == null)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((string)(RESERVED_COLUMN3));
            }
            // SCANNED_PAGE_FAX sits at 54, after the reserved columns and away from the other scan
            // counters at 39 to 41. The index follows the parameter collection's order, not
            // grouping by meaning, so it must not be moved to sit with them.
            if ((SCANNED_PAGE_FAX.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((decimal)(SCANNED_PAGE_FAX.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            // KM_WSDL_VERSION fills parameter 55 as text.
            if ((KM_WSDL_VERSION == null)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((string)(KM_WSDL_VERSION));
            }
            // Parameters 56 to 60 carry the second capability block of SUPPORT_ strings.
            // SUPPORT_PAC is first at 56.
            if ((SUPPORT_PAC == null)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((string)(SUPPORT_PAC));
            }
            if ((SUPPORT_AUTHENTICATION == null)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((string)(SUPPORT_AUTHENTICATION));
            }
            // SUPPORT_VMB fills 58, SUPPORT_STORED_JOB fills 59 and SUPPORT_HARD_DISK fills 60.
            if ((SUPPORT_VMB == null)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(SUPPORT_VMB));
            }
            if ((SUPPORT_STORED_JOB == null)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((string)(SUPPORT_STORED_JOB));
            }
            if ((SUPPORT_HARD_DISK == null)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(SUPPORT_HARD_DISK));
            }
            // FIRMWARE_FAX_2 fills 61, apart from FIRMWARE_FAX at 48, so each must be passed
            // separately.
            if ((FIRMWARE_FAX_2 == null)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((string)(FIRMWARE_FAX_2));
            }
            // HYPAS_EMB_API fills 62 and FIRMWARE_PANEL_BROWSER fills 63.
            if ((HYPAS_EMB_API == null)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((string)(HYPAS_EMB_API));
            }
            if ((FIRMWARE_PANEL_BROWSER == null)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((string)(FIRMWARE_PANEL_BROWSER));
            }
            // AVAILABLE_BOX at 64 is the last new value. Index 65 begins the Original_ block, so
            // the two halves meet exactly here.
            if ((AVAILABLE_BOX == null)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((string)(AVAILABLE_BOX));
            }
            // A null Original_DEVICE_ID throws, but only after parameters 0 to 64 have already
            // been assigned. Those values remain on the command object, yet the command does not
            // run, so nothing reaches the database.
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                // The original key at 65 has no null flag, unlike every later original. The
                // flag/value pairs therefore start at 66 and not at 65.
                this.Adapter.UpdateCommand.Parameters[65].Value = ((string)(Original_DEVICE_ID));
            }
            // Every nullable original from here on uses two parameters: an int flag set to 1 when
            // the original is null and 0 otherwise, then the value itself, or DBNull when null. A
            // SQL equality test against NULL is never true, so the flag lets the command treat
            // "was NULL" as its own case. For DISPLAY_NAME the pair is 66/67.
            if ((Original_DISPLAY_NAME == null)) {
                // The flag is boxed as an int, not a bool. The parameter's declared type must
                // accept the integers 1 and 0.
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                // In the non-null branch the flag is 0 and the string goes to the value slot. An
                // empty original is non-null, so it gives flag 0 with an empty string, not flag 1.
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[67].Value = ((string)(Original_DISPLAY_NAME));
            }
            // Original_DEVICE_STATUS uses flag 68 and value 69, consistent with 64+2k and 65+2k
            // for k = 2.
            if ((Original_DEVICE_STATUS == null)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[69].Value = ((string)(Original_DEVICE_STATUS));
            }
            // Original_DEVICE_ADDRESS maps to 70/71, and Original_IP_ADDRESS maps to 72/73.
            if ((Original_DEVICE_ADDRESS == null)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[71].Value = ((string)(Original_DEVICE_ADDRESS));
            }
            if ((Original_IP_ADDRESS == null)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[73].Value = ((string)(Original_IP_ADDRESS));
            }
            // Original_IP_ADDRESS_FOR_SORTING maps to 74/75. Like the new value, it is passed
            // separately and not derived from the original IP address.
            if ((Original_IP_ADDRESS_FOR_SORTING == null)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[75].Value = ((string)(Original_IP_ADDRESS_FOR_SORTING));
            }
            // Original_HOST_NAME maps to 76/77, and Original_MAC_ADDRESS maps to 78/79.
            if ((Original_HOST_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[77].Value = ((string)(Original_HOST_NAME));
            }
            if ((Original_MAC_ADDRESS == null)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[79].Value = ((string)(Original_MAC_ADDRESS));
            }
            // Original_FIRMWARE_NIC maps to 80/81. Original_SYS_LOCATION follows at 82/83.
            if ((Original_FIRMWARE_NIC == null)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[81].Value = ((string)(Original_FIRMWARE_NIC));
            }
            if ((Original_SYS_LOCATION == null)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[83].Value = ((string)(Original_SYS_LOCATION));
            }
            // Original_DESCRIPTION maps to 84/85. Original_MODEL_NAME follows at 86/87 and
            // Original_BASE_MODEL_NAME at 88/89.
            if ((Original_DESCRIPTION == null)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[85].Value = ((string)(Original_DESCRIPTION));
            }
            if ((Original_MODEL_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[87].Value = ((string)(Original_MODEL_NAME));
            }
            if ((Original_BASE_MODEL_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[89].Value = ((string)(Original_BASE_MODEL_NAME));
            }
            // Original_BRAND_NAME maps to 90/91; for BRAND_NAME, column 13, that gives flag 64+26
            // = 90 and value 65+26 = 91. Original_OEM_BRAND_NAME follows at 92/93.
            if ((Original_BRAND_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[91].Value = ((string)(Original_BRAND_NAME));
            }
            if ((Original_OEM_BRAND_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[93].Value = ((string)(Original_OEM_BRAND_NAME));
            }
            // Original_DOCUMENT_PROCESSOR maps to 94/95, and Original_COLOR_MONO maps to 96/97.
            if ((Original_DOCUMENT_PROCESSOR == null)) {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[95].Value = ((string)(Original_DOCUMENT_PROCESSOR));
            }
            if ((Original_COLOR_MONO == null)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[97].Value = ((string)(Original_COLOR_MONO));
            }
            // For nullable numbers the branch order flips, but the flag meaning stays the same: 0
            // when there is a value and 1 when there is none. Trace: an original speed of 30 sets
            // 98 to 0 and 99 to 30; a null original sets 98 to 1 and 99 to DBNull.
            if ((Original_PRINT_SPEED.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[99].Value = ((int)(Original_PRINT_SPEED.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            // Original_SERIAL_NUMBER maps to 100/101, and Original_ASSET_NUMBER maps to 102/103.
            if ((Original_SERIAL_NUMBER == null)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[101].Value = ((string)(Original_SERIAL_NUMBER));
            }
            if ((Original_ASSET_NUMBER == null)) {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[103].Value = ((string)(Original_ASSET_NUMBER));
            }
            // Original_TOTAL_MEMORY maps to 104/105 and follows the numeric pattern. An original
            // of 0 counts as a value and gives flag 0 with value 0.
            if ((Original_TOTAL_MEMORY.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[105].Value = ((decimal)(Original_TOTAL_MEMORY.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            // Original_FUNCTION_TYPE maps to 106/107. The original capability strings then run
            // from 108/109 for SUPPORT_DUPLEXER to 124/125 for SUPPORT_JOB_LOG.
            if ((Original_FUNCTION_TYPE == null)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[107].Value = ((string)(Original_FUNCTION_TYPE));
            }
            if ((Original_SUPPORT_DUPLEXER == null)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((string)(Original_SUPPORT_DUPLEXER));
            }
            if ((Original_SUPPORT_SCANNER == null)) {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[111].Value = ((string)(Original_SUPPORT_SCANNER));
            }
            // Original_SUPPORT_FAX maps to 112/113, and Original_SUPPORT_STAPLE maps to 114/115.
            if ((Original_SUPPORT_FAX == null)) {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[113].Value = ((string)(Original_SUPPORT_FAX));
            }
            if ((Original_SUPPORT_STAPLE == null)) {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[115].Value = ((string)(Original_SUPPORT_STAPLE));
            }
            // Original_SUPPORT_PUNCH maps to 116/117, and Original_SUPPORT_ADDRESS_BOOK maps to
            // 118/119.
            if ((Original_SUPPORT_PUNCH == null)) {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[117].Value = ((string)(Original_SUPPORT_PUNCH));
            }
            if ((Original_SUPPORT_ADDRESS_BOOK == null)) {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[119].Value = ((string)(Original_SUPPORT_ADDRESS_BOOK));
            }
            // Original_SUPPORT_DOCUMENT_BOX maps to 120/121, and Original_SUPPORT_USER_LIST maps
            // to 122/123.
            if ((Original_SUPPORT_DOCUMENT_BOX == null)) {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[121].Value = ((string)(Original_SUPPORT_DOCUMENT_BOX));
            }
            if ((Original_SUPPORT_USER_LIST == null)) {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[123].Value = ((string)(Original_SUPPORT_USER_LIST));
            }
            if ((Original_SUPPORT_JOB_LOG == null)) {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[125].Value = ((string)(Original_SUPPORT_JOB_LOG));
            }
            // The original printed-page counters occupy 126 to 141 as eight flag/value pairs. For
            // example, PRINTED_PAGE_TOTAL is column 31, giving flag 64+62 = 126 and value 65+62 =
            // 127.
            if ((Original_PRINTED_PAGE_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[127].Value = ((decimal)(Original_PRINTED_PAGE_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINTED_PAGE_COPIER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[129].Value = ((decimal)(Original_PRINTED_PAGE_COPIER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINTED_PAGE_PRINTER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[131].Value = ((decimal)(Original_PRINTED_PAGE_PRINTER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            // Original_PRINTED_PAGE_FAX maps to 132/133, and Original_PRINTED_PAGE_MONOCHROME maps
            // to 134/135.
            if ((Original_PRINTED_PAGE_FAX.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((decimal)(Original_PRINTED_PAGE_FAX.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINTED_PAGE_MONOCHROME.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[135].Value = ((decimal)(Original_PRINTED_PAGE_MONOCHROME.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINTED_PAGE_SINGLE_COLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((decimal)(Original_PRINTED_PAGE_SINGLE_COLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINTED_PAGE_FULL_COLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[139].Value = ((decimal)(Original_PRINTED_PAGE_FULL_COLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            // Original_PRINTED_PAGE_DUPLEX maps to 140/141, the last printed counter.
            if ((Original_PRINTED_PAGE_DUPLEX.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[141].Value = ((decimal)(Original_PRINTED_PAGE_DUPLEX.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            // The original scan counters take 142 to 147: total at 142/143, copier at 144/145 and
            // other at 146/147. The fax scan original is separate at 172/173.
            if ((Original_SCANNED_PAGE_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[143].Value = ((decimal)(Original_SCANNED_PAGE_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            if ((Original_SCANNED_PAGE_COPIER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[145].Value = ((decimal)(Original_SCANNED_PAGE_COPIER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            if ((Original_SCANNED_PAGE_OTHER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[147].Value = ((decimal)(Original_SCANNED_PAGE_OTHER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            // The original toner levels take 148 to 155 as int pairs. An original black level of
            // 40 sets 148 to 0 and 149 to 40.
            if ((Original_TONER_LEVEL_BLACK.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[149].Value = ((int)(Original_TONER_LEVEL_BLACK.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            if ((Original_TONER_LEVEL_CYAN.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[151].Value = ((int)(Original_TONER_LEVEL_CYAN.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            if ((Original_TONER_LEVEL_YELLOW.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[153].Value = ((int)(Original_TONER_LEVEL_YELLOW.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            if ((Original_TONER_LEVEL_MAGENTA.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[155].Value = ((int)(Original_TONER_LEVEL_MAGENTA.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            // The original firmware strings take 156 to 165: system, engine, fax, panel and
            // scanner, in the same order as their new values at 46 to 50.
            if ((Original_FIRMWARE_SYSTEM == null)) {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[157].Value = ((string)(Original_FIRMWARE_SYSTEM));
            }
            if ((Original_FIRMWARE_ENGINE == null)) {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[159].Value = ((string)(Original_FIRMWARE_ENGINE));
            }
            if ((Original_FIRMWARE_FAX == null)) {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[161].Value = ((string)(Original_FIRMWARE_FAX));
            }
            if ((Original_FIRMWARE_PANEL == null)) {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[163].Value = ((string)(Original_FIRMWARE_PANEL));
            }
            if ((Original_FIRMWARE_SCANNER == null)) {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[165].Value = ((string)(Original_FIRMWARE_SCANNER));
            }
            // The original reserved columns take 166 to 171. They are flagged exactly like named
            // columns, so a null original is passed as flag 1.
            if ((Original_RESERVED_COLUMN1 == null)) {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[167].Value = ((string)(Original_RESERVED_COLUMN1));
            }
            if ((Original_RESERVED_COLUMN2 == null)) {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[169].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[169].Value = ((string)(Original_RESERVED_COLUMN2));
            }
            if ((Original_RESERVED_COLUMN3 == null)) {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[171].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[171].Value = ((string)(Original_RESERVED_COLUMN3));
            }
            // Original_SCANNED_PAGE_FAX maps to 172/173. That follows from its column position 54
            // (64+108 and 65+108), not from its place among the other scan counters.
            if ((Original_SCANNED_PAGE_FAX.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[173].Value = ((decimal)(Original_SCANNED_PAGE_FAX.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[173].Value = global::System.DBNull.Value;
            }
            // Original_KM_WSDL_VERSION maps to 174/175.
            if ((Original_KM_WSDL_VERSION == null)) {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[175].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[175].Value = ((string)(Original_KM_WSDL_VERSION));
            }
            // The second block of original capability strings runs from 176/177 for SUPPORT_PAC to
            // 184/185 for SUPPORT_HARD_DISK.
            if ((Original_SUPPORT_PAC == null)) {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[177].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[177].Value = ((string)(Original_SUPPORT_PAC));
            }
            if ((Original_SUPPORT_AUTHENTICATION == null)) {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[179].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[179].Value = ((string)(Original_SUPPORT_AUTHENTICATION));
            }
            if ((Original_SUPPORT_VMB == null)) {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[181].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[181].Value = ((string)(Original_SUPPORT_VMB));
            }
            // Original_SUPPORT_STORED_JOB maps to 182/183, and Original_SUPPORT_HARD_DISK maps to
            // 184/185.
            if ((Original_SUPPORT_STORED_JOB == null)) {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[183].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[183].Value = ((string)(Original_SUPPORT_STORED_JOB));
            }
            if ((Original_SUPPORT_HARD_DISK == null)) {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[185].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[185].Value = ((string)(Original_SUPPORT_HARD_DISK));
            }
            // Original_FIRMWARE_FAX_2 maps to 186/187, and Original_HYPAS_EMB_API maps to 188/189.
            if ((Original_FIRMWARE_FAX_2 == null)) {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[187].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[187].Value = ((string)(Original_FIRMWARE_FAX_2));
            }
            if ((Original_HYPAS_EMB_API == null)) {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[189].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[189].Value = ((string)(Original_HYPAS_EMB_API));
            }
            // Original_FIRMWARE_PANEL_BROWSER maps to 190/191.
            if ((Original_FIRMWARE_PANEL_BROWSER == null)) {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[191].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[191].Value = ((string)(Original_FIRMWARE_PANEL_BROWSER));
            }
            // Original_AVAILABLE_BOX takes the last pair, 192/193. Because 193 is the highest
            // index used, UpdateCommand must hold at least 194 parameters, or indexing here throws
            // before the command runs.
            if ((Original_AVAILABLE_BOX == null)) {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[193].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[193].Value = ((string)(Original_AVAILABLE_BOX));
            }
            // The starting state is saved before any Open call, so the finally block can tell
            // whether this method opened the connection and should close it again.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // ConnectionState is a flags enum, so the test checks for the Open bit rather than
            // comparing the whole value. Any state without that bit leads to an Open call, and a
            // connection that is already open is reused as it is.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // This Open call sits outside the try, so if it throws, the finally block is not
                // entered and there is no connection left open to close.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows the command affected. A result of 0
                // means no row met the command's conditions, and this method returns that 0 rather
                // than raising an error, so callers must check it.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only if it was exactly Closed on entry. A caller that
                // opened it beforehand keeps it open for further calls. If ExecuteNonQuery throws,
                // this still runs before the exception propagates.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // returnValue is assigned only inside the try. If execution fails, the exception
            // leaves the method and no count is returned.
            return returnValue;
        }
    }
}
#pragma warning restore 1591
