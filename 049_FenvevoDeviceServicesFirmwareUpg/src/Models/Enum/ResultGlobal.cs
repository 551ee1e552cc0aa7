namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models.Enum
{
    /// <summary>
    /// Outcome codes of an upgrade as UpgradeResult.Result holds them: 0 is success.
    /// </summary>
    public enum ResultGlobal
    {
        SUCCESS = 0,
        FAILURE = 1
    }
}
