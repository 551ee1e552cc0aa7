using System.Collections.Generic;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// Interface to CertificateController object.
    /// </summary>
    public interface ICertificateController
    {
        /// <summary>
        /// Assigns the device certificate to the specified installation area.
        /// </summary>
        /// <param name="filePath">The device certificate file path.</param>
        /// <param name="password">The password to use for getting the signature which is used for the cryptograph communcation with device.</param>
        /// <param name="installationArea">The installation area.</param>
        /// <returns><c>OperationResult</c> object of this operation.</returns>
        OperationResult ImportDeviceCertificate(string filePath, string password, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea);

        /// <summary>
        /// Assigns the device certificate to the specified installation area and return the installed area.
        /// </summary>
        /// <param name="filePath">The device certificate file path.</param>
        /// <param name="password">The password to use for getting the signature which is used for the cryptograph communcation with device.</param>
        /// <param name="installationArea">Output the device certificate installation area after installed.</param>
        /// <returns><c>OperationResult</c> object of this operation.</returns>
        OperationResult ImportDeviceCertificate(string filePath, string password, out DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea);

        /// <summary>
        /// Assigns device certificate, and registers it in SOAP/OCSP/SCEP
        /// </summary>
        /// <param name="filePath">device certificate file</param>
        /// <param name="password">password of device certificate file</param>
        /// <param name="protocols">protocol list which used</param>
        /// <returns>result code</returns>
        OperationResult ImportDeviceCertificate(string filePath, string password, List<ASSIGNMENT_PROTOCOL_TYPE> protocols);

        /// <summary>
        /// Assigns the root certificate to specified installation area.
        /// </summary>
        /// <param name="filePath">The certificate file path.</param>
        /// <param name="installationArea">The installation area.</param>
        /// <returns><c>OperationResult</c> object of this operation.</returns>
        OperationResult ImportRootCertificate(string filePath, ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea);

        /// <summary>
        /// Assigns the root certificate and automatically returns the installation area.
        /// </summary>
        /// <param name="filePath">The device certificate file path.</param>
        /// <returns><c>OperationResult</c> object of this operation.</returns>
        OperationResult ImportRootCertificate(string filePath);

        /// <summary>
        /// Removes the device certificate has been installed in the installation area.
        /// </summary>
        /// <param name="installationArea">The installation area.</param>
        /// <returns><c>OperationResult</c> object of this operation.</returns>
        OperationResult DeleteDeviceCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea);

        /// <summary>
        /// Removes the root certificate has been installed in the installation area.
        /// </summary>
        /// <param name="installationArea">The installation area.</param>
        /// <returns><c>OperationResult</c> object of this operation.</returns>
        OperationResult DeleteRootCertificate(ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea);

        /// <summary>
        /// Removes the root certificate.
        /// </summary>
        /// <param name="subject">The certificate identifier.</param>
        /// <returns><c>OperationResult</c> object of this operation.</returns>
        OperationResult DeleteRootCertificate(string subject);

        /// <summary>
        /// Removes the device certificate.
        /// </summary>
        /// <param name="subject">The subject name of the device certificate.</param>
        /// <returns>The operation result.</returns>
        OperationResult DeleteDevicCertificate(string subject);

        /// <summary>
        /// Imports the server certificate.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>The operation result.</returns>
        OperationResult ImportServerCertificate(string filePath);

        /// <summary>
        /// Deletes the server certificate.
        /// </summary>
        /// <param name="name">Name of file to delete.</param>
        /// <returns>The operation result.</returns>
        OperationResult DeleteServerCertificate(string name);

        /// <summary>
        /// Assigns the device certificate to protocols.
        /// </summary>
        /// <param name="certificateAndProtocolEntry">The object to install device certificate to protocol value.</param>
        /// <returns><c>OperationResult</c> object of this operation.</returns>
        OperationResult AssignCertificateToProtocols(CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY[] certificateAndProtocolEntry);

        /// <summary>
        /// Assigns the device certificate to protocols.
        /// </summary>
        /// <param name="subject">The device certificate subject.</param>
        /// <param name="protocols">The protocol list.</param>
        /// <returns><c>OperationResult</c> object of this operation.</returns>
        OperationResult AssignCertificateToProtocols(string subject, List<ASSIGNMENT_PROTOCOL_TYPE> protocols);

        /// <summary>
        /// Logs in to device.
        /// </summary>
        /// <returns>The operation result.</returns>
        OperationResult LoginToDevice();

        /// <summary>
        /// Gets the Server certificates that are imported on the Devices
        /// </summary>
        List<X509CertificateWrapper> GetImportedCertificates();

        /// <summary>
        /// Restarts network as appropriate.
        /// </summary>
        /// <param name="isRestartNetworkRequired">If network restart is required or not before the Time to Restart.</param>
        /// <param name="defaultOperationResult">Operation result.</param>
        OperationResult TryToRestartNetwork(bool isRestartNetworkRequired, OperationResult defaultOperationResult);

        /// <summary>
        /// Gets SCEP values from a specified area.
        /// </summary>
        /// <param name="certArea">The specified area.</param>
        /// <returns>The Scep Value object.</returns>
        ScepValue GetScepValuesFromDevice(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Sets the scep values to device.
        /// </summary>
        /// <param name="scepValue">The scep value.</param>
        OperationResult SetScepValuesToDevice(ScepValue scepValue);

        /// <summary>
        /// Creates the CSR.
        /// </summary>
        OperationResult CreateCSR(CsrValue csrvalue);

        /// <summary>
        /// Runs an SCEP enrollment.
        /// </summary>
        OperationResult EnrollCertificate(CsrValue csrvalue);

        /// <summary>
        /// Checks enrolment status.
        /// </summary>
        SCEPEnrollmentStatus CheckEnrollmentStatus(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Gets SCEP enrollment status.
        /// </summary>
        SCEP_ENROLLMENT_STATUS_TYPE GetCertificateEnrollmentStatus(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Renewals the certificate.
        /// </summary>
        OperationResult RenewalCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Cancels enrollment.
        /// </summary>
        OperationResult CancelEnrollment(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Checks revocation.
        /// </summary>
        VALIDATE_STATUS_TYPE CheckRevocation(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Delete issued certificate.
        /// </summary>
        OperationResult DeleteCAIssuedCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Views CSR certificate.
        /// </summary>
        X509CertificateWrapper ViewCsrCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Deletes CSR certificate.
        /// </summary>
        OperationResult DeleteCsrCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Views CA Issued certificate.
        /// </summary>
        X509CertificateWrapper ViewCAIssuedCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Gets the certificate status.
        /// </summary>
        CERTIFICATE_STATUS_TYPE GetCertificateStatus(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea);

        /// <summary>
        /// Restarts the device as appropriate.
        /// </summary>
        /// <param name="isRestartNetworkRequired">True if restart network.</param>
        /// <param name="defaultOperationResult">The operation result.</param>
        /// <returns>The operation result.</returns>
        OperationResult RestartNetwork(bool isRestartNetworkRequired, OperationResult defaultOperationResult);
    }
}
