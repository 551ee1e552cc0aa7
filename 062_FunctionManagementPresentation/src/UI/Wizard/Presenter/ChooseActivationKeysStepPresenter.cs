/*
 * Drives the wizard step where each destination device gets a license key for the selected
 * optional kit. InitStep first checks the devices' IsStandardOptional lists to decide whether
 * licensing is needed. It also clears keys when the kit type differs from the one seen on the last
 * entry, then fills the device list. Keys come from the license dialog (button or double-click),
 * or from a CSV import matched by serial number, optionally through a mapping dialog. They can be
 * exported back to CSV through a progress window. A key of a single space marks a device whose kit
 * is standard: export skips it, but the non-empty checks count it.
 */
using FunctionManagement.Controller.Data;
using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.UI.Dialog;
using FunctionManagement.Presentation.UI.Wizard.Model;
using FunctionManagement.Presentation.UI.Wizard.View;
using FunctionManagement.Presentation.Utility;
using FunctionManagement.Presentation.Utility.Converter;
using FunctionManagement.Presentation.Utility.Import;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.ExportImport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FunctionManagement.Controller.Exceptions;
using FunctionManagement.Controller;

namespace FunctionManagement.Presentation.UI.Wizard.Presenter
{
    /// <summary>
    /// Управляющий компонент шага выбора ключей активации.
    /// </summary>
    internal sealed class ChooseActivationKeysStepPresenter : PresenterStepBase
    {
        private readonly ChooseActivationKeysStep _wizardStep;
        /// <summary>
        /// One comparer instance stays attached to the list; column clicks change its column and
        /// order in place instead of replacing it.
        /// </summary>
        private readonly ListViewItemComparer _listViewItemSorter = new ListViewItemComparer(SortOrder.Ascending);
        /// <summary>
        /// Starts at the enum's default value, so the first InitStep resets keys whenever the
        /// selected kit type differs from that default.
        /// </summary>
        private OptionKitType _previouslySelectedOptionKitType;
        /// <summary>
        /// Set by GenerateStandardOptionalKit: true when at least one destination device lacks the
        /// kit as standard and so needs a key.
        /// </summary>
        bool LicensingButton = false;
        /// <summary>
        /// Set by SelectedIndexChanged when every selected device has the kit as standard; the
        /// double-click handler then skips the license dialog.
        /// </summary>
        bool IsStandardOptionalKit = false;
        /// <summary>
        /// Set only by the double-click handler so the next SelectedIndexChanged runs the
        /// standard-kit check even when the buttons were forced off. SelectedIndexChanged clears it
        /// at its end.
        /// </summary>
        bool DoubleMouseClick = false;
        public override IWizardStep Step { get { return _wizardStep; } }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="wizardStep">Шаг майтера.</param>
        /// <param name="wizardPresenter">Презентор майстера.</param>
        public ChooseActivationKeysStepPresenter(ChooseActivationKeysStep wizardStep, MasterWizardPresenter wizardPresenter)
            : base(wizardPresenter)
        {
            _wizardStep = wizardStep;
            // The sorter must be attached before any column click, because ListViewColumnClick
            // only updates this instance and asks the view to sort.
            _wizardStep.ListViewItemSorter = _listViewItemSorter;
            AttachEventHandlers();
        }

