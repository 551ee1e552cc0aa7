/*
 * Turns cassette media information into per-tray string lists for the UI, and builds a single
 * cassette entry back from a UI value, choosing the field by the property ID stored in Initialize.
 * Setting entries give custom widths or heights, with "0" for trays without custom input.
 * Capability entries give minimum or maximum limits, with "-1" for trays without them. When the
 * multi-set flow is on the call stack, width and height lists get one extra slot so they line up
 * with the screen's tray positions. Initialize must run before either conversion, as both read the
 * property ID.
 */
using log4net;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.Xml;
using System.Linq;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    ///////////////////////////////////////////////////////////////////////////
    // Inheritance
    ///////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Convert between a string list and a CASSETTE_MEDIA_INFORMATION_ENTRY []
    /// (or CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY [])
    ///
    /// Is only used for Custom Size <-> Tray information
    /// </summary>
    internal class InputPaperSizeEntryConvertor : IPropertyConvertor
    {
        /// <summary>
        /// Each ID selects one branch in Vo2Ui; Ui2Vo handles only the width and height IDs.
        /// </summary>
        private const int CustomMediaWidthPropertyId = 6782;
        private const int CustomMediaHeightPropertyId = 6783;
        private const int CustomMediaMinWidthPropertyId = 60185;
        private const int CustomMediaMinHeightPropertyId = 60186;
        private const int CustomMediaMaxWidthPropertyId = 60188;
        private const int CustomMediaMaxHeightPropertyId = 60189;

        /// <summary>
        /// Set by Initialize and read by both conversions; it stays null until Initialize runs.
        /// </summary>
        private KmwsProperty _kmwsProperty;
        
        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            _kmwsProperty = kmwsProperty;
        }

        private readonly Dictionary<string, string> _vo2ui = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _ui2vo = new Dictionary<string, string>();
        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");
        public object Vo2Ui(object value)
        {
            // Captured on entry so that isMultisetFromDevice can tell which flow called in; the
            // text covers every frame up the call chain.
            var stacktrace = new StackTrace().ToString();
            List<string> sizeTypeList = new List<string>();
            List<string> cassettetype = new List<string>();
            if (value == null)
                return null;

            IEnumerable list = value as IEnumerable;
            if (list == null)
                //this happens when the devices value is empty.
                return null;

            if (_kmwsProperty.ID == CustomMediaWidthPropertyId)
            {
                // Every element must be a CASSETTE_MEDIA_INFORMATION_ENTRY, since the foreach
                // casts each one and throws on any other type.
                foreach (CASSETTE_MEDIA_INFORMATION_ENTRY cassette_media_information_entry in list)
                {
                    // A tray without custom input reports "0", which keeps one string per tray so
                    // positions match the device order.
                    if (cassette_media_information_entry.custom_input != null)
                    {
                        sizeTypeList.Add(((CASSETTE_MEDIA_INFORMATION_ENTRY)cassette_media_information_entry).custom_input.width.ToString());
                        
                    }
                    else
                    {
                        sizeTypeList.Add("0");
                        
                    }
                    // Cassette types are gathered only to decide the multi-set shift below.
                    cassettetype.Add(((CASSETTE_MEDIA_INFORMATION_ENTRY)cassette_media_information_entry).cassette_type.ToString());
                }
                // When called from the multi-set flow and the device reports both inserter trays
                // but no CASSETTE_5, one slot is inserted so later values line up with the
                // screen's tray positions. The shift is indexed from the end, so it moves the
                // last three slots whatever the list length is; e.g. [a,b,c,d,e,W5,W6] becomes
                // [a,b,c,d,e,0,W5,W6].
                if (isMultisetFromDevice(stacktrace) &&  
                    !cassettetype.Contains("CASSETTE_5") &&
                     cassettetype.Contains("INSERTER_UPPER_TRAY") &&
                     cassettetype.Contains("INSERTER_LOWER_TRAY"))
                {
                    //Append a new width value
                    sizeTypeList.Add("0");
                    //Shift cassette 6 width value in cassette 7 CUSTOM PAPER TRAY 2
                    sizeTypeList[sizeTypeList.Count - 1] = sizeTypeList[sizeTypeList.Count - 2];
                    //Shift cassette 5 width value in cassette 6 CUSTOM PAPER TRAY 1
                    sizeTypeList[sizeTypeList.Count - 2] = sizeTypeList[sizeTypeList.Count - 3];
                    //Clear cassette 5 width value CUSTOM PAPER TRAY
                    sizeTypeList[sizeTypeList.Count - 3] = "0";
                     
                }
            }
            // Works like the width branch but reads height, and keeps its own list of cassette
            // types.
            if (_kmwsProperty.ID == CustomMediaHeightPropertyId)
            {
                List<string> cassettetypeH = new List<string>();
                foreach (CASSETTE_MEDIA_INFORMATION_ENTRY cassette_media_information_entry in list)
                {
                    if (cassette_media_information_entry.custom_input != null)
                    { 
                        sizeTypeList.Add(((CASSETTE_MEDIA_INFORMATION_ENTRY)cassette_media_information_entry).custom_input.height.ToString());
                        
                    }
                    else
                    {
                        sizeTypeList.Add("0");
                        
                    }
                    cassettetypeH.Add(((CASSETTE_MEDIA_INFORMATION_ENTRY)cassette_media_information_entry).cassette_type.ToString());
                }
                // Having both inserter trays guarantees at least two entries, so after the append
                // the Count − 3 index is in range.
                if (isMultisetFromDevice(stacktrace) && 
                    !cassettetypeH.Contains("CASSETTE_5") &&
                     cassettetypeH.Contains("INSERTER_UPPER_TRAY") &&
                     cassettetypeH.Contains("INSERTER_LOWER_TRAY"))
                {
                    //Append a new height value
                    sizeTypeList.Add("0");
                    //Shift cassette 6 height value in cassette 7 CUSTOM PAPER TRAY 2
                    sizeTypeList[sizeTypeList.Count - 1] = sizeTypeList[sizeTypeList.Count - 2];
                    //Shift cassette 5 height value in cassette 6 CUSTOM PAPER TRAY 1
                    sizeTypeList[sizeTypeList.Count - 2] = sizeTypeList[sizeTypeList.Count - 3];
                    //Clear cassette 5 height value CUSTOM PAPER TRAY
                    sizeTypeList[sizeTypeList.Count - 3] = "0";
                }
            }
            // Capability branches use "-1" rather than "0" for trays without custom input and get
            // no multi-set shift. Their elements must be
            // CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY.
            if (_kmwsProperty.ID == CustomMediaMinWidthPropertyId)
            {
                foreach (CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY cassette_capability in list)
                {
                    if (cassette_capability.custom_input != null)
                        sizeTypeList.Add(((CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY)cassette_capability).custom_input.width.min_value.ToString());
                    else
                        sizeTypeList.Add("-1");
                }
            }
            if (_kmwsProperty.ID == CustomMediaMaxWidthPropertyId)
            {
                foreach (CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY cassette_capability in list)
                {
                    if (cassette_capability.custom_input != null)
                        sizeTypeList.Add(((CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY)cassette_capability).custom_input.width.max_value.ToString());
                    else
                        sizeTypeList.Add("-1");
                }
            }
            if (_kmwsProperty.ID == CustomMediaMinHeightPropertyId)
            {
                foreach (CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY cassette_capability in list)
                {
                    if (cassette_capability.custom_input != null)
                        sizeTypeList.Add(((CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY)cassette_capability).custom_input.height.min_value.ToString());
                    else
                        sizeTypeList.Add("-1");
                }
            }
            if (_kmwsProperty.ID == CustomMediaMaxHeightPropertyId)
            {
                foreach (CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY cassette_capability in list)
                {
                    if (cassette_capability.custom_input != null)
                        sizeTypeList.Add(((CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY)cassette_capability).custom_input.height.max_value.ToString());
                    else
                        sizeTypeList.Add("-1");
                }
            }
            // An ID that matches no branch returns an empty list rather than null.
            return sizeTypeList;
        }

        /// <summary>
        /// Builds one CASSETTE_0 entry carrying only the width or the height, taken from the first
        /// UI value. For example, ["210","297"] under the width ID gives width 210 with
        /// widthSpecified set, and "297" is ignored.
        /// </summary>
        public object Ui2Vo(object value)
        {
            List<CASSETTE_MEDIA_INFORMATION_ENTRY> cassetteSetting = new List<CASSETTE_MEDIA_INFORMATION_ENTRY>();
            CASSETTE_MEDIA_INFORMATION_ENTRY cassetteMediaInformation = new CASSETTE_MEDIA_INFORMATION_ENTRY();
            CUSTOM_MEDIA_SIZE_ENTRY customMediaSize = new CUSTOM_MEDIA_SIZE_ENTRY();
            cassetteMediaInformation.cassette_type = CASSETTE_TYPE.CASSETTE_0;
            cassetteMediaInformation.cassette_typeSpecified = true;

            List<string> sizeTypeList = new List<string>();

            // value must be a non-empty enumerable, and each item is turned into a string before
            // parsing.
            var list = value as IEnumerable;
            foreach (object obj in list)
            {
                sizeTypeList.Add(obj.ToString());
            }

            if (_kmwsProperty.ID == CustomMediaWidthPropertyId)
            {
                // Convert.ToInt32 throws FormatException for a non-numeric string and
                // OverflowException for a value outside the Int32 range.
                customMediaSize.width = Convert.ToInt32(sizeTypeList[0]);
                customMediaSize.widthSpecified = true;
                cassetteMediaInformation.custom_input = customMediaSize;
            }
            if (_kmwsProperty.ID == CustomMediaHeightPropertyId)
            {
                customMediaSize.height = Convert.ToInt32(sizeTypeList[0]);
                customMediaSize.heightSpecified = true;
                cassetteMediaInformation.custom_input = customMediaSize;
            }
            // Under any other ID the entry is still returned, with cassette_type set but no
            // custom_input.
            cassetteSetting.Add(cassetteMediaInformation);
            return cassetteSetting.ToArray();
        }
        /// <summary>
        /// Matches a substring of the whole stack trace text, so any frame whose type or method
        /// name contains MultiSetFlowController counts.
        /// </summary>
        public bool isMultisetFromDevice(string stacktrace)
        {
            bool isMulti = false;
            if (stacktrace.Contains("MultiSetFlowController"))
            {
                isMulti = true;
            }
            return isMulti;
        }
    }
}
