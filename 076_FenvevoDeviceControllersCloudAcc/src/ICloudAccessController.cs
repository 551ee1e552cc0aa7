/*
 * Contract for a cloud access controller: reinitialize it, get its model, and read, add, remove,
 * update or clear cloud access connections, where add and remove take whole lists.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.CloudAccessController
{
    public interface ICloudAccessController
    {
        void Reinitialize();
        CloudAccessModel GetModel();
        List<CloudAccessObj> GetCloudAccessConnections();
        void AddCloudAccessConnection(List<CloudAccessObj> cloudAccessObjList);
        void RemoveCloudAccessConnection(List<CloudAccessObj> cloudAccessListObj);
        void UpdateCloudAccessConnection(CloudAccessObj cloud);
        void Clear();
    }
}
