/*
 * Translates home-menu main-area item types between the UI enum
 * HomeMenuMainFunctionalityAreaItemType and the SOAP enum HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.
 * One instance, created on first use, fills a dictionary keyed by the UI type. Ui2Vo reads the
 * dictionary directly and Vo2Ui searches it by value. Both methods take and return object, so
 * callers box the input and unbox the result. A missing mapping comes back as null rather than as
 * an exception. HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR relies on this class in
 * both directions.
 */
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Value object ja UI artibute converteri luokka
    /// </summary>
    public sealed class HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE_CONVERTOR
    {
        private static HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE_CONVERTOR _instance;
        /// <summary>
        /// Holds eighteen pairs whose values are all distinct. The map is therefore one-to-one, and
        /// Vo2Ui finds at most one key for each SOAP type.
        /// </summary>
        private readonly Dictionary<HomeMenuMainFunctionalityAreaItemType, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE> _map = new Dictionary<HomeMenuMainFunctionalityAreaItemType, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE>();

        private HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE_CONVERTOR()
        {
            _map.Add(HomeMenuMainFunctionalityAreaItemType.COPY, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.COPY);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.SEND, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.SEND);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.FAX, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.FAX);
            // Two pairs have different names in the two enums: CUSTOM_BOX pairs with USER_BOX
            // here, and REMOVABLE_MEMORY pairs with EASY_BOX. Every other pair shares its name.
            _map.Add(HomeMenuMainFunctionalityAreaItemType.CUSTOM_BOX, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.USER_BOX);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.JOB_BOX, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.JOB_BOX);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.REMOVABLE_MEMORY, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.EASY_BOX);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.FAX_BOX, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.FAX_BOX);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.PROGRAM, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.PROGRAM);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.APPLICATION, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.APPLICATION);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.INTERNET, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.INTERNET);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.FIERY, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.FIERY);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.PULL_PRINT, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.PULL_PRINT);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.SCAN_TO_ME_EMAIL, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.SCAN_TO_ME_EMAIL);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.SCAN_TO_ME_SMB, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.SCAN_TO_ME_SMB);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.BOX_TO_ME_EMAIL, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.BOX_TO_ME_EMAIL);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.BOX_TO_ME_SMB, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.BOX_TO_ME_SMB);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.FAX_POLLING_BOX, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.FAX_POLLING_BOX);
            _map.Add(HomeMenuMainFunctionalityAreaItemType.WIZARD, HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.WIZARD);
        }

        public static HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE_CONVERTOR GetInstance()
        {
            // Builds the map on the first call; later calls reuse it.
            return _instance ?? (_instance = new HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE_CONVERTOR());
        }

        public object Ui2Vo(object value)
        {
            object retVal = null;

            // The unboxing cast throws for a null argument. A valid value with no entry yields
            // null.
            HomeMenuMainFunctionalityAreaItemType uiType = (HomeMenuMainFunctionalityAreaItemType)value;
            if (_map.ContainsKey(uiType))
            {
                retVal = _map[uiType];
            }

            return retVal;
        }

        public object Vo2Ui(object value)
        {
            object retIndex = null;
            // Follows the same cast rule as Ui2Vo: a null argument throws here before the search
            // starts.
            HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE item_type = (HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE)value;

            foreach (HomeMenuMainFunctionalityAreaItemType key in _map.Keys)
            {
                // Equals on the enum compares values, so a boxed or unboxed argument matches the
                // same key. The scan is linear over the eighteen entries.
                if (_map[key].Equals(item_type))
                {
                    retIndex = key;
                    break;
                }
            }

            // Is null when no UI type pairs with the given SOAP type.
            return retIndex;
        }
    }
}
