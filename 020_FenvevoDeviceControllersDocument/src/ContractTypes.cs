/*
 * Declares the XML contract of the document box services as plain public-field classes and
 * enumerations that XmlSerializer fills from answers or writes into requests. In each enumeration
 * the first names are the wire text, and the alias names share their values. The BoxService
 * classes carry box numbers as strings and results as strings or counts. The stored_data_operation
 * classes use int numbers, lower-case field names and their own resolution and form enumerations.
 * The controllers only read and set these fields and map them into value objects.
 */
using System.Xml.Serialization;

// The document box web services' contract types that 020's controllers, its value objects and
// 038's window call and nothing declares, written from their callers: the enumerations (several
// versions of the code name one value differently; the other names are kept as aliases, which
// the wire does not see) and the answers of the BoxService (document_box) and the
// stored_data_operation service.
namespace Fenvevo.Device.Controllers.DocumentBoxController {

    /// <summary>
    /// Each alias has the value of the member it names, so a value set through USER_BOX or CUSTOM
    /// compares equal to user_box. Two aliases of one value cannot both be case labels in one
    /// switch, and ToString on such a value may give any of its names. Members are numbered 0, 1, 2
    /// in order, so inserting one before Unknown renumbers everything after it.
    /// </summary>
    public enum BoxKind {
        user_box,
        fax_box,
        fax_polling_box,
        visible_sign_box,
        stamp_box,
        HOLD_BOX,
        FAX_RX_TX,
        PersonalInbox,
        BackupFIDBox,
        BackupSystemFIDBox,
        Unknown,
        [XmlIgnore] USER_BOX = user_box,
        [XmlIgnore] Custom_Box = user_box,
        [XmlIgnore] PERSONAL = user_box,
        [XmlIgnore] CUSTOM = user_box,
        [XmlIgnore] FAX_BOX = fax_box,
        [XmlIgnore] Fax_Box = fax_box,
        [XmlIgnore] FAX_RX = fax_box,
        [XmlIgnore] FAX_RECEIVE = fax_box,
        [XmlIgnore] FAX_POLLING_BOX = fax_polling_box,
        [XmlIgnore] FaxPolling_Box = fax_polling_box,
        [XmlIgnore] POLLING_BOX = fax_polling_box,
        [XmlIgnore] POLLING_TX = fax_polling_box,
        [XmlIgnore] FAX_POLLING = fax_polling_box,
    }

    /// <summary>
    /// All is the first member, so default(BoxKindWithAll) is All; getBoxList always asks for All,
    /// while forceRemoveAllBox passes its caller's choice through.
    /// </summary>
    public enum BoxKindWithAll {
        All,
        user_box,
        fax_box,
        fax_polling_box,
    }

    /// <summary>What the selected node of the document box window holds.</summary>
    public enum BOX_TYPE {
        USER_BOX,
        FAX_BOX,
        POLLING_BOX,
    }

    /// <summary>
    /// SUCCESS is 0, so an unset RESULT_CODE_TYPE reads as success; RESULT_SUCCESS and
    /// RESULT_ERR_NOERROR are both that same value. The controller turns a device error number into
    /// one of these through get_result_code, and getUserBoxMaxQuotaSize tolerates only
    /// ACCESS_ERROR.
    /// </summary>
    public enum RESULT_CODE_TYPE {
        SUCCESS,
        ERROR_OTHER,
        ACCESS_ERROR,
        INTERNAL_ERROR,
        INVALID_USERID_ERROR,
        INVALID_PASSWORD_ERROR,
        MAXIMUM_BOX_ERROR,
        OVERLAPED_ID_ERROR,
        REMAINING_DOCUMENT_ERROR,
        OVER_WRITE_ERROR,
        ERROR_DUPLICATE_BOX_ID,
        ERROR_HTTP_RESULT_401,
        ERROR_BOX_PASSWORD_CHANGE_REQUIRED,
        ERROR_BOX_RESTRICTED_BY_DOC_FILING_POLICY,
        RESULT_ERR_NEED_ADMIN_AUTH,
        RESULT_ERR_CONNECT,
        RESULT_COMMUNICATION_ERROR,
        RESULT_DOCUMENT_IN_USE,
        RESULT_BOX_IN_USE,
        INVALID_PARAMETER,
        SUB_ADDRESS_ALREADY_EXIST,
        CANNOT_EXECUTE,
        NO_SUPPORT,
        [XmlIgnore] RESULT_SUCCESS = SUCCESS,
        [XmlIgnore] BOX_IS_MAXIMUM = MAXIMUM_BOX_ERROR,
        [XmlIgnore] OVERLAPPED_NAME = OVERLAPED_ID_ERROR,
        [XmlIgnore] AUTHENTICATION_ERR = INVALID_PASSWORD_ERROR,
        [XmlIgnore] RESULT_ERR_NOERROR = SUCCESS,
    }

