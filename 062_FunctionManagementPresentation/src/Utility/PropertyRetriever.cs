/*
 * Reads one display value from an IInnerDevice, chosen by an InnerDevicePropertyName. Plain text
 * properties come back as stored. The operation result and the reason go through the same
 * converters the CSV export uses, so both show matching wording.
 */
namespace FunctionManagement.Presentation.Utility {
    using System;

    using FunctionManagement.Presentation.UI.Wizard.Model;
    using FunctionManagement.Presentation.Utility.Converter;

    public sealed class PropertyRetriever {
        #region Public Methods

        public static string PropertyValue(IInnerDevice device, InnerDevicePropertyName propertyName) {
            string propertyValue;

            switch (propertyName) {
                case InnerDevicePropertyName.DeviceId:
                    propertyValue = device.DeviceId;
                    break;

                case InnerDevicePropertyName.DisplayName:
                    propertyValue = device.DisplayName;
                    break;

                case InnerDevicePropertyName.IpAddress:
                    propertyValue = device.IpAddress;
                    break;

                case InnerDevicePropertyName.HostName:
                    propertyValue = device.HostName;
                    break;

                case InnerDevicePropertyName.ModelName:
                    propertyValue = device.ModelName;
                    break;

                case InnerDevicePropertyName.SerialNumber:
                    propertyValue = device.SerialNumber;
                    break;

                case InnerDevicePropertyName.LicenseKey:
                    propertyValue = device.LicenseKey;
                    break;

                // Result is turned into text by OperationResultToStringConverter rather than
                // returned as the raw enum value.
                case InnerDevicePropertyName.Result:
                    propertyValue = ConverterHelper.OperationResultToStringConverter.GetString(device.OperationResult);
                    break;

                case InnerDevicePropertyName.Reason:
                    // The reason text includes the device status only when the reason is
                    // DeviceStatusError; other reasons ignore it.
                    propertyValue = ClassUtility.GetLocalizedStringReasonByCode(device.Reason, device.DeviceStatus);
                    break;

                default:
                    // A property name with no case here throws rather than returning null or empty
                    // text.
                    throw new ArgumentException("propertyName was not found");
            }

            return propertyValue;
        }

        #endregion
    }
}
