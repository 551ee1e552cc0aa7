/*
 * Maps utility button names, the same strings HomeMenuUtilityButtonTypeConvertor produces, to the
 * SOAP enum HOME_MENU_UTILITY_ITEM_TYPE and back. A single instance, created on the first
 * GetInstance call, holds a dictionary keyed by name. Vo2Ui looks a name up and throws on an
 * unknown one. Ui2Vo searches the values and returns null when none matches.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    public sealed class HomeMenuUtilityButtonTypeConvertor2
    {
        private static HomeMenuUtilityButtonTypeConvertor2 _instance;
        /// <summary>
        /// Holds ten entries with distinct values, so each enum value maps back to exactly one
        /// name.
        /// </summary>
        private readonly Dictionary<string, HOME_MENU_UTILITY_ITEM_TYPE> _map = new Dictionary<string, HOME_MENU_UTILITY_ITEM_TYPE>();

        private HomeMenuUtilityButtonTypeConvertor2()
        {
            _map.Add("STATUS", HOME_MENU_UTILITY_ITEM_TYPE.STATUS);
            _map.Add("HELP", HOME_MENU_UTILITY_ITEM_TYPE.HELP);
            _map.Add("LANGUAGE", HOME_MENU_UTILITY_ITEM_TYPE.LANGUAGE);
            _map.Add("ACCESSIBILITY", HOME_MENU_UTILITY_ITEM_TYPE.ACCESSIBILITY);
            _map.Add("PROGRAM", HOME_MENU_UTILITY_ITEM_TYPE.PROGRAM);
            _map.Add("DIGITAL_NOTE", HOME_MENU_UTILITY_ITEM_TYPE.DIGITAL_NOTE);
            _map.Add("SYSTEM", HOME_MENU_UTILITY_ITEM_TYPE.SYSTEM);
            _map.Add("REFERENCE", HOME_MENU_UTILITY_ITEM_TYPE.REFERENCE);
            _map.Add("PAPER_CONFIRMATION", HOME_MENU_UTILITY_ITEM_TYPE.PAPER_CONFIRMATION);
            _map.Add("WIFI_DIRECT", HOME_MENU_UTILITY_ITEM_TYPE.WIFI_DIRECT);
        }

        public static HomeMenuUtilityButtonTypeConvertor2 GetInstance()
        {
            // Creates the instance and its map on the first call; every later call returns that
            // same object.
            return _instance ?? (_instance = new HomeMenuUtilityButtonTypeConvertor2());
        }

        public HOME_MENU_UTILITY_ITEM_TYPE Vo2Ui(string utilityButton)
        {
            HOME_MENU_UTILITY_ITEM_TYPE itemType;
            // The lookup is ordinal and case-sensitive, so "help" is not found and throws. A null
            // name makes ContainsKey throw ArgumentNullException before the custom exception is
            // reached.
            if (_map.ContainsKey(utilityButton))
            {
                itemType = _map[utilityButton];
            }
            else
            {
                throw new Exception("Value was not found for " + utilityButton);
            }

            return itemType;
        }

        public string Ui2Vo(HOME_MENU_UTILITY_ITEM_TYPE value)
        {
            string utilityButton = null;

            // Scans the keys linearly and stops at the first name whose value equals the argument;
            // since values are distinct, that is the only match.
            foreach (string key in _map.Keys)
            {
                if (_map[key].Equals(value))
                {
                    utilityButton = key;
                    break;
                }
            }

            // Is null for an enum value with no entry, for example one outside the ten added in
            // the constructor.
            return utilityButton;
        }
    }
}
