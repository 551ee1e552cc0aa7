/*
 * Holds the settings of one media catalog entry as plain objects. SizeProfileObj is the only type
 * here that reads or writes XML: Serialize puts its id and its SizeProfileAttribute's name,
 * dimensions and unit on a node as attributes, and Deserialize reads the same five names back. The
 * names come from the SizeProfile* constants in MediaCatalogConstants, so the two stay in step
 * only while both use those constants. EngineAttribute, MediaAttribute and SizeProfileAttribute
 * pair most values with a bool flag that records whether the value was given. Each Clone is a
 * MemberwiseClone, a shallow copy.
 */
namespace Fenvevo.Device.Controllers.MediaCatalogController
{
	using log4net;
	using Fenvevo.Device.Controllers.DeviceController;
	using Fenvevo.Core;
	using Fenvevo.Core.Utils;
	using System;
	using System.Globalization;
	using System.Xml;
	using Fenvevo.Core.Services.Soap;
	using Fenvevo.Core.Services.Soap.DeviceInformationManagement;
	using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
	using Fenvevo.Core.Services.Soap.DeviceInformationManagement.ManageGroupInformation;
	using Fenvevo.Core.Services.Soap.DeviceInformationManagement.PrinterLog;
	using Fenvevo.Core.Services.Soap.GroupInformationManagement.LocalisableRecord;
	using Fenvevo.Core.Common;
	using Fenvevo.Device.Data.DeviceInfoData;
	using Fenvevo.Device.Services.MultiSetService;

	/// <summary>
	/// Pairs a size profile id and a state string with a SizeProfileAttribute. Only the id and the
	/// attribute's members go to and from XML.
	/// </summary>
	public class SizeProfileObj
	{
		/// <summary>
		/// Written by Serialize and read by Deserialize under the SizeProfileId name. This is
		/// separate from SizeProfileAttribute.SizeProfileId, which neither method reads or sets.
		/// </summary>
		private string sizeProfileId;
		/// <summary>
		/// Kept only in memory. Neither Serialize nor Deserialize touches it, so a profile read
		/// back from XML has this unchanged.
		/// </summary>
		private string sizeProfileState;
		/// <summary>
		/// Null on a new object until it is set or Deserialize runs. Serialize reads its members
		/// without a null check.
		/// </summary>
		private SizeProfileAttribute sizeProfileAttribute;
		

		public string SizeProfileId 
		{
			get { return sizeProfileId;}
			set { sizeProfileId = value; }
		}
		
		public string SizeProfileState
		{
			get { return sizeProfileState;}
			set { sizeProfileState = value; }
		}

		public SizeProfileAttribute SizeProfileAttribute
		{
			get { return sizeProfileAttribute; }
			set { sizeProfileAttribute = value; }
		}

		/// <summary>
		/// The copy is shallow, so it shares the same SizeProfileAttribute instance. Changing a
		/// dimension through the copy changes it in the original too; call
		/// SizeProfileAttribute.Clone and assign the result for a separate one. The result is typed
		/// object, so callers cast it.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// Writes the profile as attributes on the given node. SizeProfileAttribute must be set, or
		/// reading its members throws. The attribute names are the SizeProfile* constants in
		/// MediaCatalogConstants, which Deserialize reads too.
		/// </summary>
		public void Serialize(XmlNode node)
		{
			SetXmlAttributeValue(node,MediaCatalogConstants.SizeProfileName,sizeProfileAttribute.Size_list);
			SetXmlAttributeValue(node,MediaCatalogConstants.SizeProfileId,sizeProfileId);
			// Writes with the invariant culture, so 210.5 is always written as "210.5", even under
			// a culture whose decimal separator is a comma. ParseDimension reads it back the same
			// way.
			SetXmlAttributeValue(node,MediaCatalogConstants.SizeProfileDimensionX,sizeProfileAttribute.Dimension_x.ToString(CultureInfo.InvariantCulture));
			SetXmlAttributeValue(node,MediaCatalogConstants.SizeProfileDimensionY,sizeProfileAttribute.Dimension_y.ToString(CultureInfo.InvariantCulture));
			// Enum ToString writes the member's name, or its number if the value is no defined
			// member. Deserialize reads either form back through Enum.Parse.
			SetXmlAttributeValue(node,MediaCatalogConstants.SizeProfileDimensionUnit,sizeProfileAttribute.Dimension_unit.ToString());
		}

