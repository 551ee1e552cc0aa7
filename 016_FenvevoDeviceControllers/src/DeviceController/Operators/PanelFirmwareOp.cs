/*
 * Reads the operation panel firmware version string over SNMP. GetProperty sends one get for
 * kmPanelFirmwareVersion at device index 1 through sendMessage. sendMessage stores the reply in
 * cxDataArray and returns null or an ErrorResult. toRequestResult then takes the first string of
 * that reply as the version.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;
using System;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PanelFirmwareOp : OperatorImpl
    {
        private const int INDEX_PANELFIRMWAREVERSION = 0;
        private string[] keyArray = null;
        /// <summary>
        /// One slot per key; only the single key at INDEX_PANELFIRMWAREVERSION is used.
        /// </summary>
        private ContextData[] cxDataArray = null;
        public PanelFirmwareOp()
        {
            propID = 5049;
            keyArray = new string[]{
										"kmPanelFirmwareVersion"
									};
        }

        #region properties

        /// <summary>
        /// hrDeviceIndex property
        /// </summary>
        private int hrDeviceIndex = 1;

        #endregion
        #region method

        /************************************************************************
		 * get adaptor
		 * return ----------- String[]  the adaptor may be used
		 ************************************************************************/
        public override string[] GetAdaptorType()
        {
            return new string[] { AdaptorMessage.USEADAPTOR_Snmp };
        }

        /******************************************************************************
		 * get the property
		 * return ---------- RequestResult  
		 *****************************************************************************/
        public override RequestResult GetProperty(object idparam)
        {
            // An invalid operator gives null rather than an error result.
            if (!IsValid())
            {
                return null;
            }

            // A fresh array on each call, so no reply from an earlier call is read.
            cxDataArray = new ContextData[keyArray.Length];
            RequestResult result = null;

            result = sendMessage(INDEX_PANELFIRMWAREVERSION, (Hashtable)idparam, target);
            if (result != null)
            {
                return result;
            }

            return toRequestResult();
        }
        /*********************************************************
		 * convert the cxData[] to RequestResult
		 * ********************************************************/
        private RequestResult toRequestResult()
        {
            RequestResult result;

            ArrayList al = cxDataArray[INDEX_PANELFIRMWAREVERSION].SubList;
            // A null first string means the reply had no version, reported as an unexpected
            // response. Otherwise the reply's index list is attached as Index.
            string versionstring = cxDataArray[INDEX_PANELFIRMWAREVERSION].getStringAt((int)INDEX.INDEX_0);
            if (versionstring != null)
            {
                result = new RequestResult(versionstring);
                result.Index = al;
            }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return result;
        }
        /*********************************************************
		 * send the message to the device
		 * if operate success null is returned
		 * else return value is ErrorResult object
		 * *********************************************************/
        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {

            // Always a get addressed with hrDeviceIndex. The reply is stored before the error
            // check so that toRequestResult can read it.
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            message.setType(AdaptorMessage.MSGTYPE_GET);
            message.addIndex(hrDeviceIndex);
            message.setParameter(idparam);

            cxDataArray[index] = context.sendMessage(adaptor, dt, message);

            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return null;
        }

        #endregion
    }
}
