using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Account.Controllers.AccountController
{
    /// <summary>
    /// The account (job accounting) side of a device model: its generation, which decides how
    /// the individual address book's accounts dialog checks the account names (SF devices).
    /// </summary>
    public class AccountModel
    {
        public enum DeviceGenerations
        {
            Unknown,
            SF,
            WC
        }

        public DeviceGenerations DeviceGeneration { get; set; }
    }

    /// <summary>The account controller's model lookup.</summary>
    public static partial class AccountController
    {
        /// <summary>
        /// The account model of a device model, from the generation the device controller reports
        /// (048's lookup): SF for the SF generation, WC for any other known one, null when unknown.
        /// </summary>
        public static AccountModel GetDeviceModel(string modelName)
        {
            DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(modelName);
            if (generation == DeviceGeneration.Unknown)
            {
                return null;
            }
            return new AccountModel
            {
                DeviceGeneration = generation == DeviceGeneration.SF ? AccountModel.DeviceGenerations.SF : AccountModel.DeviceGenerations.WC
            };
        }
    }
}

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// The account application's shared state: RefreshFromDevice asks that the accounts be read
    /// from the device rather than the workspace the next time they are listed.
    /// </summary>
    public partial class AccountInfo
    {
        public static bool RefreshFromDevice { get; set; }
    }
}