		/// <summary>
		/// Builds the attribute from node.OwnerDocument, so the node must belong to a document. An
		/// XmlDocument passed as the node has a null OwnerDocument, and a node that is not an
		/// element has null Attributes; either one throws. The new attribute is returned so a
		/// caller can change it further.
		/// </summary>
		public static XmlAttribute SetXmlAttributeValue (XmlNode node , string attributeName , string attributeValue)
		{
			XmlAttribute attribute = node.OwnerDocument.CreateAttribute(attributeName);
			attribute.Value = attributeValue ;
			// The attribute is added to the end of the node's attribute list.
			node.Attributes.Append(attribute);

			return attribute;
		}

		/// <summary>
		/// Rebuilds the profile from the attributes Serialize wrote. Every one of the five
		/// attributes is required: a missing one makes the indexer return null, and reading .Value
		/// then throws NullReferenceException. A fresh SizeProfileAttribute is created first, so an
		/// instance shared with an earlier Clone is left unchanged. sizeProfileState and
		/// SizeProfileAttribute.SizeProfileId are not set here.
		/// </summary>
		public void Deserialize(XmlNode node)
		{
			this.sizeProfileAttribute = new SizeProfileAttribute();
			// Reads the value that Serialize wrote from SizeProfileAttribute.Size_list, under the
			// attribute name "Size_list".
			this.sizeProfileAttribute.Size_list = node.Attributes[MediaCatalogConstants.SizeProfileName].Value;
			this.sizeProfileId = node.Attributes[MediaCatalogConstants.SizeProfileId].Value;
			// Read with the invariant culture, as ToString in Serialize writes, so a saved value
			// reads back the same whatever the current culture's decimal separator is; a file saved
			// before under the current culture (for example "210,5") still reads.
			this.sizeProfileAttribute.Dimension_x = ParseDimension(node.Attributes[MediaCatalogConstants.SizeProfileDimensionX].Value);
			// A new SizeProfileAttribute starts with every flag false. Each flag is set true here
			// because its value has just been read from the node.
			this.sizeProfileAttribute.Dimension_xSupported = true;
			this.sizeProfileAttribute.Dimension_y = ParseDimension(node.Attributes[MediaCatalogConstants.SizeProfileDimensionY].Value);
			this.sizeProfileAttribute.Dimension_ySupported = true;
			// The third argument, true, ignores letter case, so the name is accepted in any
			// casing. A numeric string also parses. A name the enum doesn't have throws
			// ArgumentException.
			this.sizeProfileAttribute.Dimension_unit = (MEDIA_PROFILE_DIMENSION_UNIT_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_DIMENSION_UNIT_TYPE),
																				node.Attributes[MediaCatalogConstants.SizeProfileDimensionUnit].Value,true);
			this.sizeProfileAttribute.Dimension_unitSupported = true;
	
		}

