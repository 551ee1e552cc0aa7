using Fenvevo.Core.Adaptors;
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Controller handler for IFBlock FAX.
    /// This is a public class
    /// </summary>
    /// <remarks>
    /// Please refer to kmdc_standard_growth_mib_2201300.mib for the OID used below:-
    ///     kmGrowthModelLogicalInterfaceLockType           .1.3.6.1.4.1.1347.42.5.1.1.4.1.4.0
    ///     kmGrowthModelLogicalInterfaceLockState          .1.3.6.1.4.1.1347.42.5.1.1.4.1.5.1.0
    /// </remarks>
    public class IFBlockFAXOp : OperatorImpl
    {
        private static readonly int propertyId = 5195;
        /// <summary>
        /// Entries in the lock type table whose value equals 3 are treated as the FAX interface.
        /// </summary>
        private static readonly int interfaceType = 3;//FAX=3

        private const int kmGrowthModelIndex = 1;

        /// <summary>
        /// These indexes choose both the entry in keys and the slot in contextData that keeps the
        /// reply.
        /// </summary>
        private const int LOCK_TYPE_INDEX = 0;
        private const int LOCK_STATE_INDEX = 1;

        private String[] keys;
        private ContextData[] contextData;

        /// <summary>
        /// Value type of IFBlock. 
        /// This is a public enum
        /// </summary>
        /// <remarks>
        /// All possible value are as follows:
        /// Unknown          -1
        /// On				  1  
        /// Off               0
        /// </remarks>
        public enum IFValue { On = 1, Off = 0, Unknown = -1 };

        /// <summary>
        /// Constructor. This is a public constructor
        /// </summary>    
        public IFBlockFAXOp()
        {
            this.keys = new String[]{  
                "kmGrowthModelLogicalInterfaceLockType", 
                "kmGrowthModelLogicalInterfaceLockState"
            };

            // One slot per key; each slot is filled by SendMessage and read again afterwards.
            this.contextData = new ContextData[this.keys.Length];
            this.propID = propertyId;
        }


        /// <summary>
        /// Returns the required adapter type
        /// This is a public method
        /// </summary>
        /// <returns>
        /// Adaptor type
        /// </returns>
        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        /// <summary>
        /// Read the lock information   
        /// This is a public method
        /// </summary>
        /// <param name="idparam">
        /// user credential
        /// </param>
        public override RequestResult GetProperty(Object idparam)
        {
            int index = 0;
            RequestResult result;

            // The lock state row differs per device, so it is found from the lock type table on
            // every call.
            if ((result = GetInterfaceType(idparam, out index)) != null)
                return result;
            if ((result = SendMessage(
                kmGrowthModelIndex,
                (Hashtable)idparam,
                new int[] { index },
                null)) != null)
                return result;

            // CheckIFState reads the reply that the SendMessage call just before it stored.
            return new RequestResult(CheckIFState());
        }

        private RequestResult GetInterfaceType(Object idparam, out int index)
        {
            index = -1;
            RequestResult result = SendMessage(
                LOCK_TYPE_INDEX,
                idparam as Hashtable,
                null,
                null);

            if (result != null) return result;

            // The first row whose value is the FAX type wins; its sub-index becomes the row of the
            // lock state to address.
            for (int i = 0; i < this.contextData[LOCK_TYPE_INDEX].Count; i++)
            {
                if (contextData[LOCK_TYPE_INDEX].getIntAt(i) == interfaceType)
                {
                    index = (int)contextData[LOCK_TYPE_INDEX].getSubAt(i);
                    break;
                }
            }

            // A device listing no FAX interface reports the operation as not supported.
            if (index == -1) return new ErrorResult(new ErrorObject(Operator_Fields.OP_NOT_SUPPORTED));

            return null;
        }

        private String CheckIFState()
        {
            // Only the first value of the reply is read; values other than 0 and 1 map to Unknown.
            int value = contextData[LOCK_STATE_INDEX].getIntAt(0);
            String ret = null;

            switch (value)
            {
                case 0: /* off */
                    ret = IFValue.Off.ToString();
                    break;
                case 1: /* on */
                    ret = IFValue.On.ToString();
                    break;
                default: /* unknow*/
                    ret = IFValue.Unknown.ToString();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Change the lock information   
        /// This is a public method
        /// </summary>
        /// <param name="idparam">
        /// User credential
        /// </param>
        /// <param name="valueToSet">
        /// Value to set... for IFBlock , it should be string with either "On", "Off"
        /// </param>
        public override RequestResult SetProperty(Object idparam, Object valueToSet)
        {
            if (!this.IsValid())
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            if (!this.isWritable)
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);

            // -1 is Unknown, so both a failed parse and the string "Unknown" are refused below.
            int ifValue = -1;   // initialize to invalid first

            if (valueToSet is String)
            {
                IFValue enumValue = IFValue.Unknown;

                // Enum.TryParse also accepts digit strings, so "1" is treated as On.
                if (Enum.TryParse<IFValue>((String)valueToSet, out enumValue))
                    ifValue = (int)enumValue;
            }
            // An int is passed through without a range check; any value besides -1 is sent.
            if (valueToSet is int) ifValue = (int)valueToSet;
            if (ifValue == -1)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            int index = 0;
            RequestResult result;

            if ((result = GetInterfaceType(idparam, out index)) != null)
                return result;

            if ((result = SendMessage(
                kmGrowthModelIndex,
                idparam as Hashtable,
                new int[] { index },
                ifValue)) != null)
                return result;

            // The state comes from the set reply, not from a separate read.
            return new RequestResult(CheckIFState()); // value set successfully
        }

        private RequestResult SendMessage
            (int index, Hashtable idparam, int[] indexes, Object value)
        {
            AdaptorMessage message = AdaptorMessage.create(this.adaptor);
            message.Key = this.keys[index];
            message.setParameter(idparam);

            if (indexes != null && indexes.Length > 0)
            {
                // Every given index is added in order to address a table row.
                foreach (int idx in indexes) message.addIndex(idx);
            }
            
            // A null value means a read; any other value makes the message a write.
            if (value == null)
            {
                message.setType(AdaptorMessage.GET);
            }
            else
            {
                message.setType(AdaptorMessage.SET);
                // A write adds this flag to the caller's own hashtable, so it is still there on
                // later calls that reuse that table.
                idparam["snmp-reset"] = true;
                message.Value = value;
            }

            // Overwrites the slot for this key, so the last reply for each key is the one kept.
            contextData[index] = context.sendMessage(this.adaptor, this.target, message);
            ErrorObject errorObject = this.context.getError();

            if (errorObject.Error)
            {
                return new ErrorResult(errorObject);
            }

            return null;
        }

    }

}
