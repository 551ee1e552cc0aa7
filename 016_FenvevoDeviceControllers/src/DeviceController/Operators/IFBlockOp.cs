/*
 * Gets or sets the lock state of one device interface over SNMP in two steps. The first message
 * reads the whole kmInterfaceLockType column, and the row whose value equals INTERFACE_TYPE gives
 * the device's index for that interface. The second message gets or sets kmInterfaceLockState at
 * that index. SendMessage stores each reply in cxDataArray by key position, and CheckIFState turns
 * the state reply into the name On, Off or Unknown. Subclasses fix the property ID and interface
 * type through the constructor.
 */
using System.Collections;
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class IFBlockOp : OperatorImpl
    {
        protected string[] Keys = null;
        private ContextData[] cxDataArray = null;
        // indexes in cxDataArray
        private const int INDEX_IF_TYPE = 0;
        private const int INDEX_IF_STATE = 1;
        /// <summary>
        /// Interface type code searched for in the type column; IFBlockUsbDeviceOp passes 1.
        /// </summary>
        private readonly int INTERFACE_TYPE;
        /// <summary>
        /// Lock states as the device reports them. Unknown, -1, also marks a rejected input in
        /// SetProperty.
        /// </summary>
        public enum IFValue
        {
            On = 1,
            Off = 0,
            Unknown = -1
        }

        /// <summary>
        /// Members without an explicit value count up from the one before, so KUIO1 is 2, KUIO2 is
        /// 3, Parallel is 4 and USBHost2 is 11.
        /// </summary>
        public enum IFTypes
        {
            USBDevice = 1,
            KUIO1,
            KUIO2,
            Parallel,
            USBHost = 10,
            USBHost2,
            Unknown =-1
        }

        #region method
        public IFBlockOp(int propID, int interfaceType)
        {
            this.propID = propID;
            this.INTERFACE_TYPE = interfaceType;
            Keys = new string[]{
										"kmInterfaceLockType",
										"kmInterfaceLockState"
									};
        }
        /// <summary>
        /// get adaptor
        /// </summary>
        /// <returns></returns>
        public override string[] GetAdaptorType()
        {
            return new string[] { AdaptorMessage.USEADAPTOR_Snmp };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                return null;
            }
            // A fresh array on each call, so replies from an earlier call are never read.
            cxDataArray = new ContextData[Keys.Length];
            // send message to get the IF index as INTERFACE_TYPE

            RequestResult result = SendMessage(0, (Hashtable)idparam, target, null, null);
            if (result != null)
            {
                return result;
            }

            // check the index
            int index = -1;
            // The first row with a matching type wins. The state key is addressed by that row's
            // sub index, not by the loop position i. For example, if type 1 sits in the row with
            // sub index 3, the state is read at 3.
            for (int i = 0; i < cxDataArray[INDEX_IF_TYPE].Count; i++)
            {
                int paramType = cxDataArray[INDEX_IF_TYPE].getIntAt(i);
                if (paramType == INTERFACE_TYPE)
                {
                    index = (int)cxDataArray[INDEX_IF_TYPE].getSubAt(i);
                    break;
                }
            }

            // No matching row means the device lacks this interface, which is reported as not
            // supported.
            if (index == -1)
                return new ErrorResult(new ErrorObject(Operator_Fields.OP_NOT_SUPPORTED));

            // send message to get State
            result = SendMessage(1, (Hashtable)idparam, target, new int[] { index }, null);
            if (result != null)
            {
                return result;
            }

            // return val as on or off
            return new RequestResult(CheckIFState());
        }

        public override RequestResult SetProperty(object idparam, object valueToSet)
        {
            if (!IsValid())
            {
                return null;
            }

            if (!isWritable)
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);

            int val = -1;
            // Strings are parsed by enum name, case-sensitively, so "On" gives 1 and "on" fails. A
            // string that fails to parse leaves val at -1, and so does "Unknown". Enum.Parse also
            // accepts numeric strings.
            if (valueToSet is string)
            {
                IFValue ifval = IFValue.Unknown;
                try
                {
                    ifval = (IFValue)Enum.Parse(typeof(IFValue), valueToSet.ToString());
                    val = (int)ifval;
                }
                catch { }
            }
            else if (valueToSet is int)
            {
                // Integers are passed on as given, except -1, which is rejected below.
                val = (int)valueToSet;
            }
            else
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            if (val == -1)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            // A set also needs the type lookup first, so it sends two messages.
            cxDataArray = new ContextData[Keys.Length];
            // send message to get the IF index as INTERFACE_TYPE

            RequestResult result = SendMessage(0, (Hashtable)idparam, target, null, null);
            if (result != null)
            {
                return result;
            }

            // check the index
            int index = -1;
            for (int i = 0; i < cxDataArray[INDEX_IF_TYPE].Count; i++)
            {
                int paramType = cxDataArray[INDEX_IF_TYPE].getIntAt(i);
                if (paramType == INTERFACE_TYPE)
                {
                    index = (int)cxDataArray[INDEX_IF_TYPE].getSubAt(i);
                    break;
                }
            }

            if (index == -1)
                return new ErrorResult(new ErrorObject(Operator_Fields.OP_NOT_SUPPORTED));

            // send message to set State
            result = SendMessage(1, (Hashtable)idparam, target, new int[] { index }, val);
            if (result != null)
            {
                return result;
            }

            // return val as on or off
            return new RequestResult(CheckIFState());
        }

        /// <summary>
        /// Reads the first value of the latest state reply. 0 gives Off, 1 gives On, and anything
        /// else, such as 2, gives Unknown.
        /// </summary>
        private string CheckIFState()
        {
            int value = cxDataArray[INDEX_IF_STATE].getIntAt(0);
            if (value == (int)IFValue.Off)
            {
                return IFValue.Off.ToString();
            }
            else if (value == (int)IFValue.On)
            {
                return IFValue.On.ToString();
            }
            else
            {
                return IFValue.Unknown.ToString();
            }
        }

        /// <summary>
        /// send the mssage
        /// </summary>
        /// <param name="index"></param>
        /// <param name="idparam"></param>
        /// <param name="dt"></param>
        private RequestResult SendMessage(int index, Hashtable idparam, Target dt, int[] indexes, object value)
        {
            // Indexes are added in order. A null or empty array adds none, so the type column is
            // read whole.
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = Keys[index];
            message.setParameter(idparam);
            if (indexes != null && indexes.Length > 0)
            {
                foreach (int i in indexes)
                {
                    message.addIndex(i);
                }
            }

            if (value == null)
            {
                message.setType(AdaptorMessage.MSGTYPE_GET);
            }
            else
            {
                // A set writes snmp-reset = true into the caller's idparam table. idparam must
                // therefore not be null on a set, and the caller sees the added entry afterwards.
                message.setType(AdaptorMessage.MSGTYPE_SET);
                if (idparam.ContainsKey("snmp-reset"))
                    idparam["snmp-reset"] = true;
                else
                    idparam.Add("snmp-reset", true);
                message.Value = value;
            }

            // The reply is kept before the error check.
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
