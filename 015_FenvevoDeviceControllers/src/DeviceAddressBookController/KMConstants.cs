/*
 * Holds the string keys for address-book data as protected constants, so only this class and
 * classes derived from it can refer to them. Each value is a lowerCamelCase key, and each name is
 * that key in upper case with underscores. The keys run from address-book-wide counters and
 * limits, through personal entries and their send, FTP, SMB, fax and email details, to groups and
 * their member lists. Because they are const, their values are copied into the compiled code that
 * uses them, so changing one means rebuilding every assembly that uses it.
 */
namespace Fenvevo.Device.Controllers.DeviceAddressBookController
{
	/// <summary>
	/// The class has no instance state and is not sealed, so code reaches the protected keys by
	/// deriving from it.
	/// </summary>
	public class KMConstants
	{
		protected const string KM_ADDR_GENERAL="kmAddrGeneral";
		protected const string KM_ADDR_VERSION="kmAddrVersion";
		protected const string KM_ADDR_GRP_MBR_DATA_SIZE="kmAddrGrpMbrDataSize";
		protected const string KM_ADDR_UPDATE_COUNT="kmAddrUpdateCount";
		protected const string KM_ADDR_PERSONAL_TOTAL_COUNT="kmAddrPersonalTotalCount";
		protected const string KM_ADDR_GRP_TOTAL_COUNT="kmAddrGrpTotalCount";
		
		/// <summary>
		/// These two values begin with "kmAdd" rather than "kmAddr", so a search for the "kmAddr"
		/// prefix will not find them.
		/// </summary>
		protected const string KM_ADD_PERSONAL_COUNTER_MAX="kmAddPersonalCounterMax";
		protected const string KM_ADD_GRP_COUNTER_MAX="kmAddGrpCounterMax";
		protected const string KM_ADDR_SECURTY_LOCK_MODE="kmAddrSecurtyLockMode";
		protected const string KM_ADDR_SECURITY_LOCK="kmAddrSecurityLock";
		
		protected const string KM_ADDR_PERSONAL_IDCHECK_MIN="kmAddrPersonalIDcheckMin";
		protected const string KM_ADDR_GRP_IDCHECK_MIN="kmAddrGrpIDcheckMin";
		
		protected const string KM_ADDR_PERSONAL_IDDEL="kmAddrPersonalIDdel";
		protected const string KM_ADDR_GRP_IDDEL="kmAddrGrpIDdel";
		
		protected const string KM_ADDR_SECURITY_MODE="kmAddrSecurityMode";
		protected const string KM_ADDR_USERL_DCHECK_MIN="kmAddrUserlDcheckMin";
		
		/// <summary>
		/// Lists are described by a set of keys: one for the table, one for each entry, and one for
		/// the index within it. Index keys differ in case between sets ("...Listindex" here,
		/// "...InfoIndex" below). Ordinal string comparison treats those as different strings, so
		/// copy values exactly.
		/// </summary>
		protected const string KM_ADDR_PERSONAL_USER_ID_MAX="kmAddrPersonalUserIDMax";
		protected const string KM_ADDR_USER_ID_LIST_TABLE="kmAddrUserIDListTable";
		protected const string KM_ADDR_USER_ID_LIST_ENTRY="kmAddrUserIDListEntry";
		protected const string KM_ADDR_USER_ID_LISTINDEX="kmAddrUserIDListindex";
		
		protected const string KM_ADDR_UNRESERVED_USERL_ID_LIST="kmAddrUnreservedUserlIDList";
		/// <summary>
		/// Personal entries start here: the entry key, its info table, entry and index, then the
		/// per-entry fields (ID check, name, kana, user ID).
		/// </summary>
		protected const string KM_ADDR_PERSONAL="kmAddrPersonal";
		protected const string KM_ADDR_PERSONAL_INFO="kmAddrPersonalInfo";
		protected const string KM_ADDR_PERSONAL_INFO_TABLE="kmAddrPersonalInfoTable";
		protected const string KM_ADDR_PERSONAL_INFO_ENTRY="kmAddrPersonalInfoEntry";
		protected const string KM_ADDR_PERSONAL_IDINDEX="kmAddrPersonalIDindex";
		protected const string KM_ADDR_PERSONAL_IDCHECK="kmAddrPersonalIDcheck";
		protected const string KM_ADDR_PERSONAL_NAME="kmAddrPersonalName";
		protected const string KM_ADDR_PERSONAL_KANA="kmAddrPersonalKana";
		protected const string KM_ADDR_PERSONAL_USER_ID="kmAddrPersonalUserID";
		
