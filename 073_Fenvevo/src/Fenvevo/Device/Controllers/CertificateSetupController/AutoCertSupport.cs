/*
 * Reports whether a base model name maps to a certificate management model that supports automatic
 * certificate enrollment. It uses the shared ModelHandler lookup, the same one the controller
 * factory uses.
 */
using Fenvevo.Device.Controllers.CertificateSetupController.ModelHandling;
using log4net;
using System;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    public class AutoCertSupport
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Determines whether [is automatic cert supported] [the specified base model name].
        /// </summary>
        /// <param name="baseModelName">Name of the base model.</param>
        /// <returns>
        ///   <c>true</c> if [is automatic cert supported] [the specified base model name]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsAutoCertSuppported(String baseModelName)
        {
            CertificateManagementModel certMgmtModel = ModelHandler.getInstance().getModel(baseModelName);
            Log.Debug("SoapCertificateController.IsAutoCertSuppported(): BaseModelName: " + certMgmtModel);
            // An unknown model name gives null from the lookup. That is reported as not supported
            // instead of throwing.
            return certMgmtModel != null && certMgmtModel.SupportsAutoCert;
        }
    }
}
