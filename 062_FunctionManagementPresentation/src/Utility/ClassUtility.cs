/*
 * Turns controller result and reason codes into localized display text, and holds small static
 * helpers for the UI: trial-license fields read from an IOptionalKit, flipping sort order, reading
 * a file in shared mode and stripping hyphens. The members keep no state, so they can be called in
 * any order. The Reason overload is also used by the CSV export and PropertyRetriever, so all of
 * them show the same wording.
 */
namespace FunctionManagement.Presentation.Utility {
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    using FunctionManagement.Controller.Data;
    using FunctionManagement.Presentation.Resources.Strings;

    using Fenvevo.Device.Applications.CommonDeviceProperties;

    public sealed class ClassUtility {
        #region Public Methods

        public static string GetLocalizedStringResultByCode(Result code) {
            // This stays null for any Result value not listed below, so an unhandled code gives
            // null rather than empty text.
            string result = null;

            switch (code) {
                case Result.Success:
                    result = StringResource.OPTIONAL_FUNCTION_OPERATION_RESULT_SUCCESS;
                    break;

                case Result.Failed:
                    result = StringResource.OPTIONAL_FUNCTION_OPERATION_RESULT_FAILED;
                    break;

                case Result.Canceled:
                    result = StringResource.OPTIONAL_FUNCTION_OPERATION_RESULT_CANCELED;
                    break;

                // None gives an empty string, unlike unlisted values, which give null.
                case Result.None:
                    result = String.Empty;
                    break;
            }

            return result;
        }

        public static string GetLocalizedStringReasonByCode(ResultObject code) {
            // Unpacks a ResultObject so that its device status reaches the DeviceStatusError
            // message.
            return GetLocalizedStringReasonByCode(code.Reason, code.DeviceStatus);
        }

        public static string GetLocalizedStringReasonByCode(Reason code, string deviceStatus = null) {
            switch (code) {
                case Reason.AuthError:
                    return StringResource.OPTIONAL_FUNCTION_REASON_AUTH_ERROR;

                case Reason.Canceled:
                    return StringResource.OPTIONAL_FUNCTION_REASON_CANCEL;

                case Reason.DeviceStatusError:
                    // Only this case uses deviceStatus: the status is passed through
                    // LocalizeManager and placed into the resource's format placeholder. The other
                    // cases ignore it.
                    return String.Format(StringResource.OPTIONAL_FUNCTION_REASON_DEVICE_STATUS_ERROR, LocalizeManager.GetLocalized(deviceStatus));

                case Reason.TrialModeOperationNotSupported:
                    return StringResource.OPTIONAL_FUNCTION_REASON_TRIAL_MODE_NOT_SUPPORTED_ERROR;

                case Reason.NotSupported:
                    return StringResource.OPTIONAL_FUNCTION_REASON_NOT_SUPPORTED_ERROR;

                case Reason.InformationOfOtherOptionalFunctionHasBeenChanged:
                    return String.Empty;

                case Reason.Timeout:
                    return StringResource.OPTIONAL_FUNCTION_REASON_TIMEOUT;

                case Reason.None:
                    return String.Empty;

                case Reason.FailedToSendWithEnhancedWsdOverSsl:
                    return StringResource.OPTIONAL_FUNCTION_REASON_FAIL_TO_SEND_WITH_ENHANCED_WSD_OVER_SSL;

                case Reason.InvalidLicenseKey:
                    return StringResource.OPTIONAL_FUNCTION_REASON_REASON_INVALID_LICENSE_KEY;

                // Unknown and any unlisted Reason share this text. C# matches case labels wherever
                // default sits, so the three cases after it are still reached.
                case Reason.Unknown:
                default:
                    return StringResource.OPTIONAL_FUNCTION_REASON_UNKNOWN;

                case Reason.AlreadyActivated:
                    return StringResource.OPTIONAL_FUNCTION_REASON_ALREADY_ACTIVATED_ERROR;

                case Reason.NoMoreTrials:
                    return StringResource.OPTIONAL_FUNCTION_REASON_NO_MORE_TRIALS;

                case Reason.SsdHddNotInstalled:
                    return StringResource.OPTIONAL_FUNCTION_SSD_HDD_NOT_INSTALLED_ERROR;
            }
        }

        /// <summary>
        /// Any license other than a trial gives empty text. For a trial, the count uses the
        /// invariant culture, so 3 becomes "3" whatever the UI language.
        /// </summary>
        public static string GetRemainingNumberOfTrial(IOptionalKit optionalKit) {
            if (optionalKit.License != ActivationMode.Trial) {
                return String.Empty;
            }

            return optionalKit.RemainingNumberOfTrial.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetExpirationDateOfTrial(IOptionalKit optionalKit) {
            string result = String.Empty;

            if (optionalKit.License == ActivationMode.Trial) {
                if (optionalKit.ExpirationDateOfTrial.HasValue) {
                    // Unlike the trial count, the date uses the current culture's short date
                    // pattern. A trial with no expiration date gives empty text.
                    result = optionalKit.ExpirationDateOfTrial.Value.ToShortDateString();
                }
            }

            return result;
        }

        public static SortOrder GetOppositeSortOrder(SortOrder sortOrder) {
            // Anything other than Ascending, including SortOrder.None, flips to Ascending.
            return sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
        }

        public static string[] ReadAllLinesFromFile(string fileName) {
            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing.
            using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                var sr = new StreamReader(fileStream);
                // This splits only on Environment.NewLine and keeps empty entries. Text ending
                // with a newline gives a trailing empty string, and where NewLine is "\r\n", lines
                // separated by a bare "\n" stay joined.
                return sr.ReadToEnd().Split(new[] {Environment.NewLine}, StringSplitOptions.None);
            }
        }

        public static string RemoveHyphenFromText(string text) {
            // Null passes through unchanged. Otherwise every hyphen is removed, so "AB-12-CD"
            // becomes "AB12CD".
            if (text == null) {
                return null;
            }

            return text.Replace("-", String.Empty);
        }

        #endregion
    }
}
