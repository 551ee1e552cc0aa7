/*
 * Converts ThinPrint settings between a THIN_PRINT_ENTRY value object and the "On"/"Off" or
 * numeric strings the UI uses. Initialize must run first, because it stores the KmwsProperty whose
 * ID picks the field each call touches: protocol mode, port number or SSL mode. Vo2Ui and Ui2Vo
 * mirror each other field by field. Both return null for an unrelated ID or unusable input.
 */
using System;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors.Gemini {
	class ThinPrintConvertor : IPropertyConvertor {
		private KmwsProperty kmwsProperty;
		private ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

		#region IPropertyConvertor Members

		/// <summary>
		/// convertorData is not used; only the property is kept for the later ID checks.
		/// </summary>
		public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty) {
			this.kmwsProperty = kmwsProperty;
		}

		public object Vo2Ui(object value) {
			logger.Debug("DeviceController.ThinPrintConvertor.Vo2Ui: Started");
			// Any value that is not an entry, null included, gives null.
			if(value is THIN_PRINT_ENTRY == false) return null;
			logger.Debug("DeviceController.ThinPrintConvertor.Vo2Ui: Value != null");
			THIN_PRINT_ENTRY thinPrint = value as THIN_PRINT_ENTRY;

			if(kmwsProperty.ID == UIProperty.KMWS_THINPRINT) {
				logger.Debug("DeviceController.ThinPrintConvertor.Vo2Ui: kmwsProperty.ID == DeviceProperty.KMWS_THINPRINT");
				if(thinPrint.protocol_mode == null) return null;
				// Only the exact device string "ON" maps to "On"; any other non-null value shows
				// as "Off".
				return thinPrint.protocol_mode.Equals("ON") ? "On" : "Off";
			}
			else if(kmwsProperty.ID == UIProperty.KMWS_THINPRINT_PORT_NUMBER) {
				logger.Debug("DeviceController.ThinPrintConvertor.Vo2Ui: kmwsProperty.ID == DeviceProperty.KMWS_THINPRINT_PORT_NUMBER");
				// The port counts only when its Specified flag is set, so an entry with port 0 and
				// no flag gives null rather than "0".
				if(thinPrint.port_numberSpecified == false) return null;
				return thinPrint.port_number.ToString();
			}
			else if(kmwsProperty.ID == UIProperty.KMWS_THINPRINT_OVER_SSL) {
				logger.Debug("DeviceController.ThinPrintConvertor.Vo2Ui: kmwsProperty.ID == DeviceProperty.KMWS_THINPRINT_OVER_SSL");
				if(thinPrint.ssl_mode == null) return null;
				return thinPrint.ssl_mode.Equals("ON") ? "On" : "Off";
			}
			return null;
		}

		public object Ui2Vo(object value) {
			try {
				logger.Debug("DeviceController.ThinPrintConvertor.Ui2Vo: Started");
				// Each call builds a fresh entry holding just the one field for this property; the
				// other fields keep their defaults.
				THIN_PRINT_ENTRY thinPrint = new THIN_PRINT_ENTRY();
				if(kmwsProperty.ID == UIProperty.KMWS_THINPRINT) {
					logger.Debug("DeviceController.ThinPrintConvertor.Ui2Vo: kmwsProperty.ID == DeviceProperty.KMWS_THINPRINT");
					if(value == null || value is string == false) return null;
					// Any string other than exactly "On" is sent as "OFF".
					thinPrint.protocol_mode = value.Equals("On") ? "ON" : "OFF";
					return thinPrint;
				}
				else if(kmwsProperty.ID == UIProperty.KMWS_THINPRINT_PORT_NUMBER) {
					logger.Debug("DeviceController.ThinPrintConvertor.Ui2Vo: kmwsProperty.ID == DeviceProperty.KMWS_THINPRINT_PORT_NUMBER");
					if(value == null || value is string == false) return null;
					// A non-numeric or out-of-range string makes int.Parse throw, and the catch
					// below turns that into null.
					thinPrint.port_number = int.Parse(value.ToString());
					// The flag marks the port as present; Vo2Ui reads the same flag back.
					thinPrint.port_numberSpecified = true;
					return thinPrint;
				}
				else if(kmwsProperty.ID == UIProperty.KMWS_THINPRINT_OVER_SSL) {
					logger.Debug("DeviceController.ThinPrintConvertor.Ui2Vo: kmwsProperty.ID == DeviceProperty.KMWS_THINPRINT_OVER_SSL");
					if(value == null || value is string == false) return null;
					thinPrint.ssl_mode = value.Equals("On") ? "ON" : "OFF";
					return thinPrint;
				}
				return null;
			}
			catch(Exception e) {
				LogManager.GetLogger("fenvevo.log").Debug("Exception while converting ThinPrint from UI to VO", e);
				return null;
			}
		}
		#endregion
	}
}