		/// <summary>
		/// The send, FTP, SMB, fax and email sets each repeat the info, table, entry and index
		/// shape, followed by their own field keys.
		/// </summary>
		protected const string KM_ADDR_SEND_INFO="kmAddrSendInfo";
		protected const string KM_ADDR_SENDL_INFO_TABLE="kmAddrSendlInfoTable";
		protected const string KM_ADDR_SEND_INFO_ENTRY="kmAddrSendInfoEntry";
		protected const string KM_ADDR_SEND_INFO_INDEX="kmAddrSendInfoIndex";
		protected const string KM_ADDR_SEND_CORP_NAME="kmAddrSendCorpName";
		protected const string KM_ADDR_SEND_POST_NAME="kmAddrSendPostName";
		protected const string KM_ADDR_SEND_ADDR_NAME="kmAddrSendAddrName";
		protected const string KM_ADDR_SEND_HONORIFIC="kmAddrSendHonorific";
		
		/// <summary>
		/// When a name splits an acronym, each capital becomes its own part. For example,
		/// "kmAddrFTPpathName" becomes KM_ADDR_F_T_PPATH_NAME. Search by value rather than by a
		/// guessed name.
		/// </summary>
		protected const string KM_ADDR_F_T_PINFO="kmAddrFTPinfo";
		protected const string KM_ADDR_F_T_PINFO_TABLE="kmAddrFTPinfoTable";
		protected const string KM_ADDR_F_T_PINFO_ENTRY="kmAddrFTPinfoEntry";
		protected const string KM_ADDR_F_T_PINDEX="kmAddrFTPindex";
		protected const string KM_ADDR_F_T_PPATH_NAME="kmAddrFTPpathName";
		protected const string KM_ADDR_F_T_PADDR="kmAddrFTPaddr";
		protected const string KM_ADDR_F_T_PPORT_NUM="kmAddrFTPportNum";
		
		protected const string KM_ADDR_S_M_BINFO="kmAddrSMBinfo";
		protected const string KM_ADDR_S_M_BINFO_TABLE="kmAddrSMBinfoTable";
		protected const string KM_ADDR_S_M_BINFO_ENTRY="kmAddrSMBinfoEntry";
		protected const string KM_ADDR_S_M_BINDEX="kmAddrSMBindex";
		protected const string KM_ADDR_S_M_BPATH_NAME="kmAddrSMBpathName";
		protected const string KM_ADDR_S_M_BADDR="kmAddrSMBaddr";
		protected const string KM_ADDR_S_M_BPORT_NUM="kmAddrSMBportNum";
		
		/// <summary>
		/// The fax set has the most field keys: number, speed, ECM, sub-address, password, and
		/// coded key and box IDs.
		/// </summary>
		protected const string KM_ADDR_FAX_INFO="kmAddrFaxInfo";
		protected const string KM_ADDR_FAX_INFO_TABLE="kmAddrFaxInfoTable";
		protected const string KM_ADDR_FAX_INFO_ENTRY="kmAddrFaxInfoEntry";
		protected const string KM_ADDR_FAX_INDEX="kmAddrFaxIndex";
		protected const string KM_ADDR_FAX_NUMBER="kmAddrFaxNumber";
		protected const string KM_ADDR_FAX_COMM_SPEED="kmAddrFaxCommSpeed";
		protected const string KM_ADDR_FAX_ECM="kmAddrFaxEcm";
		protected const string KM_ADDR_FAX_FCD_SUB_ADDR="kmAddrFaxFcdSubAddr";
		protected const string KM_ADDR_FAX_FCD_PASSWD="kmAddrFaxFcdPasswd";
		protected const string KM_ADDR_FAX_CODED_KEY_ID="kmAddrFaxCodedKeyId";
		
		/// <summary>
		/// Each coded ID key is paired with a separate "...Enable" key, so the ID and whether it is
		/// enabled are stored under two keys.
		/// </summary>
		protected const string KM_ADDR_FAX_CODED_KEY_ID_ENABLE="kmAddrFaxCodedKeyIdEnable";
		protected const string KM_ADDR_FAX_CODED_BOX_ID="kmAddrFaxCodedBoxId";
		
