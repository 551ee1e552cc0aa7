/*
 * Converts the per-cassette paper settings of one device property in both directions, between the
 * device's SOAP entries and the UI's InputPaperSetting rows. Initialize stores the property, and
 * Vo2Ui and Ui2Vo read its ID, so Initialize must run before either. Both of them fill in fields
 * only when that ID is 60584. Vo2Ui turns a sequence of CASSETTE_MEDIA_INFORMATION_ENTRY into a
 * list of InputPaperSetting, and Ui2Vo turns InputPaperSetting objects into an array of entries.
 * Each direction uses paired lookup switches that translate cassette, paper size and media type
 * between enum values and display strings, with a fixed fallback for anything unmatched.
 */
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.DeviceController.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using System.Xml;
using log4net;
using System.Diagnostics;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class InputPaperSizeWithCassettesConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");
        private readonly Dictionary<string, string> _vo2UI = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _ui2Vo = new Dictionary<string, string>();
        /// <summary>
        /// Set by Initialize and read by Vo2Ui and Ui2Vo for its ID; both dereference it, so
        /// calling either before Initialize throws NullReferenceException.
        /// </summary>
        private KmwsProperty _torlelinProperty;
        /// <summary>
        /// Keeps only the property; the XML convertor data is not read here.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            _torlelinProperty = torlelinProperty;
        }
        /// <summary>
        /// Expects value to be an enumerable of CASSETTE_MEDIA_INFORMATION_ENTRY and returns a
        /// List&lt;InputPaperSetting&gt; with one row per entry, in input order.
        /// </summary>
        public object Vo2Ui(object value)
        {
            var handler = new StackTrace().ToString();
            // The as cast gives null when value is not an IEnumerable, and the foreach below then
            // throws, but only when the ID matches.
            var voviews = value as IEnumerable;

            var list = new List<InputPaperSetting>();
            // Rows are produced only for property 60584; any other ID skips the loop, and an empty
            // list comes back.
            if (_torlelinProperty.ID == 60584)
            {
                // Each element is cast to CASSETTE_MEDIA_INFORMATION_ENTRY by the foreach, so an
                // element of any other type throws InvalidCastException.
                foreach (CASSETTE_MEDIA_INFORMATION_ENTRY child in voviews)
                {
                    var uiData = new InputPaperSetting();
                    // NoCassette, and any cassette value without a case, is shown as "MP Tray".
                    uiData.CassetteType = revertCassetteType(child.cassette_type);
                    // When media_size_garvezo is flagged as specified, it takes precedence over
                    // media_size. Otherwise the plain media_size is shown, even when that is only
                    // its default value.
                    if (child.media_size_garvezoSpecified)
                    {
                        uiData.MediaSize = convertPaperSizeToUI(child.media_size_garvezo);
                    }
                    else
                    {
                        uiData.MediaSize = convertPaperSizeToUI(child.media_size);
                    }
                    // The enum is passed by its member name, e.g. _PLAIN; that name has no case in
                    // convertMediaTypeToUI, so its default strips the underscore, retries with
                    // PLAIN and returns "Plain".
                    uiData.MediaType = convertMediaTypeToUI(child.media_type.ToString());
                    // Without a custom_input block the size reads as "0" by "0" rather than empty,
                    // so every row carries numeric strings that Ui2Vo can parse back.
                    if(child.custom_input != null)
                    {
                        uiData.SizeX = child.custom_input.width.ToString();
                        uiData.SizeY = child.custom_input.height.ToString();
                    }
                    else
                    {
                        uiData.SizeX = "0";
                        uiData.SizeY = "0";
                    }
                    // Every entry becomes one row; nothing is filtered on this side.
                    list.Add(uiData);
                }
            }
            // Returns a list even when it is empty; the result is never null.
            return list;
        }

        /// <summary>
        /// Expects value to be an enumerable of InputPaperSetting and returns
        /// CASSETTE_MEDIA_INFORMATION_ENTRY[]. Each value field gets a matching Specified flag,
        /// which is derived from whether the UI string is empty, not from the converted value.
        /// </summary>
        public object Ui2Vo(object value)
        {
            var valueChildrens = new List<CASSETTE_MEDIA_INFORMATION_ENTRY>();

            // A null value throws at this foreach, whatever the property ID.
            foreach (var _data in value as IEnumerable)
            {
                InputPaperSetting child_data = new InputPaperSetting();
                // The as cast replaces the freshly built object; an element that is not an
                // InputPaperSetting becomes null here, and the property reads below then throw
                // NullReferenceException.
                child_data = _data as InputPaperSetting;
                CASSETTE_MEDIA_INFORMATION_ENTRY child = new CASSETTE_MEDIA_INFORMATION_ENTRY();
                // Built for every row but attached to the entry only for the two custom size
                // labels below; otherwise the entry's custom_input stays null.
                CUSTOM_MEDIA_SIZE_ENTRY custom_input = new CUSTOM_MEDIA_SIZE_ENTRY();

                // For any other ID the entry keeps its default values and flags, yet it can still
                // be added by the null check further down.
                if (_torlelinProperty.ID == 60584)
                {
                    // Unknown, empty or null cassette names fall back to NoCassette;
                    // cassette_typeSpecified below decides whether the value counts as set.
                    child.cassette_type = convertCassetteType(child_data.CassetteType);


                    // An unlisted or empty media label gives _NO_SETTING, and an unlisted or empty
                    // size label gives AutoMetric. Because the flags below test only for
                    // emptiness, a non-empty unlisted label is still flagged as specified.
                    child.media_type = convertMediaType(child_data.MediaType);
                    child.media_size = convertPaperSizeToDevice(child_data.MediaSize);
                    // Only "Custom" and "Size entry" carry explicit dimensions; every other size
                    // leaves custom_input null on the entry.
                    if (child.media_size.Equals(MEDIA_SIZE_TYPE.CustomMediaSize) || child.media_size.Equals(MEDIA_SIZE_TYPE.PrintSizeEntry))
                    {
                        // Convert.ToInt32 turns a null string into 0 and throws FormatException on
                        // non-integer text such as "21.0" or "abc".
                        custom_input.width = Convert.ToInt32(child_data.SizeX);
                        custom_input.height = Convert.ToInt32(child_data.SizeY);
                        // A dimension is flagged only when it is positive: SizeX "210" with SizeY
                        // "0" gives width 210 flagged and height 0 not flagged, though both
                        // numbers are stored.
                        custom_input.widthSpecified = Convert.ToInt32(child_data.SizeX) > 0 ? true : false;
                        custom_input.heightSpecified = Convert.ToInt32(child_data.SizeY) > 0 ? true : false;
                        child.custom_input = custom_input;
                    }

                    // MediaType "" converts to _NO_SETTING and is left unflagged; MediaSize ""
                    // converts to AutoMetric and is likewise unflagged.
                    child.media_typeSpecified = string.IsNullOrEmpty(child_data.MediaType) ? false : true;
                    child.media_sizeSpecified = string.IsNullOrEmpty(child_data.MediaSize) ? false : true;
                    // The cassette is flagged only alongside a media type or size. For example,
                    // CassetteType "Cassette 2" with both MediaType and MediaSize empty leaves
                    // cassette_typeSpecified false even though cassette_type holds Cassette2.
                    if ((child.media_typeSpecified || child.media_sizeSpecified))
                    {
                        child.cassette_typeSpecified = string.IsNullOrEmpty(child_data.CassetteType) ? false : true;
                    }
                    else
                    {
                        child.cassette_typeSpecified = false;
                    }
                }
                // This check runs for every property ID and tests for null rather than empty. A
                // row with MediaSize "" and MediaType null is still added, with its media type,
                // size and cassette flags all false; a row with both null is dropped.
                if (child_data.MediaSize != null || child_data.MediaType != null)
                {
                    valueChildrens.Add(child);
                }
            }
            // Returns an array, empty when no row was kept.
            return valueChildrens.ToArray();
        }

        /// <summary>
        /// Returns true when the given stack-trace text contains "MultiSetFlowController" anywhere;
        /// string.Contains compares ordinally and case-sensitively, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool isMultisetFromDevice(string stacktrace)
        {
            bool isMultiset = false;

            if (stacktrace.Contains("MultiSetFlowController"))
            {
                isMultiset = true;
            }
            return isMultiset;
        }

        /// <summary>
        /// Maps a UI size label to the device enum by exact, case-sensitive match. Null and any
        /// unlisted label match no case and keep the AutoMetric start value, the same result as
        /// "Auto (Metric)". A label must equal the output of convertPaperSizeToUI exactly for a
        /// size to survive a round trip.
        /// </summary>
        public MEDIA_SIZE_TYPE convertPaperSizeToDevice(string type)
        {
            MEDIA_SIZE_TYPE _type = MEDIA_SIZE_TYPE.AutoMetric;
            switch (type)
            {
                case "Auto (Metric)":
                    _type = MEDIA_SIZE_TYPE.AutoMetric;
                    break;
                case  "Auto (Inch)":
                    _type = MEDIA_SIZE_TYPE.AutoInch;
                    break;
                case  "Envelope Monarch":
                    _type = MEDIA_SIZE_TYPE.MonarchEnvelope;
                    break;
                case  "Envelope #10":
                    _type = MEDIA_SIZE_TYPE.Env10Envelope;
                    break;
                case  "Envelope #10-R":
                    _type = MEDIA_SIZE_TYPE.Env10REnvelope;
                    break;
                case  "Envelope #6":
                    _type = MEDIA_SIZE_TYPE.Env6Envelope;
                    break;
                case  "Envelope #9":
                    _type = MEDIA_SIZE_TYPE.Env9Envelope;
                    break;
                case  "Envelope C4":
                    _type = MEDIA_SIZE_TYPE.C4Envelope;
                    break;
                case "Envelope C4-R":
                    _type = MEDIA_SIZE_TYPE.C4REnvelope;
                    break;
                case "Envelope C5":
                    _type = MEDIA_SIZE_TYPE.C5Envelope;
                    break;
                case "Envelope C5-R":
                    _type = MEDIA_SIZE_TYPE.C5REnvelope;
                    break;
                case "Envelope DL":
                    _type = MEDIA_SIZE_TYPE.DLEnvelope;
                    break;
                case "Envelope DL-R":
                    _type = MEDIA_SIZE_TYPE.DLREnvelope;
                    break;
                case "A3":
                    _type = MEDIA_SIZE_TYPE.A3Size;
                    break;
                case  "A4":
                    _type = MEDIA_SIZE_TYPE.A4Size;
                    break;
                case  "A4-R":
                    _type = MEDIA_SIZE_TYPE.A4RSize;
                    break;
                case  "A5":
                    _type = MEDIA_SIZE_TYPE.A5Size;
                    break;
                case  "A5-R":
                    _type = MEDIA_SIZE_TYPE.A5RSize;
                    break;
                case  "A6":
                    _type = MEDIA_SIZE_TYPE.A6Size;
                    break;
                case  "B4":
                    _type = MEDIA_SIZE_TYPE.B4Size;
                    break;
                case  "B5":
                    _type = MEDIA_SIZE_TYPE.B5Size;
                    break;
                case  "ISO B5":
                    _type = MEDIA_SIZE_TYPE.JISB5Size;
                    break;
                case  "B5-R":
                    _type = MEDIA_SIZE_TYPE.B5RSize;
                    break;
                case  "B6":
                    _type = MEDIA_SIZE_TYPE.B6Size;
                    break;
                // "Custom" and "Size entry" are the two labels for which Ui2Vo copies SizeX and
                // SizeY into custom_input.
                case  "Custom":
                    _type = MEDIA_SIZE_TYPE.CustomMediaSize;
                    break;
                case  "Size entry":
                    _type = MEDIA_SIZE_TYPE.PrintSizeEntry;
                    break;
                case  "Custom 1":
                    _type = MEDIA_SIZE_TYPE.CustomSize1;
                    break;
                case  "Custom 2":
                    _type = MEDIA_SIZE_TYPE.CustomSize2;
                    break;
                case  "Custom 3":
                    _type = MEDIA_SIZE_TYPE.CustomSize3;
                    break;
                case  "Custom 4":
                    _type = MEDIA_SIZE_TYPE.CustomSize4;
                    break;
                case  "Executive":
                    _type = MEDIA_SIZE_TYPE.ExecutiveSize;
                    break;
                case  "Folio":
                    _type = MEDIA_SIZE_TYPE.FolioSize;
                    break;
                case  "Hagaki":
                    _type = MEDIA_SIZE_TYPE.HagakiSize;
                    break;
                case  "Kakugata 2":
                    _type = MEDIA_SIZE_TYPE.KAKUNAGA2Envelope;
                    break;
                    case  "Ledger":
                    _type = MEDIA_SIZE_TYPE.LedgerSize;
                    break;
                    case  "Legal":
                    _type = MEDIA_SIZE_TYPE.LegalSize;
                    break;
                    case  "Letter":
                    _type = MEDIA_SIZE_TYPE.LetterSize;
                    break;
                case  "Letter-R":
                    _type = MEDIA_SIZE_TYPE.LetterRSize;
                    break;
                case  "3R":
                    _type = MEDIA_SIZE_TYPE._3RSize;
                    break;
                case  "Nagagata 3":
                    _type = MEDIA_SIZE_TYPE.NAGAGATA3Envelope;
                    break;
                case  "Nagagata 4":
                    _type = MEDIA_SIZE_TYPE.NAGAGATA4Envelope;
                    break;
                case  "OficioII":
                    _type = MEDIA_SIZE_TYPE.OficioIISize;
                    break;
                case  "Oufukuhagaki":
                    _type = MEDIA_SIZE_TYPE.OUFUKUHagakiSize;
                    break;
                case  "SRA3":
                    _type = MEDIA_SIZE_TYPE.SRA3Size;
                    break;
                case "Statement":
                    _type = MEDIA_SIZE_TYPE.StatementSize;
                    break;
                case "Statement-R":
                    _type = MEDIA_SIZE_TYPE.StatementRSize;
                    break;
                case "Youkei 2":
                    _type = MEDIA_SIZE_TYPE.YOUKEI2Envelope;
                    break;
                case "Youkei 2-R":
                    _type = MEDIA_SIZE_TYPE.YOUKEI2REnvelope;
                    break;
                case "Youkei 4":
                    _type = MEDIA_SIZE_TYPE.YOUKEI4Envelope;
                    break;
                case "Youkei 4-R":
                    _type = MEDIA_SIZE_TYPE.YOUKEI4REnvelope;
                    break;
                case "Younaga 3":
                    _type = MEDIA_SIZE_TYPE.YOUNAGA3Envelope;
                    break;
                case "Younaga 3-R":
                    _type = MEDIA_SIZE_TYPE.YOUNAGA3REnvelope;
                    break;
                case "11x15\"":
                    _type = MEDIA_SIZE_TYPE._11x15Size;
                    break;
                case "12x18\"":
                    _type = MEDIA_SIZE_TYPE._12x18Size;
                    break;
                case "13x19\"":
                    _type = MEDIA_SIZE_TYPE._13x19Size;
                    break;
                case "13x19.2\"":
                    _type = MEDIA_SIZE_TYPE._13x19_2Size;
                    break;
                case "16K":
                    _type = MEDIA_SIZE_TYPE._16KSize;
                    break;
                case "16K-R":
                    _type = MEDIA_SIZE_TYPE._16KRSize;
                    break;
                case "216x340mm":
                    _type = MEDIA_SIZE_TYPE._216x340Size;
                    break;
                case "8K":
                    _type = MEDIA_SIZE_TYPE._8KSize;
                    break;
                case "8.5x13.5\"":
                    _type = MEDIA_SIZE_TYPE._8_5x13_5Size;
                    break;
            }
            return _type;
        }
        /// <summary>
        /// Maps a device size enum to its UI label; any value without a case keeps "Auto (Metric)",
        /// so it reads back through convertPaperSizeToDevice as AutoMetric.
        /// </summary>
        public string convertPaperSizeToUI(MEDIA_SIZE_TYPE type)
        {
            string _type = "Auto (Metric)";
            switch (type)
            {
                case MEDIA_SIZE_TYPE.AutoMetric:
                    _type = "Auto (Metric)";
                    break;
                case MEDIA_SIZE_TYPE.AutoInch:
                    _type = "Auto (Inch)";
                    break;
                case MEDIA_SIZE_TYPE.MonarchEnvelope:
                    _type = "Envelope Monarch";
                    break;
                case MEDIA_SIZE_TYPE.Env10Envelope:
                    _type = "Envelope #10";
                    break;
                case MEDIA_SIZE_TYPE.Env10REnvelope:
                    _type = "Envelope #10-R";
                    break;
                case MEDIA_SIZE_TYPE.Env6Envelope:
                    _type = "Envelope #6";
                    break;
                case MEDIA_SIZE_TYPE.Env9Envelope:
                    _type = "Envelope #9";
                    break;
                case MEDIA_SIZE_TYPE.C4Envelope:
                    _type = "Envelope C4";
                    break;
                case MEDIA_SIZE_TYPE.C4REnvelope:
                    _type = "Envelope C4-R";
                    break;
                case MEDIA_SIZE_TYPE.C5Envelope:
                    _type = "Envelope C5";
                    break;
                case MEDIA_SIZE_TYPE.C5REnvelope:
                    _type = "Envelope C5-R";
                    break;
                case MEDIA_SIZE_TYPE.DLEnvelope:
                    _type = "Envelope DL";
                    break;
                case MEDIA_SIZE_TYPE.DLREnvelope:
                    _type = "Envelope DL-R";
                    break;
                case MEDIA_SIZE_TYPE.A3Size:
                    _type = "A3";
                    break;
                case MEDIA_SIZE_TYPE.B4LongEdge:
                    _type = "A3";
                    break;
                case MEDIA_SIZE_TYPE.A4Size:
                    _type = "A4";
                    break;
                case MEDIA_SIZE_TYPE.A4RSize:
                    _type = "A4-R";
                    break;
                case MEDIA_SIZE_TYPE.A5Size:
                    _type = "A5";
                    break;
                case MEDIA_SIZE_TYPE.A5RSize:
                    _type = "A5-R";
                    break;
                case MEDIA_SIZE_TYPE.A6Size:
                    _type = "A6";
                    break;
                case MEDIA_SIZE_TYPE.B4Size:
                    _type = "B4";
                    break;
                case MEDIA_SIZE_TYPE.B5Size:
                    _type = "B5";
                    break;
                case MEDIA_SIZE_TYPE.JISB5Size:
                    _type = "ISO B5";
                    break;
                case MEDIA_SIZE_TYPE.B5RSize:
                    _type = "B5-R";
                    break;
                case MEDIA_SIZE_TYPE.B6Size:
                    _type = "B6";
                    break;
                case MEDIA_SIZE_TYPE.CustomMediaSize:
                    _type = "Custom";
                    break;
                case MEDIA_SIZE_TYPE.CustomSize1:
                    _type = "Custom 1";
                    break;
                case MEDIA_SIZE_TYPE.CustomSize2:
                    _type = "Custom 2";
                    break;
                case MEDIA_SIZE_TYPE.CustomSize3:
                    _type = "Custom 3";
                    break;
                case MEDIA_SIZE_TYPE.CustomSize4:
                    _type = "Custom 4";
                    break;
                case MEDIA_SIZE_TYPE.ExecutiveSize:
                    _type = "Executive";
                    break;
                case MEDIA_SIZE_TYPE.FolioSize:
                    _type = "Folio";
                    break;
                case MEDIA_SIZE_TYPE.HagakiSize:
                    _type = "Hagaki";
                    break;
                case MEDIA_SIZE_TYPE.KAKUNAGA2Envelope:
                    _type = "Kakugata 2";
                    break;
                case MEDIA_SIZE_TYPE.LedgerSize:
                    _type = "Ledger";
                    break;
                // LedgerLongEdge shares the label "Ledger" with LedgerSize, so converting the
                // label back gives LedgerSize.
                case MEDIA_SIZE_TYPE.LedgerLongEdge:
                    _type = "Ledger";
                    break;
                case MEDIA_SIZE_TYPE.LegalSize:
                    _type = "Legal";
                    break;
                case MEDIA_SIZE_TYPE.LetterSize:
                    _type = "Letter";
                    break;
                case MEDIA_SIZE_TYPE.LetterRSize:
                    _type = "Letter-R";
                    break;
                case MEDIA_SIZE_TYPE._3RSize:
                    _type = "3R";
                    break;
                case MEDIA_SIZE_TYPE.NAGAGATA3Envelope:
                    _type = "Nagagata 3";
                    break;
                case MEDIA_SIZE_TYPE.NAGAGATA4Envelope:
                    _type = "Nagagata 4";
                    break;
                case MEDIA_SIZE_TYPE.OficioIISize:
                    _type = "OficioII";
                    break;
                case MEDIA_SIZE_TYPE.OUFUKUHagakiSize:
                    _type = "Oufukuhagaki";
                    break;
                case MEDIA_SIZE_TYPE.PrintSizeEntry:
                    _type = "Size entry";
                    break;
                case MEDIA_SIZE_TYPE.SRA3Size:
                    _type = "SRA3";
                    break;
                case MEDIA_SIZE_TYPE.StatementSize:
                    _type = "Statement";
                    break;
                case MEDIA_SIZE_TYPE.StatementRSize:
                    _type = "Statement-R";
                    break;
                case MEDIA_SIZE_TYPE.YOUKEI2Envelope:
                    _type = "Youkei 2";
                    break;
                case MEDIA_SIZE_TYPE.YOUKEI2REnvelope:
                    _type = "Youkei 2-R";
                    break;
                case MEDIA_SIZE_TYPE.YOUKEI4Envelope:
                    _type = "Youkei 4";
                    break;
                case MEDIA_SIZE_TYPE.YOUKEI4REnvelope:
                    _type = "Youkei 4-R";
                    break;
                case MEDIA_SIZE_TYPE.YOUNAGA3Envelope:
                    _type = "Younaga 3";
                    break;
                case MEDIA_SIZE_TYPE.YOUNAGA3REnvelope:
                    _type = "Younaga 3-R";
                    break;
                case MEDIA_SIZE_TYPE._11x15Size:
                    _type = "11x15\"";
                    break;
                case MEDIA_SIZE_TYPE._12x18Size:
                    _type = "12x18\"";
                    break;
                case MEDIA_SIZE_TYPE._13x19Size:
                    _type = "13x19\"";
                    break;
                case MEDIA_SIZE_TYPE._13x19_2Size:
                    _type = "13x19.2\"";
                    break;
                case MEDIA_SIZE_TYPE._16KSize:
                    _type = "16K";
                    break;
                case MEDIA_SIZE_TYPE._16KRSize:
                    _type = "16K-R";
                    break;
                case MEDIA_SIZE_TYPE._216x340Size:
                    _type = "216x340mm";
                    break;
                case MEDIA_SIZE_TYPE._8KSize:
                    _type = "8K";
                    break;
                case MEDIA_SIZE_TYPE._8_5x13_5Size:
                    _type = "8.5x13.5\"";
                    break;
            }
            return _type;
        }
        /// <summary>
        /// Maps a UI source name to the device cassette enum by exact match; "MP Tray", "Multi
        /// Purpose Tray", null and any unlisted name all give NoCassette.
        /// </summary>
        public CASSETTE_TYPE convertCassetteType(string type)
        {
            CASSETTE_TYPE _type = CASSETTE_TYPE.NoCassette;
            switch (type)
            {
                // Both tray labels collapse onto NoCassette, and revertCassetteType turns
                // NoCassette into "MP Tray", so a row sent as "Multi Purpose Tray" reads back as
                // "MP Tray".
                case "MP Tray":
                    _type = CASSETTE_TYPE.NoCassette;
                    break;
                case "Multi Purpose Tray":
                    _type = CASSETTE_TYPE.NoCassette;
                    break;
                case "Cassette 1":
                    _type = CASSETTE_TYPE.Cassette1;
                    break;
                case "Cassette 2":
                    _type = CASSETTE_TYPE.Cassette2;
                    break;
                case "Cassette 3":
                    _type = CASSETTE_TYPE.Cassette3;
                    break;
                case "Cassette 4":
                    _type = CASSETTE_TYPE.Cassette4;
                    break;
                case "Cassette 5":
                    _type = CASSETTE_TYPE.Cassette5;
                    break;
                case "Cassette 6":
                    _type = CASSETTE_TYPE.Cassette6;
                    break;
                case "Cassette 7":
                    _type = CASSETTE_TYPE.Cassette7;
                    break;
                case "Bulk Feeder":
                    _type = CASSETTE_TYPE.BulkFeeder;
                    break;
                case "Envelope Feeder":
                    _type = CASSETTE_TYPE.EnvelopeFeeder;
                    break;
                case "Inserter Tray 1":
                    _type = CASSETTE_TYPE.InserterTray1;
                    break;
                case "Inserter Tray 2":
                    _type = CASSETTE_TYPE.InserterTray2;
                    break;
            }
            return _type;
        }

        /// <summary>
        /// Reverse of convertCassetteType; NoCassette and any value without a case give "MP Tray".
        /// </summary>
        public string revertCassetteType(CASSETTE_TYPE type)
        {
            string _type = "MP Tray";
            switch (type)
            {
                case CASSETTE_TYPE.NoCassette:
                    _type = "MP Tray";
                    break;
                case CASSETTE_TYPE.Cassette1:
                    _type = "Cassette 1";
                    break;
                case CASSETTE_TYPE.Cassette2:
                    _type = "Cassette 2";
                    break;
                case CASSETTE_TYPE.Cassette3:
                    _type = "Cassette 3";
                    break;
                case CASSETTE_TYPE.Cassette4:
                    _type = "Cassette 4";
                    break;
                case CASSETTE_TYPE.Cassette5:
                    _type = "Cassette 5";
                    break;
                case CASSETTE_TYPE.Cassette6:
                    _type = "Cassette 6";
                    break;
                case CASSETTE_TYPE.Cassette7:
                    _type = "Cassette 7";
                    break;
                case CASSETTE_TYPE.BulkFeeder:
                    _type = "Bulk Feeder";
                    break;
                case CASSETTE_TYPE.EnvelopeFeeder:
                    _type = "Envelope Feeder";
                    break;
                case CASSETTE_TYPE.InserterTray1:
                    _type = "Inserter Tray 1";
                    break;
                case CASSETTE_TYPE.InserterTray2:
                    _type = "Inserter Tray 2";
                    break;
            }
            return _type;
        }

        /// <summary>
        /// Maps a device media-type name to its UI label. A name without a case is retried without
        /// one leading underscore; a name still unmatched is returned, and null returns null.
        /// </summary>
        public string convertMediaTypeToUI(string inputMediaType)
        {
            // Matching is exact and case-sensitive: "_PLAIN" misses every case here and reaches
            // the default, which retries with "PLAIN" and returns "Plain".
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
                // "_2ND_SIDE" is matched as written, before any underscore is stripped. It,
                // "RECYCLE" and "RECYCLED" all give "Recycled", which convertMediaType turns back
                // into _RECYCLE.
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
                // "Inkjet", "Inkjet matte" and "Thin" are produced here, and each has a matching
                // case in convertMediaType.
                case "INKJET_PAPER":
                    return "Inkjet";
                case "INKJET_MATTE_PAPER":
                    return "Inkjet matte";
                case "THIN_PAPER":
                    return "Thin";
                default:
                    // Each recursive call strips one underscore, so "__PLAIN" takes two retries. A
                    // name still unmatched comes back in its stripped form, e.g. "_FOO" returns
                    // "FOO", while an unmatched name without a leading underscore comes back
                    // unchanged.
                    return inputMediaType != null && inputMediaType.StartsWith("_") ? convertMediaTypeToUI(inputMediaType.Substring(1)) : inputMediaType;
            }
        }
        
        /// <summary>
        /// Maps a UI media label to the device enum by exact, case-sensitive match; null, empty and
        /// any unlisted label give _NO_SETTING.
        /// </summary>
        public MEDIA_TYPE convertMediaType(string mTYPE)
        {
            switch (mTYPE)
            {
                case "Plain":
                    return MEDIA_TYPE._PLAIN;
                case "Transparency":
                    return MEDIA_TYPE._TRANSPARENCY;
                case "Preprinted":
                    return MEDIA_TYPE._PREPRINTED;
                case "Labels":
                    return MEDIA_TYPE._LABELS;
                case "Bond":
                    return MEDIA_TYPE._BOND;
                // "Recycled" is the only label that gives _RECYCLE, so each device name that
                // convertMediaTypeToUI shows as "Recycled" comes back as _RECYCLE.
                case "Recycled":
                    return MEDIA_TYPE._RECYCLE;
                case "Rough":
                    return MEDIA_TYPE._ROUGH;
                case "Vellum":
                    return MEDIA_TYPE._VELLUM;
                case "Letterhead":
                    return MEDIA_TYPE._LETTERHEAD;
                case "Color":
                    return MEDIA_TYPE._COLOR;
                case "Prepunched":
                    return MEDIA_TYPE._PREPUNCHED;
                case "Envelope":
                    return MEDIA_TYPE._ENVELOPE;
                case "Cardstock":
                    return MEDIA_TYPE._CARDSTOCK;
                case "Coated":
                    return MEDIA_TYPE._COATED;
                case "Thick":
                    return MEDIA_TYPE._THICK;
                case "High quality":
                    return MEDIA_TYPE._HIGH_QUALITY;
                case "Custom 1":
                    return MEDIA_TYPE._CUSTOM1;
                case "Custom 2":
                    return MEDIA_TYPE._CUSTOM2;
                case "Custom 3":
                    return MEDIA_TYPE._CUSTOM3;
                case "Custom 4":
                    return MEDIA_TYPE._CUSTOM4;
                case "Custom 5":
                    return MEDIA_TYPE._CUSTOM5;
                case "Custom 6":
                    return MEDIA_TYPE._CUSTOM6;
                case "Custom 7":
                    return MEDIA_TYPE._CUSTOM7;
                case "Custom 8":
                    return MEDIA_TYPE._CUSTOM8;
                case "Index tab dividers":
                    return MEDIA_TYPE._INDEX_TAB_DIVIDERS;
                case "Thin":
                    return MEDIA_TYPE._THIN_PAPER;
                case "Inkjet":
                    return MEDIA_TYPE._INKJET_PAPER;
                case "Inkjet matte":
                    return MEDIA_TYPE._INKJET_MATTE_PAPER;
                // _NO_SETTING is also what an empty MediaType produces in Ui2Vo, where
                // media_typeSpecified is then false.
                default:
                    return MEDIA_TYPE._NO_SETTING;
            }
        }
    }
}
