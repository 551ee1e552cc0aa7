using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Reports the device's total scanned page count. When the model's logic type is 2, the total
    /// is the sum of the copier, fax and other counts, each read by its own operator; otherwise a
    /// single read of kmscnLifeCount is used.
    /// </summary>
    public class TotalScannedPageCountOp : TemplateIntOp
    {
        ScannedPageCopierCountOp scannedPageCopierCountOp = new ScannedPageCopierCountOp();
        ScannedPageFaxCountOp scannedPageFaxCountOp = new ScannedPageFaxCountOp();
        ScannedPageOtherCountOp scannedPageOtherCountOp = new ScannedPageOtherCountOp();

        /// <summary>
        /// Constructor
        /// </summary>
        public TotalScannedPageCountOp() :
            base(5105, "kmscnLifeCount", 3)
        {
            // The total is a device counter, so it is read-only.
            this.AllowSet = false;
        }

        /// <summary>
        /// initalizes the operator and other downstream operators
        /// </summary>
        /// <param name="modelName">model of the device referenced by this operator</param>
        /// <param name="propID">propID used to read the device</param>
        /// <returns>the result of the base initialization</returns>
        public override int init(string modelName, int propID)
        {
            int result = base.init(modelName, propID);

            // The child operators are only initialised for logic type 2, so SetAdaptor, SetTarget
            // and GetProperty must use the same check, or they would use uninitialised children.
            if (this.logicType == 0x00000002)
            {
                ar.Debug("TotalScannedPageCountOp.init() logicType == 2");

                // The child operators get fixed property IDs, not the propID passed in, so they
                // always read their own counters.
                scannedPageCopierCountOp.init(modelName, 5106);
                scannedPageFaxCountOp.init(modelName, 5118);
                scannedPageOtherCountOp.init(modelName, 5107);
            }

            return result;
        }

        /// <summary>
        /// sets the adaptor for this and downstream operators
        /// </summary>
        /// <param name="adaptor">the adaptor used for sending and receiving messages</param>
        public override void SetAdaptor(Adaptor adaptor)
        {
            // This must run after init, because logicType is only known once the base init has
            // run.
            base.SetAdaptor(adaptor);

            if (this.logicType == 2)
            {
                this.scannedPageCopierCountOp.SetAdaptor(adaptor);
                this.scannedPageFaxCountOp.SetAdaptor(adaptor);
                this.scannedPageOtherCountOp.SetAdaptor(adaptor);
            }
        }

        /// <summary>
        /// sets the target (IP) for this and downstream operators
        /// </summary>
        /// <param name="target">the machine (IP) that will be the target of the request</param>
        public override void SetTarget(Target target)
        {
            base.SetTarget(target);

            if (this.logicType == 2)
            {
                this.scannedPageCopierCountOp.SetTarget(target);
                this.scannedPageFaxCountOp.SetTarget(target);
                this.scannedPageOtherCountOp.SetTarget(target);
            }
        }

        /// <summary>
        /// Get the total scanned page count
        /// </summary>
        /// <param name="idparam">additional parameters needed for identifying a table (usually null)</param>
        /// <returns>the total scanned page count as an int</returns>
        public override RequestResult GetProperty(object idparam)
        {
            // The sum stops at the first failing child and returns that error, so a partial total
            // is never reported. For example, copier 1200, fax 30 and other 5 give 1235.
            if (this.logicType == 2)
            {
                ar.Debug("TotalScannedPageCountOp.GetProperty() logicType == 2");

                int totalValue = 0;

                RequestResult result = scannedPageCopierCountOp.GetProperty(idparam);

                // The log line runs before the error check, so getValue is also called on an error
                // result.
                ar.Debug("TotalScannedPageCountOp.GetProperty() scannedPageCopierCountOp.GetProperty() = " + result.getValue());

                if (result.isError())
                    return result;
                else
                    totalValue += ((int)result.getValue());

                result = scannedPageFaxCountOp.GetProperty(idparam);

                ar.Debug("TotalScannedPageCountOp.GetProperty() scannedPageFaxCountOp.GetProperty() = " + result.getValue());

                if (result.isError())
                    return result;
                else
                    totalValue += ((int)result.getValue());

                result = scannedPageOtherCountOp.GetProperty(idparam);

                ar.Debug("TotalScannedPageCountOp.GetProperty() scannedPageOtherCountOp.GetProperty() = " + result.getValue());

                if (result.isError())
                    return result;
                else
                    totalValue += ((int)result.getValue());

                ar.Debug("TotalScannedPageCountOp.GetProperty() val = " + totalValue);

                result = new RequestResult(totalValue);

                return result;
            }
            else
            {
                return base.GetProperty(idparam);
            }
        }
    }
}
