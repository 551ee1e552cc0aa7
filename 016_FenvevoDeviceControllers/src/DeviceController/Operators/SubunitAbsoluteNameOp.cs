/*
 * Reads the subunit absolute model names from a device over SNMP and returns them as a list
 * together with an index list. GetProperty creates a fresh result slot, notes whether the caller
 * passed an "index" parameter, and has sendMessage build and send a GET through the shared
 * context, storing the reply in cxDataArray. An error whose string is UNEXPECTED_RESPONSE, or any
 * non-error result from sendMessage, becomes an empty list that means no support; other errors are
 * returned as they are. On success, toRequestResult pairs the names with the reply's sub-list.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;
using Fenvevo.Core.DevicePropertiesModel;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SubunitAbsoluteNameOp : OperatorImpl
    {
        public SubunitAbsoluteNameOp():base()
        {
            propID = 6000;
            this.keyArray = new String[]{
                "kcprtSubUnitAbsoluteModel"
            };
        }

        private const string PARAM_INDEX = "index";
        private const int INDEX_SUBUNITABSOLUTEMODEL = 0;
        private String[] keyArray = null;
        private ContextData[] cxDataArray = null;
        private bool containsIndex = false;
        private int hrDeviceIndex = 1;

        public override String[] GetAdaptorType()
        {
            return (new string[] { "Snmp" });
        }

        private ArrayList SubunitAbsoluteName
        {
            get
            {
                // Copying leaves the stored reply unchanged; with logicType 1, "ModelX(B)" becomes
                // "ModelX" only in the returned list, and non-string entries pass through
                // untouched.
                ArrayList copy = new ArrayList(this.cxDataArray[INDEX_SUBUNITABSOLUTEMODEL].StringList);
                if (this.logicType == 1)
                {
                    for (int i = 0; i < copy.Count; i++)
                    {
                        Object x = copy[i];
                        if (x is string)
                        {
                            copy[i] = ((string)x).Replace("(B)", "");
                        }
                    }
                }

                return copy;
            }
        }

        public override RequestResult GetProperty(Object idparam)
        {
            // An invalid operator gives null here, not an ErrorResult.
            if (!this.IsValid())
                return null;

            ErrorResult finalResult;
            // A new array on every call keeps replies from earlier calls out of this result.
            cxDataArray = new ContextData[keyArray.Length];
            Hashtable paramTable = (Hashtable)idparam;
            if (paramTable != null)
            {
                if (paramTable.ContainsKey(PARAM_INDEX))
                {
                    // Nothing clears this flag, so once any call passes an index, later calls on
                    // the same instance also send one.
                    containsIndex = true;
                }
            }
            finalResult = sendMessage(INDEX_SUBUNITABSOLUTEMODEL, (Hashtable)idparam, target);
            if (finalResult != null)
            {
                if (finalResult.isError() == true)
                {
                    // special case for Tcp agent provider's return message : "UNEXPECTED_RESPONSE"
                    if (finalResult.ErrorString.Equals("UNEXPECTED_RESPONSE"))
                    {
                        ArrayList nullArray = new ArrayList();
                        return new RequestResult(nullArray); // it means no-support
                    }
                    return finalResult;
                }
                else
                {
                    // A non-null result that is not an error is treated the same as no support: an
                    // empty list.
                    ArrayList nullArray = ArrayList.Synchronized(new ArrayList(0));
                    return new RequestResult(nullArray); // it means no-support
                }
            }

            return toRequestResult();
        }

        private RequestResult toRequestResult()
        {
            RequestResult returnResult;

            // SubList from the same reply becomes the result's Index, alongside the names.
            ArrayList indexArray = this.cxDataArray[INDEX_SUBUNITABSOLUTEMODEL].SubList;
            ArrayList SubunitAbsoluteNameList = this.SubunitAbsoluteName;
            if (SubunitAbsoluteNameList != null)
            {
                returnResult = new RequestResult(SubunitAbsoluteNameList);
                returnResult.Index = indexArray;
            }
            else // SubunitAbsoluteName == null
            {
                returnResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return returnResult;
        }

        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {
            AdaptorMessage message;

            message = AdaptorMessage.create(this.adaptor);

            message.Key = this.keyArray[index];
            message.setType(AdaptorMessage.GET);
            if (this.containsIndex)
            {
                // The index sent is hrDeviceIndex, which stays 1; the caller's index entry is only
                // checked for presence.
                message.addIndex(this.hrDeviceIndex);
            }

            message.setParameter(idparam);

            cxDataArray[index] = this.context.sendMessage(this.adaptor, dt, message);

            // Failure is taken from the context's error state, not from the returned data.
            ErrorObject error = this.context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }

            // Null means success, and GetProperty then builds its result from cxDataArray.
            return null;
        }
    }
}
