/*
 * Drives the wizard step where the user picks the source device from the destination device list.
 * It keeps WizardParams.SourceDevice and the Back, Next and Cancel buttons in step with the list
 * selection, and it re-sorts the list on column clicks. Moving forward runs
 * ReadOptionalKitsRoutine inside a modal progress window. The routine logs in to the device as
 * admin, builds an option-kit service, requires the secured protocol, and loads the device's kits
 * into WizardParams.OptionalKits. Each failure is added as a localized detail entry and leaves a
 * non-true Result, which CanMoveNext turns into staying on this step.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceConnection;
using FunctionManagement.Controller;
using FunctionManagement.Controller.Data;
using FunctionManagement.Controller.Exceptions;
using FunctionManagement.Presentation.UI.Wizard.View;
using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.Utility;

namespace FunctionManagement.Presentation.UI.Wizard.Presenter
{
	internal sealed class SelectSourceDeviceStepPresenter : PresenterStepBase
	{
		public override IWizardStep Step
		{
			get { return _wizardStep; }
		}

		private readonly SelectSourceDeviceStep _wizardStep;
		/// <summary>
		/// One comparer instance is shared with the view, so a column click only changes its column
		/// and order before the view re-sorts.
		/// </summary>
		private readonly ListViewItemComparer _listViewItemSorter = new ListViewItemComparer(SortOrder.Ascending);

		public SelectSourceDeviceStepPresenter(SelectSourceDeviceStep wizardStep, MasterWizardPresenter wizardPresenter) : base(wizardPresenter)
		{
			_wizardStep = wizardStep;
			_wizardStep.ListViewItemSorter = _listViewItemSorter;
			// These two handlers are attached on construction, and DettachEventHandlers removes
			// the same pair.
			AttachEventHandlers();
		}

		protected override void AttachEventHandlers()
		{
			base.AttachEventHandlers();
			_wizardStep.SelectedIndexChanged += SelectedDeviceChangedEventHandler;
			_wizardStep.ListViewColumnClick += ListViewColumnClick;
		}

		protected override void DettachEventHandlers()
		{
			base.DettachEventHandlers();
			_wizardStep.SelectedIndexChanged -= SelectedDeviceChangedEventHandler;
			_wizardStep.ListViewColumnClick -= ListViewColumnClick;
		}

		public override void InitStep()
		{
			// The candidates for the source are the destination devices. An earlier chosen source
			// is re-selected, so it stays selected whenever this step is shown again.
			_wizardStep.ShowDevices(WizardPresenter.WizardModel.WizardParams.DestinationDevices);
			_wizardStep.SelectDevice(WizardPresenter.WizardModel.WizardParams.SourceDevice);
			// This is the first step, so Back is both hidden and disabled.
			WizardPresenter.WizardDialog.ButtonBack.Visible = false;
			WizardPresenter.WizardDialog.ButtonBack.Enabled = false;
			// Next is enabled only once a source device exists.
			WizardPresenter.WizardDialog.ButtonNext.Enabled = WizardPresenter.WizardModel.WizardParams.SourceDevice != null;
			WizardPresenter.WizardDialog.ButtonCancel.Enabled = true;
		}

		private void SelectedDeviceChangedEventHandler()
		{
			var innerDevice = _wizardStep.GetSelectedDevice();
			// A cleared selection leaves the previous SourceDevice and the button states
			// unchanged, so Next stays enabled once any device has been picked.
			if (innerDevice != null)
			{
				WizardPresenter.WizardModel.WizardParams.SourceDevice = innerDevice;
				WizardPresenter.WizardDialog.ButtonBack.Enabled = false;
				WizardPresenter.WizardDialog.ButtonNext.Enabled = true;
				WizardPresenter.WizardDialog.ButtonCancel.Enabled = true;
			}
		}

		private void ListViewColumnClick(int columnIndex)
		{
			// Each click flips the order whichever column was clicked, so a newly clicked column
			// may first sort descending.
			_wizardStep.ListViewSortOrder = ClassUtility.GetOppositeSortOrder(_wizardStep.ListViewSortOrder);
			_listViewItemSorter.ColumnIndex = columnIndex;
			_listViewItemSorter.SortingOrder = _wizardStep.ListViewSortOrder;
			_wizardStep.SortListViewItems();
		}

		#region ReadOptionalKitsRoutine related functions

		/// <summary>
		/// Runs as the progress window's routine; parameters[0] is the device id that CanMoveNext
		/// passes to CreateProgress.
		/// </summary>
		private void ReadOptionalKitsRoutine(IProgressSender progressSender, object[] parameters)
		{
			// Copies the thread's culture into its UI culture so the localized texts below follow
			// the current culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			var deviceId = (string)parameters[0];

			try
			{
				// Connecting to device
				progressSender.SetHeaderText(LocalizeManager.GetLocalized("OPERATION_CONNECTING_TO_DEVICE_MESSAGE"));
				// Drops any kit selection and kit list from an earlier read, so a failure cannot
				// leave stale kits for later steps.
				WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit = null;
				WizardPresenter.WizardModel.WizardParams.OptionalKits.Clear();

				if (!GuiCheckLogin.Login(progressSender, deviceId, GuiCheckLogin.LoginLevel.Admin))
				{
					// If the user cancels the login prompt, the window closes quietly with a false
					// result and no error entry.
					if (progressSender.Result is DialogResult && (DialogResult)progressSender.Result == DialogResult.Cancel)
					{
						progressSender.ThreadFinished(false);
						progressSender.Result = false;
						progressSender.CloseProgress();
						return;
					}
					progressSender.SetHeaderText(LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_ERROR_HAS_OCCURED_MESSAGE"));
					// The failure text defaults to a localized authentication error and is
					// replaced by any exception message or string the login left in Result.
					string result = LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_REASON_AUTH_ERROR");

					if (progressSender.Result is Exception)
						result = ((Exception)progressSender.Result).Message;
					else if (progressSender.Result is string)
						result = (string)progressSender.Result;

					CoperUtilites.AddExtendedMessage(progressSender, deviceId, LocalizeManager.GetLocalized("OPERATION_CONNECTING_TO_DEVICE_MESSAGE"), LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_OPERATION_RESULT_FAILED"), result, ProgressSenderIconList.error, false);
					progressSender.OpenDetails();
					progressSender.ThreadFinished(false);
					// Result still holds whatever the login stored rather than a bool, so
					// CanMoveNext returns false.
					return;
				}

				IOptionKitService controller;
				try
				{
					// The device's primary connection supplies the model name and adaptor
					// parameters from which the option-kit service is built.
					var devInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
					var serviceParams = ServiceParams.GetNewParams(devInfo.ModelName, devInfo.GetAdaptorParams(), true);
					controller = BaseOptionKitService.GetController(serviceParams);
					CoperUtilites.AddExtendedDeviceMessage(progressSender, deviceId, LocalizeManager.GetLocalized("OPERATION_CONNECTING_TO_DEVICE_MESSAGE"), LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_OPERATION_RESULT_SUCCESS"), string.Empty, ProgressSenderIconList.successfully);
				}
				catch (Exception ce)
				{
					UIController.Log.Error("SelectSourceDeviceStepPresenter::ReadOptionalKitsRoutine (0) Exception catch : ", ce);
					string ce_msg;
					// An OptionalKitException carries a resource key as its message, which is
					// localized; any other exception shows a generic unknown reason.
					ce_msg = (ce is OptionalKitException ? LocalizeManager.GetLocalized(ce.Message) : LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_REASON_UNKNOWN"));
					CoperUtilites.AddExtendedDeviceMessage(progressSender, deviceId, LocalizeManager.GetLocalized("OPERATION_CONNECTING_TO_DEVICE_MESSAGE"), LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_OPERATION_RESULT_FAILED"), ce_msg, ProgressSenderIconList.error);
					progressSender.Result = false;
					progressSender.OpenDetails();
					progressSender.ThreadFinished(false);
					return;
				}

				try
				{
					// Reading optional function list
					progressSender.SetWindowCaption(LocalizeManager.GetLocalized("OPERATION_LOADING_MESSAGE"));
					progressSender.SetHeaderText(LocalizeManager.GetLocalized("OPERATION_READING_OPTIONAL_FUNCTION_LIST_MESSAGE"));

					if (!controller.IsSecuredProtocolEnabled())
					{
						// The key thrown here becomes the localized reason in the catch below.
						throw new OptionalKitException("OPTIONAL_FUNCTION_REASON_FAIL_TO_SEND_WITH_ENHANCED_WSD_OVER_SSL");
					}

					controller.Login();
					var optionalKits = controller.GetOptionKits();
					// The list is cleared again right before filling, so only this read's kits
					// remain.
					WizardPresenter.WizardModel.WizardParams.OptionalKits.Clear();
					WizardPresenter.WizardModel.WizardParams.OptionalKits.AddRange(optionalKits);
					CoperUtilites.AddExtendedDeviceMessage(progressSender, deviceId, LocalizeManager.GetLocalized("OPERATION_READING_OPTIONAL_FUNCTION_LIST_MESSAGE"), LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_OPERATION_RESULT_SUCCESS"), string.Empty, ProgressSenderIconList.successfully);
				}
				catch (Exception re)
				{
					UIController.Log.Error("SelectSourceDeviceStepPresenter::ReadOptionalKitsRoutine (1) Exception catch : ", re);
					string re_msg;
					re_msg = (re is OptionalKitException ? LocalizeManager.GetLocalized(re.Message) : LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_REASON_UNKNOWN"));
					CoperUtilites.AddExtendedDeviceMessage(progressSender, deviceId, LocalizeManager.GetLocalized("OPERATION_READING_OPTIONAL_FUNCTION_LIST_MESSAGE"), LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_OPERATION_RESULT_FAILED"), re_msg, ProgressSenderIconList.error);
					progressSender.Result = false;
					progressSender.OpenDetails();
					progressSender.ThreadFinished(false);
					return;
				}
				finally
				{
					// Logout runs after both success and failure. Any error it raises is swallowed
					// so it cannot replace the read's outcome.
					try
					{
						controller.Logout();
					}
					catch
					{
					}
				}
				// On success the result is true and the window closes itself; the failure paths
				// open the details view instead.
				progressSender.Result = true;
				progressSender.CloseProgress();
			}
			catch (Exception ex)
			{
				// Catches anything that escapes the steps above, such as errors from the login or
				// the progress calls, and reports it under the connecting step.
				UIController.Log.Error("SelectSourceDeviceStepPresenter::ReadOptionalKitsRoutine (2) Exception catch : ", ex);
				CoperUtilites.AddExtendedDeviceMessage(
						progressSender,
						deviceId,
						LocalizeManager.GetLocalized("OPERATION_CONNECTING_TO_DEVICE_MESSAGE"),
						LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_OPERATION_RESULT_FAILED"),
						LocalizeManager.GetLocalized("OPTIONAL_FUNCTION_REASON_UNKNOWN"),
						ProgressSenderIconList.error);
				progressSender.Result = false;
				progressSender.ThreadFinished();
			}
		}

		#endregion

		public override bool CanMoveNext()
		{
			// Relies on SourceDevice being set; this presenter only enables Next once it is.
			string deviceId = WizardPresenter.WizardModel.WizardParams.SourceDevice.DeviceId;
			var loadingWindow = UIController.CreateProgress(
																		LocalizeManager.GetLocalized("OPERATION_LOADING_MESSAGE"),
																		true,
																		false,
																		ReadOptionalKitsRoutine,
																		deviceId);
			// ShowDialog blocks until the routine's window closes, so OptionalKits is filled
			// before it is checked below.
			loadingWindow.ShowDialog();

			// A cancelled progress window keeps the wizard on this step.
			if (loadingWindow.IsCanceled)
			{
				return false;
			}

			if (loadingWindow.Result is bool)
			{
				var result = (bool)loadingWindow.Result;
				// A successful read that found zero kits warns the user and still refuses to
				// advance.
				if (result && WizardPresenter.WizardModel.WizardParams.OptionalKits.Count == 0)
				{
					RtlUtility.ShowMessageBox(WizardPresenter.WizardDialog.Win32Window, StringResource.DEVICE_HAS_NO_INSTALLED_OPTIONAL_FUNCTIONS_MESSAGE, WizardPresenter.WizardDialog.WindowTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				return result;
			}

			// A Result that is not a bool, such as an exception or message left by a failed login,
			// also blocks moving on.
			return false;
		}
	}
}
