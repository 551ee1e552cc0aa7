/*
 * Supplies the send-job status display table to BaseStatusJobConverter and binds it to column 0 or
 * 1. Its user name, job name and Color/Black & White strings match those of the print table. Each
 * converter instance builds its own maps, so the shared strings do not collide.
 */
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class BaseSendJobStatusDisplayItemsConvertor : BaseStatusJobConverter
    {
        public const string DESTINATION = "Destination";
        public const string USER_NAME = "User name";
        public const string JOB_NAME = "Job name";
        public const string ORIGINAL_PAGES = "Original pages";
        public const string ORIGINAL_INFORMATION = "Color/Black & White";

        protected BaseSendJobStatusDisplayItemsConvertor(int index) : base(index)
        {
        }

        /// <summary>
        /// Five pairs, from SEND_JOB_STATUS_DISPLAY_ITEM_TYPE member names to display text;
        /// Initialize reads this once per instance to build both maps.
        /// </summary>
        protected override string[][] GetValuesArray()
        {
            string[][] values = new string[5][];
            values[0] = new[] { SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.DESTINATION.ToString(), DESTINATION };
            values[1] = new[] { SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME.ToString(), USER_NAME };
            values[2] = new[] { SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME.ToString(), JOB_NAME };
            values[3] = new[] { SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_PAGES.ToString(), ORIGINAL_PAGES };
            values[4] = new[] { SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION.ToString(), ORIGINAL_INFORMATION };
            return values;
        }
    }

    internal class SendJobStatusDisplayItemsConvertorColumn1 : BaseSendJobStatusDisplayItemsConvertor
    {
        private const int COLUMN_INDEX = 0;

        public SendJobStatusDisplayItemsConvertorColumn1() : base(COLUMN_INDEX)
        {
        }
    }

    internal class SendJobStatusDisplayItemsConvertorColumn2 : BaseSendJobStatusDisplayItemsConvertor
    {
        /// <summary>
        /// Column 1 reads and writes the second slot, so its results are two-element collections
        /// with an empty first entry.
        /// </summary>
        private const int COLUMN_INDEX = 1;

        public SendJobStatusDisplayItemsConvertorColumn2() : base(COLUMN_INDEX)
        {
        }
    }
}
