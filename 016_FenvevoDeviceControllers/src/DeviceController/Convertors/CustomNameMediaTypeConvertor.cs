/*
 * Converts a list of media types with user-assigned names between device entries and a UI table.
 * Vo2Ui turns MEDIA_TYPE_ATTRIBUTE_ENTRY items into two-cell rows holding the display media type
 * and the name. Ui2Vo turns such rows back into an entry array. The two methods use
 * convertValuesToUI and convertMediaType as their paired lookups. Initialize must run before
 * Vo2Ui, which reads the stored property ID; Ui2Vo does not check the ID.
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
    /// CustomNameMediaTypeConvertor
    /// </summary>
    internal class CustomNameMediaTypeConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger(@"fenvevo.log");

        /// <summary>
        /// Stored by Initialize; only Vo2Ui reads its ID.
        /// </summary>
        private DeviceSettingsController.KmwsDeviceController.KmwsProperty _torlelinProperty;

        public void Initialize(XmlNodeList convertorData,
            DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            _torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            var stackTrace = new System.Diagnostics.StackTrace();
            String Currentmethodname = stackTrace.ToString();
            var listBox = new ArrayList();

            // Anything that is not a sequence, including null, returns null rather than an empty
            // list.
            var lst = value as IEnumerable;
            if (lst == null)
            {
                return null;
            }
            // For any other property ID the result is an empty ArrayList, not null.
            if (_torlelinProperty.ID == 60747)
            {
                // The foreach casts each item to MEDIA_TYPE_ATTRIBUTE_ENTRY, so a sequence of any
                // other item type throws InvalidCastException.
                foreach (MEDIA_TYPE_ATTRIBUTE_ENTRY row in lst)
                {
                    // The enum name becomes its display label; for example, CARDSTOCK gives
                    // "Cardstock".
                    string mediatype = convertValuesToUI(row.media_type.ToString());
                    if (row.name_attribute != null)
                    {
                        // The name goes through the same lookup, so a name spelled like a media
                        // enum member comes back as that member's label. Other names pass through
                        // the default case unchanged.
                        listBox.Add(new ArrayList
                        {
                            mediatype,
                            convertValuesToUI(row.name_attribute.ToString())
                        });
                    }
                    else
                    {
                        // The row keeps two cells even without a name, so every row this method
                        // builds has the same shape.
                        listBox.Add(new ArrayList
                        {
                            mediatype,
                            null
                        });
                    }
                }
            }


            return listBox;
        }

        public object Ui2Vo(object value)
        {
            var stackTrace = new System.Diagnostics.StackTrace();
            String Currentmethodname = stackTrace.ToString();
            var lstBox = new List<MEDIA_TYPE_ATTRIBUTE_ENTRY>();
            var lst = value as IEnumerable;
            if (lst == null)
            {
                return null;
            }

            lst.GetType();
            // Each row is expected as an ArrayList whose first cell is a display label and whose
            // second is the name, which is the shape Vo2Ui produces.
            foreach (ArrayList row in lst)
            {
                var sourceEntity = new MEDIA_TYPE_ATTRIBUTE_ENTRY();
                // Labels not listed in convertMediaType fall back to PLAIN, so unknown text is
                // sent as plain paper.
                sourceEntity.media_type = convertMediaType(row[0].ToString());
                sourceEntity.media_typeSpecified = true;
                // Rows with a null name are dropped: ["Thick", "Heavy stock"] becomes a THICK
                // entry named "Heavy stock", while ["Bond", null] yields nothing.
                if (row[1] != null)
                {
                    sourceEntity.name_attribute = row[1].ToString();
                    lstBox.Add(sourceEntity);
                }

            }

            // Returned as an array, which is empty when every row lacked a name.
            return lstBox.ToArray();
        }


        /// <summary>
        /// Reports whether the given stack-trace text contains MultiSetFlowController, using a
        /// plain substring test.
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
        /// Maps an enum name to its display label and returns any name with no case unchanged.
        /// RECYCLE, RECYCLED and _2ND_SIDE all give "Recycled".
        /// </summary>
        public string convertValuesToUI(string inputMediaType)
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
                case "THIN_PAPER":
                    return "Thin";


                default:
                    return inputMediaType;

            }

        }

        /// <summary>
        /// Inverse of convertValuesToUI for the labels listed. "Recycled" maps to RECYCLE, so
        /// RECYCLED or _2ND_SIDE read from the device come back as RECYCLE, and any unlisted text
        /// becomes PLAIN.
        /// </summary>
        public MEDIA_TYPE convertMediaType(string mTYPE)
        {
            switch (mTYPE)
            {
                case "Plain":
                    return MEDIA_TYPE.PLAIN;

                case "Transparency":
                    return MEDIA_TYPE.TRANSPARENCY;
                case "Preprinted":
                    return MEDIA_TYPE.PREPRINTED;
                case "Labels":
                    return MEDIA_TYPE.LABELS;
                case "Bond":
                    return MEDIA_TYPE.BOND;
                case "Recycled":
                    return MEDIA_TYPE.RECYCLE;
                case "Rough":
                    return MEDIA_TYPE.ROUGH;
                case "Vellum":
                    return MEDIA_TYPE.VELLUM;
                case "Letterhead":
                    return MEDIA_TYPE.LETTERHEAD;
                case "Color":
                    return MEDIA_TYPE.COLOR;
                case "Prepunched":
                    return MEDIA_TYPE.PREPUNCHED;
                case "Envelope":
                    return MEDIA_TYPE.ENVELOPE;
                case "Cardstock":
                    return MEDIA_TYPE.CARDSTOCK;
                case "Coated":
                    return MEDIA_TYPE.COATED;
                case "Thick":
                    return MEDIA_TYPE.THICK;
                case "High quality":
                    return MEDIA_TYPE.HIGH_QUALITY;
                case "Custom 1":
                    return MEDIA_TYPE.CUSTOM1;
                case "Custom 2":
                    return MEDIA_TYPE.CUSTOM2;
                case "Custom 3":
                    return MEDIA_TYPE.CUSTOM3;
                case "Custom 4":
                    return MEDIA_TYPE.CUSTOM4;
                case "Custom 5":
                    return MEDIA_TYPE.CUSTOM5;
                case "Custom 6":
                    return MEDIA_TYPE.CUSTOM6;
                case "Custom 7":
                    return MEDIA_TYPE.CUSTOM7;
                case "Custom 8":
                    return MEDIA_TYPE.CUSTOM8;
                case "Index tab dividers":
                    return MEDIA_TYPE.INDEX_TAB_DIVIDERS;
                case "Thin":
                    return MEDIA_TYPE.THIN_PAPER;



                default:
                    return MEDIA_TYPE.PLAIN;

            }
        }
    }
}