        /// <summary>
        /// Инициализация текущего шага.
        /// </summary>
        public override void InitStep()
        {
            // Runs before the kit-type comparison so LicensingButton is current when the export
            // button state is decided at the end.
            GenerateStandardOptionalKit();
            if (IsSelectedOptionalKitTypeChanged())
                WizardPresenter.WizardModel.WizardParams.ResetLicenseKeys();

            _wizardStep.ShowDevices(WizardPresenter.WizardModel.WizardParams.DestinationDevices);
            _wizardStep.OptionalFunctionName = ConverterHelper.OptionKitTypeToLocalizedStringConverter.GetString(WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type);
            WizardPresenter.WizardDialog.ButtonNext.Text = StringResource.WIZARD_DIALOG_BUTTON_TITLE_NEXT;

            if (WizardPresenter.WizardModel.WizardParams.DestinationDevices.Count > 0)
                _wizardStep.SelectDevice(WizardPresenter.WizardModel.WizardParams.DestinationDevices[0]);

            // Remembered after the reset check so the next entry with the same kit keeps the keys
            // already entered.
            _previouslySelectedOptionKitType = WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type;
			// When no device needs a key, export stays off; otherwise it is enabled only if some
			// device already has a key, including the single-space marker.
			if (!LicensingButton)
			{
				_wizardStep.ExportLicenceKeysButtonEnable = false;
			}
			else
			{
				_wizardStep.ExportLicenceKeysButtonEnable = WizardPresenter.WizardModel.WizardParams.DestinationDevices.Any(device => !string.IsNullOrEmpty(device.LicenseKey));
			}
        }
        private bool IsSelectedOptionalKitTypeChanged()
        {
            return (_previouslySelectedOptionKitType != WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type);
        }

        /// <summary>
        /// Counts destination devices that list the selected kit as standard. For example, with 3
        /// devices of which 2 list it, 3 != 2 enables the license button; with all 3 listing it,
        /// the button is disabled.
        /// </summary>
        private void GenerateStandardOptionalKit()
        {
            int StandardCount = 0;
            string SelectedOptionalKitTypeString = ConverterHelper.OptionKitTypeToStringConverter.GetString(WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type);
            int CountSelectedDevice = WizardPresenter.WizardModel.WizardParams.DestinationDevices.Count;

            foreach (var device in WizardPresenter.WizardModel.WizardParams.DestinationDevices)
            {
                if (device.IsStandardOptional.Contains(SelectedOptionalKitTypeString))
                {
                    StandardCount++;
                }
            }

            if (CountSelectedDevice != StandardCount)
            {
                LicensingButton = _wizardStep.LicenseSettingButtonEnable = true;
                return;
            }
            LicensingButton = _wizardStep.LicenseSettingButtonEnable = false;
        }

