/*
 * Converts cassette media settings between device entries, each pairing a cassette with a media
 * type, and UI display names. Vo2Ui handles only property ID 5402 and shapes its result by caller:
 * a call whose stack contains MultiSetFlowController gets cassette and media name pairs, and any
 * other call gets media names alone. Ui2Vo takes such pairs back, maps each name through
 * convertCassetteType and convertMediaType, and drops entries whose media name is unknown. The
 * four public mapping methods are switch tables on exact, case-sensitive strings, and each falls
 * back in its own way for names it lacks.
 */
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using System.Diagnostics;
using DeviceSettings = Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using log4net;
namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class InputMediaTypeConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Set by Initialize. Only Vo2Ui reads its ID, so Initialize must run before Vo2Ui.
        /// </summary>
        private KmwsProperty _torlelinProperty;
        private Dictionary<int, RequestResult> _relatedProperties;

        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            _torlelinProperty = torlelinProperty;
        }

        /// <summary>
        /// Returns null for null or non-enumerable input. For ID 5402 each element is cast to a
        /// cassette media entry, and for any other ID the result is an empty string array.
        /// </summary>
        public object Vo2Ui(object value)
        {
            // The stack is captured here, on entry, so isMultisetFromDevice sees every caller
            // frame above this method.
            string tracestack = (new StackTrace()).ToString();
            List<string> _mediaList = new List<string>();
            IEnumerable inputMediaTypeVO = value as IEnumerable;
            if (inputMediaTypeVO == null)
                return null;
            if (_torlelinProperty.ID == 5402)
            {
                List<string> _cassetteTypeList = new List<string>();
                foreach (DeviceSettings.CASSETTE_MEDIA_INFORMATION_ENTRY item in inputMediaTypeVO)
                {
                    // Media type enum names become display names, for example PLAIN gives "Plain".
                    // Names without a case pass through unchanged.
                    _mediaList.Add(convertValuesToUI(item.media_type.ToString()));
                    _cassetteTypeList.Add(item.cassette_type.ToString());

                }
                // Multiset callers get an ArrayList of KeyValuePair<string, string>, with the
                // cassette display name as key and the media display name as value. This is the
                // shape Ui2Vo expects, built by enumerating the input a second time. Other callers
                // get the string array below.
                if (isMultisetFromDevice(tracestack))
                {
                    ArrayList Listkeyvalue = new ArrayList();
                    foreach (DeviceSettings.CASSETTE_MEDIA_INFORMATION_ENTRY item in inputMediaTypeVO)
                    {
                        var key = new KeyValuePair<string, string>(convertCassetteValuesToUI(item.cassette_type.ToString()), convertValuesToUI(item.media_type.ToString()));
                        Listkeyvalue.Add(key);
                    }
                    return Listkeyvalue;
                }
            }
            return _mediaList.ToArray();
        }

        /// <summary>
        /// Handles every ID alike and returns null for null or non-enumerable input. Each element
        /// is cast to KeyValuePair&lt;string, string&gt;, so a plain list of media names throws
        /// InvalidCastException.
        /// </summary>
        public object Ui2Vo(object value)
        {
            string tracestack = (new StackTrace()).ToString();
            List<DeviceSettings.CASSETTE_MEDIA_INFORMATION_ENTRY> list = new List<DeviceSettings.CASSETTE_MEDIA_INFORMATION_ENTRY>();

            IEnumerable settings = value as IEnumerable;
            if (settings == null)
                return null;
            string stype = settings.GetType().ToString();
            foreach (KeyValuePair<string, string> str in settings)
            {
                DeviceSettings.CASSETTE_MEDIA_INFORMATION_ENTRY item = new DeviceSettings.CASSETTE_MEDIA_INFORMATION_ENTRY();
                // Unknown cassette names fall back to MPTRAY, while unknown media names become
                // Notused and are dropped below. So [("Cassette 1","Plain"), ("Cassette
                // 2","Inkjet")] yields only one entry, CASSETTE1 with PLAIN, because "Inkjet" has
                // no case in convertMediaType.
                item.cassette_type = convertCassetteType(str.Key);
                item.media_type = convertMediaType(str.Value);
                item.cassette_typeSpecified = true;
                item.media_typeSpecified = true;
                //MEDIA_TYPE.Notused type is ignored
                if (item.media_type != DeviceSettings.MEDIA_TYPE.Notused)
                    list.Add(item);
            }
            return list.ToArray();
        }

        /// <summary>
        /// to check whether the call is coming from Multiset control or not , as the stacktrace will have the workflow information
        /// </summary>
        public bool isMultisetFromDevice(string stacktrace)
        {
            // This is a case-sensitive substring test on the whole trace text, so any frame
            // containing MultiSetFlowController counts, wherever it sits in the stack.
            bool isMultiset = false;
            if (stacktrace.Contains("MultiSetFlowController"))
            {
                isMultiset = true;
            }
            return isMultiset;
        }
        /// <summary>
        /// Converts the media types from soap to UI
        /// </summary>
        public string convertValuesToUI(string inputMediaType)
        {
            // RECYCLE, RECYCLED and _2ND_SIDE all map to "Recycled", which convertMediaType turns
            // back into RECYCLE, so RECYCLED and _2ND_SIDE come back as RECYCLE after a round
            // trip.
            switch (inputMediaType)
            {
                case "PLAIN": return "Plain";
                case "TRANSPARENCY": return "Transparency";
                case "PREPRINTED": return "Preprinted";
                case "LABELS": return "Labels";
                case "BOND": return "Bond";
                case "RECYCLE": return "Recycled";
                case "ROUGH": return "Rough";
                case "VELLUM": return "Vellum";
                case "LETTERHEAD": return "Letterhead";
                case "COLOR": return "Color";
                case "PREPUNCHED": return "Prepunched";
                case "ENVELOPE": return "Envelope";
                case "CARDSTOCK": return "Cardstock";
                case "COATED": return "Coated";
                case "_2ND_SIDE": return "Recycled";
                case "RECYCLED": return "Recycled";
                case "THICK": return "Thick";
                case "HIGH_QUALITY": return "High quality";
                case "CUSTOM1": return "Custom 1";
                case "CUSTOM2": return "Custom 2";
                case "CUSTOM3": return "Custom 3";
                case "CUSTOM4": return "Custom 4";
                case "CUSTOM5": return "Custom 5";
                case "CUSTOM6": return "Custom 6";
                case "CUSTOM7": return "Custom 7";
                case "CUSTOM8": return "Custom 8";
                case "INDEX_TAB_DIVIDERS": return "Index tab dividers";
                case "INKJET_PAPER": return "Inkjet";
                case "INKJET_MATTE_PAPER": return "Inkjet matte";
                case "THIN_PAPER": return "Thin";
            }
            return inputMediaType;
        }
        /// <summary>
        /// Maps cassette enum names to display names, and returns a name with no case as given. The
        /// two inserter trays become "Inserter Tray 1" and "Inserter Tray 2", which
        /// convertCassetteType maps back.
        /// </summary>
        public string convertCassetteValuesToUI(string inputCasType)
        {
            switch (inputCasType)
            {
                case "MP_TRAY": return "MP Tray";
                case "CASSETTE_1": return "Cassette 1";
                case "CASSETTE_2": return "Cassette 2";
                case "CASSETTE_3": return "Cassette 3";
                case "CASSETTE_4": return "Cassette 4";
                case "CASSETTE_5": return "Cassette 5";
                case "CASSETTE_6": return "Cassette 6";
                case "CASSETTE_7": return "Cassette 7";
                case "INSERTER_UPPER_TRAY": return "Inserter Tray 1";
                case "INSERTER_LOWER_TRAY": return "Inserter Tray 2";
                case "BULK_FEEDER": return "Bulk Feeder";
                case "ENVELOPE_FEEDER": return "Envelope Feeder";
            }
            return inputCasType;
        }
        /// <summary>
        /// Converts the cassette type from ui to vo/Soap type
        /// </summary>
        public DeviceSettings.CASSETTE_TYPE convertCassetteType(string cTYPE)
        {
            // Accepts both "Inserter 1" and "Inserter Tray 1", and likewise both names for tray 2,
            // as the same tray. Any unmatched name, null included, returns MPTRAY, so a name with
            // no case targets that tray.
            switch (cTYPE)
            {
                case "MP Tray": return DeviceSettings.CASSETTE_TYPE.MPTRAY;
                case "Cassette 1": return DeviceSettings.CASSETTE_TYPE.CASSETTE1;
                case "Cassette 2": return DeviceSettings.CASSETTE_TYPE.CASSETTE2;
                case "Cassette 3": return DeviceSettings.CASSETTE_TYPE.CASSETTE3;
                case "Cassette 4": return DeviceSettings.CASSETTE_TYPE.CASSETTE4;
                case "Cassette 5": return DeviceSettings.CASSETTE_TYPE.CASSETTE5;
                case "Cassette 6": return DeviceSettings.CASSETTE_TYPE.CASSETTE6;
                case "Cassette 7": return DeviceSettings.CASSETTE_TYPE.CASSETTE7;
                case "Inserter 1": return DeviceSettings.CASSETTE_TYPE.INSERTER_UPPER_TRAY;
                case "Inserter 2": return DeviceSettings.CASSETTE_TYPE.INSERTER_LOWER_TRAY;
                case "Inserter Tray 1": return DeviceSettings.CASSETTE_TYPE.INSERTER_UPPER_TRAY;
                case "Inserter Tray 2": return DeviceSettings.CASSETTE_TYPE.INSERTER_LOWER_TRAY;
                case "Bulk Feeder": return DeviceSettings.CASSETTE_TYPE.BULK_FEEDER;
                case "Envelope Feeder": return DeviceSettings.CASSETTE_TYPE.ENVELOPE_FEEDER;
            }
            return DeviceSettings.CASSETTE_TYPE.MPTRAY;
        }
        /// <summary>
        /// Maps exact display names to media enum values. An unmatched name, including "Inkjet" and
        /// "Inkjet matte" produced by convertValuesToUI, returns Notused, which Ui2Vo drops.
        /// </summary>
        public DeviceSettings.MEDIA_TYPE convertMediaType(string mTYPE)
        {
            switch (mTYPE)
            {
                case "Plain": return DeviceSettings.MEDIA_TYPE.PLAIN;
                case "Transparency": return DeviceSettings.MEDIA_TYPE.TRANSPARENCY;
                case "Preprinted": return DeviceSettings.MEDIA_TYPE.PREPRINTED;
                case "Labels": return DeviceSettings.MEDIA_TYPE.LABELS;
                case "Bond": return DeviceSettings.MEDIA_TYPE.BOND;
                case "Recycled": return DeviceSettings.MEDIA_TYPE.RECYCLE;
                case "Rough": return DeviceSettings.MEDIA_TYPE.ROUGH;
                case "Vellum": return DeviceSettings.MEDIA_TYPE.VELLUM;
                case "Letterhead": return DeviceSettings.MEDIA_TYPE.LETTERHEAD;
                case "Color": return DeviceSettings.MEDIA_TYPE.COLOR;
                case "Prepunched": return DeviceSettings.MEDIA_TYPE.PREPUNCHED;
                case "Envelope": return DeviceSettings.MEDIA_TYPE.ENVELOPE;
                case "Cardstock": return DeviceSettings.MEDIA_TYPE.CARDSTOCK;
                case "Coated": return DeviceSettings.MEDIA_TYPE.COATED;
                case "Thick": return DeviceSettings.MEDIA_TYPE.THICK;
                case "High quality": return DeviceSettings.MEDIA_TYPE.HIGH_QUALITY;
                case "Custom 1": return DeviceSettings.MEDIA_TYPE.CUSTOM1;
                case "Custom 2": return DeviceSettings.MEDIA_TYPE.CUSTOM2;
                case "Custom 3": return DeviceSettings.MEDIA_TYPE.CUSTOM3;
                case "Custom 4": return DeviceSettings.MEDIA_TYPE.CUSTOM4;
                case "Custom 5": return DeviceSettings.MEDIA_TYPE.CUSTOM5;
                case "Custom 6": return DeviceSettings.MEDIA_TYPE.CUSTOM6;
                case "Custom 7": return DeviceSettings.MEDIA_TYPE.CUSTOM7;
                case "Custom 8": return DeviceSettings.MEDIA_TYPE.CUSTOM8;
                case "Index tab dividers": return DeviceSettings.MEDIA_TYPE.INDEX_TAB_DIVIDERS;
                case "Thin": return DeviceSettings.MEDIA_TYPE.THIN_PAPER;
            }
            return DeviceSettings.MEDIA_TYPE.Notused;
        }
    }
}