		protected const string KM_ADDR_FAX_CODED_BOX_ID_ENABLE="kmAddrFaxCodedBoxIdEnable";
		
		protected const string KM_ADDR_EMAIL_INFO="kmAddrEmailInfo";
		protected const string KM_ADDR_EMAIL_INFO_TABLE="kmAddrEmailInfoTable";
		protected const string KM_ADDR_EMAIL_INFO_ENTRY="kmAddrEmailInfoEntry";
		protected const string KM_ADDR_EMAIL_INDEX="kmAddrEmailIndex";
		protected const string KM_ADDR_EMAIL_ADDR="kmAddrEmailAddr";
		/// <summary>
		/// KM_ADDR_GROUP sits after the email keys, but its value opens the group keys that follow.
		/// </summary>
		protected const string KM_ADDR_GROUP="kmAddrGroup";
		
		protected const string KM_ADDR_GRP_INFO="kmAddrGrpInfo";
		protected const string KM_ADDR_GRP_INFO_TABLE="kmAddrGrpInfoTable";
		protected const string KM_ADDR_GRP_INFO_ENTRY="kmAddrGrpInfoEntry";
		protected const string KM_ADDR_GRP_INFO_INDEX="kmAddrGrpInfoIndex";
		protected const string KM_ADDR_GRP_IDCHECK="kmAddrGrpIDcheck";
		protected const string KM_ADDR_GRP_MBR="kmAddrGrpMbr";
		protected const string KM_ADDR_GRP_NAME="kmAddrGrpName";
		protected const string KM_ADDR_GRP_KANA="kmAddrGrpKana";
		protected const string KM_ADDR_GRP_USER_ID="kmAddrGrpUserID";
		/// <summary>
		/// Adding, deleting and describing members use their own keys, apart from the member tables
		/// below.
		/// </summary>
		protected const string KM_ADDR_GRP_MBR_ADD="kmAddrGrpMbrAdd";
		protected const string KM_ADDR_GRP_MBR_DELETE="kmAddrGrpMbrDelete";
		protected const string KM_ADDR_GRP_MBR_INFO="kmAddrGrpMbrInfo";
		
		/// <summary>
		/// Each destination type (FTP, SMB, fax and email) gets four member keys: table, entry,
		/// index and ID. The sets differ only in the destination word and its capitals ("FTPtable"
		/// against "FaxTable").
		/// </summary>
		protected const string KM_ADDR_GRP_MBR_F_T_PTABLE="kmAddrGrpMbrFTPtable";
		protected const string KM_ADDR_GRP_MBR_F_T_PENTRY="kmAddrGrpMbrFTPentry";
		protected const string KM_ADDR_GRP_MBR_F_T_PINDEX="kmAddrGrpMbrFTPindex";
		protected const string KM_ADDR_GRP_MBR_F_T_PID="kmAddrGrpMbrFTPid";
		
		protected const string KM_ADDR_GRP_MBR_S_M_BTABLE="kmAddrGrpMbrSMBtable";
		protected const string KM_ADDR_GRP_MBR_S_M_BENTRY="kmAddrGrpMbrSMBentry";
		protected const string KM_ADDR_GRP_MBR_S_M_BINDEX="kmAddrGrpMbrSMBindex";
		protected const string KM_ADDR_GRP_MBR_S_M_BID="kmAddrGrpMbrSMBid";
		
		protected const string KM_ADDR_GRP_MBR_FAX_TABLE="kmAddrGrpMbrFaxTable";
		protected const string KM_ADDR_GRP_MBR_FAX_ENTRY="kmAddrGrpMbrFaxEntry";
		protected const string KM_ADDR_GRP_MBR_FAX_INDEX="kmAddrGrpMbrFaxIndex";
		protected const string KM_ADDR_GRP_MBR_FAX_ID="kmAddrGrpMbrFaxId";
		
		protected const string KM_ADDR_GRP_MBR_EMAIL_TABLE="kmAddrGrpMbrEmailTable";
		protected const string KM_ADDR_GRP_MBR_EMAIL_ENTRY="kmAddrGrpMbrEmailEntry";
		protected const string KM_ADDR_GRP_MBR_EMAIL_INDEX="kmAddrGrpMbrEmailIndex";
		protected const string KM_ADDR_GRP_MBR_EMAIL_ID="kmAddrGrpMbrEmailId";
		

		
	}
}
