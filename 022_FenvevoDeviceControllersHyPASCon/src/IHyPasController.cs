using Fenvevo.Device.Controllers.HyPASController.Operators;
using Fenvevo.Device.Controllers.HyPASController.Types;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.HyPASController
{

    /// <summary>
    /// Interface for sending and modifying data during polling
    /// </summary>

    public interface IHyPasController
    {
        /// <summary>
        /// Used for polling authenticate
        /// </summary>
        int PollInterval { get; set; }

        /// <summary>
        /// The w8 loop polling timeout settings
        /// </summary>
        int PollTimeout { get; set; }

        /// <summary>
        /// Timeout for getting status
        /// </summary>
        int StatusCheckTimeout { get; set; }

        /// <summary>
        /// Install hypas application
        /// </summary>
        HyPasResult Install(string packageFile, string ippPath);

        /// <summary>
        /// Activate Hypas application
        /// </summary>
        HyPasResult Activate(string serialNumber, string applicationId, string activationCode, string ippPath, bool isAfterInstall);

        /// <summary>
        /// Deactivate hypas application
        /// </summary>
        HyPasResult Deactivate(string serialNumber, string applicationId, string activationCode, string ippPath);

        /// <summary>
        /// Uninstall Hypas application
        /// </summary>
        HyPasResult Uninstall(string applicationId, string ippPath);

        /// <summary>
        /// Retrieves a list of installed applications
        /// </summary>
        List<ApplicationValue> GetInstalledApplications();
    }
}
