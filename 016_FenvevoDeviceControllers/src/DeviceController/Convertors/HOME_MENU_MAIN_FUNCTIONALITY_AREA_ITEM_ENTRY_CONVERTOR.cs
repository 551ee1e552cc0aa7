/*
 * Converts one home-menu main-area item between the UI object HomeMenuMainFunctionalityAreaItem
 * and the SOAP entry HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY. Both directions take and return
 * object, and both return null when the input is not the expected type. Each direction first
 * translates the item type through HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE_CONVERTOR. The item's Id
 * is carried only for program, wizard and application items: as a number in program_id for the
 * first two and as text in application_id for the last. Going to the UI, the display name comes
 * from FunctionButtonTypeConvertor.
 */
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Value object ja UI artibute converteri luokka
    /// </summary>
    public sealed class HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR
    {
        private static HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR _instance;

        private HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR()
        {
        }

        public static HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR GetInstance()
        {
            // Creates the single instance on first use; the class holds no other state.
            return _instance ?? (_instance = new HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR());
        }

        public object Ui2Vo(object value)
        {
            object retVal = null;

            // The as-cast turns null, or an object of any other type, into null, which goes
            // straight to the null return.
            HomeMenuMainFunctionalityAreaItem uiHomeMainFunctionality = value as HomeMenuMainFunctionalityAreaItem;
            if (uiHomeMainFunctionality != null)
            {
                HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY voHomeMainFunctionality = new HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY();

                // The type convertor returns a boxed enum, or null when the UI type has no
                // mapping. Unboxing that null here throws.
                voHomeMainFunctionality.item_type = (HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE)HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE_CONVERTOR.GetInstance()
                        .Ui2Vo(uiHomeMainFunctionality.Type);

                switch (voHomeMainFunctionality.item_type)
                {
                    case HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.PROGRAM:
                    case HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.WIZARD:
                        // An empty or null Id leaves program_id unset and program_idSpecified
                        // false, so the entry goes out without a program number.
                        if (!string.IsNullOrEmpty(uiHomeMainFunctionality.Id))
                        {
                            // int.Parse throws FormatException for non-numeric text and
                            // OverflowException for values beyond the Int32 range. For example,
                            // "12" becomes 12.
                            voHomeMainFunctionality.program_id = int.Parse(uiHomeMainFunctionality.Id);
                            // The Specified flag is set along with the value so that XML
                            // serialization writes program_id.
                            voHomeMainFunctionality.program_idSpecified = true;
                        }
                        break;
                    case HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE.APPLICATION:
                        // Application ids stay as text and are copied as they are, null included.
                        // No Specified flag is involved.
                        voHomeMainFunctionality.application_id = uiHomeMainFunctionality.Id;
                        break;
                    default:
                        break;
                }

                retVal = voHomeMainFunctionality;
            }

            return retVal;
        }

        public object Vo2Ui(object value)
        {
            object retObject = null;

            HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY voHomeMainFunctionality = value as HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY;
            if (voHomeMainFunctionality != null)
            {
                // The reverse type lookup returns null for an unmapped SOAP type, and unboxing
                // that null here throws.
                HomeMenuMainFunctionalityAreaItemType uiType = (HomeMenuMainFunctionalityAreaItemType) HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE_CONVERTOR.GetInstance().Vo2Ui(voHomeMainFunctionality.item_type);
                // Is null when the UI type has no label in FunctionButtonTypeConvertor.
                string uiName = FunctionButtonTypeConvertor.GetInstance().Vo2Ui(uiType);

                HomeMenuMainFunctionalityAreaItem uiHomeMainFunctionality;
                switch (uiType)
                {
                    case HomeMenuMainFunctionalityAreaItemType.PROGRAM:
                    case HomeMenuMainFunctionalityAreaItemType.WIZARD:
                        // program_id is always turned into text, even when program_idSpecified is
                        // false. An entry that never had a program number set therefore yields the
                        // Id "0".
                        uiHomeMainFunctionality = new HomeMenuMainFunctionalityAreaItem(uiType, uiName, voHomeMainFunctionality.program_id.ToString());
                        break;
                    case HomeMenuMainFunctionalityAreaItemType.APPLICATION:
                        uiHomeMainFunctionality = new HomeMenuMainFunctionalityAreaItem(uiType, uiName);
                        // Id is set after construction because this constructor overload takes no
                        // id.
                        uiHomeMainFunctionality.Id = voHomeMainFunctionality.application_id;
                        break;
                    default:
                        // All other types carry only their type and name, with no Id.
                        uiHomeMainFunctionality = new HomeMenuMainFunctionalityAreaItem(uiType, uiName);
                        break;
                }

                retObject = uiHomeMainFunctionality;
            }

            return retObject;
        }
    }
}
