/*
 * Holds the source and destination choices shared by the multi-set copiers. The source is either a
 * device ID or a template file, and the two setters keep at most one of them set. Destinations are
 * a model name, a list of device IDs and an optional file. A setter that changes the source clears
 * the other kind, then calls ResetSourceController and InitSourceController in that order. These
 * are virtual hooks, empty here, that subclasses override to reload source data.
 * IsSupportedBySource and GetEditDialogHeader read the same two fields.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
	public abstract class CommonBaseCopier : MultiSetCopierBase
	{
		protected bool deletePreviousSettings = true;
		public virtual bool DeletePreviousSettings
		{
			get { return deletePreviousSettings; }
			set { deletePreviousSettings = value;}
		}

		protected int currentControllerId = 0;
		protected string sourceDeviceId = null;
		protected string sourceFile = null;
		protected string destinationModel = null;

		/// <summary>
		/// Created empty so Clear and Add never meet null; duplicates are not filtered, so adding
		/// an ID twice lists it twice.
		/// </summary>
		protected List<string> destinationDeviceIds = new List<string>();
		protected string destinationFile = null;

		public override string SourceFileFilter
		{
			get { return "MsXmlFileFilter"; }
		}

		public override bool IsSupportedBySource
		{
			get
			{
				// A file source counts as supported without any check, a device source is checked
				// by IsSupportedAsSourceDevice, and with no source at all the result is false.
				if (sourceFile != null)
				{
					return true;
				}
				else if(sourceDeviceId != null)
				{
					return IsSupportedAsSourceDevice(sourceDeviceId);
				}
				else
				{
					return false;
				}
			}
		}

		public override void SetSourceDevice(string deviceId)
		{
			// The controller is rebuilt only when the device really changes or a file was the
			// source. Picking the same device again while no file is set leaves the loaded
			// controller as it is.
			if (sourceDeviceId != deviceId || sourceFile != null)
			{
				sourceDeviceId = deviceId;
				sourceFile = null;
				ResetSourceController();
				InitSourceController();
			}
		}

		public override void SetSourceFile(string fileName)
		{
			// Mirrors SetSourceDevice: a new file name, or switching away from a device source,
			// clears the device ID and rebuilds the source controller.
			if (sourceDeviceId != null || sourceFile != fileName)
			{
				sourceFile = fileName;
				sourceDeviceId = null;
				ResetSourceController();
				InitSourceController();
			}
		}

		public override void SetDestinationType(String modelName)
		{
			destinationModel = modelName;
		}

		public override void ClearDestinationDevices()
		{
			destinationDeviceIds.Clear();
		}

		public override void AddDestinationDevice(string deviceId)
		{
			destinationDeviceIds.Add(deviceId);
		}

		public override void SetDestinationDevices(IEnumerable<string> deviceIds)
		{
			// Replaces the list instead of appending to it. A null argument makes the foreach
			// throw after the old list has already been cleared.
			ClearDestinationDevices();
			foreach (string deviceId in deviceIds)
				AddDestinationDevice(deviceId);
		}

		public override void SetDestinationFile(string fileName)
		{
			destinationFile = fileName;
		}

		public override void PreCopy()
		{
		}

		protected virtual void ResetSourceController()
		{
		}

		protected virtual void InitSourceController()
		{
		}

		protected virtual String GetEditDialogHeader()
		{
			String s = String.Empty;
			
			// Empty strings count as no source. When a device ID is set, the third branch wins and
			// shows the model and IP address from the device info store.
			if (String.IsNullOrEmpty(sourceFile) && String.IsNullOrEmpty(sourceDeviceId))
			{
				s = LocalizeManager.GetLocalized("Newly Created");
			}
			else if (String.IsNullOrEmpty(sourceDeviceId))
			{
				s = String.Format(LocalizeManager.GetLocalized("From Template File ({0})"), sourceFile);
			}
			else
			{
				s = String.Format(LocalizeManager.GetLocalized("From Device {0} ({1})"), Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(sourceDeviceId, "MODEL_NAME")
					, Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(sourceDeviceId, "IP_ADDRESS"));
			}

			return s;
		}
	}
}
