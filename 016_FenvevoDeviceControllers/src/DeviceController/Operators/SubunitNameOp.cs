/*
 * Reads the list of subunit model names over SNMP from kcprtSubUnitModel. GetProperty sends one
 * get and keeps the reply in cxData. On success it returns the SubunitName list built from that
 * reply. Whether device index 1 is added to the request depends on the index key in idparam.
 */
using System.Collections;
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SubunitNameOp : OperatorImpl
    {
        private const string PARAM_INDEX = "index";
        private string key = null;
        private int hrDeviceIndex = 1;
        private ContextData cxData = null;
        private bool containsIndex = false;
        public SubunitNameOp()
        {
            propID = 6001;
            key = "kcprtSubUnitModel";
        }

        #region method

        /************************************************************************
		 * get adaptor
		 * return ----------- String[]  the adaptor may be used
		 ************************************************************************/
        public override string[] GetAdaptorType()
        {
            return new string[] { AdaptorMessage.USEADAPTOR_Snmp };
        }


        /// <summary>
        /// 取出打印控制器机型名        /// </summary>
        private object SubunitName
        {
            get
            {
                // Copies every string of the reply in order. Under logic type 1, each string has
                // "(B)" removed wherever it occurs, so "X(B)" becomes "X".
                int size = 0;
                // The list is wrapped by ArrayList.Synchronized; a capacity of 0 is only its
                // starting size.
                ArrayList als = ArrayList.Synchronized(new ArrayList(size));
                size = cxData.Count;
                for (int i = 0; i < size; i++)
                {
                    string var = cxData.getStringAt(i);
                    if (logicType == 1)
                    {
                        var = var.Replace("(B)", "");
                    }
                    als.Add(var);
                }
                return als;
            }
        }


        /************************************************************************  
		 * @Method		Get Op Value
		 * @parameter	---------
		 * @return	
		 *		RequestResult, The return value of GetOp
		 ************************************************************************/

        /// <summary>
        /// Obtains subassembly names.
        /// </summary>
        /// <returns></returns>
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                return null;
            }
            // Only the presence of the index key is checked, not its value.
            if (idparam != null)
            {
                if (((Hashtable)idparam).ContainsKey(PARAM_INDEX))
                {
                    containsIndex = true;
                }
            }

            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.MSGTYPE_GET);
            if (containsIndex)
            {
                message.addIndex(hrDeviceIndex);
            }
            message.setParameter((Hashtable)idparam);

            cxData = context.sendMessage(adaptor, target, message);

            ErrorObject error = this.context.getError();
            if (error.Error)
            {
                // An unexpected response is reported as an empty list, not an error. Any other
                // error is returned as is.
                if (error.Code == Operator_Fields.OP_UNEXPECTED_RESPONSE)
                {
                    ArrayList list = new ArrayList();
                    return new RequestResult(list);
                }
                return new ErrorResult(error);
            }
            return new RequestResult(SubunitName);
        }

        #endregion
    }
}
