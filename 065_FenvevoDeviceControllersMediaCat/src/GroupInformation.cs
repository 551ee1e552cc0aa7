/*
 * Holds one media group's attributes as plain data. Most attributes are a value field paired with
 * a bool field whose name ends in Supported; the identifying strings, the custom color name and
 * the two color profile names have no such flag. Every property simply reads or writes its field,
 * with no range check and no link between a value and its flag, so a caller must set and read
 * both. Clone gives a field-by-field copy of the whole object.
 */
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;

namespace Fenvevo.Device.Controllers.MediaCatalogController
{
    /// <summary>
    /// A new instance starts with null strings, zero numbers, default values for the
    /// MEDIA_PROFILE_* fields and every Supported flag false, so a freshly built object reports no
    /// attribute as supported.
    /// </summary>
    public class GroupInformation
    {
        /// <summary>
        /// Id, the xjmf attribute, name and description have no matching Supported flag to set, and
        /// an unset one stays null.
        /// </summary>
        private string id;
        private string xjmf_attribute;
        private string name;
        private string description;
        /// <summary>
        /// Weight and its flag are independent. Setting Weight to 80 leaves WeightSupported false
        /// until it is set too, and WeightSupported true with Weight never set reads back as 0.
        /// </summary>
        private int weight;
        private bool weightSupported;

        /// <summary>
        /// Color_name and Custom_color_name are stored separately. This class does not clear one
        /// when the other is set, and the custom name has no flag of its own.
        /// </summary>
        private MEDIA_PROFILE_COLOR_NAME_TYPE color_name;
        private bool color_nameSupported;

        private string custom_color_name;

        private MEDIA_PROFILE_TAB_ORDER_TYPE tab_collation_order;
        private bool tab_collation_orderSupported;

        /// <summary>
        /// Tab width, extension distance and offset are doubles and keep fractions such as 12.7,
        /// whereas Tab_per_bank is an int and holds only whole counts.
        /// </summary>
        private double tab_width;
        private bool tab_widthSupported;

        private MEDIA_PROFILE_TAB_EDGE_TYPE tab_edge;
        private bool tab_edgeSupported;

        private double tab_extension_distance;
        private bool tab_extension_distanceSupported;

        private double tab_offset;
        private bool tab_offsetSupported;

        private int tab_per_bank;
        private bool tab_per_bankSupported;

        private MEDIA_PROFILE_TEXTURE_TYPE texture;
        private bool textureSupported;

        /// <summary>
        /// Brightness is an int with no bounds here, so any value, including a negative one, is
        /// stored as given.
        /// </summary>
        private int brightness;
        private bool brightnessSupported;

        private MEDIA_PROFILE_HOLE_TYPE hole_type;
        private bool hole_typeSupported;

        private MEDIA_PROFILE_PAPER_TYPE paper_type;
        private bool paper_typeSupported;

        /// <summary>
        /// Paper_type and Paper_type_detail are separate pairs, each with its own flag, so one may
        /// be marked while the other is not.
        /// </summary>
        private MEDIA_PROFILE_PAPER_DETAIL_TYPE paper_type_detail;
        private bool paper_type_detailSupported;

        private MEDIA_PROFILE_PRINTING_TECHNOLOGY_TYPE printing_technology;
        private bool printing_technologySupported;

        /// <summary>
        /// Set_count is a plain int whose default is 0, so reading 0 alone does not show whether it
        /// was ever assigned.
        /// </summary>
        private int set_count;
        private bool set_countSupported;

        /// <summary>
        /// Front and back color profile names are strings without Supported flags, and an unset one
        /// reads back as null.
        /// </summary>
        private string media_front_color_profile;

        private string media_back_color_profile;

        /// <summary>
        /// Thickness is an int, unlike the tab distances, so it holds whole values only.
        /// </summary>
        private int thickness;
        private bool thicknessSupported;

        /// <summary>
        /// In_tray, Us_basic_size, Imageable_sides and Grade each follow the same value-and-flag
        /// pattern. Nothing here checks that the value is meaningful when the flag is false.
        /// </summary>
        private MEDIA_PROFILE_IN_TRAY_TYPE in_tray;
        private bool in_traySupported;

        private MEDIA_PROFILE_US_BASIC_SIZE_TYPE us_basic_size;
        private bool us_basic_sizeSupported;

        private MEDIA_PROFILE_IMAGEABLE_SIDE_TYPE imageable_sides;
        private bool imageable_sidesSupported;

        private MEDIA_PROFILE_GRADE_TYPE grade;
        private bool gradeSupported;

        /// <summary>
        /// Opacity and Opacity_level are two separate pairs, one of type MEDIA_PROFILE_OPACITY_TYPE
        /// and one a double, each with its own flag, and neither is derived from the other.
        /// </summary>
        private MEDIA_PROFILE_OPACITY_TYPE opacity;
        private bool opacitySupported;

