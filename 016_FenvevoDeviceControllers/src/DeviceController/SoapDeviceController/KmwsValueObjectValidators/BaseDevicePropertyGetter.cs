/*
 * Reads device facts through an IDeviceController and reduces each one to a plain value: tray
 * capacity, fax and finisher presence, fax firmware version, disk presence and a job-log limit.
 * Each method asks for one or more properties and treats a null or error result as not available,
 * returning 0, false or null. GetDefaultInputTrayCapacity alone chains its calls. It finds the
 * default tray's string in the display tray list and uses that index into the parallel capacity
 * list. The getter keeps no state beyond the controller given at construction.
 */
using System.Linq;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.DeviceController;
using System;

namespace Fenvevo.Device.Controllers.DeviceController.SoapDeviceController.KmwsValueObjectValidators
{
    internal class BaseDevicePropertyGetter
    {
        /// <summary>
        /// Set once at construction, and every query goes through it.
        /// </summary>
        private readonly IDeviceController _deviceController;

        public IDeviceController DeviceController
        {
            get { return _deviceController; }
        }

        public BaseDevicePropertyGetter(IDeviceController deviceController)
        {
            _deviceController = deviceController;
        }

        public uint GetDefaultInputTrayCapacity()
        {
            // Stays 0 if any of the three lookups fails, if the tray is not in the list, or if the
            // capacity text does not parse.
            uint capacity = 0;
            // get this device applicable tray integer ids
            RequestResult deviceTrayIds = _deviceController.GetProperty(DeviceProperty.DEFAULT_TRAY_INTEGER_IDS) as RequestResult;
            if (deviceTrayIds != null && !deviceTrayIds.isError())
            {
                // get UI displayed tray strings list that used in properties
                // and the string value for default tray id 
                RequestResult trayStringForDislplay = _deviceController.GetProperty(DeviceProperty.TRAY_STRING_LIST) as RequestResult;
                if (trayStringForDislplay != null && !trayStringForDislplay.isError() &&
                    trayStringForDislplay.VectorValue != null)
                {
                    int default_tray_index = 0;
                    bool found = false;

                    // get default tray string for tray list
                    foreach (string cheking in trayStringForDislplay.VectorValue)
                    {
                        // The default tray's StringValue is compared ordinally, so case and
                        // spacing must match the list entry exactly.
                        if (String.CompareOrdinal(deviceTrayIds.StringValue , cheking) == 0)
                        {
                            found = true;
                            break;
                        }
                        default_tray_index++;
                    }

                    // use tray's index get tray's capacity integer id
                    RequestResult rrtTrayCapacityVector = _deviceController.GetProperty(DeviceProperty.TRAY_CAPACITY_INTEGER_ID_LIST) as RequestResult;
                    // found is needed because a miss leaves default_tray_index equal to the tray
                    // list's length, which could still be a valid index into the capacity list.
                    // Example: default "C" in the list {"A","B","C"} gives index 2, and the
                    // capacity list {"250","500","1500"} then gives 1500.
                    if (rrtTrayCapacityVector != null && !rrtTrayCapacityVector.isError() &&
                        rrtTrayCapacityVector.VectorValue != null && found && default_tray_index < rrtTrayCapacityVector.VectorValue.Count)
                    {
                        UInt32.TryParse(rrtTrayCapacityVector.VectorValue[default_tray_index].ToString(), out capacity);
                    }
                }
            }
            return capacity;
        }

        public bool IsFaxBoardInstalled()
        {
            bool faxInstalled = false;
            RequestResult rrobj = _deviceController.GetProperty(DeviceProperty.IS_FAX_INSTALLED) as RequestResult;
            if (rrobj != null && !rrobj.isError())
            {
                // Only the exact text "Yes" counts; any other value, including "yes", gives false.
                faxInstalled = String.CompareOrdinal(rrobj.StringValue, "Yes") == 0;
            }
            return faxInstalled;
        }

        public bool IsFinisherAttached()
        {
            bool finisherAttached = false;
            RequestResult rrobj = _deviceController.GetProperty(DeviceProperty.FINISHER_INSTALLED) as RequestResult;
            if (rrobj != null && !rrobj.isError())
            {
                // Reads getValue() rather than StringValue but applies the same exact "Yes" test.
                finisherAttached = String.CompareOrdinal(rrobj.getValue().ToString(), "Yes") == 0;
            }
            return finisherAttached;
        }

        public string GetFaxSystemFirmwareVersion()
        {
            string swVersion = null;
            RequestResult rrobj = _deviceController.GetProperty(DeviceProperty.FAX_VERSION) as RequestResult;
            if (rrobj != null && !rrobj.isError())
            {
                swVersion = rrobj.StringValue;
            }
            return swVersion;
        }
        public bool HasHddOrSsd()
        {
            bool hdInstalled = false;
            RequestResult rrobj = _deviceController.GetProperty(DeviceProperty.HARD_DISK_PRESENT) as RequestResult;
            if (rrobj != null && !rrobj.isError())
            {
                hdInstalled = String.CompareOrdinal(rrobj.getValue().ToString(), "Yes") == 0;
            }
            return hdInstalled;
        }

        public UInt32 GetMaximumNumberJobLog()
        {
            UInt32 maxJobEntries = 0;
            RequestResult rrobj = _deviceController.GetProperty(DeviceProperty.LIMIT_JOB_LOG_ENTRIES) as RequestResult;
            if (rrobj != null && !rrobj.isError() &&
                    rrobj.VectorValue != null)
            {
                // The last entry of the vector is taken as the maximum, and text that does not
                // parse as an unsigned integer leaves the result at 0.
                UInt32.TryParse((rrobj.VectorValue[(rrobj.VectorValue.Count - 1)]).ToString(),
                    out maxJobEntries);
            }
            return maxJobEntries;
        }
    }
}
