/*
 * Wraps the device_control operations that read and write media and size profiles and that send or
 * fetch export files, together with the data types those calls carry. Every public method has the
 * same shape: Request builds a SoapRequest for the named operation, addParam appends each argument
 * under the shared prefix and namespace, and Call hands the request on and casts the reply to the
 * matching response class. Reading follows a fixed order. A create_*_enumeration call returns an
 * enumeration number, get_* passes that number back to fetch entries, and
 * destroy_media_profile_enumeration returns it. Most value fields have an XmlIgnore'd *Specified
 * partner that decides whether they are written.
 */
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl
{
    /// <summary>
    /// The device_control calls of the device's media catalog: the media and size profiles (read through an
    /// enumeration, added or replaced by id) and the export files (ICC profiles).
    /// </summary>
    public partial class DeviceControlService
    {
        /// <summary>
        /// Always adds all three parameters in the order number, sort_key, filter_key, including
        /// when sort_key or filter_key is null; what addParam does with a null is left to
        /// SoapRequest. For example, a request with number 20 and no keys still adds three
        /// parameters before Call. The enumeration field of the response is the number that the
        /// next two methods take.
        /// </summary>
        public create_media_profile_enumerationResponse create_media_profile_enumeration(create_media_profile_enumerationRequest create_media_profile_enumerationRequest)
        {
            SoapRequest request = Request("create_media_profile_enumeration");
            request.addParam(prefix, @namespace, "number", create_media_profile_enumerationRequest.number);
            request.addParam(prefix, @namespace, "sort_key", create_media_profile_enumerationRequest.sort_key);
            request.addParam(prefix, @namespace, "filter_key", create_media_profile_enumerationRequest.filter_key);
            return Call<create_media_profile_enumerationResponse>(request);
        }

        /// <summary>
        /// Sends only the enumeration number from create_media_profile_enumeration; nothing here
        /// checks it, so a number that no create call returned is passed on unchanged.
        /// </summary>
        public get_media_profile_informationResponse get_media_profile_information(get_media_profile_informationRequest get_media_profile_informationRequest)
        {
            SoapRequest request = Request("get_media_profile_information");
            request.addParam(prefix, @namespace, "enumeration", get_media_profile_informationRequest.enumeration);
            return Call<get_media_profile_informationResponse>(request);
        }

        /// <summary>
        /// Pass the same enumeration number used for get_media_profile_information, after the last
        /// get. This keeps each create paired with one destroy.
        /// </summary>
        public destroy_media_profile_enumerationResponse destroy_media_profile_enumeration(destroy_media_profile_enumerationRequest destroy_media_profile_enumerationRequest)
        {
            SoapRequest request = Request("destroy_media_profile_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_media_profile_enumerationRequest.enumeration);
            return Call<destroy_media_profile_enumerationResponse>(request);
        }

        /// <summary>
        /// Takes the entries directly and adds each one as its own profile_information parameter in
        /// array order, so three entries become three sibling parameters. An empty array still
        /// calls the device, with no entries added. A null array throws NullReferenceException
        /// inside the foreach, before Call, so nothing is sent.
        /// </summary>
        public add_media_profile_informationResponse add_media_profile_information(MEDIA_PROFILE_ENTRY[] profile_information)
        {
            SoapRequest request = Request("add_media_profile_information");
            foreach (MEDIA_PROFILE_ENTRY entry in profile_information)
            {
                request.addParam(prefix, @namespace, "profile_information", entry);
            }
            return Call<add_media_profile_informationResponse>(request);
        }

        /// <summary>
        /// Works like the media profile version but has no filter_key. number and sort_key are both
        /// always sent, even when sort_key is null.
        /// </summary>
        public create_size_profile_enumerationResponse create_size_profile_enumeration(create_size_profile_enumerationRequest create_size_profile_enumerationRequest)
        {
            SoapRequest request = Request("create_size_profile_enumeration");
            request.addParam(prefix, @namespace, "number", create_size_profile_enumerationRequest.number);
            request.addParam(prefix, @namespace, "sort_key", create_size_profile_enumerationRequest.sort_key);
            return Call<create_size_profile_enumerationResponse>(request);
        }

        /// <summary>
        /// Expects the enumeration number returned by create_size_profile_enumeration; the size
        /// entries come back in profile_information.
        /// </summary>
        public get_size_profile_informationResponse get_size_profile_information(get_size_profile_informationRequest get_size_profile_informationRequest)
        {
            SoapRequest request = Request("get_size_profile_information");
            request.addParam(prefix, @namespace, "enumeration", get_size_profile_informationRequest.enumeration);
            return Call<get_size_profile_informationResponse>(request);
        }

        /// <summary>
        /// Follows the same rules as add_media_profile_information, but for SIZE_PROFILE_ENTRY. It
        /// adds one profile_information parameter per entry in array order. An empty array sends
        /// none, and a null array throws before Call.
        /// </summary>
        public add_size_profile_informationResponse add_size_profile_information(SIZE_PROFILE_ENTRY[] profile_information)
        {
            SoapRequest request = Request("add_size_profile_information");
            foreach (SIZE_PROFILE_ENTRY entry in profile_information)
            {
                request.addParam(prefix, @namespace, "profile_information", entry);
            }
            return Call<add_size_profile_informationResponse>(request);
        }

        /// <summary>
        /// After the optional category, adds one binary_data parameter per file in array order. For
        /// example, categorySpecified false with two files gives exactly two parameters, both
        /// binary_data. A null binary_data array throws NullReferenceException after category may
        /// already have been added but before Call, so no request goes out.
        /// </summary>
        public send_export_fileResponse send_export_file(send_export_fileRequest send_export_fileRequest)
        {
            SoapRequest request = Request("send_export_file");
            // The flag is tested here because only the bare category value reaches addParam, not
            // the request object. The request's own Specified convention would therefore have no
            // effect. With the flag false, the category is left out rather than sent as its
            // default ICC_profile.
            if (send_export_fileRequest.categorySpecified)
            {
                request.addParam(prefix, @namespace, "category", send_export_fileRequest.category);
            }
            foreach (EXPORT_FILE_INFORMATION_ENTRY entry in send_export_fileRequest.binary_data)
            {
                request.addParam(prefix, @namespace, "binary_data", entry);
            }
            return Call<send_export_fileResponse>(request);
        }

        /// <summary>
        /// Uses the same optional-category rule as send_export_file and adds nothing else. The
        /// files come back in the response's binary_data.
        /// </summary>
        public get_export_fileResponse get_export_file(get_export_fileRequest get_export_fileRequest)
        {
            SoapRequest request = Request("get_export_file");
            if (get_export_fileRequest.categorySpecified)
            {
                request.addParam(prefix, @namespace, "category", get_export_fileRequest.category);
            }
            return Call<get_export_fileResponse>(request);
        }
    }

    /// <summary>
    /// Gives the unit of dimension_x and dimension_y in both size attribute classes. An unset value
    /// is MILLI (0), but it is written only when dimension_unitSpecified is true.
    /// </summary>
    public enum MEDIA_PROFILE_DIMENSION_UNIT_TYPE { MILLI, INCH, POINT }

    /// <summary>
    /// media_unit uses this enum; SHEET is its zero value and is sent only with media_unitSpecified
    /// true.
    /// </summary>
    public enum MEDIA_PROFILE_MEDIA_UNIT_TYPE { SHEET, CONTINUOUS_LONG, CONTINUOUS_SHORT }

    /// <summary>
    /// Under XmlSerializer, enum members are written by name, so renaming a member changes what the
    /// device receives, while reordering changes only the underlying numbers. custom_color_name is
    /// a separate string with no flag, and nothing in this code links it to OTHER.
    /// </summary>
    public enum MEDIA_PROFILE_COLOR_NAME_TYPE { NO_COLOR, WHITE, BLACK, BLUE, BROWN, BUFF, CANARY, CHERRY, CREAM, CYAN, GOLD, GOLDENROD, GRAY, GREEN, IVORY, LAVENDER, MAGENTA, MULTI_COLOR, MUSTARD, ORANGE, PINK, RED, SILVER, TAN, TURQUOISE, VIOLET, YELLOW, ANTIQUEGOLD, AQUA, BRICKRED, CORALRED, DAFFODIL, EMERALD, FLAMINGO, FUCHSIA, GRAPE, ICEBLUE, INTENSIVEYELLOW, LEMON, LILAC, LIME, MEDIUMBLUE, MEDIUMGREEN, NEONGREEN, NEONORANGE, NEONPINK, NEONYELLOW, OLDGOLD, ORCHID, PALEBLUE, PAPPERMINT, PEACH, PERIWINKLE, PUMPKIN, PURPLE, SALMON, SMOKE, SPRINGGREEN, SUNYELLOW, VANILLA, WATERBLUE, OTHER }

    public enum MEDIA_PROFILE_PAPER_DETAIL_TYPE { DETAILS_PLAIN, DETAILS_CARDBOARD, DETAILS_CONTINUOUS_LONG, DETAILS_CONTINUOUS_SHORT, DETAILS_ENVELOPE, DETAILS_ENVELOPE_PLAIN, DETAILS_ENVELOPE_WINDOW, DETAILS_FULL_CUT_TABS, DETAILS_LABELS, DETAILS_LETTERHEAD, DETAILS_MULTI_PART_FORM, DETAILS_PHOTOGRAPHIC, DETAILS_PRECUT_TABS, DETAILS_STATIONERY, DETAILS_TAB_STOCK }

    public enum MEDIA_PROFILE_TEXTURE_TYPE { SMOOTH, ANTIQUE, CALENDARED, COCKLE, EGGSHELL, EMBOSSED_LINEN, ENGLISH, FELT, LAID, LIGHT_COCKLE, LINEN, MACHINE_FINISHED, MOTTLED, PARCHMENT, SEMI_VELLUM, STIPPLE, SUEDE, SUPER_CALENDARED, SUPER_SMOOTH, TRADITIONAL_LAID, ULTRA_SMOOTH, UNCALENDARED, VELLUM, VELVET, WOVE }

    /// <summary>
    /// hole_type uses this enum. NONE is its zero value, so an entry that sets hole_typeSpecified
    /// without choosing a member sends NONE.
    /// </summary>
    public enum MEDIA_PROFILE_HOLE_TYPE { NONE, DIN_2HOLE, DIN_4HOLE_A4, DIN_4HOLE_A5, DIN_6HOLE_A5, EUROPEAN_PLASTIC_COMB, GENERIC_2HOLE, GENERIC_3HOLE, GENERIC_4HOLE, GENERIC_5HOLE, GENERIC_6HOLE, GENERIC_7HOLE, ISO_2HOLE, NORWEGIAN_4ROUND, S_GENERIC, SPIRAL_BINDING, SWEDISH_4HOLE, US_2HOLE_A, US_2HOLE_B, US_3HOLE, US_4HOLE, US_5HOLE_A, US_5HOLE_B, US_5HOLE_C, US_7HOLE_A, US_7HOLE_B, US_7HOLE_C, US_PLASTIC_COMB, WIRE_COMB_ROUND, WIRE_COMB_SQUARE, WIRE_COMB_SQUARE_SMALL }

    public enum MEDIA_PROFILE_PAPER_TYPE { PAPER, TRANSPARENCY, SYNTHETIC, MAGNETIC, FOIL_LAMINATED }

    /// <summary>
    /// front_coating and back_coating share this enum, each with its own Specified flag, so the two
    /// sides can be sent independently.
    /// </summary>
    public enum MEDIA_PROFILE_COATING_TYPE { NONE, COATED, GLOSSY, HIGH_GLOSS, SEMIGLOSS, SATIN, MATTE, DULL, SILK, LUSTER, PEARLESCENT }

    public enum MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE { AUTO, LOW, HIGH }

    /// <summary>
    /// emboss_depth in the engine attributes uses this enum; NONE (0) is what an unset field holds.
    /// </summary>
    public enum MEDIA_PROFILE_EMCOSS_DEPTH_TYPE { NONE, LOW, HIGH }

    /// <summary>
    /// OTHER is the zero value, so a new media attribute holds OTHER until paper_size is set. It is
    /// written only when paper_sizeSpecified is true.
    /// </summary>
    public enum MEDIA_PROFILE_PAPER_SIZE_TYPE { OTHER, A3, A4, A5, B4, B5, LETTER, LEGAL, LEDGER }

    public enum MEDIA_PROFILE_GRAIN_DIRECTION_TYPE { LONG, SHORT }

    /// <summary>
    /// feed_direction in the media attributes uses this enum, with the same flag rule as
    /// paper_size.
    /// </summary>
    public enum MEDIA_PROFILE_FEED_DIRECTION_TYPE { LEF, SEF }

    public enum MEDIA_PROFILE_TAB_ORDER_TYPE { NORMAL, REVERSE }

    public enum MEDIA_PROFILE_TAB_EDGE_TYPE { LEFT, RIGHT, TOP, BOTTOM }

    public enum MEDIA_PROFILE_PRINTING_TECHNOLOGY_TYPE { ELECTROPHOTOGRAPHY, INK_JET, OFFSET }

    public enum MEDIA_PROFILE_IN_TRAY_TYPE { AUTO, CASSETTE, MP_TRAY }

    public enum MEDIA_PROFILE_US_BASIC_SIZE_TYPE { BOND, COVER, INDEX, TEXT }

    public enum MEDIA_PROFILE_IMAGEABLE_SIDE_TYPE { BOTH, FRONT, BACK }

    public enum MEDIA_PROFILE_GRADE_TYPE { GRADE_1, GRADE_2, GRADE_3, GRADE_4, GRADE_5 }

    public enum MEDIA_PROFILE_OPACITY_TYPE { OPAQUE, TRANSLUCENT, TRANSPARENT }

    /// <summary>
    /// state on both profile entry classes has no Specified flag, so it is always written; a new
    /// entry carries Default (0) unless it is set to Custom.
    /// </summary>
    public enum PROFILE_STATE_TYPE { Default, Custom }

    /// <summary>
    /// ICC_profile is the only member and also the zero value. So only categorySpecified tells
    /// "send ICC_profile" apart from "send no category".
    /// </summary>
    public enum IMPORT_EXPORT_DATA_CATEGORY_TYPE { ICC_profile }

    /// <summary>One media profile of the device: its group (name, weight, paper), size, media and engine attributes.</summary>
    public class MEDIA_PROFILE_ENTRY
    {
        /// <summary>
        /// Under XmlSerializer's convention, id is written only when idSpecified is true, so a new
        /// entry sends no id even if the string is set.
        /// </summary>
        public string id { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool idSpecified { get; set; }
        public PROFILE_STATE_TYPE state { get; set; }
        public string xjmf_attribute { get; set; }
        /// <summary>
        /// The four attribute objects are reference members with no flags; XmlSerializer leaves a
        /// null one out of the entry instead of writing an empty element.
        /// </summary>
        public MEDIA_PROFILE_GROUP_ENTRY group_information { get; set; }
        public MEDIA_PROFILE_SIZE_ATTRIBUTE_ENTRY size_attribute { get; set; }
        public MEDIA_PROFILE_MEDIA_ATTRIBUTE_ENTRY media_attribute { get; set; }
        public MEDIA_PROFILE_ENGINE_ATTRIBUTE_ENTRY engine_attribute { get; set; }
    }

    public class MEDIA_PROFILE_GROUP_ENTRY
    {
        public string id { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool idSpecified { get; set; }
        public string xjmf_attribute { get; set; }
        public MEDIA_PROFILE_GROUP_ATTRIBUTE_ENTRY attribute { get; set; }
    }

    /// <summary>
    /// Each int, double or enum field has a Specified partner because a value type cannot be null.
    /// Without the flag, a zero and an unset value would look the same. For example, weight 80 with
    /// weightSpecified false is not written at all, while weight 0 with the flag true is sent as 0.
    /// </summary>
    public class MEDIA_PROFILE_GROUP_ATTRIBUTE_ENTRY
    {
        public int weight { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool weightSpecified { get; set; }
        public MEDIA_PROFILE_COLOR_NAME_TYPE color_name { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool color_nameSpecified { get; set; }
        /// <summary>
        /// Unlike color_name, this string has no flag; it is written whenever it is not null.
        /// </summary>
        public string custom_color_name { get; set; }
        public MEDIA_PROFILE_TAB_ORDER_TYPE tab_collation_order { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool tab_collation_orderSpecified { get; set; }
        public double tab_width { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool tab_widthSpecified { get; set; }
        public MEDIA_PROFILE_TAB_EDGE_TYPE tab_edge { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool tab_edgeSpecified { get; set; }
        public double tab_extension_distance { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool tab_extension_distanceSpecified { get; set; }
        public double tab_offset { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool tab_offsetSpecified { get; set; }
        public int tab_per_bank { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool tab_per_bankSpecified { get; set; }
        public MEDIA_PROFILE_TEXTURE_TYPE texture { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool textureSpecified { get; set; }
        public int brightness { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool brightnessSpecified { get; set; }
        public MEDIA_PROFILE_HOLE_TYPE hole_type { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool hole_typeSpecified { get; set; }
        public MEDIA_PROFILE_PAPER_TYPE paper_type { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool paper_typeSpecified { get; set; }
        public MEDIA_PROFILE_PAPER_DETAIL_TYPE paper_type_detail { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool paper_type_detailSpecified { get; set; }
        public MEDIA_PROFILE_PRINTING_TECHNOLOGY_TYPE printing_technology { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool printing_technologySpecified { get; set; }
        public int set_count { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool set_countSpecified { get; set; }
        public int thickness { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool thicknessSpecified { get; set; }
        public MEDIA_PROFILE_IN_TRAY_TYPE in_tray { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool in_traySpecified { get; set; }
        public MEDIA_PROFILE_US_BASIC_SIZE_TYPE us_basic_size { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool us_basic_sizeSpecified { get; set; }
        public MEDIA_PROFILE_IMAGEABLE_SIDE_TYPE imageable_sides { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool imageable_sidesSpecified { get; set; }
        public MEDIA_PROFILE_GRADE_TYPE grade { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool gradeSpecified { get; set; }
        public MEDIA_PROFILE_OPACITY_TYPE opacity { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool opacitySpecified { get; set; }
        public double opacity_level { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool opacity_levelSpecified { get; set; }
        /// <summary>
        /// pre_printed and recycled_content are plain ints gated by their flags. No range is
        /// checked here, so any int set with its flag true is sent as given.
        /// </summary>
        public int pre_printed { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool pre_printedSpecified { get; set; }
        public int recycled_content { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool recycled_contentSpecified { get; set; }
        public MEDIA_PROFILE_COATING_TYPE front_coating { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool front_coatingSpecified { get; set; }
        public MEDIA_PROFILE_COATING_TYPE back_coating { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool back_coatingSpecified { get; set; }
        public int cie_tint { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool cie_tintSpecified { get; set; }
        public int cie_whiteness { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool cie_whitenessSpecified { get; set; }
        public int front_gloss_value { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool front_gloss_valueSpecified { get; set; }
        public int back_gloss_value { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool back_gloss_valueSpecified { get; set; }
        /// <summary>
        /// The three cie_lab_color fields are gated separately. Setting cie_lab_color_a and
        /// cie_lab_color_b but not cie_lab_color_lSpecified sends only a and b.
        /// </summary>
        public double cie_lab_color_a { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool cie_lab_color_aSpecified { get; set; }
        public double cie_lab_color_b { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool cie_lab_color_bSpecified { get; set; }
        public MEDIA_PROFILE_MEDIA_UNIT_TYPE media_unit { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool media_unitSpecified { get; set; }
        /// <summary>
        /// The four strings that follow have no flags; a null string is omitted and an empty string
        /// is written as an empty element.
        /// </summary>
        public string name { get; set; }
        public string description { get; set; }
        public string media_front_color_profile { get; set; }
        public string media_back_color_profile { get; set; }
        public double cie_lab_color_l { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool cie_lab_color_lSpecified { get; set; }
    }

    /// <summary>
    /// Has the same fields as SIZE_PROFILE_SIZE_ATTRIBUTE_ENTRY but is a separate type used inside
    /// a media profile, so a change to one does not carry over to the other. Each dimension needs
    /// its flag. For example, dimension_x 210 and dimension_y 297 with only dimension_xSpecified
    /// true sends 210 and no dimension_y.
    /// </summary>
    public class MEDIA_PROFILE_SIZE_ATTRIBUTE_ENTRY
    {
        public string size_name { get; set; }
        public MEDIA_PROFILE_DIMENSION_UNIT_TYPE dimension_unit { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool dimension_unitSpecified { get; set; }
        public double dimension_x { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool dimension_xSpecified { get; set; }
        public double dimension_y { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool dimension_ySpecified { get; set; }
    }

    /// <summary>
    /// name and product_id are plain strings, omitted when null. paper_size, grain_direction and
    /// feed_direction are enums that are written only with their flags.
    /// </summary>
    public class MEDIA_PROFILE_MEDIA_ATTRIBUTE_ENTRY
    {
        public string name { get; set; }
        public MEDIA_PROFILE_PAPER_SIZE_TYPE paper_size { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool paper_sizeSpecified { get; set; }
        public MEDIA_PROFILE_GRAIN_DIRECTION_TYPE grain_direction { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool grain_directionSpecified { get; set; }
        public string product_id { get; set; }
        public MEDIA_PROFILE_FEED_DIRECTION_TYPE feed_direction { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool feed_directionSpecified { get; set; }
    }

    /// <summary>
    /// Every field is a value type gated by its own Specified flag, so only the values a caller
    /// marks are written. Zero is a real value here: a field set to 0 must also have its flag set
    /// to be sent, and a field left unflagged is not sent as 0.
    /// </summary>
    public class MEDIA_PROFILE_ENGINE_ATTRIBUTE_ENTRY
    {
        public int front_adjust_1 { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool front_adjust_1Specified { get; set; }
        public int front_adjust_2 { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool front_adjust_2Specified { get; set; }
        public int left_adjust_1 { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool left_adjust_1Specified { get; set; }
        public int left_adjust_2 { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool left_adjust_2Specified { get; set; }
        public int curl_correct_fu { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool curl_correct_fuSpecified { get; set; }
        public int curl_correct_fd { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool curl_correct_fdSpecified { get; set; }
        public int air_volume { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool air_volumeSpecified { get; set; }
        public int gloss_adjust { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool gloss_adjustSpecified { get; set; }
        public double front_margine_adjust { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool front_margine_adjustSpecified { get; set; }
        public double back_margine_adjust { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool back_margine_adjustSpecified { get; set; }
        public int wrinkle_corrent_1 { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool wrinkle_corrent_1Specified { get; set; }
        public int wrinkle_corrent_2 { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool wrinkle_corrent_2Specified { get; set; }
        public int trans_voltage_1 { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool trans_voltage_1Specified { get; set; }
        public int trans_voltage_2 { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool trans_voltage_2Specified { get; set; }
        /// <summary>
        /// The two enum fields here follow the same flag rule; their zero values are AUTO and NONE.
        /// </summary>
        public MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE toner_limit_mode { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool toner_limit_modeSpecified { get; set; }
        public MEDIA_PROFILE_EMCOSS_DEPTH_TYPE emboss_depth { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool emboss_depthSpecified { get; set; }
        public int loop_adjust { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool loop_adjustSpecified { get; set; }
        public double zoom_1_x { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool zoom_1_xSpecified { get; set; }
        public double zoom_1_y { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool zoom_1_ySpecified { get; set; }
        public double zoom_2_x { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool zoom_2_xSpecified { get; set; }
        public double zoom_2_y { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool zoom_2_ySpecified { get; set; }
        public int head_distance { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool head_distanceSpecified { get; set; }
        public int decal_duplex { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool decal_duplexSpecified { get; set; }
        public int decal_simplex_facedown { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool decal_simplex_facedownSpecified { get; set; }
        public int front_col_correct { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool front_col_correctSpecified { get; set; }
        public int rear_col_correct { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool rear_col_correctSpecified { get; set; }
        public int deck_adjust { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool deck_adjustSpecified { get; set; }
        public int negative_pressure_print { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool negative_pressure_printSpecified { get; set; }
        public int negative_pressure_intermediate { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool negative_pressure_intermediateSpecified { get; set; }
        public int hotair_assist_fan { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool hotair_assist_fanSpecified { get; set; }
        public double paper_inversion_match { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool paper_inversion_matchSpecified { get; set; }
    }

    /// <summary>One size profile of the device; custom sizes have ids from 8000 on.</summary>
    public class SIZE_PROFILE_ENTRY
    {
        /// <summary>
        /// Follows the same id rule as MEDIA_PROFILE_ENTRY: with idSpecified false no id is
        /// written, whatever the string holds.
        /// </summary>
        public string id { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool idSpecified { get; set; }
        public PROFILE_STATE_TYPE state { get; set; }
        public SIZE_PROFILE_SIZE_ATTRIBUTE_ENTRY size_attribute { get; set; }
    }

    /// <summary>
    /// Each dimension and the unit need their own flags, as in the media profile size attribute.
    /// </summary>
    public class SIZE_PROFILE_SIZE_ATTRIBUTE_ENTRY
    {
        public string size_name { get; set; }
        public MEDIA_PROFILE_DIMENSION_UNIT_TYPE dimension_unit { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool dimension_unitSpecified { get; set; }
        public double dimension_x { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool dimension_xSpecified { get; set; }
        public double dimension_y { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool dimension_ySpecified { get; set; }
    }
    /// <summary>
    /// These key classes declare no members, so a sort_key or filter_key built from them carries no
    /// settings of its own.
    /// </summary>
    public class MEDIA_PROFILE_SORT_KEY_ENTRY { }
    public class MEDIA_PROFILE_FILTER_KEY_ENTRY { }
    public class SIZE_PROFILE_SORT_KEY_ENTRY { }

    public class create_media_profile_enumerationRequest
    {
        public int number { get; set; }
        public MEDIA_PROFILE_SORT_KEY_ENTRY sort_key { get; set; }
        public MEDIA_PROFILE_FILTER_KEY_ENTRY filter_key { get; set; }
    }
    /// <summary>
    /// enumeration is the number to pass to get_media_profile_information and
    /// destroy_media_profile_enumeration. Check result first, because an int that is never set
    /// holds 0.
    /// </summary>
    public class create_media_profile_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public int enumeration { get; set; }
    }
    public class get_media_profile_informationRequest { public int enumeration { get; set; } }
    public class get_media_profile_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// Under XmlSerializer, XmlElement makes each entry a direct profile_information child with
        /// no wrapping array element, the same repeated shape that add_media_profile_information
        /// sends.
        /// </summary>
        [System.Xml.Serialization.XmlElement("profile_information")]
        public MEDIA_PROFILE_ENTRY[] profile_information { get; set; }
    }
    public class destroy_media_profile_enumerationRequest { public int enumeration { get; set; } }
    public class destroy_media_profile_enumerationResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class add_media_profile_informationRequest { public MEDIA_PROFILE_ENTRY[] profile_information { get; set; } }
    public class add_media_profile_informationResponse { public RESULT_CODE_TYPE result { get; set; } }

    public class create_size_profile_enumerationRequest
    {
        public int number { get; set; }
        public SIZE_PROFILE_SORT_KEY_ENTRY sort_key { get; set; }
    }
    public class create_size_profile_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public int enumeration { get; set; }
    }
    public class get_size_profile_informationRequest { public int enumeration { get; set; } }
    /// <summary>
    /// The entries arrive as repeated profile_information elements, as for media profiles.
    /// </summary>
    public class get_size_profile_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        [System.Xml.Serialization.XmlElement("profile_information")]
        public SIZE_PROFILE_ENTRY[] profile_information { get; set; }
    }
    public class add_size_profile_informationRequest { public SIZE_PROFILE_ENTRY[] profile_information { get; set; } }
    public class add_size_profile_informationResponse { public RESULT_CODE_TYPE result { get; set; } }

    /// <summary>
    /// XmlText places Value as the element's own text, and XmlSerializer writes a byte[] there as
    /// base64. So the file bytes travel as base64 inside data.
    /// </summary>
    public class BINARY_DATA_TYPE
    {
        [System.Xml.Serialization.XmlText]
        public byte[] Value { get; set; }
    }
    /// <summary>
    /// One file: send_export_file sends one of these per array item, and get_export_file returns
    /// them the same way.
    /// </summary>
    public class EXPORT_FILE_INFORMATION_ENTRY
    {
        public string file_name { get; set; }
        public BINARY_DATA_TYPE data { get; set; }
    }
    /// <summary>
    /// binary_data has no flag and is always iterated by send_export_file, so it must not be null,
    /// even when empty.
    /// </summary>
    public class send_export_fileRequest
    {
        public IMPORT_EXPORT_DATA_CATEGORY_TYPE category { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool categorySpecified { get; set; }
        public EXPORT_FILE_INFORMATION_ENTRY[] binary_data { get; set; }
    }
    public class send_export_fileResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class get_export_fileRequest
    {
        public IMPORT_EXPORT_DATA_CATEGORY_TYPE category { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool categorySpecified { get; set; }
    }
    public class get_export_fileResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// The files come back as repeated binary_data elements, matching the shape that
        /// send_export_file writes.
        /// </summary>
        [System.Xml.Serialization.XmlElement("binary_data")]
        public EXPORT_FILE_INFORMATION_ENTRY[] binary_data { get; set; }
    }
}
