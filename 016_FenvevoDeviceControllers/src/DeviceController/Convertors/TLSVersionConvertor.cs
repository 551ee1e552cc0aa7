using System;
using System.Xml;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	/// <summary>
	/// Convertor for secure protocol tsl version
	/// </summary>
	internal class TLSVersionConvertor : IPropertyConvertor
	{
		DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty;
		
		#region IPropertyConvertor Members

		public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
		{
			this.kmwsProperty = kmwsProperty;
		}

		/// <summary>
		/// Get specific ui secure entry value from tsl version from device vo
		/// </summary>
		/// <param name="tls_entry">
		/// A <see cref="SECURE_PROTOCOLS_TLS_VERSION_TYPE[]"/>
		/// </param>
		/// <returns>
		/// A <see cref="TLSVersion"/>
		/// </returns>
		private TLSVersion GetUiTLSVersion(SECURE_PROTOCOLS_TLS_VERSION_TYPE[] tls_entry){
			TLSVersion tslVersion = new TLSVersion();
			// Enum values not listed below are ignored, and those flags stay null.
			foreach (SECURE_PROTOCOLS_TLS_VERSION_TYPE tls_active_version in tls_entry) {
				switch (tls_active_version) {
					case SECURE_PROTOCOLS_TLS_VERSION_TYPE.SSL3_0_TLS1_0:
						tslVersion.Ssl3 = "On";
						break;
					case SECURE_PROTOCOLS_TLS_VERSION_TYPE.TLS1_1:
						tslVersion.Tls1 = "On";
						break;
					case SECURE_PROTOCOLS_TLS_VERSION_TYPE.TLS1_2:
						tslVersion.Tls2 = "On";
						break;
				}
			}
			return tslVersion;
		}
		
		/// <summary>
		/// Get TSL Versions from secure prot ui secure entry
		/// </summary>
		/// <param name="tslVersion">
		/// A <see cref="TLSVersion"/>
		/// </param>
		/// <returns>
		/// A <see cref="SECURE_PROTOCOLS_TLS_VERSION_TYPE[]"/>
		/// </returns>
		private SECURE_PROTOCOLS_TLS_VERSION_TYPE[] GetVoTSLVersion(TLSVersion tslVersion) {
			List<SECURE_PROTOCOLS_TLS_VERSION_TYPE> tlsActiveEntry = new List<SECURE_PROTOCOLS_TLS_VERSION_TYPE>();
			
			// Only the exact string "On" enables a version. Null, "Off" or any other text leaves
			// it out.
			if (tslVersion.Ssl3 != null) {
				if (tslVersion.Ssl3.Equals("On"))
					tlsActiveEntry.Add(SECURE_PROTOCOLS_TLS_VERSION_TYPE.SSL3_0_TLS1_0);
			}
			
			if (tslVersion.Tls1 != null) {
				if (tslVersion.Tls1.Equals("On"))
					tlsActiveEntry.Add(SECURE_PROTOCOLS_TLS_VERSION_TYPE.TLS1_1);
			}
			
			if (tslVersion.Tls2 != null) {
				if (tslVersion.Tls2.Equals("On"))
					tlsActiveEntry.Add(SECURE_PROTOCOLS_TLS_VERSION_TYPE.TLS1_2);
			}
			return tlsActiveEntry.ToArray();
		}
		
		public object Vo2Ui(object value)
		{
			if (value == null)
				return null;
			TLSVersion tsl = new TLSVersion();
			try {
				// A value that is not a version array becomes null here. The loop then throws, and
				// the catch returns null.
				tsl = GetUiTLSVersion(value as SECURE_PROTOCOLS_TLS_VERSION_TYPE[]);
			} catch(Exception e) {
				LogManager.GetLogger("fenvevo.log").Error("Exception in TLSVersionConvertor.Vo2Ui()", e);
				return null;
			}
			return tsl;
		}   
		
		public object Ui2Vo(object value)
		{
			if (value == null)
				return null;
			try {
				// A value that is not a TLSVersion becomes null here. Reading its properties then
				// throws, and the catch returns null.
				return GetVoTSLVersion(value as TLSVersion);
			} catch(Exception e) {
				LogManager.GetLogger("fenvevo.log").Error("Exception in TLSVersionConvertor.Ui2Vo()", e);
				return null;
			}
		}
		#endregion


	}
}
