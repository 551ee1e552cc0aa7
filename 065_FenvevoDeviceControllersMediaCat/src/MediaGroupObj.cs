/*
 * Stores one media group's settings, an id, a text field and four sub-objects for size profile,
 * group information, media attribute and engine attribute, and flattens them into attributes on a
 * single XML node and back. Serialize writes each value as text through SetXmlAttributeValue;
 * strings are always written, and typed values only when their Supported flag (Specified for paper
 * size) is true. Deserialize reads the same attribute names, uses CheckValue to test whether each
 * is present, parses numbers and enum names, and sets the matching flag. Both methods must use
 * identical attribute keys. Deserialize fills the existing sub-objects in place and does not
 * replace them.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;



namespace Fenvevo.Device.Controllers.MediaCatalogController {
    /// <summary>
    /// MediaGroupObj Ïà¹Ø½éÉÜ¡£
    /// </summary>
    public class MediaGroupObj:ICloneable {
        /// <summary>
        /// The constructor does no work of its own. The field initializers give each new instance
        /// four non-null sub-objects, while MediaGroupId and MediaXjmf start as null until a caller
        /// sets them or Deserialize fills them.
        /// </summary>
        public MediaGroupObj(){
        }
        /// <summary>
        /// Backing field for the group identifier kept in the MediaGroupId attribute. Deserialize
        /// reads that attribute without first checking it with CheckValue, so it is the one
        /// attribute the node must carry.
        /// </summary>
        private string mediaGroupId;
        /// <summary>
        /// ½éÖÊ×éID
        /// </summary>
        public string MediaGroupId {
            get {
                return mediaGroupId;
            }
            set {
                mediaGroupId = value;
            }
        }
        /// <summary>
        /// Backing field for text held under the attribute name MediaGroupXjmf, not MediaXjmf.
        /// Serialize writes an empty string in place of null, and Deserialize sets an empty string
        /// when the attribute is missing, so a round trip turns null into "".
        /// </summary>
        private string mediaXjmf;
        /// <summary>
        /// ÑÅ¼Ç²éÑ¯ÊôÐÔ
        /// </summary>
        public string MediaXjmf {
            get {
                return mediaXjmf;
            }
            set {
                mediaXjmf = value;
            }
        }

        /// <summary>
        /// Size data. Size_list is always written, and the three dimension values are written only
        /// when their Supported flags are true. The initializer makes this non-null for a new
        /// object, but the setter accepts any value. Serialize, Deserialize and Clone all
        /// dereference it, so they expect it to be non-null.
        /// </summary>
        private SizeProfileAttribute sizeProfileAttribute = new SizeProfileAttribute();
        public SizeProfileAttribute SizeProfileAttribute {
            get {
                return sizeProfileAttribute;
            }
            set {
                sizeProfileAttribute = value;
            }
        }
	    
	    /// <summary>
	    /// The largest sub-object. Its Id, Xjmf_attribute, Name and Description are always written
	    /// with null mapped to an empty string. The two colour profile strings are written as they
	    /// are. Every other GroupInformation value is written only when its own Supported flag is
	    /// true.
	    /// </summary>
	    private GroupInformation groupInformation = new GroupInformation();
        public GroupInformation GroupInformation {
            get {
                return groupInformation;
            }
            set {
                groupInformation = value;
            }
        }
        
        /// <summary>
        /// Name and Product_id are written without any flag check. Paper_size is controlled by
        /// Paper_sizeSpecified, while Grain_direction and Feed_direction use Supported flags like
        /// the values in the other sub-objects.
        /// </summary>
        private MediaAttribute mediaAttribute = new MediaAttribute();
        public MediaAttribute MediaAttribute {
            get {
                return mediaAttribute;
            }
            set {
                mediaAttribute = value;
            }
        }
        
        /// <summary>
        /// Every EngineAttribute value handled here is optional. Serialize writes each one only
        /// when its Supported flag is true, and Deserialize sets that flag when it finds the
        /// attribute. Most values are integers. The two margin adjusts and the four zoom values are
        /// doubles, and Toner_limit_mode and Emboss_depth are enums.
        /// </summary>
        private EngineAttribute engineAttribute = new EngineAttribute();
        public EngineAttribute EngineAttribute {
            get {
                return engineAttribute;
            }
            set {
                engineAttribute = value;
            }
        }
        
        /// <summary>
        /// Returns an empty string for null and any other string unchanged. For example, null gives
        /// "" and "A4" gives "A4". Serialize uses it so that string fields a caller never set are
        /// written as empty attributes rather than passed on as null.
        /// </summary>
        public static string ConvertToNotNullString(string value) {
            if (value == null) {
                return string.Empty;
            }
            else {
                return value;
            }
        }
        
        /// <summary>
        /// ÒÑ½éÖÊ×ÓÀà´©ÇÅÊý¾ÝµÄXML
        /// </summary>
        public void Serialize(XmlNode node) {
            
            //MediaGroupId
            SetXmlAttributeValue(node, "MediaGroupId", MediaGroupId);
            
            //MediaGroupXjmf
            SetXmlAttributeValue(node, "MediaGroupXjmf", ConvertToNotNullString(MediaXjmf));
            
			//SizeProfileAttribute
			SetXmlAttributeValue(node, "SizeProfileAttributeSizeName", ConvertToNotNullString(SizeProfileAttribute.Size_list));

			//SizeProfileAttribute.Dimension_x
			if (SizeProfileAttribute.Dimension_xSupported == true) {
				// A double is written with ToString(), which formats with the current culture, and
				// Deserialize reads it back with Double.Parse under the current culture. Under a
				// culture that uses a dot, 210.5 is written as "210.5" and parses back to 210.5.
				// Writing and reading therefore need the same culture settings to give the same
				// number.
				SetXmlAttributeValue(node, "SizeProfileAttributeDimensionX", SizeProfileAttribute.Dimension_x.ToString());
			}
			
			//SizeProfileAttribute.Dimension_y
			if (SizeProfileAttribute.Dimension_ySupported == true) {
				// Same rule as Dimension_x. Nothing is written while Dimension_ySupported is
				// false, so the value does not appear in the XML as 0.
				SetXmlAttributeValue(node, "SizeProfileAttributeDimensionY", SizeProfileAttribute.Dimension_y.ToString());
			}
			
			//SizeProfileAttribute.Dimension_unit
			if (SizeProfileAttribute.Dimension_unitSupported == true) {
				// An enum's ToString gives the member name, or the plain number if the value
				// matches no member. Deserialize turns that text back into the enum with a
				// case-insensitive Enum.Parse, so the name survives the round trip.
				SetXmlAttributeValue(node, "SizeProfileAttributeDimensionUnit", SizeProfileAttribute.Dimension_unit.ToString());
			}
            
            //MediaAttribute
            //MediaAttribute.Name
            SetXmlAttributeValue(node, "MediaAttributeName", MediaAttribute.Name);

            //MediaAttribute.Paper_size
            if(MediaAttribute.Paper_sizeSpecified == true){
	            // Paper size is the only value gated by a Specified flag rather than a Supported
	            // one. Deserialize sets Paper_sizeSpecified when it reads MediaAttributePaperSize,
	            // so the flag is kept across a round trip.
	            SetXmlAttributeValue(node, "MediaAttributePaperSize", MediaAttribute.Paper_size.ToString());
	        }
			
			//MediaAttribute.Grain_direction
			if (MediaAttribute.Grain_directionSupported == true) {
				// Written as the enum member name when Grain_directionSupported is true. When the
				// flag is false, no MediaAttributeGrainDirection attribute is placed on the node,
				// and Deserialize leaves the value and its flag as they were.
				SetXmlAttributeValue(node, "MediaAttributeGrainDirection", MediaAttribute.Grain_direction.ToString());
			}
			
			//MediaAttribute.Product_id
			SetXmlAttributeValue(node, "MediaAttributeProductId", MediaAttribute.Product_id);
			
			//MediaAttribute.Feed_direction
			if (MediaAttribute.Feed_directionSupported == true) {
				// Serialize writes Paper_size before Product_id, but Deserialize reads Product_id
				// first. The order does not matter, because each value is fetched by attribute
				// name, not by position.
				SetXmlAttributeValue(node, "MediaAttributeFeedDirection", MediaAttribute.Feed_direction.ToString());
			}
			
			
			//GroupInformation
			//GroupInformation.Id
			SetXmlAttributeValue(node,"GroupInformationId",ConvertToNotNullString(GroupInformation.Id));
			
			//GroupInformation.Xjmf_attribute
			SetXmlAttributeValue(node,"GroupInformationXjmF",ConvertToNotNullString(GroupInformation.Xjmf_attribute));

			//GroupInformation.Name
			SetXmlAttributeValue(node,"GroupInformationName",ConvertToNotNullString(GroupInformation.Name));
			
			//GroupInformation.Description
			SetXmlAttributeValue(node,"GroupInformationDescription",ConvertToNotNullString(GroupInformation.Description));
			
			//GroupInformation.Weight
            if(GroupInformation.WeightSupported == true){
            	// Written as plain integer digits, so 80 becomes "80", which Int32.Parse in
            	// Deserialize reads back as 80. A hand-edited value such as "80.5" would make that
            	// parse throw.
            	SetXmlAttributeValue(node,"GroupInformationWeight",GroupInformation.Weight.ToString());
            }
            
			//GroupInformation.Color_name
			if(GroupInformation.Color_nameSupported == true){
	            // Colour name is an enum written by member name. Deserialize reads it before
	            // Weight, the reverse of the order here, which has no effect because lookup is by
	            // name.
	            SetXmlAttributeValue(node,"GroupInformationColorName",GroupInformation.Color_name.ToString());
	        }
			
			//GroupInformation.Tab_collation_order
			if(GroupInformation.Tab_collation_orderSupported == true){
	            // Tab collation order is an enum written by member name and parsed back
	            // case-insensitively into MEDIA_PROFILE_TAB_ORDER_TYPE.
	            SetXmlAttributeValue(node,"GroupInformationTabCollationOrder",GroupInformation.Tab_collation_order.ToString());
	        }
			
			//GroupInformation.Tab_width
			if(GroupInformation.Tab_widthSupported == true){
	            // Tab width is an integer. It is left out entirely while Tab_widthSupported is
	            // false, not written as 0.
	            SetXmlAttributeValue(node,"GroupInformationTabWidth",GroupInformation.Tab_width.ToString());
	        }
			
			//GroupInformation.Tab_edge
			if(GroupInformation.Tab_edgeSupported == true){
	            // Tab edge is an enum and is read back into MEDIA_PROFILE_TAB_EDGE_TYPE. The key
	            // GroupInformationTabEdge must match the one Deserialize uses.
	            SetXmlAttributeValue(node,"GroupInformationTabEdge",GroupInformation.Tab_edge.ToString());
	        }
			
			//GroupInformation.Tab_extension_distance
			if(GroupInformation.Tab_extension_distanceSupported == true){
	            // Integer written as digits, with a leading minus sign if negative. For example,
	            // -2 becomes "-2", which Int32.Parse accepts.
	            SetXmlAttributeValue(node,"GroupInformationTabExtensionDistance",GroupInformation.Tab_extension_distance.ToString());
	        }
			
			//GroupInformation.Tab_offset
			if(GroupInformation.Tab_offsetSupported == true){
	            // Tab offset is an integer behind its own flag. Each tab setting has a separate
	            // flag, so any subset of them can be written.
	            SetXmlAttributeValue(node,"GroupInformationTabOffset",GroupInformation.Tab_offset.ToString());
	        }
			
			//GroupInformation.Tab_per_bank
			if(GroupInformation.Tab_per_bankSupported == true){
	            // Tab count per bank is an integer. Deserialize parses it with Int32.Parse, so
	            // text beyond the Int32 range would throw OverflowException there.
	            SetXmlAttributeValue(node,"GroupInformationTabPerBank",GroupInformation.Tab_per_bank.ToString());
	        }
			
			//GroupInformation.Texture
			if(GroupInformation.TextureSupported == true){
	            // Texture is an enum written by member name when TextureSupported is true.
	            SetXmlAttributeValue(node,"GroupInformationTexture",GroupInformation.Texture.ToString());
	        }
			//GroupInformation.Brightness
			if(GroupInformation.BrightnessSupported == true){
	            // Brightness is an integer, written only when BrightnessSupported is true.
	            SetXmlAttributeValue(node,"GroupInformationBrightness",GroupInformation.Brightness.ToString());
	        }
			//GroupInformation.Hole_type
			if(GroupInformation.Hole_typeSupported == true){
	            // Hole type is an enum that Deserialize reads back into MEDIA_PROFILE_HOLE_TYPE.
	            SetXmlAttributeValue(node,"GroupInformationHoleType",GroupInformation.Hole_type.ToString());
	        }
			//GroupInformation.Paper_type
			if(GroupInformation.Paper_typeSupported == true){
	            // Paper type and the following paper type detail have separate flags, so either
	            // can appear in the XML without the other.
	            SetXmlAttributeValue(node,"GroupInformationPaperType",GroupInformation.Paper_type.ToString());
	        }
			//GroupInformation.Paper_type_detail
			if(GroupInformation.Paper_type_detailSupported == true){
	            // Paper type detail is an enum read back into MEDIA_PROFILE_PAPER_DETAIL_TYPE.
	            SetXmlAttributeValue(node,"GroupInformationPaperTypeDetail",GroupInformation.Paper_type_detail.ToString());
	        }
			//GroupInformation.Printing_technology
			if(GroupInformation.Printing_technologySupported == true){
	            // Printing technology is an enum, written by member name.
	            SetXmlAttributeValue(node,"GroupInformationPrintingTechnology",GroupInformation.Printing_technology.ToString());
	        }
			//GroupInformation.Set_count
			if(GroupInformation.Set_countSupported == true){
	            // Set count is an integer behind Set_countSupported.
	            SetXmlAttributeValue(node,"GroupInformationSetCount",GroupInformation.Set_count.ToString());
	        }
			
			//GroupInformation.Media_front_color_profile
			SetXmlAttributeValue(node,"GroupInformationMediaFront",GroupInformation.Media_front_color_profile);
			
			//GroupInformation.Media_back_color_profile
			SetXmlAttributeValue(node,"GroupInformationMediaBack",GroupInformation.Media_back_color_profile);
			
			//GroupInformation.Thickness
			if(GroupInformation.ThicknessSupported == true){
	            // Thickness is an integer, written only when ThicknessSupported is true. The two
	            // colour profile strings just above are written with no flag and no null check.
	            SetXmlAttributeValue(node,"GroupInformationThickness",GroupInformation.Thickness.ToString());
	        }
			//GroupInformation.In_tray
			if(GroupInformation.In_traySupported == true){
	            // Input tray is an enum read back into MEDIA_PROFILE_IN_TRAY_TYPE.
	            SetXmlAttributeValue(node,"GroupInformationInTray",GroupInformation.In_tray.ToString());
	        }
			//GroupInformation.Us_basic_size
			if(GroupInformation.Us_basic_sizeSupported == true){
	            // The key GroupInformationUsBasic is shorter than the property name. Deserialize
	            // uses the same short key, and both must stay identical.
	            SetXmlAttributeValue(node,"GroupInformationUsBasic",GroupInformation.Us_basic_size.ToString());
	        }
			//GroupInformation.Imageable_sides
			if(GroupInformation.Imageable_sidesSupported == true){
	            // Imageable sides is an enum, written by member name.
	            SetXmlAttributeValue(node,"GroupInformationImageableSides",GroupInformation.Imageable_sides.ToString());
	        }
			//GroupInformation.Grade
			if(GroupInformation.GradeSupported == true){
	            // Grade is an enum read back into MEDIA_PROFILE_GRADE_TYPE.
	            SetXmlAttributeValue(node,"GroupInformationGrade",GroupInformation.Grade.ToString());
	        }
			//GroupInformation.Opacity
			if(GroupInformation.OpacitySupported == true){
	            // Opacity is an enum. Opacity_level, written next, is a separate integer with its
	            // own flag, so the two are independent.
	            SetXmlAttributeValue(node,"GroupInformationOpacity",GroupInformation.Opacity.ToString());
	        }
			//GroupInformation.Opacity_level
			if(GroupInformation.Opacity_levelSupported == true){
	            // Opacity level is an integer, written only when Opacity_levelSupported is true.
	            SetXmlAttributeValue(node,"GroupInformationOpacityLevel",GroupInformation.Opacity_level.ToString());
	        }
			//GroupInformation.Pre_printed
			if(GroupInformation.Pre_printedSupported == true){
	            // Pre-printed is stored as an integer, not as a bool, so it is written as digits
	            // and read back with Int32.Parse.
	            SetXmlAttributeValue(node,"GroupInformationPrePrinted",GroupInformation.Pre_printed.ToString());
	        }
			//GroupInformation.Recycled_content
			if(GroupInformation.Recycled_contentSupported == true){
	            // Recycled content is an integer behind its own flag.
	            SetXmlAttributeValue(node,"GroupInformationRecycledContent",GroupInformation.Recycled_content.ToString());
	        }
			//GroupInformation.Front_coating
			if(GroupInformation.Front_coatingSupported == true){
	            // Front and back coating share the enum type MEDIA_PROFILE_COATING_TYPE in
	            // Deserialize but use separate keys and flags.
	            SetXmlAttributeValue(node,"GroupInformationFrontCoating",GroupInformation.Front_coating.ToString());
	        }
			//GroupInformation.Back_coating
			if(GroupInformation.Back_coatingSupported == true){
	            // Back coating is an enum, written by member name when Back_coatingSupported is
	            // true.
	            SetXmlAttributeValue(node,"GroupInformationBackCoating",GroupInformation.Back_coating.ToString());
	        }
			//GroupInformation.Cie_tint
			if(GroupInformation.Cie_tintSupported == true){
	            // CIE tint is an integer. It can be negative, which ToString writes with a leading
	            // minus sign.
	            SetXmlAttributeValue(node,"GroupInformationCieTint",GroupInformation.Cie_tint.ToString());
	        }
			//GroupInformation.Cie_whiteness
			if(GroupInformation.Cie_whitenessSupported == true){
	            // CIE whiteness is an integer behind its own flag.
	            SetXmlAttributeValue(node,"GroupInformationCieWhiteness",GroupInformation.Cie_whiteness.ToString());
	        }
			//GroupInformation.Front_gloss_value
			if(GroupInformation.Front_gloss_valueSupported == true){
	            // Front and back gloss are separate integers with separate flags and keys.
	            SetXmlAttributeValue(node,"GroupInformationFrontGloss",GroupInformation.Front_gloss_value.ToString());
	        }
			//GroupInformation.Back_gloss_value
			if(GroupInformation.Back_gloss_valueSupported == true){
	            // Back gloss is written as integer digits.
	            SetXmlAttributeValue(node,"GroupInformationBackGloss",GroupInformation.Back_gloss_value.ToString());
	        }
			//GroupInformation.Cie_lab_color_l
			if(GroupInformation.Cie_lab_color_lSupported == true){
	            // The three CIE Lab components are each written as integers behind their own flag,
	            // so one component can be present without the other two.
	            SetXmlAttributeValue(node,"GroupInformationCieLabColorL",GroupInformation.Cie_lab_color_l.ToString());
	        }
			//GroupInformation.Cie_lab_color_a
			if(GroupInformation.Cie_lab_color_aSupported == true){
	            // The Lab a component, written as integer digits.
	            SetXmlAttributeValue(node,"GroupInformationCieLabColorA",GroupInformation.Cie_lab_color_a.ToString());
	        }
			//GroupInformation.Cie_lab_color_b
			if(GroupInformation.Cie_lab_color_bSupported == true){
	            // The Lab b component, written as integer digits.
	            SetXmlAttributeValue(node,"GroupInformationCieLabColorB",GroupInformation.Cie_lab_color_b.ToString());
	        }
			//GroupInformation.Media_unit
			if(GroupInformation.Media_unitSupported == true){
	            // Media unit is an enum and the last GroupInformation value written.
	            SetXmlAttributeValue(node,"GroupInformationMediaUnit",GroupInformation.Media_unit.ToString());
	        }
			//EngineAttribute
			//EngineAttribute.Front_adjust_1
			if(EngineAttribute.Front_adjust_1Supported == true){
	            // The key is spelled EngineAttributeFrontAjust1 in both Serialize and Deserialize.
	            // If it were renamed in only one of them, Deserialize would no longer find the
	            // value and would leave its flag unset.
	            SetXmlAttributeValue(node,"EngineAttributeFrontAjust1",EngineAttribute.Front_adjust_1.ToString());
	        }
			//EngineAttribute.Front_adjust_2
			if(EngineAttribute.Front_adjust_2Supported == true){
	            // Same spelling of the key as FrontAjust1. Each engine adjust value has its own
	            // flag.
	            SetXmlAttributeValue(node,"EngineAttributeFrontAjust2",EngineAttribute.Front_adjust_2.ToString());
	        }
			//EngineAttribute.Left_adjust_1
			if(EngineAttribute.Left_adjust_1Supported == true){
	            // Left adjust values are integers, written as digits.
	            SetXmlAttributeValue(node,"EngineAttributeLeftAdjust1",EngineAttribute.Left_adjust_1.ToString());
	        }
			//EngineAttribute.Left_adjust_2
			if(EngineAttribute.Left_adjust_2Supported == true){
	            // Left adjust 2 is an integer behind its own flag.
	            SetXmlAttributeValue(node,"EngineAttributeLeftAdjust2",EngineAttribute.Left_adjust_2.ToString());
	        }
			//EngineAttribute.Curl_correct_fu
			if(EngineAttribute.Curl_correct_fuSupported == true){
	            // Curl correction fu is an integer read back with Int32.Parse.
	            SetXmlAttributeValue(node,"EngineAttributeCurlCorrectFu",EngineAttribute.Curl_correct_fu.ToString());
	        }
			//EngineAttribute.Curl_correct_fd
			if(EngineAttribute.Curl_correct_fdSupported == true){
	            // Curl correction fd is an integer, independent of the fu value.
	            SetXmlAttributeValue(node,"EngineAttributeCurlCorrectFd",EngineAttribute.Curl_correct_fd.ToString());
	        }
			//EngineAttribute.Air_volume
			if(EngineAttribute.Air_volumeSupported == true){
	            // Air volume is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeAirVolume",EngineAttribute.Air_volume.ToString());
	        }
			//EngineAttribute.Gloss_adjust
			if(EngineAttribute.Gloss_adjustSupported == true){
	            // Gloss adjust is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeGlossAdjust",EngineAttribute.Gloss_adjust.ToString());
	        }
			//EngineAttribute.Front_margine_adjust
			if(EngineAttribute.Front_margine_adjustSupported == true){
	            // Front margin adjust is a double, so it follows the same culture rule as the size
	            // dimensions. A value such as 1.5 is written as "1.5" only under a dot-decimal
	            // culture.
	            SetXmlAttributeValue(node,"EngineAttributeFrontMargin",EngineAttribute.Front_margine_adjust.ToString());
	        }
			//EngineAttribute.Back_margine_adjust
			if(EngineAttribute.Back_margine_adjustSupported == true){
	            // Back margin adjust is a double, written with the current culture's format.
	            SetXmlAttributeValue(node,"EngineAttributeBackMargin",EngineAttribute.Back_margine_adjust.ToString());
	        }
			//EngineAttribute.Wrinkle_corrent_1
			if(EngineAttribute.Wrinkle_corrent_1Supported == true){
	            // The key uses the word Correct while the property is Wrinkle_corrent_1. Only the
	            // key matters to the XML, and both methods use the same key.
	            SetXmlAttributeValue(node,"EngineAttributeWrinkleCorrect1",EngineAttribute.Wrinkle_corrent_1.ToString());
	        }
			//EngineAttribute.Wrinkle_corrent_2
			if(EngineAttribute.Wrinkle_corrent_2Supported == true){
	            // Wrinkle correction 2 is an integer behind its own flag.
	            SetXmlAttributeValue(node,"EngineAttributeWrinkleCorrect2",EngineAttribute.Wrinkle_corrent_2.ToString());
	        }
			//EngineAttribute.Trans_voltage_1
			if(EngineAttribute.Trans_voltage_1Supported == true){
	            // Transfer voltage 1 is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeTransVoltage1",EngineAttribute.Trans_voltage_1.ToString());
	        }
			//EngineAttribute.Trans_voltage_2
			if(EngineAttribute.Trans_voltage_2Supported == true){
	            // Transfer voltage 2 is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeTransVoltage2",EngineAttribute.Trans_voltage_2.ToString());
	        }
			//EngineAttribute.Toner_limit_mode
			if(EngineAttribute.Toner_limit_modeSupported == true){
	            // Toner limit mode is one of the two enum values in EngineAttribute, written by
	            // member name.
	            SetXmlAttributeValue(node,"EngineAttributeTonerLimitMode",EngineAttribute.Toner_limit_mode.ToString());
	        }
			//EngineAttribute.Emboss_depth
			if(EngineAttribute.Emboss_depthSupported == true){
	            // Emboss depth is an enum read back into MEDIA_PROFILE_EMCOSS_DEPTH_TYPE.
	            SetXmlAttributeValue(node,"EngineAttributeEmbossDepth",EngineAttribute.Emboss_depth.ToString());
	        }
			//EngineAttribute.Loop_adjust
			if(EngineAttribute.Loop_adjustSupported == true){
	            // Loop adjust is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeLoopAdjust",EngineAttribute.Loop_adjust.ToString());
	        }
			//EngineAttribute.Zoom_1_x
			if(EngineAttribute.Zoom_1_xSupported == true){
	            // The four zoom values are doubles, each behind its own flag. They are formatted
	            // with the current culture, like the margins.
	            SetXmlAttributeValue(node,"EngineAttributeZoom1X",EngineAttribute.Zoom_1_x.ToString());
	        }
			//EngineAttribute.Zoom_1_y
			if(EngineAttribute.Zoom_1_ySupported == true){
	            // Zoom 1 y is a double.
	            SetXmlAttributeValue(node,"EngineAttributeZoom1Y",EngineAttribute.Zoom_1_y.ToString());
	        }
			//EngineAttribute.Zoom_2_x
			if(EngineAttribute.Zoom_2_xSupported == true){
	            // Zoom 2 x is a double.
	            SetXmlAttributeValue(node,"EngineAttributeZoom2X",EngineAttribute.Zoom_2_x.ToString());
	        }
			//EngineAttribute.Zoom_2_y
			if(EngineAttribute.Zoom_2_ySupported == true){
	            // Zoom 2 y is a double.
	            SetXmlAttributeValue(node,"EngineAttributeZoom2Y",EngineAttribute.Zoom_2_y.ToString());
	        }
			//EngineAttribute.Head_distance
			if(EngineAttribute.Head_distanceSupported == true){
	            // Head distance is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeHeadDistance",EngineAttribute.Head_distance.ToString());
	        }
			//EngineAttribute.Decal_duplex
			if(EngineAttribute.Decal_duplexSupported == true){
	            // Decal duplex is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeDecalDuplex",EngineAttribute.Decal_duplex.ToString());
	        }
			//EngineAttribute.Decal_simplex_facedown
			if(EngineAttribute.Decal_simplex_facedownSupported == true){
	            // The key EngineAttributeDecalSimplex stands for the Decal_simplex_facedown value.
	            // Deserialize looks it up under the same shortened key.
	            SetXmlAttributeValue(node,"EngineAttributeDecalSimplex",EngineAttribute.Decal_simplex_facedown.ToString());
	        }
			//EngineAttribute.Front_col_correct
			if(EngineAttribute.Front_col_correctSupported == true){
	            // Front column correction is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeFrontColCorrect",EngineAttribute.Front_col_correct.ToString());
	        }
			//EngineAttribute.Rear_col_correct
			if(EngineAttribute.Rear_col_correctSupported == true){
	            // Rear column correction is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeRearColCorrect",EngineAttribute.Rear_col_correct.ToString());
	        }
			//EngineAttribute.Deck_adjust
			if(EngineAttribute.Deck_adjustSupported == true){
	            // Deck adjust is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeDeckAdjust",EngineAttribute.Deck_adjust.ToString());
	        }
			//EngineAttribute.Negative_pressure_print
			if(EngineAttribute.Negative_pressure_printSupported == true){
	            // The two negative pressure values are separate integers with separate flags.
	            SetXmlAttributeValue(node,"EngineAttributeNegativePressurePrint",EngineAttribute.Negative_pressure_print.ToString());
	        }
			//EngineAttribute.Negative_pressure_intermediate
			if(EngineAttribute.Negative_pressure_intermediateSupported == true){
	            // Negative pressure intermediate is an integer.
	            SetXmlAttributeValue(node,"EngineAttributeNegativePressureIntermediate",EngineAttribute.Negative_pressure_intermediate.ToString());
	        }
			//EngineAttribute.Hotair_assist_fan
			if(EngineAttribute.Hotair_assist_fanSupported == true){
	            // Hot air assist fan is an integer written under the short key
	            // EngineAttributeHotAir.
	            SetXmlAttributeValue(node,"EngineAttributeHotAir",EngineAttribute.Hotair_assist_fan.ToString());
	        }
			//EngineAttribute.Paper_inversion_match
			if(EngineAttribute.Paper_inversion_matchSupported == true){
	            // This is the last attribute written. Any value added to a sub-object later needs
	            // a matching write here and a matching read in Deserialize under the same key.
	            SetXmlAttributeValue(node,"EngineAttributePaperInversion",EngineAttribute.Paper_inversion_match.ToString());
	        }
        }
        
        /// <summary>
        /// ´ÓXML»Ö¸´½éÖÊ×ÓÀà´©ÇÅÊýÊý¾Ý
        /// </summary>
        public void Deserialize(XmlNode node) {
            
            //MediaGroupId
            mediaGroupId = node.Attributes["MediaGroupId"].Value;

            //MediaGroupXjmf
            if (CheckValue(node,"MediaGroupXjmf") == true) {
                // CheckValue has already found the attribute on this node, so this indexer lookup
                // returns it rather than null.
                mediaXjmf = node.Attributes["MediaGroupXjmf"].Value;
            } else {
                // A missing attribute gives an empty string, so after Deserialize this field is
                // never null.
                mediaXjmf = string.Empty;
            }
            
			
			//SizeProfileAttribute
			if (CheckValue(node,"SizeProfileAttributeSizeName") == true) {
				// Size_list is always written by Serialize, so it is normally present. An empty
				// string stands in when it is missing.
				sizeProfileAttribute.Size_list = node.Attributes["SizeProfileAttributeSizeName"].Value;
			} else {
				// Missing size name becomes an empty string, never null.
				sizeProfileAttribute.Size_list = string.Empty;
			}
			
			// When the attribute is present, its text must parse as a number. Double.Parse throws
			// FormatException for "" or "abc", and nothing here catches it, so Deserialize stops
			// with the values read so far already stored on this object.
			if (CheckValue(node,"SizeProfileAttributeDimensionX") == true) {
				sizeProfileAttribute.Dimension_x = Double.Parse(node.Attributes["SizeProfileAttributeDimensionX"].Value);
				// The flag is set only after a successful parse and is never cleared. If the
				// attribute is missing, Dimension_x and its flag keep whatever this object already
				// held, so reading into a reused object can leave earlier values in place.
				sizeProfileAttribute.Dimension_xSupported = true;
			}
			// Dimension_y is read under the same rules as Dimension_x.
			if (CheckValue(node,"SizeProfileAttributeDimensionY") == true) {
				sizeProfileAttribute.Dimension_y = Double.Parse(node.Attributes["SizeProfileAttributeDimensionY"].Value);
				sizeProfileAttribute.Dimension_ySupported = true;
			}
			
			if (CheckValue(node,"SizeProfileAttributeDimensionUnit") == true) {
				// Enum.Parse with true ignores letter case, so a member name in upper or lower
				// case both match. It throws ArgumentException for a name that is not a member,
				// and it also accepts plain digit text.
				sizeProfileAttribute.Dimension_unit = (MEDIA_PROFILE_DIMENSION_UNIT_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_DIMENSION_UNIT_TYPE), node.Attributes["SizeProfileAttributeDimensionUnit"].Value, true);
				// Setting the flag here means a later Serialize writes the unit back out.
				sizeProfileAttribute.Dimension_unitSupported = true;
			}

            
            //MediaAttribute
            //MediaAttribute.Name
            if (CheckValue(node,"MediaAttributeName") == true) {
                // Name is written unconditionally by Serialize, so it is normally present. An
                // empty string stands in when it is missing.
                mediaAttribute.Name = node.Attributes["MediaAttributeName"].Value;
            } else {
                // Missing media name becomes an empty string.
                mediaAttribute.Name = string.Empty;
            }

            //MediaAttribute.Product_id
            if (CheckValue(node,"MediaAttributeProductId") == true) {
            	// Product id follows the same present-or-empty rule as Name.
            	mediaAttribute.Product_id = node.Attributes["MediaAttributeProductId"].Value;
            } else {
                // Missing product id becomes an empty string.
                mediaAttribute.Product_id = string.Empty;
            }

            //MediaAttribute.Paper_size
            if (CheckValue(node,"MediaAttributePaperSize") == true) {
            	// Paper size is read case-insensitively into MEDIA_PROFILE_PAPER_SIZE_TYPE.
            	mediaAttribute.Paper_size = (MEDIA_PROFILE_PAPER_SIZE_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_PAPER_SIZE_TYPE), node.Attributes["MediaAttributePaperSize"].Value,true);
				// This sets the Specified flag, not a Supported one, matching the check Serialize
				// makes before writing paper size.
				mediaAttribute.Paper_sizeSpecified=true;
            }

			//MediaAttribute.Grain_direction
			if (CheckValue(node,"MediaAttributeGrainDirection") == true) {
				// Grain direction is read into MEDIA_PROFILE_GRAIN_DIRECTION_TYPE. An unknown name
				// throws and ends Deserialize at this point.
				mediaAttribute.Grain_direction = (MEDIA_PROFILE_GRAIN_DIRECTION_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_GRAIN_DIRECTION_TYPE), node.Attributes["MediaAttributeGrainDirection"].Value,true);
				mediaAttribute.Grain_directionSupported = true;
			}
			
			//MediaAttribute.Feed_direction
			if (CheckValue(node,"MediaAttributeFeedDirection") == true) {
				// Feed direction is parsed the same way as grain direction and has its own flag.
				mediaAttribute.Feed_direction = (MEDIA_PROFILE_FEED_DIRECTION_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_FEED_DIRECTION_TYPE), node.Attributes["MediaAttributeFeedDirection"].Value,true);
				mediaAttribute.Feed_directionSupported = true;
			}


			//GroupInformation
			//GroupInformation.Id
			if (CheckValue(node,"GroupInformationId") == true) {
				// The four GroupInformation strings are always written by Serialize, each mapped
				// to an empty string when missing here.
				groupInformation.Id = node.Attributes["GroupInformationId"].Value;
			} else {
				groupInformation.Id = string.Empty;
			}
			
			//GroupInformation.Xjmf_attribute
			if (CheckValue(node,"GroupInformationXjmF") == true) {
				// The key ends in a capital F, exactly as Serialize writes it. XML attribute names
				// are case-sensitive, so a key spelled GroupInformationXjmf would not be found.
				groupInformation.Xjmf_attribute = node.Attributes["GroupInformationXjmF"].Value;
			} else {
				groupInformation.Xjmf_attribute = string.Empty;
			}
			
			//GroupInformation.Name
			if (CheckValue(node,"GroupInformationName") == true) {
				// Group name falls back to an empty string when missing.
				groupInformation.Name = node.Attributes["GroupInformationName"].Value;
			} else {
				groupInformation.Name = string.Empty;
			}
			
			//GroupInformation.Description
			if (CheckValue(node,"GroupInformationDescription") == true) {
				// Group description falls back to an empty string when missing.
				groupInformation.Description = node.Attributes["GroupInformationDescription"].Value;
			} else {
				groupInformation.Description = string.Empty;
			}

			//GroupInformation.Color_name
			if (CheckValue(node,"GroupInformationColorName") == true) {
				// Colour name is read before Weight, the reverse of Serialize's order. Order does
				// not matter for lookup by name.
				groupInformation.Color_name = (MEDIA_PROFILE_COLOR_NAME_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COLOR_NAME_TYPE), node.Attributes["GroupInformationColorName"].Value, true);
				groupInformation.Color_nameSupported = true;
			}
			
			//GroupInformation.Weight
			if (CheckValue(node,"GroupInformationWeight") == true) {
				// Int32.Parse accepts digits with an optional sign. "80" gives 80, while
				// "3000000000" is beyond the Int32 range and throws OverflowException.
				groupInformation.Weight = Int32.Parse( node.Attributes["GroupInformationWeight"].Value);
				groupInformation.WeightSupported = true;
			}
		
			//GroupInformation.Tab_collation_order
			if (CheckValue(node,"GroupInformationTabCollationOrder") == true) {
				// Tab collation order is read case-insensitively into
				// MEDIA_PROFILE_TAB_ORDER_TYPE.
				groupInformation.Tab_collation_order = (MEDIA_PROFILE_TAB_ORDER_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_TAB_ORDER_TYPE), node.Attributes["GroupInformationTabCollationOrder"].Value, true);
				groupInformation.Tab_collation_orderSupported = true;
			}
			
			//GroupInformation.Tab_width
			if (CheckValue(node,"GroupInformationTabWidth") == true) {
				// Tab width must be integer text, or the parse throws.
				groupInformation.Tab_width = Int32.Parse( node.Attributes["GroupInformationTabWidth"].Value);
				groupInformation.Tab_widthSupported = true;
			}
			
			//GroupInformation.Tab_edge
			if (CheckValue(node,"GroupInformationTabEdge") == true) {
				// Tab edge is read into MEDIA_PROFILE_TAB_EDGE_TYPE.
				groupInformation.Tab_edge = (MEDIA_PROFILE_TAB_EDGE_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_TAB_EDGE_TYPE), node.Attributes["GroupInformationTabEdge"].Value, true);
				groupInformation.Tab_edgeSupported = true;
			}
			
			//GroupInformation.Tab_extension_distance
			if (CheckValue(node,"GroupInformationTabExtensionDistance") == true) {
				// Tab extension distance is an integer.
				groupInformation.Tab_extension_distance = Int32.Parse( node.Attributes["GroupInformationTabExtensionDistance"].Value);
				groupInformation.Tab_extension_distanceSupported = true;
			}
			
			//GroupInformation.Tab_offset
			if (CheckValue(node,"GroupInformationTabOffset") == true) {
				// Tab offset is an integer, and text such as "-2" parses to -2.
				groupInformation.Tab_offset = Int32.Parse( node.Attributes["GroupInformationTabOffset"].Value);
				groupInformation.Tab_offsetSupported = true;
			}
			
			//GroupInformation.Tab_per_bank
			if (CheckValue(node,"GroupInformationTabPerBank") == true) {
				// Tab count per bank is an integer.
				groupInformation.Tab_per_bank = Int32.Parse( node.Attributes["GroupInformationTabPerBank"].Value);
				groupInformation.Tab_per_bankSupported = true;
			}
			
			//GroupInformation.Texture
			if (CheckValue(node,"GroupInformationTexture") == true) {
				// Texture is read into MEDIA_PROFILE_TEXTURE_TYPE.
				groupInformation.Texture = (MEDIA_PROFILE_TEXTURE_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_TEXTURE_TYPE), node.Attributes["GroupInformationTexture"].Value, true);
				groupInformation.TextureSupported = true;
			}
			
			//GroupInformation.Brightness
			if (CheckValue(node,"GroupInformationBrightness") == true) {
				// Brightness is an integer.
				groupInformation.Brightness = Int32.Parse( node.Attributes["GroupInformationBrightness"].Value);
				groupInformation.BrightnessSupported = true;
			}
			
			//GroupInformation.Hole_type
			if (CheckValue(node,"GroupInformationHoleType") == true) {
				// Hole type is read into MEDIA_PROFILE_HOLE_TYPE.
				groupInformation.Hole_type = (MEDIA_PROFILE_HOLE_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_HOLE_TYPE), node.Attributes["GroupInformationHoleType"].Value, true);
				groupInformation.Hole_typeSupported = true;
			}
			
			//GroupInformation.Paper_type
			if (CheckValue(node,"GroupInformationPaperType") == true) {
				// Paper type is read into MEDIA_PROFILE_PAPER_TYPE.
				groupInformation.Paper_type = (MEDIA_PROFILE_PAPER_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_PAPER_TYPE), node.Attributes["GroupInformationPaperType"].Value, true);
				groupInformation.Paper_typeSupported = true;
			}
			
			//GroupInformation.Paper_type_detail
			if (CheckValue(node,"GroupInformationPaperTypeDetail") == true) {
				// Paper type detail is read into MEDIA_PROFILE_PAPER_DETAIL_TYPE, independent of
				// Paper_type.
				groupInformation.Paper_type_detail = (MEDIA_PROFILE_PAPER_DETAIL_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_PAPER_DETAIL_TYPE), node.Attributes["GroupInformationPaperTypeDetail"].Value, true);
				groupInformation.Paper_type_detailSupported = true;
			}
			
			//GroupInformation.Printing_technology
			if (CheckValue(node,"GroupInformationPrintingTechnology") == true) {
				// Printing technology is read into MEDIA_PROFILE_PRINTING_TECHNOLOGY_TYPE.
				groupInformation.Printing_technology = (MEDIA_PROFILE_PRINTING_TECHNOLOGY_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_PRINTING_TECHNOLOGY_TYPE), node.Attributes["GroupInformationPrintingTechnology"].Value, true);
				groupInformation.Printing_technologySupported = true;
			}
			
			//GroupInformation.Set_count
			if (CheckValue(node,"GroupInformationSetCount") == true) {
				// Set count is an integer.
				groupInformation.Set_count = Int32.Parse( node.Attributes["GroupInformationSetCount"].Value);
				groupInformation.Set_countSupported = true;
			}
			
			//GroupInformation.Media_front_color_profile
			if (CheckValue(node,"GroupInformationMediaFront") == true) {
				// Serialize writes the colour profile strings with no null mapping. Here a missing
				// attribute still becomes an empty string.
				groupInformation.Media_front_color_profile = node.Attributes["GroupInformationMediaFront"].Value;
			} else {
				groupInformation.Media_front_color_profile = string.Empty;
			}
			
			//GroupInformation.Media_back_color_profile
			if (CheckValue(node,"GroupInformationMediaBack") == true) {
				// Back colour profile follows the same present-or-empty rule.
				groupInformation.Media_back_color_profile = node.Attributes["GroupInformationMediaBack"].Value;
			} else {
				groupInformation.Media_back_color_profile = string.Empty;
			}

			//GroupInformation.Thickness
			if (CheckValue(node,"GroupInformationThickness") == true) {
				// Thickness is an integer.
				groupInformation.Thickness = Int32.Parse( node.Attributes["GroupInformationThickness"].Value);
				groupInformation.ThicknessSupported = true;
			}
			
			//GroupInformation.In_tray
			if (CheckValue(node,"GroupInformationInTray") == true) {
				// Input tray is read into MEDIA_PROFILE_IN_TRAY_TYPE.
				groupInformation.In_tray = (MEDIA_PROFILE_IN_TRAY_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_IN_TRAY_TYPE), node.Attributes["GroupInformationInTray"].Value, true);
				groupInformation.In_traySupported = true;
			}
			
			//GroupInformation.Us_basic_size
			if (CheckValue(node,"GroupInformationUsBasic") == true) {
				// Read under the short key GroupInformationUsBasic, matching Serialize.
				groupInformation.Us_basic_size = (MEDIA_PROFILE_US_BASIC_SIZE_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_US_BASIC_SIZE_TYPE), node.Attributes["GroupInformationUsBasic"].Value, true);
				groupInformation.Us_basic_sizeSupported = true;
			}
			
			//GroupInformation.Imageable_sides
			if (CheckValue(node,"GroupInformationImageableSides") == true) {
				// Imageable sides is read into MEDIA_PROFILE_IMAGEABLE_SIDE_TYPE.
				groupInformation.Imageable_sides = (MEDIA_PROFILE_IMAGEABLE_SIDE_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_IMAGEABLE_SIDE_TYPE), node.Attributes["GroupInformationImageableSides"].Value, true);
				groupInformation.Imageable_sidesSupported = true;
			}
			
			//GroupInformation.Grade
			if (CheckValue(node,"GroupInformationGrade") == true) {
				// Grade is read into MEDIA_PROFILE_GRADE_TYPE.
				groupInformation.Grade = (MEDIA_PROFILE_GRADE_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_GRADE_TYPE), node.Attributes["GroupInformationGrade"].Value, true);
				groupInformation.GradeSupported = true;
			}
			
			//GroupInformation.Opacity
			if (CheckValue(node,"GroupInformationOpacity") == true) {
				// Opacity is an enum. The integer opacity level below is read separately.
				groupInformation.Opacity = (MEDIA_PROFILE_OPACITY_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_OPACITY_TYPE), node.Attributes["GroupInformationOpacity"].Value, true);
				groupInformation.OpacitySupported = true;
			}
			
			//GroupInformation.Opacity_level
			if (CheckValue(node,"GroupInformationOpacityLevel") == true) {
				// Opacity level is an integer with its own flag.
				groupInformation.Opacity_level = Int32.Parse( node.Attributes["GroupInformationOpacityLevel"].Value);
				groupInformation.Opacity_levelSupported = true;
			}
			
			//GroupInformation.Pre_printed
			if (CheckValue(node,"GroupInformationPrePrinted") == true) {
				// Pre-printed is parsed as an integer, not as a bool, matching how Serialize
				// writes it.
				groupInformation.Pre_printed = Int32.Parse( node.Attributes["GroupInformationPrePrinted"].Value);
				groupInformation.Pre_printedSupported = true;
			}
			
			//GroupInformation.Recycled_content
			if (CheckValue(node,"GroupInformationRecycledContent") == true) {
				// Recycled content is an integer.
				groupInformation.Recycled_content = Int32.Parse( node.Attributes["GroupInformationRecycledContent"].Value);
				groupInformation.Recycled_contentSupported = true;
			}
			
			//GroupInformation.Front_coating
			if (CheckValue(node,"GroupInformationFrontCoating") == true) {
				// Front and back coating both parse into MEDIA_PROFILE_COATING_TYPE but fill
				// separate fields and flags.
				groupInformation.Front_coating = (MEDIA_PROFILE_COATING_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_COATING_TYPE), node.Attributes["GroupInformationFrontCoating"].Value, true);
				groupInformation.Front_coatingSupported = true;
			}
			
			//GroupInformation.Back_coating
			if (CheckValue(node,"GroupInformationBackCoating") == true) {
				// Back coating is read under its own key.
				groupInformation.Back_coating = (MEDIA_PROFILE_COATING_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_COATING_TYPE), node.Attributes["GroupInformationBackCoating"].Value, true);
				groupInformation.Back_coatingSupported = true;
			}
			
			//GroupInformation.Cie_tint
			if (CheckValue(node,"GroupInformationCieTint") == true) {
				// CIE tint is an integer and may be negative.
				groupInformation.Cie_tint = Int32.Parse( node.Attributes["GroupInformationCieTint"].Value);
				groupInformation.Cie_tintSupported = true;
			}
			
			//GroupInformation.Cie_whiteness
			if (CheckValue(node,"GroupInformationCieWhiteness") == true) {
				// CIE whiteness is an integer.
				groupInformation.Cie_whiteness = Int32.Parse( node.Attributes["GroupInformationCieWhiteness"].Value);
				groupInformation.Cie_whitenessSupported = true;
			}
			
			//GroupInformation.Front_gloss_value
			if (CheckValue(node,"GroupInformationFrontGloss") == true) {
				// Front gloss is an integer.
				groupInformation.Front_gloss_value = Int32.Parse( node.Attributes["GroupInformationFrontGloss"].Value);
				groupInformation.Front_gloss_valueSupported = true;
			}
			
			//GroupInformation.Back_gloss_value
			if (CheckValue(node,"GroupInformationBackGloss") == true) {
				// Back gloss is an integer.
				groupInformation.Back_gloss_value = Int32.Parse( node.Attributes["GroupInformationBackGloss"].Value);
				groupInformation.Back_gloss_valueSupported = true;
			}
			
			//GroupInformation.Cie_lab_color_l
			if (CheckValue(node,"GroupInformationCieLabColorL") == true) {
				// Each Lab component is read and flagged on its own, so a node with only the L
				// value leaves the a and b values and flags untouched.
				groupInformation.Cie_lab_color_l = Int32.Parse( node.Attributes["GroupInformationCieLabColorL"].Value);
				groupInformation.Cie_lab_color_lSupported = true;
			}
			
			//GroupInformation.Cie_lab_color_a
			if (CheckValue(node,"GroupInformationCieLabColorA") == true) {
				// Lab a component is an integer.
				groupInformation.Cie_lab_color_a = Int32.Parse( node.Attributes["GroupInformationCieLabColorA"].Value);
				groupInformation.Cie_lab_color_aSupported = true;
			}
			
			//GroupInformation.Cie_lab_color_b
			if (CheckValue(node,"GroupInformationCieLabColorB") == true) {
				// Lab b component is an integer.
				groupInformation.Cie_lab_color_b = Int32.Parse( node.Attributes["GroupInformationCieLabColorB"].Value);
				groupInformation.Cie_lab_color_bSupported = true;
			}
			
			//GroupInformation.Media_unit
			if (CheckValue(node,"GroupInformationMediaUnit") == true) {
				// Media unit is read into MEDIA_PROFILE_MEDIA_UNIT_TYPE.
				groupInformation.Media_unit = (MEDIA_PROFILE_MEDIA_UNIT_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_MEDIA_UNIT_TYPE), node.Attributes["GroupInformationMediaUnit"].Value, true);
				groupInformation.Media_unitSupported = true;
			}

			//EngineAttribute
			//EngineAttribute.Front_adjust_1
			if (CheckValue(node,"EngineAttributeFrontAjust1") == true) {
				// The key spelled FrontAjust1 must stay identical to the one Serialize writes.
				// Otherwise this check fails and the flag stays as it was.
				engineAttribute.Front_adjust_1 = Int32.Parse( node.Attributes["EngineAttributeFrontAjust1"].Value);
				engineAttribute.Front_adjust_1Supported = true;
			}
			
			//EngineAttribute.Front_adjust_2
			if (CheckValue(node,"EngineAttributeFrontAjust2") == true) {
				// Front adjust 2 is an integer.
				engineAttribute.Front_adjust_2 = Int32.Parse( node.Attributes["EngineAttributeFrontAjust2"].Value);
				engineAttribute.Front_adjust_2Supported = true;
			}
			
			//EngineAttribute.Left_adjust_1
			if (CheckValue(node,"EngineAttributeLeftAdjust1") == true) {
				// Left adjust 1 is an integer.
				engineAttribute.Left_adjust_1 = Int32.Parse( node.Attributes["EngineAttributeLeftAdjust1"].Value);
				engineAttribute.Left_adjust_1Supported = true;
			}
			
			//EngineAttribute.Left_adjust_2
			if (CheckValue(node,"EngineAttributeLeftAdjust2") == true) {
				// Left adjust 2 is an integer.
				engineAttribute.Left_adjust_2 = Int32.Parse( node.Attributes["EngineAttributeLeftAdjust2"].Value);
				engineAttribute.Left_adjust_2Supported = true;
			}
			
			//EngineAttribute.Curl_correct_fu
			if (CheckValue(node,"EngineAttributeCurlCorrectFu") == true) {
				// Curl correction fu is an integer.
				engineAttribute.Curl_correct_fu = Int32.Parse( node.Attributes["EngineAttributeCurlCorrectFu"].Value);
				engineAttribute.Curl_correct_fuSupported = true;
			}
			
			//EngineAttribute.Curl_correct_fd
			if (CheckValue(node,"EngineAttributeCurlCorrectFd") == true) {
				// Curl correction fd is an integer.
				engineAttribute.Curl_correct_fd = Int32.Parse( node.Attributes["EngineAttributeCurlCorrectFd"].Value);
				engineAttribute.Curl_correct_fdSupported = true;
			}
			
			//EngineAttribute.Air_volume
			if (CheckValue(node,"EngineAttributeAirVolume") == true) {
				// Air volume is an integer.
				engineAttribute.Air_volume = Int32.Parse( node.Attributes["EngineAttributeAirVolume"].Value);
				engineAttribute.Air_volumeSupported = true;
			}
			
			//EngineAttribute.Gloss_adjust
			if (CheckValue(node,"EngineAttributeGlossAdjust") == true) {
				// Gloss adjust is an integer.
				engineAttribute.Gloss_adjust = Int32.Parse( node.Attributes["EngineAttributeGlossAdjust"].Value);
				engineAttribute.Gloss_adjustSupported = true;
			}
			
			//EngineAttribute.Front_margine_adjust
			if (CheckValue(node,"EngineAttributeFrontMargin") == true) {
				// The margin adjusts are parsed as doubles under the current culture. The XML
				// therefore has to be produced with the same decimal separator that is in effect
				// here.
				engineAttribute.Front_margine_adjust = Double.Parse( node.Attributes["EngineAttributeFrontMargin"].Value);
				engineAttribute.Front_margine_adjustSupported = true;
			}
			
			//EngineAttribute.Back_margine_adjust
			if (CheckValue(node,"EngineAttributeBackMargin") == true) {
				// Back margin adjust is a double.
				engineAttribute.Back_margine_adjust = Double.Parse( node.Attributes["EngineAttributeBackMargin"].Value);
				engineAttribute.Back_margine_adjustSupported = true;
			}
			
			//EngineAttribute.Wrinkle_corrent_1
			if (CheckValue(node,"EngineAttributeWrinkleCorrect1") == true) {
				// Key and property are spelled differently, Correct and corrent. The key is what
				// must match Serialize.
				engineAttribute.Wrinkle_corrent_1 = Int32.Parse( node.Attributes["EngineAttributeWrinkleCorrect1"].Value);
				engineAttribute.Wrinkle_corrent_1Supported = true;
			}
			
			//EngineAttribute.Wrinkle_corrent_2
			if (CheckValue(node,"EngineAttributeWrinkleCorrect2") == true) {
				// Wrinkle correction 2 is an integer.
				engineAttribute.Wrinkle_corrent_2 = Int32.Parse( node.Attributes["EngineAttributeWrinkleCorrect2"].Value);
				engineAttribute.Wrinkle_corrent_2Supported = true;
			}
			
			//EngineAttribute.Trans_voltage_1
			if (CheckValue(node,"EngineAttributeTransVoltage1") == true) {
				// Transfer voltage 1 is an integer.
				engineAttribute.Trans_voltage_1 = Int32.Parse( node.Attributes["EngineAttributeTransVoltage1"].Value);
				engineAttribute.Trans_voltage_1Supported = true;
			}
			
			//EngineAttribute.Trans_voltage_2
			if (CheckValue(node,"EngineAttributeTransVoltage2") == true) {
				// Transfer voltage 2 is an integer.
				engineAttribute.Trans_voltage_2 = Int32.Parse( node.Attributes["EngineAttributeTransVoltage2"].Value);
				engineAttribute.Trans_voltage_2Supported = true;
			}
			
			//EngineAttribute.Toner_limit_mode
			if (CheckValue(node,"EngineAttributeTonerLimitMode") == true) {
				// Toner limit mode is read case-insensitively into
				// MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE.
				engineAttribute.Toner_limit_mode = (MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE), node.Attributes["EngineAttributeTonerLimitMode"].Value, true);
				engineAttribute.Toner_limit_modeSupported = true;
			}
			
			//EngineAttribute.Emboss_depth
			if (CheckValue(node,"EngineAttributeEmbossDepth") == true) {
				// Emboss depth is read into the enum type MEDIA_PROFILE_EMCOSS_DEPTH_TYPE, named
				// as it stands.
				engineAttribute.Emboss_depth = (MEDIA_PROFILE_EMCOSS_DEPTH_TYPE) Enum.Parse(typeof(MEDIA_PROFILE_EMCOSS_DEPTH_TYPE), node.Attributes["EngineAttributeEmbossDepth"].Value, true);
				engineAttribute.Emboss_depthSupported = true;
			}
			
			//EngineAttribute.Loop_adjust
			if (CheckValue(node,"EngineAttributeLoopAdjust") == true) {
				// Loop adjust is an integer.
				engineAttribute.Loop_adjust = Int32.Parse( node.Attributes["EngineAttributeLoopAdjust"].Value);
				engineAttribute.Loop_adjustSupported = true;
			}
			
			//EngineAttribute.Zoom_1_x
			if (CheckValue(node,"EngineAttributeZoom1X") == true) {
				// Zoom values are doubles. Under a dot-decimal culture "1.05" gives 1.05, but
				// under a culture that uses a comma the same text may not parse to that value.
				engineAttribute.Zoom_1_x = Double.Parse( node.Attributes["EngineAttributeZoom1X"].Value);
				engineAttribute.Zoom_1_xSupported = true;
			}
			
			//EngineAttribute.Zoom_1_y
			if (CheckValue(node,"EngineAttributeZoom1Y") == true) {
				// Zoom 1 y is a double.
				engineAttribute.Zoom_1_y = Double.Parse( node.Attributes["EngineAttributeZoom1Y"].Value);
				engineAttribute.Zoom_1_ySupported = true;
			}
			
			//EngineAttribute.Zoom_2_x
			if (CheckValue(node,"EngineAttributeZoom2X") == true) {
				// Zoom 2 x is a double.
				engineAttribute.Zoom_2_x = Double.Parse( node.Attributes["EngineAttributeZoom2X"].Value);
				engineAttribute.Zoom_2_xSupported = true;
			}
			
			//EngineAttribute.Zoom_2_y
			if (CheckValue(node,"EngineAttributeZoom2Y") == true) {
				// Zoom 2 y is a double.
				engineAttribute.Zoom_2_y = Double.Parse( node.Attributes["EngineAttributeZoom2Y"].Value);
				engineAttribute.Zoom_2_ySupported = true;
			}
			
			//EngineAttribute.Head_distance
			if (CheckValue(node,"EngineAttributeHeadDistance") == true) {
				// Head distance is an integer.
				engineAttribute.Head_distance = Int32.Parse( node.Attributes["EngineAttributeHeadDistance"].Value);
				engineAttribute.Head_distanceSupported = true;
			}
			
			//EngineAttribute.Decal_duplex
			if (CheckValue(node,"EngineAttributeDecalDuplex") == true) {
				// Decal duplex is an integer.
				engineAttribute.Decal_duplex = Int32.Parse( node.Attributes["EngineAttributeDecalDuplex"].Value);
				engineAttribute.Decal_duplexSupported = true;
			}
			
			//EngineAttribute.Decal_simplex_facedown
			if (CheckValue(node,"EngineAttributeDecalSimplex") == true) {
				// Read under the short key EngineAttributeDecalSimplex into
				// Decal_simplex_facedown.
				engineAttribute.Decal_simplex_facedown = Int32.Parse( node.Attributes["EngineAttributeDecalSimplex"].Value);
				engineAttribute.Decal_simplex_facedownSupported = true;
			}
			
			//EngineAttribute.Front_col_correct
			if (CheckValue(node,"EngineAttributeFrontColCorrect") == true) {
				// Front column correction is an integer.
				engineAttribute.Front_col_correct = Int32.Parse( node.Attributes["EngineAttributeFrontColCorrect"].Value);
				engineAttribute.Front_col_correctSupported = true;
			}
			
			//EngineAttribute.Rear_col_correct
			if (CheckValue(node,"EngineAttributeRearColCorrect") == true) {
				// Rear column correction is an integer.
				engineAttribute.Rear_col_correct = Int32.Parse( node.Attributes["EngineAttributeRearColCorrect"].Value);
				engineAttribute.Rear_col_correctSupported = true;
			}
			
			//EngineAttribute.Deck_adjust
			if (CheckValue(node,"EngineAttributeDeckAdjust") == true) {
				// Deck adjust is an integer.
				engineAttribute.Deck_adjust = Int32.Parse( node.Attributes["EngineAttributeDeckAdjust"].Value);
				engineAttribute.Deck_adjustSupported = true;
			}
			
			//EngineAttribute.Negative_pressure_print
			if (CheckValue(node,"EngineAttributeNegativePressurePrint") == true) {
				// Negative pressure print is an integer.
				engineAttribute.Negative_pressure_print = Int32.Parse( node.Attributes["EngineAttributeNegativePressurePrint"].Value);
				engineAttribute.Negative_pressure_printSupported = true;
			}
			
			//EngineAttribute.Negative_pressure_intermediate
			if (CheckValue(node,"EngineAttributeNegativePressureIntermediate") == true) {
				// Negative pressure intermediate is an integer.
				engineAttribute.Negative_pressure_intermediate = Int32.Parse( node.Attributes["EngineAttributeNegativePressureIntermediate"].Value);
				engineAttribute.Negative_pressure_intermediateSupported = true;
			}
			
			//EngineAttribute.Hotair_assist_fan
			if (CheckValue(node,"EngineAttributeHotAir") == true) {
				// Read under the short key EngineAttributeHotAir.
				engineAttribute.Hotair_assist_fan = Int32.Parse( node.Attributes["EngineAttributeHotAir"].Value);
				engineAttribute.Hotair_assist_fanSupported = true;
			}
			
			//EngineAttribute.Paper_inversion_match
			if (CheckValue(node,"EngineAttributePaperInversion") == true) {
				// This is the last value read. A value added to Serialize needs a matching block
				// here, or it will be written but never restored.
				engineAttribute.Paper_inversion_match = Int32.Parse( node.Attributes["EngineAttributePaperInversion"].Value);
				engineAttribute.Paper_inversion_matchSupported = true;
			}
        }
        
        /// <summary>
        /// Ð£ÑéÄ³½Úµã£¬Äã¿ÉÒÔÀûÓÃÕâ¸ö·½·¨Ðý×ª¸Ä±äºó·µ»Øbool
        /// </summary>
        /// <param name="propertyStr">½ÚµãÃû£¨str1.valui£©</param>
        private bool CheckValue(XmlNode node,string propertyStr) {
            // This reads the attribute and discards the result, only to learn whether the read
            // succeeds.
            try {
                // The indexer returns null when no attribute has this name, so reading Value
                // throws NullReferenceException. A node whose Attributes collection is null fails
                // the same way.
                string str = node.Attributes[propertyStr].Value;
            } catch(Exception) {
                // Any exception is treated as "not present", and the exception itself is
                // discarded.
                return false;
            }
            // True means only that the attribute exists. An empty or malformed value still passes
            // this check and fails later in the caller's Parse call.
            return true;
        }
        
        /// <summary>
        /// ÊµÏÖICloneable½Ó¿ÚµÄCloneÀàÐéº¯Êý£¬ÓÃÓÚ½éÖÊ×ÓÀà¼ä¿½±´×Ô¼º
        /// </summary>
        /// <returns>½éÖÊ×ÓÀà½øÐÐ¿½±´</returns>
        public object Clone() {
            // The string fields are shared, which is harmless because strings are immutable. The
            // four sub-objects are copied as well, so a setting changed on the copy leaves the
            // original as it was.
            MediaGroupObj copy = (MediaGroupObj)this.MemberwiseClone();
            // MemberwiseClone copied the reference to this object's SizeProfileAttribute, so this
            // line replaces it on the copy. Each of the four sub-object fields must be non-null
            // here, or its Clone call throws NullReferenceException.
            copy.sizeProfileAttribute = (SizeProfileAttribute)sizeProfileAttribute.Clone();
            // Group information is replaced on the copy with the result of its own Clone.
            copy.groupInformation = (GroupInformation)groupInformation.Clone();
            // Media attribute is replaced on the copy with the result of its own Clone.
            copy.mediaAttribute = (MediaAttribute)mediaAttribute.Clone();
            // Engine attribute is replaced on the copy with the result of its own Clone.
            copy.engineAttribute = (EngineAttribute)engineAttribute.Clone();
            // The caller receives an object and has to cast it back to MediaGroupObj.
            return copy;
        }
        
        /// <summary>
	    /// ÉèÖÃxmlÕ¹¿ª½ÚµãµÄÊôÐÔÖµ
	    /// </summary>
	    /// <param name="node">Ö¸¶¨½Úµã</param>
	    /// <param name="attributeName">ÊôÐÔÃû³Æ</param>
	    /// <param name="attributeValue">ÊôÐÔÖµ</param>
	    public static XmlAttribute SetXmlAttributeValue (XmlNode node,string attributeName,string attributeValue) {
	        // The attribute is created through the node's OwnerDocument, because an XmlDocument
	        // only accepts nodes it created. A node with no owner document, such as an XmlDocument
	        // itself, makes this line throw.
	        XmlAttribute o = node.OwnerDocument.CreateAttribute(attributeName);
	        // The text is stored as given. Characters such as & or quotes are escaped only when
	        // the document is written out.
	        o.Value = attributeValue;
	        // Append adds the attribute to the node. If the node already has one with this name,
	        // the old one is removed and the new one is added at the end, so calling Serialize
	        // twice on one node leaves a single attribute per name.
	        node.Attributes.Append(o);
	        // Returns the new attribute for callers that need it. Serialize ignores this return
	        // value.
	        return o;
	    }
    }
}
