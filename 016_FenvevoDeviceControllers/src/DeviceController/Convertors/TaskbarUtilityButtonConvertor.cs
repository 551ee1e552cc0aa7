/*
 * Converts the home-screen utility button list between the panel-settings service and the UI.
 * Vo2Ui turns a sequence of HOME_MENU_UTILITY_AREA_ITEM_ENTRY objects into a List<string> of
 * display names, and Ui2Vo turns a sequence of those names back into an entry array. Both
 * directions use the string constants below as their only vocabulary, so a name must appear in
 * both switches to round-trip. Button order is kept in both directions, and the converter holds no
 * state between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using log4net;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Implements IPropertyConvertor with one display string per enum member; the pairing is
    /// written out twice, once for each direction.
    /// </summary>
    internal sealed class TaskbarUtilityButtonConvertor : IPropertyConvertor
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");


        /// <summary>
        /// Constant names follow the HOME_MENU_UTILITY_ITEM_TYPE members while the values are the
        /// text shown to users, so they do not always read alike, e.g. PROGRAM is "Favorites" and
        /// REFERENCE is "Device information".
        /// </summary>
        public const string STATUS = "Status/Job cancel";


        public const string HELP = "Help";


        public const string LANGUAGE = "Language";


        public const string ACCESSIBILITY = "Accessibility/Standard";

        public const string PROGRAM = "Favorites";

        public const string SYSTEM = "System menu";

        public const string REFERENCE = "Device information";

        public const string PAPER_CONFIRMATION = "Paper settings";

        public const string WIFI_DIRECT = "Wi-Fi direct";

        public const string FAX_RECEPTION_HISTORY = "Incoming fax log";

        public const string FAX_TRANSMISSION_HISTORY = "Outgoing fax log";

        /// <summary>
        /// NONE is an ordinary entry in both switches, so an empty slot survives a round trip as
        /// "None" rather than being dropped.
        /// </summary>
        public const string NONE = "None";

        public const string COUNTER = "Counter";

        public const string NUMERIC_KEYPAD = "Numeric keypad";

        public const string USER_PROPERTY = "User property";

        public const string DIGITAL_NOTE = "Message board";

        public const string CO2_EMI = "CO2 emission chart";

        public const string NETWORK_SETTING = "Network settings";

        public const string QUIET_MODE = "Quiet mode";


        /// <summary>
        /// Nothing to configure; convertorData and kmwsProperty are not read.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
        {
        }


        /// <summary>
        /// Returns null for null input; otherwise a List&lt;string&gt; of display names in the
        /// order of the input entries.
        /// </summary>
        public object Vo2Ui(object value)
        {
            if (value == null)
            {
                return null;
            }

            // Any enumerable is accepted, such as an array or list; a non-enumerable input gives
            // null rather than an empty list.
            if (!(value is IEnumerable array))
            {
                return null;
            }

            List<string> result = new List<string>();
            // The foreach casts each element to the entry type, so the sequence must hold only
            // entries or nulls.
            foreach (HOME_MENU_UTILITY_AREA_ITEM_ENTRY item in array)
            {
                // Null elements are skipped, so the result can be shorter than the input; e.g.
                // [HELP entry, null, COUNTER entry] yields ["Help", "Counter"].
                if (item != null)
                {
                    // An item_type with no case here adds nothing, which also shortens the list
                    // and leaves that button out of the UI view.
                    switch (item.item_type)
                    {
                        case HOME_MENU_UTILITY_ITEM_TYPE.NONE:
                            result.Add(NONE);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.FAX_RECEPTION_HISTORY:
                            result.Add(FAX_RECEPTION_HISTORY);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.COUNTER:
                            result.Add(COUNTER);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.ACCESSIBILITY:
                            result.Add(ACCESSIBILITY);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.DIGITAL_NOTE:
                            result.Add(DIGITAL_NOTE);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.FAX_TRANSMISSION_HISTORY:
                            result.Add(FAX_TRANSMISSION_HISTORY);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.HELP:
                            result.Add(HELP);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.LANGUAGE:
                            result.Add(LANGUAGE);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.NUMERIC_KEYPAD:
                            result.Add(NUMERIC_KEYPAD);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.PAPER_CONFIRMATION:
                            result.Add(PAPER_CONFIRMATION);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.PROGRAM:
                            result.Add(PROGRAM);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.REFERENCE:
                            result.Add(REFERENCE);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.STATUS:
                            result.Add(STATUS);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.SYSTEM:
                            result.Add(SYSTEM);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.USER_PROPERTY:
                            result.Add(USER_PROPERTY);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.WIFI_DIRECT:
                            result.Add(WIFI_DIRECT);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.CO2_EMI:
                            result.Add(CO2_EMI);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.NETWORK_SETTING:
                            result.Add(NETWORK_SETTING);
                            break;
                        case HOME_MENU_UTILITY_ITEM_TYPE.QUIET_MODE:
                            result.Add(QUIET_MODE);
                            break;
                    }
                }
            }

            // An enumerable with no convertible items returns an empty list, not null.
            return result;
        }


        /// <summary>
        /// Builds one entry per input string, in input order, and returns the array; it returns
        /// null if the input is null or not enumerable, or if the conversion throws.
        /// </summary>
        public object Ui2Vo(object value)
        {
            if (value == null)
            {
                return null;
            }

            if (!(value is IEnumerable array))
            {
                return null;
            }

            // Stays null unless the loop completes; the list below collects entries so the array
            // is created only once all strings have been handled.
            HOME_MENU_UTILITY_AREA_ITEM_ENTRY [] result = null;

            List<HOME_MENU_UTILITY_AREA_ITEM_ENTRY> homeMenuUtilityButtonTypeArray = new List<HOME_MENU_UTILITY_AREA_ITEM_ENTRY>();

            try
            {
                // The foreach casts each element to string, so a non-string element throws inside
                // the try; a single string passed as value is enumerated as characters and fails
                // the same way.
                foreach (string utilityButton in array)
                {
                    // A fresh entry for each button; only item_type is set here, and every other
                    // field keeps whatever the constructor gives it.
                    HOME_MENU_UTILITY_AREA_ITEM_ENTRY homeMenuUtilityButtonTypeElement = new HOME_MENU_UTILITY_AREA_ITEM_ENTRY();

                    // Matching is exact and case-sensitive against the constants; an unknown or
                    // null string matches no case, but the entry is still added with item_type
                    // left as constructed, so a completed conversion has as many entries as there
                    // were strings.
                    switch (utilityButton)
                    {
                        case NONE:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.NONE;
                            break;
                        case FAX_RECEPTION_HISTORY:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.FAX_RECEPTION_HISTORY;
                            break;
                        case COUNTER:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.COUNTER;
                            break;
                        case ACCESSIBILITY:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.ACCESSIBILITY;
                            break;
                        case DIGITAL_NOTE:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.DIGITAL_NOTE;
                            break;
                        case FAX_TRANSMISSION_HISTORY:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.FAX_TRANSMISSION_HISTORY;
                            break;
                        case HELP:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.HELP;
                            break;
                        case LANGUAGE:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.LANGUAGE;
                            break;
                        case NUMERIC_KEYPAD:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.NUMERIC_KEYPAD;
                            break;
                        case PAPER_CONFIRMATION:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.PAPER_CONFIRMATION;
                            break;
                        case PROGRAM:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.PROGRAM;
                            break;
                        case REFERENCE:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.REFERENCE;
                            break;
                        case STATUS:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.STATUS;
                            break;
                        case SYSTEM:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.SYSTEM;
                            break;
                        case USER_PROPERTY:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.USER_PROPERTY;
                            break;
                        case WIFI_DIRECT:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.WIFI_DIRECT;
                            break;
                        case CO2_EMI:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.CO2_EMI;
                            break;
                        case NETWORK_SETTING:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.NETWORK_SETTING;
                            break;
                        case QUIET_MODE:
                            homeMenuUtilityButtonTypeElement.item_type = HOME_MENU_UTILITY_ITEM_TYPE.QUIET_MODE;
                            break;
                    }

                    homeMenuUtilityButtonTypeArray.Add(homeMenuUtilityButtonTypeElement);
                }

                // Reached only after every string is processed, so a failure part-way leaves
                // result null instead of returning a partial array.
                result = homeMenuUtilityButtonTypeArray.ToArray();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; callers see only the null return.
                Log.Error("HomeMenuUtilityButtonTypeArrayConvertor.Ui2Vo(): Exception while converting utility button" +
                          " from UI to VO:", ex);

            }

            return result;
        }
    }
}
