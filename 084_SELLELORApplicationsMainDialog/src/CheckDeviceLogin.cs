using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Exceptions;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using System;
using System.Text;
using System.Collections.Generic;

namespace SELLELOR.Applications.MainDialog
{
    /// <summary>
    /// Sends the login name and password over SNMP to unlock a device and writes a fixed value to
    /// relock it. The same OID is written for both actions and read back for the security state.
    /// </summary>
    class CheckDeviceLogin
    {
        // Information with respect to the user name and password are sent by snmp.
        // CheckDeviceLogin is the program for the password
        // mainly board unlocked state to snmp get and to lock the boar does the snmp set

        const byte LOCAL_AUTHENTICATION = 1;

        // snmp get return for security state
        const string SECURITY_UNLOCKED_MASK = "F";

        // this is for set for unlocking the board
        const string SECURITY_LOCK_OID = "1.3.6.1.4.1.1347.42.24.1.6.0";
        const int SECURITY_AUTHENTICATION_OFF_MASK = 4;

        private ISnmpAdaptor snmpAdaptor;

        public CheckDeviceLogin(ISnmpAdaptor snmpAdaptor)
        {
            this.snmpAdaptor = snmpAdaptor;
        }
       // Programs that achieve unlock and lock

        public void UnLockSecurity(SnmpTarget target, string userLogin, string userPassword)
        {
            // message snmp set
            byte[] message = GenerateSecurityMessage(userLogin, userPassword, false);
            // Sending set message
            SendSetMessage(target, SECURITY_LOCK_OID, message);
            // Check the unlocked state
            if (!IsSecurityUnlocked(target))
            {
                // If locked message

                message = GenerateSecurityMessage(userLogin, userPassword, true);
                // send message again
                SendSetMessage(target, SECURITY_LOCK_OID, message);
            }
        }

        /// <summary>
        /// Needs no credentials: it writes fifteen 'F' bytes to the same OID used for unlocking.
        /// </summary>
        public void LockSecurity(SnmpTarget target)
        {
            // snmp set 
            // message set
            byte[] message = {
				(byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F', (byte)'F'
			};

            SendSetMessage(target, SECURITY_LOCK_OID, message);
        }

        /// <summary>
        /// Layout is [login length][login][password length][password], plus a final 1 when
        /// isLocalAuth is set. For example, "ab" and "xyz" give {2,'a','b',3,'x','y','z'}, 7 bytes,
        /// or 8 bytes ending in 1 with local auth.
        /// </summary>
        private static byte[] GenerateSecurityMessage(string userLogin, string userPassword, bool isLocalAuth)
        {
            byte[] message;
            // login name  password encode according to utf-8
            UTF8Encoding utfEncoder = new UTF8Encoding();
            // convert to byte
            byte[] login = utfEncoder.GetBytes(userLogin);
            byte[] password = utfEncoder.GetBytes(userPassword);
            // Get the length of  login name and password
            byte loginLength = (byte)login.Length;
            // Each length prefix is one byte, so each UTF-8 field must fit in 255 bytes.
            byte passwordLength = (byte)password.Length;

            // to byte sequences  
            // length of (login name , password and login name ,password)
            if (isLocalAuth)  // local authenitication
            {
                // The extra byte at the end is the local-authentication flag written below.
                message = new byte[1 + loginLength + 1 + passwordLength + 1];
            }
            else
            {
                message = new byte[1 + loginLength + 1 + passwordLength];
            }

            // set the byte of  login name length into the head
            byte[] tmpMsg = { loginLength };
            tmpMsg.CopyTo(message, 0);
            // second byte login name
            login.CopyTo(message, 1);

            // next byte of login name
            byte[] tmpMsg2 = { passwordLength };
            tmpMsg2.CopyTo(message, 1 + loginLength);
            // last byte password
            password.CopyTo(message, 1 + loginLength + 1);

            if (isLocalAuth)
            {
                // if local auth last byte local auth 
                message[message.Length - 1] = LOCAL_AUTHENTICATION;
            }

            return message;
        }
        /// <summary>
        /// Any failed or empty read gives String.Empty, so the result is false. Only an exact,
        /// case-sensitive "F" counts as unlocked.
        /// </summary>
        public bool IsSecurityUnlocked(SnmpTarget target)
        {
            bool ret = false;
            // do a get for the unlocked state
            String securityState = SendGetMessage(target, SECURITY_LOCK_OID);
            if (securityState.Equals(SECURITY_UNLOCKED_MASK))
            {
                // unlocked
                ret = true;
            }

            return ret;
        }

        // SNMP get and set functions
        private string SendGetMessage(SnmpTarget target, string oid)
        {
            // Stays empty when the response has a nonzero error status, no value, or no octet
            // data.
            string ret = String.Empty;
            UTF8Encoding utfEncoder = new UTF8Encoding();

            // Snmp get result
            SnmpData response = snmpAdaptor.SendGet(target, oid);
            if (response.ErrorStatus == 0)
            {
                SnmpValue value = response.ToValue(0);
                if (value != null)
                {
                    // pull it out from the Snmp value
                    byte[] rawData = value.Octet;
                    if (rawData != null)
                    {
                        ret = utfEncoder.GetString(rawData);
                    }
                }
            }
            return ret;
        }

        private int SendGetIntMessage(SnmpTarget target, string oid)
        {
            // -1 is returned when the response has an error or no value.
            int ret = -1;
            // Snmp get
            SnmpData response = snmpAdaptor.SendGet(target, oid);
            if (response.ErrorStatus == 0)
            {
                SnmpValue value = response.ToValue(0);
                if (value != null)
                {
                    ret = (int)value.Num;
                }
            }
            return ret;
        }

        private bool SendSetMessage(SnmpTarget target, string oid, byte[] message)
        {
            // byte setting
            SnmpValue setting = new SnmpValue();
            setting.Type = (int)SnmpWrapper.SnmpType.SNMP_TYPE_OCTETSTR;
            setting.SetValue(message);
            // snmp set
            SnmpData response = snmpAdaptor.SendSet(target, oid, setting);
            // True only when the agent reports error status 0.
            return (response.ErrorStatus == 0);
        }
    }
}
