/*
 * Holds LDAP server, search and user-property settings as plain get/set properties with no
 * validation, and implements ICloneable.
 */
#region Using directives

using System;

#endregion

namespace Fenvevo.Device.Controllers.DevicePACController.ValueObjects {
	public class SettingsValue : ICloneable {
		bool obtainNetworkUserProperty;
		string lDAPServerName;
		int lDAPPortNumber;
		int searchTimeout;
		LDAPEncryption lDAPEcryption; 
		string name1;
		string name2;
		string emailAddress;


		public SettingsValue() {}


		public bool ObtainNetworkUserProperty {
			get {
				return obtainNetworkUserProperty;
			}
			set {
				obtainNetworkUserProperty = value;
			}
		}

		public string LDAPServerName {
			get {
				return lDAPServerName;
			}
			set {
				lDAPServerName = value;
			}
		}

		public int LDAPPortNumber {
			get {
				return lDAPPortNumber;
			}
			set {
				lDAPPortNumber = value;
			}
		}

		public int SearchTimeout {
			get {
				return searchTimeout;
			}
			set {
				searchTimeout = value;
			}
		}

		public LDAPEncryption LDAPEcryption {
			get {
				return lDAPEcryption;
			}
			set {
				lDAPEcryption = value;
			}
		}

		public string Name1 {
			get {
				return name1;
			}
			set {
				name1 = value;
			}
		}

		public string Name2 {
			get {
				return name2;
			}
			set {
				name2 = value;
			}
		}

		public string EmailAddress {
			get {
				return emailAddress;
			}
			set {
				emailAddress = value;
			}
		}


		public enum LDAPEncryption {OFF, LDAPv3LTS, LDAPoverSSL}


		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone copies every field; they are all bools, ints, an enum or immutable
		/// strings, so the copy shares no mutable state with the original.
		/// </summary>
		public object Clone() {
			return MemberwiseClone();
		}

		#endregion
	}
}