		/// <summary>
		/// Tries the invariant culture first and falls back to the current culture. Example:
		/// "210.5" gives 210.5 at the first try. "210,5" fails the invariant parse, because
		/// NumberStyles.Float allows no group separators, so it is handed to the current culture;
		/// under a comma-decimal culture that gives 210.5.
		/// </summary>
		private static double ParseDimension(string value)
		{
			double result;
			// NumberStyles.Float accepts surrounding white space, a leading sign, a decimal point
			// and an exponent. For example, " 2.1E2 " gives 210.
			if (Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
			{
				return result;
			}
			// Uses the current culture with the default number styles. If neither parse can read
			// the text, this throws FormatException, and Deserialize stops before setting the
			// later fields.
			return Double.Parse(value);
		}
	}
	/// <summary>
	/// Holds engine tuning values, each beside a bool flag that starts false. Setting a value does
	/// not set its flag, so a caller must set both. Every field is a number, enum or bool, so the
	/// shallow Clone still gives a fully separate copy.
	/// </summary>
	public class EngineAttribute
	{
		private int front_adjust_1;
		private bool front_adjust_1Supported;
		private int front_adjust_2;
		private bool front_adjust_2Supported;
		private int left_adjust_1;
		private bool left_adjust_1Supported;
		private int left_adjust_2;
		private bool left_adjust_2Supported;
		private int curl_correct_fu;
		private bool curl_correct_fuSupported;
		private int curl_correct_fd;
		private bool curl_correct_fdSupported;
		private int air_volume;
		private bool air_volumeSupported;
		private int gloss_adjust;
		private bool gloss_adjustSupported;
		/// <summary>
		/// Most settings are int. This one, back_margine_adjust, the four zoom values and
		/// paper_inversion_match are double.
		/// </summary>
		private double front_margine_adjust;
		private bool front_margine_adjustSupported;
		private double back_margine_adjust;
		private bool back_margine_adjustSupported;
		private int wrinkle_corrent_1;
		private bool wrinkle_corrent_1Supported;
		private int wrinkle_corrent_2;
		private bool wrinkle_corrent_2Supported;
		private int trans_voltage_1;
		private bool trans_voltage_1Supported;
		private int trans_voltage_2;
		private bool trans_voltage_2Supported;
		/// <summary>
		/// The two enum-typed settings default to the enum's zero value until they are set.
		/// </summary>
		private MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE toner_limit_mode;
		private bool toner_limit_modeSupported;
		private MEDIA_PROFILE_EMCOSS_DEPTH_TYPE emboss_depth;
		private bool emboss_depthSupported;
		private int loop_adjust;
		private bool loop_adjustSupported;
		private double zoom_1_x;
		private bool zoom_1_xSupported;
		private double zoom_1_y;
		private bool zoom_1_ySupported;
		private double zoom_2_x;
		private bool zoom_2_xSupported;
		private double zoom_2_y;
		private bool zoom_2_ySupported;
		private int head_distance;
		private bool head_distanceSupported;
		private int decal_duplex;
		private bool decal_duplexSupported;
		private int decal_simplex_facedown;
		private bool decal_simplex_facedownSupported;
		private int front_col_correct;
		private bool front_col_correctSupported;
		private int rear_col_correct;
		private bool rear_col_correctSupported;
		private int deck_adjust;
		private bool deck_adjustSupported;
		private int negative_pressure_print;
		private bool negative_pressure_printSupported;
		private int negative_pressure_intermediate;
		private bool negative_pressure_intermediateSupported;
		private int hotair_assist_fan;
		private bool hotair_assist_fanSupported;
		private double paper_inversion_match;
		private bool paper_inversion_matchSupported;


		public int Front_adjust_1
		{
			get { return front_adjust_1;}
			set { front_adjust_1 = value; }
		}

		public bool Front_adjust_1Supported
		{
			get { return front_adjust_1Supported; }
			set { front_adjust_1Supported = value; }
		}

		public int Front_adjust_2
		{
			get { return front_adjust_2;}
			set { front_adjust_2 = value; }
		}

		public bool Front_adjust_2Supported
		{
			get { return front_adjust_2Supported; }
			set { front_adjust_2Supported = value; }
		}

		public int Left_adjust_1
		{
			get { return left_adjust_1;}
			set { left_adjust_1 = value; }
		}

		public bool Left_adjust_1Supported
		{
			get { return left_adjust_1Supported; }
			set { left_adjust_1Supported = value; }
		}

		public int Left_adjust_2
		{
			get { return left_adjust_2;}
			set { left_adjust_2 = value; }
		}

		public bool Left_adjust_2Supported
		{
			get { return left_adjust_2Supported; }
			set { left_adjust_2Supported = value; }
		}

		public int Curl_correct_fu
		{
			get { return curl_correct_fu;}
			set { curl_correct_fu = value; }
		}

		public bool Curl_correct_fuSupported
		{
			get { return curl_correct_fuSupported; }
			set { curl_correct_fuSupported = value; }
		}

		public int Curl_correct_fd
		{
			get { return curl_correct_fd;}
			set { curl_correct_fd = value; }
		}

