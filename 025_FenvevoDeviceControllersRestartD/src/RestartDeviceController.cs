/*
 * Chooses a restart controller: if the SOAP version check reports the restart feature,
 * TorlelinRestartDeviceController supplies it, otherwise an SnmpRestartDeviceController is built.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.RestartDeviceController
{
    public static class RestartDeviceController
    {
        public static IRestartDeviceController GetRestartDeviceController(string modelName, AdaptorParams adaptorParams)
        {
            // Either argument being null returns null rather than throwing, so callers must check
            // the result.
            if (modelName == null || adaptorParams == null)
                return null;

            if (adaptorParams.AdaptorSoapParams.CheckSystemVersion(Fenvevo.Core.Adaptors.Soap.SoapParams.FeatureList.RESTART))
                return TorlelinRestartDeviceController.GetController(modelName, adaptorParams);
            else
                return new SnmpRestartDeviceController(modelName, adaptorParams);
        }
    }
}
