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

	public class SubscribeResponse { }

	public class UnsubscribeResponse { }

	public class DeviceStatusSubscribeInformation { }

	public class DeviceStatusUnsubscribeInformation { }

	public class ServiceSettingInformation { }

	public class DeviceStatusInformationEvent { }

	public class KDServiceStatus { }
}
