namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// Kinds of the function buttons in the home menu's main area: the device's own names first,
    /// then the names the operation panel settings screen uses.
    /// </summary>
    public enum HomeMenuMainFunctionalityAreaItemType
    {
        COPY,
        SEND,
        FAX,
        FAX_BOX,
        FAX_POLLING_BOX,
        JOB_BOX,
        CUSTOM_BOX,
        REMOVABLE_MEMORY,
        INTERNET,
        PULL_PRINT,
        SCAN_TO_ME_EMAIL,
        SCAN_TO_ME_SMB,
        BOX_TO_ME_EMAIL,
        BOX_TO_ME_SMB,
        FIERY,
        PROGRAM,
        APPLICATION,
        WIZARD,
        CopyProgram,
        SendProgram,
        FaxProgram,
        FaxBoxProgram,
        JobBoxProgram,
        CustomBoxProgram,
        RemovableMemoryProgram,
        InternetBrowser,
        PullPrint,
        ScanToMeEmail,
        ScanToMeSmb,
        BoxToMeEmail,
        BoxToMeSmb,
        PrintingSystem,
        PanelProgram,
        Application,
        RegisteredPanelProgram,
        RegisteredApplication
    }
}
