/*
 * Builds a WCF channel factory for IKDService over net.tcp, describing the endpoint in code from
 * the contract, binding and given address.
 */
using KDServiceInterface;

namespace Fenvevo.Device.Services.DeviceKDService
{
    public static class KDServiceProxyFactory
    {

        public static System.ServiceModel.ChannelFactory<IKDService> CreateProxy(string _clientAddress)
        {
            System.ServiceModel.NetTcpBinding kdServicebinding = new System.ServiceModel.NetTcpBinding();
            // Security is turned off, so the service must use a binding with the same None mode or
            // the connection fails.
            kdServicebinding.Security.Mode = System.ServiceModel.SecurityMode.None;
            var contract = System.ServiceModel.Description.ContractDescription.GetContract(typeof(IKDService));
            var kdServiceEndPoint = new System.ServiceModel.Description.ServiceEndpoint(contract, kdServicebinding, new System.ServiceModel.EndpointAddress(_clientAddress));
            return new System.ServiceModel.ChannelFactory<IKDService>(kdServiceEndPoint);
        }
    }
}
