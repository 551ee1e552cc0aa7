/*
 * Group-name constants matched against the group names loaded into ModelHandler.
 */
namespace Fenvevo.Device.Controllers.RemoteFAXController
{
    public class ModelGroupName
    {
        public const string Pictor = "Pictor";
        public const string Pictor_EU = "Pictor_EU";
        public const string Sirius_Printer_1_5 = "Sirius_Printer_1_5";
        public const string Sirius_MFP_1_5 = "Sirius_MFP_1_5";
    }
}
