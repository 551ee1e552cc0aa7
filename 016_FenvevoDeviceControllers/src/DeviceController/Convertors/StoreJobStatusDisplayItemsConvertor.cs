/*
 * Supplies the store-job status display table to BaseStatusJobConverter, with Column1 and Column2
 * subclasses bound to positions 0 and 1. All conversion logic lives in the base class, including
 * the empty padding and the handling of unknown values.
 */
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class BaseStoreJobStatusDisplayItemsConvertor : BaseStatusJobConverter
    {
        public const string JOB_NAME = "Job name";
        public const string USER_NAME = "User name";
        public const string ORIGINAL_PAGES = "Original pages";
        public const string ORIGINAL_INFORMATION = "Color/Black & White";

        protected BaseStoreJobStatusDisplayItemsConvertor(int index) : base(index)
        {
        }

        protected override string[][] GetValuesArray()
        {
            // Four rows rather than five. A value outside these four member names becomes an empty
            // string in Vo2Ui and throws in Ui2Vo.
            string[][] values = new string[4][];
            values[0] = new[] { STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME.ToString(), JOB_NAME };
            values[1] = new[] { STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME.ToString(), USER_NAME };
            values[2] = new[] { STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_PAGES.ToString(), ORIGINAL_PAGES };
            values[3] = new[] { STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION.ToString(), ORIGINAL_INFORMATION };
            return values;
        }
    }

    internal class StoreJobStatusDisplayItemsConvertorColumn1 : BaseStoreJobStatusDisplayItemsConvertor
    {
        /// <summary>
        /// Position 0, so each conversion returns a single-element collection.
        /// </summary>
        private const int COLUMN_INDEX = 0;

        public StoreJobStatusDisplayItemsConvertorColumn1() : base(COLUMN_INDEX)
        {
        }
    }

    internal class StoreJobStatusDisplayItemsConvertorColumn2 : BaseStoreJobStatusDisplayItemsConvertor
    {
        private const int COLUMN_INDEX = 1;

        public StoreJobStatusDisplayItemsConvertorColumn2() : base(COLUMN_INDEX)
        {
        }
    }
}
