/*
 * Fetches the device's system description with a single SNMP GET that carries no index. It returns
 * the first string of the reply, or an ErrorResult built from the context error. Like the other
 * operators here, it returns null when the operator has been marked invalid.
 */
using Device.Operators.Common;
using Device.Operators.Common.ID;
using Device.Operators.Common.Parameter;
using Device.Operators.Common.Errors;
using Fenvevo.Core.Adaptors;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SysDescrOp : OperatorImpl
    {
        #region "Constructor"
        public SysDescrOp()
        {
            propID = 5042;
            key = "sysDescr";
        }
        #endregion

        #region "OperatorImpl"
        private string key = null;
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key; 
            message.setType(AdaptorMessage.GET);
            message.setParameter((Hashtable)idparam);

            // cxData is local here, so nothing from this call is kept on the instance.
            ContextData cxData = context.sendMessage(adaptor, target, message);
            ErrorObject error = context.getError();
            RequestResult result;
            if (error.Error)
            {
                result = new ErrorResult(error);
            }
            else
            {
                result = new RequestResult(cxData.getStringAt(0));
            }
            return result;
        }

        #endregion

        #region IOperatorToInitial Member
        #endregion
    }
}
