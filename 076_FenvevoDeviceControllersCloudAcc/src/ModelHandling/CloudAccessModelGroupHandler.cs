/*
 * Reads per-model cloud access capabilities from an XML document held by the base handler, whose
 * file name the constructor sets. A model is found by its name attribute, and its grandparent node
 * is the group that holds the cloud-access-max attribute and a cloud-access child whose child
 * element names mark the supported fields. GetCloudAccesModel builds a CloudAccessModel and caches
 * it by name, while CloudAccessCheckModel only tests that the model and its cloud-access node
 * exist. Both call the base's not-initialized handling when no document is loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Fenvevo.Device.Controllers.CloudAccessController.ModelHandling
{
    public class CloudAccessModelGroupHandler : BaseHandler
    {
        /// <summary>
        /// Cache keyed by model name, and it also stores null for unknown names, so a missing model
        /// is searched once and then returns null straight from the cache.
        /// </summary>
        private Dictionary<string, CloudAccessModel> modelDictionary;
        private const string ModelTypeAttibute = "name";
        private const string SearchModelString = "//model[@name='{0}']";
        private const string model_list = "model-list";
        private const string CloudAccessMax = "cloud-access-max";
        private const string CloudAccess = "cloud-access";
        private const string CloudId = "cloud-id";
        private const string CloudName = "cloud-name";
        private const string CloudNameKana = "cloud-name-kana";
        private const string CloudHostName = "cloud-host-name";
        private const string CloudPortNumber = "cloud-port-number";

        public CloudAccessModelGroupHandler()
        {
            modelDictionary = new Dictionary<string, CloudAccessModel>();
            HANDLER_FILENAME = "Conf\\CloudAccessModelGroup.xml";
        }

        public CloudAccessModel GetCloudAccesModel(string modelName)
        {
            if (!modelDictionary.ContainsKey(modelName))
            {
                modelDictionary[modelName] = LoadCloudAccessModel(modelName);
            }

            return modelDictionary[modelName];
        }

        public bool CloudAccessCheckModel(string modeName)
        {

            if (document == null)
            {
                ThrowNotInitedException(this);
            }
            var xmlNode = document.SelectSingleNode(string.Format(SearchModelString, modeName));
            bool isModelExist = xmlNode != null;
            // The && skips the ParentNode walk when the model is missing, and only a cloud-access
            // element directly under the grandparent group counts.
            bool isCloudAccessExist = isModelExist && xmlNode.ParentNode.ParentNode.SelectSingleNode(CloudAccess) != null;

            return isModelExist && isCloudAccessExist;

        }

        private CloudAccessModel LoadCloudAccessModel(string modelName)
        {
            // Stays null when no model element matches, and the caller caches that null.
            CloudAccessModel model = null;
            if (document == null)
            {
                ThrowNotInitedException(this);
            }

            var modelNode = document.SelectSingleNode(string.Format(SearchModelString, modelName));
            if (modelNode != null)
            {
                model = new CloudAccessModel();
                model.ModelName = modelName;

                var rootNode = modelNode.ParentNode.ParentNode;

                // The attribute is optional, so when it is absent MaxCloudAccess keeps its
                // default, and a value of "4" becomes 4.
                XmlAttribute cloudAccessMaxAttribute = rootNode.Attributes[CloudAccessMax];
                if (cloudAccessMaxAttribute != null)
                {
                    model.MaxCloudAccess = Convert.ToInt32(cloudAccessMaxAttribute.Value);
                }

                XmlNode cloudAccessNode = rootNode.SelectSingleNode(CloudAccess);

                if (cloudAccessNode != null)
                {
                    // Each child element name sets one flag, so children cloud-id and
                    // cloud-port-number set only those two flags. Other names, including comment
                    // or text nodes, match no case and change nothing.
                    foreach (var node in cloudAccessNode.ChildNodes)
                    {
                        switch (((XmlNode)node).Name)
                        {
                            case CloudId:
                                model.IsCloudIdSupported = true;
                                break;
                            case CloudName:
                                model.IsCloudNameSupported = true;
                                break;
                            case CloudNameKana:
                                model.IsCloudNameKanaSupported = true;
                                break;
                            case CloudHostName:
                                model.IsCloudHostNameSupported = true;
                                break;
                            case CloudPortNumber:
                                model.IsCloudPortNumberSupported = true;
                                break;
                        }
                    }
                }
            }

            return model;
        }
    }


}
