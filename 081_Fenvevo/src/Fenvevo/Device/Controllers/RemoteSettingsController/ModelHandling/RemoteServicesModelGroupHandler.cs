/*
 * Loads an XML file of model families from the application's base directory and tells whether a
 * model is listed and what its family says about it. Init must run before any lookup. A model is
 * found by an XPath on its name attribute, and the element two levels above it supplies the type
 * and connection-mode attributes. Results are cached per model name under a lock, missing models
 * included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Fenvevo.Device.Controllers.RemoteSettingsController.ModelHandling
{
    /// <summary>
    /// The models with remote services (Conf\RemoteServicesModelGroup.xml beside the program): a
    /// family lists its models and tells whether they offer the connection mode.
    /// </summary>
    public class RemoteServicesModelGroupHandler
    {
        /// <summary>
        /// Written with a backslash; Init swaps it for the platform's separator.
        /// </summary>
        private const string HANDLER_FILENAME = "Conf\\RemoteServicesModelGroup.xml";
        private const string SearchModelString = "//model[@name='{0}']";
        private const string ConnectionModeAttribute = "connection-mode";
        private const string ModelTypeAttribute = "type";
        private XmlDocument document;
        private Dictionary<string, RemoteServicesModel> modelDictionary = new Dictionary<string, RemoteServicesModel>();

        public void Init()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external references in the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HANDLER_FILENAME.Replace('\\', Path.DirectorySeparatorChar)));
            // Assigned only after a successful load, so a failed Init leaves the previous
            // document.
            document = doc;
        }

        private XmlNode FindModel(string modelName)
        {
            if (document == null)
                throw new InvalidOperationException("RemoteServicesModelGroupHandler not initialized");
            // The name is put into the expression as a quoted literal: X gives //model[@name='X'].
            return document.SelectSingleNode(string.Format(SearchModelString, modelName));
        }

        public bool CheckModel(string modelName)
        {
            return FindModel(modelName) != null;
        }

        /// <summary>Null when the model is not in the file.</summary>
        public RemoteServicesModel GetRemoteServicesModel(string modelName)
        {
            lock (modelDictionary)
            {
                if (!modelDictionary.ContainsKey(modelName))
                {
                    RemoteServicesModel model = null;
                    XmlNode modelNode = FindModel(modelName);
                    if (modelNode != null)
                    {
                        // The family sits two levels up, so a model lies in an element under its
                        // family element.
                        XmlNode family = modelNode.ParentNode.ParentNode;
                        model = new RemoteServicesModel();
                        model.ModelName = modelName;
                        XmlAttribute type = family.Attributes[ModelTypeAttribute];
                        model.ModelType = type != null ? type.Value : null;
                        XmlAttribute connectionMode = family.Attributes[ConnectionModeAttribute];
                        // An absent attribute means false. Text other than true or false, in any
                        // case, makes bool.Parse throw, and then nothing is cached.
                        model.ConnectionModeSupport = connectionMode != null && bool.Parse(connectionMode.Value);
                    }
                    // A missing model is cached as null as well, so each name is searched only
                    // once for the life of this handler.
                    modelDictionary[modelName] = model;
                }
                return modelDictionary[modelName];
            }
        }
    }
}
