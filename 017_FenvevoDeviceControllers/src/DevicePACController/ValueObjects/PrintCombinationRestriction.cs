namespace Fenvevo.Device.Controllers.DevicePACController.ValueObjects
{
    /// <summary>
    /// Values rely on default numbering: Off is 0, then 1, 2.
    /// </summary>
    public enum PrintCombinationRestriction
    {
        Off,
        Permit_combine_only,
        Permit_4_1_8_1_only,
        // the later spellings 033's restrictions section names: 2 in 1 and 4 in 1, or 4 in 1 only
        Permit2in1AndEcoPrint4in1,
        PermitEcoPrint4in1
    }
}
