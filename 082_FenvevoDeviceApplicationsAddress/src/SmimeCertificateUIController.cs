/*
 * Exposes the address book controller's S/MIME certificate operations to the UI. It fetches and
 * updates a contact's certificates, maps the controller's result codes to localization keys, and
 * turns localized installation-area names back into enum values. It also builds the LoadingWindow
 * used to run such work with progress, and shares one sync object with callers through SyncObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using log4net;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    public class SmimeCertificateUIController
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        private readonly IDeviceIndvAddressBookController controller;
        /// <summary>
        /// Created here and again in the constructor. Callers reach the instance through
        /// SyncObject.
        /// </summary>
        private UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();

        public SmimeCertificateUIController(IDeviceIndvAddressBookController controller)
        {
            this.controller = controller;
            uiSyncObject = new UILoaderSyncObject();
        }

        public UILoaderSyncObject SyncObject
        {
            get { return uiSyncObject; }
        }

        /// <summary>
        /// Configures a new LoadingWindow to run threadMethod with the single given parameter, and
        /// returns it without showing it. Its columns come from a localized semicolon-separated
        /// string; for example, a text of "Name;Status" gives two columns.
        /// </summary>
        internal static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton,
                                           ProgressRoutineDelegateParams threadMethod, object parameter)
        {
            LoadingWindow dlg = new LoadingWindow();
            dlg.SetWindowCaption(caption);
            dlg.IsCloseOnCancel(isCloseOnCancel);
            dlg.DisableCancelButton = disableCancelButton;
            dlg.ProcessParamsDelegate = threadMethod;
            dlg.AddParameter(parameter);
            string columnsText = LocalizeManager.GetLocalized("MsProgressColumns");
            dlg.SetColumns(columnsText.Split(';'));
            return dlg;
        }
        /// <summary>
        /// Passes the whole list to UpdateCertificate and returns a localization key for the
        /// result, not the localized text itself.
        /// </summary>
        public string ImportCertificate(int id, List<IndvX509SmimeCertificateWrapper> uicertList)
        {
            RESULT_CODE_TYPE updateCount = controller.UpdateCertificate(id,uicertList);
            return GetResultCode(updateCount);
        }
        /// <summary>
        /// Uses the same UpdateCertificate call as import, so the list passed in determines what is
        /// sent.
        /// </summary>
        public string DeleteCertificate(int id, List<IndvX509SmimeCertificateWrapper> uicertList)
        {
            RESULT_CODE_TYPE updateCount = controller.UpdateCertificate(id, uicertList);
            return GetResultCode(updateCount);
        }
        /// <summary>
        /// Returns the array it was given, without calling the controller.
        /// </summary>
        public IndvX509SmimeCertificateWrapper[] ImportCertificate(int id,IndvX509SmimeCertificateWrapper[] cert)
        {
            return cert;
        }
        /// <summary>
        /// Matches insArea exactly against the localized names, so the result depends on the
        /// current language. Any unmatched text gives OTHER, and a null insArea throws a
        /// NullReferenceException.
        /// </summary>
        public CERTIFICATE_INSTALLATION_AREA_TYPE GetInsType(string insArea)
        {
            if (insArea.Equals(LocalizeManager.GetLocalized("user_certificate")))
            {
                return CERTIFICATE_INSTALLATION_AREA_TYPE.USER;
            }

            if (insArea.Equals(LocalizeManager.GetLocalized("root_certificate")))
            {
                return CERTIFICATE_INSTALLATION_AREA_TYPE.ROOT;
            }
            if (insArea.Equals(LocalizeManager.GetLocalized("intermediate_certificate1")))
            {
                return CERTIFICATE_INSTALLATION_AREA_TYPE.INTERMEDIATE1;
            }
            if (insArea.Equals(LocalizeManager.GetLocalized("intermediate_certificate2")))
            {
                return CERTIFICATE_INSTALLATION_AREA_TYPE.INTERMEDIATE2;
            }
            return CERTIFICATE_INSTALLATION_AREA_TYPE.OTHER;
        }

        /// <summary>
        /// Any code not listed below falls through to the unknown-error key.
        /// </summary>
        public static string GetResultCode(RESULT_CODE_TYPE type)
        {
            switch (type)
            {
                case RESULT_CODE_TYPE.SUCCESS:
                    return "cert_result_success";
                case RESULT_CODE_TYPE.BAD_PARAMETER:
                    return "cert_reason_invalid_value_error";
                case RESULT_CODE_TYPE.BUSY:
                    return "cert_system_is_busy";
                case RESULT_CODE_TYPE.MAXIMUM_CERTIFICATE_ERROR:
                    return "cert_reason_reached_max_certificates";
                default:
                    return "cert_reason_unknown_error";

            }
        }

        /// <summary>
        /// Gets the X509 certificates from the given contact ID
        /// </summary>
        /// <param name="id">Contact ID</param>
        /// <returns>The certificates of the contact</returns>
        public List<IndvX509SmimeCertificateWrapper> GetCertificates(int id)
        {
            return controller.GetCertificates(id);
        }
    }
}
