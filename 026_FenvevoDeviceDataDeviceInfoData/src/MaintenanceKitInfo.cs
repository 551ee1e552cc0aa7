/*
 * Holds one maintenance kit's values for a device as public fields, with no behaviour or
 * validation.
 */
using System;


namespace Fenvevo.Device.Data.DeviceInfoData
{
    public class MaintenanceKitInfo
    {
        public String DeviceID;
        public String MkKitInfoName;
        public Int32 MkKitInfoType;
        public Int32 MkKitInfoUtilization;
        public Int32 MkKitInfoCurrentCounter;
        public Int32 MkKitInfoPresetCounter;
    }
}