		public bool Curl_correct_fdSupported
		{
			get { return curl_correct_fdSupported; }
			set { curl_correct_fdSupported = value; }
		}

		public int Air_volume
		{
			get { return air_volume;}
			set { air_volume = value; }
		}

		public bool Air_volumeSupported
		{
			get { return air_volumeSupported; }
			set { air_volumeSupported = value; }
		}

		public int Gloss_adjust
		{
			get { return gloss_adjust;}
			set { gloss_adjust = value; }
		}

		public bool Gloss_adjustSupported
		{
			get { return gloss_adjustSupported; }
			set { gloss_adjustSupported = value; }
		}

		public double Front_margine_adjust
		{
			get { return front_margine_adjust;}
			set { front_margine_adjust = value; }
		}

		public bool Front_margine_adjustSupported
		{
			get { return front_margine_adjustSupported; }
			set { front_margine_adjustSupported = value; }
		}

		public double Back_margine_adjust
		{
			get { return back_margine_adjust;}
			set { back_margine_adjust = value; }
		}

		public bool Back_margine_adjustSupported
		{
			get { return back_margine_adjustSupported; }
			set { back_margine_adjustSupported = value; }
		}

		public int Wrinkle_corrent_1
		{
			get { return wrinkle_corrent_1;}
			set { wrinkle_corrent_1 = value; }
		}

		public bool Wrinkle_corrent_1Supported
		{
			get { return wrinkle_corrent_1Supported; }
			set { wrinkle_corrent_1Supported = value; }
		}

		public int Wrinkle_corrent_2
		{
			get { return wrinkle_corrent_2;}
			set { wrinkle_corrent_2 = value; }
		}

		public bool Wrinkle_corrent_2Supported
		{
			get { return wrinkle_corrent_2Supported; }
			set { wrinkle_corrent_2Supported = value; }
		}

		public int Trans_voltage_1
		{
			get { return trans_voltage_1;}
			set { trans_voltage_1 = value; }
		}

		public bool Trans_voltage_1Supported
		{
			get { return trans_voltage_1Supported; }
			set { trans_voltage_1Supported = value; }
		}

		public int Trans_voltage_2
		{
			get { return trans_voltage_2;}
			set { trans_voltage_2 = value; }
		}

		public bool Trans_voltage_2Supported
		{
			get { return trans_voltage_2Supported; }
			set { trans_voltage_2Supported = value; }
		}

		public MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE Toner_limit_mode 
		{	
			get { return toner_limit_mode;}
			set { toner_limit_mode = value; }
		}

		public bool Toner_limit_modeSupported
		{
			get { return toner_limit_modeSupported; }
			set { toner_limit_modeSupported = value;}
		}

		public MEDIA_PROFILE_EMCOSS_DEPTH_TYPE Emboss_depth
		{
			get { return emboss_depth;}
			set { emboss_depth = value;}
		}

		public bool Emboss_depthSupported
		{
			get { return emboss_depthSupported; }
			set { emboss_depthSupported = value; }
		}

		public int Loop_adjust
		{
			get { return loop_adjust;}
			set { loop_adjust = value; }
		}

		public bool Loop_adjustSupported
		{
			get { return loop_adjustSupported; }
			set { loop_adjustSupported = value; }
		}

		public double Zoom_1_x
		{
			get { return zoom_1_x;}
			set { zoom_1_x = value; }
		}

		public bool Zoom_1_xSupported
		{
			get { return zoom_1_xSupported; }
			set { zoom_1_xSupported = value; }
		}

		public double Zoom_1_y
		{
			get { return zoom_1_y;}
			set { zoom_1_y = value; }
		}

		public bool Zoom_1_ySupported
		{
			get { return zoom_1_ySupported; }
			set { zoom_1_ySupported = value; }
		}

		public double Zoom_2_x
		{
			get { return zoom_2_x;}
			set { zoom_2_x = value; }
		}

		public bool Zoom_2_xSupported
		{
			get { return zoom_2_xSupported; }
			set { zoom_2_xSupported = value; }
		}

		public double Zoom_2_y
		{
			get { return zoom_2_y;}
			set { zoom_2_y = value; }
		}

