/*
 * Declares the one-way notifications a client endpoint receives about device status and service
 * status; XmlSerializerFormat makes WCF use XmlSerializer for these messages.
 */
using System.ServiceModel;
using KDServiceInterface.Data;

namespace KDServiceInterface
{
    [XmlSerializerFormat]

    [ServiceContract]
    public interface IClient
    {
        [OperationContract(IsOneWay = true)]
        void NotifyDeviceStatus(DeviceStatusInformationEvent deviceStatus);

        [OperationContract(IsOneWay = true)]
        void NotifyServiceStatus(KDServiceStatus status);
    }
}
