/*
 * Declares a public class whose only member is an empty parameterless constructor. It holds no
 * state and has no methods, so creating an instance has no side effect and carries no device,
 * certificate or controller data.
 */
using System.Windows.Forms;
using System.Web;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Device.Applications.CertificateSetup.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Applications.CommonDeviceProperties.IP;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Session;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties.Refreshable;
using Fenvevo.Device.Applications.CommonDeviceProperties.RefreshMachanism;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;

namespace Fenvevo.Device.Applications.CertificateSetup
{
    public class DeviceCertificateSetup
    {
        /// <summary>
        /// Nothing is set here, so an instance has no fields to depend on. All data for a
        /// certificate session lives in other types in this namespace, such as UIController and
        /// WizardParams.
        /// </summary>
        public DeviceCertificateSetup()
        {

        }
    }
}
