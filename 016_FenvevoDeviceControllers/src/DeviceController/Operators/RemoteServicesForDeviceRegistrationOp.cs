namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Remote services for a device registration
	/// </summary>
	public class RemoteServicesForDeviceRegistrationOp : TemplateIntOp
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RemoteServicesForDeviceRegistrationOp()
			: base(60183, "kmTDRSdeviceAgentRemoteService", 1, typeof(RemoteServicesForDeviceRegistration))
		{
		}
	}
}
