/*
 * Copies the source authentication settings to one destination, either a device or a file path, as
 * a thread-pool work item started by AuthSettingsCopyTaskManager. For a device it logs in as
 * admin, connects, reinitializes the device's settings and then writes the source values, adding a
 * progress row for each step; each Run ends by reporting to the manager's ThreadFinished.
 */
using System;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.DevicePAC;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AuthSettingsCopier
{
	class AuthSettingsCopyTask
	{
		/// <summary>
		/// Holds a device id, or the output file path when isDeviceFile is true.
		/// </summary>
		private string destinationDeviceId;
		private MultiSetAuthSettingsController source;
		public readonly bool isDeviceFile;
		private bool clear;

		public AuthSettingsCopyTask(string destinationDeviceId, MultiSetAuthSettingsController source, bool clear, bool isDeviceFile)
		{
			this.destinationDeviceId = destinationDeviceId;
			this.source = source;
			this.clear = clear;
			this.isDeviceFile = isDeviceFile;
		}

		/// <summary>
		/// Three steps, matching the three IncrementProgress calls on the device path; the manager
		/// sums these for the bar maximum.
		/// </summary>
		internal int GetProgressCount()
		{
			return 3;
		}

		/// <summary>
		/// o must be the AuthSettingsCopyTaskManager passed as thread-pool state; its progSender is
		/// shared by all tasks.
		/// </summary>
		internal void Run(object o)
		{
			AuthSettingsCopyTaskManager manager = o as AuthSettingsCopyTaskManager;
			IProgressSender progSender = manager.progSender;
			bool success = false;
			bool hasErrors = false;
			bool isCanceled = false;

			if (isDeviceFile)
			{
				try
				{
					// For a file, success is set first and the exception flag decides the result,
					// so any save failure reports as failed.
					success = true;
					source.SaveToFile(destinationDeviceId);
				}
				catch (Exception)
				{
					hasErrors = true;
				}
			}
			else
			{
				try
				{
					// A failed or cancelled login reports straight to the manager, marked
					// cancelled if the user cancelled.
					if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(progSender, destinationDeviceId, GuiCheckLogin.LoginLevel.Admin))
					{
						manager.ThreadFinished(destinationDeviceId, false, progSender.IsCanceled, isDeviceFile);
						return;
					}
					IAuthSettingsController aIAuth = AuthSettingsCopier.GetControllerAuth(destinationDeviceId, null);
					CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msConnectingDevice", "Success", string.Empty, ProgressSenderIconList.successfully, false);
					success = true;
					progSender.IncrementProgress();

					if (!progSender.IsCanceled)
					{
						// A reinitialization failure is recorded, but the settings are still
						// written afterwards.
						try
						{
							aIAuth.Reinitialize();
							CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msInitializeDestinationAuthSett", "Success", string.Empty, ProgressSenderIconList.successfully, false);
						}
						catch (Exception ex)
						{
							string message = ex is PACControllerException ? ex.Message : "UnknownError";
							CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msInitializeDestinationAuthSett", "Failed", message, ProgressSenderIconList.error, false);
							String log = "Unable to initialize destination Authentication Settings, deviceID {0}, error{1}";
							log = String.Format(log, destinationDeviceId, ex.Message);
							CoperUtilites.WriteLog(log);
							hasErrors = true;
						}
					}
					else
					{
						isCanceled = true;
					}

					progSender.IncrementProgress();

					if (!progSender.IsCanceled)
					{
						string msSnmpPropCopy = LocalizeManager.GetLocalized("MsSnmpPropCopy");
						try
						{
							// A domain list with no non-empty entry, such as {"", null}, is sent
							// as null.
							SecurityValue value = source.GetSettingsValue();
							bool hasValue = false;
							if (value.DomainNamesList != null)
							{
								foreach (string s in value.DomainNamesList)
									if (!string.IsNullOrEmpty(s))
									{
										hasValue = true;
										break;
									}
							}
							if (!hasValue)
								value.DomainNamesList = null;
							aIAuth.SetSettingsValue(value);
							CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, msSnmpPropCopy, "Success", string.Empty, ProgressSenderIconList.successfully, false);
						}
						catch (Exception ex)
						{
							string message = ex is PACControllerException ? ex.Message : "UnknownError";
							CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, msSnmpPropCopy, "Failed", message, ProgressSenderIconList.error, false);
							String log = "Unable to copy Authentication Settings, deviceID {0}, error{1}";
							log = String.Format(log, destinationDeviceId, ex.Message);
							CoperUtilites.WriteLog(log);
							hasErrors = true;
						}
					}
					else
					{
						isCanceled = true;
					}

					progSender.IncrementProgress();
				}
				catch (Exception ex)
				{
					// Catches failures outside the two inner steps, such as login checking or
					// controller creation, where success is still false and the device reports as
					// failed.
					string message = ex is PACControllerException ? ex.Message : "UnknownError";
					CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msConnectDestAuthSett", "Failed", message, ProgressSenderIconList.error, false);
					String log = "Unable to create Authentication Settings controller, deviceID {0}, error{1}";
					log = String.Format(log, destinationDeviceId, ex.Message);
					CoperUtilites.WriteLog(log);
				}
			}
			// The reported success needs both a connection and no step errors; a cancel between
			// steps is passed on so the manager can show it as cancelled.
			manager.ThreadFinished(destinationDeviceId, success && !hasErrors, isCanceled, isDeviceFile);
		}
	}
}
