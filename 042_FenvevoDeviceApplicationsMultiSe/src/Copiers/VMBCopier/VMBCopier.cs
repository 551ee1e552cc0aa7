using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Data;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
using Fenvevo.Device.Applications.DeviceVMB;
using Fenvevo.Device.Applications.DeviceVMB.Gui;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.DeviceMultiSetService.Services.VMBService;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.VMBCopier
{
	/// <summary>
	/// Copies mailbox settings from a device, a template file or an empty set to devices and/or a
	/// file, through 043's VMBService (which reads the source into its MultiSetVMBController and
	/// copies it with its tasks); the edit opens 037's mailbox window in multi-set mode.
	/// </summary>
	public class VMBCopier : AddableMultiSetUIService
	{
		private VMBService service;

		protected override IMultiSetService GetMultiSetService()
		{
			service = new VMBService();
			return service;
		}

		public override bool IsServiceInitialized
		{
			get { return MultiSetService.IsInitialized; }
		}

		public override void ViewAndEdit()
		{
			// Loading may have been cancelled or failed; then there is nothing to show.
			if (service == null || service.SourceController == null)
				return;

			IVMBController c = service.SourceController;
			UIController uic = new UIController(c, service.SourceController.GetHashCode().ToString(), true);
			new DeviceVMB.Gui.DeviceVMB(uic)
				{
					ShowIcon = false
				}.ShowDialog();
		}
	}
}
