/*
 * Chooses the controller for a device from its base model name. Models flagged SupportsKMWSDL get
 * SoapCertificateController, other known models get the web-page CertificateController, and
 * unknown models yield null, which callers must check. Building a CertificateController here also
 * registers the device address and installs the static certificate validation callback as a side
 * effect.
 */
using Fenvevo.Device.Controllers.CertificateSetupController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceController;
using log4net;
using ModelHandler = Fenvevo.Device.Controllers.CertificateSetupController.ModelHandling.ModelHandler;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    public static class CertificateControllerFactory
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        public static ICertificateController GetCertificateController(CommunicationSettings communicationSettings)
        {
            Log.InfoFormat("CertificateControllerFactory.GetCertificateController(): {0}", communicationSettings);

            ICertificateController certificateController = null;
            CertificateManagementModel  model = ModelHandler.getInstance().getModel(communicationSettings.BasedModelName);
            Log.InfoFormat("CertificateControllerFactory.GetCertificateController(): model = {0}", model);

            // A null model means ModelHandler does not know the name, and no fallback controller
            // is built.
            if (model != null)
            {
                Log.InfoFormat("CertificateControllerFactory.GetCertificateController(): model.SupportsKMWSDL = {0}", model.SupportsKMWSDL);
                if (model.SupportsKMWSDL)
                {
                    certificateController = new SoapCertificateController(communicationSettings);
                }
                else
                {
                    certificateController = new CertificateController(communicationSettings);
                }
            }

            return certificateController;
        }
    }
}