		public bool Zoom_2_ySupported
		{
			get { return zoom_2_ySupported; }
			set { zoom_2_ySupported = value; }
		}

		public int Head_distance
		{
			get { return head_distance;}
			set { head_distance = value; }
		}

		public bool Head_distanceSupported
		{
			get { return head_distanceSupported; }
			set { head_distanceSupported = value; }
		}

		public int Decal_duplex
		{
			get { return decal_duplex;}
			set { decal_duplex = value; }
		}

		public bool Decal_duplexSupported
		{
			get { return decal_duplexSupported; }
			set { decal_duplexSupported = value; }
		}

		public int Decal_simplex_facedown
		{
			get { return decal_simplex_facedown;}
			set { decal_simplex_facedown = value; }
		}

		public bool Decal_simplex_facedownSupported
		{
			get { return decal_simplex_facedownSupported; }
			set { decal_simplex_facedownSupported = value; }
		}

		public int Front_col_correct
		{
			get { return front_col_correct;}
			set { front_col_correct = value; }
		}

		public bool Front_col_correctSupported
		{
			get { return front_col_correctSupported; }
			set { front_col_correctSupported = value; }
		}

		public int Rear_col_correct
		{
			get { return rear_col_correct ;}
			set { rear_col_correct = value; }
		}

		public bool Rear_col_correctSupported
		{
			get { return rear_col_correctSupported; }
			set { rear_col_correctSupported = value; }
		}

		public int Deck_adjust
		{
			get { return deck_adjust;}
			set { deck_adjust = value; }
		}

		public bool Deck_adjustSupported
		{
			get { return deck_adjustSupported; }
			set { deck_adjustSupported = value; }
		}

		public int Negative_pressure_print
		{	
			get { return negative_pressure_print;}
			set { negative_pressure_print = value; }
		}

		public bool Negative_pressure_printSupported
		{
			get { return negative_pressure_printSupported; }
			set { negative_pressure_printSupported = value; }
		}

		public int Negative_pressure_intermediate
		{
			get { return negative_pressure_intermediate;}
			set { negative_pressure_intermediate = value; }
		}

		public bool Negative_pressure_intermediateSupported
		{
			get { return negative_pressure_intermediateSupported; }
			set { negative_pressure_intermediateSupported = value; }
		}

		public int Hotair_assist_fan
		{
			get { return hotair_assist_fan;}
			set { hotair_assist_fan = value; }
		}

		public bool Hotair_assist_fanSupported
		{
			get { return hotair_assist_fanSupported; }
			set { hotair_assist_fanSupported = value; }
		}

		public double Paper_inversion_match
		{
			get { return paper_inversion_match;}
			set { paper_inversion_match = value; }
		}

