/*
 * Turns one device status event from the KD service into ObjectEntry property bags keyed by DEV_*
 * names. The constructor keeps the event and its tray, toner and online fields in private
 * properties. Each Get method then reads one of those fields, builds a fresh ObjectEntry for the
 * given device id, and returns null when its source field is null. The getters only read that
 * state, so they can be called in any order and more than once.
 */
using Fenvevo.Device.Data.DeviceInfoData;
using System;
using System.Collections;
using log4net;

namespace Fenvevo.Device.Services.DeviceKDService
{
    public class KDServiceAdapter
    {
        private ILog logger = LogManager.GetLogger("fenvevo.log");

        private KDServiceInterface.Data.DeviceStatusInformationEvent DeviceStatusInfo { get; set; }
        private KDServiceInterface.Data.AlertInformation[] AlertInfo { get; set; }
        private KDServiceInterface.Data.InputTrayRemainInformation[] InputTrayRemainInfo { get; set; }
        private KDServiceInterface.Data.TonerRemainInformation[] TonerRemainInfo { get; set; }
        private string IsOnline { get; set; }
        private const string black = "BLACK";
        private const string cyan = "CYAN";
        private const string magenta = "MAGENTA";
        private const string yellow = "YELLOW";

        /// <summary>
        /// The event must not be null, because its members are read here straight away.
        /// </summary>
        public KDServiceAdapter(KDServiceInterface.Data.DeviceStatusInformationEvent deviceStatusInfo)
        {
            DeviceStatusInfo = deviceStatusInfo;
            AlertInfo = deviceStatusInfo.AlertInformation;
            InputTrayRemainInfo = deviceStatusInfo.InputTrayRemainInformation;
            TonerRemainInfo = deviceStatusInfo.TonerRemainInformation;
            IsOnline = deviceStatusInfo.IsOnline;
        }

        /// <summary>
        /// Returns null when the event has no toner array; an empty array still yields an entry
        /// holding four zeros.
        /// </summary>
        public Fenvevo.Device.Data.DeviceInfoData.ObjectEntry GetTonerRemainInfo(string deviceId)
        {
            logger.DebugFormat("KDsAdapter.GetTonerRemainInfo started for device {0}", deviceId);
            ObjectEntry entry = new ObjectEntry(deviceId);

            if (TonerRemainInfo != null)
            {
                // Slots are fixed as cyan, magenta, yellow, black. A colour absent from the event
                // stays 0, toner types other than the four constants are ignored, and a repeated
                // type overwrites the earlier one. For example, BLACK 80 then CYAN 40 gives [40,
                // 0, 0, 80].
                int[] remain = new int[4];
                foreach (var remainInfo in TonerRemainInfo)
                {
                    switch (remainInfo.TonerType)
                    {
                        case cyan:
                            remain[0] = remainInfo.Remain;
                            break;
                        case magenta:
                            remain[1] = remainInfo.Remain;
                            break;
                        case yellow:
                            remain[2] = remainInfo.Remain;
                            break;
                        case black:
                            remain[3] = remainInfo.Remain;
                            break;
                    }
                }

                logger.Debug(deviceId + ":");
                logger.DebugFormat("KDsAdapter.GetTonerRemainInfo Toner remain array is {0}", remain);

                // Building the ArrayList from the int array boxes each of the four levels into a
                // list that keeps the same slot order.
                entry.Properties.Add("DEV_TONERCURRENTLEVEL", new ArrayList(remain));
            }
            else
            {
                logger.Debug("KDsAdapter.GetTonerRemainInfo TonerRemainInfo is empty");
                return null;
            }
            return entry;
        }

        public Fenvevo.Device.Data.DeviceInfoData.ObjectEntry GetInputTrayRemainInformation(string deviceId)
        {
            logger.DebugFormat("KDsAdapter.GetInputTrayRemainInformation started for device {0}", deviceId);
            ObjectEntry entry = new ObjectEntry(deviceId);
            ArrayList inputModelName = new ArrayList();
            ArrayList inputCurrentLevel = new ArrayList();
            ArrayList inputMaxCapacity = new ArrayList();

            // A non-null but empty tray array still produces an entry whose three lists are empty.
            if (InputTrayRemainInfo != null)
            {
                // Each tray appends exactly one element to each of the three lists, so index i in
                // every list refers to the same tray, in the event's order.
                foreach (var InputTrayRemain in InputTrayRemainInfo)
                {
                    inputModelName.Add(InputTrayRemain.GeneralName);
                    inputMaxCapacity.Add(InputTrayRemain.PaperRemain.Level);
                    inputCurrentLevel.Add(InputTrayRemain.PaperRemain.PaperRemainExistType);
                }

                logger.DebugFormat("KDsAdapter.GetInputTrayRemainInformation inputModelName array is {0}", inputModelName);
                logger.DebugFormat("KDsAdapter.GetInputTrayRemainInformation inputMaxCapacity array is {0}", inputMaxCapacity);
                logger.DebugFormat("KDsAdapter.GetInputTrayRemainInformation inputCurrentLevel array is {0}", inputCurrentLevel);

                entry.Properties.Add("DEV_INPUTMODELNAME", inputModelName);
                entry.Properties.Add("DEV_INPUTCURRENTLEVEL", inputMaxCapacity);
                entry.Properties.Add("DEV_INPUTMAXCAPACITY", inputCurrentLevel);

            }
            else
            {
                logger.DebugFormat("KDsAdapter.GetInputTrayRemainInformation: InputTrayRemainInfo is empty");
                return null;
            }

            return entry;
        }

        public Fenvevo.Device.Data.DeviceInfoData.ObjectEntry GetStatusInformation(string deviceId)
        {
            logger.DebugFormat("KDsAdapter.GetStatusInformation started for device {0}", deviceId);
            ObjectEntry entry = new ObjectEntry(deviceId);

            // status available is "Ready", "Not Connected"
            if (DeviceStatusInfo.IsOnline != null)
            {
                // Defaults to "Not Connected"; only the exact, case-sensitive value "TRUE" changes
                // it.
                string status = "Not Connected";

                // An empty string passes the null check above but is skipped here, so it reports
                // "Not Connected" rather than returning null.
                if (DeviceStatusInfo != null && !String.IsNullOrEmpty(DeviceStatusInfo.IsOnline))
                {
                    var result = DeviceStatusInfo.IsOnline;
                    switch (result)
                    {
                        case "TRUE":
                            status = "Ready";
                            break;
                        default:
                            break;
                    }
                }

                // The status is stored as a plain string, unlike the toner and tray getters, which
                // store ArrayLists.
                entry.Properties.Add("DEV_STATUS", status);
                logger.Debug(deviceId + ":");
                logger.DebugFormat("KDsAdapter.GetStatusInformation status is {0}", status);

            }
            else
            {
                // Only a null IsOnline takes this path; a caller gets null here, whereas any
                // non-null value, even an empty one, produces an entry.
                logger.Debug("KDsAdapter.GetStatusInformation IsOnline is empty");
                return null;
            }
            return entry;
        }
    }
}
