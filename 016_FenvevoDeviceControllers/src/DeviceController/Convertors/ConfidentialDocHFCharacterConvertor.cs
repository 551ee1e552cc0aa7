/*
 * Converts a character-detection settings object to and from a list of UI names, covering 16
 * keyword entries and 5 text entries. Vo2Ui walks the fixed strnames list and returns, in that
 * list's order, each name whose entry mode reads ON. Ui2Vo builds a new settings object and sets
 * to ON only the entries the given list names. "Keyword 1" to "Keyword 16" map to string1 to
 * string16, and "Text 1" to "Text 5" map to string_ocr1 to string_ocr5. Neither conversion writes
 * instance fields, and Initialize stores nothing, so no call order is required.
 */
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController.Convertors;
using Fenvevo.Device.Controllers.DeviceSettingsController;
using log4net;
using System;
using System.Collections;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Use to convert UI value to VO.
    /// </summary>
    internal sealed class ConfidentialDocHFCharacterConvertor : IPropertyConvertor
    {
        /// <summary>
        /// Sets both which names Vo2Ui can report and the order it reports them in: the first 16
        /// are keyword names and the last five are text names. Each entry must exactly match a
        /// Vo2Ui case label to be reported; Ui2Vo matches its own literals and does not read this
        /// array.
        /// </summary>
        public string[] strnames = new string[]{
            "Keyword 1",
            "Keyword 2",
            "Keyword 3",
            "Keyword 4",
            "Keyword 5",
            "Keyword 6",
            "Keyword 7",
            "Keyword 8",
            "Keyword 9",
            "Keyword 10",
            "Keyword 11",
            "Keyword 12",
            "Keyword 13",
            "Keyword 14",
            "Keyword 15",
            "Keyword 16",
            "Text 1",
            "Text 2",
            "Text 3",
            "Text 4",
            "Text 5"
        };

        #region variable
        public const string ON = "On";
        public const string OFF = "Off";

        /// <summary>
        /// One logger for the type, shared by every instance and looked up by name through log4net.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        #endregion /variable

        #region method

        #region IPropertyConvertor Members
        /// <summary>
        /// Set web service controller definition data.
        /// </summary>
        /// <param name="convertorData">Definition input data.</param>
        /// <param name="torlelinProperty">Torlelin property.</param>
        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            // Nothing is read from the definition data, so the conversions work the same whether
            // or not this runs first.
            return;
        }

        /// <summary>
        /// Convert value from VO to UI.
        /// </summary>
        /// <param name="value">Value need to be converted.</param>
        /// <returns><paramref name="value"/> after converted</returns>
        public object Vo2Ui(object value)
        {
            // Returned as is when value is null, so the result is an empty list rather than null.
            ArrayList result = new ArrayList();
            if (value != null)
            {
                // Cast without a type check, so any other type throws InvalidCastException.
                DETECT_CHARACTER_KIND_ENTRY entry = (DETECT_CHARACTER_KIND_ENTRY)value;
                // Enum ToString returns the member name, so ON_OFF_TYPE.ON becomes the "ON" text
                // tested below.
                string string1 = entry.string1.mode.ToString();
                string string2 = entry.string2.mode.ToString();
                string string3 = entry.string3.mode.ToString();
                string string4 = entry.string4.mode.ToString();
                string string5 = entry.string5.mode.ToString();
                string string6 = entry.string6.mode.ToString();
                string string7 = entry.string7.mode.ToString();
                string string8 = entry.string8.mode.ToString();
                string string9 = entry.string9.mode.ToString();
                string string10 = entry.string10.mode.ToString();
                string string11 = entry.string11.mode.ToString();
                string string12 = entry.string12.mode.ToString();
                string string13 = entry.string13.mode.ToString();
                string string14 = entry.string14.mode.ToString();
                string string15 = entry.string15.mode.ToString();
                string string16 = entry.string16.mode.ToString();
                // The five text entries are read directly, like the keyword entries, so each of
                // the 21 sub-entries must be non-null or this throws NullReferenceException before
                // any name is added.
                string string_ocr1 = entry.string_ocr1.mode.ToString();
                string string_ocr2 = entry.string_ocr2.mode.ToString();
                string string_ocr3 = entry.string_ocr3.mode.ToString();
                string string_ocr4 = entry.string_ocr4.mode.ToString();
                string string_ocr5 = entry.string_ocr5.mode.ToString();
                // Driving the loop from strnames fixes the output order and reports each name at
                // most once. Example: with string5 and string_ocr2 ON and all other modes not ON,
                // the result is ["Keyword 5", "Text 2"].
                foreach (string str in strnames)
                {
                    // The test is an exact, case-sensitive match on "ON"; any other mode text
                    // leaves the name out.
                    switch (str)
                    {
                        case "Keyword 1":
                            if (string1 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 2":
                            if (string2 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 3":
                            if (string3 == "ON")
                                result.Add("Keyword 3");
                            break;
                        case "Keyword 4":
                            if (string4 == "ON")
                                result.Add("Keyword 4");
                            break;
                        case "Keyword 5":
                            if (string5 == "ON")
                                result.Add("Keyword 5");
                            break;
                        case "Keyword 6":
                            if (string6 == "ON")
                                result.Add("Keyword 6");
                            break;
                        case "Keyword 7":
                            if (string7 == "ON")
                                result.Add("Keyword 7");
                            break;
                        case "Keyword 8":
                            if (string8 == "ON")
                                result.Add("Keyword 8");
                            break;
                        case "Keyword 9":
                            if (string9 == "ON")
                                result.Add("Keyword 9");
                            break;
                        case "Keyword 10":
                            if (string10 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 11":
                            if (string11 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 12":
                            if (string12 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 13":
                            if (string13 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 14":
                            if (string14 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 15":
                            if (string15 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 16":
                            if (string16 == "ON")
                                result.Add(str);
                            break;
                        // "Text 1" to "Text 5" report string_ocr1 to string_ocr5, the same pairing
                        // Ui2Vo uses in reverse.
                        case "Text 1":
                            if (string_ocr1 == "ON")
                                result.Add(str);
                            break;
                        case "Text 2":
                            if (string_ocr2 == "ON")
                                result.Add(str);
                            break;
                        case "Text 3":
                            if (string_ocr3 == "ON")
                                result.Add(str);
                            break;
                        case "Text 4":
                            if (string_ocr4 == "ON")
                                result.Add(str);
                            break;
                        case "Text 5":
                            if (string_ocr5 == "ON")
                                result.Add(str);
                            break;
                    }
                }                    
            }

            // Lists names in strnames order, and is empty when value was null or when nothing read
            // ON.
            return result;
        }

        /// <summary>
        /// Convert value from UI to VO.
        /// </summary>
        /// <param name="value">Value need to be converted.</param>
        /// <returns><paramref name="value"/> after converted</returns>
        public object Ui2Vo(object value)
        {
            // Built fresh on each call, so the output reflects only the names passed in.
            DETECT_CHARACTER_KIND_ENTRY info = new DETECT_CHARACTER_KIND_ENTRY();
            // The only mode this method assigns; an entry whose name is absent from the input
            // keeps the mode a newly constructed DETECT_CHARACTER_SETTING_ENTRY starts with.
            ON_OFF_TYPE ON_type = ON_OFF_TYPE.ON;
            // Each of the 21 sub-entries is created before the loop, so the switch can assign a
            // mode without null checks and the result has no null sub-entry.
            info.string1 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string2 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string3 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string4 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string5 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string6 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string7 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string8 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string9 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string10 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string11 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string12 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string13 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string14 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string15 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string16 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string_ocr1 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string_ocr2 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string_ocr3 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string_ocr4 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string_ocr5 = new DETECT_CHARACTER_SETTING_ENTRY();

            // A plain string also passes this test, but its elements are chars, so the string cast
            // in the loop would throw InvalidCastException.
            IEnumerable enumerable = value as IEnumerable;
            // Anything not enumerable returns null, and the object built above is dropped.
            if (enumerable == null || enumerable.Equals(0))
            {
                return null;
            }

            // Each element must be a string or the cast throws InvalidCastException. Null elements
            // and unknown names match no case and are skipped, and a repeated name sets the same
            // mode twice. Example: ["Text 2", "Keyword 5"] sets string_ocr2 and string5 to ON.
            foreach (string str in enumerable)
            {
                switch (str)
                {
                    case "Keyword 1":
                        info.string1.mode = ON_type;
                        break;
                    case "Keyword 2":
                        info.string2.mode = ON_type;
                        break;
                    case "Keyword 3":
                        info.string3.mode = ON_type;
                        break;
                    case "Keyword 4":
                        info.string4.mode = ON_type;
                        break;
                    case "Keyword 5":
                        info.string5.mode = ON_type;
                        break;
                    case "Keyword 6":
                        info.string6.mode = ON_type;
                        break;
                    case "Keyword 7":
                        info.string7.mode = ON_type;
                        break;
                    case "Keyword 8":
                        info.string8.mode = ON_type;
                        break;
                    case "Keyword 9":
                        info.string9.mode = ON_type;
                        break;
                    case "Keyword 10":
                        info.string10.mode = ON_type;
                        break;
                    case "Keyword 11":
                        info.string11.mode = ON_type;
                        break;
                    case "Keyword 12":
                        info.string12.mode = ON_type;
                        break;
                    case "Keyword 13":
                        info.string13.mode = ON_type;
                        break;
                    case "Keyword 14":
                        info.string14.mode = ON_type;
                        break;
                    case "Keyword 15":
                        info.string15.mode = ON_type;
                        break;
                    case "Keyword 16":
                        info.string16.mode = ON_type;
                        break;
                    // Text names map to string_ocr1 to string_ocr5, matching Vo2Ui, so a list from
                    // Vo2Ui converts back to the same ON entries.
                    case "Text 1":
                        info.string_ocr1.mode = ON_type;
                        break;
                    case "Text 2":
                        info.string_ocr2.mode = ON_type;
                        break;
                    case "Text 3":
                        info.string_ocr3.mode = ON_type;
                        break;
                    case "Text 4":
                        info.string_ocr4.mode = ON_type;
                        break;
                    case "Text 5":
                        info.string_ocr5.mode = ON_type;
                        break;
                }
            }

            // Returns the settings object with only the named entries switched to ON.
            return info;
        }
        #endregion /IPropertyConvertor Members
        #endregion /method

    }
}