		public bool Paper_inversion_matchSupported
		{
			get { return paper_inversion_matchSupported; }
			set { paper_inversion_matchSupported = value; }
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// Holds media details. Name and Product_id have no flag; the three enum values each have one.
	/// All fields are values or strings, so the shallow Clone does not share changeable state with
	/// the original.
	/// </summary>
	public class MediaAttribute
	{
		private string name;
		private MEDIA_PROFILE_PAPER_SIZE_TYPE paper_size;
		private bool paper_sizeSupported;
		private MEDIA_PROFILE_GRAIN_DIRECTION_TYPE grain_direction;
		private bool grain_directionSupported;
		private string product_id;
		private MEDIA_PROFILE_FEED_DIRECTION_TYPE feed_direction;
		private bool feed_directionSupported;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public MEDIA_PROFILE_PAPER_SIZE_TYPE Paper_size 
		{
			get { return paper_size;}
			set { paper_size = value; }
		}

		/// <summary>
		/// This is the flag for Paper_size. It reads and writes the paper_sizeSupported field, and
		/// it is the only flag property here whose name ends in Specified instead of Supported.
		/// </summary>
		public bool Paper_sizeSpecified
		{
			get { return paper_sizeSupported; }
			set { paper_sizeSupported = value; }
		}

		public MEDIA_PROFILE_GRAIN_DIRECTION_TYPE Grain_direction 
		{
			get { return grain_direction;}
			set { grain_direction = value; }
		}

		public bool Grain_directionSupported
		{
			get { return grain_directionSupported; }
			set { grain_directionSupported = value; }
		}

		public string Product_id
		{
			get { return product_id;}
			set { product_id = value; }
		}

		public MEDIA_PROFILE_FEED_DIRECTION_TYPE Feed_direction
		{
			get { return feed_direction;}
			set { feed_direction = value; }
		}

		public bool Feed_directionSupported
		{
			get { return feed_directionSupported; }
			set { feed_directionSupported = value; }
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// Holds a size name, width, height and unit, each of the last three beside a flag.
	/// SizeProfileObj.Serialize reads Size_list, the dimensions and the unit. Deserialize creates a
	/// new instance and sets those same four values with their flags.
	/// </summary>
	public class SizeProfileAttribute
	{
		/// <summary>
		/// Written and read under the attribute name "Size_list". It has no flag of its own.
		/// </summary>
		private string size_list;
		private double dimension_x;
		private bool dimension_xSupported;
		private double dimension_y;
		private bool dimension_ySupported;
		private MEDIA_PROFILE_DIMENSION_UNIT_TYPE dimension_unit;
		private bool dimension_unitSupported;
		/// <summary>
		/// Separate from SizeProfileObj's own sizeProfileId. Only the outer id is written to or
		/// read from XML.
		/// </summary>
		private string sizeProfileId;

		public string Size_list 
		{
			get { return size_list;}
			set { size_list = value; }
		}

		public double Dimension_x
		{
			get { return dimension_x ;}
			set { dimension_x = value ; }
		}

		public bool Dimension_xSupported
		{
			get { return dimension_xSupported ;}
			set { dimension_xSupported = value ; }
		}
		
		public double Dimension_y
		{
			get { return dimension_y;}
			set { dimension_y = value; }
		}

		public bool Dimension_ySupported
		{
			get { return dimension_ySupported;}
			set { dimension_ySupported = value; }
		}
		
		public MEDIA_PROFILE_DIMENSION_UNIT_TYPE Dimension_unit
		{	
			get { return dimension_unit;}
			set { dimension_unit = value; }
		}
		
		public bool Dimension_unitSupported
		{
			get { return dimension_unitSupported;}
			set { dimension_unitSupported = value; }
		}
		
		
		public string SizeProfileId
		{
			get { return sizeProfileId;}
			set{ sizeProfileId= value;}
		}
		
		/// <summary>
		/// All fields are values or strings, so this shallow copy can be changed without affecting
		/// the original.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// Holds string and char constants used as names and separators. Of these, the five
	/// SizeProfile* attribute names are the ones used in SizeProfileObj. Some constants share a
	/// value: MediaGroup and XML_CHILD_NODE_NAME are both "MediaGroup", and SizeProfileIdStr and
	/// SizeProfileId are both "SizeProfileId".
	/// </summary>
	public class MediaCatalogConstants
	{
		public const string MediaGroup="MediaGroup";
		public const string SizeProfileTitle="SizeProfile";
		public const string MediaGroupIDStr="MediaGroupId";
		public const string MediaGroupXjmfStr="MediaGroupXjmf";
		public const string SizeProfileAttributeSizeNameStr="SizeProfileAttributeSizeName";
		public const string SizeProfileIdStr="SizeProfileId";
		public const string SizeProfileAttributeDimensionXStr="SizeProfileAttributeDimensionX";
		public const string SizeProfileAttributeDimensionYStr="SizeProfileAttributeDimensionY";
		public const string SizeProfileAttributeDimensionUnitStr="SizeProfileAttributeDimensionUnit";
		public const string GroupInformationIdStr="GroupInformationId"; 
		/// <summary>
		/// The value ends in a capital F, unlike the name of MediaGroupXjmfStr. XML names are
		/// case-sensitive, so code should use this constant rather than retype the text.
		/// </summary>
		public const string GroupInformationXjmfStr="GroupInformationXjmF";
		public const string GroupInformationNameStr="GroupInformationName"; 
		public const string GroupInformationDescriptionStr="GroupInformationDescription"; 
		public const string GroupInformationColorNameStr="GroupInformationColorName"; 
		public const string GroupInformationWeightStr="GroupInformationWeight"; 
		public const string GroupInformationTabCollationOrderStr="GroupInformationTabCollationOrder"; 
		public const string GroupInformationTabWidthStr="GroupInformationTabWidth"; 
		public const string GroupInformationTabEdgeStr="GroupInformationTabEdge"; 
		public const string GroupInformationTabExtensionDistanceStr="GroupInformationTabExtensionDistance"; 
		public const string GroupInformationTabOffsetStr="GroupInformationTabOffset"; 
		public const string GroupInformationTabPerBankStr="GroupInformationTabPerBank"; 
		public const string GroupInformationTextureStr="GroupInformationTexture"; 
		public const string GroupInformationBrightnessStr="GroupInformationBrightness"; 
		public const string GroupInformationHoleTypeStr="GroupInformationHoleType"; 
		public const string GroupInformationPaperTypeStr="GroupInformationPaperType";
		public const string GroupInformationPaperTypeDetailStr="GroupInformationPaperTypeDetail"; 
		public const string GroupInformationPrintingTechnologyStr="GroupInformationPrintingTechnology"; 
		public const string GroupInformationSetCountStr="GroupInformationSetCount"; 
		public const string GroupInformationMediaFrontStr="GroupInformationMediaFront"; 
		public const string GroupInformationMediaBackStr="GroupInformationMediaBack"; 
		public const string GroupInformationThicknessStr="GroupInformationThickness"; 
		public const string GroupInformationInTrayStr="GroupInformationInTray"; 
		public const string GroupInformationUsBasicStr="GroupInformationUsBasic"; 
		public const string GroupInformationImageableSidesStr="GroupInformationImageableSides"; 
		public const string GroupInformationGradeStr="GroupInformationGrade"; 
		public const string GroupInformationOpacityStr="GroupInformationOpacity"; 
		public const string GroupInformationOpacityLevelStr="GroupInformationOpacityLevel"; 
		public const string GroupInformationPrePrintedStr="GroupInformationPrePrinted"; 
		public const string GroupInformationRecycledContentStr="GroupInformationRecycledContent"; 
		public const string GroupInformationFrontCoatingStr="GroupInformationFrontCoating"; 
		public const string GroupInformationBackCoatingStr="GroupInformationBackCoating"; 
		public const string GroupInformationCieTintStr="GroupInformationCieTint"; 
		public const string GroupInformationCieWhitenessStr="GroupInformationCieWhiteness"; 
		public const string GroupInformationFrontGlossStr="GroupInformationFrontGloss"; 
		public const string GroupInformationBackGlossStr="GroupInformationBackGloss"; 
		public const string GroupInformationCieLabColorAStr="GroupInformationCieLabColorA"; 
		public const string GroupInformationCieLabColorBstr="GroupInformationCieLabColorB"; 
		public const string GroupInformationCieLabColorLStr="GroupInformationCieLabColorL"; 
		public const string GroupInformationMediaUnitStr="GroupInformationMediaUnit"; 
		public const string MediaAttributeNameStr="MediaAttributeName";
		public const string MediaAttributePaperSizeStr="MediaAttributePaperSize";
		public const string MediaAttributeGrainDirectionStr="MediaAttributeGrainDirection";
		public const string MediaAttributeProductIdStr="MediaAttributeProductId";
		public const string MediaAttributeFeedDirectionStr="MediaAttributeFeedDirection";
		/// <summary>
		/// The value keeps the spelling "Ajust" exactly as written. Anything that matches on it
		/// must use the same text.
		/// </summary>
		public const string EngineAttributeFrontAjust1Str="EngineAttributeFrontAjust1";
		public const string EngineAttributeFrontAjust2Str="EngineAttributeFrontAjust2";
		public const string EngineAttributeLeftAdjust1Str="EngineAttributeLeftAdjust1";
		public const string EngineAttributeLeftAdjust2Str="EngineAttributeLeftAdjust2";
		public const string EngineAttributeCurlCorrectFuStr="EngineAttributeCurlCorrectFu";
		public const string EngineAttributeCurlCorrectFdStr="EngineAttributeCurlCorrectFd";
		public const string EngineAttributeAirVolumeStr="EngineAttributeAirVolume";
		public const string EngineAttributeGlossAdjustStr="EngineAttributeGlossAdjust";
		public const string EngineAttributeFrontMarginStr="EngineAttributeFrontMargin";
		public const string EngineAttributeBackMarginStr="EngineAttributeBackMargin";
		public const string EngineAttributeWrinkleCorrect1Str="EngineAttributeWrinkleCorrect1";
		public const string EngineAttributeWrinkleCorrect2Str="EngineAttributeWrinkleCorrect2";
		public const string EngineAttributeTransVoltage1Str="EngineAttributeTransVoltage1";
		public const string EngineAttributeTransVoltage2Str="EngineAttributeTransVoltage2";
		public const string EngineAttributeTonerLimitModeStr="EngineAttributeTonerLimitMode";
		public const string EngineAttributeEmbossDepthStr="EngineAttributeEmbossDepth";
		public const string EngineAttributeLoopAdjustStr="EngineAttributeLoopAdjust";
		public const string EngineAttributeZoom1XStr="EngineAttributeZoom1X";
		public const string EngineAttributeZoom1YStr="EngineAttributeZoom1Y";
		public const string EngineAttributeZoom2XStr="EngineAttributeZoom2X";
		public const string EngineAttributeZoom2YStr="EngineAttributeZoom2Y";
		public const string EngineAttributeHeadDistanceStr="EngineAttributeHeadDistance";
		public const string EngineAttributeDecalDuplexStr="EngineAttributeDecalDuplex";
		public const string EngineAttributeDecalSimplexStr="EngineAttributeDecalSimplex";
		public const string EngineAttributeFrontColCorrectStr="EngineAttributeFrontColCorrect";
		public const string EngineAttributeRearColCorrectStr="EngineAttributeRearColCorrect";
		public const string EngineAttributeDeckAdjustStr="EngineAttributeDeckAdjust";
		public const string EngineAttributeNegativePressurePrintStr="EngineAttributeNegativePressurePrint";
		public const string EngineAttributeNegativePressureIntermediateStr="EngineAttributeNegativePressureIntermediate";
		public const string EngineAttributeHotAirStr="EngineAttributeHotAir";
		public const string EngineAttributePaperInversionStr="EngineAttributePaperInversion";
		/// <summary>
		/// These five are the attribute names SizeProfileObj.Serialize writes and Deserialize
		/// reads.
		/// </summary>
		public const string SizeProfileName="Size_list";
		/// <summary>
		/// Must match what Deserialize looks up. Renaming any of these five changes the attribute
		/// names in newly written XML, and XML written under the old names then no longer reads
		/// back.
		/// </summary>
		public const string SizeProfileId="SizeProfileId";
		public const string SizeProfileDimensionX="Dimension_x";
		public const string SizeProfileDimensionY="Dimension_y";
		public const string SizeProfileDimensionUnit="Dimension_unit";
		/// <summary>
		/// Name of the parent element. XML_CHILD_NODE_NAME below has the same value as the
		/// MediaGroup constant.
		/// </summary>
		public const string XML_PARENT_NODE_NAME = "DeviceMediaCatalog";
		public const string XML_CHILD_NODE_NAME = "MediaGroup";
		/// <summary>
		/// A relative path with a backslash separator. If it is opened as is, it is resolved
		/// against the process's current directory.
		/// </summary>
		public const string SCHEMA_FILENAME = "Conf\\MediaCatalogXMLSchema.xsd";
		/// <summary>
		/// A one-character string holding a double quote.
		/// </summary>
		public const string Quat="\""; // For Double Quote
		/// <summary>
		/// The comma as a string. INT_ARRAY_CONCAT holds the same character as a char, for APIs
		/// that take a char.
		/// </summary>
		public const string separator=",";
		public const char INT_ARRAY_CONCAT=',';
		/// <summary>
		/// Lower-case hyphenated names. These differ from the camel-case titles above, such as
		/// SizeProfileTitle, so the two sets are not interchangeable.
		/// </summary>
		public const string MediaProfile="media-profile";	
		public const string SizeProfile="size-profile";	

	}
}