        private double opacity_level;
        private bool opacity_levelSupported;

        /// <summary>
        /// Pre_printed is an int, not a bool, so any integer can be stored in it.
        /// </summary>
        private int pre_printed;
        private bool pre_printedSupported;

        private int recycled_content;
        private bool recycled_contentSupported;

        /// <summary>
        /// Front and back coating share one type but have separate values and flags, so a two-sided
        /// setting needs both pairs assigned.
        /// </summary>
        private MEDIA_PROFILE_COATING_TYPE front_coating;
        private bool front_coatingSupported;

        private MEDIA_PROFILE_COATING_TYPE back_coating;
        private bool back_coatingSupported;

        /// <summary>
        /// Tint, whiteness and both gloss values are ints, while the three lab color components
        /// below are doubles and can hold fractions or negatives such as -2.5.
        /// </summary>
        private int cie_tint;
        private bool cie_tintSupported;

        private int cie_whiteness;
        private bool cie_whitenessSupported;

        private int front_gloss_value;
        private bool front_gloss_valueSupported;

        private int back_gloss_value;
        private bool back_gloss_valueSupported;

        private double cie_lab_color_l;
        private bool cie_lab_color_lSupported;

        private double cie_lab_color_a;
        private bool cie_lab_color_aSupported;

        private double cie_lab_color_b;
        private bool cie_lab_color_bSupported;

        /// <summary>
        /// Media_unit closes the list of flagged attributes, and like the rest its flag starts
        /// false.
        /// </summary>
        private MEDIA_PROFILE_MEDIA_UNIT_TYPE media_unit;
        private bool media_unitSupported;



