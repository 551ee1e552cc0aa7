/*
 * Moves media and size profile catalogs between an in-memory object model and a device reached
 * through the DeviceControlService SOAP proxy, and uploads and downloads ICC profile files through
 * the device's import/export calls. Each device operation follows the same sequence: Login stores
 * a user token on the shared _service proxy, the SOAP calls run, and a finally block calls Logout
 * to clear the token. Login therefore has to come before any service call, and StartService must
 * already have created _service. Reads create an enumeration on the device, poll it once per
 * second up to a fixed retry count, convert each returned entry and then destroy the enumeration.
 * Writes convert objects back into protocol entries and send optional fields only when their
 * Supported flag is set, while file storage and deserialization are handed to DocumentController,
 * with the last deserialized lists kept in fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Net;
using System.Web.Services.Protocols;
using System.Threading;
using log4net;
using ICSharpCode.Core;
using Fenvevo.Connector.Config;
using Fenvevo.Core.CoreServices;
using Fenvevo.Core.Exceptions;
using Fenvevo.Core.LogTools;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.MediaCatalogController.Exceptions;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Controllers.MediaCatalogController.ModelHandling;
using Fenvevo.Device.Data.DeviceInfoData;
using ModelHandler = Fenvevo.Device.Controllers.MediaCatalogController.ModelHandling.ModelHandler;

namespace Fenvevo.Device.Controllers.MediaCatalogController
{
/// Summary description for MediaCatalogController.
    public class MediaCatalogController : IMediaCatalogController
    {
        //logging configuration
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Proxy for the device's SOAP control service. StartService creates it in each
        /// constructor, and its UserToken is the session state that Login sets and Logout clears.
        /// Every device method uses this single instance and its one token.
        /// </summary>
        private DeviceControlService _service;

        // Adapter soap parameters.
        private readonly SoapParams _soapParams;

        private USERTOKEN_ENTRY _userToken;

        // Adaptor informations.
        private readonly AdaptorParams _adaptorParams;

        // Model name to create.
        private string _modelName;

        // Init controller properties.
        private readonly IDeviceController _deviceController;

        // External cancel control.
        private bool _canceled;

        // Model is authenticated or not
        private bool auth_error;

        // Temp path if import export is supported by the device
        private string tempPath;

        //power ICC profile to supported machine
        private readonly string[] exportedICCProfilenames = new string[] { "IEP_MED_S1","IEP_MED_S2","IEP_MED_S3"};
        // Controller for login
        private ILoginController _loginController;

        // Local size & media profiles
        private List<SizeProfileObj> _sizeProfileList;
        /// <summary>
        /// Catalog model for the model name. Only the first constructor loads it; GetMediaCatalog
        /// returns it, and it stays null for the Hashtable constructor.
        /// </summary>
        private MediaCatalogModel _model;
        /// <summary>
        /// Media profile list filled through the out parameter of DeserializeMediaProfiles. It is
        /// null until that method runs, is replaced on each call, and is what
        /// GetDeserializedMediaProfileList returns.
        /// </summary>
        private List<MediaGroupObj> _deserializedMediaProfileListObj;
        /// <summary>
        /// Size profile list filled through the out parameter of DeserializeSizeProfiles. It is
        /// null until that method runs and is returned by GetDeserializedSizeProfileList.
        /// </summary>
        private List<SizeProfileObj> _deserializedSizeProfileListObj;

        /// <summary>
        /// Wires the controller for one model. The login and device controllers are fetched from
        /// their factories with the same adaptor parameters, the catalog model is loaded, and
        /// StartService creates the SOAP proxy last. No call is made on the proxy here; the device
        /// is first called when an operation runs Login.
        /// </summary>
        public MediaCatalogController(string modelName, AdaptorParams adaptorParams)
        {
            _adaptorParams = adaptorParams;
            _soapParams = adaptorParams.AdaptorSoapParams;
            _modelName = modelName;

            _loginController = LoginController.LoginController.GetLoginController(adaptorParams, modelName, string.Empty);
            _deviceController = DeviceController.DeviceController.GetController(_modelName, adaptorParams);
            _soapParams = adaptorParams.AdaptorSoapParams;

            Log.Debug("MediaCatalogController: Started");

            // Looks up the model through the ModelHandler singleton chain. Nothing catches a
            // failure here, so it propagates out of the constructor.
            _model = ModelHandler.GetModelHandler().GetMediaCatalogModelGroupHandler().GetMediaCatalogModel(modelName);

            // StartService reads _soapParams, so it must run after that field is assigned above.
            // Login later throws if _service was never created.
            StartService();

            Log.Debug("MediaCatalogController: Finished");
        }

        /// <summary>
        /// Alternate constructor keyed on realModelName. It sets up the adaptor, login and device
        /// controllers and the SOAP proxy the same way as the first constructor but never loads
        /// _model, so GetMediaCatalog returns null for an instance built here.
        /// </summary>
        public MediaCatalogController(Hashtable parameters, string realModelName, string[] credentials, AdaptorParams adaptorParamss)
        {
            Log.Debug("MediaCatalogController.DeviceRemoteSettingsController(): Started");

            _adaptorParams = adaptorParamss;
            _soapParams = adaptorParamss.AdaptorSoapParams;

            _modelName = realModelName;
            _loginController = LoginController.LoginController.GetLoginController(_adaptorParams, realModelName, string.Empty);
            _deviceController = DeviceController.DeviceController.GetController(_modelName, adaptorParamss);
            StartService();

            Log.Debug("DeviceRemoteSettingsController.DeviceRemoteSettingsController(): Finished");
        }

        #region Conversion functions

        /// <summary>
        /// Builds a SizeProfileObj from a size profile entry returned by the device, copying the
        /// id, the size name and the three dimension values. Unlike
        /// MediaProfileSizeAttributeEntryToObj it does not copy the Specified flags into the
        /// Supported properties, so those keep whatever default SizeProfileAttribute gives them. A
        /// null size_attribute throws NullReferenceException, which GetSizeProfileList turns into a
        /// DeviceControllerException.
        /// </summary>
        private SizeProfileObj SizeProfileEntryToSizeProfileValue(SIZE_PROFILE_ENTRY sizeProfileEntry)
        {
            var sizeProfileAttribute = new SizeProfileAttribute
                                           {
                                               Size_list = sizeProfileEntry.size_attribute.size_name,
                                               Dimension_x = sizeProfileEntry.size_attribute.dimension_x,
                                               Dimension_y = sizeProfileEntry.size_attribute.dimension_y,
                                               Dimension_unit = sizeProfileEntry.size_attribute.dimension_unit
                                           };

            return new SizeProfileObj { SizeProfileId = sizeProfileEntry.id, SizeProfileAttribute = sizeProfileAttribute };
        }

        /// <summary>
        /// Converts the media profile entry to a media group object.
        /// </summary>
        /// <param name="mediaProfileEntry">The media profile entry.</param>
        /// <returns>MediaGroupObj</returns>
        private MediaGroupObj MediaGroupEntryToMediaProfileValue(MEDIA_PROFILE_ENTRY mediaProfileEntry)
        {
            // The profile id and XJMF attribute are copied as they are. The four nested parts are
            // converted by the helpers below, and each helper dereferences its argument, so an
            // entry with a null part throws here.
            var groupObj = new MediaGroupObj { MediaGroupId = mediaProfileEntry.id, MediaXjmf = mediaProfileEntry.xjmf_attribute };

            SizeProfileAttribute tempSizeProfileObj = MediaProfileSizeAttributeEntryToObj(mediaProfileEntry.size_attribute);
            groupObj.SizeProfileAttribute = tempSizeProfileObj;

            GroupInformation tempGroupInformationObj = MediaProfileGroupEntryToObj(mediaProfileEntry.group_information);
            groupObj.GroupInformation = tempGroupInformationObj;

            MediaAttribute tempMediaAttributeObj = MediaAttributeEntryToObj(mediaProfileEntry.media_attribute);
            groupObj.MediaAttribute = tempMediaAttributeObj;

            EngineAttribute tempEngineAttributeObj = EngineAttributeEntryToObj(mediaProfileEntry.engine_attribute);
            groupObj.EngineAttribute = tempEngineAttributeObj;

            return groupObj;
        }

        /// <summary>
        /// Converts the EngineAttributeEntry to a EngineAttribut object.
        /// </summary>
        /// <param name="engineAttributeEntry">The data entry.</param>
        /// <returns>Value of the property.</returns>
        public EngineAttribute EngineAttributeEntryToObj(MEDIA_PROFILE_ENGINE_ATTRIBUTE_ENTRY engineAttributeEntry)
        {
            // Starts from a fresh EngineAttribute. Any field whose Specified flag is false
            // therefore keeps that type's default value, and only its Supported flag, set to
            // false, tells the caller the value was absent.
            var engineAttribute = new EngineAttribute();

            //Front_adjust_1
            engineAttribute.Front_adjust_1Supported = engineAttributeEntry.front_adjust_1Specified;
            // Every block below repeats one rule: the entry's Specified flag becomes the object's
            // Supported flag, and the value is copied only when the flag is true.
            // EngineAttributeObjToMediaProfileEngineAttributeEntry applies the reverse rule, so a
            // value the device did not send is also not sent back on import. Adding an engine
            // field means adding a block here and a matching one there, both keyed on the same
            // flag.
            if (engineAttribute.Front_adjust_1Supported)
            {
                engineAttribute.Front_adjust_1 = engineAttributeEntry.front_adjust_1;
            }

            //Front_adjust_2
            engineAttribute.Front_adjust_2Supported = engineAttributeEntry.front_adjust_2Specified;
            if (engineAttribute.Front_adjust_2Supported)
            {
                engineAttribute.Front_adjust_2 = engineAttributeEntry.front_adjust_2;
            }

            //Left_adjust_1
            engineAttribute.Left_adjust_1Supported = engineAttributeEntry.left_adjust_1Specified;
            if (engineAttribute.Left_adjust_1Supported)
            {
                engineAttribute.Left_adjust_1 = engineAttributeEntry.left_adjust_1;
            }

            //Left_adjust_2
            engineAttribute.Left_adjust_2Supported = engineAttributeEntry.left_adjust_2Specified;
            if (engineAttribute.Left_adjust_2Supported)
            {
                engineAttribute.Left_adjust_2 = engineAttributeEntry.left_adjust_2;
            }

            //Curl_correct_fu
            engineAttribute.Curl_correct_fuSupported = engineAttributeEntry.curl_correct_fuSpecified;
            if (engineAttribute.Curl_correct_fuSupported)
            {
                engineAttribute.Curl_correct_fu = engineAttributeEntry.curl_correct_fu;
            }

            //Curl_correct_fd
            engineAttribute.Curl_correct_fdSupported = engineAttributeEntry.curl_correct_fdSpecified;
            if (engineAttribute.Curl_correct_fdSupported)
            {
                engineAttribute.Curl_correct_fd = engineAttributeEntry.curl_correct_fd;
            }

            //Air_volume
            engineAttribute.Air_volumeSupported = engineAttributeEntry.air_volumeSpecified;
            if (engineAttribute.Air_volumeSupported)
            {
                engineAttribute.Air_volume = engineAttributeEntry.air_volume;
            }

            //Gloss_adjust
            engineAttribute.Gloss_adjustSupported = engineAttributeEntry.gloss_adjustSpecified;
            if (engineAttribute.Gloss_adjustSupported)
            {
                engineAttribute.Gloss_adjust = engineAttributeEntry.gloss_adjust;
            }

            //Front_margine_adjust
            engineAttribute.Front_margine_adjustSupported = engineAttributeEntry.front_margine_adjustSpecified;
            if (engineAttribute.Front_margine_adjustSupported)
            {
                engineAttribute.Front_margine_adjust = engineAttributeEntry.front_margine_adjust;
            }

            //Back_margine_adjust
            engineAttribute.Back_margine_adjustSupported = engineAttributeEntry.back_margine_adjustSpecified;
            if (engineAttribute.Back_margine_adjustSupported)
            {
                engineAttribute.Back_margine_adjust = engineAttributeEntry.back_margine_adjust;
            }

            //Wrinkle_corrent_1
            engineAttribute.Wrinkle_corrent_1Supported = engineAttributeEntry.wrinkle_corrent_1Specified;
            if (engineAttribute.Wrinkle_corrent_1Supported)
            {
                engineAttribute.Wrinkle_corrent_1 = engineAttributeEntry.wrinkle_corrent_1;
            }

            //Wrinkle_corrent_2
            engineAttribute.Wrinkle_corrent_2Supported = engineAttributeEntry.wrinkle_corrent_2Specified;
            if (engineAttribute.Wrinkle_corrent_2Supported)
            {
                engineAttribute.Wrinkle_corrent_2 = engineAttributeEntry.wrinkle_corrent_2;
            }

            //Trans_voltage_1
            engineAttribute.Trans_voltage_1Supported = engineAttributeEntry.trans_voltage_1Specified;
            if (engineAttribute.Trans_voltage_1Supported)
            {
                engineAttribute.Trans_voltage_1 = engineAttributeEntry.trans_voltage_1;
            }

            //Trans_voltage_2
            engineAttribute.Trans_voltage_2Supported = engineAttributeEntry.trans_voltage_2Specified;
            if (engineAttribute.Trans_voltage_2Supported)
            {
                engineAttribute.Trans_voltage_2 = engineAttributeEntry.trans_voltage_2;
            }

            //Toner_limit_mode
            engineAttribute.Toner_limit_modeSupported = engineAttributeEntry.toner_limit_modeSpecified;
            if (engineAttribute.Toner_limit_modeSupported)
            {
                engineAttribute.Toner_limit_mode = engineAttributeEntry.toner_limit_mode;
            }

            //Emboss_depth
            engineAttribute.Emboss_depthSupported = engineAttributeEntry.emboss_depthSpecified;
            if (engineAttribute.Emboss_depthSupported)
            {
                engineAttribute.Emboss_depth = engineAttributeEntry.emboss_depth;
            }

            //Loop_adjust
            engineAttribute.Loop_adjustSupported = engineAttributeEntry.loop_adjustSpecified;
            if (engineAttribute.Loop_adjustSupported)
            {
                engineAttribute.Loop_adjust = engineAttributeEntry.loop_adjust;
            }

            //Zoom_1_x
            engineAttribute.Zoom_1_xSupported = engineAttributeEntry.zoom_1_xSpecified;
            if (engineAttribute.Zoom_1_xSupported)
            {
                engineAttribute.Zoom_1_x = engineAttributeEntry.zoom_1_x;
            }

            //Zoom_1_y
            engineAttribute.Zoom_1_ySupported = engineAttributeEntry.zoom_1_ySpecified;
            if (engineAttribute.Zoom_1_ySupported)
            {
                engineAttribute.Zoom_1_y = engineAttributeEntry.zoom_1_y;
            }

            //Zoom_2_x
            engineAttribute.Zoom_2_xSupported = engineAttributeEntry.zoom_2_xSpecified;
            if (engineAttribute.Zoom_2_xSupported)
            {
                engineAttribute.Zoom_2_x = engineAttributeEntry.zoom_2_x;
            }

            //Zoom_2_y
            engineAttribute.Zoom_2_ySupported = engineAttributeEntry.zoom_2_ySpecified;
            if (engineAttribute.Zoom_2_ySupported)
            {
                engineAttribute.Zoom_2_y = engineAttributeEntry.zoom_2_y;
            }

            //Head_distance
            engineAttribute.Head_distanceSupported = engineAttributeEntry.head_distanceSpecified;
            if (engineAttribute.Head_distanceSupported)
            {
                engineAttribute.Head_distance = engineAttributeEntry.head_distance;
            }

            //Decal_duplex
            engineAttribute.Decal_duplexSupported = engineAttributeEntry.decal_duplexSpecified;
            if (engineAttribute.Decal_duplexSupported)
            {
                engineAttribute.Decal_duplex = engineAttributeEntry.decal_duplex;
            }

            //Decal_simplex_facedown
            engineAttribute.Decal_simplex_facedownSupported = engineAttributeEntry.decal_simplex_facedownSpecified;
            if (engineAttribute.Decal_simplex_facedownSupported)
            {
                engineAttribute.Decal_simplex_facedown = engineAttributeEntry.decal_simplex_facedown;
            }

            //Front_col_correct
            engineAttribute.Front_col_correctSupported = engineAttributeEntry.front_col_correctSpecified;
            if (engineAttribute.Front_col_correctSupported)
            {
                engineAttribute.Front_col_correct = engineAttributeEntry.front_col_correct;
            }

            //Rear_col_correct
            engineAttribute.Rear_col_correctSupported = engineAttributeEntry.rear_col_correctSpecified;
            if (engineAttribute.Rear_col_correctSupported)
            {
                engineAttribute.Rear_col_correct = engineAttributeEntry.rear_col_correct;
            }

            //Deck_adjust
            engineAttribute.Deck_adjustSupported = engineAttributeEntry.deck_adjustSpecified;
            if (engineAttribute.Deck_adjustSupported)
            {
                engineAttribute.Deck_adjust = engineAttributeEntry.deck_adjust;
            }

            //Negative_pressure_print
            engineAttribute.Negative_pressure_printSupported = engineAttributeEntry.negative_pressure_printSpecified;
            if (engineAttribute.Negative_pressure_printSupported)
            {
                engineAttribute.Negative_pressure_print = engineAttributeEntry.negative_pressure_print;
            }

            //Negative_pressure_intermediate
            engineAttribute.Negative_pressure_intermediateSupported = engineAttributeEntry.negative_pressure_intermediateSpecified;
            if (engineAttribute.Negative_pressure_intermediateSupported)
            {
                engineAttribute.Negative_pressure_intermediate = engineAttributeEntry.negative_pressure_intermediate;
            }

            //Hotair_assist_fan
            engineAttribute.Hotair_assist_fanSupported = engineAttributeEntry.hotair_assist_fanSpecified;
            if (engineAttribute.Hotair_assist_fanSupported)
            {
                engineAttribute.Hotair_assist_fan = engineAttributeEntry.hotair_assist_fan;
            }

            //Paper_inversion_match
            engineAttribute.Paper_inversion_matchSupported = engineAttributeEntry.paper_inversion_matchSpecified;
            if (engineAttribute.Paper_inversion_matchSupported)
            {
                engineAttribute.Paper_inversion_match = engineAttributeEntry.paper_inversion_match;
            }

            return engineAttribute;
        }

        /// <summary>
        /// Converts the MediaProfile MediaAttributeEntry to a MediaAttribute object.
        /// </summary>
        /// <param name="mediaAttributeEntry">The data entry.</param>
        /// <returns>Value of the property.</returns>
        public MediaAttribute MediaAttributeEntryToObj(MEDIA_PROFILE_MEDIA_ATTRIBUTE_ENTRY mediaAttributeEntry)
        {
            var mediaAttribute = new MediaAttribute();

            // Name and Product_id have no Specified flag and are copied unconditionally. A null
            // stays null here, unlike the group strings, which pass through
            // ConvertToNotNullString.
            mediaAttribute.Name = mediaAttributeEntry.name;

            // Paper size is the one field whose flag is named Paper_sizeSpecified on the object
            // side rather than Supported. It still follows the copy-only-when-set rule, and
            // MediaAttributeObjToMediaProfileMediaAttributeEntry reads the same property.
            mediaAttribute.Paper_sizeSpecified = mediaAttributeEntry.paper_sizeSpecified;
            if (mediaAttribute.Paper_sizeSpecified)
            {
                mediaAttribute.Paper_size = mediaAttributeEntry.paper_size;
            }

            mediaAttribute.Grain_directionSupported = mediaAttributeEntry.grain_directionSpecified;
            if (mediaAttribute.Grain_directionSupported)
            {
                mediaAttribute.Grain_direction = mediaAttributeEntry.grain_direction;
            }

            mediaAttribute.Product_id = mediaAttributeEntry.product_id;

            mediaAttribute.Feed_directionSupported = mediaAttributeEntry.feed_directionSpecified;
            if (mediaAttribute.Feed_directionSupported)
            {
                mediaAttribute.Feed_direction = mediaAttributeEntry.feed_direction;
            }

            return mediaAttribute;
        }

        /// <summary>
        /// Converts the MediaProfile SizeAttributeEntry to a SizeProfileAttribute object.
        /// </summary>
        /// <param name="sizeAttributeEntry">The data entry.</param>
        /// <returns>Value of the property.</returns>
        public SizeProfileAttribute MediaProfileSizeAttributeEntryToObj(MEDIA_PROFILE_SIZE_ATTRIBUTE_ENTRY sizeAttributeEntry)
        {
            // Copies each dimension together with its Specified flag into the matching Supported
            // property. Values are copied even when their flags are false, so an unset dimension
            // carries the entry's default value alongside a false flag.
            // SizeAttributeObjToSizeEntry reverses this and sends only flagged dimensions.
            var sizeProfileAttribute = new SizeProfileAttribute
                                           {
                                               Size_list = sizeAttributeEntry.size_name,
                                               Dimension_unit = sizeAttributeEntry.dimension_unit,
                                               Dimension_unitSupported = sizeAttributeEntry.dimension_unitSpecified,
                                               Dimension_x = sizeAttributeEntry.dimension_x,
                                               Dimension_xSupported = sizeAttributeEntry.dimension_xSpecified,
                                               Dimension_y = sizeAttributeEntry.dimension_y,
                                               Dimension_ySupported = sizeAttributeEntry.dimension_ySpecified
                                           };

            return sizeProfileAttribute;
        }

        /// <summary>
        /// Converts the MediaProfile GroupEntry to a GroupInformation object.
        /// </summary>
        /// <param name="groupEntry">The data entry.</param>
        /// <returns>Value of the property.</returns>
        public GroupInformation MediaProfileGroupEntryToObj(MEDIA_PROFILE_GROUP_ENTRY groupEntry)
        {
            // Unpacks the nested group entry into a flat GroupInformation. The id and XJMF sit on
            // the entry itself, and everything else lives under groupEntry.attribute, which must
            // not be null or the method throws.
            var groupInformation = new GroupInformation();

            groupInformation.Id = groupEntry.id;

            // XJMF, name, description and the two color profile strings go through
            // ConvertToNotNullString, so a null string becomes empty. Custom_color_name is copied
            // without that step.
            groupInformation.Xjmf_attribute = ConvertToNotNullString(groupEntry.xjmf_attribute);
            groupInformation.Name = ConvertToNotNullString(groupEntry.attribute.name);
            groupInformation.Description = ConvertToNotNullString(groupEntry.attribute.description);

            // From here on, each optional attribute follows the Specified-to-Supported rule: the
            // flag is copied each time, and the value only when the flag is true.
            groupInformation.WeightSupported = groupEntry.attribute.weightSpecified;
            if (groupInformation.WeightSupported)
            {
                groupInformation.Weight = groupEntry.attribute.weight;
            }

            groupInformation.Color_nameSupported = groupEntry.attribute.color_nameSpecified;
            if (groupInformation.Color_nameSupported)
            {
                groupInformation.Color_name = groupEntry.attribute.color_name;
            }

            groupInformation.Custom_color_name = groupEntry.attribute.custom_color_name;

            groupInformation.Tab_collation_orderSupported = groupEntry.attribute.tab_collation_orderSpecified;
            if (groupInformation.Tab_collation_orderSupported)
            {
                groupInformation.Tab_collation_order = groupEntry.attribute.tab_collation_order;
            }

            groupInformation.Tab_widthSupported = groupEntry.attribute.tab_widthSpecified;
            if (groupInformation.Tab_widthSupported)
            {
                groupInformation.Tab_width = groupEntry.attribute.tab_width;
            }

            groupInformation.Tab_edgeSupported = groupEntry.attribute.tab_edgeSpecified;
            if (groupInformation.Tab_edgeSupported)
            {
                groupInformation.Tab_edge = groupEntry.attribute.tab_edge;
            }

            groupInformation.Tab_extension_distanceSupported = groupEntry.attribute.tab_extension_distanceSpecified;
            if (groupInformation.Tab_extension_distanceSupported)
            {
                groupInformation.Tab_extension_distance = groupEntry.attribute.tab_extension_distance;
            }

            groupInformation.Tab_offsetSupported = groupEntry.attribute.tab_offsetSpecified;
            if (groupInformation.Tab_offsetSupported)
            {
                groupInformation.Tab_offset = groupEntry.attribute.tab_offset;
            }

            groupInformation.Tab_per_bankSupported = groupEntry.attribute.tab_per_bankSpecified;
            if (groupInformation.Tab_per_bankSupported)
            {
                groupInformation.Tab_per_bank = groupEntry.attribute.tab_per_bank;
            }

            groupInformation.TextureSupported = groupEntry.attribute.textureSpecified;
            if (groupInformation.TextureSupported)
            {
                groupInformation.Texture = groupEntry.attribute.texture;
            }

            groupInformation.BrightnessSupported = groupEntry.attribute.brightnessSpecified;
            if (groupInformation.BrightnessSupported)
            {
                groupInformation.Brightness = groupEntry.attribute.brightness;
            }

            groupInformation.Hole_typeSupported = groupEntry.attribute.hole_typeSpecified;
            if (groupInformation.Hole_typeSupported)
            {
                groupInformation.Hole_type = groupEntry.attribute.hole_type;
            }

            groupInformation.Paper_typeSupported = groupEntry.attribute.paper_typeSpecified;
            if (groupInformation.Paper_typeSupported)
            {
                groupInformation.Paper_type = groupEntry.attribute.paper_type;
            }

            groupInformation.Paper_type_detailSupported = groupEntry.attribute.paper_type_detailSpecified;
            if (groupInformation.Paper_type_detailSupported)
            {
                groupInformation.Paper_type_detail = groupEntry.attribute.paper_type_detail;
            }

            groupInformation.Printing_technologySupported = groupEntry.attribute.printing_technologySpecified;
            if (groupInformation.Printing_technologySupported)
            {
                groupInformation.Printing_technology = groupEntry.attribute.printing_technology;
            }

            groupInformation.Set_countSupported = groupEntry.attribute.set_countSpecified;
            if (groupInformation.Set_countSupported)
            {
                groupInformation.Set_count = groupEntry.attribute.set_count;
            }

            groupInformation.Media_front_color_profile = ConvertToNotNullString(groupEntry.attribute.media_front_color_profile);
            groupInformation.Media_back_color_profile = ConvertToNotNullString(groupEntry.attribute.media_back_color_profile);

            groupInformation.ThicknessSupported = groupEntry.attribute.thicknessSpecified;
            if (groupInformation.ThicknessSupported)
            {
                groupInformation.Thickness = groupEntry.attribute.thickness;
            }

            groupInformation.In_traySupported = groupEntry.attribute.in_traySpecified;
            if (groupInformation.In_traySupported)
            {
                groupInformation.In_tray = groupEntry.attribute.in_tray;
            }

            groupInformation.Us_basic_sizeSupported = groupEntry.attribute.us_basic_sizeSpecified;
            if (groupInformation.Us_basic_sizeSupported)
            {
                groupInformation.Us_basic_size = groupEntry.attribute.us_basic_size;
            }

            groupInformation.Imageable_sidesSupported = groupEntry.attribute.imageable_sidesSpecified;
            if (groupInformation.Imageable_sidesSupported)
            {
                groupInformation.Imageable_sides = groupEntry.attribute.imageable_sides;
            }

            groupInformation.GradeSupported = groupEntry.attribute.gradeSpecified;
            if (groupInformation.GradeSupported)
            {
                groupInformation.Grade = groupEntry.attribute.grade;
            }

            groupInformation.OpacitySupported = groupEntry.attribute.opacitySpecified;
            if (groupInformation.OpacitySupported)
            {
                groupInformation.Opacity = groupEntry.attribute.opacity;
            }

            groupInformation.Opacity_levelSupported = groupEntry.attribute.opacity_levelSpecified;
            if (groupInformation.Opacity_levelSupported)
            {
                groupInformation.Opacity_level = groupEntry.attribute.opacity_level;
            }

            groupInformation.Pre_printedSupported = groupEntry.attribute.pre_printedSpecified;
            if (groupInformation.Pre_printedSupported)
            {
                groupInformation.Pre_printed = groupEntry.attribute.pre_printed;
            }

            groupInformation.Recycled_contentSupported = groupEntry.attribute.recycled_contentSpecified;
            if (groupInformation.Recycled_contentSupported)
            {
                groupInformation.Recycled_content = groupEntry.attribute.recycled_content;
            }

            groupInformation.Front_coatingSupported = groupEntry.attribute.front_coatingSpecified;
            if (groupInformation.Front_coatingSupported)
            {
                groupInformation.Front_coating = groupEntry.attribute.front_coating;
            }

            groupInformation.Back_coatingSupported = groupEntry.attribute.back_coatingSpecified;
            if (groupInformation.Back_coatingSupported)
            {
                groupInformation.Back_coating = groupEntry.attribute.back_coating;
            }

            groupInformation.Cie_tintSupported = groupEntry.attribute.cie_tintSpecified;
            if (groupInformation.Cie_tintSupported)
            {
                groupInformation.Cie_tint = groupEntry.attribute.cie_tint;
            }

            groupInformation.Cie_whitenessSupported = groupEntry.attribute.cie_whitenessSpecified;
            if (groupInformation.Cie_whitenessSupported)
            {
                groupInformation.Cie_whiteness = groupEntry.attribute.cie_whiteness;
            }

            groupInformation.Front_gloss_valueSupported = groupEntry.attribute.front_gloss_valueSpecified;
            if (groupInformation.Front_gloss_valueSupported)
            {
                groupInformation.Front_gloss_value = groupEntry.attribute.front_gloss_value;
            }

            groupInformation.Back_gloss_valueSupported = groupEntry.attribute.back_gloss_valueSpecified;
            if (groupInformation.Back_gloss_valueSupported)
            {
                groupInformation.Back_gloss_value = groupEntry.attribute.back_gloss_value;
            }

            groupInformation.Cie_lab_color_lSupported = groupEntry.attribute.cie_lab_color_lSpecified;
            if (groupInformation.Cie_lab_color_lSupported)
            {
                groupInformation.Cie_lab_color_l = groupEntry.attribute.cie_lab_color_l;
            }

            groupInformation.Cie_lab_color_aSupported = groupEntry.attribute.cie_lab_color_aSpecified;
            if (groupInformation.Cie_lab_color_aSupported)
            {
                groupInformation.Cie_lab_color_a = groupEntry.attribute.cie_lab_color_a;
            }

            groupInformation.Cie_lab_color_bSupported = groupEntry.attribute.cie_lab_color_bSpecified;
            if (groupInformation.Cie_lab_color_bSupported)
            {
                groupInformation.Cie_lab_color_b = groupEntry.attribute.cie_lab_color_b;
            }

            groupInformation.Media_unitSupported = groupEntry.attribute.media_unitSpecified;
            if (groupInformation.Media_unitSupported)
            {
                groupInformation.Media_unit = groupEntry.attribute.media_unit;
            }

            return groupInformation;
        }

        /// <summary>
        /// Maps null to an empty string and returns any other value unchanged, including an empty
        /// one.
        /// </summary>
        public static string ConvertToNotNullString(string value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// Converts the SizeProfile to a Protocol.SizeProfile object.
        /// </summary>
        /// <param name="sizeProfileValue">The SizeProfile.</param>
        /// <returns>The Protocol.SizeProfile object.</returns>
        public SIZE_PROFILE_ENTRY SizeProfileValueToSizeEntry(SizeProfileObj sizeProfileValue)
        {
            // Builds an entry that carries only a size attribute. The id and state are left unset;
            // ImportSizeProfile fills them itself and takes just size_attribute from the result.
            // All three dimension Specified flags are forced to true, so every dimension is sent
            // even when its Supported flag on the object is false, unlike
            // SizeAttributeObjToSizeEntry, which respects those flags.
            var sizeProfileEntry = new SIZE_PROFILE_ENTRY();

            var sizeAttribute = new SIZE_PROFILE_SIZE_ATTRIBUTE_ENTRY();
            // A null SizeProfileAttribute makes the property reads below throw
            // NullReferenceException, which ImportSizeProfile wraps in a
            // DeviceControllerException.
            SizeProfileAttribute sp = sizeProfileValue.SizeProfileAttribute;

            sizeAttribute.size_name = sp.Size_list;
            sizeAttribute.dimension_xSpecified = true;
            sizeAttribute.dimension_x = sp.Dimension_x;
            sizeAttribute.dimension_ySpecified = true;
            sizeAttribute.dimension_y = sp.Dimension_y;
            sizeAttribute.dimension_unitSpecified = true;
            sizeAttribute.dimension_unit = sp.Dimension_unit;

            sizeProfileEntry.size_attribute = sizeAttribute;

            return sizeProfileEntry;
        }

        #endregion Conversion functions

        /// <summary>
        /// Cancels the submit to devices.
        /// </summary>
        public void Cancel()
        {
            // Only sets the cancel flag and logs; no device call is made.
            _canceled = true;
            Log.Debug("MediaCatalogController.CancelSubmit(): Started");
        }

        /// <summary>
        /// Logout a device.
        /// </summary>
        private void Logout()
        {
            // Ends the device session opened by Login. It does nothing when no proxy exists and
            // calls the login controller only when a token is present. It logs and swallows any
            // logout error, so that error cannot replace an exception already leaving a caller's
            // try block, and then clears the token. Each public device operation calls it from
            // finally.
            Log.Debug("MediaCatalogController.Logout(): Started");

            if (_service == null)
            {
                return;
            }

            try
            {
                if (_service.UserToken != null)
                {
                    _loginController.Logout(_service.UserToken);
                }
            }
            catch (Exception ex)
            {
                Log.Error("MediaCatalogController.Logout(): Exception caught:", ex);
            }

            // The token is cleared even when the logout call failed, so the next Login starts
            // without a stale token.
            _service.UserToken = null;

            Log.Debug("MediaCatalogController.Logout(): Finished");
        }
        
        /// <summary>
        /// Returns the list it is given, the same instance, without filtering. GetValidSizeProfiles
        /// is the filter ImportSizeProfile uses.
        /// </summary>
        private List<SizeProfileObj> GetValidSizeProfileListObj(List<SizeProfileObj> sizeProfileListObj)
        {
            return sizeProfileListObj;
        }

        /// <summary>
        /// Keeps only profiles whose id parses as an integer of at least 8000, in their original
        /// order, in a new list; the input is untouched. For ids "8001", "120" and "A4", only the
        /// first survives: "120" fails the comparison, and "A4" makes int.Parse throw, which is
        /// logged and skipped. A null id, a null element or an id too large for int also throws
        /// inside the try and is skipped. A null list throws out of the method.
        /// </summary>
        private List<SizeProfileObj> GetValidSizeProfiles(List<SizeProfileObj> sizeProfileListObj)
        {
            var tmpObj = new List<SizeProfileObj>();

            foreach (SizeProfileObj variable in sizeProfileListObj)
            {
                try
                {
                    if (int.Parse(variable.SizeProfileId) >= 8000)
                    {
                        tmpObj.Add(variable);
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug("MediaCatalogController.GetValidSizeProfiles() error: " + ex.StackTrace);
                }
            }

            return tmpObj;
        }

        /// <summary>
        /// Import the size profile data from xml file.
        /// </summary>
        /// <param name="sizeProfileListObj">The SizeProfile list.</param>
        public void ImportSizeProfile(List<SizeProfileObj> sizeProfileListObj)
        {
            // Sends the filtered size profiles to the device in one add_size_profile_information
            // call. Login runs inside the try, so a login failure reaches the same catch, and
            // Logout runs in finally. If no profile passes the filter, nothing is sent and the
            // method returns normally.
            Log.Debug("MediaCatalogController.AddSizeProfile(): Started");

            try
            {
                Login();

                var request = new add_size_profile_informationRequest();

                List<SizeProfileObj> getValidSizeProfiles = GetValidSizeProfiles(sizeProfileListObj);

                if (getValidSizeProfiles.Count > 0)
                {
                    // create a transfer object
                    var sizeProfiles = new SIZE_PROFILE_ENTRY[getValidSizeProfiles.Count];

                    // The index i fills the transfer array in step with the foreach, so the array
                    // length and the entry count always match.
                    int i = 0;

                    foreach (SizeProfileObj sp in getValidSizeProfiles)
                    {
                        sizeProfiles[i] = new SIZE_PROFILE_ENTRY();

                        // Each entry is marked Custom and given the object's id with idSpecified
                        // set, because under the XmlSerializer Specified convention an unflagged
                        // id is left out of the request.
                        sizeProfiles[i].state = PROFILE_STATE_TYPE.Custom;
                        sizeProfiles[i].id = sp.SizeProfileId;
                        sizeProfiles[i].idSpecified = true;
                        sizeProfiles[i].size_attribute = new SIZE_PROFILE_SIZE_ATTRIBUTE_ENTRY();
                        // Replaces the attribute created on the previous line with the one from
                        // SizeProfileValueToSizeEntry, which forces all three dimensions to be
                        // sent.
                        sizeProfiles[i].size_attribute = SizeProfileValueToSizeEntry(sp).size_attribute;

                        ++i;
                    }

                    request.profile_information = sizeProfiles;

                    add_size_profile_informationResponse response = _service.add_size_profile_information(sizeProfiles);

                    // NO_ERROR and ERROR_REJECT both count as success, so a device that rejects
                    // the profiles raises no error here. Any other code is logged and becomes a
                    // DeviceControllerException with the localized UNEXPECTED_RESPONSE text.
                    if (response.result != RESULT_CODE_TYPE.NO_ERROR && response.result != RESULT_CODE_TYPE.ERROR_REJECT)
                    {
                        Log.ErrorFormat("MediaCatalogController.ImportSizeProfile(): add_deviceResponse.result = {0}", response.result);
                        throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("MediaCatalog.AddSizeProfile(): Exception caught:", ex);

                // A DeviceControllerException, including the one thrown just above, passes through
                // unchanged. Anything else, such as a SOAP fault or a conversion error, is
                // replaced by a new DeviceControllerException carrying the literal key
                // UNEXPECTED_RESPONSE, without the original attached.
                if (ex is DeviceControllerException)
                {
                    throw;
                }

                throw new DeviceControllerException("UNEXPECTED_RESPONSE");
            }
            finally
            {
                // Runs on every path, including the early finish when no profile passes the filter
                // and any rethrown exception.
                Logout();
            }
        }

        /// <summary>
        /// Import the media profile data from xml file.
        /// </summary>
        /// <param name="mediaProfileList">The MediaProfile list.</param>
        public void ImportMediaProfile(List<MediaGroupObj> mediaProfileList)
        {
            // Sends every media group in the list to the device in one
            // add_media_profile_information call. It uses the same login, result check and logout
            // pattern as ImportSizeProfile but filters no ids. An empty list still produces a call
            // with an empty array; a null list throws inside the try and ends as a
            // DeviceControllerException.
            Log.Debug("MediaCatalogController.ImportMediaProfile(): Started");

            try
            {
                Login();

                var request = new add_media_profile_informationRequest();

                // create a transfer object
                var mediaProfiles = new MEDIA_PROFILE_ENTRY[mediaProfileList.Count];

                int i = 0;

                foreach (MediaGroupObj curMediaGroup in mediaProfileList)
                {
                    // Each entry is tagged Custom with its id flagged as present. The four nested
                    // parts come from the object-to-entry converters, which send optional fields
                    // only when their Supported flag is set.
                    mediaProfiles[i] = new MEDIA_PROFILE_ENTRY();
                    mediaProfiles[i].idSpecified = true;
                    mediaProfiles[i].id = curMediaGroup.MediaGroupId;
                    mediaProfiles[i].state = PROFILE_STATE_TYPE.Custom;
                    mediaProfiles[i].xjmf_attribute = curMediaGroup.MediaXjmf;
                    mediaProfiles[i].group_information = GroupInformationObjToMediaProfileGroupEntry(curMediaGroup.GroupInformation);
                    mediaProfiles[i].size_attribute = SizeAttributeObjToSizeEntry(curMediaGroup.SizeProfileAttribute);
                    mediaProfiles[i].media_attribute = MediaAttributeObjToMediaProfileMediaAttributeEntry(curMediaGroup.MediaAttribute);
                    mediaProfiles[i].engine_attribute = EngineAttributeObjToMediaProfileEngineAttributeEntry(curMediaGroup.EngineAttribute);

                    ++i;
                }

                // apply the transfer object
                request.profile_information = mediaProfiles;

                add_media_profile_informationResponse response = _service.add_media_profile_information(mediaProfiles);

                // The accepted codes match ImportSizeProfile. The exception thrown here is a
                // MediaCatalogControllerException; the catch below lets it through unchanged only
                // if that type derives from DeviceControllerException, and otherwise replaces it.
                if (response.result != RESULT_CODE_TYPE.NO_ERROR && response.result != RESULT_CODE_TYPE.ERROR_REJECT)
                {
                    Log.ErrorFormat("MediaCatalogController.ImportMediaProfile(): add_deviceResponse.result = {0}", response.result);
                    throw new MediaCatalogControllerException("UNEXPECTED_RESPONSE");
                }
            }
            catch (Exception ex)
            {
                Log.Error("MediaCatalog.ImportMediaProfile(): Exception caught:", ex);

                if (ex is DeviceControllerException)
                {
                    throw;
                }

                throw new DeviceControllerException("UNEXPECTED_RESPONSE");
            }
            finally
            {
                Logout();
            }
        }

        /// <summary>
        /// Converts the EngineAttribute object to a MEDIA_PROFILE_ENGINE_ATTRIBUTE_ENTRY.
        /// </summary>
        /// <param name="engineAttribute">The EngineAttribut object.</param>
        /// <returns>MEDIA_PROFILE_ENGINE_ATTRIBUTE_ENTRY</returns>
        private MEDIA_PROFILE_ENGINE_ATTRIBUTE_ENTRY EngineAttributeObjToMediaProfileEngineAttributeEntry(EngineAttribute engineAttribute)
        {
            // Builds the protocol engine entry by reversing EngineAttributeEntryToObj. For each
            // field whose Supported flag is true, the matching Specified flag is set and the value
            // copied. Every other field keeps the new entry's default with a false Specified flag,
            // so under the XmlSerializer convention the SOAP proxy uses, it is omitted from the
            // request.
            var entryObj = new MEDIA_PROFILE_ENGINE_ATTRIBUTE_ENTRY();

            if (engineAttribute.Front_adjust_1Supported)
            {
                entryObj.front_adjust_1Specified = true;
                entryObj.front_adjust_1 = engineAttribute.Front_adjust_1;
            }

            if (engineAttribute.Front_adjust_2Supported)
            {
                entryObj.front_adjust_2Specified = true;
                entryObj.front_adjust_2 = engineAttribute.Front_adjust_2;
            }

            if (engineAttribute.Left_adjust_1Supported)
            {
                entryObj.left_adjust_1Specified = true;
                entryObj.left_adjust_1 = engineAttribute.Left_adjust_1;
            }

            if (engineAttribute.Left_adjust_2Supported)
            {
                entryObj.left_adjust_2Specified = true;
                entryObj.left_adjust_2 = engineAttribute.Left_adjust_2;
            }

            if (engineAttribute.Curl_correct_fuSupported)
            {
                entryObj.curl_correct_fuSpecified = true;
                entryObj.curl_correct_fu = engineAttribute.Curl_correct_fu;
            }

            if (engineAttribute.Curl_correct_fdSupported)
            {
                entryObj.curl_correct_fdSpecified = true;
                entryObj.curl_correct_fd = engineAttribute.Curl_correct_fd;
            }

            if (engineAttribute.Air_volumeSupported)
            {
                entryObj.air_volumeSpecified = true;
                entryObj.air_volume = engineAttribute.Air_volume;
            }

            if (engineAttribute.Gloss_adjustSupported)
            {
                entryObj.gloss_adjustSpecified = true;
                entryObj.gloss_adjust = engineAttribute.Gloss_adjust;
            }

            if (engineAttribute.Front_margine_adjustSupported)
            {
                entryObj.front_margine_adjustSpecified = true;
                entryObj.front_margine_adjust = engineAttribute.Front_margine_adjust;
            }

            if (engineAttribute.Back_margine_adjustSupported)
            {
                entryObj.back_margine_adjustSpecified = true;
                entryObj.back_margine_adjust = engineAttribute.Back_margine_adjust;
            }

            if (engineAttribute.Wrinkle_corrent_1Supported)
            {
                entryObj.wrinkle_corrent_1Specified = true;
                entryObj.wrinkle_corrent_1 = engineAttribute.Wrinkle_corrent_1;
            }

            if (engineAttribute.Wrinkle_corrent_2Supported)
            {
                entryObj.wrinkle_corrent_2Specified = true;
                entryObj.wrinkle_corrent_2 = engineAttribute.Wrinkle_corrent_2;
            }

            if (engineAttribute.Trans_voltage_1Supported)
            {
                entryObj.trans_voltage_1Specified = true;
                entryObj.trans_voltage_1 = engineAttribute.Trans_voltage_1;
            }

            if (engineAttribute.Trans_voltage_2Supported)
            {
                entryObj.trans_voltage_2Specified = true;
                entryObj.trans_voltage_2 = engineAttribute.Trans_voltage_2;
            }

            if (engineAttribute.Toner_limit_modeSupported)
            {
                entryObj.toner_limit_modeSpecified = true;
                entryObj.toner_limit_mode = engineAttribute.Toner_limit_mode;
            }

            if (engineAttribute.Emboss_depthSupported)
            {
                entryObj.emboss_depthSpecified = true;
                entryObj.emboss_depth = engineAttribute.Emboss_depth;
            }

            if (engineAttribute.Loop_adjustSupported)
            {
                entryObj.loop_adjustSpecified = true;
                entryObj.loop_adjust = engineAttribute.Loop_adjust;
            }

            if (engineAttribute.Zoom_1_xSupported)
            {
                entryObj.zoom_1_xSpecified = true;
                entryObj.zoom_1_x = engineAttribute.Zoom_1_x;
            }

            if (engineAttribute.Zoom_1_ySupported)
            {
                entryObj.zoom_1_ySpecified = true;
                entryObj.zoom_1_y = engineAttribute.Zoom_1_y;
            }

            if (engineAttribute.Zoom_2_xSupported)
            {
                entryObj.zoom_2_xSpecified = true;
                entryObj.zoom_2_x = engineAttribute.Zoom_2_x;
            }

            if (engineAttribute.Zoom_2_ySupported)
            {
                entryObj.zoom_2_ySpecified = true;
                entryObj.zoom_2_y = engineAttribute.Zoom_2_y;
            }

            if (engineAttribute.Head_distanceSupported)
            {
                entryObj.head_distanceSpecified = true;
                entryObj.head_distance = engineAttribute.Head_distance;
            }

            if (engineAttribute.Decal_duplexSupported)
            {
                entryObj.decal_duplexSpecified = true;
                entryObj.decal_duplex = engineAttribute.Decal_duplex;
            }

            if (engineAttribute.Decal_simplex_facedownSupported)
            {
                entryObj.decal_simplex_facedownSpecified = true;
                entryObj.decal_simplex_facedown = engineAttribute.Decal_simplex_facedown;
            }

            if (engineAttribute.Front_col_correctSupported)
            {
                entryObj.front_col_correctSpecified = true;
                entryObj.front_col_correct = engineAttribute.Front_col_correct;
            }

            if (engineAttribute.Rear_col_correctSupported)
            {
                entryObj.rear_col_correctSpecified = true;
                entryObj.rear_col_correct = engineAttribute.Rear_col_correct;
            }

            if (engineAttribute.Deck_adjustSupported)
            {
                entryObj.deck_adjustSpecified = true;
                entryObj.deck_adjust = engineAttribute.Deck_adjust;
            }

            if (engineAttribute.Negative_pressure_printSupported)
            {
                entryObj.negative_pressure_printSpecified = true;
                entryObj.negative_pressure_print = engineAttribute.Negative_pressure_print;
            }

            if (engineAttribute.Negative_pressure_intermediateSupported)
            {
                entryObj.negative_pressure_intermediateSpecified = true;
                entryObj.negative_pressure_intermediate = engineAttribute.Negative_pressure_intermediate;
            }

            if (engineAttribute.Hotair_assist_fanSupported)
            {
                entryObj.hotair_assist_fanSpecified = true;
                entryObj.hotair_assist_fan = engineAttribute.Hotair_assist_fan;
            }

            if (engineAttribute.Paper_inversion_matchSupported)
            {
                entryObj.paper_inversion_matchSpecified = true;
                entryObj.paper_inversion_match = engineAttribute.Paper_inversion_match;
            }

            return entryObj;
        }

        /// <summary>
        /// Converts the MediaProfile MediaAttribute to a MediaAttributeEntry object.
        /// </summary>
        /// <param name="mediaAttribute">The MediaAttribute object.</param>
        /// <returns>MEDIA_PROFILE_MEDIA_ATTRIBUTE_ENTRY</returns>
        private MEDIA_PROFILE_MEDIA_ATTRIBUTE_ENTRY MediaAttributeObjToMediaProfileMediaAttributeEntry(MediaAttribute mediaAttribute)
        {
            // Applies the same rule to the media attribute: name and product id are always copied,
            // while paper size, grain direction and feed direction are sent only when flagged on
            // the object.
            var entryObj = new MEDIA_PROFILE_MEDIA_ATTRIBUTE_ENTRY();

            entryObj.name = mediaAttribute.Name;

            if (mediaAttribute.Paper_sizeSpecified)
            {
                entryObj.paper_sizeSpecified = true;
                entryObj.paper_size = mediaAttribute.Paper_size;
            }

            if (mediaAttribute.Grain_directionSupported)
            {
                entryObj.grain_directionSpecified = true;
                entryObj.grain_direction = mediaAttribute.Grain_direction;
            }

            entryObj.product_id = mediaAttribute.Product_id;

            if (mediaAttribute.Feed_directionSupported)
            {
                entryObj.feed_directionSpecified = true;
                entryObj.feed_direction = mediaAttribute.Feed_direction;
            }

            return entryObj;
        }

        /// <summary>
        /// Converts the MediaProfile GroupInformation to a GroupEntry object.
        /// </summary>
        /// <param name="groupInformation">The GroupInformation object.</param>
        /// <returns>MEDIA_PROFILE_GROUP_ENTRY</returns>
        private MEDIA_PROFILE_GROUP_ENTRY GroupInformationObjToMediaProfileGroupEntry(GroupInformation groupInformation)
        {
            // Rebuilds the nested group entry from the flat object. The id is always flagged as
            // present, so even a default Id is sent. A new attribute container holds all other
            // fields; they follow the Supported-to-Specified rule, except the plain strings, which
            // are copied unconditionally.
            var entryObj = new MEDIA_PROFILE_GROUP_ENTRY();

            entryObj.idSpecified = true;
            entryObj.id = groupInformation.Id;

            entryObj.xjmf_attribute = groupInformation.Xjmf_attribute;

            entryObj.attribute = new MEDIA_PROFILE_GROUP_ATTRIBUTE_ENTRY();
            entryObj.attribute.name = groupInformation.Name;
            entryObj.attribute.description = groupInformation.Description;

            if (groupInformation.WeightSupported)
            {
                entryObj.attribute.weightSpecified = true;
                entryObj.attribute.weight = groupInformation.Weight;
            }

            if (groupInformation.Color_nameSupported)
            {
                entryObj.attribute.color_nameSpecified = true;
                entryObj.attribute.color_name = groupInformation.Color_name;
            }

            entryObj.attribute.custom_color_name = groupInformation.Custom_color_name;

            if (groupInformation.Tab_collation_orderSupported)
            {
                entryObj.attribute.tab_collation_orderSpecified = true;
                entryObj.attribute.tab_collation_order = groupInformation.Tab_collation_order;
            }

            if (groupInformation.Tab_widthSupported)
            {
                entryObj.attribute.tab_widthSpecified = true;
                entryObj.attribute.tab_width = groupInformation.Tab_width;
            }

            if (groupInformation.Tab_edgeSupported)
            {
                entryObj.attribute.tab_edgeSpecified = true;
                entryObj.attribute.tab_edge = groupInformation.Tab_edge;
            }

            if (groupInformation.Tab_extension_distanceSupported)
            {
                entryObj.attribute.tab_extension_distanceSpecified = true;
                entryObj.attribute.tab_extension_distance = groupInformation.Tab_extension_distance;
            }

            if (groupInformation.Tab_offsetSupported)
            {
                entryObj.attribute.tab_offsetSpecified = true;
                entryObj.attribute.tab_offset = groupInformation.Tab_offset;
            }

            if (groupInformation.Tab_per_bankSupported)
            {
                entryObj.attribute.tab_per_bankSpecified = true;
                entryObj.attribute.tab_per_bank = groupInformation.Tab_per_bank;
            }

            if (groupInformation.TextureSupported)
            {
                entryObj.attribute.textureSpecified = true;
                entryObj.attribute.texture = groupInformation.Texture;
            }

            if (groupInformation.BrightnessSupported)
            {
                entryObj.attribute.brightnessSpecified = true;
                entryObj.attribute.brightness = groupInformation.Brightness;
            }

            if (groupInformation.Hole_typeSupported)
            {
                entryObj.attribute.hole_typeSpecified = true;
                entryObj.attribute.hole_type = groupInformation.Hole_type;
            }

            if (groupInformation.Paper_typeSupported)
            {
                entryObj.attribute.paper_typeSpecified = true;
                entryObj.attribute.paper_type = groupInformation.Paper_type;
            }

            if (groupInformation.Paper_type_detailSupported)
            {
                entryObj.attribute.paper_type_detailSpecified = true;
                entryObj.attribute.paper_type_detail = groupInformation.Paper_type_detail;
            }

            if (groupInformation.Printing_technologySupported)
            {
                entryObj.attribute.printing_technologySpecified = true;
                entryObj.attribute.printing_technology = groupInformation.Printing_technology;
            }

            if (groupInformation.Set_countSupported)
            {
                entryObj.attribute.set_countSpecified = true;
                entryObj.attribute.set_count = groupInformation.Set_count;
            }

            // The color profile strings are copied as they are, so a null here stays null in the
            // entry.
            entryObj.attribute.media_front_color_profile = groupInformation.Media_front_color_profile;
            entryObj.attribute.media_back_color_profile = groupInformation.Media_back_color_profile;

            if (groupInformation.ThicknessSupported)
            {
                entryObj.attribute.thicknessSpecified = true;
                entryObj.attribute.thickness = groupInformation.Thickness;
            }

            if (groupInformation.In_traySupported)
            {
                entryObj.attribute.in_traySpecified = true;
                entryObj.attribute.in_tray = groupInformation.In_tray;
            }

            if (groupInformation.Us_basic_sizeSupported)
            {
                entryObj.attribute.us_basic_sizeSpecified = true;
                entryObj.attribute.us_basic_size = groupInformation.Us_basic_size;
            }

            if (groupInformation.Imageable_sidesSupported)
            {
                entryObj.attribute.imageable_sidesSpecified = true;
                entryObj.attribute.imageable_sides = groupInformation.Imageable_sides;
            }

            if (groupInformation.GradeSupported)
            {
                entryObj.attribute.gradeSpecified = true;
                entryObj.attribute.grade = groupInformation.Grade;
            }

            if (groupInformation.OpacitySupported)
            {
                entryObj.attribute.opacitySpecified = true;
                entryObj.attribute.opacity = groupInformation.Opacity;
            }

            if (groupInformation.Opacity_levelSupported)
            {
                entryObj.attribute.opacity_levelSpecified = true;
                entryObj.attribute.opacity_level = groupInformation.Opacity_level;
            }

            if (groupInformation.Pre_printedSupported)
            {
                entryObj.attribute.pre_printedSpecified = true;
                entryObj.attribute.pre_printed = groupInformation.Pre_printed;
            }

            if (groupInformation.Recycled_contentSupported)
            {
                entryObj.attribute.recycled_contentSpecified = true;
                entryObj.attribute.recycled_content = groupInformation.Recycled_content;
            }

            if (groupInformation.Front_coatingSupported)
            {
                entryObj.attribute.front_coatingSpecified = true;
                entryObj.attribute.front_coating = groupInformation.Front_coating;
            }

            if (groupInformation.Back_coatingSupported)
            {
                entryObj.attribute.back_coatingSpecified = true;
                entryObj.attribute.back_coating = groupInformation.Back_coating;
            }

            if (groupInformation.Cie_tintSupported)
            {
                entryObj.attribute.cie_tintSpecified = true;
                entryObj.attribute.cie_tint = groupInformation.Cie_tint;
            }

            if (groupInformation.Cie_whitenessSupported)
            {
                entryObj.attribute.cie_whitenessSpecified = true;
                entryObj.attribute.cie_whiteness = groupInformation.Cie_whiteness;
            }

            if (groupInformation.Front_gloss_valueSupported)
            {
                entryObj.attribute.front_gloss_valueSpecified = true;
                entryObj.attribute.front_gloss_value = groupInformation.Front_gloss_value;
            }

            if (groupInformation.Back_gloss_valueSupported)
            {
                entryObj.attribute.back_gloss_valueSpecified = true;
                entryObj.attribute.back_gloss_value = groupInformation.Back_gloss_value;
            }

            if (groupInformation.Cie_lab_color_lSupported)
            {
                entryObj.attribute.cie_lab_color_lSpecified = true;
                entryObj.attribute.cie_lab_color_l = groupInformation.Cie_lab_color_l;
            }

            if (groupInformation.Cie_lab_color_aSupported)
            {
                entryObj.attribute.cie_lab_color_aSpecified = true;
                entryObj.attribute.cie_lab_color_a = groupInformation.Cie_lab_color_a;
            }

            if (groupInformation.Cie_lab_color_bSupported)
            {
                entryObj.attribute.cie_lab_color_bSpecified = true;
                entryObj.attribute.cie_lab_color_b = groupInformation.Cie_lab_color_b;
            }

            if (groupInformation.Media_unitSupported)
            {
                entryObj.attribute.media_unitSpecified = true;
                entryObj.attribute.media_unit = groupInformation.Media_unit;
            }

            return entryObj;
        }

        /// <summary>
        /// Converts the MediaProfile SizeProfileAttribute to a SizeEntry object.
        /// </summary>
        /// <param name="sizeProfileAttribute">The SizeProfileAttribute object.</param>
        /// <returns>MEDIA_PROFILE_SIZE_ATTRIBUTE_ENTRY</returns>
        private MEDIA_PROFILE_SIZE_ATTRIBUTE_ENTRY SizeAttributeObjToSizeEntry(SizeProfileAttribute sizeProfileAttribute)
        {
            // Converts the size part of a media group back to protocol form. Each dimension is
            // sent only when its Supported flag is set; size_name is always copied.
            var entryObj = new MEDIA_PROFILE_SIZE_ATTRIBUTE_ENTRY();

            // A null sizeProfileAttribute throws on the first access and is logged, and the empty
            // entry is returned instead. ImportMediaProfile then still sends that group, just
            // without size data.
            try
            {
                entryObj.size_name = sizeProfileAttribute.Size_list;

                if (sizeProfileAttribute.Dimension_unitSupported)
                {
                    entryObj.dimension_unitSpecified = true;
                    entryObj.dimension_unit = sizeProfileAttribute.Dimension_unit;
                }

                if (sizeProfileAttribute.Dimension_xSupported)
                {
                    entryObj.dimension_xSpecified = true;
                    entryObj.dimension_x = sizeProfileAttribute.Dimension_x;
                }

                if (sizeProfileAttribute.Dimension_ySupported)
                {
                    entryObj.dimension_ySpecified = true;
                    entryObj.dimension_y = sizeProfileAttribute.Dimension_y;
                }
            }
            catch (Exception ex)
            {
                Log.Error("MediaCatalog.SizeAttributeObjToSizeEntry(): Exception caught:", ex);
            }

            return entryObj;
        }

        /// <summary>
        /// Returns the Deserialized MediaProfiles
        /// </summary>
        /// <returns>MediaGroupList</returns>
        public List<MediaGroupObj> GetDeserializedMediaProfileList()
        {
            // Returns the list from the last DeserializeMediaProfiles call, or null if none has
            // run. The caller receives the stored instance itself.
            return _deserializedMediaProfileListObj;
        }

        /// <summary>
        /// Returns the Deserialized SizeProfiles
        /// </summary>
        /// <returns>SizeProfileList</returns>
        public List<SizeProfileObj> GetDeserializedSizeProfileList()
        {
            // Returns the list from the last DeserializeSizeProfiles call, or null if none has
            // run.
            return _deserializedSizeProfileListObj;
        }

        /// <summary>
        /// Store MediaProfiles to XML file.
        /// </summary>
        public bool StoreToXMLFile(string filename, List<MediaGroupObj> mediaProfileList)
        {
            // Hands the work to DocumentController with the XML file type and returns its boolean
            // unchanged; no device session is involved.
            return DocumentController.MediaProfileStoreToFile(DocumentController.FileType.XML, filename, mediaProfileList);
        }

        /// <summary>
        /// Store MediaProfiles to CSV file.
        /// </summary>
        public bool StoreToCSVFile(string filename, List<MediaGroupObj> mediaProfileList)
        {
            // Same as the XML overload, but with FileType.CSV.
            return DocumentController.MediaProfileStoreToFile(DocumentController.FileType.CSV, filename, mediaProfileList);
        }

        /// <summary>
        /// Store SizeProfiles to XML file.
        /// </summary>
        public bool StoreToXMLFile(string filename, List<SizeProfileObj> sizeProfileList)
        {
            // The overload is chosen by the list element type: size profiles go to
            // SizeProfileStoreToFile and media groups to MediaProfileStoreToFile.
            return DocumentController.SizeProfileStoreToFile(DocumentController.FileType.XML, filename, sizeProfileList);
        }

        /// <summary>
        /// Store SizeProfiles to CSV file.
        /// </summary>
        public bool StoreToCSVFile(string filename, List<SizeProfileObj> sizeProfileList)
        {
            return DocumentController.SizeProfileStoreToFile(DocumentController.FileType.CSV, filename, sizeProfileList);
        }

        /// <summary>
        /// Deserialize the stored MediaProfiles from XML file.
        /// </summary>
        /// <param name="path">the path and filename</param>
        public bool DeserializeMediaProfiles(string path)
        {
            // Writes the result straight into the field through out, so each call that returns
            // replaces the field, whatever the returned boolean.
            return DocumentController.DeserializeMediaGroupFile(path, out _deserializedMediaProfileListObj);
        }

        /// <summary>
        /// Deserialize the stored SizeProfiles from XML file.
        /// </summary>
        /// <param name="path">the path and filename</param>
        public bool DeserializeSizeProfiles(string path)
        {
            // Same pattern as DeserializeMediaProfiles: the size profile field is overwritten
            // through out on each call that returns.
            return DocumentController.DeserializeSizeProfileFile(path, out _deserializedSizeProfileListObj);
        }

        /// <summary>
        /// Returns the media profile information of the enumeration.
        /// </summary>
        /// <param name="enumeration">The enumeration id.</param>
        /// <returns>get_media_profile_informationResponse</returns>
        private get_media_profile_informationResponse GetMediaProfile(int enumeration)
        {
            // Fetches the current state of an enumeration by its number. The caller reads result
            // to decide whether the device has finished; the polling loop tolerates a null reply
            // from the proxy.
            var request = new get_media_profile_informationRequest();
            request.enumeration = enumeration;

            return _service.get_media_profile_information(request);
        }

        /// <summary>
        /// Returns the media profile groups of the device.
        /// </summary>
        /// <returns>MediaGroupObj list</returns>
        public List<MediaGroupObj> GetMediaGroupList()
        {
            // Reads all media groups from the device in stages: Login, create an enumeration, poll
            // it until the device reports ERROR_OBJECT_COMPLETED, convert the returned entries and
            // destroy the enumeration. Logout runs in finally, whatever happens.
            Log.Debug("MediaCatalogController.GetMediaGroupList(): Started");

            // Obtains the event manager from the factory and discards the returned value.
            EventManagerFactory.GetEventManager();

            List<MediaGroupObj> completeMediaGroup = new List<MediaGroupObj>();

            try
            {
                Login();

                // Request the controller to create an enumeration.
                var request = new create_media_profile_enumerationRequest();

                // The number is 0, and the sort and filter keys are sent as new, unfilled objects.
                request.number = 0;

                // create the sort key
                var sortKey = new MEDIA_PROFILE_SORT_KEY_ENTRY();
                request.sort_key = sortKey;

                // create the filter key
                var filterKey = new MEDIA_PROFILE_FILTER_KEY_ENTRY();
                request.filter_key = filterKey;

                create_media_profile_enumerationResponse response = _service.create_media_profile_enumeration(request);

                // Creating the enumeration counts as successful for NO_ERROR,
                // ERROR_OBJECT_CANCELLED or ERROR_OBJECT_COMPLETED. Other codes throw, and the
                // catch below replaces that exception with a new DeviceControllerException with
                // the same localized text.
                if (response.result != RESULT_CODE_TYPE.NO_ERROR
                    && response.result != RESULT_CODE_TYPE.ERROR_OBJECT_CANCELLED
                    && response.result != RESULT_CODE_TYPE.ERROR_OBJECT_COMPLETED)
                {
                    Log.ErrorFormat("MediaCatalogController.GetMediaGroupList(): enumerationResponse.result = {0}", response.result);
                    throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                }

                // This number identifies the enumeration in every later get and destroy call.
                int enumeration = response.enumeration;

                #region getting the data

                // create the result list
                completeMediaGroup = new List<MediaGroupObj>();

                var getData = new get_media_profile_informationResponse();

                int retries = 0;

                RESULT_CODE_TYPE result = RESULT_CODE_TYPE.ERROR_OBJECT_PROCESSING;

                // Polling stops only on ERROR_OBJECT_COMPLETED; NO_ERROR or any error code just
                // triggers another attempt after a one-second sleep.
                do
                {
                    getData = GetMediaProfile(enumeration);
                    // A null reply keeps the previous result, so it neither ends the loop nor
                    // throws. Because getData is only read after a completed reply, it is non-null
                    // once the loop exits.
                    if (getData != null) result = getData.result;
                    // waits only before asking again (it waited also after the completed answer)
                    if (result != RESULT_CODE_TYPE.ERROR_OBJECT_COMPLETED)
                        Thread.Sleep(1000);

                    ++retries;

                    Log.InfoFormat("MediaCatalogController.GetMediaGroupList() retries: {0}", retries);

                    // The retry check comes before the loop condition, so the tenth call throws
                    // even if it reports completion. Success therefore needs completion within
                    // nine polls, and a device that never completes fails after ten calls and
                    // about ten seconds of sleeps.
                    if (retries == 10)
                    {
                        throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                    }
                }
                while (result != RESULT_CODE_TYPE.ERROR_OBJECT_COMPLETED);

                // profile_information may be null on a completed reply, which gives an empty list.
                // Entries are converted in the order received, and one malformed entry aborts the
                // whole read through the catch below.
                if (getData.profile_information != null)
                {
                    foreach (MEDIA_PROFILE_ENTRY protocolEntry in getData.profile_information)
                    {
                        // convert each entry to a media group
                        MediaGroupObj tempGroupObj = this.MediaGroupEntryToMediaProfileValue(protocolEntry);
                        completeMediaGroup.Add(tempGroupObj);
                    }
                }

                // destroy the enumeration
                var destroyRequest = new destroy_media_profile_enumerationRequest();
                destroyRequest.enumeration = enumeration;

                // Releases the enumeration after the data has been copied. If anything above
                // throws, this call is skipped and only Logout runs.
                _service.destroy_media_profile_enumeration(destroyRequest);

                #endregion

                Log.Debug("MediaCatalogController.GetMediaGroupList(): Finished");

                return completeMediaGroup;
            }
            catch (DeviceControllerAuthenticationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log.Error("MediaCatalogController.GetMediaGroupList(): Exception caught:", ex);
                throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
            }
            finally
            {
                Logout();
            }
        }

        /// <summary>
        /// Returns the size profiles of the device.
        /// </summary>
        /// <returns>SizeProfileObj list</returns>
        public List<SizeProfileObj> GetSizeProfileList()
        {
            // Runs the same enumerate-poll-convert sequence as GetMediaGroupList, for size
            // profiles and without a filter key, but its polling loop also ends on NO_ERROR.
            Log.Debug("MediaCatalogController.GetSizeProfileList(): Started");

            EventManagerFactory.GetEventManager();

            // Reassigned after the enumeration is created. Every failure path throws, so this
            // first value is never returned.
            List<SizeProfileObj> completeSizeProfile = new List<SizeProfileObj>();

            try
            {
                Login();

                var request = new create_size_profile_enumerationRequest();

                request.number = 0;

                var sortKey = new SIZE_PROFILE_SORT_KEY_ENTRY();
                request.sort_key = sortKey;

                create_size_profile_enumerationResponse response = _service.create_size_profile_enumeration(request);

                if (response.result != RESULT_CODE_TYPE.NO_ERROR
                    && response.result != RESULT_CODE_TYPE.ERROR_OBJECT_CANCELLED
                    && response.result != RESULT_CODE_TYPE.ERROR_OBJECT_COMPLETED)
                {
                    Log.ErrorFormat("MediaCatalogController.GetSizeProfileList(): enumerationResponse.result = {0}", response.result);
                    throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                }

                int enumeration = response.enumeration;

                #region getting the data

                completeSizeProfile = new List<SizeProfileObj>();

                var retries = 0;
                var getData = new get_size_profile_informationResponse();
                RESULT_CODE_TYPE result = RESULT_CODE_TYPE.ERROR_OBJECT_PROCESSING;

                // The loop ends on NO_ERROR or ERROR_OBJECT_COMPLETED, but entries are collected
                // only for COMPLETED, so a NO_ERROR reply returns an empty list. A null reply from
                // GetSizeProfile throws when getData.result is read and becomes a
                // DeviceControllerException.
                while (result != RESULT_CODE_TYPE.NO_ERROR && result != RESULT_CODE_TYPE.ERROR_OBJECT_COMPLETED)
                {
                    getData = GetSizeProfile(enumeration);

                    result = getData.result;

                    ++retries;
                    if (result != RESULT_CODE_TYPE.NO_ERROR && result != RESULT_CODE_TYPE.ERROR_OBJECT_COMPLETED)
                        Thread.Sleep(1000);

                    // As in the media loop, this check comes before the completion handling, so a
                    // completion on the tenth call still throws; data must arrive within nine
                    // polls.
                    if (retries == 10)
                    {
                        throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                    }

                    // Enumeration completed, collect the profiles
                    if (result == RESULT_CODE_TYPE.ERROR_OBJECT_COMPLETED)
                    {
                        // A completed reply without entries ends polling with an empty list.
                        if (getData.profile_information == null)
                        {
                            break;
                        }

                        foreach (var protocolEntry in getData.profile_information)
                        {
                            SizeProfileObj sizeProfileObj = SizeProfileEntryToSizeProfileValue(protocolEntry);
                            completeSizeProfile.Add(sizeProfileObj);
                        }

                        break;
                    }
                }

                // destroy the enumeration
                var destroyRequest = new destroy_media_profile_enumerationRequest();
                destroyRequest.enumeration = enumeration;

                _service.destroy_media_profile_enumeration(destroyRequest);

                #endregion

                Log.Debug("MediaCatalogController.GetSizeProfileList(): Finished");

                return completeSizeProfile;
            }
            catch (DeviceControllerAuthenticationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log.Error("MediaCatalogController.GetSizeProfileList(): Exception caught:", ex);
                throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
            }
            finally
            {
                Logout();
            }
        }
        
        /// <summary>
        /// Polls a size profile enumeration once by its number; GetSizeProfileList reads result
        /// directly from the reply.
        /// </summary>
        private get_size_profile_informationResponse GetSizeProfile(int enumeration)
        {
            var request = new get_size_profile_informationRequest();

            request.enumeration = enumeration;

            return _service.get_size_profile_information(request);
        }

        /// <summary>
        /// Reinitializes the status of the operation.
        /// </summary>
        public void Reinitialize()
        {
            // Only writes a debug log entry.
            Log.Debug("MediaCatalogController.Reinitialize(): Started");
        }

        /// <summary>
        /// Logs on the device.
        /// </summary>
        private void Login()
        {
            // Opens a device session and stores its token on _service for the SOAP calls that
            // follow. If the proxy does not exist, it throws
            // DeviceControllerAuthenticationException before any attempt.
            Log.Debug("MediaCatalogController.Login(): Started");

            if (_service == null)
            {
                Log.Error("MediaCatalogController.Login(): service == null.");

                throw new DeviceControllerAuthenticationException("exc_timeout");
            }

            // Login to the device.
            try
            {
                LoginResult loginResult = _loginController.Login(true);

                // Only AUTH_SUCCESS stores a token. The other branches throw inside this try, so
                // the catch below receives them too. They match neither the WebException nor the
                // ProtocolViolationException test, so they leave as
                // DeviceControllerAuthenticationException with key auth_fail, whatever key was
                // given here; for example, AUTH_ERROR ends as auth_fail rather than
                // UNEXPECTED_RESPONSE.
                switch (loginResult.ResultCode)
                {
                    case LoginResult.LoginResultCodeType.AUTH_SUCCESS:
                        _service.UserToken = loginResult.UserToken;
                        break;
                    case LoginResult.LoginResultCodeType.AUTH_ERROR:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
                    case LoginResult.LoginResultCodeType.ERR_WEAK_PASSWORD:
                        throw new DeviceControllerAuthenticationException("auth_fail");
                    default:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
                }
            }
            catch (Exception ex)
            {
                // Any failure clears the token first, so a half-finished login leaves nothing for
                // Logout to use.
                _service.UserToken = null;

                Log.Error("MediaCatalogController.Login(): Exeption caught:", ex);
                
                // Failures are sorted here. A timeout or connection failure becomes
                // DeviceControllerTimeoutException, and a protocol violation becomes
                // DeviceControllerException with key connection_error. Every other case, including
                // other WebException statuses, ends as an authentication failure.
                if (ex is WebException)
                {
                    if (((WebException)ex).Status == WebExceptionStatus.Timeout ||
                        ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new DeviceControllerTimeoutException("exc_timeout");
                    }
                }

                if (ex is ProtocolViolationException)
                {
                    throw new DeviceControllerException("connection_error");
                }

                throw new DeviceControllerAuthenticationException("auth_fail");
            }

            Log.Debug("MediaCatalogController.Login(): Finished");
        }

        /// <summary>
        /// Static check that needs no instance: it asks the media catalog model group handler
        /// whether the model supports size profiles. A null handler or any exception yields false,
        /// so callers never see an error from it.
        /// </summary>
        public static bool CheckSupportedModelSizeProfile(string modelName)
        {
            try
            {
                Log.Debug("MediaCatalogController.CheckSupportedModelSizeProfile(): Started");
                Log.InfoFormat("MediaCatalogController.CheckSupportedModelSizeProfile(): modelName = {0}", modelName);
                ModelHandler modelHandler = ModelHandler.GetModelHandler();

                if (modelHandler == null)
                {
                    return false;
                }

                return modelHandler.GetMediaCatalogModelGroupHandler().SizeProfileCheckModel(modelName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Media profile counterpart of CheckSupportedModelSizeProfile, with the same rule of
        /// returning false on a null handler or any exception.
        /// </summary>
        public static bool CheckSupportedModelMediaProfile(string modelName)
        {
            try
            {
                Log.Debug("MediaCatalogController.CheckSupportedModelSizeProfile(): Started");
                Log.InfoFormat("MediaCatalogController.CheckSupportedModelSizeProfile(): modelName = {0}", modelName);
                ModelHandler modelHandler = ModelHandler.GetModelHandler();

                if (modelHandler == null)
                {
                    return false;
                }

                return modelHandler.GetMediaCatalogModelGroupHandler().MediaProfileCheckModel(modelName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the model loaded by the first constructor; it is null for instances built with
        /// the Hashtable constructor.
        /// </summary>
        public MediaCatalogModel GetMediaCatalog()
        {
            return _model;
        }

        private void StartService()
        {
            // Creates the proxy and retargets it by replacing the fixed loopback host and port
            // inside its default URL with the configured URI, keeping the rest of the path. If the
            // default URL lacks that exact text, Replace leaves it unchanged. The timeout comes
            // from the same SOAP parameters.
            _service = new DeviceControlService();
            _service.Url = _service.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
            _service.Timeout = _soapParams.SoapTimeout;
        }

        public bool CheckLoginAuth(string deviceId)
        {
            // Returns auth_error, which importICCprofileData resets at its start and sets when
            // anything outside its file-reading step throws. It is false until that method has
            // run.
            return auth_error;
        }

        /// <summary>
        /// Checks if the device support Import Export feature.
        /// </summary>
        /// <param name="deviceId">The device selected</param>
        /// <returns>Boolean</returns>
        public bool CheckImportExportSupport(string deviceId)
        {
            // Resolves the model name for deviceId through DeviceInfoMemoryDB and fetches a device
            // controller with null adaptor parameters, then reads one numeric property id. Support
            // means a non-null RequestResult without an ErrorObject. A reply of another type makes
            // the cast throw, and nothing here catches that.
            var deviceController = DeviceController.DeviceController.GetController(DeviceInfoMemoryDB.GetCorrectModelName(deviceId), null);
            RequestResult response = (RequestResult)deviceController.GetProperty(2157464, null);

            var supported = false;

            if (response != null && response.ErrorObject == null)
            {
                supported = true;
            }

            return supported;
        }

        /// <summary>
        /// Checks if the device support ICC Profile.
        /// </summary>
        /// <param name="deviceId">The device selected</param>
        /// <returns>Boolean</returns>
        public bool CheckICCSupport(string deviceId)
        {
            // Same probe as CheckImportExportSupport, with a different property id.
            var deviceController = DeviceController.DeviceController.GetController(DeviceInfoMemoryDB.GetCorrectModelName(deviceId), null);
            RequestResult response = (RequestResult)deviceController.GetProperty(2157594, null);

            var supported = false;

            if (response != null && response.ErrorObject == null)
            {
                supported = true;
            }

            return supported;
        }

        /// <summary>
        /// Sends the stored ICC profiles to the device.
        /// </summary>
        /// <returns>Boolean</returns>
        public bool importICCprofileData()
        {
            // Uploads the known ICC profile files from the temp folder in one send_export_file
            // call and returns true only on NO_ERROR. auth_error is reset here and set by the
            // outer catch, so it records any failure of login or of the send, not only
            // authentication.
            bool status = false;
            auth_error = false;
            try
            {
                Login();

                // This local variable shadows the tempPath field; AreTempFilesExisting below still
                // writes the field.
                string tempPath;
                var bfilesToUpload = new List<EXPORT_FILE_INFORMATION_ENTRY>();
                var toUploadICCProfiles = new EXPORT_FILE_INFORMATION_ENTRY();

                // True as soon as any one of the three files exists; the loop below then uploads
                // whichever files are actually present.
                bool confirmNecessaryFilesCreated = AreTempFilesExisting();

                try
                {
                    if (!confirmNecessaryFilesCreated)
                    {
                        // Returning from inside the try still runs the outer finally, so the
                        // session is closed even when there is nothing to send.
                        return status;
                    }
                    
                    foreach (string variable in this.exportedICCProfilenames)
                    {
                        tempPath = System.IO.Path.GetTempPath() + variable;
                        if (System.IO.File.Exists(tempPath))
                        {
                            // open the file and read it as a byte array
                            System.IO.FileStream stream = System.IO.File.OpenRead(tempPath);
                            byte[] bytes = new byte[stream.Length];

                            int currByte;
                            do
                            {
                                currByte = stream.Read(bytes, 0, bytes.Length);
                            }
                            while (currByte > 0);

                            stream.Close();

                            // Each file becomes one entry named by its bare file name, not its
                            // temp path, with its raw bytes as the binary data.
                            toUploadICCProfiles = new EXPORT_FILE_INFORMATION_ENTRY { file_name = variable, data = new BINARY_DATA_TYPE { Value = bytes } };
                            bfilesToUpload.Add(toUploadICCProfiles);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A read failure deletes all three temp files and returns false without
                    // sending anything. auth_error stays false because this inner catch handles
                    // the failure.
                    Log.DebugFormat("MediaCatalog: importICCprofileData(): {0}", ex.Message);
                    DeleteTempFiles();
                    return status;
                }

                // If no file could be read, nothing is sent and status stays false.
                if (bfilesToUpload.Count != 0)
                {
                    var fileTransfer = new send_export_fileRequest();
                    // The ICC_profile category is flagged with categorySpecified, because without
                    // the flag the category element is left out of the request.
                    fileTransfer.category = IMPORT_EXPORT_DATA_CATEGORY_TYPE.ICC_profile;
                    fileTransfer.categorySpecified = true;
                    fileTransfer.binary_data = bfilesToUpload.ToArray();

                    send_export_fileResponse fileTransferResult = _service.send_export_file(fileTransfer);

                    if (fileTransferResult != null)
                    {
                        // The result code is compared through ToString, so the test passes exactly
                        // when the value's name equals NO_ERROR's name. Any other code, or a null
                        // reply, leaves status false. The temp files are not deleted on this path.
                        if (fileTransferResult.result.ToString() == RESULT_CODE_TYPE.NO_ERROR.ToString())
                        {
                            status = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                auth_error = true;
            }
            finally
            {
                Logout();
            }
            return status;
        }

        /// <summary>
        /// Export the sorted ICC profiles from the device.
        /// </summary>
        /// <returns>The paths of the received files.</returns>
        public List<string> exportICCprofileData()
        {
            // Downloads the device's ICC profiles into the system temp folder and returns their
            // destination paths. The list is null when login fails, when the reply is not
            // NO_ERROR, or when an exception occurs before the list is created. Once created, it
            // is returned even if a later file fails, because the outer catch swallows everything.
            List<string> exportedICCProfiles = null;

            try
            {
                Login();

                var iccProfilestoDownload = new get_export_fileRequest();
                // Requests the ICC_profile category, flagged as present, so the device returns
                // only that data set.
                iccProfilestoDownload.category = IMPORT_EXPORT_DATA_CATEGORY_TYPE.ICC_profile;
                iccProfilestoDownload.categorySpecified = true;

                get_export_fileResponse result = _service.get_export_file(iccProfilestoDownload);

                if (iccProfilestoDownload != null)
                {
                    // Data is accepted only on NO_ERROR. A null reply throws here and is swallowed
                    // by the outer catch, leaving the result null.
                    if (result.result.ToString() == RESULT_CODE_TYPE.NO_ERROR.ToString())
                    {
                        exportedICCProfiles = new List<string>();

                        foreach (EXPORT_FILE_INFORMATION_ENTRY file in result.binary_data)
                        {
                            // The destination is the temp folder path joined to the name sent by
                            // the device. GetTempPath ends with a separator, so no extra one is
                            // added.
                            var curDestinationFilePath = System.IO.Path.GetTempPath() + file.file_name;

                            // Names that resolve outside the temp folder are logged and skipped.
                            // For example, ..\profile.icc normalizes to the temp folder's parent
                            // and is rejected, while profile.icc is kept.
                            if (!IsInsideFolder(curDestinationFilePath, System.IO.Path.GetTempPath()))
                            {
                                Log.ErrorFormat("MediaCatalogController.exportICCprofileData(): rejected file name {0}", file.file_name);
                                continue;
                            }

                            //Delete the file if already exist
                            if (System.IO.File.Exists(curDestinationFilePath))
                            {
                                // An existing file of the same name is deleted first, because
                                // FileInfo.CopyTo with only a destination throws when the target
                                // exists.
                                System.IO.File.Delete(curDestinationFilePath);
                            }

                            // The path is listed before its content is written, so a file whose
                            // copy and fallback write both fail still appears in the result.
                            exportedICCProfiles.Add(curDestinationFilePath);
                            //Take ICC Profiles from SFCC and copy to a temporary folder
                            try
                            {
                                // The data may hold the path of the received file, in the temporary folder
                                var receivedFilePath = System.Text.Encoding.UTF8.GetString(file.data.Value);// Name of SFCC

                                // The decoded path is used only if it lies inside the temp folder;
                                // the file is then copied to the destination and the source
                                // deleted. Otherwise the thrown FileNotFoundException sends
                                // control to the fallback below, as does any failure while
                                // decoding, copying or deleting.
                                if (!IsInsideFolder(receivedFilePath, System.IO.Path.GetTempPath()))
                                {
                                    throw new System.IO.FileNotFoundException(null, receivedFilePath);
                                }
                                var destinationFile = new System.IO.FileInfo(receivedFilePath);
                                destinationFile.CopyTo(curDestinationFilePath);
                                System.IO.File.Delete(receivedFilePath);
                            }
                            catch (Exception)
                            {
                                // Exception in getting file name, it is file in Binary format
                                // write file data in byte format
                                var sw = new System.IO.StreamWriter(curDestinationFilePath);
                                // Fallback: the bytes are written to the destination unchanged
                                // through the writer's underlying stream, bypassing the writer's
                                // text encoding.
                                sw.BaseStream.Write(file.data.Value, 0, file.data.Value.Length);
                                sw.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                //do nothing, validation will fail in client
            }
            finally
            {
                Logout();
            }

            return exportedICCProfiles;
        }

        /// <summary>
        /// Checks that a path resolves to a file inside the given folder.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            try
            {
                // Compares normalized absolute paths, ignoring case. The folder gets a trailing
                // separator so a sibling with a longer name does not match: with folder T:\work,
                // T:\work\a.icc passes, T:\workshop\a.icc fails because it does not start with
                // T:\work\, and T:\work\ itself fails the length test. Any exception from
                // GetFullPath, such as one caused by invalid path characters, returns false.
                string fullFolder = System.IO.Path.GetFullPath(folder);
                if (!fullFolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    fullFolder += System.IO.Path.DirectorySeparatorChar;
                }

                string fullPath = System.IO.Path.GetFullPath(path);
                return fullPath.Length > fullFolder.Length
                    && fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Delete the Temporary files stored.
        /// </summary>
        private void DeleteTempFiles()
        {
            // Deletes whichever of the three profile files exist in the temp folder, leaving the
            // tempPath field set to the last name checked.
            foreach (string variable in exportedICCProfilenames)
            {
                tempPath = System.IO.Path.GetTempPath() + variable;
                if (System.IO.File.Exists(tempPath))
                {
                    System.IO.File.Delete(tempPath);
                }
            }
        }

        /// <summary>
        /// Check the Temporary files exist.
        /// </summary>
        private bool AreTempFilesExisting()
        {
            // Returns true at the first profile name found in the temp folder, so one file out of
            // three is enough; it returns false only when none exists. Like DeleteTempFiles, it
            // overwrites the tempPath field as it goes.
            bool confirmFileCreation = false;

            foreach (string variable in exportedICCProfilenames)
            {
                tempPath = System.IO.Path.GetTempPath() + variable;
                if (System.IO.File.Exists(tempPath))
                {
                    confirmFileCreation = true;
                    return confirmFileCreation;
                }
            }

            return confirmFileCreation;
        }
    }
}
