/*
 * Reads the high-coverage page counter for two device positions and returns both values as a list,
 * with the copier counter (index 2) first and the printer counter (index 1) second. Each read is a
 * GET with marker index 1 and then the device index. The reply is kept in the inherited at field,
 * and GetProperty takes the first integer from it. Setting is disabled in the constructor.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Controllers;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// 総ページ高カバレッジを返す処理。
	/// </summary>
	class FuncBasePrintedPageCountHighOp : TemplateIntOp
	{
        private const int PRINTER_COUNTER = 1;
        private const int COPIER_COUNTER = 2;

        private const string key = "kmColorCoverageHighCoverageCounter";
        private const int kcprtMarkerIndex = 1;

        public FuncBasePrintedPageCountHighOp() :
            base(5144, key, 0)
		{
			AllowSet = false;
        }


        public override RequestResult GetProperty(object idparam)
        {
            ArrayList combinedList = new ArrayList();

            // This order fixes the order of the list: the first element is the copier counter, the
            // second the printer counter.
            int[] hrDeviceIndexes = { COPIER_COUNTER, PRINTER_COUNTER };

            if(!IsValid())
                return null;

            RequestResult res = null;
            foreach (int index in hrDeviceIndexes)
            {
                res = this.sendMessage(index, (Hashtable)idparam, target);
                if (res != null)
                {
                    // Only a timeout ends the loop early. Other errors do not stop it, and the
                    // value is still read from at.
                    if (res.getError() == Operator_Fields.OP_TIMEOUT)
                    {
                        return res;
                    }
                }
                combinedList.Add(at.getIntAt(0));
            }

            return new RequestResult(combinedList);
        }

        private ErrorResult sendMessage(int hrDeviceIndex, Hashtable idparam, Target dt)
        {
            //generate key message
            AdaptorMessage make_key = AdaptorMessage.create(adaptor);
            make_key.Key = key;
            make_key.setType(AdaptorMessage.GET);
            // The marker index is added before the device index, so the request is addressed as
            // (1, hrDeviceIndex).
            make_key.addIndex(kcprtMarkerIndex);
            make_key.addIndex(hrDeviceIndex);
            make_key.setParameter(idparam);

            // GetProperty reads this field right after the call, so it holds the reply of the
            // latest request only.
            this.at = context.sendMessage(adaptor, dt, make_key);

            ErrorObject error = this.context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }

            return null;
        }
	}
}