        /// <summary>
        /// Проверка можно ли перейти к след. шагу.
        /// </summary>
        /// <returns>true, если можно перейти.</returns>
        public override bool CanMoveNext()
        {
            // NoNeedLicense runs before the check so AreAllLicensesSpecified sees the wizard
            // parameters after that call has updated them.
            WizardPresenter.WizardModel.WizardParams.NoNeedLicense();
            bool allLicensesSpecified = WizardPresenter.WizardModel.WizardParams.AreAllLicensesSpecified();
            // On failure a warning is shown and the wizard stays on this step.
            if (!allLicensesSpecified)
            {
                RtlUtility.ShowMessageBox(WizardPresenter.WizardDialog.Win32Window, StringResource.LICENSE_KEY_IS_REQUIRED_MESSAGE,
                                      WizardPresenter.WizardDialog.WindowTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return allLicensesSpecified;
        }

        protected override void AttachEventHandlers()
        {
            base.AttachEventHandlers();
            _wizardStep.SelectedIndexChanged += SelectedIndexChanged;
            _wizardStep.LicenseSettingsButtonClick += LicenseSettingsButtonClick;
            _wizardStep.DeviceMouseDoubleClick += MouseDoubleClickEventHandler;
            _wizardStep.ImportKeysButtonClick += ImportKeysEventHandler;
            _wizardStep.ExportKeysButtonClick += ExportKeysEventHandler;
            _wizardStep.ListViewColumnClick += ListViewColumnClick;
        }

        protected override void DettachEventHandlers()
        {
            base.DettachEventHandlers();
            _wizardStep.SelectedIndexChanged -= SelectedIndexChanged;
            _wizardStep.LicenseSettingsButtonClick -= LicenseSettingsButtonClick;
            _wizardStep.DeviceMouseDoubleClick -= MouseDoubleClickEventHandler;
            _wizardStep.ImportKeysButtonClick -= ImportKeysEventHandler;
            _wizardStep.ExportKeysButtonClick -= ExportKeysEventHandler;
            _wizardStep.ListViewColumnClick -= ListViewColumnClick;
        }

        /// <summary>
        /// Recomputes the license and import buttons for the current selection. By default they are
        /// enabled whenever at least one device is selected. Only for the "Data Security Kit" type
        /// are they narrowed further.
        /// </summary>
        private void SelectedIndexChanged()
        {
            IsStandardOptionalKit = false;
            bool enableLicenseButtons;
            var SelectedOptionalKit = ConverterHelper.OptionKitTypeToStringConverter.GetString(WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type);
            _wizardStep.LicenseSettingButtonEnable = _wizardStep.ImportLicenseButtonEnable = 
                enableLicenseButtons = _wizardStep.GetSelectedDeviceCount() > 0;
            if (SelectedOptionalKit.Equals("Data Security Kit"))
            {
                // If no destination device needs a key, selection alone never enables the buttons.
                if (!LicensingButton)
                {
                    _wizardStep.LicenseSettingButtonEnable = _wizardStep.ImportLicenseButtonEnable = enableLicenseButtons = false;
                }
                // Counts selected entries that match a destination device listing the kit as
                // standard. The match compares the i-th value from GetModelName with the device's
                // DisplayName. For example, with 2 selected and both matching, 2 == 2 disables the
                // buttons and sets IsStandardOptionalKit; with only 1 matching, they are enabled.
                if (enableLicenseButtons || DoubleMouseClick)
                {                    
                    int SelectedDevice = _wizardStep.GetSelectedDeviceCount();
                    var DeviceStandardCounter = 0;
                    var DeviceModelName = _wizardStep.GetModelName(); ;
                    for (int i = 0; i < _wizardStep.GetSelectedDeviceCount(); i++)
                    {
                        foreach (var dd in WizardPresenter.WizardModel.WizardParams.DestinationDevices)
                        {
                            if (dd.IsStandardOptional.Contains(SelectedOptionalKit) && DeviceModelName[i].ToString().Equals(dd.DisplayName.ToString()))
                            {
                                DeviceStandardCounter++;
                                break;
                            }
                        }
                    }
                    if (DeviceStandardCounter == SelectedDevice)
                    {
                        _wizardStep.ImportLicenseButtonEnable = _wizardStep.LicenseSettingButtonEnable = enableLicenseButtons = false;
                        IsStandardOptionalKit = true;
                    }
                    else
                    {
                        _wizardStep.ImportLicenseButtonEnable = _wizardStep.LicenseSettingButtonEnable = enableLicenseButtons = true;
                    }
                }
            }
            // Cleared on every pass so the double-click override lasts for one evaluation only.
            DoubleMouseClick = false;
        }

        private void MouseDoubleClickEventHandler()
        {
            // The flag forces SelectedIndexChanged to run its standard-kit check before deciding
            // whether to open the dialog.
            DoubleMouseClick = true;
            SelectedIndexChanged();
            // The dialog opens only when something is selected and not every selected device has
            // the kit as standard.
            if(_wizardStep.GetSelectedDeviceCount()>0 && !IsStandardOptionalKit)
                LicenseSettingsButtonClick();
        }

        /// <summary>
        /// Opens the license key dialog for the selected devices and applies the entered key to
        /// them.
        /// </summary>
        private void LicenseSettingsButtonClick()
        {
            IList<IInnerDevice> selectedDevices = _wizardStep.GetSelectedSourceDevices();
            // First() needs at least one selected device; the double-click path checks the count
            // before calling.
            string currentLicenseKey = selectedDevices.First().LicenseKey;
            string OptionalKitType = ConverterHelper.OptionKitTypeToStringConverter.GetString(WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type);
            // The dialog is prefilled only when every selected device has the same key under
            // ordinal comparison; otherwise it gets null.
            using (LicenseKeyDialog dialog = new LicenseKeyDialog((selectedDevices.All(device => String.CompareOrdinal(currentLicenseKey, device.LicenseKey) == 0)) ? currentLicenseKey : null))
            {

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (IInnerDevice selectedDevice in selectedDevices)
                    {
                        // Devices that have the kit as standard get a single-space key instead of
                        // the entered one; the space marks them as handled and is filtered out on
                        // export.
                        if (selectedDevice.IsStandardOptional.Contains(OptionalKitType))
                            selectedDevice.LicenseKey = " ";
                        else
                            selectedDevice.LicenseKey = dialog.LicenseKey;
                        _wizardStep.UpdateDevice(selectedDevice);
                    }
                    _wizardStep.AutoResizeListViewColumn(_wizardStep.LicenseKeyColumnIndex, ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
            // Runs whether or not the dialog was confirmed; the single-space marker also counts as
            // a key here.
            _wizardStep.ExportLicenceKeysButtonEnable = WizardPresenter.WizardModel.WizardParams.DestinationDevices.Any(device => !string.IsNullOrEmpty(device.LicenseKey));
        }

        /// <summary>
        /// Imports keys from a CSV file chosen by the user and assigns them to destination devices
        /// by serial number.
        /// </summary>
        private void ImportKeysEventHandler()
        {
            if (_wizardStep.OpenFileDialog.ShowDialog(WizardPresenter.WizardDialog.Current) == DialogResult.OK)
            {
                bool success = false;

                try
                {
                    var keysList = new CsvListWorker(null).ReadAllLines(_wizardStep.OpenFileDialog.FileName);
                    var keysParser = new CSVLicenseKeyImporter();
                    Dictionary<string, string> deviceKeys;
                    // An OptionalKitException from Parse is handled here by offering a manual
                    // mapping. Such exceptions from elsewhere in the outer block reach the outer
                    // catch and are shown as an error.
                    try
                    {
                        deviceKeys = keysParser.Parse(keysList);
                        success = CheckValidKeyMatch(deviceKeys);
                    }
                    catch (OptionalKitException) 
                    {
                      
                        if (MessageBox.Show(LocalizeManager.GetLocalized("message_incorrect_csv_format_before_mapping"), WizardPresenter.WizardDialog.WindowTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            
                            var dlg = new LicenseKeysMappingDialog(keysList);
                            // The mapping dialog can export its keys, which first applies them to
                            // the devices through PerformExportingKeysToFile.
                            dlg.ExportKeysButtonClick += PerformExportingKeysToFile;
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                
                                deviceKeys = dlg.MappingArgs.LicenseKeys;
                                success = CheckValidKeyMatch(deviceKeys);
                            }
                            else
                            {
                             
                                // Declining the mapping or cancelling it leaves device keys as
                                // they were and skips the button update and warning below.
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    bool licensesFind = WizardPresenter.WizardModel.WizardParams.DestinationDevices.Any(device => !string.IsNullOrEmpty(device.LicenseKey));
                    _wizardStep.ExportLicenceKeysButtonEnable = licensesFind;

                    // CheckValidKeyMatch returns true when at least one destination device had no
                    // entry in the file; that is when this not-imported warning shows.
                    if (success)
                    {//some srrial numbers and Licences not imported. list would update
                        RtlUtility.ShowMessageBox(WizardPresenter.WizardDialog.Win32Window, StringResource.IMPORT_LICENSE_KEYS_NOT_IMPORTED_MESSAGE, 
                            WizardPresenter.WizardDialog.WindowTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                catch (OptionalKitException exception)
                {
                    RtlUtility.ShowMessageBox(WizardPresenter.WizardDialog.Win32Window, exception.Message, WizardPresenter.WizardDialog.WindowTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exception)
                {
                    // Any other failure is only logged; the user sees no message.
                    UIController.Log.Error("ChooseActivationKeysStepPresenter::ImportKeysEventHandler. ", exception);
                }
            }
        }

        private void ExportKeysEventHandler()
        {
            // A null argument means no mapped keys are applied before the export.
            PerformExportingKeysToFile(this, null);
        }

        private void PerformExportingKeysToFile(object sender, LicenseExportEventArgs e)
        {
            try
            {
                // From the mapping dialog, e carries the mapped keys. They are written onto the
                // devices first so the export includes them.
                if (e != null)
                {
                    CheckValidKeyMatch(e.LicenseKeys);
                }
                var saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = LocalizeManager.GetLocalized("MsCsvFilefltr");

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var progresForm = new LoadingWindow();
                    progresForm.SetWindowCaption(LocalizeManager.GetLocalized("loading"));
                    progresForm.SetHeaderText(LocalizeManager.GetLocalized("Exporting licence keys." ));
                    CommonOperations.SetProgressFileColumns(progresForm);
                    // The progress window runs ExportKeysToCsv with the chosen file path as its
                    // only parameter.
                    progresForm.ProcessParamsDelegate = ExportKeysToCsv;
                    progresForm.AddParameter(saveFileDialog.FileName);
                    progresForm.SetProgressType(ProgressBarStyle.Blocks);
                    progresForm.IsCloseOnCancel(true);
                    progresForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                UIController.Log.Error("ChooseActivationKeysStepPresenter.ExportKeysEventHandler(): Exception occured:", ex);
            }
        }

        /// <summary>
        /// Looks up each destination device's serial number in the key table. A found key replaces
        /// the device's key; a device with no entry keeps its current key and sets the returned
        /// flag.
        /// </summary>
        private bool CheckValidKeyMatch(Dictionary<string, string> deviceKeys)
        {
            bool filesNotImported = false;
            foreach (IInnerDevice device in WizardPresenter.WizardModel.WizardParams.DestinationDevices)
            {
                string licenseKey;
                if (deviceKeys.TryGetValue(device.SerialNumber, out licenseKey))
                {
                    device.LicenseKey = licenseKey;
                }
                else
                {
                    filesNotImported = true;
                }

                _wizardStep.UpdateDevice(device);
                _wizardStep.AutoResizeListViewColumn(_wizardStep.LicenseKeyColumnIndex, ColumnHeaderAutoResizeStyle.ColumnContent);
            }
            return filesNotImported;
        }

        /// <summary>
        /// Writes serial number and key pairs for devices with a real key to the CSV file,
        /// reporting progress through the sender.
        /// </summary>
        private void ExportKeysToCsv(IProgressSender sender, object[] prms)
        {
            // Anything other than exactly one parameter, the file path, ends the export without
            // writing.
            if (prms.Length != 1) return;
            var filePath = prms[0] as string;
            var csvWorker = new CsvListWorker(sender);

            var writeData = WizardPresenter.WizardModel.WizardParams.DestinationDevices
                .Where(device => !string.IsNullOrEmpty(device.LicenseKey) && !device.LicenseKey.Equals(" "))
                .Select(device => new List<string> { device.SerialNumber, device.LicenseKey }).ToList();

            sender.SetProgressMaximum(writeData.Count);
            sender.SendProgress(0);

            csvWorker.WriteToFile(filePath, writeData);

            // A Result of false ends the progress through ThreadFinished(true). A null or true
            // result closes the progress window.
            if (sender.Result != null && !(bool)sender.Result)
            {
                sender.ThreadFinished(true);
            }
            else
            {
                sender.CloseProgress();
            }
        }

        private void ListViewColumnClick(int columnIndex)
        {
            // Every click flips the order, whichever column was clicked; for example Ascending
            // becomes Descending, then the sorter is updated and the list re-sorted.
            _wizardStep.ListViewSortOrder = ClassUtility.GetOppositeSortOrder(_wizardStep.ListViewSortOrder);
            _listViewItemSorter.ColumnIndex = columnIndex;
            _listViewItemSorter.SortingOrder = _wizardStep.ListViewSortOrder;
            _wizardStep.SortListViewItems();
        }
    }
}
