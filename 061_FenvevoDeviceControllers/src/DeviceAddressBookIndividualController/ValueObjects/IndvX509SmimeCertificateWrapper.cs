/*
 * Pairs the certificate installation area, given to the constructor, with an X509Certificate2 and
 * three text properties that callers fill in. All the properties stay settable, and the class does
 * nothing beyond storing these values.
 */
using log4net;
using System.Security.Cryptography.X509Certificates;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    public class IndvX509SmimeCertificateWrapper
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
    
        public IndvX509SmimeCertificateWrapper(CERTIFICATE_INSTALLATION_AREA_TYPE installation_area)
        {
            InstallationArea = installation_area;
        }

        public CERTIFICATE_INSTALLATION_AREA_TYPE InstallationArea { get; set; }
        public X509Certificate2 Certificate { get; set; }
        /// <summary>
        /// These three text properties start as null until a caller assigns them.
        /// </summary>
        public string fType { get; set; }
        public string fStatus { get; set; }
        public string Content { get; set; }
    }
}
