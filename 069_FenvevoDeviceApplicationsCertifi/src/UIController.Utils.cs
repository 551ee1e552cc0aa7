/*
 * Builds the modal progress window in which UIController runs background work, such as the admin
 * login that Start performs before opening the certificate dialog.
 */
using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Applications.CertificateSetup
{
    public partial class UIController
    {
        // Создаёт форму для прогресса.
        internal static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton,
                                                     ProgressRoutineDelegateParams threadMethod, object parameter)
        {
            var progres = new LoadingWindow();
            progres.SetWindowCaption(caption);
            progres.IsCloseOnCancel(isCloseOnCancel);
            progres.DisableCancelButton = disableCancelButton;
            progres.ProcessParamsDelegate = threadMethod;
            // The parameter is added even when it is null, as it is in Start's call.
            progres.AddParameter(parameter);
            // The localized "MsProgressColumns" value is one string split on semicolons, so a
            // value "A;B;C" becomes three column headers.
            string Columns = LocalizeManager.GetLocalized("MsProgressColumns");
            progres.SetColumns(Columns.Split(';'));
            return progres;
        }
    }
}
