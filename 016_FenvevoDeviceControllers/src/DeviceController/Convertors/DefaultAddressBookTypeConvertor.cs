/*
 * Translates the default address book setting between a display string and a
 * PANEL_CONFIGURATION_ENTRY, in both directions. Initialize fills two lookup maps from XML nodes
 * that pair a vo attribute with a ui attribute. Vo2Ui reads the entry's enum fields and looks up
 * display text in a map, while Ui2Vo matches the text against the string constants and builds a
 * new entry without using the maps. Initialize must run before Vo2Ui, or every lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal sealed class DefaultAddressBookTypeConvertor : IPropertyConvertor
    {
        public const string MACHINE_ADDRESS_BOOK = "Machine address book";
        public const string EXTERNAL_ADDRESS_BOOK = "External address book";
        public const string ADDRESS_BOOK_1 = "External address book 1";
        public const string ADDRESS_BOOK_2 = "External address book 2";
        public const string ADDRESS_BOOK_3 = "External address book 3";
        public const string ADDRESS_BOOK_4 = "External address book 4";
        
        private readonly Dictionary<string, string> ui2vo = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by enum member names as ToString renders them, so each XML vo attribute must spell
        /// a member name exactly for Vo2Ui to find it.
        /// </summary>
        private readonly Dictionary<string, string> vo2ui = new Dictionary<string, string>(); 

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            for (int k = 0; k < convertorData.Count; k++)
            {
                try
                {
                    XmlNode item = (convertorData[k]);
                    // A node missing either attribute makes GetNamedItem return null, so .Value
                    // throws; the catch logs it and the loop goes on to the next node. A repeated
                    // ui or vo value overwrites the earlier pair.
                    string vo = item.Attributes.GetNamedItem("vo").Value;
                    string ui = item.Attributes.GetNamedItem("ui").Value;

                    ui2vo[ui] = vo;
                    vo2ui[vo] = ui;
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("fenvevo.log").Debug("Exception while initializing DefaultAddressBookTypeConvertor", ex);
                }
            }
        }

        public object Vo2Ui(object value)
        {
            if (value == null)
                return null;

            PANEL_CONFIGURATION_ENTRY vo = value as PANEL_CONFIGURATION_ENTRY;
            if (vo == null)
                return null;

            // Any value other than MACHINE_ADDRESS_BOOK counts as external, but the specific
            // external book is used only when its Specified flag is set. For example,
            // EXTERNAL_ADDRESS_BOOK with ADDRESS_BOOK_3 specified gives the key "ADDRESS_BOOK_3",
            // and without the flag it gives "EXTERNAL_ADDRESS_BOOK".
            bool external = vo.default_address_book != DEFAULT_ADDRESS_BOOK_TYPE.MACHINE_ADDRESS_BOOK;
            string voAddressBook = external && vo.default_external_address_bookSpecified ? vo.default_external_address_book.ToString() : vo.default_address_book.ToString();
            // The indexer throws KeyNotFoundException when the key has no configured ui mapping,
            // and nothing here catches it.
            object ui = vo2ui[voAddressBook];

            return ui;
        }

        public object Ui2Vo(object value)
        {
            if (value == null)
                return null;

            object result = null;

            try
            {
                PANEL_CONFIGURATION_ENTRY vo = new PANEL_CONFIGURATION_ENTRY();
                // A non-string value throws InvalidCastException here, which the catch turns into
                // a null result.
                string uiValue = (string) value;

                if (uiValue.Equals(MACHINE_ADDRESS_BOOK))
                {
                    vo.default_address_book = DEFAULT_ADDRESS_BOOK_TYPE.MACHINE_ADDRESS_BOOK;
                    vo.default_address_bookSpecified = true;
                }
                else
                {
                    // EXTERNAL_ADDRESS_BOOK and any unmatched text pass through the switch without
                    // assigning default_external_address_book, yet still reach the lines below
                    // that mark it specified.
                    switch (uiValue)
                    {
                        case ADDRESS_BOOK_1:
                            vo.default_external_address_book = DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.ADDRESS_BOOK_1;
                            break;
                        case ADDRESS_BOOK_2:
                            vo.default_external_address_book = DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.ADDRESS_BOOK_2;
                            break;
                        case ADDRESS_BOOK_3:
                            vo.default_external_address_book = DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.ADDRESS_BOOK_3;
                            break;
                        case ADDRESS_BOOK_4:
                            vo.default_external_address_book = DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.ADDRESS_BOOK_4;
                            break;
                    }

                    // Both the book type and the external book field are flagged as present.
                    vo.default_address_book = DEFAULT_ADDRESS_BOOK_TYPE.EXTERNAL_ADDRESS_BOOK;
                    vo.default_address_bookSpecified = true;
                    vo.default_external_address_bookSpecified = true;
                }
                result = vo;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("fenvevo.log").Debug("Exception in DefaultAddressBookTypeConvertor.Ui2Vo()", ex);
                return null;
            }

            return result; 
        }
    }
}
