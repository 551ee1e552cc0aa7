/*
 * Maps each home-menu function button type to the English label shown for it, and maps a label
 * back to its type. One instance is built on the first GetInstance call and reused after that, and
 * its constructor fills the dictionary once. Vo2Ui looks a type up directly, while Ui2Vo scans the
 * entries for a matching label. HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR uses Vo2Ui
 * to name the items it builds.
 */
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    public sealed class FunctionButtonTypeConvertor
    {
        private static FunctionButtonTypeConvertor _instance;
        /// <summary>
        /// Holds one entry for each of the 18 types added in the constructor. Every label is
        /// distinct, so the reverse search in Ui2Vo can match at most one key.
        /// </summary>
        private readonly Dictionary<HomeMenuMainFunctionalityAreaItemType, string> _map = new Dictionary<HomeMenuMainFunctionalityAreaItemType, string>();

        private FunctionButtonTypeConvertor()
        {
            _map.Add(HomeMenuMainFunctionalityAreaItemType.COPY, "Copy");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.SEND, "Send");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.FAX, "FAX");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.CUSTOM_BOX, "Custom box");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.JOB_BOX, "Job box");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.REMOVABLE_MEMORY, "Removable memory");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.FAX_BOX, "FAX box");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.PROGRAM, "Panel program name");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.APPLICATION, "Application name");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.INTERNET, "Internet browser");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.FIERY, "Printing system");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.PULL_PRINT, "My print");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.SCAN_TO_ME_EMAIL, "Send to me (E-mail)");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.SCAN_TO_ME_SMB, "Send to me (Folder)");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.BOX_TO_ME_EMAIL, "Send to me from Box (E-mail)");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.BOX_TO_ME_SMB, "Send to me from Box (Folder)");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.FAX_POLLING_BOX, "Polling box");
            _map.Add(HomeMenuMainFunctionalityAreaItemType.WIZARD, "Panel workflow");
        }

        public static FunctionButtonTypeConvertor GetInstance()
        {
            // Creates the instance on the first call and returns that same instance on every later
            // call.
            return _instance ?? (_instance = new FunctionButtonTypeConvertor());
        }

        /// <summary>
        /// Returns null for a type with no entry instead of throwing. For example, FIERY gives
        /// "Printing system".
        /// </summary>
        public string Vo2Ui(HomeMenuMainFunctionalityAreaItemType data)
        {
            string itemClair = null;
            if (_map.ContainsKey(data))
            {
                itemClair = _map[data];
            }

            return itemClair;
        }

        public HomeMenuMainFunctionalityAreaItemType Ui2Vo(string value)
        {
            // COPY is returned when no label matches, so an unknown, misspelled or null label
            // comes back the same as a real "Copy".
            HomeMenuMainFunctionalityAreaItemType retValue = HomeMenuMainFunctionalityAreaItemType.COPY;

            foreach (HomeMenuMainFunctionalityAreaItemType key in _map.Keys)
            {
                // string.Compare is case-sensitive and culture-aware here. A null value compares
                // unequal to every label, which leads to the COPY default.
                if (string.Compare(_map[key], value) == 0)
                {
                    retValue = key;
                    break;
                }
            }

            return retValue;
        }
    }
}
