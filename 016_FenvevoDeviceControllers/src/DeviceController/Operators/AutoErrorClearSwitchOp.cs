/*
 * Reads and writes an on/off auto error clear setting over SNMP, translating between the names in
 * AutoClearPanelOptions and the integer the device stores. GetProperty and SetProperty each build
 * an adaptor message for the same key and device index, send it through the context and keep the
 * reply in cxData. On success both turn the first integer of that reply into an option name.
 * SetProperty first rejects the call when the operator is not writable or the value is not a
 * string that parses to an option.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for AutoErrorClearSwitchOp.
    /// </summary>
    public class AutoErrorClearSwitchOp : OperatorImpl
    {
        /// <summary>
        /// Off is 0 and On, left unassigned, is 1; these are the integers exchanged with the
        /// device.
        /// </summary>
        public enum AutoClearPanelOptions
        {
            Off= 0,
            On
        }
        private string key = null;
        int hrDeviceIndex = 1; // model index for simple multifunction
        /// <summary>
        /// Holds the reply of the latest get or set; GetAutoErrorOption reads it, so a send must
        /// happen before that call.
        /// </summary>
        private ContextData cxData = null;
        public AutoErrorClearSwitchOp()
        {
            propID = 5093;
            key = "kcprtAutoErrorClearSwitch";
        }
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }
        public override RequestResult GetProperty(object idparam)
        {
            // Check if this operation is neccessary.
            if (!IsValid())
                return null;

            // Send a get message.
            AdaptorMessage message = AdaptorMessage.create(base.adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.GET);
            message.addIndex(hrDeviceIndex);

            // The cast throws InvalidCastException when idparam is anything but a Hashtable or
            // null.
            message.setParameter((Hashtable)idparam);
            cxData = context.sendMessage(adaptor, target, message);

            // Check if there is any error.
            ErrorObject objErr = context.getError();
            RequestResult rrt;
            // Success or failure is taken from the context after the send, not from the reply
            // data.
            if (objErr.Error)
            {
                rrt = new ErrorResult();
                rrt.setValue(objErr);
                return rrt;
            }
            else
            {
                rrt = new RequestResult();
                // A reply integer of 1 gives "On"; an integer outside the enum makes Enum.GetName
                // return null, which becomes the result value.
                rrt.setValue(GetAutoErrorOption());
                return rrt;
            }
        }
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
                return null;

            if (isWritable)
            {
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            if (value is string)
            {
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // Parse the value.
            int cmd = SetAutoErrorOption((string)value);
            // -1 is the sentinel SetAutoErrorOption returns for a string it could not parse.
            if (cmd == -1)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            // Send a set command.
            AdaptorMessage message = AdaptorMessage.create(base.adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.SET);
            message.addIndex(hrDeviceIndex);

            message.setParameter((Hashtable)idparam);
            message.Value = cmd;
            cxData = context.sendMessage(adaptor, target, message);

            // Check if there is any error.
            ErrorObject objErr = context.getError();
            RequestResult rrt;
            if (objErr.Error)
            {
                rrt = new ErrorResult(objErr);
                return rrt;
            }
            else
            {
                // On success the value echoed in the set reply is returned, decoded the same way
                // as in GetProperty.
                rrt = new RequestResult(GetAutoErrorOption());
                return rrt;
            }
        }
        private string GetAutoErrorOption()
        {
            string strRetVal = null;
            int val = cxData.getIntegerAt(0);
            strRetVal = Enum.GetName(typeof(AutoClearPanelOptions), val);
            return strRetVal;
        }
        private int SetAutoErrorOption(string value)
        {
            int cmd = -1;
            try
            {
                // Enum.Parse matches names case-sensitively and also accepts numeric strings, so
                // "On" and "1" both give 1; an empty or unknown name throws ArgumentException and
                // leaves cmd at -1.
                cmd = (int)Enum.Parse(typeof(AutoClearPanelOptions), value);
            }
            catch (ArgumentException) { }
            return cmd;
        }
    }
}
