namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// Specifies how to set parameters in multipart/form-data.
    /// </summary>
    public enum PostDataParamType
    {
        /// <summary>
        /// Specifies a form field.
        /// </summary>
        Field,

        /// <summary>
        /// Specifies an image file (gif, jpeg, png, bmp etc.) to embed in an HTML document.
        /// </summary>
        ImageFile,

        /// <summary>
        /// Specifies a plain text file to embed in an HTML document.
        /// </summary>
        TextFile,

        /// <summary>
        /// Specifies an arbitrary binary file to embed in an HTML document.
        /// </summary>
        BinaryFile,

        /// <summary>
        /// Specifies a certificate file to embed in an HTML document. (With private key file)
        /// </summary>
        CertificateFile,

        /// <summary>
        /// Specifies a certificate file to embed in an HTML document. (Without private key file)
        /// </summary>
        CertificateFile2
    }
}
