using System;
using Fenvevo.Device.Services.DeviceKDService;
using Fenvevo.Tests.DeviceInfo;
using KDServiceInterface.Data;

namespace Fenvevo.Tests.SmallParts
{
	/// <summary>068's notification endpoint called as the KD service calls it, on a workspace opened in an AppDomain of its own.</summary>
	public class KDServiceProgram : MarshalByRefObject
	{
		public static string NotifyAndReadStatus(string workspace, string serialNumber, string isOnline)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (KDServiceProgram)domain.CreateInstanceAndUnwrap(typeof(KDServiceProgram).Assembly.FullName, typeof(KDServiceProgram).FullName);
				return program.Notify(workspace, serialNumber, isOnline);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		public string Notify(string workspace, string serialNumber, string isOnline)
		{
			var list = new DeviceListProgram();
			list.Open(workspace);
			new KDServiceClient().NotifyDeviceStatus(new DeviceStatusInformationEvent { SerialNumber = serialNumber, IsOnline = isOnline });
			return list.Get(serialNumber, "DEVICE_STATUS");
		}
	}
}