    /// <summary>How the logged-in user sees the boxes: without user management (each box's own
    /// password), as the administrator (no box passwords) or as a user who owns some of them.</summary>
    public enum UserLevelType {
        /// <summary>
        /// The controller yields only NoUserMode (no login) or PublicUserMode, which is also
        /// USER_LEVEL_ADMIN, for any logged-in user.
        /// </summary>
        NoUserMode,
        PublicUserMode,
        BoxOwnerMode,
        User_authentication,
        User_Undefined,
        [XmlIgnore] User_Anonymous = NoUserMode,
        [XmlIgnore] USER_LEVEL_NONE = NoUserMode,
        [XmlIgnore] USER_LEVEL_ADMIN = PublicUserMode,
    }

    /// <summary>
    /// The controller reports only LOCAL (someone is logged in) or OFF.
    /// </summary>
    public enum AUTHENTICATION_TYPE {
        OFF,
        LOCAL,
        NETWORK,
    }

    /// <summary>
    /// ON is 0, so an unset ON_OFF_TYPE field means ON; the polling box value sets its fields
    /// explicitly for that reason.
    /// </summary>
    public enum ON_OFF_TYPE {
        ON,
        OFF,
        [XmlIgnore] ON_OFF_TYPE_ON = ON,
        [XmlIgnore] ON_OFF_TYPE_OFF = OFF,
    }

    public enum FaxSendBoxDocDeleteFlg {
        @true,
        @false,
    }

    public enum ChangePasswordFlg {
        @true,
        @false,
        [XmlIgnore] ON = @true,
        [XmlIgnore] OFF = @false,
    }

    /// <summary>
    /// Required is 0 and therefore the default; Yes is the same value.
    /// </summary>
    public enum PasswordRequired {
        Required,
        NotApplicable,
        [XmlIgnore] Yes = Required,
    }

    /// <summary>
    /// Private is the default, and the aliases pair SECURITY_OFF with Private and SECURITY_ON with
    /// Public.
    /// </summary>
    public enum BoxSecurity {
        Private,
        Public,
        [XmlIgnore] PRIVATE = Private,
        [XmlIgnore] PUBLIC = Public,
        [XmlIgnore] SECURITY_OFF = Private,
        [XmlIgnore] SECURITY_ON = Public,
    }

    public enum OWNER_TYPE {
        OFF,
        USER_LOGIN,
        NETWORK_USER,
        USER_ID,
    }

    /// <summary>
    /// Identifiers cannot begin with a digit, hence the Item prefix; the RS_ aliases and Mixed map
    /// onto the same values.
    /// </summary>
    public enum Resolution {
        Item200x100,
        Item200x200,
        Item200x400,
        Item300x300,
        Item400x400,
        Item600x600,
        mixed,
        [XmlIgnore] RS_200x100 = Item200x100,
        [XmlIgnore] RS_200x200 = Item200x200,
        [XmlIgnore] RS_200x400 = Item200x400,
        [XmlIgnore] RS_300x300 = Item300x300,
        [XmlIgnore] RS_400x400 = Item400x400,
        [XmlIgnore] RS_600x600 = Item600x600,
        [XmlIgnore] Mixed = mixed,
    }

    /// <summary>
    /// color, FullColor and Color are one value, as are monochrome, B_W and Monochrome.
    /// </summary>
    public enum Color_Type {
        color,
        grayscale,
        monochrome,
        mixed,
        TwoColor,
        AutoColor,
        [XmlIgnore] Color = color,
        [XmlIgnore] FullColor = color,
        [XmlIgnore] Grayscale = grayscale,
        [XmlIgnore] B_W = monochrome,
        [XmlIgnore] Monochrome = monochrome,
        [XmlIgnore] Mixed = mixed,
    }

