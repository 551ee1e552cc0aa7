using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
namespace Fenvevo.Device.Controllers.DeviceController.Operators{   
    //scanner firmware名
    public class ScannerFirmwareOp : OperatorImpl
    {

        //由于我们提供的hrDeviceIndex永远是3     如果设备增加它必须把这个改了才可以
        private const int INDEX_SCANNERFIRMWARE = 0;
        private String[] keyArray = null;
        private ContextData[] cxDataArray = null;
        /// <summary>
        /// hrDeviceIndex is fixed at 3. If the device layout changes, this index must change with
        /// it.
        /// </summary>
        private int hrDeviceIndex = 3;
        public ScannerFirmwareOp()
        {
            this.propID = 5048;
            keyArray = new String[] {
                    "kmscnFirmWareVersion"
            };
        }

        public override String[]
                GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }
        //scanner firmware
        public virtual String ScannerFirmware
        {
            get
            {                     
                return cxDataArray[INDEX_SCANNERFIRMWARE].getStringAt(0);
            }
        }

        /// <summary>
        /// implementation of abstract get
        /// </summary>
        /// <param name="idparam">the id string stored in the oidtable that corresponds to the
        /// variable that should be retrieved</param>
        /// <returns>the value passed back from the device</returns>
        public override RequestResult GetProperty(Object idparam)
        {
            if (IsValid())
            { // continue
            }
            else { return null; }

            // A fresh array is used for each call so that stale data from an earlier request is
            // never read.
            cxDataArray = new ContextData[keyArray.Length];

            RequestResult requestResult = null;
            requestResult = sendMessage(INDEX_SCANNERFIRMWARE, (Hashtable)idparam, target);
            if (requestResult != null)
            {
                return requestResult;
            }

            return toRequestResult();
        }

        /// <summary>
        /// This method puts the value obtained in the result object and returns it to the calling class
        /// </summary>
        /// <returns></returns>
        private RequestResult toRequestResult()
        {
            RequestResult result;
            // The sub-index list from the reply is attached to the result so callers know which
            // entry the value came from.
            ArrayList subList = cxDataArray[INDEX_SCANNERFIRMWARE].SubList;
            String scannerFirmware = ScannerFirmware;
            // A null firmware string is reported as an unexpected response rather than as an empty
            // value.
            if (scannerFirmware != null)
            {
                result = new RequestResult(scannerFirmware);
                result.Index = subList;
            }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return result;
        }
        /// <summary>
        /// method to get a value from a device using an adaptor referenced by the target
        /// only for getting one value
        /// </summary>
        /// <param name="idparam">the key value to the OID string</param>
        /// <param name="dt">DeviceInfo object containing the host info</param>
        /// <returns>return null if no error else return an error</returns>
        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {
            AdaptorMessage msg = AdaptorMessage.create(adaptor);

            msg.Key = keyArray[index];
            msg.setType(AdaptorMessage.GET);
            msg.addIndex(hrDeviceIndex);
            msg.setParameter(idparam);

            cxDataArray[index] = context.sendMessage(adaptor, dt, msg);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }
            return null;
        }
    }
}
