/*
 * Opens the individual address book window for the device selected in the workbench, after an
 * admin login for that device. If a window is already registered under the device's key, it is
 * restored from minimized and activated. Otherwise, if the window limit allows, a controller is
 * created and a new form is registered under the key, then centered and shown. Any exception is
 * reported in a localized error box, and Run itself does not throw.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui;
using Fenvevo.Core.Workbench;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
	public sealed class IndividualAddressBookCommand : Fenvevo.Core.Workbench.AbstractKMMenuCommand
	{
		public override void Run()
		{
			try
			{
				IDeviceIndvAddressBookController controller = null;

				IWindowManager wMgr = WindowManager.Instance();

				List<string> deviceIDs = Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
						
				// The first id is read before the count is checked, so an empty selection throws
				// here and ends in the error box. The login runs even when several devices are
				// selected.
				string currentDeviceID = deviceIDs[0];
				if (!GuiCheckLogin.Login(currentDeviceID, GuiCheckLogin.LoginLevel.Admin))
					return;

				string windowKey = wMgr.GenerateKey(typeof(Fenvevo.Device.Applications.AddressBookIndividual.Gui.AddressBookIndividualForm), currentDeviceID);

				// When more than one device is selected, nothing opens after a successful login.
				if (deviceIDs.Count == 1)
				{
					Form window = wMgr.GetDialogWindow(windowKey);

					if (window != null)
					{
						if (window.WindowState == FormWindowState.Minimized)
						{
							window.WindowState = FormWindowState.Normal;
						}
						window.Activate();
					}
					else if (!wMgr.IsMaximumWindowsOpened(typeof(Fenvevo.Device.Applications.AddressBookIndividual.Gui.AddressBookIndividualForm)))
					{
						controller = ControllerInitializer.CreateControllerByDeviceId(currentDeviceID);
						// A null controller means nothing is shown, and no message appears either.
						if (controller != null)
						{
							Fenvevo.Device.Applications.AddressBookIndividual.Gui.AddressBookIndividualForm form = new Fenvevo.Device.Applications.AddressBookIndividual.Gui.AddressBookIndividualForm(controller, currentDeviceID, windowKey);
							// The form is registered before Show, so running the command again
							// finds this window instead of opening a second one.
							wMgr.SetDialogWindow(windowKey, form);

							wMgr.CenterFormTo(form, WorkbenchForm.Instance);
							form.ToCenterWith = WorkbenchForm.Instance;
							form.Show();
						}
					}
				}
			}
			catch (Exception ex)
			{
				try
				{
					// Right-to-left UI cultures get a right-aligned message box with right-to-left
					// reading order.
					if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					{
						MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), LocalizeManager.GetLocalized("Error"),
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
							, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), LocalizeManager.GetLocalized("Error"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				catch { }
			}
		}
	}
}
