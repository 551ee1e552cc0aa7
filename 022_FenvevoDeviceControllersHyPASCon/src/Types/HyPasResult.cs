/*
 * Defines the result and reason codes of the HyPAS operations, carried together with an optional
 * device status in HyPasResult. The two static classes give other names to the same numbers for
 * the web-service controller, so values can be passed between the two naming schemes without
 * conversion.
 */
namespace Fenvevo.Device.Controllers.HyPASController.Types
{
    /// <summary>
    /// The outcome of an install, activation, deactivation or uninstall: Result (0 success,
    /// 1 failed, 2 cancelled) and the Reason of a failure.
    /// </summary>
    public class HyPasResult
    {
        public const int SUCCESS = 0;
        public const int FAIL = 1;
        public const int ABORTED = 2;

        public const int REASON_NONE = 0;
        public const int REASON_AUTH_FAIL = 1;
        public const int REASON_DEVICE_CMD_ERROR = 2;
        public const int REASON_DEVICE_STATUS_ERROR = 3;
        public const int REASON_OTHER = 4;
        public const int REASON_DEVICE_TIMEOUT = 5;
        public const int REASON_FILE_ERROR = 6;
        public const int REASON_NOT_INSTALLED = 7;
        public const int REASON_DEVICE_MAX_APP = 8;
        public const int REASON_CATEGORY_OVERLAPPED = 10;
        public const int REASON_INVALID_ACTIVATION_KEY = 11;

        /// <summary>
        /// A plain int that is never validated; only the constants above have meaning.
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// Read together with Result; REASON_NONE goes with SUCCESS.
        /// </summary>
        public int Reason { get; set; }

        /// <summary>The device's status (a localization key) with REASON_DEVICE_STATUS_ERROR.</summary>
        public string DeviceStatus { get; set; }

        /// <summary>
        /// DeviceStatus is left out of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Result={0} Reason={1}", Result, Reason);
        }
    }

    /// <summary>The web-service controller's names of HyPasResult.Result.</summary>
    public static class CheckHyPasResult
    {
        public const int SUCCESS = HyPasResult.SUCCESS;
        /// <summary>
        /// ERROR and AN_ERROR_OCCURED both equal FAIL, so a reader cannot tell them apart.
        /// </summary>
        public const int ERROR = HyPasResult.FAIL;
        public const int AN_ERROR_OCCURED = HyPasResult.FAIL;
        public const int CANCEL = HyPasResult.ABORTED;
    }

    /// <summary>The web-service controller's names of HyPasResult.Reason.</summary>
    public static class CheckHyPasReason
    {
        public const int OK = HyPasResult.REASON_NONE;
        public const int LOGINFAILURE = HyPasResult.REASON_AUTH_FAIL;
        /// <summary>
        /// PANEL and EXCEPTIONTIMEOUTFAILURE both equal REASON_DEVICE_TIMEOUT. Because they are the
        /// same constant, one switch cannot use both as case labels.
        /// </summary>
        public const int PANEL = HyPasResult.REASON_DEVICE_TIMEOUT;
        public const int INVALIDDEVICEFAILURE = HyPasResult.REASON_DEVICE_STATUS_ERROR;
        public const int DATATYPEFAILURE = HyPasResult.REASON_OTHER;
        public const int EXCEPTIONTIMEOUTFAILURE = HyPasResult.REASON_DEVICE_TIMEOUT;
        public const int CMDCANCEL = HyPasResult.REASON_FILE_ERROR;
        public const int APPNOTINSTALLEDFAILURE = HyPasResult.REASON_NOT_INSTALLED;
        public const int MAXAPPDFAILURE = HyPasResult.REASON_DEVICE_MAX_APP;
    }
}
