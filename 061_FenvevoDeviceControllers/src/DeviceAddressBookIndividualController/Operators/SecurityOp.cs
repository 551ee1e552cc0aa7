using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using Fenvevo.Core.Adaptors;


namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.Operators {
	public class SecurityOp : BaseOp {
		/// <summary>
		/// The lock OID reads back as exactly "F" when unlocked. Any other value, including an
		/// empty string after a failed read, counts as locked.
		/// </summary>
		private const string UnlockMask = "F";
		//Lock
		private const string lockValue = "FFFFFFFFFFFFFFF";
		//Security-Settings (Default. For fetching Security-Lock)
		private const byte LOCAL_AUTHENTICATION = 1;

		// ----------------------------------------------------
		// OIDS :
		// This section contains all oids which are related to
		// the handling of the address book.
		// ----------------------------------------------------

		// Used for security
		private const string OID_kmAddrSecurityLock = ".1.3.6.1.4.1.1347.42.23.1.9.0";
		private const string OID_kmAddrSecurityAuth = ".1.3.6.1.4.1.1347.42.23.1.8.0";

		private string[] credentials;
		/// <summary>
		/// -1 means not fetched yet. The value is read from the device only once per SecurityOp
		/// instance and then reused.
		/// </summary>
		private int userAuthOn = -1;

        public SecurityOp(string[] credentials, IDeviceIndvAddressBookController Parent)
            : base(Parent) {
			this.credentials = credentials;
		}

		/// <summary>
		/// Unlocks the security.
		/// </summary>
		public bool UnlockSecurity() {
            byte[] setMessage;
            
            // On WC1 devices with user authentication off, an empty octet string is sent in place
            // of credentials.
            if (Parent.GetDeviceGeneration() == ModelHandling.AddressBookModel.DeviceGenerations.WC1)
            {
                if (IsUserAuthenticationOn())
                {
                    setMessage = GenerateSecurityMessage(credentials, false);
                }
                else
                {
                    UTF8Encoding textconvert = new UTF8Encoding();
                    setMessage = textconvert.GetBytes("");
                }
            }
            else
            {
                // Pro sets MFP Authentication with a local login and password credentials.
                setMessage = GenerateSecurityMessage(credentials, false);
            }

            //First at least try the header security log in.
			bool unlocked = SendSetMessage(30000, OID_kmAddrSecurityLock, setMessage);
            // This is the wrong combination, we should therefore send a different message and use set message without octet.
            if (Parent.GetDeviceGeneration() != ModelHandling.AddressBookModel.DeviceGenerations.WC1 && Parent.GetDeviceGeneration() != ModelHandling.AddressBookModel.DeviceGenerations.GDI2)
            {
                
                if (!IsSecurityUnlocked())
                {
                    setMessage = GenerateSecurityMessage(credentials, true);
                    unlocked = SendSetMessage(OID_kmAddrSecurityLock, setMessage);
                }
            }
			
			return unlocked;
		}

		/// <summary>
		/// Locks the security.
		/// </summary>
		public bool LockSecurity() {
			// The result of the SET is ignored, so this returns true even when the device refused
			// it. Only a timeout exception reports a failure.
			SendSetMessage(OID_kmAddrSecurityLock, lockValue);
			return true;
		}

		/// <summary>
		/// Determines whether the security is unlocked.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is security unlocked]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsSecurityUnlocked() {
			string status = SendGetMessage(OID_kmAddrSecurityLock);
			return UnlockMask.Equals(status);
		}

		/// <summary>
		/// Determines whether the user authentication on.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is user authentication on]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsUserAuthenticationOn() {
			if (userAuthOn == -1) {
				userAuthOn = SendGetIntMessage(OID_kmAddrSecurityAuth);
			}
			// Only a reading of 4 counts as authentication off, so -1 from a failed read counts as
			// on.
			return (!(userAuthOn == 4));
		}

		/// <summary>
		/// Generates the security message.
		/// </summary>
		/// <param name="credentials">The credentials.</param>
		/// <param name="isLocalAuth">if set to <c>true</c> [is local auth].</param>
		private static byte[] GenerateSecurityMessage(string[] credentials, bool isLocalAuth) {
			UTF8Encoding textconvert = new UTF8Encoding();
			byte[] setMessage;
			byte[] username = textconvert.GetBytes(credentials[0]);
			byte[] password = textconvert.GetBytes(credentials[1]);
			byte usernamelen = (byte)username.Length;
			byte passwordlen = (byte)password.Length;
			if (isLocalAuth) {
				setMessage = new byte[1 + usernamelen + 1 + passwordlen + 1];
			} else {
				setMessage = new byte[1 + usernamelen + 1 + passwordlen];
			}
			byte[] userlength = { usernamelen };
			userlength.CopyTo(setMessage, 0);
			username.CopyTo(setMessage, 1);
			byte[] passlength = { passwordlen };
			passlength.CopyTo(setMessage, 1 + usernamelen);
			password.CopyTo(setMessage, 1 + usernamelen + 1);
			if (isLocalAuth) {
				setMessage[setMessage.Length - 1] = SecurityOp.LOCAL_AUTHENTICATION;
			}
			return setMessage;
		}
	}
}
