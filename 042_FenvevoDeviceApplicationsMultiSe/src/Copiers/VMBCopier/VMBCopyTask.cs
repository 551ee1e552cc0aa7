/*
 * Copies the mailbox set held in a MultiSetVMBController to one destination, either a file or a
 * device, and reports each step to the manager's shared progress sender. For a device it checks
 * admin login and obtains a controller. It then reinitializes the device, clears it if asked,
 * copies the maximum size, adds each mailbox, retries failed mailboxes under an alternative unused
 * ID, and submits. A failing step is logged and sets an error flag, but later steps still run.
 * Each Run reports back to the manager through ThreadFinished once, on the early login exit or at
 * the end.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Collections.Generic;
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.VMBCopier
{
	class VMBCopyTask
	{
		private string destinationDeviceId;
		private MultiSetVMBController source = null;
		/// <summary>
		/// When true, destinationDeviceId holds a file path passed to SaveToFile rather than a
		/// device ID; the manager also reads this flag.
		/// </summary>
		public readonly bool isDeviceFile;
		/// <summary>
		/// Whether the destination's existing mailboxes are cleared before copying.
		/// </summary>
		private bool clear;

		public VMBCopyTask(String destinationDeviceId, MultiSetVMBController source, bool clear, bool isDeviceFile)
		{
			this.destinationDeviceId = destinationDeviceId;
			this.source = source;
			this.clear = clear;
			this.isDeviceFile = isDeviceFile;
		}

		/// <summary>
		/// Units this task adds to the shared progress bar: four plus one per source mailbox, so 10
		/// mailboxes give 14.
		/// </summary>
		internal int GetProgressCount()
		{
			return 4 + source.GetVMBCount();
		}

		internal void Run(object o)
		{
			// The thread-pool state object is the manager, and its progress sender is shared by
			// every task running at the same time.
			VMBCopyTaskManager std = o as VMBCopyTaskManager;
			IProgressSender ps = std.progSender;
			bool writedSuccessfull = false;
			bool writeError = false;
			bool isCanceled = false;
			// The file branch writes the whole source with SaveToFile and succeeds unless that
			// call throws.
			if(isDeviceFile)
			{
				try
				{
					writedSuccessfull = true;
					this.source.SaveToFile(destinationDeviceId);
				}
				catch (Exception)
				{
					writeError = true;
				}
			}
			else
			{
				try
				{

					// On a failed login the manager is told at once, using the sender's cancel
					// state, and nothing else is attempted.
					if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(ps, destinationDeviceId,
						GuiCheckLogin.LoginLevel.Admin))
					{
						std.ThreadFinished(destinationDeviceId, false, ps.IsCanceled, isDeviceFile);
						return;
					}

					// An exception here goes to the outer catch and is reported as a failed
					// connection to the destination.
					IVMBController destController = VMBCopier.GetVMBController(destinationDeviceId, null);
					CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, "msConnectingDevice",
					"Success", string.Empty, ProgressSenderIconList.successfully, false);

					// From here the outcome depends only on writeError, because the connection is
					// treated as made.
					writedSuccessfull = true;
					ps.IncrementProgress();
					// A canceled run skips the step, but the progress is still incremented below,
					// so the bar keeps its planned total.
					if (!ps.IsCanceled)
						try
						{
							destController.Reinitialize();
							CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, "msInitializeDestinationVMB",
								"Success", string.Empty, ProgressSenderIconList.successfully, false);
						}
						catch (Exception ex)
						{
							// Only messages from a VMBControllerException reach the user; any
							// other exception shows as "UnknownError". The full message always
							// goes to the log.
							string result = ex is VMBControllerException ? ex.Message : "UnknownError";
							CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, "msInitializeDestinationVMB",
							"Failed", result, ProgressSenderIconList.error, false);
							string debug = "Unable to initialize destination VMB, deviceID {0}, error{1}";
							debug = String.Format(debug, destinationDeviceId, ex.Message);
							CoperUtilites.WriteLog(debug);
							writeError = true;
						}
					ps.IncrementProgress();
					if (!ps.IsCanceled && clear)
						try
						{
							destController.Clear();
							CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, "msClearVMB",
								"Success", string.Empty, ProgressSenderIconList.successfully, false);
						}
						catch (Exception ex)
						{
							string result = ex is VMBControllerException ? ex.Message : "UnknownError";
							CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, "msClearVMB",
							"Failed", result, ProgressSenderIconList.error, false);
							string debug = "Unable to clear VMB, deviceID {0}, error{1}";
							debug = String.Format(debug, destinationDeviceId, ex.Message);
							CoperUtilites.WriteLog(debug);
							writeError = true;
						}
					ps.IncrementProgress();
					try
					{
						long size = source.GetTotalSize();
						// A negative size skips the step silently, with no message and no error.
						if (size >= 0)
						{
							destController.SetMaximumVMBSize(source.GetTotalSize());
							CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, LocalizeManager.GetLocalized("msVMBmaxSizeCopy"),
								"Success", string.Empty, ProgressSenderIconList.successfully, false);
						}
					}
					catch (Exception ex)
					{
						string result = ex is VMBControllerException ? ex.Message : "UnknownError";
						CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, LocalizeManager.GetLocalized("msVMBmaxSizeCopy"),
						"Failed", result, ProgressSenderIconList.error, false);
						string debug = "Unable to copy masimum VMB size, deviceID {0}, error{1}";
						debug = String.Format(debug, destinationDeviceId, ex.Message);
						CoperUtilites.WriteLog(debug);
						writeError = true;
					}
					ps.IncrementProgress();
					// The destination's ID limit, checked when a mailbox is moved to an
					// alternative ID.
					int max = destController.GetMaxVMBCount();
					int count = source.GetVMBCount();
					// Mailboxes that were read but could not be added, kept for a retry under
					// another ID.
					List<VMBValue> occupiedIDs = new List<VMBValue>();
					for (int i = 0; i < count; i++)
					{
						// Canceling stops adding mailboxes, but the retry loop and the submit
						// below still run.
						if (ps.IsCanceled)
						{
							isCanceled = true;
							break;
						}
						string template = LocalizeManager.GetLocalized("msVMBmailboxCopy");
						VMBValue vmb = null;
						try
						{
							vmb = source.GetVMBByIndex(i);
							// If GetVMBByIndex throws, the message template stays unformatted and
							// no retry is queued.
							template = String.Format(template, vmb.ID, vmb.Name);

							destController.AddVMB(vmb);
							CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, template,
								"Success", string.Empty, ProgressSenderIconList.successfully, false);
						}
						catch (Exception ex)
						{
							string result = ex is VMBControllerException ? ex.Message : "UnknownError";
							CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, template,
							"Failed", result, ProgressSenderIconList.error, false);
							string debug = "Unable to add VMB mailbox, deviceID {0}, group index {1}, error{2}";
							debug = String.Format(debug, destinationDeviceId, i, ex.Message);
							CoperUtilites.WriteLog(debug);
							// A mailbox that was read is retried under another ID below, which reports
							// its own failure.
							if (vmb != null)
								occupiedIDs.Add(vmb);
							else
								writeError = true;
						}
						ps.IncrementProgress();
					}
					foreach (VMBValue vmb in occupiedIDs)
					{
						if (ps.IsCanceled)
						{
							isCanceled = true;
							break;
						}
						string template = LocalizeManager.GetLocalized("msVMBmailboxCopy");
						try
						{
							// Example: mailbox 5 fails and the device offers ID 7. With max 6, the
							// maximum-reached error is raised and logged; with max 8, the mailbox
							// is added as 7.
							int altUnusedId = destController.GetAlternativeUnusedID(vmb.ID);
							vmb.ID = altUnusedId;
							template = String.Format(template, vmb.ID, vmb.Name);

							if (altUnusedId > max)
								throw new VMBControllerException(String.Format(
									LocalizeManager.GetLocalized("vmb_maximum_number_of_vmbs_has_been_rea")
									, max));

							destController.AddVMB(vmb);
							CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, template,
								"Success", string.Empty, ProgressSenderIconList.successfully, false);
						}
						catch (Exception ex)
						{
							string result = ex is VMBControllerException ? ex.Message : "UnknownError";
							CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, template,
							"Failed", result, ProgressSenderIconList.error, false);
							string debug = "Unable to add VMB mailbox with alternative ID, deviceID {0}, new alternative ID {1}, error{2}";
							debug = String.Format(debug, destinationDeviceId, vmb.ID, ex.Message);
							CoperUtilites.WriteLog(debug);
							writeError = true;
						}
						ps.IncrementProgress();
					}
					try
					{
						// Submit runs even after earlier failures or a cancellation, so whatever
						// was added is sent.
						destController.Submit();
						CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, LocalizeManager.GetLocalized("msVMBCopySubmits"), 
							"Success", string.Empty, ProgressSenderIconList.successfully, false);
					}
					catch (Exception ex)
					{
						string result = ex is VMBControllerException ? ex.Message : "UnknownError";
						CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, LocalizeManager.GetLocalized("msVMBCopySubmits"),
						"Failed", result, ProgressSenderIconList.error, false);
						string debug = "Unable to submit VMB mailboxes, deviceID {0}, error{1}";
						debug = String.Format(debug, destinationDeviceId, ex.Message);
						CoperUtilites.WriteLog(debug);
						writeError = true;
					}
					ps.IncrementProgress();
				}
				catch (Exception ex)
				{
					// Reached when creating the controller or a step outside the inner try fails;
					// the task is then reported as failed.
					writeError = true;
					string result = ex is VMBControllerException ? ex.Message : "UnknownError";
					CoperUtilites.AddExtendedMessage(ps, destinationDeviceId, "msConnectDestVMB",
					"Failed", result, ProgressSenderIconList.error, false);
					string debug = "Unable to create VMB controller, deviceID {0}, error{1}";
					debug = String.Format(debug, destinationDeviceId, ex.Message);
					CoperUtilites.WriteLog(debug);
				}
			}
			// A device counts as successful only if the connection was made and no step set
			// writeError.
			std.ThreadFinished(destinationDeviceId, writedSuccessfull && !writeError, isCanceled, isDeviceFile);
		}
	}
}
