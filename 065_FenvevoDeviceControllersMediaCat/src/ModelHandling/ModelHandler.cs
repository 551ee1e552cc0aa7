/*
 * Reads a shared XML configuration of media catalog models and turns one model's entry into a
 * MediaCatalogModel holding limits and supported-feature flags. ModelHandler keeps one
 * process-wide instance. Its constructor creates a MediaCatalogModelGroupHandler and calls Init on
 * it, so the XML is loaded before that handler is handed out. A lookup finds a model element by
 * its name attribute and steps two levels up to the enclosing group element. From there it reads
 * limits from the group's attributes and feature flags from its media-profile child. Built models
 * are cached per name inside the group handler.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.MediaCatalogController.ModelHandling;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.MediaCatalogController.Exceptions;
using Fenvevo.Device.Services.MultiSetService;


namespace Fenvevo.Device.Controllers.MediaCatalogController.ModelHandling
{
    /// <summary>
    /// Holds the single MediaCatalogModelGroupHandler; callers reach it only through
    /// GetModelHandler because the constructor is private.
    /// </summary>
    class ModelHandler
    {
        /// <summary>
        /// Created by the first GetModelHandler call that completes and returned by every later
        /// call.
        /// </summary>
        private static ModelHandler theOnlyOneInstance;
        /// <summary>
        /// Created and initialized in LoadModelsData, then handed out unchanged by
        /// GetMediaCatalogModelGroupHandler.
        /// </summary>
        private MediaCatalogModelGroupHandler mediaCatalogModelGroupHandler;

        private ModelHandler()
        {
            // Because loading happens inside the constructor, an exception from Init escapes it
            // and theOnlyOneInstance stays null. The next GetModelHandler call then tries the
            // whole load again.
            LoadModelsData();
        }

        public static ModelHandler GetModelHandler()
        {
            if (theOnlyOneInstance == null)
            {
                theOnlyOneInstance = new ModelHandler();
            }
            return theOnlyOneInstance;
        }

        private void LoadModelsData()
        {
            mediaCatalogModelGroupHandler = new MediaCatalogModelGroupHandler();
            // Init looks for Conf\MediaCatalogModelGroup.xml beside the executing assembly, using
            // the name set in the group handler's constructor. It throws FileNotFoundException if
            // that file is absent.
            mediaCatalogModelGroupHandler.Init();
        }
        public MediaCatalogModelGroupHandler GetMediaCatalogModelGroupHandler()
        {
            // The returned handler has its document loaded already, so its lookups do not throw
            // HandlerNotInitedException.
            return mediaCatalogModelGroupHandler;
        }
    }

    /// <summary>
    /// Answers model queries against the loaded XML. BaseHandler.Init must succeed first; until
    /// then, each query method throws HandlerNotInitedException.
    /// </summary>
    public class MediaCatalogModelGroupHandler :BaseHandler
    {


        #region CONSTANT STRINGS
        const string ModelTypeAttibute = "name";
        const string SearchModelString = "//model[@name='{0}']";
        const string model_list = "model-list";


        /// <summary>
        /// These attribute names are read from the group element as integer limits in
        /// LoadMediaCatalogModel.
        /// </summary>
        const string SizeProfileMax = "size-profile-max";
        const string MediaProfileMax = "media-profile-max";
        const string AssignedSizeProfileToMediaProfile = "assigned-size-profile-to-media-profile-max";

        /// <summary>
        /// A child element of the group element; its presence means media profiles are supported,
        /// and its children name the supported media features.
        /// </summary>
        const string MediaProfile = "media-profile";

        #region XML STRINGS

      #region MEDIA_PROFILE
        /// <summary>
        /// Element names compared against the children of the media-profile node in
        /// LoadMediaCatalogModel. A child whose name has no case in that switch sets no flag.
        /// </summary>
        const string MediaProfileState = "media-profile-state";

        const string MediaProfileGroupInformationList = "media-profile-group-information-list";
        const string MediaProfileGroupInformationId = "media-profile-group-information-id";
        const string MediaProfileGroupInformationAttributes = "media-profile-group-information-attributes";
        const string MediaProfileGroupInformationAttributeName = "media-profile-group-information-attribute-name";
        const string MediaProfileGroupInformationAttributeDescription = "media-profile-group-information-attribute-description";
        const string MediaProfileGroupInformationAttributeWeight = "media-profile-group-information-attribute-weight";
        const string MediaProfileGroupInformationAttributeColorName = "media-profile-group-information-attribute-color-name";
        const string MediaProfileGroupInformationAttributeCustomColorName = "media-profile-group-information-attribute-custom-color-name";
        const string MediaProfileGroupInformationAttributeTabCollationOrder = "media-profile-group-information-attribute-tab-collation-order";
        const string MediaProfileGroupInformationAttributeTabWidth = "media-profile-group-information-attribute-tab-width";
        const string MediaProfileGroupInformationAttributeTabEdge = "media-profile-group-information-attribute-tab-edge";
        const string MediaProfileGroupInformationAttributeTabExtensionDistance = "media-profile-group-information-attribute-tab-extension-distance";
        const string MediaProfileGroupInformationAttributeTabOffset = "media-profile-group-information-attribute-tab-offset";
        const string MediaProfileGroupInformationAttributeTabPerBank = "media-profile-group-information-attribute-tab-per-bank";
        const string MediaProfileGroupInformationAttributeTexture = "media-profile-group-information-attribute-texture";
        const string MediaProfileGroupInformationAttributeBrightness = "media-profile-group-information-attribute-brightness";
        const string MediaProfileGroupInformationAttributeHoleType = "media-profile-group-information-attribute-hole-type";
        const string MediaProfileGroupInformationAttributePaperType = "media-profile-group-information-attribute-paper-type";
        const string MediaProfileGroupInformationAttributePaperTypeDetail = "media-profile-group-information-attribute-paper-type-detail";
        const string MediaProfileGroupInformationAttributePrintingTechnology = "media-profile-group-information-attribute-printing-technology";
        const string MediaProfileGroupInformationAttributeSetCount = "media-profile-group-information-attribute-set-count";
        const string MediaProfileGroupInformationAttributeMediaFrontColorProfile = "media-profile-group-information-attribute-media-front-color-profile";
        const string MediaProfileGroupInformationAttributeMediaBackColorProfile = "media-profile-group-information-attribute-media-back-color-profile";
        const string MediaProfileGroupInformationAttributeThickness = "media-profile-group-information-attribute-thickness";
        const string MediaProfileGroupInformationAttributeInTray = "media-profile-group-information-attribute-in-tray";
        const string MediaProfileGroupInformationAttributeUsBasicSize = "media-profile-group-information-attribute-us-basic-size";
        const string MediaProfileGroupInformationAttributeImageableSides = "media-profile-group-information-attribute-imageable-sides";
        const string MediaProfileGroupInformationAttributeGrade = "media-profile-group-information-attribute-grade";
        const string MediaProfileGroupInformationAttributeOpacity = "media-profile-group-information-attribute-opacity";
        const string MediaProfileGroupInformationAttributeOpacityLevel = "media-profile-group-information-attribute-opacity-level";
        const string MediaProfileGroupInformationAttributePrePrinted = "media-profile-group-information-attribute-pre-printed";
        const string MediaProfileGroupInformationAttributeRecycledContent = "media-profile-group-information-attribute-recycled-content";
        const string MediaProfileGroupInformationAttributeFrontCoating = "media-profile-group-information-attribute-front-coating";
        const string MediaProfileGroupInformationAttributeBackCoating = "media-profile-group-information-attribute-back-coating";
        const string MediaProfileGroupInformationAttributeCieTint = "media-profile-group-information-attribute-cie-tint";
        const string MediaProfileGroupInformationAttributeCieWhiteness = "media-profile-group-information-attribute-cie-whiteness";
        const string MediaProfileGroupInformationAttributeFrontGlossValue = "media-profile-group-information-attribute-front-gloss-value";
        const string MediaProfileGroupInformationAttributeBackGlossValue = "media-profile-group-information-attribute-back-gloss-value";
        const string MediaProfileGroupInformationAttributeCieLabColorL = "media-profile-group-information-attribute-cie-lab-color-l";
        const string MediaProfileGroupInformationAttributeCieLabColorA = "media-profile-group-information-attribute-cie-lab-color-a";
        const string MediaProfileGroupInformationAttributeCieLabColorB = "media-profile-group-information-attribute-cie-lab-color-b";
        const string MediaProfileGroupInformationAttributeMediaUnit = "media-profile-group-information-attribute-media-unit";
        const string MediaProfileGroupInformationXjmfAttribute = "media-profile-group-information-xjmf-attribute";


        const string MediaProfileSizeAttributes = "media-profile-size-attributes";
        const string MediaProfileSizeAttributeSizeName = "media-profile-size-attribute-size-name";
        const string MediaProfileSizeAttributeDimensionX = "media-profile-size-attribute-dimension-x";
        const string MediaProfileSizeAttributeDimensionY = "media-profile-size-attribute-dimension-y";
        const string MediaProfileSizeAttributeDimensionUnit = "media-profile-size-attribute-dimension-unit";

        const string MediaProfileMediaAttributes = "media-profile-media-attributes";
        const string MediaProfileMediaAttributeName = "media-profile-media-attribute-name";
        const string MediaProfileMediaAttributePaperSize = "media-profile-media-attribute-paper-size";
        const string MediaProfileMediaAttributeGrainDirection = "media-profile-media-attribute-grain-direction";
        const string MediaProfileMediaAttributeProductId = "media-profile-media-attribute-product-id";
        const string MediaProfileMediaAttributeFeedDirection = "media-profile-media-attribute-feed-direction";
        const string MediaProfileXjmfAttribute = "media-profile-xjmf-attribute";

        const string MediaProfileEngineAttributes = "media-profile-engine-attributes";
        const string MediaProfileEngineAttributeFrontAdjust1 = "media-profile-engine-attribute-front-adjust-1";
        const string MediaProfileEngineAttributeFrontAdjust2 = "media-profile-engine-attribute-front-adjust-2";
        const string MediaProfileEngineAttributeLeftAdjust1 = "media-profile-engine-attribute-left-adjust-1";
        const string MediaProfileEngineAttributeLeftAdjust2 = "media-profile-engine-attribute-left-adjust-2";
        const string MediaProfileEngineAttributeCurlCorrectFu = "media-profile-engine-attribute-curl-correct-fu";
        const string MediaProfileEngineAttributeCurlCorrectFd = "media-profile-engine-attribute-curl-correct-fd";
        const string MediaProfileEngineAttributeAirVolume = "media-profile-engine-attribute-air-volume";
        const string MediaProfileEngineAttributeGlossAdjust = "media-profile-engine-attribute-gloss-adjust";
        const string MediaProfileEngineAttributeFrontMargineAdjust = "media-profile-engine-attribute-front-margine-adjust";
        const string MediaProfileEngineAttributeBackMargineAdjust = "media-profile-engine-attribute-back-margine-adjust";
        const string MediaProfileEngineAttributeWrinkleCorrect1 = "media-profile-engine-attribute-wrinkle-corrent-1";
        const string MediaProfileEngineAttributeWrinkleCorrect2 = "media-profile-engine-attribute-wrinkle-corrent-2";
        const string MediaProfileEngineAttributeTransVoltage1 = "media-profile-engine-attribute-trans-voltage-1";
        const string MediaProfileEngineAttributeTransVoltage2 = "media-profile-engine-attribute-trans-voltage-2";

        const string MediaProfileEngineAttributeTonerLimitMode = "media-profile-engine-attribute-toner-limit-mode";
        const string MediaProfileEngineAttributeEmbossDepth = "media-profile-engine-attribute-emboss-depth";

        #endregion

      #region SIZE_PROFILE
        /// <summary>
        /// SizeProfileCheckModel treats a child element of this name on the group element as
        /// size-profile support.
        /// </summary>
        const string SizeProfile = "size-profile";
        const string SizeProfileId = "size-profile-id";
        const string SizeProfileState = "size-profile-state";
        const string SizeProfileSizeAttributes = "size-profile-size-attributes";
        const string SizeProfileSizeAttributeSizeName = "size-profile-size-attribute-size-name";
        const string SizeProfileSizeAttributeDimensionX = "size-profile-size-attribute-dimension-x";
        const string SizeProfileSizeAttributeDimensionY = "size-profile-size-attribute-dimension-y";
        const string SizeProfileSizeAttributeDimensionUnit = "size-profile-size-attribute-dimension-unit";
        #endregion


        #endregion

        #endregion

        /// <summary>
        /// Cache of built models keyed by model name. A name with no match is stored as null as
        /// well, so repeated misses skip the XPath search.
        /// </summary>
        private Dictionary<String, MediaCatalogModel> modelDictionary;
        public MediaCatalogModelGroupHandler()
        {
            modelDictionary = new Dictionary<string, MediaCatalogModel>();
            // This must be set before Init runs, because Init joins it to the assembly directory
            // to locate the file; the constructor itself loads nothing.
            HANDLER_FILENAME = @"Conf\MediaCatalogModelGroup.xml";
        }

        /// <summary>
        /// Builds the model on the first request for a name and returns the cached object
        /// afterwards, so all callers share one instance per name and see any changes made to it.
        /// If LoadMediaCatalogModel throws, nothing is cached and the next call retries.
        /// </summary>
        public MediaCatalogModel GetMediaCatalogModel(string modelName)
        {
            if (!modelDictionary.ContainsKey(modelName))
            {
                modelDictionary[modelName] = LoadMediaCatalogModel(modelName);
            }

            return modelDictionary[modelName];
        }

        /// <summary>
        /// Returns true only when a model element with this name exists and its group element, two
        /// levels above it, has a size-profile child. ThrowNotInitedException always throws, so the
        /// XPath search never runs on a null document.
        /// </summary>
        public bool SizeProfileCheckModel(string modeName)
        {
            if (document == null)
            {
                ThrowNotInitedException(this);
            }

            XmlNode modelTypeNode = document.SelectSingleNode(string.Format(SearchModelString, modeName));

            bool result = modelTypeNode != null;

            // The && short-circuits, so ParentNode is never dereferenced when no model matched;
            // for an unknown name, both values are false.
            bool haveSizeFeatures = result && modelTypeNode.ParentNode.ParentNode.SelectSingleNode(SizeProfile)!=null;

            return result && haveSizeFeatures;

        }
        /// <summary>
        /// Same test as SizeProfileCheckModel but for a media-profile child of the group element; a
        /// model can pass one check and fail the other.
        /// </summary>
        public bool MediaProfileCheckModel(string modeName)
        {
            if (document == null)
            {
                ThrowNotInitedException(this);
            }

            XmlNode modelTypeNode = document.SelectSingleNode(string.Format(SearchModelString, modeName));

            bool result = modelTypeNode != null;

            bool haveMediaFeatures = result && modelTypeNode.ParentNode.ParentNode.SelectSingleNode(MediaProfile) != null;

            return result && haveMediaFeatures;

        }
        /// <summary>
        /// Returns null when no model element carries this name. Otherwise it returns a new model
        /// whose name, limits and flags come from the group element above the match.
        /// </summary>
        private MediaCatalogModel LoadMediaCatalogModel(string modelName)
        {
            MediaCatalogModel result = null;

            if (document == null)
            {
                ThrowNotInitedException(this);
            }

            XmlNode modelTypeNode = document.SelectSingleNode(string.Format(SearchModelString, modelName));

            if (modelTypeNode != null)
            {
                result = new MediaCatalogModel();
                // The requested name is stored as given; it equals the name attribute of the
                // matched element.
                result.ModelName = modelName;
                //MaxSizeProfiles --> SizeProfule max
                XmlNode modelNode = modelTypeNode.ParentNode.ParentNode;
                XmlAttribute maxSizeProfile = modelNode.Attributes[SizeProfileMax];
                if (maxSizeProfile != null)
                {
                    // Convert.ToInt32 parses the attribute text, so "12" gives 12. Non-numeric
                    // text throws FormatException and a value beyond the int range throws
                    // OverflowException; neither is caught here, so GetMediaCatalogModel caches
                    // nothing. A missing attribute leaves the property at its initial value.
                    result.MaxSizeProfile = Convert.ToInt32(maxSizeProfile.Value);
                }

                XmlAttribute maxMediaProfile = modelNode.Attributes[MediaProfileMax];
                if (maxMediaProfile != null)
                {
                    result.MaxMediaProfile = Convert.ToInt32(maxMediaProfile.Value);
                }

                XmlAttribute maxAssignedSizeProfile = modelNode.Attributes[AssignedSizeProfileToMediaProfile];
                if (maxAssignedSizeProfile != null)
                {
                    result.MaxAssignedSizeProfile = Convert.ToInt32(maxAssignedSizeProfile.Value);
                }

                //loading media profile settings
                XmlNode mediaProfileNode = modelNode.SelectSingleNode(MediaProfile);
                // Without a media-profile child, every feature flag keeps its initial value and
                // only the name and limits are set.
                if (mediaProfileNode != null)
                {
                    
                    // ChildNodes also yields comment and text nodes, whose names such as #comment
                    // match no case. Repeated or reordered elements only set the same flags again,
                    // and no flag is ever set to false here.
                    foreach (XmlNode mediaProfileAttribute in mediaProfileNode.ChildNodes)
                    {
  
                        // Only the element name matters; the matched child's attributes and
                        // content are not read, so an empty
                        // media-profile-group-information-attribute-weight element is enough to
                        // turn on media weight.
                        switch (mediaProfileAttribute.Name)
                        {
                            case MediaProfileGroupInformationAttributeName:
                                result.IsMediaProfileNameSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeDescription:
                                result.IsDescriptionSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeWeight:
                                result.IsMediaWeightSupported = true;
                                break;

                            case MediaProfileGroupInformationAttributeColorName:
                                result.IsColorNameSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeTexture:
                                result.IsTextureSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeHoleType:
                                result.IsHoleTypeSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributePaperType:
                                result.IsTypeSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributePaperTypeDetail:
                                result.IsTypeDetailsSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeTabPerBank:
                                result.IsTabsPerBankSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributePrePrinted:
                                result.IsPrePrintedSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeRecycledContent:
                                result.IsRecycledContentSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeFrontCoating:
                                result.IsFrontCoatingSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeBackCoating:
                                result.IsBackCoatingSupported = true;
                                break;
                            case MediaProfileSizeAttributeDimensionUnit:
                                result.IsMediaProfileDimensionalUnitSupported = true;
                                break;
                            case MediaProfileMediaAttributeFeedDirection:
                                result.IsFeedDirectionSupported = true;
                                break;
                            case MediaProfileMediaAttributeGrainDirection:
                                result.IsGrainDirectionSupported = true;
                                break;
                            default:
                                break;
                        }
                    }
                    
                }
              

            }

            return result;
        }

    }
}
