/*
 * Reads and replaces a contact's S/MIME certificates through the book controller given to the
 * constructor, which every call uses. Progress windows, result keys and install-area types come
 * from the individual-book controller. Import and delete both go through UpdateCertificate with a
 * whole list, so the list a caller passes is the set the contact should end up holding.
 */
using System.Collections.Generic;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using IndvSmimeCertificateUIController = Fenvevo.Device.Applications.AddressBookIndividual.SmimeCertificateUIController;

namespace Fenvevo.Device.Applications.AddressBook
{
    /// <summary>
    /// A contact's S/MIME certificates in the shared address book (SmimeCertificate's controller):
    /// reads and replaces them through the book's controller; the install-area captions and result
    /// keys are those of 082's individual-book controller.
    /// </summary>
    public class SmimeCertificateUIController
    {
        private readonly IDeviceAddressBookController controller;
        /// <summary>
        /// Created once with the instance; SyncObject hands out this same object on every read.
        /// </summary>
        private readonly UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();

        public SmimeCertificateUIController(IDeviceAddressBookController controller)
        {
            this.controller = controller;
        }

        public UILoaderSyncObject SyncObject
        {
            get { return uiSyncObject; }
        }

        internal static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton,
                                           ProgressRoutineDelegateParams threadMethod, object parameter)
        {
            // Forwards every argument unchanged, so the window looks and behaves as the individual
            // book's.
            return IndvSmimeCertificateUIController.CreateProgress(caption, isCloseOnCancel, disableCancelButton, threadMethod, parameter);
        }

        public string ImportCertificate(int id, List<IndvX509SmimeCertificateWrapper> certificates)
        {
            // The controller's update result is mapped to a result key by GetResultCode; the call
            // matches DeleteCertificate's, and only the list passed tells the two apart.
            return IndvSmimeCertificateUIController.GetResultCode(controller.UpdateCertificate(id, certificates));
        }

        /// <summary>The list is the contact's remaining certificates: the whole list is sent.</summary>
        public string DeleteCertificate(int id, List<IndvX509SmimeCertificateWrapper> certificates)
        {
            return IndvSmimeCertificateUIController.GetResultCode(controller.UpdateCertificate(id, certificates));
        }

        public CERTIFICATE_INSTALLATION_AREA_TYPE GetInsType(string installationArea)
        {
            // A new individual-book controller, built with a null controller, maps the area name
            // on each call.
            return new IndvSmimeCertificateUIController(null).GetInsType(installationArea);
        }

        public List<IndvX509SmimeCertificateWrapper> GetCertificates(int id)
        {
            // The controller's list is returned as it comes, with no copy or filtering here.
            return controller.GetCertificates(id);
        }
    }
}
