namespace Fenvevo.Device.Controllers.DevicePACController.ValueObjects
{
    /// <summary>
    /// Values rely on default numbering: Off is 0, then 1, 2.
    /// </summary>
    public enum PrintCombinationRestriction
    {
        Off,
        Permit_combine_only,
        Permit_4_1_8_1_only
    }
}
