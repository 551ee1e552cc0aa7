/*
 * Converts paper capability data for input trays between device entries and UI lists. For property
 * 60731, Vo2Ui turns each CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY into a list. That list
 * starts with the tray's display name and continues with the display names of its supported media,
 * using revertCassetteType and convertMediaTypeToUI. Ui2Vo goes the other way for properties 6782
 * and 6783, wrapping a single number as the width or height of a custom size on the MP tray.
 * Initialize must run first, as both directions branch on the stored property ID.
 */
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// InputPaperCapabilityConvertor
    /// </summary>    
    internal class InputPaperCapabilityConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger(@"fenvevo.log");

        /// <summary>
        /// Set by Initialize; its ID decides which branch of Vo2Ui or Ui2Vo does any work.
        /// </summary>
        private DeviceSettingsController.KmwsDeviceController.KmwsProperty _torlelinProperty;

        // VO to UI mappings.
        private readonly Dictionary<string, string> _vo2UI =
            new Dictionary<string, string>();

        // UI to VO mappings.
        private readonly Dictionary<string, string> _ui2Vo =
            new Dictionary<string, string>();

        /// <summary>
        /// Initialize convertor
        /// </summary>
        /// <param name="convertorData">Data from configuration file</param>
        /// <param name="torlelinProperty">Property</param>
        public void Initialize(XmlNodeList convertorData,
            DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            _torlelinProperty = torlelinProperty;
        }

        /// <summary>
        /// Value object value to UI.
        /// </summary>
        /// <param name="value">Data from PJM-SERVICE/MDS-SERVICE</param>
        /// <returns>UI value</returns>
        public object Vo2Ui(object value)
        {
            var stackTrace = new System.Diagnostics.StackTrace();
            String Currentmethodname = stackTrace.ToString();
            var inputPaperCapability = new List<List<string>>();

            // A null value returns null before any list is built.
            if (value == null)
            {
                return null;
            }
            // A non-null value that is not a sequence also returns null.
            var lst = value as IEnumerable;
            if (lst == null)
            {
                return null;
            }
            // Other property IDs return an empty list rather than null.
            if (_torlelinProperty.ID == 60731)
            {
                // The foreach casts each item to CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY, so
                // other item types throw InvalidCastException.
                foreach (CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY row in lst)
                {
                    var inputtrayandmedia = new List<string>();

                    MEDIA_TYPE[] mediatype = row.media_type.media;
                    // Only the first element of the cassette array is read. The array therefore
                    // needs at least one element, and any further cassettes in the entry are not
                    // shown.
                    inputtrayandmedia.Add(revertCassetteType(row.cassette_type.cassette[0]));
                    // For example, CASSETTE2 supporting PLAIN and INKJET_PAPER gives ["Cassette
                    // 2", "Plain", "Inkjet"]. Media names with no case pass through as their enum
                    // text.
                    inputtrayandmedia.AddRange(mediatype.Select(media => convertMediaTypeToUI(media.ToString())));

                    inputPaperCapability.Add(inputtrayandmedia);
                }
            }
            return inputPaperCapability;
        }

        /// <summary>
        /// An UI value
        /// </summary>
        /// <param name="value">UI value</param>
        /// <returns>Value object</returns>
        public object Ui2Vo(object value)
        {
            // Builds exactly one entry whatever the input holds; its tray is fixed to MP_TRAY and
            // marked as specified.
            var listBox = new List<CASSETTE_MEDIA_INFORMATION_ENTRY>();
            var lst = new List<string>();
            var sourceEntity = new CASSETTE_MEDIA_INFORMATION_ENTRY();
            var customEntity = new CUSTOM_MEDIA_SIZE_ENTRY();
            sourceEntity.cassette_type = CASSETTE_TYPE.MP_TRAY;
            sourceEntity.cassette_typeSpecified = true;
            // Every item is reduced to its text; only the first one is used below.
            foreach (var type in (value as IEnumerable))
            {
                lst.Add(type.ToString());
            }

            // For 6782 the first item becomes the custom width; for example, ["2160"] gives width
            // 2160. Convert.ToInt32 throws on text that is not an integer.
            if (_torlelinProperty.ID == 6782)
            {
                customEntity.width = Convert.ToInt32(lst[0]);
                customEntity.widthSpecified = true;
                sourceEntity.custom_input = customEntity;
            }
            // 6783 fills the height the same way. For any other ID, the entry goes out with no
            // custom_input.
            if (_torlelinProperty.ID == 6783)
            {

                customEntity.height = Convert.ToInt32(lst[0]);
                customEntity.heightSpecified = true;
                sourceEntity.custom_input = customEntity;
            }

            listBox.Add(sourceEntity);
            // The result is a one-element array in every case that reaches here.
            return listBox.ToArray();
        }
        /// <summary>
        /// Same substring test as in CustomNameMediaTypeConvertor: true when the stack-trace text
        /// contains MultiSetFlowController.
        /// </summary>
        public bool isMultisetFromDevice(string stacktrace)
        {
            bool isMultiSetFromDevice = false;

            if (stacktrace.Contains("MultiSetFlowController"))
            {
                isMultiSetFromDevice = true;
            }

            return isMultiSetFromDevice;
        }
        /// <summary>
        /// Maps CASSETTE_TYPE to a tray label. The initial "MP Tray" is also the result for any
        /// member with no case, so an unknown tray reads as the MP tray.
        /// </summary>
        public string revertCassetteType(CASSETTE_TYPE type)
        {
            string trayname = "MP Tray";
            switch (type)
            {
                case CASSETTE_TYPE.MP_TRAY:
                    trayname = "MP Tray";
                    break;
                case CASSETTE_TYPE.CASSETTE1:
                    trayname = "Cassette 1";
                    break;
                case CASSETTE_TYPE.CASSETTE2:
                    trayname = "Cassette 2";
                    break;
                case CASSETTE_TYPE.CASSETTE3:
                    trayname = "Cassette 3";
                    break;
                case CASSETTE_TYPE.CASSETTE4:
                    trayname = "Cassette 4";
                    break;
                case CASSETTE_TYPE.CASSETTE5:
                    trayname = "Cassette 5";
                    break;
                case CASSETTE_TYPE.CASSETTE6:
                    trayname = "Cassette 6";
                    break;
                case CASSETTE_TYPE.CASSETTE7:
                    trayname = "Cassette 7";
                    break;
                case CASSETTE_TYPE.LARGE_CAPACITY_FEEDER:
                    trayname = "Bulk Feeder";
                    break;
                case CASSETTE_TYPE.ENVELOPE_FEEDER:
                    trayname = "Envelope Feeder";
                    break;
                case CASSETTE_TYPE.INSERTER_TRAY2:
                    trayname = "Inserter Tray 1";
                    break;
                case CASSETTE_TYPE.INSERTER_TRAY1:
                    trayname = "Inserter Tray 2";
                    break;
            }
            return trayname;
        }

        /// <summary>
        /// Same lookup as CustomNameMediaTypeConvertor.convertValuesToUI, plus the two inkjet
        /// media; unlisted names are returned unchanged.
        /// </summary>
        public string convertMediaTypeToUI(string inputMediaType)
        {

            switch (inputMediaType)
            {
                case "PLAIN":
                    return "Plain";

                case "TRANSPARENCY":
                    return "Transparency";
                case "PREPRINTED":
                    return "Preprinted";
                case "LABELS":
                    return "Labels";
                case "BOND":
                    return "Bond";
                case "RECYCLE":
                    return "Recycled";
                case "ROUGH":
                    return "Rough";
                case "VELLUM":
                    return "Vellum";
                case "LETTERHEAD":
                    return "Letterhead";
                case "COLOR":
                    return "Color";
                case "PREPUNCHED":
                    return "Prepunched";
                case "ENVELOPE":
                    return "Envelope";
                case "CARDSTOCK":
                    return "Cardstock";
                case "COATED":
                    return "Coated";
                case "_2ND_SIDE":
                    return "Recycled";
                case "RECYCLED":
                    return "Recycled";
                case "THICK":
                    return "Thick";
                case "HIGH_QUALITY":
                    return "High quality";
                case "CUSTOM1":
                    return "Custom 1";
                case "CUSTOM2":
                    return "Custom 2";
                case "CUSTOM3":
                    return "Custom 3";
                case "CUSTOM4":
                    return "Custom 4";
                case "CUSTOM5":
                    return "Custom 5";
                case "CUSTOM6":
                    return "Custom 6";
                case "CUSTOM7":
                    return "Custom 7";
                case "CUSTOM8":
                    return "Custom 8";
                case "INDEX_TAB_DIVIDERS":
                    return "Index tab dividers";
                case "INKJET_PAPER":
                    return "Inkjet";
                case "INKJET_MATTE_PAPER":
                    return "Inkjet matte";
                case "THIN_PAPER":
                    return "Thin";
                default:
                    return inputMediaType;

            }

        }
    }
}