    /// <summary>
    /// Default is an alias of TIFF, the first member, so an unset format also means TIFF.
    /// </summary>
    public enum DocumentFormat {
        TIFF,
        PDF,
        JPEG,
        PNG,
        Download_PDF,
        Download_XPS,
        [XmlIgnore] Default = TIFF,
    }

    /// <summary>
    /// finishDownload passes this to the device; cancelDownload always sends Cancel.
    /// </summary>
    public enum JobResult {
        Normal,
        Cancel,
    }

    public enum FILE_TYPE {
        TIFF,
        PDF,
        JPEG,
        XPS,
    }

    public enum FILE_SEPARATION_TYPE {
        ON,
        OFF,
    }

    public enum COLOR_SELECTION_TYPE {
        AUTO,
        FULL_COLOR,
        MONOCHROME,
    }

    public enum BOX_DOCUMENT_FORM_TYPE {
        COLOR,
        GRAY,
        MONOCHROME,
        MIXED,
    }

    /// <summary>
    /// The stored_data_operation counterpart of Resolution, used in BOX_DOCUMENT_COMMON_ENTRY; it
    /// is a separate type from Resolution.
    /// </summary>
    public enum BOX_RESOLUTION_TYPE {
        RESOLUTION_200X100,
        RESOLUTION_200X200,
        RESOLUTION_200X400,
        RESOLUTION_300X300,
        RESOLUTION_400X400,
        RESOLUTION_600X600,
        MIXED,
    }

    /// <summary>A box's kind and number, as the BoxService answers name it.</summary>
    public class BoxBaseInfo {
        public BoxKind BoxKind;
        /// <summary>
        /// The controller always sends this normalized to at least four digits, for example "12" as
        /// "0012".
        /// </summary>
        public string BoxNumber;
    }

    /// <summary>getBoxAttribute, createBox and modifyBox: one box with its details.</summary>
    public class BOX_INFO {
        public BoxBaseInfo BoxBaseInfo;
        /// <summary>
        /// XmlElement renames the member on the wire, so the field Item is read from and written to
        /// a BoxDetails element.
        /// </summary>
        [XmlElement("BoxDetails")]
        public ALL_TYPE_BOX_INFOBoxDetails Item;
    }

    /// <summary>getBoxAttribute of the fax polling box.</summary>
    public class BOX_FAX_POLLING_INFO {
        public BoxBaseInfo BoxBaseInfo;
        /// <summary>
        /// The controller reads only SendAutoDelete from these details when it builds the polling
        /// box value.
        /// </summary>
        [XmlElement("FaxSendBoxDetails")]
        public ALL_TYPE_BOX_INFOFaxSendBoxDetails Item;
    }

    public class BOX_FREE_MIN_NO {
        /// <summary>
        /// getBoxMinNo parses this with int.Parse, so any text that is not an integer throws
        /// FormatException there.
        /// </summary>
        public string BoxNumber;
    }

    /// <summary>removeBox's list: the boxes to remove, each with its password.</summary>
    public class removeBoxList {
        /// <summary>
        /// With XmlElement on an array, each entry is its own RemoveBoxInfo element directly under
        /// the list, with no wrapping array element.
        /// </summary>
        [XmlElement("RemoveBoxInfo")]
        public REMOVE_BOX_INFO[] RemoveBoxInfo;
    }

    public class REMOVE_BOX_INFO {
        public BoxKind BoxKind;
        public string BoxNumber;
        /// <summary>
        /// removeBox fills this with an empty string when the box value holds no password.
        /// </summary>
        public string BoxPassword;
    }

    /// <summary>removeBox's answer: a result for each box ("0" removed, or the device's error number).</summary>
    public class BOX_REMOVED_LIST {
        [XmlElement("RemoveInfo")]
        public REMOVE_INFO[] RemoveInfo;
    }

    public class REMOVE_INFO {
        public BoxBaseInfo BoxBaseInfo;
        /// <summary>
        /// forceRemoveAllBox counts a box as removed only when this is exactly "0".
        /// </summary>
        public string RemoveResult;
    }

    public class DOC_INFO_LIST {
        public BoxBaseInfo BoxBaseInfo;
        /// <summary>
        /// This is sent as its own count, separate from the two repeated document arrays that
        /// follow.
        /// </summary>
        public int DocumentCount;
        /// <summary>
        /// User-box and fax-box documents arrive as differently named repeated elements, so each
        /// kind lands in its own array.
        /// </summary>
        [XmlElement("UserDocInfo")]
        public DOCUMENT_INFO_LISTUserDocInfo[] UserDocInfo;
        [XmlElement("FaxDocInfo")]
        public DOCUMENT_INFO_LISTFaxDocInfo[] FaxDocInfo;
    }

