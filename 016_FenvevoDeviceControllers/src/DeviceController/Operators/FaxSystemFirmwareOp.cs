/*
 * Reads the fax application firmware version over SNMP with a single indexed GET. It returns
 * either the reply's first string or the context's error, and logs the outcome at debug level.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Represents the fax system firmware version operator
    /// </summary>
    public class FaxSystemFirmwareOp : OperatorImpl
    {
        /// <summary>
        /// Gets supported adaptor types. Returns Snmp.
        /// </summary>
        /// <returns>Supported Adaptor Types as string array.</returns>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        private string key = null;

        /// <summary>
        /// Fixed index appended to every GET this operator sends.
        /// </summary>
        private int hrDeviceIndex = 4;

        /// <summary>
        /// Initialize FaxSystemFirmwareOp.
        /// </summary>
        public FaxSystemFirmwareOp() 
        {            
            propID = 0x139C;
            key = "kmFaxApliFirmwareVersion";
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                return null;
            }

            AdaptorMessage message = AdaptorMessage.create(this.adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.GET);
            message.addIndex(hrDeviceIndex);
            message.setParameter((System.Collections.Hashtable)idparam);
            ContextData cxData = this.context.sendMessage(this.adaptor, this.target, message);
            ErrorObject error = this.context.getError();
            RequestResult requestResult;
            // On error the context's ErrorObject becomes the result's value through setValue, not
            // through a constructor argument.
            if (error.Error)
            {
                requestResult = new ErrorResult();
                requestResult.setValue(error);
            }
            else
            {
                requestResult = new RequestResult();
                // The reply's first string is returned as the version, even when it is empty.
                requestResult.setValue(cxData.getStringAt(0));
            }
            // The logging is wrapped so that a logger failure cannot change or block the returned
            // result.
            try
            {
                log4net.LogManager.GetLogger("fenvevo.log").DebugFormat("FaxSystemFirmwareOp: getValue returning {0}", requestResult.getValue());
            }
            catch (System.Exception)
            {
            }
            return requestResult;
        }
    }
}
