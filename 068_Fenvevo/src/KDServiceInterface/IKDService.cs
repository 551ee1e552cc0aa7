/*
 * Request-reply contract that the proxy factory targets, used to fetch service information and to
 * subscribe or unsubscribe to device status, serialized with XmlSerializer.
 */
using System.ServiceModel;
using KDServiceInterface.Data;

namespace KDServiceInterface
{
    [XmlSerializerFormat]
    [ServiceContract]
    public interface IKDService
    {
        /// <summary>
        /// With IsOneWay false, each call waits for the reply message, so service faults reach the
        /// caller.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetKDServiceInformationResponse GetKDServiceInformation();

        [OperationContract(IsOneWay = false)]
        SubscribeResponse SubscribeDeviceStatus(DeviceStatusSubscribeInformation information, ServiceSettingInformation settingInformation);

        [OperationContract(IsOneWay = false)]
        UnsubscribeResponse UnsubscribeDeviceStatus(DeviceStatusUnsubscribeInformation information);
    }
}
