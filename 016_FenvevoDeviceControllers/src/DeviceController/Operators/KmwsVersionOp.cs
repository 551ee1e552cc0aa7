using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Operator that reads the version of the device's KMWSDL web services (KMWS_VERSION, the
    /// device record's KM_WSDL_VERSION, which the connection's web-service parameters and 033's
    /// commands read): kmWsdlVersion.0.
    /// </summary>
    public class KmwsVersionOp : SimpleReadOperator
    {
        public KmwsVersionOp()
            : base(DeviceProperty.KMWS_VERSION, "kmWsdlVersion", typeof(String), new int[] { 0 })
        {
        }
    }
}
