/*
 * Holds one device's identity, address, license and outcome fields for the wizard. Only
 * OperationResult raises PropertyChanged, and only when it is assigned a different value; every
 * other property is a plain auto-property that notifies no one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using FunctionManagement.Controller.Data;

namespace FunctionManagement.Presentation.UI.Wizard.Model
{
	public sealed class InnerDevice : INotifyPropertyChanged, IInnerDevice
	{
		public event PropertyChangedEventHandler PropertyChanged;
		private OperationResult _operationResult;

		public string DeviceId { get; set; }
		public string DisplayName { get; set; }
		public string IpAddress { get; set; }
		public string HostName { get; set; }
		public string ModelName { get; set; }
		public string SerialNumber { get; set; }
		public string LicenseKey { get; set; }
		public List<string> IsStandardOptional { get; set; }
		public OperationResult OperationResult
		{
			get { return _operationResult; }
			set
			{
				// An equal value returns early, so bound listeners get no redundant
				// OperationResult event.
				if (_operationResult == value)
					return;

				_operationResult = value;
				OnPropertyChanged("OperationResult");
			}
		}

		public Reason Reason { get; set; }
		public string DeviceStatus { get; set; }

		private void OnPropertyChanged(string propertyName)
		{
			// The delegate is copied to a local so a handler removed between the null check and
			// the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		public override string ToString()
		{
			// Joins the six identity fields with "; " separators; LicenseKey, Reason, DeviceStatus
			// and OperationResult are left out.
			return string.Format("{0}; {1}; {2}; {3}; {4}; {5}", DeviceId, DisplayName, IpAddress, HostName, ModelName, SerialNumber);
		}
	}
}
