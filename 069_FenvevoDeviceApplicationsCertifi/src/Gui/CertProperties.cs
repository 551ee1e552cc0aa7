/*
 * Shows a certificate wrapper's text in a read-only box when the form loads, in one of two modes
 * chosen by the constructor. In export mode the load handler cuts out the PEM block from the
 * begin-certificate marker through the end marker. Otherwise it branches on the text's leading
 * marker: a certificate is rendered as a field-by-field dump through GetCertificateContent, a
 * request goes through a CSR helper, and anything else is shown verbatim. GetCertificateContent
 * takes the RSA modulus and exponent from GetPublicKeyAlgModulus and ends by appending the
 * wrapper's original text.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
    /// <summary>
    /// Display the content of a certificate(.cer) file.
    /// </summary>
    public class CertProperties : Form
    {
        /// <summary>
        /// Wrapper whose Content text is shown; set by the overloaded constructors and read by the
        /// load handler and, at the end of the dump, by GetCertificateContent.
        /// </summary>
        private X509CertificateWrapper certificate;
        const string BEGIN_CERTIFICATE = "-----BEGIN CERTIFICATE-----";
        const string BEGIN_CSR = "-----BEGIN CERTIFICATE REQUEST-----";
        const string END_CERTIFICATE = "-----END CERTIFICATE-----";
        /// <summary>
        /// Selects the load mode: true shows only the trimmed PEM block, false parses and formats
        /// the content.
        /// </summary>
        private bool export = false;
        private IContainer components;
        private Button buttonOperation;
        private RichTextBox tbContent;

        public CertProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Display mode: the content is parsed and formatted when the form loads.
        /// </summary>
        public CertProperties(X509CertificateWrapper certificate)
            : this()
        {
            this.certificate = certificate;
            this.export = false;
        }

        /// <summary>
        /// Using this overload always puts the form in export mode, because the flag is assigned
        /// true here.
        /// </summary>
        public CertProperties(X509CertificateWrapper certificate, bool export)
            : this()
        {
            this.certificate = certificate;
            this.export = true;
        }

        /// <summary>
        /// Runs once on Load, so the wrapper must be set through a constructor before the form is
        /// shown.
        /// </summary>
        private void CertProperties_Load(object sender, EventArgs e)
        {
            if (this.export)
            {
                try
                {
                    // The length runs from the start of the begin marker through the end of the
                    // 25-character end marker: begin at 2 and end marker at 100 gives 100 - 2 + 25
                    // = 123 characters. A missing marker or a null wrapper throws, and the empty
                    // catch leaves the box blank.
                    tbContent.Text = certificate.Content.Substring(certificate.Content.IndexOf(BEGIN_CERTIFICATE), certificate.Content.IndexOf(END_CERTIFICATE) - certificate.Content.IndexOf(BEGIN_CERTIFICATE) + END_CERTIFICATE.Length).Trim();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Null or empty content leaves the box empty in display mode.
                if (certificate != null && !string.IsNullOrEmpty(certificate.Content))
                {
                    // Only a leading marker counts; text with anything before the marker falls
                    // through to the verbatim branch.
                    if (certificate.Content.StartsWith(BEGIN_CERTIFICATE))
                    {
                        X509Certificate2 x509Cert = new X509CertificateHelper(certificate.Content).GetX509Certificate();
                        tbContent.Text = this.GetCertificateContent(x509Cert);
                    }
                    else if (certificate.Content.StartsWith(BEGIN_CSR))
                    {
                        tbContent.Text = new CsrCertificate().getContent(certificate.Content);
                    }
                    else
                    {
                        tbContent.Text = certificate.Content;
                    }
                }
            }
        }

        /// <summary>
        /// Get the content of the certificate the user selected to show.
        /// </summary>
        private string GetCertificateContent(X509Certificate2 certificate)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Certificate:");
            sb.AppendLine("    Data:");
            sb.AppendFormat("      Version: {0}", certificate.Version).AppendLine();
            sb.AppendFormat("      Serial Number: {0}", certificate.SerialNumber.ToLowerInvariant()).AppendLine();
            sb.AppendFormat("  Signature Algorithm: {0}", certificate.SignatureAlgorithm.FriendlyName).AppendLine();
            sb.AppendFormat("      Issuer: {0}", certificate.GetIssuerName()).AppendLine();
            sb.AppendLine("      Validity");
            try
            {
                // The "r" format renders RFC 1123 text labelled GMT, which is why the times are
                // converted to UTC first.
                sb.AppendFormat("          Not Before: {0}", certificate.NotBefore.ToUniversalTime().ToString("r")).AppendLine();
                sb.AppendFormat("          Not After : {0}", certificate.NotAfter.ToUniversalTime().ToString("r")).AppendLine();
            }
            catch (Exception ex)
            {
                // A failure here only drops the validity dates; the rest of the dump is still
                // built.
                UIController.Log.ErrorFormat("CertProperties->GetCertificateContent() Exception caught:", ex);
            }
            sb.AppendFormat("      Subject: {0}", certificate.SubjectName.Name).AppendLine();
            sb.AppendLine("      Subject Public Key Info:");
            sb.AppendFormat("          Public Key Algorithm: {0}", certificate.PublicKey.EncodedKeyValue.Oid.FriendlyName).AppendLine();
            sb.AppendFormat("              Public-Key: {0}", "(" + certificate.PublicKey.Key.KeySize.ToString() + " bit)").AppendLine();
            byte[] exponent;
            byte[] modulus;
            // Both arrays come back non-null: they are empty unless the key is an
            // RSACryptoServiceProvider.
            GetPublicKeyAlgModulus(certificate, out exponent, out modulus);
            if (modulus != null)
            {
                // Bytes 0xAB, 0x01 become "AB-01" and then "ab:01" on the line after the label.
                sb.AppendFormat("              Modulus:" + Environment.NewLine + "{0}", BitConverter.ToString(modulus).Replace("-", ":").ToLower()).AppendLine();
            }
            if (exponent != null)
            {
                // Exponent bytes 01, 00, 01 print as 0x010001.
                sb.AppendFormat("              Exponent: {0}", "0x" + BitConverter.ToString(exponent).Replace("-", string.Empty)).AppendLine();
            }
            if (certificate.Extensions != null && certificate.Extensions.Count > 0) 
            {
                sb.AppendLine("      X509v3 extensions:");
                // Each extension kind is looked up only at a fixed index (basic constraints 0, key
                // usage 1, subject key identifier 2, extended key usage 3); one found at another
                // index is not printed.
                if (certificate.Extensions[0] is X509BasicConstraintsExtension)
                {
                    sb.AppendFormat("          X509v3 Basic Constraints: {0}", certificate.Extensions[0].Critical ? "critical" : string.Empty).AppendLine();
                    sb.AppendFormat("              CA:{0}", (certificate.Extensions[0] as X509BasicConstraintsExtension).CertificateAuthority.ToString().ToUpper()).AppendLine();
                }
                if (certificate.Extensions.Count > 1 && certificate.Extensions[1] is X509KeyUsageExtension)
                {
                    sb.AppendFormat("          X509v3 Key Usage: {0}", certificate.Extensions[1].Critical ? "critical" : string.Empty).AppendLine();
                    sb.AppendFormat("              {0}", (certificate.Extensions[1] as X509KeyUsageExtension).KeyUsages.ToString()).AppendLine();
                }
                if (certificate.Extensions.Count > 2 && certificate.Extensions[2] is X509SubjectKeyIdentifierExtension)
                {
                    sb.AppendLine("          X509v3 Subject Key Identifier:");
                    sb.AppendFormat("             {0}", (certificate.Extensions[2] as X509SubjectKeyIdentifierExtension).SubjectKeyIdentifier.ToUpperInvariant()).AppendLine();
                }
                if (certificate.Extensions.Count > 3 && certificate.Extensions[3] is X509EnhancedKeyUsageExtension)
                {
                    sb.AppendLine("          X509v3 Extended Key Usage:");
                    System.Security.Cryptography.OidCollection usages = (certificate.Extensions[3] as X509EnhancedKeyUsageExtension).EnhancedKeyUsages;
                    string[] usageNames = new string[usages.Count];
                    for (int i = 0; i < usages.Count; i++)
                    {
                        usageNames[i] = usages[i].FriendlyName;
                    }
                    sb.AppendFormat("             {0}", string.Join(",", usageNames)).AppendLine();
                }
            }
            sb.AppendFormat("  Signature Algorithm: {0}", certificate.SignatureAlgorithm.FriendlyName).AppendLine();
            // The full DER encoding as colon-separated lowercase hex.
            sb.AppendLine(BitConverter.ToString(certificate.RawData).Replace("-", ":").ToLower());
            // this.certificate is the wrapper field, not the X509Certificate2 parameter, so the
            // original text follows the dump.
            sb.AppendLine(this.certificate.Content);

            return sb.ToString();
        }

        /// <summary>
        /// get modulus and exponent of the certificate public key
        /// </summary>
        private void GetPublicKeyAlgModulus(X509Certificate2 certificate, out byte[] expoenet, out byte[] modulus)
        {
            // Starting with empty arrays means callers never receive null from this method.
            expoenet = new byte[0];
            modulus = new byte[0];
            // Keys of other types, or RSA keys not exposed as RSACryptoServiceProvider, leave both
            // arrays empty.
            System.Security.Cryptography.RSACryptoServiceProvider rsa = certificate.PublicKey.Key as System.Security.Cryptography.RSACryptoServiceProvider;

            if (rsa != null)
            {
                // false exports only the public parameters.
                System.Security.Cryptography.RSAParameters rsaParameters = rsa.ExportParameters(false);
                expoenet = rsaParameters.Exponent;
                modulus = rsaParameters.Modulus;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The single button has DialogResult Cancel and is the CancelButton, so clicking it or
        /// pressing Esc closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CertProperties));
            this.buttonOperation = new Button();
            this.tbContent = new RichTextBox();
            this.SuspendLayout();
            // 
            // buttonOperation
            // 
            resources.ApplyResources(this.buttonOperation, "buttonOperation");
            this.buttonOperation.DialogResult = DialogResult.Cancel;
            this.buttonOperation.Name = "buttonOperation";
            this.buttonOperation.UseVisualStyleBackColor = true;
            // 
            // tbContent
            // 
            resources.ApplyResources(this.tbContent, "tbContent");
            this.tbContent.Name = "tbContent";
            this.tbContent.ReadOnly = true;
            // 
            // CertProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonOperation;
            this.Controls.Add(this.tbContent);
            this.Controls.Add(this.buttonOperation);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "CertProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.CertProperties_Load);
            this.ResumeLayout(false);
        }
    }
}
