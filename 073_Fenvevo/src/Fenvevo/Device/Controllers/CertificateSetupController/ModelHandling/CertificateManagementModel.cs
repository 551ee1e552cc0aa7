/*
 * Holds a device model name with two capability flags, SupportsKMWSDL and SupportsAutoCert, which
 * ModelHandler fills from its model file.
 */
namespace Fenvevo.Device.Controllers.CertificateSetupController.ModelHandling
{
    public class CertificateManagementModel
    {
        public bool SupportsKMWSDL
        {
            get;
            set;
        }

        public string ModelName
        {
            get;
            set;
        }

        public bool SupportsAutoCert
        {
            get;
            set;
        }

        /// <summary>
        /// SupportsAutoCert is left at false by this constructor.
        /// </summary>
        internal CertificateManagementModel(string modelName, bool supportsKMWSDL)
        {
            this.ModelName = modelName;
            this.SupportsKMWSDL = supportsKMWSDL;
        }

        internal CertificateManagementModel(string modelName, bool supportsKMWSDL, bool supportsAutoCert)
        {
            this.ModelName = modelName;
            this.SupportsKMWSDL = supportsKMWSDL;
            this.SupportsAutoCert = supportsAutoCert;
        }

        public override string ToString()
        {
            // The text shows only the name and SupportsKMWSDL.
            return string.Format("ModelName={0}; SupportKMWSDL={1}", ModelName, SupportsKMWSDL);
        }

    }
}
