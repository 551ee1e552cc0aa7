/*
 * Looks up the certificate management capabilities of a device model in an XML file placed beside
 * the running assembly. getInstance creates one shared ModelHandler on its first call, and the
 * constructor loads the whole document at once. getModel then finds a model element by its name
 * attribute and reads two boolean attributes into a CertificateManagementModel. It caches that
 * model by name, so later calls for the same name return the same object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Fenvevo.Device.Controllers.CertificateSetupController.ModelHandling
{
    public class ModelHandler
    {
        private const string MODEL_GROUPS_FILE_NAME = "conf\\CertificateManagementModelGroup.xml";
        private const string SEARCH_MODEL_STRING = "//model[@name='{0}']";
        private const string SUPPORTS_KMWSDL_ATTRIBUTE = "km-wsdl-supported";
        private const string SUPPORTS_AUTOCERT_ATTRIBUTE = "autocert-supported";

        /// <summary>
        /// Set only after construction finishes; if loading the file throws, it stays null and the
        /// next getInstance call tries again.
        /// </summary>
        private static ModelHandler Instance;
        private XmlDocument document;
        private Dictionary<string, CertificateManagementModel> models;

        private ModelHandler()
        {
            models = new Dictionary<string, CertificateManagementModel>();
            Init();
        }

        public static ModelHandler getInstance()
        {
            if (Instance == null)
            {
                Instance = new ModelHandler();
            }
            return Instance;
        }

        private void Init()
        {
            // LoadXMLDocument either returns true or throws, so a missing or malformed file
            // surfaces as its own exception rather than this FileLoadException.
            if (!LoadXMLDocument(MODEL_GROUPS_FILE_NAME, out document))
            {
                throw new FileLoadException(string.Format("Cannot load file {0}", MODEL_GROUPS_FILE_NAME));
            }
        }

        private bool LoadXMLDocument(string relativePath, out XmlDocument document)
        {
            bool result = false;
            FileInfo executingDir = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // The file is resolved against the assembly's directory, not the current working
            // directory.
            FileInfo rootFile = new FileInfo(executingDir.Directory.FullName + "\\" + relativePath);
            if (!rootFile.Exists)
            {
                throw new FileNotFoundException(string.Format("File not found {0}", rootFile.FullName));
            }
            document = new XmlDocument();
            document.Load(rootFile.FullName);
            result = true;
            return result;
        }

        public CertificateManagementModel getModel(string modelName)
        {
            try
            {
                if (!models.ContainsKey(modelName))
                {
                    XmlNode node = document.SelectSingleNode(string.Format(SEARCH_MODEL_STRING, modelName));
                    if (node != null)
                    {
                        XmlAttribute kmwsdlAttribute = node.Attributes[SUPPORTS_KMWSDL_ATTRIBUTE];
                        XmlAttribute autoCertAttribute = node.Attributes[SUPPORTS_AUTOCERT_ATTRIBUTE];
                        bool supportsKMWSDL = false;
                        bool supportsAutoCert = false;
                        // bool.TryParse accepts "true" or "false" in any letter case; any other
                        // text leaves the flag false.
                        if (kmwsdlAttribute != null && !string.IsNullOrEmpty(kmwsdlAttribute.Value))
                        {
                            bool.TryParse(kmwsdlAttribute.Value, out supportsKMWSDL);
                        }
                        if (autoCertAttribute != null && !string.IsNullOrEmpty(autoCertAttribute.Value))
                        {
                            bool.TryParse(autoCertAttribute.Value, out supportsAutoCert);
                        }
                        CertificateManagementModel model = new CertificateManagementModel(modelName, supportsKMWSDL, supportsAutoCert);
                        models.Add(modelName, model);
                    }
                    else
                    {
                        // Unknown names are not cached, so each request for one queries the
                        // document again.
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a null modelName rejected by ContainsKey, yields null just
                // like an unknown model.
                return null;
            }
            return models[modelName];
        }
    }
}