    public class DOC_INFO {
        public BoxBaseInfo BoxBaseInfo;
        public DOCUMENT_INFO_LISTUserDocInfo UserDocInfo;
        public DOCUMENT_INFO_LISTFaxDocInfo FaxDocInfo;
    }

    public class DOCUMENT_INFO_LISTUserDocInfo {
        public string DocumentName;
        /// <summary>year/month/day/hour/minute/second</summary>
        public string SaveDate;
        public int PageCount;
        public string DocumentSize;
        public Color_Type Color;
        public Resolution Resolution;
        public int DataSize;
    }

    public class DOCUMENT_INFO_LISTFaxDocInfo {
        public string DocumentName;
        public string SaveDate;
        public int PageCount;
        public Resolution Resolution;
        public int DataSize;
    }

    /// <summary>removeDoc's list of document names.</summary>
    public class RemoveDocList {
        /// <summary>
        /// Each name becomes its own DocumentName element; removeDoc fills them in the order of the
        /// documents list.
        /// </summary>
        [XmlElement("DocumentName")]
        public string[] DocumentName;
    }

    public class DOC_REMOVE {
        public int RemoveDocCount;
    }

    /// <summary>download and getDownloadStatus: the device's job, and once it is ready the path of
    /// the file on the device's web server.</summary>
    public class DOWNLOAD_STATUS {
        /// <summary>
        /// Fetch keeps JobID as the job to finish or cancel, waits until Status is "complete" and
        /// then reads FilePath.
        /// </summary>
        public int JobID;
        public string Status;
        public string FilePath;
    }

    public class THUMBNAIL {
        public THUMBNAIL_IMAGE Image;
    }

    public class THUMBNAIL_IMAGE {
        /// <summary>base64</summary>
        public string ImageData;
    }

    public class DoCallBack {
    }

    /// <summary>forceRemoveAllBox's progress: how many boxes there were and how many are removed.</summary>
    public delegate void CallBack(int totalBox, int removedBox);

    // stored_data_operation (the Web API generation)

    public class DOWNLOAD_BOX_IDENTIFICATION_INFORMATION_ENTRY {
        public BoxKind kind;
        /// <summary>
        /// This Web API generation carries the box number as an int, unlike BoxNumber in the
        /// BoxService types.
        /// </summary>
        public int number;
        public string password;
        public string document_name;
    }

    public class BINARY_FILE_ENTRY {
        public string file_name;
        public byte[] data;
    }

    public class BOX_INFORMATION_ENTRY {
        public BoxKind kind;
        public int number;
        public string name;
    }

    public class get_box_informationResponse {
        [XmlElement("information")]
        public BOX_INFORMATION_ENTRY[] information;
    }

    public class DATE_TIME_ENTRY {
        /// <summary>
        /// The date arrives split into integer parts, unlike the single SaveDate string of the
        /// BoxService document types.
        /// </summary>
        public int year;
        public int month;
        public int day;
        public int hour;
        public int minute;
        public int second;
    }

    public class BOX_DOCUMENT_COMMON_ENTRY {
        public string name;
        public DATE_TIME_ENTRY register_date;
        public int page_count;
        public string paper_size;
        public BOX_RESOLUTION_TYPE resolution;
    }

    public class BOX_DOCUMENT_ENTRY {
        public BOX_DOCUMENT_COMMON_ENTRY common;
        public BOX_DOCUMENT_FORM_TYPE form;
        public int data_size;
    }

    public class get_document_informationResponse {
        [XmlElement("document_information")]
        public BOX_DOCUMENT_ENTRY[] document_information;
    }

    public class get_pollingbox_document_informationResponse {
        /// <summary>
        /// This has the same shape as get_document_informationResponse, one repeated
        /// document_information element per document.
        /// </summary>
        [XmlElement("document_information")]
        public BOX_DOCUMENT_ENTRY[] document_information;
    }

    public class USER_INFORMATION_ENTRY {
        public int id;
        public string login_user_name;
        public string user_name;
        public string furigana;
    }

    public class get_user_information_listResponse {
        [XmlElement("user_information")]
        public USER_INFORMATION_ENTRY[] user_information;
    }
}
