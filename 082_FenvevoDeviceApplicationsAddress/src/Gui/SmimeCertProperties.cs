/*
 * Displays an S/MIME certificate held as text in a read-only box. On Load, content beginning with
 * a PEM header is parsed through X509SmimeCertificateHelper and rendered by GetCertificateContent
 * as an indented text report. Any other non-empty content is shown unchanged, and null or empty
 * content leaves the box blank. The report takes the RSA modulus and exponent from
 * GetPublicKeyAlgModulus and ends with the raw DER bytes in hex, followed by the original stored
 * text.
 */
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    /// <summary>
    /// Read-only viewer; its only button is wired as the CancelButton, so it and Esc close the
    /// form.
    /// </summary>
    public class SmimeCertProperties : Form
    {
        /// <summary>
        /// Set only through the second constructor; the parameterless one leaves it null, and Load
        /// then shows nothing.
        /// </summary>
        private IndvX509SmimeCertificateWrapper certificate;
        /// <summary>
        /// Prefix that decides whether Content is parsed as a certificate or shown as plain text.
        /// </summary>
        private const string BEGIN_CERTIFICATE = @"-----BEGIN CERTIFICATE-----";

        public SmimeCertProperties()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the certificate is
        /// stored.
        /// </summary>
        public SmimeCertProperties(IndvX509SmimeCertificateWrapper certificate)
            : this()
        {
            this.certificate = certificate;
        }

        private void CertProperties_Load(object sender, EventArgs e)
        {
            // Content is only inspected here, on Load, so it must be set before the form is shown.
            if (certificate != null && !string.IsNullOrEmpty(certificate.Content))
            {
                if (certificate.Content.StartsWith(BEGIN_CERTIFICATE))
                {
                    X509SmimeCertificateHelper x509Helper = new X509SmimeCertificateHelper(certificate.Content);
                    System.Security.Cryptography.X509Certificates.X509Certificate2 cert = x509Helper.GetX509Certificate();
                    tbContent.Text = GetCertificateContent(cert);
                }
                else
                {
                    tbContent.Text = certificate.Content;
                }
            }
        }

        /// <summary>
        /// Builds the report line by line with fixed indentation from the parsed certificate's
        /// fields, RSA key parts and up to four known extensions.
        /// </summary>
        private string GetCertificateContent(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            StringBuilder certContent = new StringBuilder();
            certContent.AppendLine(@"Certificate:");
            certContent.AppendLine(@"    Data:");
            certContent.AppendFormat(@"      Version: {0}", certificate.Version).AppendLine();
            certContent.AppendFormat(@"      Serial Number: {0}", certificate.SerialNumber.ToLowerInvariant()).AppendLine();
            certContent.AppendFormat(@"  Signature Algorithm: {0}", certificate.SignatureAlgorithm.FriendlyName).AppendLine();
            certContent.AppendFormat(@"      Issuer: {0}", certificate.Issuer).AppendLine();
            certContent.AppendLine(@"      Validity");

            // Date formatting errors are logged and skipped so the remaining sections are still
            // produced.
            try
            {
                // The "r" format gives RFC 1123 text in UTC, for example "Tue, 01 Jan 2030
                // 00:00:00 GMT".
                certContent.AppendFormat(@"          Not Before: {0}", certificate.NotBefore.ToUniversalTime().ToString("r")).AppendLine();
                certContent.AppendFormat(@"          Not After : {0}", certificate.NotAfter.ToUniversalTime().ToString("r")).AppendLine();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("SmimeCertProperties->GetCertificateContent() Exception caught:", ex);
            }

            certContent.AppendFormat(@"      Subject: {0}", certificate.SubjectName.Name).AppendLine();
            certContent.AppendLine(@"      Subject Public Key Info:");
            certContent.AppendFormat(@"          Public Key Algorithm: {0}", certificate.PublicKey.EncodedKeyValue.Oid.FriendlyName).AppendLine();
            certContent.AppendFormat(@"              Public-Key: {0}", @"(" + certificate.PublicKey.Key.KeySize.ToString() + " bit)").AppendLine();
            byte[] exponent = null;
            byte[] modulus = null;
            GetPublicKeyAlgModulus(certificate, out exponent, out modulus);
            if (modulus != null)
            {
                // Bytes are written as lowercase pairs joined by colons; for example {0xAB, 0x01}
                // becomes "ab:01".
                certContent.AppendFormat(@"              Modulus:" + Environment.NewLine + "{0}", BitConverter.ToString(modulus).Replace("-", @":").ToLower()).AppendLine();
            }
            if (exponent != null)
            {
                // Bytes are written as uppercase hex with a 0x prefix and no separators; for
                // example {0x01, 0x00, 0x01} becomes "0x010001".
                certContent.AppendFormat(@"              Exponent: {0}", @"0x" + BitConverter.ToString(exponent).Replace("-", string.Empty)).AppendLine();
            }

            if (certificate.Extensions != null)
            {
                if (certificate.Extensions.Count > 0)
                {
                    certContent.AppendLine(@"      X509v3 extensions:");
                    // Extensions are matched by position as well as type: each block prints only
                    // if the expected extension type sits at exactly that index, so a certificate
                    // with Key Usage at index 0 shows neither the Basic Constraints nor the Key
                    // Usage block.
                    if (certificate.Extensions[0] is System.Security.Cryptography.X509Certificates.X509BasicConstraintsExtension)
                    {
                        certContent.AppendFormat(@"          X509v3 Basic Constraints: {0}", certificate.Extensions[0].Critical ? "critical" : string.Empty).AppendLine();
                        certContent.AppendFormat(@"              CA:{0}", (certificate.Extensions[0] as System.Security.Cryptography.X509Certificates.X509BasicConstraintsExtension).CertificateAuthority.ToString().ToUpper()).AppendLine();
                    }

                    if (certificate.Extensions.Count > 1 && certificate.Extensions[1] is System.Security.Cryptography.X509Certificates.X509KeyUsageExtension)
                    {
                        certContent.AppendFormat(@"          X509v3 Key Usage: {0}", certificate.Extensions[1].Critical ? "critical" : string.Empty).AppendLine();
                        certContent.AppendFormat(@"              {0}", (certificate.Extensions[1] as System.Security.Cryptography.X509Certificates.X509KeyUsageExtension).KeyUsages.ToString()).AppendLine();
                    }

                    if (certificate.Extensions.Count > 2 && certificate.Extensions[2] is System.Security.Cryptography.X509Certificates.X509SubjectKeyIdentifierExtension)
                    {
                        certContent.AppendLine(@"          X509v3 Subject Key Identifier:");
                        certContent.AppendFormat(@"             {0}", (certificate.Extensions[2] as System.Security.Cryptography.X509Certificates.X509SubjectKeyIdentifierExtension).SubjectKeyIdentifier.ToUpperInvariant()).AppendLine();
                    }

                    if (certificate.Extensions.Count > 3 && certificate.Extensions[3] is System.Security.Cryptography.X509Certificates.X509EnhancedKeyUsageExtension)
                    {
                        certContent.AppendLine(@"          X509v3 Extended Key Usage:");
                        System.Security.Cryptography.OidCollection usages = (certificate.Extensions[3] as System.Security.Cryptography.X509Certificates.X509EnhancedKeyUsageExtension).EnhancedKeyUsages;
                        string[] usageNames = new string[usages.Count];
                        for (int i = 0; i < usages.Count; i++)
                        {
                            usageNames[i] = usages[i].FriendlyName;
                        }
                        certContent.AppendFormat(@"             {0}", string.Join(@",", usageNames)).AppendLine();
                    }
                }
            }

            certContent.AppendFormat(@"  Signature Algorithm: {0}", certificate.SignatureAlgorithm.FriendlyName).AppendLine();
            // Dumps the whole encoded certificate in the same colon-separated lowercase hex as the
            // modulus.
            certContent.AppendLine(BitConverter.ToString(certificate.RawData).Replace("-", ":").ToLower());
            // this.certificate is the wrapper field, not the X509Certificate2 parameter, so this
            // appends the stored text exactly as it was loaded.
            certContent.AppendLine(this.certificate.Content);

            return certContent.ToString();
        }

        /// <summary>
        /// Both outputs start as empty arrays and are replaced only when the public key is an
        /// RSACryptoServiceProvider; ExportParameters(false) exports only the public exponent and
        /// modulus.
        /// </summary>
        private void GetPublicKeyAlgModulus(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, out byte[] expoenet, out byte[] modulus)
        {
            expoenet = new byte[] { };
            modulus = new byte[] { };

            System.Security.Cryptography.RSACryptoServiceProvider rsa = certificate.PublicKey.Key as System.Security.Cryptography.RSACryptoServiceProvider;
            if (rsa != null)
            {
                System.Security.Cryptography.RSAParameters rsaParams = rsa.ExportParameters(false);
                expoenet = rsaParams.Exponent;
                modulus = rsaParams.Modulus;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmimeCertProperties));
            this.buttonOperation = new System.Windows.Forms.Button();
            this.tbContent = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // buttonOperation
            // 
            resources.ApplyResources(this.buttonOperation, "buttonOperation");
            this.buttonOperation.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOperation.Name = "buttonOperation";
            this.buttonOperation.UseVisualStyleBackColor = true;
            // 
            // tbContent
            // 
            resources.ApplyResources(this.tbContent, "tbContent");
            this.tbContent.Name = "tbContent";
            this.tbContent.ReadOnly = true;
            // 
            // SmimeCertProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOperation;
            this.Controls.Add(this.tbContent);
            this.Controls.Add(this.buttonOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "CertProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CertProperties_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        private Button buttonOperation;
        private RichTextBox tbContent;
        /// <summary>
        /// Shared logger used by GetCertificateContent when date formatting throws.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
    }
}
