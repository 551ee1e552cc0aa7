/*
 * Defines the exception that device controller code throws, carrying the device IP address,
 * operator name and a cause string next to the message, plus a subclass for authentication
 * failures. The properties are plain settable fields, so callers fill them in after construction.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController {

	[Serializable]
	public class DeviceControllerException:Exception {
		private string ipAddress=string.Empty;
		private string operatorName=string.Empty;
		private string cause=string.Empty;
		private string message=string.Empty;

		/// <summary>
		/// The message field stays empty here, while the base Exception.Message falls back to its
		/// default text, so the two properties can differ.
		/// </summary>
		public DeviceControllerException():base() {
		}
		public DeviceControllerException(string message):base(message) {
			// A null message is stored as an empty string, so right after construction the hiding
			// Message property never returns null; its setter can still assign null later.
			this.message = message ?? string.Empty;
		}
		public DeviceControllerException(string message,Exception cause):base(message,cause) {
			this.message = message ?? string.Empty;
		}

		public string IpAddress {
			get { return this.ipAddress; }
			set { this.ipAddress = value; }
		}
		public string OperatorName {
			get { return this.operatorName; }
			set { this.operatorName = value; }
		}
		public string Cause {
			get { return this.cause; }
			set { this.cause = value; }
		}
		/// <summary>
		/// This property hides Exception.Message; text passed to the constructors is copied here
		/// as well as to the base property.
		/// </summary>
		public string Message {
			get { return this.message; }
			set { this.message = value; }
		}
	}

	public class DeviceControllerAuthenticationException:DeviceControllerException {

		public DeviceControllerAuthenticationException(string message):base(message) {
		}
		/// <summary>
		/// This chains to the parameterless base constructor, so Message is empty and no cause
		/// exception is attached.
		/// </summary>
		public DeviceControllerAuthenticationException() {
		}
	}
}
