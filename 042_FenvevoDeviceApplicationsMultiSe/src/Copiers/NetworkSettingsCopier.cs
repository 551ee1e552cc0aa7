/*
 * Copies network settings from a source device to destination devices, building on the SNMP
 * settings copier base. The sections dialog is built through the progress sender's InvokeMethod
 * when a sender is given, then initialized with that sender. Before the base class records a
 * source device, new-generation devices that pass the GetAddressBookList system-version check are
 * logged into at Admin level inside a modal LoadingWindow. That window's worker, Login, clears
 * sourceDeviceId on failure or cancel so SetSourceDevice can throw. The same check raises the
 * source login level to Admin, and the remaining overrides narrow device support and pick a
 * network reboot.
 */
using System;
using System.Windows.Forms;

using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.GuiUpdateCallback;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.DeviceNetworkSettings.Gui;

using Fenvevo.Core.Adaptors.Snmp;
using static Fenvevo.Core.Adaptors.Soap.SoapParams;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    public class NetworkSettingsCopier : SnmpSettingsBaseCopier
    {
        /// <summary>
        /// Passed to the base constructor as this copier's name.
        /// </summary>
        private const string name = "DeviceNetworkSettings";
        #region Constructors
        public NetworkSettingsCopier() : base(name)
        {
        }

        #endregion

        #region Creating Dialogs

        /// <summary>
        /// With no progress sender the dialog is built directly on the calling thread, with false
        /// as its last argument. Otherwise construction runs through CreateSectionsDialog via
        /// InvokeMethod, and Initialize is called afterwards with the same sender.
        /// </summary>
        protected override SectionsDialog GetSectionsDialog(IPropertyController controller, IProgressSender progressSender)
        {
            if (progressSender == null)
                return new DeviceNetworkSettingsDlg(null, controller, true, false);

            // Используем хак чтобы сменить поток и создать диалог
            DeviceNetworkSettingsDlg dialog = (DeviceNetworkSettingsDlg)progressSender.InvokeMethod(new CreateSectionsDialogDelegate(CreateSectionsDialog), controller, progressSender);
            dialog.Initialize(progressSender);

            return dialog;
        }

        /// <summary>
        /// Signature matches CreateSectionsDialog so that method can be wrapped and handed to
        /// InvokeMethod.
        /// </summary>
        protected delegate DeviceNetworkSettingsDlg CreateSectionsDialogDelegate(IPropertyController controller,
            IProgressSender progressSender);

        protected DeviceNetworkSettingsDlg CreateSectionsDialog(IPropertyController controller, IProgressSender progressSender)
        {
            return new DeviceNetworkSettingsDlg(null, controller, true, progressSender);
        }
        #endregion Creating Dialogs

        /// <summary>
        /// The id is stored and sourceFile cleared before the empty check, so a null or empty id
        /// leaves the copier with no source and skips the base call.
        /// </summary>
        public override void SetSourceDevice(string deviceId)
        {
            sourceDeviceId = deviceId;
            sourceFile = string.Empty;
            if (string.IsNullOrEmpty(deviceId))
                return;

            // The primary connection supplies both the model name for the generation lookup and
            // the adaptor parameters for the version check.
            var dci = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            
            var deviceGeneration = PropertyControllerBase.GetDeviceGeneration(dci.ModelName);

            if (deviceGeneration == DeviceGeneration.New
                && dci.GetAdaptorParams().AdaptorSoapParams.CheckSystemVersion(FeatureList.GetAddressBookList))
            {
                // The window runs Login as its ProcessParamsDelegate, and ShowDialog blocks until
                // Login closes the progress or the user cancels.
                LoadingWindow lw = new LoadingWindow();
                lw.ProcessParamsDelegate = Login;
                lw.SetWindowCaption(LocalizeManager.GetLocalized("CpPleaseWait"));
                lw.SetHeaderText(LocalizeManager.GetLocalized("CpSectionInit"));                
                CoperUtilites.SetProgressStandardColumns(lw);
                lw.IsCloseOnCancel(true);
                lw.ShowDialog();

                // Login sets sourceDeviceId to null on a failed or cancelled login; either that or
                // a cancelled window throws here, so base.SetSourceDevice is never reached.
                if (sourceDeviceId == null || lw.IsCanceled)
                    throw new SourceCommunicationException();
            }

            base.SetSourceDevice(deviceId);
        }

        /// <summary>
        /// Runs as the loading window's worker and reports its outcome only through the sender and
        /// sourceDeviceId.
        /// </summary>
        private void Login(IProgressSender sender, object[] param)
        {
            GuiCheckLogin.LoginLevel level = GuiCheckLogin.LoginLevel.Admin;

            if (!GuiCheckLogin.Login(sender, sourceDeviceId, level))
            {
                // A Cancel result from the login dialog closes the progress at once without adding
                // an error message.
                if(sender.Result is System.Windows.Forms.DialogResult)
                {
                    if((System.Windows.Forms.DialogResult)sender.Result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        sourceDeviceId = null;
                        sender.ThreadFinished(false);
                        sender.CloseProgress();
                        return;
                    }
                }

                // The default authenticationError text is replaced by the exception's Message or
                // by a string result when the sender holds one.
                sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                string message = LocalizeManager.GetLocalized("authenticationError");

                if (sender.Result is Exception)
                    message = ((Exception)sender.Result).Message;
                else if (sender.Result is string)
                    message = (string)sender.Result;

                CoperUtilites.WriteLog("MultiSet: NetworkSettingsCopier: " + string.Format(LocalizeManager.GetLocalized("cantConnect"),
                                CoperUtilites.GetDeviceInformation(sourceDeviceId)));
                CoperUtilites.AddExtendedMessage(sender, sourceDeviceId, LocalizeManager.GetLocalized("connectingToDevice"),
                                LocalizeManager.GetLocalized("Failed"), message, ProgressSenderIconList.error, false);

                // The details are opened and the progress is left open, so the user sees the error
                // before ShowDialog returns.
                sender.OpenDetails();

                sourceDeviceId = null;
                sender.ThreadFinished(false);
            }
            else
            {
                // On success the progress closes and sourceDeviceId stays set, so SetSourceDevice
                // goes on to the base call.
                sender.ThreadFinished();
                sender.CloseProgress();
            }
        }

        /// <summary>
        /// Uses the same generation and version condition as SetSourceDevice, so the level reported
        /// here matches the Admin level Login requests.
        /// </summary>
        public override Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            if (string.IsNullOrEmpty(deviceId))
                return base.GetLoginLevelForSourceDevice(deviceId);

            var dci = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            var deviceGeneration = PropertyControllerBase.GetDeviceGeneration(dci.ModelName);
            if (deviceGeneration == DeviceGeneration.New
                    && dci.GetAdaptorParams().AdaptorSoapParams.CheckSystemVersion(FeatureList.GetAddressBookList))
            {
                return GuiCheckLogin.LoginLevel.Admin;
            }
            return base.GetLoginLevelForSourceDevice(deviceId);
        }


        #region IDeviceInformationPropertyCopier Members

        public override bool IsSupportedByDestination
        {
            get
            {
                // Base support is enough; otherwise a destination model is required, and with none
                // the destination is unsupported.
                if (base.IsSupportedByDestination)
                    return true;

                if (destinationModel != null)
                {
                    IDeviceController deviceController = Fenvevo.Device.Controllers.DeviceController.DeviceController.GetController(destinationModel, null);
                    // The property is read through a controller for the destination model. If the
                    // first vector value equals "Yes" the destination is rejected; a null result
                    // or a null or empty vector counts as supported.
                    RequestResult rr = (RequestResult)deviceController.GetProperty(2104749);
                    bool isICFaxDevice = rr != null && rr.VectorValue != null && rr.VectorValue.Count > 0 && rr.VectorValue[0].Equals("Yes");
                    if (isICFaxDevice)
                        return false;
                    else
                        return true; ;
                }
                return false;
            }
        }

        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            // Base support is enough; otherwise the model name from DeviceInfoMemoryDB is
            // classified, and only TypeMfp is accepted.
            if (base.IsSupportedAsSourceDevice(deviceId))
            {
                return true;
            }
            else
            {
                try
                {
                    string correctModel = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                    DeviceGeneration deviceGeneration = Fenvevo.Device.Services.DeviceSettings.PropertyControllerBase.GetDeviceGeneration(correctModel);
                    if (deviceGeneration == DeviceGeneration.TypeMfp)
                        return true;
                }
                catch (Exception)
                {
                }
                // Also reached when the model lookup throws, since the exception is swallowed.
                return false;
            }
        }

        /// <summary>
        /// Tells the base copier that the reboot needed after copying is a network restart.
        /// </summary>
        protected override RebootTypeEnum RebootType()
        {
            return RebootTypeEnum.Network;
        }

        /// <summary>
        /// Localized prompt shown before that network restart.
        /// </summary>
        public override string CopierRebootQuestion
        {
            get
            {
                return LocalizeManager.GetLocalized("restart_network_required");
            }
        }

        #endregion IDeviceInformationPropertyCopier Members
    }
}
