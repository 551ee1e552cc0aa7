/*
 * Collects the string key names for address-book data as protected constants, so only KMConstants
 * and types derived from it can use them. Being const, each value is copied into the code that
 * uses it at compile time, so changing a value means recompiling those users. The names fall into
 * blocks. A general block holds counts, limits and lock settings, then come a personal-entry
 * block, per-destination blocks for send, FTP, SMB, fax and e-mail info, and a group block with
 * its member tables. Most of these blocks follow the same shape: an info name, a table, an entry,
 * an index, then field names.
 */
namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController
{
    /// <summary>
    /// Has no public members, so it is only useful as a base class. A derived controller inherits
    /// these names and uses them directly without qualification.
    /// </summary>
    public class KMConstants
    {
        /// <summary>
        /// General block: version, group-member data size, update count, the personal and group
        /// total counts and their counter maxima, lock and security settings, minimum ID-check
        /// values and deleted-ID keys. KM_ADDR_SECURTY_LOCK_MODE, KM_ADDR_SECURITY_LOCK and
        /// KM_ADDR_SECURITY_MODE are three separate constants with three separate values, so pick
        /// the one whose exact string is needed.
        /// </summary>
        protected const string KM_ADDR_GENERAL                     = "kmAddrGeneral"             ;
        protected const string KM_ADDR_VERSION                     = "kmAddrVersion"             ;
        protected const string KM_ADDR_GRP_MBR_DATA_SIZE           = "kmAddrGrpMbrDataSize"      ;
        protected const string KM_ADDR_UPDATE_COUNT                = "kmAddrUpdateCount"         ;
        protected const string KM_ADDR_PERSONAL_TOTAL_COUNT        = "kmAddrPersonalTotalCount"  ;
        protected const string KM_ADDR_GRP_TOTAL_COUNT             = "kmAddrGrpTotalCount"       ;
        protected const string KM_ADD_PERSONAL_COUNTER_MAX         = "kmAddPersonalCounterMax"   ;
        protected const string KM_ADD_GRP_COUNTER_MAX              = "kmAddGrpCounterMax"        ;
        protected const string KM_ADDR_SECURTY_LOCK_MODE           = "kmAddrSecurtyLockMode"     ;
        protected const string KM_ADDR_SECURITY_LOCK               = "kmAddrSecurityLock"        ;
        protected const string KM_ADDR_PERSONAL_IDCHECK_MIN        = "kmAddrPersonalIDcheckMin"  ;
        protected const string KM_ADDR_GRP_IDCHECK_MIN             = "kmAddrGrpIDcheckMin"       ;
        protected const string KM_ADDR_PERSONAL_IDDEL              = "kmAddrPersonalIDdel"       ;
        protected const string KM_ADDR_GRP_IDDEL                   = "kmAddrGrpIDdel"            ;
        protected const string KM_ADDR_SECURITY_MODE               = "kmAddrSecurityMode"        ;
        /// <summary>
        /// User-ID keys: a check minimum, a per-person maximum, and a list shaped as table, entry
        /// and index, followed by the unreserved list key.
        /// </summary>
        protected const string KM_ADDR_USERL_DCHECK_MIN            = "kmAddrUserlDcheckMin"      ;
        protected const string KM_ADDR_PERSONAL_USER_ID_MAX        = "kmAddrPersonalUserIDMax"   ;
        protected const string KM_ADDR_USER_ID_LIST_TABLE          = "kmAddrUserIDListTable"     ;
        protected const string KM_ADDR_USER_ID_LIST_ENTRY          = "kmAddrUserIDListEntry"     ;
        protected const string KM_ADDR_USER_ID_LISTINDEX           = "kmAddrUserIDListindex"     ;
        protected const string KM_ADDR_UNRESERVED_USERL_ID_LIST    = "kmAddrUnreservedUserlIDList";
        /// <summary>
        /// Personal-entry block. The info, table and entry names lead to rows keyed by
        /// KM_ADDR_PERSONAL_IDINDEX, and each row carries an ID check, a name, a kana name and a
        /// user ID.
        /// </summary>
        protected const string KM_ADDR_PERSONAL                    = "kmAddrPersonal"            ;
        protected const string KM_ADDR_PERSONAL_INFO               = "kmAddrPersonalInfo"        ;
        protected const string KM_ADDR_PERSONAL_INFO_TABLE         = "kmAddrPersonalInfoTable"   ;
        protected const string KM_ADDR_PERSONAL_INFO_ENTRY         = "kmAddrPersonalInfoEntry"   ;
        protected const string KM_ADDR_PERSONAL_IDINDEX            = "kmAddrPersonalIDindex"     ;
        protected const string KM_ADDR_PERSONAL_IDCHECK            = "kmAddrPersonalIDcheck"     ;
        protected const string KM_ADDR_PERSONAL_NAME               = "kmAddrPersonalName"        ;
        protected const string KM_ADDR_PERSONAL_KANA               = "kmAddrPersonalKana"        ;
        protected const string KM_ADDR_PERSONAL_USER_ID            = "kmAddrPersonalUserID"      ;
        /// <summary>
        /// Send-info block, with its own table, entry and index names, then four text fields: corp
        /// name, post name, address name and honorific. The table name is spelled with "Sendl", as
        /// in kmAddrSendlInfoTable, and must be used exactly as written.
        /// </summary>
        protected const string KM_ADDR_SEND_INFO                   = "kmAddrSendInfo"            ;
        protected const string KM_ADDR_SENDL_INFO_TABLE            = "kmAddrSendlInfoTable"      ;
        protected const string KM_ADDR_SEND_INFO_ENTRY             = "kmAddrSendInfoEntry"       ;
        protected const string KM_ADDR_SEND_INFO_INDEX             = "kmAddrSendInfoIndex"       ;
        protected const string KM_ADDR_SEND_CORP_NAME              = "kmAddrSendCorpName"        ;
        protected const string KM_ADDR_SEND_POST_NAME              = "kmAddrSendPostName"        ;
        protected const string KM_ADDR_SEND_ADDR_NAME              = "kmAddrSendAddrName"        ;
        protected const string KM_ADDR_SEND_HONORIFIC              = "kmAddrSendHonorific"       ;
        /// <summary>
        /// FTP block. The constant names split the acronym into F_T_P, but the values keep "FTP",
        /// so search by value when tracing usage. Each row has a path name, an address and a port
        /// number.
        /// </summary>
        protected const string KM_ADDR_F_T_PINFO                   = "kmAddrFTPinfo"             ;
        protected const string KM_ADDR_F_T_PINFO_TABLE             = "kmAddrFTPinfoTable"        ;
        protected const string KM_ADDR_F_T_PINFO_ENTRY             = "kmAddrFTPinfoEntry"        ;
        protected const string KM_ADDR_F_T_PINDEX                  = "kmAddrFTPindex"            ;
        protected const string KM_ADDR_F_T_PPATH_NAME              = "kmAddrFTPpathName"         ;
        protected const string KM_ADDR_F_T_PADDR                   = "kmAddrFTPaddr"             ;
        protected const string KM_ADDR_F_T_PPORT_NUM               = "kmAddrFTPportNum"          ;
        /// <summary>
        /// SMB block, laid out field for field like the FTP block: info, table, entry, index, path
        /// name, address and port number, with S_M_B split in the constant names.
        /// </summary>
        protected const string KM_ADDR_S_M_BINFO                   = "kmAddrSMBinfo"             ;
        protected const string KM_ADDR_S_M_BINFO_TABLE             = "kmAddrSMBinfoTable"        ;
        protected const string KM_ADDR_S_M_BINFO_ENTRY             = "kmAddrSMBinfoEntry"        ;
        protected const string KM_ADDR_S_M_BINDEX                  = "kmAddrSMBindex"            ;
        protected const string KM_ADDR_S_M_BPATH_NAME              = "kmAddrSMBpathName"         ;
        protected const string KM_ADDR_S_M_BADDR                   = "kmAddrSMBaddr"             ;
        protected const string KM_ADDR_S_M_BPORT_NUM               = "kmAddrSMBportNum"          ;
        /// <summary>
        /// Fax block, with table, entry and index, then number, communication speed, ECM,
        /// sub-address and password fields. The coded key ID and coded box ID each come with a
        /// separate enable key.
        /// </summary>
        protected const string KM_ADDR_FAX_INFO                    = "kmAddrFaxInfo"             ;
        protected const string KM_ADDR_FAX_INFO_TABLE              = "kmAddrFaxInfoTable"        ;
        protected const string KM_ADDR_FAX_INFO_ENTRY              = "kmAddrFaxInfoEntry"        ;
        protected const string KM_ADDR_FAX_INDEX                   = "kmAddrFaxIndex"            ;
        protected const string KM_ADDR_FAX_NUMBER                  = "kmAddrFaxNumber"           ;
        protected const string KM_ADDR_FAX_COMM_SPEED              = "kmAddrFaxCommSpeed"        ;
        protected const string KM_ADDR_FAX_ECM                     = "kmAddrFaxEcm"              ;
        protected const string KM_ADDR_FAX_FCD_SUB_ADDR            = "kmAddrFaxFcdSubAddr"       ;
        protected const string KM_ADDR_FAX_FCD_PASSWD              = "kmAddrFaxFcdPasswd"        ;
        protected const string KM_ADDR_FAX_CODED_KEY_ID            = "kmAddrFaxCodedKeyId"       ;
        protected const string KM_ADDR_FAX_CODED_KEY_ID_ENABLE     = "kmAddrFaxCodedKeyIdEnable" ;
        protected const string KM_ADDR_FAX_CODED_BOX_ID            = "kmAddrFaxCodedBoxId"       ;
        protected const string KM_ADDR_FAX_CODED_BOX_ID_ENABLE     = "kmAddrFaxCodedBoxIdEnable" ;
        /// <summary>
        /// E-mail block, the smallest per-destination block: info, table, entry and index names
        /// plus a single address field.
        /// </summary>
        protected const string KM_ADDR_EMAIL_INFO                  = "kmAddrEmailInfo"           ;
        protected const string KM_ADDR_EMAIL_INFO_TABLE            = "kmAddrEmailInfoTable"      ;
        protected const string KM_ADDR_EMAIL_INFO_ENTRY            = "kmAddrEmailInfoEntry"      ;
        protected const string KM_ADDR_EMAIL_INDEX                 = "kmAddrEmailIndex"          ;
        protected const string KM_ADDR_EMAIL_ADDR                  = "kmAddrEmailAddr"           ;
        /// <summary>
        /// Group block. Group rows are keyed by KM_ADDR_GRP_INFO_INDEX and carry an ID check, a
        /// member key, a name, a kana name and a user ID.
        /// </summary>
        protected const string KM_ADDR_GROUP                       = "kmAddrGroup"               ;
        protected const string KM_ADDR_GRP_INFO                    = "kmAddrGrpInfo"             ;
        protected const string KM_ADDR_GRP_INFO_TABLE              = "kmAddrGrpInfoTable"        ;
        protected const string KM_ADDR_GRP_INFO_ENTRY              = "kmAddrGrpInfoEntry"        ;
        protected const string KM_ADDR_GRP_INFO_INDEX              = "kmAddrGrpInfoIndex"        ;
        protected const string KM_ADDR_GRP_IDCHECK                 = "kmAddrGrpIDcheck"          ;
        protected const string KM_ADDR_GRP_MBR                     = "kmAddrGrpMbr"              ;
        protected const string KM_ADDR_GRP_NAME                    = "kmAddrGrpName"             ;
        protected const string KM_ADDR_GRP_KANA                    = "kmAddrGrpKana"             ;
        protected const string KM_ADDR_GRP_USER_ID                 = "kmAddrGrpUserID"           ;
        /// <summary>
        /// Two separate keys exist for adding and for deleting group members, apart from the
        /// member-info tables below.
        /// </summary>
        protected const string KM_ADDR_GRP_MBR_ADD                 = "kmAddrGrpMbrAdd"           ;
        protected const string KM_ADDR_GRP_MBR_DELETE              = "kmAddrGrpMbrDelete"        ;
        /// <summary>
        /// Member info has four sub-tables, for FTP, SMB, fax and e-mail. Each one is spelled
        /// table, entry, index and id, which are the same four destination kinds that AddressGroup
        /// keeps index arrays for.
        /// </summary>
        protected const string KM_ADDR_GRP_MBR_INFO                = "kmAddrGrpMbrInfo"          ;
        protected const string KM_ADDR_GRP_MBR_F_T_PTABLE          = "kmAddrGrpMbrFTPtable"      ;
        protected const string KM_ADDR_GRP_MBR_F_T_PENTRY          = "kmAddrGrpMbrFTPentry"      ;
        protected const string KM_ADDR_GRP_MBR_F_T_PINDEX          = "kmAddrGrpMbrFTPindex"      ;
        protected const string KM_ADDR_GRP_MBR_F_T_PID             = "kmAddrGrpMbrFTPid"         ;
        protected const string KM_ADDR_GRP_MBR_S_M_BTABLE          = "kmAddrGrpMbrSMBtable"      ;
        protected const string KM_ADDR_GRP_MBR_S_M_BENTRY          = "kmAddrGrpMbrSMBentry"      ;
        protected const string KM_ADDR_GRP_MBR_S_M_BINDEX          = "kmAddrGrpMbrSMBindex"      ;
        protected const string KM_ADDR_GRP_MBR_S_M_BID             = "kmAddrGrpMbrSMBid"         ;
        protected const string KM_ADDR_GRP_MBR_FAX_TABLE           = "kmAddrGrpMbrFaxTable"      ;
        protected const string KM_ADDR_GRP_MBR_FAX_ENTRY           = "kmAddrGrpMbrFaxEntry"      ;
        protected const string KM_ADDR_GRP_MBR_FAX_INDEX           = "kmAddrGrpMbrFaxIndex"      ;
        protected const string KM_ADDR_GRP_MBR_FAX_ID              = "kmAddrGrpMbrFaxId"         ;
        protected const string KM_ADDR_GRP_MBR_EMAIL_TABLE         = "kmAddrGrpMbrEmailTable"    ;
        protected const string KM_ADDR_GRP_MBR_EMAIL_ENTRY         = "kmAddrGrpMbrEmailEntry"    ;
        protected const string KM_ADDR_GRP_MBR_EMAIL_INDEX         = "kmAddrGrpMbrEmailIndex"    ;
        protected const string KM_ADDR_GRP_MBR_EMAIL_ID            = "kmAddrGrpMbrEmailId"       ;
    }
}
