// Stand-in for the KD service's push of a device status: calls IClient.NotifyDeviceStatus on the
// program's notification endpoint, over net.tcp without security as the service's binding is.
// Usage: mono KDServiceSender.exe ENDPOINT DEVICE_ID TRUE|FALSE [BLACK_TONER_REMAIN]; the program
// (068's KDServiceClient) takes the pushed SerialNumber field as the device's id.
using System;
using System.ServiceModel;
using KDServiceInterface;
using KDServiceInterface.Data;

namespace KDServiceSender
{
	public static class Sender
	{
		public static int Main(string[] args)
		{
			if (args.Length < 3) {
				Console.Error.WriteLine("usage: KDServiceSender.exe ENDPOINT DEVICE_ID TRUE|FALSE [BLACK_TONER_REMAIN]");
				return 2;
			}
			Push(args[0], args[1], args[2], args.Length > 3 ? int.Parse(args[3]) : -1);
			return 0;
		}

		/// <summary>Pushes one status; blackToner below 0 sends no toner information.</summary>
		public static void Push(string endpoint, string serialNumber, string isOnline, int blackToner)
		{
			var status = new DeviceStatusInformationEvent { SerialNumber = serialNumber, IsOnline = isOnline };
			if (blackToner >= 0)
				status.TonerRemainInformation = new[] { new TonerRemainInformation { TonerType = "BLACK", Remain = blackToner } };
			// on a thread of its own: Mono's WCF leaves a completed transaction scope on the thread
			// that sends (the caller's later database connections would fail)
			Exception error = null;
			var sender = new System.Threading.Thread(() => {
				try {
					var binding = new NetTcpBinding();
					binding.Security.Mode = SecurityMode.None;
					var factory = new ChannelFactory<IClient>(binding, new EndpointAddress(endpoint));
					IClient client = factory.CreateChannel();
					client.NotifyDeviceStatus(status);
					((IClientChannel)client).Close();
					factory.Close();
				} catch (Exception e) {
					error = e;
				}
			});
			sender.Start();
			sender.Join();
			if (error != null)
				throw error;
		}
	}
}
