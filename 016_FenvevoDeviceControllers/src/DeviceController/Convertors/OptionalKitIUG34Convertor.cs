using System.Xml;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /**
   * This convertor receives a collection of OPTION_KIT_INFORMATION_ENTRY from the device,
   * and returns the status of the IUG34 if it is installed in the machine, null if not.
   * The IUG34 installed status is calculated from the following information:
   *      - If at its respective position in the acquired array, the OPTION_KIT_TYPE is 5 (Which represents IUG34.)
   *        Then you can check its status property OPTION_KIT_STATUS (Micr_3.5, Micr_4.0)
   * In case the device returns an empty Collection of OPTION_KIT_INFORMATION_ENTRY, null is returned.
   **/
    internal class OptionalKitIUG34Convertor : IPropertyConvertor
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
        }

        public object Vo2Ui(object value)
        {
            // Null means no IUG34 kit is listed, and also covers a null or non-array input.
            string IUG34InstalledStatus = null;
            OPTION_KIT_INFORMATION_ENTRY[] optionalKitList = value as OPTION_KIT_INFORMATION_ENTRY[];
            if (optionalKitList != null)
                foreach (OPTION_KIT_INFORMATION_ENTRY kit in optionalKitList)
                {
                    // The first TYPE_5 entry wins; its status enum name is returned as text and
                    // any later TYPE_5 entries are never read.
                    if (kit.type == OPTION_KIT_TYPE.TYPE_5)
                    {
                        IUG34InstalledStatus = kit.status.ToString();
                        return IUG34InstalledStatus;
                    }
                }
            return IUG34InstalledStatus;
        }

        public object Ui2Vo(object value)
        {
            // The setting is read-only in this direction, so the UI value is passed back
            // unchanged.
            return value;
        }

        private readonly System.Collections.Generic.Dictionary<string, string> _ui2Vo = new System.Collections.Generic.Dictionary<string, string>();
        private readonly System.Collections.Generic.Dictionary<string, string> _vo2Ui = new System.Collections.Generic.Dictionary<string, string>();
    }
}
