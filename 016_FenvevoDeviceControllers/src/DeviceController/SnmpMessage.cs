namespace Fenvevo.Device.Controllers.DeviceController
{

    using System;
    using System.Collections;
    using System.Text;
    using System.Net;

    using Fenvevo.Core.Adaptors.Snmp;



    using Device.Settings.Aspects;
/// <summary>
/// Turns a generic adaptor message into an SNMP request: resolves the key to an OID through the
/// MIB, appends up to five index parts and picks the SNMP value type.
/// </summary>
public class SnmpMessage : AdaptorMessage
    {
        /// <summary>  Integer value 0 </summary>
        private const System.String ZERO_VAL = "0";

        /// <summary>  Integer value FF </summary>
        private const System.String FF_VAL = "255";

        /// <summary>
        /// Integer value 0 as byte
        /// </summary>
        private const byte ZERO_VAL_BYTE = 0;

        /// <summary>
        /// Integer value 0xFF as byte
        /// </summary>
        private const byte FF_VAL_BYTE = 255;


        /// <summary> The Set operation parameter name for the index of the MIB property. </summary>
        private const System.String PARAM_INDEX = "index";

        /// <summary> Set operation parameter name for snmp reset </summary>
        private const System.String PARAM_RESET = "snmp-reset";

        /// <summary> True if sending snmp message will trigger device reset. 
        /// In this case, value is true. 
        /// false if sending snmp message will not trigger device reset. </summary>
        private bool needsReset = true;

        /// <summary>  Gets the Object Identifier (OID) of this message. </summary>
        /// <returns>  The OID for this instance. </returns>
        virtual public System.String Oid
        {
            get
            {
                // With no indexes the OID is the key itself; otherwise each index is appended with
                // a dot, e.g. key "1.3.6" with indexes {1, 2} gives "1.3.6.1.2".
                int[] indexArray = IndexArray;
                if (indexArray.Length == 0)
                {
                    return key;
                }
                else
                {
                    System.Text.StringBuilder oidBuffer = new System.Text.StringBuilder(key);
                    for (int i = 0; i < indexArray.Length; i++)
                    {
                        oidBuffer.Append(".");
                        oidBuffer.Append(indexArray[i]);
                    }
					
                    return oidBuffer.ToString();
                }
            }
			
        }

        public override System.String Key
        {
            set
            {
                // The setter always routes the value through the MIB, so a key given by name ends
                // up stored as its OID.
                Mib mib = Mib.Instance;

                // If the key is not a OID then we get the OID of this key from the MIB
                value = mib.GetOid(value);

                // Finally set the key
                base.Key = value;
            }
			
        }
        /// <summary> attribute setter </summary>
        private System.Collections.Hashtable SetNeedsReset
        {
            set
            {
                // The reset flag changes only when the parameter table holds "snmp-reset";
                // otherwise it keeps its last value, which starts as true.
                if (value.ContainsKey(PARAM_RESET))
                {
                    // The entry must be a boxed bool; any other type makes this cast throw.
                    needsReset = (bool) value[PARAM_RESET];
                }
            }

        }

        public override int addIndex(int index)
        {
            // Five indexes at most; a sixth is refused with MSG_INVALID_PARAMETER and is not
            // stored.
            if (indexCount == 5)
            {
                return AdaptorMessage.MSG_INVALID_PARAMETER;
            }
            indexArray[indexCount++] = index;
            return 0;
        }

        /// <summary> Adds an industry-standard parameter by first extracting the SET operation 
        /// parameters into SnmpMessage's parameters. 
        /// This extraction is needed so that parameters are checkable during invocation. 
        /// </summary>
        /// <param name="param">the industry-standard parameter
        /// </param>

        public override int setParameter(System.Collections.Hashtable param)
        {
            if (param != null)
            {
                // The reset flag is read before the index, so it is recorded even when adding the
                // index fails.
                SetNeedsReset = param;
                return setIndex(param);
            }
            else
            {
                return AdaptorMessage.MSG_INVALID_PARAMETER;
            }
        }

        /// <summary> overrode AdaptorMessage.setType to set isValid </summary>

        public override void setType(sbyte t)
        {
            base.setType(t);
            // Any call to setType marks the message valid, whatever type is passed.
            valid = true;
        }

        /// <summary>  Checks.
        /// </summary>
        /// <param name="oid">The value of request OID
        /// </param>
        /// <returns> true if request OID is out of this table, otherwise false
        /// </returns>
        public virtual bool isOutofTable(System.String oid)
        {
            // A plain prefix test on the OID string, so any OID that begins with the key's text
            // counts as inside the table.
            return !oid.StartsWith(key);
        }

        /// <summary> Converts a DCMonitor value to an SnmpValue
        /// </summary>
        /// <returns> an SnmpValue if there are no std. SNMP type discrepancies, otherwise returns null
        /// </returns>
        public virtual SnmpValue toSnmpValue()
        {
            SnmpValue snmpValue = null;
			
            // A null value becomes an SNMP NULL value with no content.
            if (messageValue == null)
            {
                snmpValue = new SnmpValue(SnmpType_Fields.NULL);
            }
            else
            {
                // Make certain that type is converted to Snmp type
                // Value types -> Snmp type
                // ----------------------------
                // INTEGER     -> INTEGER
                // OCTET_STRING-> OCTET_STRING, if string does not have null bytes
                // -           -> DisplayString, if string has null bytes
                // OCTET_STRING-> BYTE_STRING  , if bytes does not have null bytes
                // -           -> DisplayString, if bytes has null bytes

                if (messageValue is System.Int32)
                {
                    // Set encoded value and SNMP type
                    // INTEGER -> INTEGER
                    snmpValue = new SnmpValue(SnmpType_Fields.INTEGER, System.Convert.ToInt32(messageValue));
                }
                else if (messageValue is System.String)
                {
                    // The test is "> 0", so a 0 or 0xFF character in the first position does not
                    // select DisplayString.
                    if ((((System.String) messageValue).IndexOf('\x0000') > 0) || (((System.String) messageValue).IndexOf('\x00FF') > 0))
                    {
                        snmpValue = new SnmpValue(SnmpType_Fields.DISPLAY_STRING);
                    }
                    else
                    {
                        snmpValue = new SnmpValue(SnmpType_Fields.OCTET_STRING);
                    }
                    snmpValue.SetValue((System.String) messageValue);
                }
                //  or where value is an array of bytes with the encoding
                //  being either: an enumeration, a MAC address, a byte string, or anything else.
                else if (messageValue is byte[])
                {
                    // Unlike the string branch, every position is checked here, including the
                    // first byte.
                    bool hasNull = false, hasFF = false;
                    for (int i = 0; i < ((byte[]) messageValue).Length; i++)
                        if (((byte[]) messageValue)[i] == ZERO_VAL_BYTE)
                        {
                            // found a byte with the value 0.. 
                            hasNull = true;
                            break;
                        }
                    for (int i = 0; i < ((byte[]) messageValue).Length; i++)
                        if (((byte[]) messageValue)[i] == FF_VAL_BYTE)
                        {
                            // found a byte with the value 0xFF .. 
                            hasFF = true;
                            break;
                        }
                    // Any 0 or 0xFF byte makes the value a DisplayString; otherwise it is an
                    // OCTET_STRING.
                    if (hasNull || hasFF)
                    {
                        snmpValue = new SnmpValue(SnmpType_Fields.DISPLAY_STRING);
                    }
                    else
                    {
                        snmpValue = new SnmpValue(SnmpType_Fields.OCTET_STRING);
                    }

                    snmpValue.SetValue((byte[]) messageValue);
                }
                else if (messageValue is System.Net.IPAddress)
                {
                    snmpValue = new SnmpValue(SnmpType_Fields.IP_ADDRESS);
                    // The address goes out as its text form under the IP_ADDRESS type.
                    snmpValue.SetValue(messageValue.ToString());
                }
            }

            // Null for any value type not matched above, for example a long or a bool.
            return snmpValue;
        }
        /// <summary> this is an attribute accessor
        /// </summary>
        /// <returns> value of needsReset
        /// </returns>
        public virtual bool NeedsReset()
        {
            return needsReset;
        }

        /// <summary> Set the message index associated with the parameter.
        /// </summary>
        /// <param name="param">parameter
        /// </param>
        /// <returns> 0 if success, AdaptorMessage.Error if fail
        /// </returns>
        private int setIndex(System.Collections.Hashtable param)
        {
            // The "index" entry must be a boxed int or absent; a value of another type makes the
            // cast throw. With no index, the call succeeds and changes nothing.
            System.Nullable<int> index = (System.Nullable<int>)param[PARAM_INDEX];
            if (null != index)
            {
                return addIndex(index.Value);
            }
            return 0;
        }

    }
}
