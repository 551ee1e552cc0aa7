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

namespace Fenvevo.Device.Applications.MultiSet.Copiers.VMBCopier
{
	/// <summary>
	/// Copies mailbox settings from a device, a template file or an empty set to devices and/or a
	/// file.
	/// </summary>
	public class VMBCopier : CommonBaseCopier,
		CommonMultiSet.Copiers.IAddableSettingsCopier
	{
		private MultiSetVMBController sourceController = null;

		#region Instance specific

		/// <summary>
		/// Guards the shared counter so each loaded source controller gets a distinct id even
		/// across threads.
		/// </summary>
		private static object SourceControllerCounterSync = new object();

		private static int SourceControllerCounter = 0;

		public override string Name
		{
			get { return "VMB"; }
		}

		public override bool IsSupportedAsSourceDevice(string deviceId)
		{
			// Any failure while probing, including lookup or controller errors, is treated as
			// unsupported rather than raised.
			try
			{
				String modelName = DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
				// Only models in the OX generation can be a source or destination.
				if ((DeviceGeneration.OX & PropertyControllerBase.GetDeviceGeneration(modelName)) == 0)
					return false;

				string vmbSupported = DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_VMB") as string;
				if(string.IsNullOrEmpty(vmbSupported) || !vmbSupported.Contains("Yes"))
					return false;

				IDeviceController net = DeviceController.GetController(modelName, null);
				RequestResult res = net.GetProperty(2104751)
					as RequestResult;
				// The property's first vector value must be exactly "Yes"; an empty or missing
				// result counts as unsupported.
				bool networkSupported = res != null && res.VectorValue != null && res.VectorValue.Count > 0
					&& res.VectorValue[0].Equals("Yes");
				if (!networkSupported)
					return false;

				return VMBController.CheckSupportedModel(modelName);
			}
			catch (Exception)
			{ }
			return false;
		}

		public override bool IsSupportedByDestination
		{
			get 
			{
				// Without a chosen destination model nothing is supported.
				if(destinationModel != null)
				{
					if ((DeviceGeneration.OX & PropertyControllerBase.GetDeviceGeneration(destinationModel)) == 0)
						return false;

					IDeviceController net = DeviceController.GetController(destinationModel, null);
					RequestResult res = net.GetProperty(2104750)
						as RequestResult;
					bool networkSupported = res != null && res.VectorValue != null && res.VectorValue.Count > 0
						&& res.VectorValue[0].Equals("Yes");
					if (!networkSupported)
						return false;

					return VMBController.CheckSupportedModel(destinationModel);
				}
				return false; 
			}
		}

		public override bool IsCorrectFileType(string fileName)
		{
			return MultiSetVMBController.IsCorrectFileType(fileName);
		}

		public override void ViewAndEdit()
		{
			InitSourceController();
			// Loading may have been cancelled or failed; then there is nothing to show.
			if (sourceController == null)
				return;

			IVMBController c = sourceController as IVMBController;
			UIController uic = new UIController(c, currentControllerId.ToString(), true);
			new DeviceVMB.Gui.DeviceVMB(uic)
				{
					ShowIcon = false,
					DeviceInfo = GetEditDialogHeader()
				}.ShowDialog();
		}

		public override void Copy()
		{
			InitSourceController();
			if (sourceController == null)
				return;

			List<VMBCopyTask> list = new List<VMBCopyTask>();
			foreach (string destinationDeviceId in destinationDeviceIds)
			{
				list.Add(new VMBCopyTask(destinationDeviceId, sourceController, deletePreviousSettings, false));
			}
			if (destinationFile != null)
			{
				list.Add(new VMBCopyTask(destinationFile, sourceController, deletePreviousSettings, true));
			}
			
			// The manager's constructor runs the whole copy and shows a modal progress window, so
			// this call blocks until the copy window closes.
			VMBCopyTaskManager std = new VMBCopyTaskManager(list);
		}

		protected override void ResetSourceController()
		{
			sourceController = null;
		}

		protected override void InitSourceController()
		{
			// Loads only once; the Set*Source methods reset it to force a reload.
			if(sourceController == null)
			{
				IVMBController ic = null;
				MultiSetVMBController msc = null;
				try
				{
					if (sourceDeviceId != null)
					{
						ic = CreateControllerByDeviceId(sourceDeviceId);
						if (ic != null)
							msc = new MultiSetVMBController(ic, destinationModel, sourceDeviceId);
						else
						{
							// The device connection was cancelled or failed, so the device is
							// dropped as source before signalling the caller.
							sourceDeviceId = null;
							throw new SourceCommunicationException();
						}
					}
					else if (sourceFile != null)
						msc = new MultiSetVMBController(sourceFile, destinationModel);
					else
						msc = new MultiSetVMBController(destinationModel);
					// Loads all mailboxes up front so later copies and size counts read from
					// memory.
					msc.LoadAll();
					sourceController = msc;
					lock (SourceControllerCounterSync)
						currentControllerId = SourceControllerCounter++;
				}
				catch (SourceCommunicationException ex)
				{
					// Both sources are cleared so the next attempt starts from an empty source.
					sourceFile = null;
					sourceDeviceId = null;
					throw ex;
				}
			}
		}
		#endregion

		#region Static stuffs

		internal static IVMBController GetVMBController(string deviceId, LoginParams lp)
		{
			string modelName = DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
			DeviceConnection connectionService = DeviceConnection.Instance;
			ConnectionInfo connInfo = connectionService.GetPrimaryConnection(deviceId);

			// Without explicit credentials the device's stored primary connection login is used.
			if(lp == null)
				lp = connInfo.getLoginParams();
			string[] loginCredentials = new string[] 
												{
													  lp.UserAccessLogin
													, lp.UserAccessPassword
												};

			DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(modelName);
			TcpParams tp = connInfo.getTcpParams();
			SnmpParams sp = connInfo.getSnmpParams();
			
			if ((DeviceGeneration.OX & deviceGeneration) != 0)
			{
				if (VMBController.CheckSupportedModel(modelName))
					return VMBController.GetController(sp, tp, modelName, loginCredentials);
			}

			// Reached for any model outside the OX generation or not accepted by VMBController.
			throw new Exception(String.Format(ResourceService.GetString("vmbc_unsupported_device"), modelName));
		}

		internal static IVMBController CreateControllerByDeviceId(string deviceId)
		{
			// Runs InitController on the loading window's worker and returns its result only if
			// the dialog ends with OK.
			LoadingWindow loadingWindow = new LoadingWindow();

				loadingWindow.IsCloseOnCancel(true);
				loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("loading"));

				loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));

				string debug = LocalizeManager.GetLocalized("MsProgressColumns");
				loadingWindow.SetColumns(debug.Split(new char[] { ';' }));

				loadingWindow.AddParameter(deviceId);

				loadingWindow.ProcessParamsDelegate =
					new ProgressRoutineDelegateParams(InitController);
			if (loadingWindow.ShowDialog() == DialogResult.OK)
				return loadingWindow.Result as IVMBController;

			return null;
		}

		internal static void InitController(IProgressSender ps, object[] prms)
		{
			try
			{
				// Makes localized lookups on this worker thread use the same culture as the
				// current thread's formatting culture.
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;

				string deviceId = prms[0] as string;
				LoginParams lp = null;
				if(prms.Length > 1)
					lp = prms[1] as LoginParams;

				string res = null;
				try
				{
					ps.Result = GetVMBController(deviceId, lp);
				}
				catch(Exception ex)
				{
					res = ex.Message;
				}

				// Success closes the progress window, which yields the OK result read by
				// CreateControllerByDeviceId.
				if (res == null)
					ps.CloseProgress();
				else
				{
					CoperUtilites.AddExtendedMessage(ps, deviceId, LocalizeManager.GetLocalized("connectingToDevice")
						, LocalizeManager.GetLocalized("Failed"), res, ProgressSenderIconList.error, false);
					ps.SetHeaderText(
						LocalizeManager.GetLocalized("Error"));
					ps.ThreadFinished(false);
				}
			}
			catch (Exception ex)
			{
				// Reporting the error may itself fail, for example if the window is gone; that is
				// swallowed so the worker never throws.
				try
				{
					ps.SendMessage(String.Format(
						LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), 
					ProgressSenderIconList.error);
					ps.SetHeaderText(
						LocalizeManager.GetLocalized("Error"));
					ps.Result = ex;
					ps.ThreadFinished();
				}
				catch { }
			}
		}
		#endregion
	}
}
