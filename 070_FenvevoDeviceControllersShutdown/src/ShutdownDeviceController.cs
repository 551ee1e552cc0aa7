using log4net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Device.Controllers.ShutdownDeviceController
{
	/// <summary>
	/// Provide a common interface to handle shutdown device on MFD/MFP.
    /// Provide a common interface to handle delete secret information for wlan direct connection on MFD/MFP.
	/// </summary>
	public static class ShutdownDeviceController
	{
		/// <summary>
		/// Get a common shutdown device controller class.
        /// Get a common delete secret inforamtion class.
		/// </summary>
		/// <param name="modelName">
		/// device model name, like fenvevo2010.
		/// </param>
		/// <param name="adaptorParams">
		/// parameters need by TORLELIN/SNMP adaptor.
		/// </param>
		/// <returns></returns>
		public static IShutdownDeviceController GetShutdownDeviceController(string modelName, AdaptorParams adaptorParams)
		{
			// Null model name or parameters give null, not an exception, so callers must check the
			// result.
			if(modelName == null || adaptorParams == null)
			{
				return null;
			}
		        
            // Decide if we need to construct a SOAP adaptor or an SNMP one
            if(adaptorParams.AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.ShutdownDeviceTORLELIN))
				return TorlelinShutdownDeviceController.GetController(modelName, adaptorParams);
			else
				return new SnmpShutdownDeviceController(modelName, adaptorParams);
		}

	}
}
