/*
 * Converts a character-detection settings object to and from the list of keyword names shown in
 * the UI, with 21 names mapped to 21 on/off entries. Vo2Ui walks the fixed strnames list and
 * returns, in that list's order, each name whose entry mode reads ON. Ui2Vo builds a new settings
 * object and sets to ON only the entries that the given list names. Names 1 to 16 map to string1
 * to string16, and names 17 to 21 map to string_ai1 to string_ai5, which may be missing when read.
 * Vo2Ui also stores the text of those last five modes in public instance fields, and each non-null
 * call overwrites them; Initialize keeps nothing, so no setup call is needed first.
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
    internal sealed class ConfidentialDocCharacterConvertor : IPropertyConvertor
    {
        /// <summary>
        /// Display names in the order Vo2Ui reports them; each must exactly match a case label in
        /// Vo2Ui's switch or Vo2Ui silently skips it. The array is public and mutable, so replacing
        /// or reordering entries changes Vo2Ui's output, while Ui2Vo matches its own literals and
        /// does not read this array.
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
            "Keyword 17",
            "Keyword 18",
            "Keyword 19",
            "Keyword 20",
            "Keyword 21"
        };

        #region variable
        /// <summary>
        /// One logger for the type, shared by every instance and looked up by name through log4net.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Hold the mode text of string_ai1 to string_ai5 from the most recent non-null Vo2Ui call,
        /// or null where that entry was absent; each such call overwrites all five, and Ui2Vo never
        /// reads them.
        /// </summary>
        public string str17;
        public string str18;
        public string str19;
        public string str20;
        public string str21;

        public const string ON = "On";
        public const string OFF = "Off";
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
            // Nothing from the definition data is kept, so both conversions behave the same
            // whatever is passed here and whether or not this runs first.
            return;
        }

        /// <summary>
        /// Convert value from VO to UI.
        /// </summary>
        /// <param name="value">Value need to be converted.</param>
        /// <returns><paramref name="value"/> after converted</returns>
        public object Vo2Ui(object value)
        {
            // A null input returns this list empty rather than null, so callers always get an
            // ArrayList back.
            ArrayList result = new ArrayList();
            if (value != null)
            {
                // The direct cast throws InvalidCastException if the value is any other type.
                DETECT_CHARACTER_KIND_ENTRY entry = (DETECT_CHARACTER_KIND_ENTRY)value;
                // Enum ToString gives the member name, so a mode of ON_OFF_TYPE.ON becomes "ON",
                // the text every case below compares against. string1 to string16 are dereferenced
                // without a null check, so a missing one throws NullReferenceException.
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
                // The string_ai entries may be absent from the received object, so each one is
                // read only when present. When an entry is null, its holder field is set to null
                // in this call.
                str17 = entry.string_ai1 != null ? entry.string_ai1.mode.ToString() : null;
                str18 = entry.string_ai2 != null ? entry.string_ai2.mode.ToString() : null;
                str19 = entry.string_ai3 != null ? entry.string_ai3.mode.ToString() : null;
                str20 = entry.string_ai4 != null ? entry.string_ai4.mode.ToString() : null;
                str21 = entry.string_ai5 != null ? entry.string_ai5.mode.ToString() : null;
                // Iterating strnames rather than the entry fixes the output order to the array's
                // order and reports each name at most once. Example: with string2 and string_ai3
                // ON, string_ai5 null and the rest not ON, the result is ["Keyword 2", "Keyword
                // 19"].
                foreach (string str in strnames)
                {
                    // Each case ties one display name to one mode; the comparison is
                    // case-sensitive, so only the exact text "ON" adds the name.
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
                        // Names 17 to 21 read the instance fields set above; a null field never
                        // equals "ON", so an absent string_ai entry leaves its name out of the
                        // result.
                        case "Keyword 17":
                            if (str17 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 18":
                            if (str18 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 19":
                            if (str19 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 20":
                            if (str20 == "ON")
                                result.Add(str);
                            break;
                        case "Keyword 21":
                            if (str21 == "ON")
                                result.Add(str);
                            break;
                    }
                }
            }

            // Empty when value was null or when no mode read ON.
            return result;
        }

        /// <summary>
        /// Convert value from UI to VO.
        /// </summary>
        /// <param name="value">Value need to be converted.</param>
        /// <returns><paramref name="value"/> after converted</returns>
        public object Ui2Vo(object value)
        {
            // A fresh object is built on each call, so the output depends only on the names passed
            // in, and nothing from an earlier read carries over.
            DETECT_CHARACTER_KIND_ENTRY info = new DETECT_CHARACTER_KIND_ENTRY();
            // ON is the only mode this method assigns; an entry whose name is not in the input
            // keeps whatever mode a newly constructed DETECT_CHARACTER_SETTING_ENTRY starts with.
            ON_OFF_TYPE ON_type = ON_OFF_TYPE.ON;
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
            // All five string_ai entries are allocated even though Vo2Ui accepts them as missing,
            // so the returned object has no null sub-entry.
            info.string_ai1 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string_ai2 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string_ai3 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string_ai4 = new DETECT_CHARACTER_SETTING_ENTRY();
            info.string_ai5 = new DETECT_CHARACTER_SETTING_ENTRY();
            // Any IEnumerable is accepted; a plain string is one too, but its elements are chars,
            // so the string cast in the loop would throw InvalidCastException.
            IEnumerable enumerable = value as IEnumerable;
            // Null or non-enumerable input returns null instead of the object built above, so
            // callers must handle a null result.
            if (enumerable == null || enumerable.Equals(0))
            {
                return null;
            }

            // Each element is cast to string, so a non-string element throws InvalidCastException.
            // A null element or an unknown name matches no case and is ignored, and a repeated
            // name sets the same mode again. Example: ["Keyword 19", "Keyword 2"] sets string_ai3
            // and string2 to ON; input order does not matter.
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
                    // Names 17 to 21 map to string_ai1 to string_ai5, the same pairing Vo2Ui uses,
                    // so a list produced by Vo2Ui converts back to the same ON entries.
                    case "Keyword 17":
                        info.string_ai1.mode = ON_type;
                        break;
                    case "Keyword 18":
                        info.string_ai2.mode = ON_type;
                        break;
                    case "Keyword 19":
                        info.string_ai3.mode = ON_type;
                        break;
                    case "Keyword 20":
                        info.string_ai4.mode = ON_type;
                        break;
                    case "Keyword 21":
                        info.string_ai5.mode = ON_type;
                        break;
                }
            }

            // The caller gets the settings object with only the named entries changed from their
            // initial mode.
            return info;
        }
        #endregion /IPropertyConvertor Members
        #endregion /method
    }
}
