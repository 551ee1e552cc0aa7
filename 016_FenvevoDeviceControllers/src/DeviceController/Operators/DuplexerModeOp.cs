using System;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    using Device.Settings.Aspects;

    /// <summary>
    ///  The external device controller class representing the DuplexerMode property/function.
    /// </summary>
    public class DuplexerModeOp : OperatorImpl
    {
        private readonly string[] keys = null;

        /// <summary>
        /// The set request writes to row 1 of the media-path default index.
        /// </summary>
        private readonly int hrDeviceIndex = 1;

        private ContextData[] cxDataArray;

        private readonly int INDEX_DUPLEX_VALUE = 0;
        private readonly int INDEX_VALUES = 1;

        private Dictionary<int, string> duplexModes;

        public DuplexerModeOp()
        {
            this.propID = DeviceProperty.Duplexer;
            this.keys = new String[]{"prtMediaPathDefaultIndex", "prtMediaPathType"};

            duplexModes = new Dictionary<int, string>();
            // Media path type 5 means off, 3 long edge and 4 short edge.
            duplexModes.Add(5, "Off");
            duplexModes.Add(3, "Long edge");
            duplexModes.Add(4, "Short edge");
        }


        // Get supported modes for adaptor
        public override String[] GetAdaptorType()
        {
            return new String[] { Adaptor.SNMP };
        }


        /// <summary>
        /// Retrieve Duplex mode from the device using SNMP
        /// </summary>
        /// <returns>RequestResult</returns>
        public override RequestResult GetProperty(object idparam)
        {
            if (IsValid() == false)
            {
                return null;
            }

            // Two reads are needed: the default path index, then the path table to find that
            // index's type.
            cxDataArray = new ContextData[keys.Length];

            AdaptorMessage msg;

            // Send OID for retrieving index value
            msg = AdaptorMessage.create(this.adaptor);
            msg.Key        = keys[INDEX_DUPLEX_VALUE];
            msg.setType(AdaptorMessageType.SERVICE_OPERATION_GET);
            msg.setParameter((System.Collections.Hashtable)idparam);
            cxDataArray[INDEX_DUPLEX_VALUE]    = this.context.sendMessage(this.adaptor, this.target, msg);

            ErrorObject errObj = this.context.getError();
            // Stops after the first read fails so the second read does not overwrite the error.
            if (errObj.Error)
            {
                return new ErrorResult(errObj);
            }

            // Send OID for retrieving real values
            msg = AdaptorMessage.create(this.adaptor);
            msg.Key        = keys[INDEX_VALUES];
            msg.setType(AdaptorMessageType.SERVICE_OPERATION_GET);
            msg.setParameter((System.Collections.Hashtable)idparam);
            cxDataArray[INDEX_VALUES]     = this.context.sendMessage(this.adaptor, this.target, msg);

            errObj = this.context.getError();

            return ToRequestResult(errObj);
        }


        private RequestResult ToRequestResult(ErrorObject errObj)
        {
            RequestResult reqResult;

            if (errObj.Error)
            {
                reqResult = new ErrorResult(errObj);
            }
            else
            {
                String duplexedMode = GetDuplexedMode();
                if (duplexedMode != null)
                {
                    reqResult = new RequestResult(duplexedMode);
                }
                else
                {
                    reqResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                }
            }

            return reqResult;
        }


        private String GetDuplexedMode()
        {
            int idxValue = cxDataArray[INDEX_DUPLEX_VALUE].getIntegerAt(0);
            // Looks up the table row whose index equals the default index; if none matches, the
            // reply is treated as unexpected.
            int dsirIndex = cxDataArray[INDEX_VALUES].SubList.IndexOf(idxValue);

            // If index is not matched
            if (dsirIndex == -1)
            {
                return null;
            }

            // The type is taken from IntegerList at the matching row.
            int value = (int)cxDataArray[INDEX_VALUES].IntegerList[dsirIndex];                // Get the value (ex. duplex mode)
            string mode;
            if (!duplexModes.TryGetValue(value, out mode))
            {
                return null;
            }
            return mode;                // Return the mapped value
        }


        /// <summary>
        /// Sets the duplex mode of the device.
        /// </summary>
        /// <remarks>
        /// To change the mode to duplex/single-sided, the the media path index needs to be retrieved
        /// from the device SNMP MIB first.
        /// This is then passed as the value when making the set request to change the mode.
        /// </remarks>
        /// <param name="idparam"></param>
        /// <param name="value">string value</param>
        /// <returns>RequestResult</returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (IsValid() == false)
            {
                return null;
            }

            if (isWritable == false)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            // An int value is matched by its text form, so only the mode names ("Off", "Long
            // edge", "Short edge") are accepted.
            if ((value is string) == false && (value is int) == false)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            int dsirValue = SetDuplexerMode(value);
            if (dsirValue == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }


            // Get device supported values
            cxDataArray = new ContextData[keys.Length];

            AdaptorMessage msg = AdaptorMessage.create(this.adaptor);
            msg.Key = keys[INDEX_VALUES];
            msg.setType(AdaptorMessageType.SERVICE_OPERATION_GET);
            msg.setParameter((System.Collections.Hashtable)idparam);
            cxDataArray[INDEX_VALUES] = this.context.sendMessage(this.adaptor, this.target, msg);

            ErrorObject errObj = this.context.getError();
            if (errObj.Error)
            {
                return new ErrorResult(errObj);
            }

            // Check if supported
            int index = cxDataArray[INDEX_VALUES].IntegerList.IndexOf(dsirValue);
            if (index == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // The device is set with the row index of that path, not with the type code.
            index = ((int)cxDataArray[INDEX_VALUES].SubList[index]);        // Get index (not value)

            // Set device value
            msg = AdaptorMessage.create(this.adaptor);
            msg.Key      = keys[INDEX_DUPLEX_VALUE];
            msg.addIndex(hrDeviceIndex);
            msg.setType(AdaptorMessageType.SERVICE_OPERATION_SET);
            msg.setParameter((System.Collections.Hashtable)idparam);
            msg.Value  = index;                        // Index (not value)
            cxDataArray[INDEX_DUPLEX_VALUE]     = this.context.sendMessage(this.adaptor, this.target, msg);

            errObj = this.context.getError();

            // The reply is decoded from the set response only, and cxDataArray[INDEX_VALUES] comes
            // from the earlier read; a failure there is reported as an unexpected response.
            return ToRequestResult(errObj);
        }


        private int SetDuplexerMode(object value)
        {
            String name = value.ToString();
            int mode = -1;

            // Get value by name
            foreach (int key in duplexModes.Keys)
            {
                if (duplexModes[key].Equals(name))
                {
                    mode = key;
                    break;
                }
            }

            return mode;
        }

    }
}
