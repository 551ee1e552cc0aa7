// Stand-in for the data types of the maker's KDServiceInterface library (KDServiceInterface.Data):
// the messages of the IKDService and IClient contracts, with the members the parts read.
namespace KDServiceInterface.Data
{
	/// <summary>Answer of IKDService.GetKDServiceInformation: Result is "SUCCESS" when the service runs.</summary>
	public class GetKDServiceInformationResponse
	{
		public string Result { get; set; }
		public string ServiceName { get; set; }
		public string Version { get; set; }
	}

	public class SubscribeResponse
	{
		public string Result { get; set; }
	}

	public class UnsubscribeResponse
	{
		public string Result { get; set; }
	}

	/// <summary>Which device the service is to watch (DeviceAddress), for which alert levels, and where it pushes to.</summary>
	public class DeviceStatusSubscribeInformation
	{
		public string[] AlertType { get; set; }
		public string DeviceAddress { get; set; }
		public string NotifyTo { get; set; }
	}

	public class DeviceStatusUnsubscribeInformation
	{
		public string DeviceAddress { get; set; }
	}

	public class ServiceSettingInformation
	{
		public int ConnectivityCheckingInterval { get; set; }
	}

	/// <summary>A device's status pushed by the service (IClient.NotifyDeviceStatus); IsOnline is "TRUE" or "FALSE".</summary>
	public class DeviceStatusInformationEvent
	{
		public string SerialNumber { get; set; }
		public string IsOnline { get; set; }
		public AlertInformation[] AlertInformation { get; set; }
		public InputTrayRemainInformation[] InputTrayRemainInformation { get; set; }
		public TonerRemainInformation[] TonerRemainInformation { get; set; }
	}

	public class AlertInformation { }

	public class InputTrayRemainInformation
	{
		public string GeneralName { get; set; }
		public PaperRemain PaperRemain { get; set; }
	}

	public class PaperRemain
	{
		public int Level { get; set; }
		public string PaperRemainExistType { get; set; }
	}

	/// <summary>TonerType is BLACK, CYAN, MAGENTA or YELLOW; Remain a percentage.</summary>
	public class TonerRemainInformation
	{
		public string TonerType { get; set; }
		public int Remain { get; set; }
	}

	public class KDServiceStatus
	{
		public string ServiceStatus { get; set; }
	}
}
