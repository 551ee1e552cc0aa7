using System;

namespace FunctionManagement.Controller.Data
{
    /// <summary>
    /// An optional function (option kit) of a device with its state, as the option-kit services
    /// report it.
    /// </summary>
    public interface IOptionalKit
    {
        OptionKitType Type { get; set; }
        OptionKitStatusType Status { get; set; }
        ActivationMode License { get; set; }
        uint RemainingNumberOfTrial { get; set; }
        DateTime? ExpirationDateOfTrial { get; set; }
    }

    /// <summary>
    /// The option kits. The presentation names them by their product names (DataSecurityKit,
    /// Ug33, ...), the controller by the device's kit names: each second name is the same kit.
    /// </summary>
    public enum OptionKitType
    {
        SecurityKit,
        DocumentGuardKit,
        InternetFaxKit,
        IcCardAuthenticationKit,
        ThinprintKit,
        PrinterEmulationKit,
        SecurityKitF,
        SearchablePdfKit,
        Fips1402IpsecKit,
        DataSecurityKit = SecurityKit,
        PrintedDocumentGuardKit = DocumentGuardKit,
        InternetFAXKit = InternetFaxKit,
        CardAuthenticationKit = IcCardAuthenticationKit,
        Ug33 = ThinprintKit,
        Ug34 = PrinterEmulationKit,
        DataSecurityKitF = SecurityKitF,
        ScanPrivateExtensionKit = SearchablePdfKit
    }

    public enum OptionKitStatusType
    {
        NotInstalled,
        Installed
    }

    /// <summary>
    /// The licence of a kit: none, official (perpetual) or trial; Unknown where the device gives
    /// no mode.
    /// </summary>
    public enum ActivationMode
    {
        None,
        Official,
        Trial,
        Unknown,
        NON_ACTIVATED = None,
        Perpetual = Official,
        TRIAL = Trial,
        PERMANET = Official
    }

    public enum Result
    {
        NoResult,
        Success,
        Failed,
        Cancelled,
        None = NoResult,
        Canceled = Cancelled,
        SUCCESS = Success,
        FAIL = Failed,
        OK = Success
    }

    /// <summary>
    /// Why an operation failed. The presentation and the controller name some reasons each in
    /// their own spelling: each second name is the same reason.
    /// </summary>
    public enum Reason
    {
        None,
        Cancel,
        DeviceStatusError,
        Unknown,
        AuthenticationError,
        TrialModeNotSupportedError,
        Timeout,
        FailedToSendDataWithEnhancedWSDoverSSL,
        InvalidLicenseKey,
        NotSupportedError,
        AlreadyActivated,
        NoMoreTrialIsRemained,
        SsdHddNotInstalledError,
        InformationOfOtherOptionalFunctionHasBeenChanged,
        AuthError = AuthenticationError,
        Canceled = Cancel,
        TrialModeOperationNotSupported = TrialModeNotSupportedError,
        NotSupported = NotSupportedError,
        FailedToSendWithEnhancedWsdOverSsl = FailedToSendDataWithEnhancedWSDoverSSL,
        NoMoreTrials = NoMoreTrialIsRemained,
        SsdHddNotInstalled = SsdHddNotInstalledError,
        UNKNOWN = Unknown,
        USER_CANCELLED = Cancel,
        SECURED_PROTOCOL_DISABLED = FailedToSendDataWithEnhancedWSDoverSSL,
        OPTION_KIT_NOT_FOUND = NotSupportedError,
        LICENSE_ALREADY_ACTIVATED = AlreadyActivated,
        FUNC_TrialNotSupported = TrialModeNotSupportedError
    }
}
