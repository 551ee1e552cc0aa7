/*
 * Adds up the maximum capacity of every memory device whose location code is 5 or 7 and whose type
 * code is 4. GetProperty first reads the location table and then the type table. GetHardDisks
 * matches their rows position by position and collects the sub-index of each matching row. For
 * each sub-index, GetProperty reads the size key with indexes (1, sub-index) and adds the result
 * to a running total. All replies go through SendMessage into cxDataArray slots, so the location
 * and type reads must finish before GetHardDisks runs.
 */
using AdaptorMessage	= Fenvevo.Device.Controllers.DeviceController.AdaptorMessage;
using ErrorObject		= Fenvevo.Device.Controllers.DeviceController.ErrorObject;
using ModelHandler		= Fenvevo.Device.Controllers.DeviceController.ModelHandler;
using RequestResult		= Fenvevo.Device.Controllers.DeviceController.RequestResult;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class HardDiskSizeOp : OperatorImpl
	{
		/// Gets all harddisks' memory maximum capacity.
		/// @param idparam use adaptor only
        /// @return
        public override RequestResult GetProperty(System.Object idparam)
        {
            // An invalid operator yields null rather than an ErrorResult, so callers must treat
            // null as "no answer".
            if (!IsValid())
            {
                return null;
            }
            // A fresh array each call keeps replies from an earlier call from being matched with
            // new ones.
            cxDataArray = new ContextData[keys.Length];

            // Get memory device.
            RequestResult reqResult = SendMessage(INDEX_DEVICELOCATION, (System.Collections.Hashtable) idparam, target, null);
            if (reqResult != null)
            {
                return reqResult;
            }
            
            // Get memory device type.
            reqResult = SendMessage(INDEX_DEVICETYPE, (System.Collections.Hashtable) idparam, target, null);
            if (reqResult != null)
            {
                return reqResult;
            }
            
            // Get hard disks index.
            int[] hardDisks = GetHardDisks();
            // No matching device is reported as OP_NOT_SUPPORTED rather than as a size of zero.
            if (hardDisks.Length == 0)
            {
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }

            // Get memory device maximum capacity.
            int devicesize = 0;
            // Example: matching sub-indexes 2 and 3 with sizes 100 and 200 give 300. The first
            // failed read returns its error and discards the partial total.
            for (int i = 0; i < hardDisks.Length; i++)
            {
                reqResult = SendMessage(INDEX_DEVICESIZE, (System.Collections.Hashtable) idparam, target, new int[]{hrDeviceIndex, hardDisks[i]});
                if (reqResult != null)
                {
                    return reqResult;
                }
                // Each loop pass overwrites the INDEX_DEVICESIZE slot, so the value has to be read
                // before the next request.
                int diskSize = cxDataArray[INDEX_DEVICESIZE].getIntegerAt(0);
                devicesize += diskSize;
            }
            return new RequestResult(devicesize);
        }
        
        /// @return hard disk index list
        private int[] GetHardDisks()
        {
            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
            // Row i of the location table and row i of the type table are taken to describe the
            // same device, so the type table needs at least as many entries as the location table.
            int count = cxDataArray[INDEX_DEVICELOCATION].Count;
            for (int i = 0; i < count; i++)
            {
                int location = cxDataArray[INDEX_DEVICELOCATION].getIntegerAt(i);
                int type = cxDataArray[INDEX_DEVICETYPE].getIntegerAt(i);
                // Equals on the boxed int compares values. A row qualifies only when both its
                // location and its type match.
                if ((HARDDISK1.Equals(location) || HARDDISK2.Equals(location)) && STORAGE.Equals(type))
                {
                    // The row's sub-index becomes the second index of that device's size request.
                    int subindex = (int) cxDataArray[INDEX_DEVICELOCATION].getSubAt(i);
                    list.Add(subindex);
                }
            }
            return list.ToArray();
        }

        /// Read OID from adaptor.
        /// @param index indicate which OID to read.
        /// @param idparam use adaptor context only.
        /// @param dt use target context only.
        /// @param indexes
        /// @return RequestResult
        private RequestResult SendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, int[] indexes)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keys[index];
            message.setType(AdaptorMessage.GET);
            message.setParameter(idparam);
            // Indexes are appended in the order given. With null or empty indexes the request is a
            // plain GET of the key.
            if (indexes != null && indexes.Length > 0)
            {
                foreach (int i in indexes)
                {
                    message.addIndex(i);
                }
            }
            // The reply is stored even when the context then reports an error.
            cxDataArray[index] = context.sendMessage(adaptor, dt, message);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }
            
            // Null means success, and every caller relies on this to tell success from an
            // ErrorResult.
            return null;
        }

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }



		/// The constructor of this class
        /// @param key is the device key of the operator.
        ///	It will be one of the device keys defined in model.xml.
        public HardDiskSizeOp(System.String key)
        {
            // The caller's size key goes third so that INDEX_DEVICESIZE (2) selects it.
            keys = new string[]{"kcprtMemoryDeviceLocation", "kcprtMemoryDeviceType", key};
        }
        private const int INDEX_DEVICELOCATION = 0;
        private const int INDEX_DEVICETYPE = 1;
        private const int INDEX_DEVICESIZE = 2;
        private const int HARDDISK1 = 5;
        private const int HARDDISK2 = 7;
        private const int STORAGE = 4;
        
        /// <summary>
        /// This is the first index of every per-disk size request.
        /// </summary>
        private const int hrDeviceIndex = 1;

        private readonly string[] keys = null;
        /// <summary>
        /// Stays null until GetProperty allocates it.
        /// </summary>
        private ContextData[] cxDataArray = null;
	} // End HardDiskSizeOp.
}
