using System;

namespace Fenvevo.Device.Controllers.DevicePACController.ModelHandling
{
	/// <summary>
	/// Contains information about settings per printer model.
	/// </summary>
	public class PACModel
	{
		/// <summary>
		/// Enumerates different kinds of PAC controllers
		/// </summary>
		public enum PACControllerType 
		{
			/// <summary>
			/// SNMP will be used
			/// </summary>
			SNMP = 0,
			/// <summary>
			/// KMPRINT will be used
			/// </summary>
			KMWSDL    = 1
		}
		/// <summary>
		/// Default constructor of settings model
		/// </summary>
		public PACModel()
		{
		}

		/// <summary>
		/// Determines is groups supported by model
		/// </summary>
		/// <returns>Returns whether the group settings are to be used on the client</returns>
		public bool IsGroupsSupported()
		{
			// Any value of zero or below counts as no group support, so a new model (MaxGroups
			// defaults to 0) reports groups as unsupported until a positive limit is set.
			return this.maxGroups > 0;
		}

		/// <summary>
		/// Name of printer model
		/// </summary>
		public string ModelName {
			get { return this.modelName; } 
			// Stored as given, so null or an empty name is accepted here.
			set { this.modelName = value; }
		}
		/// <summary>
		/// Type of the model to be used by PAC-al protocol
		/// </summary>
		public string ModelType {
			get { return this.modelType; } 
			set { this.modelType = value; }
		}
		/// <summary>
		/// Maximum number of possible groups in model
		/// </summary>
		public int MaxGroups {
			get { return this.maxGroups; }
			// Stored without range checks; a negative value is kept as given and makes
			// IsGroupsSupported return false, the same as 0.
			set { this.maxGroups = value; }
		}
		/// <summary>
		/// Is model color or not
		/// </summary>
		public bool Color {
			get { return this.color; }
			// Kept independent of the Support flags: clearing Color does not clear
			// SupportPrintFullColor or SupportCopyFullColor, so callers must keep them consistent
			// themselves.
			set { this.color = value; }
		}
		/// <summary>
		/// If true, the FenveVo Print client will always check the FenveVo plugin SOAP version and install the newest if there is any new
		/// </summary>
		public bool CheckKMWSDLVersion {
			get { return this.checkKMWSDLVersion; }
			// Defaults to false for a new instance.
			set { this.checkKMWSDLVersion = value; }
		}
		/// <summary>
		/// Type of PAC controller to be used, SNMP or SOAP
		/// </summary>
		public PACControllerType PACController {
			get { return this.pacController; }
			// A new instance defaults to SNMP because it is the zero value of the enum. An integer
			// cast to the enum that matches no member is stored as given.
			set { this.pacController = value; }
		}
		/// <summary>
		/// Black and white printing is supported by model
		/// </summary>
		public bool SupportPrintBlackAndWhite {
			get { return this.supportPrintBlackAndWhite; }
			// Every Support flag defaults to false, so a freshly built model claims no print,
			// copy, fax, send or storage function until each one is set.
			set { this.supportPrintBlackAndWhite = value; }
		}
		/// <summary>
		/// Full color printing is supported by model
		/// </summary>
		public bool SupportPrintFullColor {
			get { return this.supportPrintFullColor; }
			set { this.supportPrintFullColor = value; }
		}
		/// <summary>
		/// Black and white copying functions are supported by model
		/// </summary>
		public bool SupportCopyBlackAndWhite {
			get { return this.supportCopyBlackAndWhite; }
			set { this.supportCopyBlackAndWhite = value; }
		}
		/// <summary>
		/// Single color copying functions are supported by model
		/// </summary>
		public bool SupportCopySingleColor {
			get { return this.supportCopySingleColor; }
			set { this.supportCopySingleColor = value; }
		}
		/// <summary>
		/// Full color copying functions are supported by model
		/// </summary>
		public bool SupportCopyFullColor {
			get { return this.supportCopyFullColor; }
			set { this.supportCopyFullColor = value; }
		}
		/// <summary>
		/// Faxing is supported by model
		/// </summary>
		public bool SupportFaxTX {
			get { return this.supportFaxTX; }
			set { this.supportFaxTX = value; }
		}
		/// <summary>
		/// Sending is supported by model
		/// </summary>
		public bool SupportSend {
			get { return this.supportSend; }
			set { this.supportSend = value; }
		}
		/// <summary>
		/// Storing into storage box is supported by model
		/// </summary>
		public bool SupportStoreInBox {
			get { return this.supportStoreInBox; }
			set { this.supportStoreInBox = value; }
		}
		/// <summary>
		/// Storing in memory is supported by model
		/// </summary>
		public bool SupportStoringInMemory {
			get { return this.supportStoringInMemory; }
			set { this.supportStoringInMemory = value; }
		}
		/// <summary>
		/// The copy and print restrictions of 033's restrictions section (combination, 2-sided, EcoPrint)
		/// </summary>
		public bool SupportCopyCombination { get; set; }
		public bool SupportCopyDuplex { get; set; }
		public bool SupportCopyEcoPrint { get; set; }

		/// <summary>
		/// Name of device model
		/// </summary>
		private string modelName;
		/// <summary>
		/// Type of device
		/// </summary>
		private string modelType;
		/// <summary>
		/// Maximum number of allowed groups
		/// </summary>
		private int maxGroups;
		/// <summary>
		/// Will KMPRINT be used with this device?
		/// </summary>
		private PACControllerType pacController;
		/// <summary>
		/// Is device color or not.
		/// </summary>
		private bool color;
		/// <summary>
		/// If true, the FenveVo Print client will always check the FenveVo plugin SOAP version and install the newest if there is any new
		/// </summary>
		private bool checkKMWSDLVersion;
		/// <summary>
		/// Does the device support black and white printing?
		/// </summary>
		private bool supportPrintBlackAndWhite;
		/// <summary>
		/// Does the device support full color printing?
		/// </summary>
		private bool supportPrintFullColor;
		/// <summary>
		/// Does the device support black and white copying?
		/// </summary>
		private bool supportCopyBlackAndWhite;
		/// <summary>
		/// Does the device support single color copying?
		/// </summary>
		private bool supportCopySingleColor;
		/// <summary>
		/// Does the device support full color copying?
		/// </summary>
		private bool supportCopyFullColor;
		/// <summary>
		/// Does the device support faxing?
		/// </summary>
		private bool supportFaxTX;
		/// <summary>
		/// Does the device support sending to email?
		/// </summary>
		private bool supportSend;
		/// <summary>
		/// Does the device support storing to storage box?
		/// </summary>
		private bool supportStoreInBox;
		/// <summary>
		/// Does the device support storing in memory.
		/// </summary>
		private bool supportStoringInMemory;
	}
}
