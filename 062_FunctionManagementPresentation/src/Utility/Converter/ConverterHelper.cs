/*
 * Exposes one shared instance of each display converter through static properties, so callers
 * across the presentation layer reuse a single lookup table instead of rebuilding it. Each Lazy
 * wrapper builds its instance on the first read of the matching property and keeps it for the rest
 * of the process. Lazy's default mode lets only one thread run the factory, so concurrent first
 * reads get the same object.
 */
using System;

namespace FunctionManagement.Presentation.Utility.Converter
{
    public sealed class ConverterHelper
    {

        /// <summary>
        /// Construction runs once, so any resource strings a converter copies in its constructor
        /// keep the values they had at that first access.
        /// </summary>
        private static readonly Lazy<OptionKitTypeToStringConverter> OptionKitTypeToStringConverterInstance = new Lazy<OptionKitTypeToStringConverter>(() => new OptionKitTypeToStringConverter());
        private static readonly Lazy<OptionKitTypeToLocalizedStringConverter> OptionKitTypeToLocalizedStringConverterInstance = new Lazy<OptionKitTypeToLocalizedStringConverter>(() => new OptionKitTypeToLocalizedStringConverter());
        private static readonly Lazy<OptionKitStatusTypeToStringConverter> OptionKitStatusTypeToStringConverterInstance = new Lazy<OptionKitStatusTypeToStringConverter>(() => new OptionKitStatusTypeToStringConverter());
        private static readonly Lazy<ActivateModeTypeToStringConverter> LicenseToStringConverterInstance = new Lazy<ActivateModeTypeToStringConverter>(() => new ActivateModeTypeToStringConverter());
        private static readonly Lazy<OperationResultToStringConverter> OperationResultToStringConverterInstance = new Lazy<OperationResultToStringConverter>(() => new OperationResultToStringConverter());
        private static readonly Lazy<InnerDeviceToListViewItemConverterWithResult> InnerDeviceToListViewItemConverterWithResultInstance = new Lazy<InnerDeviceToListViewItemConverterWithResult>(() => new InnerDeviceToListViewItemConverterWithResult());

        public static OptionKitTypeToStringConverter OptionKitTypeToStringConverter { get => OptionKitTypeToStringConverterInstance.Value; }
        public static OptionKitTypeToLocalizedStringConverter OptionKitTypeToLocalizedStringConverter { get => OptionKitTypeToLocalizedStringConverterInstance.Value; }
        public static OptionKitStatusTypeToStringConverter OptionKitStatusTypeToStringConverter { get => OptionKitStatusTypeToStringConverterInstance.Value; }
        /// <summary>
        /// Despite the name LicenseToStringConverter, this property returns the ActivationMode
        /// converter.
        /// </summary>
        public static ActivateModeTypeToStringConverter LicenseToStringConverter { get => LicenseToStringConverterInstance.Value; }
        public static OperationResultToStringConverter OperationResultToStringConverter { get => OperationResultToStringConverterInstance.Value; }
        public static InnerDeviceToListViewItemConverterWithResult InnerDeviceToListViewItemConverterWithResult { get => InnerDeviceToListViewItemConverterWithResultInstance.Value; }

    }
}