        /// <summary>
        /// Each property is a direct get/set over the field above it, with no validation and no
        /// events, so assigning through a property and reading the field always agree.
        /// </summary>
        public string Id { get => id; set => id = value; }
        public string Xjmf_attribute { get => xjmf_attribute; set => xjmf_attribute = value; }
        public string Name { get => name; set => name = value; }
        public string Description { get => description; set => description = value; }
        public int Weight { get => weight; set => weight = value; }
        public bool WeightSupported { get => weightSupported; set => weightSupported = value; }
        public MEDIA_PROFILE_COLOR_NAME_TYPE Color_name { get => color_name; set => color_name = value; }
        public bool Color_nameSupported { get => color_nameSupported; set => color_nameSupported = value; }
        public string Custom_color_name { get => custom_color_name; set => custom_color_name = value; }
        public MEDIA_PROFILE_TAB_ORDER_TYPE Tab_collation_order { get => tab_collation_order; set => tab_collation_order = value; }
        public bool Tab_collation_orderSupported { get => tab_collation_orderSupported; set => tab_collation_orderSupported = value; }
        public double Tab_width { get => tab_width; set => tab_width = value; }
        public bool Tab_widthSupported { get => tab_widthSupported; set => tab_widthSupported = value; }
        public MEDIA_PROFILE_TAB_EDGE_TYPE Tab_edge { get => tab_edge; set => tab_edge = value; }
        public bool Tab_edgeSupported { get => tab_edgeSupported; set => tab_edgeSupported = value; }
        public double Tab_extension_distance { get => tab_extension_distance; set => tab_extension_distance = value; }
        public bool Tab_extension_distanceSupported { get => tab_extension_distanceSupported; set => tab_extension_distanceSupported = value; }
        public double Tab_offset { get => tab_offset; set => tab_offset = value; }
        public bool Tab_offsetSupported { get => tab_offsetSupported; set => tab_offsetSupported = value; }
        public int Tab_per_bank { get => tab_per_bank; set => tab_per_bank = value; }
        public bool Tab_per_bankSupported { get => tab_per_bankSupported; set => tab_per_bankSupported = value; }
        public MEDIA_PROFILE_TEXTURE_TYPE Texture { get => texture; set => texture = value; }
        public bool TextureSupported { get => textureSupported; set => textureSupported = value; }
        public int Brightness { get => brightness; set => brightness = value; }
        public bool BrightnessSupported { get => brightnessSupported; set => brightnessSupported = value; }
        public MEDIA_PROFILE_HOLE_TYPE Hole_type { get => hole_type; set => hole_type = value; }
        public bool Hole_typeSupported { get => hole_typeSupported; set => hole_typeSupported = value; }
        public MEDIA_PROFILE_PAPER_TYPE Paper_type { get => paper_type; set => paper_type = value; }
        public bool Paper_typeSupported { get => paper_typeSupported; set => paper_typeSupported = value; }
        public MEDIA_PROFILE_PAPER_DETAIL_TYPE Paper_type_detail { get => paper_type_detail; set => paper_type_detail = value; }
        public bool Paper_type_detailSupported { get => paper_type_detailSupported; set => paper_type_detailSupported = value; }
        public MEDIA_PROFILE_PRINTING_TECHNOLOGY_TYPE Printing_technology { get => printing_technology; set => printing_technology = value; }
        public bool Printing_technologySupported { get => printing_technologySupported; set => printing_technologySupported = value; }
        public int Set_count { get => set_count; set => set_count = value; }
        public bool Set_countSupported { get => set_countSupported; set => set_countSupported = value; }
        public string Media_front_color_profile { get => media_front_color_profile; set => media_front_color_profile = value; }
        public string Media_back_color_profile { get => media_back_color_profile; set => media_back_color_profile = value; }
        public int Thickness { get => thickness; set => thickness = value; }
        public bool ThicknessSupported { get => thicknessSupported; set => thicknessSupported = value; }
        public MEDIA_PROFILE_IN_TRAY_TYPE In_tray { get => in_tray; set => in_tray = value; }
        public bool In_traySupported { get => in_traySupported; set => in_traySupported = value; }
        public MEDIA_PROFILE_US_BASIC_SIZE_TYPE Us_basic_size { get => us_basic_size; set => us_basic_size = value; }
        public bool Us_basic_sizeSupported { get => us_basic_sizeSupported; set => us_basic_sizeSupported = value; }
        public MEDIA_PROFILE_IMAGEABLE_SIDE_TYPE Imageable_sides { get => imageable_sides; set => imageable_sides = value; }
        public bool Imageable_sidesSupported { get => imageable_sidesSupported; set => imageable_sidesSupported = value; }
        public MEDIA_PROFILE_GRADE_TYPE Grade { get => grade; set => grade = value; }
        public bool GradeSupported { get => gradeSupported; set => gradeSupported = value; }
        public MEDIA_PROFILE_OPACITY_TYPE Opacity { get => opacity; set => opacity = value; }
        public bool OpacitySupported { get => opacitySupported; set => opacitySupported = value; }
        public double Opacity_level { get => opacity_level; set => opacity_level = value; }
        public bool Opacity_levelSupported { get => opacity_levelSupported; set => opacity_levelSupported = value; }
        public int Pre_printed { get => pre_printed; set => pre_printed = value; }
        public bool Pre_printedSupported { get => pre_printedSupported; set => pre_printedSupported = value; }
        public int Recycled_content { get => recycled_content; set => recycled_content = value; }
        public bool Recycled_contentSupported { get => recycled_contentSupported; set => recycled_contentSupported = value; }
        public MEDIA_PROFILE_COATING_TYPE Front_coating { get => front_coating; set => front_coating = value; }
        public bool Front_coatingSupported { get => front_coatingSupported; set => front_coatingSupported = value; }
        public MEDIA_PROFILE_COATING_TYPE Back_coating { get => back_coating; set => back_coating = value; }
        public bool Back_coatingSupported { get => back_coatingSupported; set => back_coatingSupported = value; }
        public int Cie_tint { get => cie_tint; set => cie_tint = value; }
        public bool Cie_tintSupported { get => cie_tintSupported; set => cie_tintSupported = value; }
        public int Cie_whiteness { get => cie_whiteness; set => cie_whiteness = value; }
        public bool Cie_whitenessSupported { get => cie_whitenessSupported; set => cie_whitenessSupported = value; }
        public int Front_gloss_value { get => front_gloss_value; set => front_gloss_value = value; }
        public bool Front_gloss_valueSupported { get => front_gloss_valueSupported; set => front_gloss_valueSupported = value; }
        public int Back_gloss_value { get => back_gloss_value; set => back_gloss_value = value; }
        public bool Back_gloss_valueSupported { get => back_gloss_valueSupported; set => back_gloss_valueSupported = value; }
        public double Cie_lab_color_l { get => cie_lab_color_l; set => cie_lab_color_l = value; }
        public bool Cie_lab_color_lSupported { get => cie_lab_color_lSupported; set => cie_lab_color_lSupported = value; }
        public double Cie_lab_color_a { get => cie_lab_color_a; set => cie_lab_color_a = value; }
        public bool Cie_lab_color_aSupported { get => cie_lab_color_aSupported; set => cie_lab_color_aSupported = value; }
        public double Cie_lab_color_b { get => cie_lab_color_b; set => cie_lab_color_b = value; }
        public bool Cie_lab_color_bSupported { get => cie_lab_color_bSupported; set => cie_lab_color_bSupported = value; }
        public MEDIA_PROFILE_MEDIA_UNIT_TYPE Media_unit { get => media_unit; set => media_unit = value; }
        public bool Media_unitSupported { get => media_unitSupported; set => media_unitSupported = value; }

        /// <summary>
        /// MemberwiseClone copies every field at once, so fields added to the class are included
        /// without edits. The int, double and bool fields end up independent of the source, and
        /// string fields share the same immutable strings. The result is typed object, so callers
        /// cast it back to GroupInformation.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
