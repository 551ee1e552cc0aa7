/*
 * Reads the device's firmware list over SNMP and returns it as a dictionary from firmware type
 * number to version string. GetProperty checks validity, then sendMessage sends two single-key
 * requests in a fixed order, storing the type list in slot TYPE and the version list in slot VER
 * of cxDataArray. The first failing request stops the sequence and its error is returned.
 * toRequestResult then pairs the two lists by position through getFirmwareVersions, and lists of
 * unequal length become an unexpected-response error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Core.Adaptors;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class AllFirmwaresOp : OperatorImpl
    {
        /// <summary>
        /// Positions in keyArray and cxDataArray; the key at each position fills the slot with the
        /// same number.
        /// </summary>
        private const int TYPE = 0;
        private const int VER = 1;

        private readonly ContextData[] cxDataArray;
        private readonly string[] keyArray = new string[] { "kmFirmwareInfoType", "kmFirmwareVersion" };

        public AllFirmwaresOp()
        {
            propID = 5399;
            cxDataArray = new ContextData[keyArray.Length];
        }

        public override string[] GetAdaptorType() { return new string[] { "Snmp" }; }

        public override RequestResult GetProperty(Object idparam)
        {
            if (!IsValid()) return null;

            RequestResult error = sendMessage(target);
            if (error != null)
            {
                return error;
            }

            return toRequestResult();
        }

        private RequestResult toRequestResult()
        {
            Dictionary<int, String> firmwaresDict = getFirmwareVersions();
            return firmwaresDict != null ? new RequestResult(firmwaresDict) :
                new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
        }

        private Dictionary<int, String> getFirmwareVersions()
        {
            // The two lists are paired by position, so a length mismatch yields null, which
            // toRequestResult turns into OP_UNEXPECTED_RESPONSE.
            if (!(cxDataArray[TYPE].SubList.Count == cxDataArray[VER].SubList.Count))
                return null;

            ArrayList indexArray = cxDataArray[TYPE].IntegerList;
            ArrayList valueArray = cxDataArray[VER].StringList;

            Dictionary<int, String> res = new Dictionary<int, String>();

            for (int i = 0; i < indexArray.Count && i < valueArray.Count; i++)
            {
                String val = valueArray[i] as String;

                object objIndex = indexArray[i];
                // A type entry that is not an int is skipped together with its version string at
                // the same position.
                if (!(objIndex is int))
                    continue;
                int index = (int)objIndex;

                if (!String.IsNullOrEmpty(val))
                {
                    // Cuts the version at its first NUL character, so "1.2\0\0" becomes "1.2";
                    // null or empty strings are stored unchanged.
                    int pos = val.IndexOf('\0');
                    if (pos != -1) val = val.Substring(0, pos);
                }
                // If a type number repeats, the later position overwrites the earlier version.
                res[index] = val;
            }
            return res;
        }


        private ErrorResult sendMessage(Target dt)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[TYPE];
            message.setType(AdaptorMessage.MESSAGE_REQUEST_SINGLE_KEY);
            cxDataArray[TYPE] = context.sendMessage(adaptor, dt, message);
            ErrorObject err = context.getError();
            // A failed type request returns here, before the version request is sent.
            if (err.Error) return new ErrorResult(err);

            message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[VER];
            message.setType(AdaptorMessage.MESSAGE_REQUEST_SINGLE_KEY);
            cxDataArray[VER] = context.sendMessage(adaptor, dt, message);
            err = context.getError();
            if (err.Error) return new ErrorResult(err);
            return null;
        }
    }
}
