using System;

namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models.Enum
{
    /// <summary>
    /// Enum used to match a device to an specific generation
    /// </summary>
    [Flags]
    public enum DeviceGeneration
    {
        /// <summary>
        /// These values are bit flags; a device may match several generations.
        /// </summary>
        Unknown = 0,
        SF = 1,
        WC1 = 2,
        WC2Falcon3 = 4,
        WC2Stratos = 8,
        WC3Cassiopeia = 16,
        WC3Saturn = 32,
        /// <summary>
        /// WC2 and WC3 are unions of their sub-generations, so they are tested with a bitwise AND.
        /// </summary>
        WC2 = WC2Falcon3 | WC2Stratos,
        WC3 = WC3Cassiopeia | WC3Saturn,
        RALVIRIX = 64,
        GDI2 = 128,
        GDI3 = 256,
        /// <summary>
        /// All leaves out RALVIRIX, so RALVIRIX devices never match a test against All.
        /// </summary>
        All = WC1 | WC2Falcon3 | WC2Stratos | WC3Cassiopeia | WC3Saturn | SF | GDI2 | GDI3
    }
}
