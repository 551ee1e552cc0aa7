// The data types of the device's sellelor_settings web service (SOAP 1.2), written from
// HPSoapController's use of them: entries, enumerations and the WS-Security user token header.
using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace SELLELOR.Controller.SoapController.WSDLDataType
{
    /// <summary>
    /// Each enumeration is written to XML in this namespace by member name, not by number. Renaming
    /// a member changes the text sent to or expected from the device. Reordering members changes
    /// only which one a fresh field defaults to, since the first member is value 0.
    /// </summary>
    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum TOKEN_ENCODE_TYPE
    {
        /// <summary>
        /// This is the 0 value, so a new USERTOKEN_ENTRY whose encode is never assigned still sends
        /// TEXT, because encode has no Specified flag.
        /// </summary>
        TEXT,
        BASE64,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum RESULT_CODE_TYPE
    {
        /// <summary>
        /// Every response type in sellelor_settingsClient.cs has a result field of this type. If a
        /// reply leaves the result element out, the field keeps its 0 value, so it reads as OK, the
        /// same as a success.
        /// </summary>
        OK,
        PREPARING_NOW,
        ALL_GET_COMPLETE,
        INDIVIDUAL_ERROR,
        AUTHENTICATION_ERROR,
        INVALID_PARAMETER,
        NOT_FOUND,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum AUTHENTICATION_TYPE
    {
        /// <summary>
        /// This is the 0 value. A login_systemRequest with authentication_methodSpecified set to
        /// true but no method assigned sends LOCAL_AUTHENTICATION.
        /// </summary>
        LOCAL_AUTHENTICATION,
        NETWORK_AUTHENTICATION,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum AUTHENTICATION_STATUS_TYPE
    {
        /// <summary>
        /// This type shares two names with AUTHENTICATION_TYPE but is a separate type. OFF is its 0
        /// value, so get_authentication_statusResponse reads OFF when the reply has no
        /// authentication_method element.
        /// </summary>
        OFF,
        LOCAL_AUTHENTICATION,
        NETWORK_AUTHENTICATION,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum ACCESS_LEVEL_TYPE
    {
        /// <summary>
        /// These are the values user_information.access_level can take in a get_user_information
        /// reply. The first one is also what that field holds if the element is absent.
        /// </summary>
        DEFAULT_ADMINISTRATOR,
        ADMINISTRATOR,
        USER,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum OWNER_TYPE
    {
        /// <summary>
        /// This is the value of owner_type that is written only when owner_typeSpecified is true in
        /// SENDING_WORKFLOW_COMMON_ENTRY.
        /// </summary>
        LOCAL,
        NETWORK,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum PUBLICITY_TYPE
    {
        /// <summary>
        /// PUBLISH is the 0 value, so it is what published_setting holds when the entry is built in
        /// code and never assigned.
        /// </summary>
        PUBLISH,
        NOT_PUBLISH,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum ACCESS_PERMISSION_TYPE
    {
        /// <summary>
        /// This is a field of SENDING_WORKFLOW_REFERENCE_ENTRY that has no Specified flag, so it is
        /// always sent and is always read back with a value.
        /// </summary>
        FREE,
        PASSWORD,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum ON_OFF_TYPE
    {
        /// <summary>
        /// ON is value 0, so every ON_OFF_TYPE field defaults to ON. Its matching Specified flag
        /// decides whether that default is sent at all.
        /// </summary>
        ON,
        OFF,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum INDEX_ITEM_TYPE
    {
        /// <summary>
        /// The value that WORKFLOW_SETTINGS_ENTRY.index_item_type holds. It is paired with
        /// index_item_typeSpecified.
        /// </summary>
        INPUT_COMMENT,
        INPUT_NUMERICAL_VALUE,
        SELECT_ITEM,
        SET_DATE,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum IMAGE_MODE_TYPE
    {
        /// <summary>
        /// FULL_COLOR is the default of SENDING_JOB_SETTINGS_ENTRY.image_mode. It is sent only when
        /// image_modeSpecified is true.
        /// </summary>
        FULL_COLOR,
        GRAYSCALE,
        BLACK_AND_WHITE,
        AUTO,
        AUTO_BLACK_AND_WHITE,
        AUTO_GRAYSCALE,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum SCAN_RESOLUTION_TYPE
    {
        /// <summary>
        /// The member names are the exact texts written for COMMON_SETTINGS_ENTRY.resolution. The
        /// first one is the default when resolutionSpecified is set without assigning resolution.
        /// </summary>
        RESOLUTION_200X100,
        RESOLUTION_200X200,
        RESOLUTION_200X400,
        RESOLUTION_300X300,
        RESOLUTION_400X400,
        RESOLUTION_600X600,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum ORIGINAL_ORIENTATION_TYPE
    {
        TOP_EDGE_TOP,
        TOP_EDGE_LEFT,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum DUPLEX_MODE_TYPE
    {
        SIMPLEX,
        DUPLEX,
        BOOK,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum EXPOSURE_LEVEL_TYPE
    {
        /// <summary>
        /// AUTO is value 0. COMMON_SETTINGS_ENTRY.exposure_level has no Specified flag, so a
        /// settings entry that never assigns it still sends AUTO.
        /// </summary>
        AUTO,
        NEGATIVE_7,
        NEGATIVE_6_5,
        NEGATIVE_6,
        NEGATIVE_5_5,
        NEGATIVE_5,
        NEGATIVE_4_5,
        NEGATIVE_4,
        NEGATIVE_3_5,
        NEGATIVE_3,
        NEGATIVE_2_5,
        NEGATIVE_2,
        NEGATIVE_1_5,
        NEGATIVE_1,
        NEGATIVE_0_5,
        NEUTRAL_0,
        POSITIVE_0_5,
        POSITIVE_1,
        POSITIVE_1_5,
        POSITIVE_2,
        POSITIVE_2_5,
        POSITIVE_3,
        POSITIVE_3_5,
        POSITIVE_4,
        POSITIVE_4_5,
        POSITIVE_5,
        POSITIVE_5_5,
        POSITIVE_6,
        POSITIVE_6_5,
        POSITIVE_7,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum FILE_TYPE
    {
        /// <summary>
        /// Both mode entries use this type for file_type, each with its own file_typeSpecified
        /// flag. TIFF is what an unassigned but flagged field sends.
        /// </summary>
        TIFF,
        PDF,
        JPEG,
        HIGH_COMPRESSION_PDF,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum JPEG_IMAGE_TYPE
    {
        /// <summary>
        /// POSITIVE_1 is value 0, so it is sent when jpeg_imageSpecified is true but jpeg_image was
        /// never assigned.
        /// </summary>
        POSITIVE_1,
        POSITIVE_2,
        POSITIVE_3,
        POSITIVE_4,
        POSITIVE_5,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum ORIGINAL_IMAGE_TYPE
    {
        TEXT_AND_PHOTO,
        PHOTO,
        TEXT,
        FOR_OCR,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum ORIGINAL_SIZE_TYPE
    {
        /// <summary>
        /// AUTO is value 0 and the default of original_size whenever original_sizeSpecified is true
        /// without an assignment.
        /// </summary>
        AUTO,
        A3,
        A4,
        A4_R,
        A5,
        A5_R,
        A6,
        B4,
        B5,
        B5_R,
        B5_ISO,
        B6,
        B6_R,
        FOLIO,
        LEDGER,
        LEGAL,
        LETTER,
        LETTER_R,
        STATEMENT,
        STATEMENT_R,
        EXECUTIVE,
        OFICIO_II,
        /// <summary>
        /// C# identifiers cannot start with a digit, so such members carry a leading underscore and
        /// XmlEnum gives the text actually used. For example, _8_5_X_13_5 is written and read as
        /// 8_5_X_13_5. A new member whose wire name starts with a digit needs the same pair.
        /// </summary>
        [XmlEnum("8_5_X_13_5")]
        _8_5_X_13_5,
        [XmlEnum("11_X_15")]
        _11_X_15,
        [XmlEnum("8K")]
        _8K,
        [XmlEnum("16K")]
        _16K,
        [XmlEnum("16K_R")]
        _16K_R,
        HAGAKI,
        OUFUKU_HAGAKI,
        YOUKEI_2,
        YOUKEI_4,
        ENVELOPE_10,
        ENVELOPE_9,
        ENVELOPE_6,
        ENVELOPE_MONARCH,
        ENVELOPE_DL,
        ENVELOPE_C5,
        CUSTOM,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public enum SENDING_SIZE_TYPE
    {
        /// <summary>
        /// This type has no AUTO, CUSTOM, 16K_R or most _R members of ORIGINAL_SIZE_TYPE. A value
        /// cannot always be carried from original_size to sending_size by name.
        /// </summary>
        SAME_AS_ORIGINAL,
        A3,
        A4,
        A5,
        A6,
        B4,
        B5,
        B5_ISO,
        B6,
        FOLIO,
        LEDGER,
        LEGAL,
        LETTER,
        STATEMENT,
        EXECUTIVE,
        OFICIO_II,
        /// <summary>
        /// This uses the same underscore-and-XmlEnum mapping as ORIGINAL_SIZE_TYPE: _8_5_X_13_5
        /// travels as 8_5_X_13_5.
        /// </summary>
        [XmlEnum("8_5_X_13_5")]
        _8_5_X_13_5,
        [XmlEnum("11_X_15")]
        _11_X_15,
        [XmlEnum("8K")]
        _8K,
        [XmlEnum("16K")]
        _16K,
        HAGAKI,
        OUFUKU_HAGAKI,
        YOUKEI_2,
        YOUKEI_4,
        ENVELOPE_10,
        ENVELOPE_9,
        ENVELOPE_6,
        ENVELOPE_MONARCH,
        ENVELOPE_DL,
        ENVELOPE_C5,
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class USERTOKEN_ENTRY
    {
        /// <summary>
        /// Once one element of a type has an Order, XmlSerializer requires every element of that
        /// type to have one. The numbers fix the written sequence, here token before encode.
        /// </summary>
        [XmlElement(Order = 0)]
        public string token;
        /// <summary>
        /// There is no Specified flag, so encode is always written, even when left at TEXT.
        /// </summary>
        [XmlElement(Order = 1)]
        public TOKEN_ENCODE_TYPE encode;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class USER_INFORMATION_ENTRY
    {
        /// <summary>
        /// This has no Specified flag. A reply without access_level leaves the first
        /// ACCESS_LEVEL_TYPE member here.
        /// </summary>
        [XmlElement(Order = 0)]
        public ACCESS_LEVEL_TYPE access_level;
        [XmlElement(Order = 1)]
        public string user_name;
        [XmlElement(Order = 2)]
        public string email_address;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class SENDING_WORKFLOW_COMMON_ENTRY
    {
        /// <summary>
        /// This has no Specified flag. If the reply has no element for it, id stays 0.
        /// </summary>
        [XmlElement(Order = 0)]
        public int id;
        /// <summary>
        /// This follows XmlSerializer's Specified convention. While idSpecified is false, id is
        /// left out even if it holds 7. On reading, the flag turns true only when the id element
        /// was present. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool idSpecified;
        [XmlElement(Order = 1)]
        public string workflow_name;
        [XmlElement(Order = 2)]
        public string owner_name;
        [XmlElement(Order = 3)]
        public OWNER_TYPE owner_type;
        [XmlIgnore]
        public bool owner_typeSpecified;
        [XmlElement(Order = 4)]
        public PUBLICITY_TYPE published_setting;
        [XmlIgnore]
        public bool published_settingSpecified;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class SENDING_WORKFLOW_REFERENCE_ENTRY
    {
        /// <summary>
        /// This is a nested entry written as the child element common. A null reference omits the
        /// element entirely.
        /// </summary>
        [XmlElement(Order = 0)]
        public SENDING_WORKFLOW_COMMON_ENTRY common;
        [XmlElement(Order = 1)]
        public ACCESS_PERMISSION_TYPE access_permission;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY
    {
        /// <summary>
        /// There is no Specified flag, so id is always sent, as 0 if never assigned. Get-detail,
        /// update and delete calls in sellelor_settingsClient.cs all name workflows with this
        /// entry.
        /// </summary>
        [XmlElement(Order = 0)]
        public int id;
        /// <summary>
        /// A null password string writes no password element.
        /// </summary>
        [XmlElement(Order = 1)]
        public string password;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class SELECT_ITEM_PROPERTY_ENTRY
    {
        [XmlElement(Order = 0)]
        public ON_OFF_TYPE multiple_item_selected;
        /// <summary>
        /// Each ON_OFF_TYPE here has its own flag. Only the flagged ones are written, so a caller
        /// can send allow_new_item alone.
        /// </summary>
        [XmlIgnore]
        public bool multiple_item_selectedSpecified;
        [XmlElement(Order = 1)]
        public ON_OFF_TYPE at_least_one_item;
        [XmlIgnore]
        public bool at_least_one_itemSpecified;
        [XmlElement(Order = 2)]
        public ON_OFF_TYPE allow_new_item;
        [XmlIgnore]
        public bool allow_new_itemSpecified;
        /// <summary>
        /// An element name with no XmlArray wrapper makes each string its own item_list element
        /// directly inside this entry. A null array writes none, and reading collects every
        /// item_list element present.
        /// </summary>
        [XmlElement("item_list", Order = 3)]
        public string[] item_list;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class PROPERTY_ENTRY
    {
        [XmlElement(Order = 0)]
        public SELECT_ITEM_PROPERTY_ENTRY select_item_property;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class WORKFLOW_SETTINGS_ENTRY
    {
        [XmlElement(Order = 0)]
        public string index_item_name;
        [XmlElement(Order = 1)]
        public INDEX_ITEM_TYPE index_item_type;
        /// <summary>
        /// While this is false, index_item_type is not sent, and the first INDEX_ITEM_TYPE member
        /// is what the field holds.
        /// </summary>
        [XmlIgnore]
        public bool index_item_typeSpecified;
        [XmlElement(Order = 2)]
        public string message;
        /// <summary>
        /// A null property omits the element. The entry then carries only the name, type and
        /// message that are set.
        /// </summary>
        [XmlElement(Order = 3)]
        public PROPERTY_ENTRY property;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class DESTINATION_ENTRY
    {
        [XmlElement(Order = 0)]
        public string server_name;
        [XmlElement(Order = 1)]
        public string file_path;
        [XmlElement(Order = 2)]
        public string login_name;
        [XmlElement(Order = 3)]
        public string login_password;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class COMMON_SETTINGS_ENTRY
    {
        /// <summary>
        /// Every value-type setting in this entry except exposure_level has a Specified flag. A
        /// partial entry sends only the settings whose flags were set to true.
        /// </summary>
        [XmlElement(Order = 0)]
        public SCAN_RESOLUTION_TYPE resolution;
        [XmlIgnore]
        public bool resolutionSpecified;
        [XmlElement(Order = 1)]
        public ON_OFF_TYPE output_per_page;
        [XmlIgnore]
        public bool output_per_pageSpecified;
        [XmlElement(Order = 2)]
        public string file_name;
        [XmlElement(Order = 3)]
        public ON_OFF_TYPE continuous_scan_mode;
        [XmlIgnore]
        public bool continuous_scan_modeSpecified;
        [XmlElement(Order = 4)]
        public ORIGINAL_SIZE_TYPE original_size;
        [XmlIgnore]
        public bool original_sizeSpecified;
        [XmlElement(Order = 5)]
        public ORIGINAL_ORIENTATION_TYPE original_orientation;
        [XmlIgnore]
        public bool original_orientationSpecified;
        [XmlElement(Order = 6)]
        public DUPLEX_MODE_TYPE duplex_mode;
        [XmlIgnore]
        public bool duplex_modeSpecified;
        /// <summary>
        /// There is no flag for this field, so exposure_level is always written, as AUTO unless
        /// assigned.
        /// </summary>
        [XmlElement(Order = 7)]
        public EXPOSURE_LEVEL_TYPE exposure_level;
        [XmlElement(Order = 8)]
        public SENDING_SIZE_TYPE sending_size;
        [XmlIgnore]
        public bool sending_sizeSpecified;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class BLACK_AND_WHITE_MODE_ENTRY
    {
        [XmlElement(Order = 0)]
        public FILE_TYPE file_type;
        [XmlIgnore]
        public bool file_typeSpecified;
        [XmlElement(Order = 1)]
        public ORIGINAL_IMAGE_TYPE original_image;
        [XmlIgnore]
        public bool original_imageSpecified;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class COLOR_GRAYSCALE_MODE_ENTRY
    {
        [XmlElement(Order = 0)]
        public FILE_TYPE file_type;
        [XmlIgnore]
        public bool file_typeSpecified;
        [XmlElement(Order = 1)]
        public JPEG_IMAGE_TYPE jpeg_image;
        [XmlIgnore]
        public bool jpeg_imageSpecified;
        [XmlElement(Order = 2)]
        public ORIGINAL_IMAGE_TYPE original_image;
        [XmlIgnore]
        public bool original_imageSpecified;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class SENDING_JOB_SETTINGS_ENTRY
    {
        /// <summary>
        /// image_mode is sent only with image_modeSpecified true. The three nested entries below
        /// are each omitted when null.
        /// </summary>
        [XmlElement(Order = 0)]
        public IMAGE_MODE_TYPE image_mode;
        [XmlIgnore]
        public bool image_modeSpecified;
        [XmlElement(Order = 1)]
        public COMMON_SETTINGS_ENTRY common_settings;
        [XmlElement(Order = 2)]
        public BLACK_AND_WHITE_MODE_ENTRY black_and_white;
        [XmlElement(Order = 3)]
        public COLOR_GRAYSCALE_MODE_ENTRY color_grayscale_mode;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class SENDING_WORKFLOW_INFORMATION_ENTRY
    {
        [XmlElement(Order = 0)]
        public SENDING_WORKFLOW_COMMON_ENTRY common;
        [XmlElement(Order = 1)]
        public string password;
        /// <summary>
        /// Each array item becomes its own workflow_settings element with no wrapper. A null array
        /// sends none.
        /// </summary>
        [XmlElement("workflow_settings", Order = 2)]
        public WORKFLOW_SETTINGS_ENTRY[] workflow_settings;
        [XmlElement(Order = 3)]
        public DESTINATION_ENTRY destination_settings;
        [XmlElement(Order = 4)]
        public SENDING_JOB_SETTINGS_ENTRY sending_job_settings;
    }

    [XmlType(Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
    public partial class SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY
    {
        /// <summary>
        /// This entry names the workflow to change by id and password. information carries the full
        /// new content for it.
        /// </summary>
        [XmlElement(Order = 0)]
        public SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification;
        [XmlElement(Order = 1)]
        public SENDING_WORKFLOW_INFORMATION_ENTRY information;
    }

    /// <summary>Adds the user token that login_system returned to the calls made on a channel.</summary>
    public static class WsseSecurity
    {
        /// <summary>
        /// This is the WS-Security 1.0 extension namespace. Header uses it for both the Security
        /// element and the BinarySecurityToken inside it.
        /// </summary>
        public const string Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        /// <summary>
        /// This table maps each channel to its token. It holds channels weakly, so an entry
        /// disappears once its channel is collected, and nothing has to detach a token from a
        /// dropped channel.
        /// </summary>
        private static readonly ConditionalWeakTable<IClientChannel, string> tokens = new ConditionalWeakTable<IClientChannel, string>();

        /// <summary>From now on, every call on channel carries token in its wsse:Security header.</summary>
        public static void AttachSecurityHeader(string token, IClientChannel channel)
        {
            // The lock makes remove-then-add one step. A concurrent Scope cannot read between
            // them, and two concurrent attaches cannot both reach Add, which throws when the key
            // is already present.
            lock (tokens)
            {
                // The old entry is removed first because Add refuses an existing key. This is what
                // lets a later token replace the first one on the same channel.
                tokens.Remove(channel);
                tokens.Add(channel, token);
            }
        }

        /// <summary>
        /// Opens the call's operation context on channel, with the header if a token is attached.
        /// The call runs without the caller's synchronization context: Mono's HTTP transport
        /// would post its completion to the window thread that is waiting for it.
        /// </summary>
        internal static IDisposable Scope(IClientChannel channel)
        {
            // The caller's context is saved so CallScope can restore it once the call has returned
            // or thrown.
            SynchronizationContext caller = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            // This makes the channel's operation context current on this thread. The header is
            // added to that context, so this step must come first. The scope must also be disposed
            // on this same thread, which the synchronous using blocks in
            // sellelor_settingsClient.cs ensure.
            OperationContextScope scope = new OperationContextScope(channel);
            string token;
            lock (tokens)
            {
                // A channel with no attached token leaves token null, as does a null token passed
                // to AttachSecurityHeader. Either way the call goes out with no Security header.
                if (!tokens.TryGetValue(channel, out token))
                    token = null;
            }
            // Outgoing headers belong to the current scope only, so each call needs its own Scope
            // for the token to be sent.
            if (token != null)
                OperationContext.Current.OutgoingMessageHeaders.Add(new Header(token));
            // Disposing the returned object undoes the steps in reverse: first the operation
            // scope, then the saved synchronization context.
            return new CallScope(scope, caller);
        }

        /// <summary>
        /// This pairs the two things Scope changed, so one Dispose restores both.
        /// </summary>
        private sealed class CallScope : IDisposable
        {
            private readonly OperationContextScope scope;
            private readonly SynchronizationContext caller;

            public CallScope(OperationContextScope scope, SynchronizationContext caller)
            {
                this.scope = scope;
                this.caller = caller;
            }

            public void Dispose()
            {
                scope.Dispose();
                // This restores even a null context, leaving the thread as Scope found it.
                SynchronizationContext.SetSynchronizationContext(caller);
            }
        }

        /// <summary>
        /// This header serializes as a wsse:Security element holding one wsse:BinarySecurityToken
        /// with the ValueType attribute usertoken and the token as its text.
        /// </summary>
        private class Header : MessageHeader
        {
            private readonly string token;

            public Header(string token)
            {
                this.token = token;
            }

            public override string Name { get { return "Security"; } }

            public override string Namespace { get { return WsseSecurity.Namespace; } }

            /// <summary>
            /// This override forces the wsse prefix on the Security element instead of leaving the
            /// choice of prefix to the writer.
            /// </summary>
            protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                writer.WriteStartElement("wsse", Name, Namespace);
            }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                // The child element uses the same prefix and namespace. Its wsse prefix is already
                // declared on the parent.
                writer.WriteStartElement("wsse", "BinarySecurityToken", Namespace);
                // ValueType is written with no namespace. WriteString escapes markup characters in
                // the token, so a token containing & or < still yields well-formed XML.
                writer.WriteAttributeString("ValueType", "usertoken");
                writer.WriteString(token);
                writer.WriteEndElement();
            }
        }
    }
}
