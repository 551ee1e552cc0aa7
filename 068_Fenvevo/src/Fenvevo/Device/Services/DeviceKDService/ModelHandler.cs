/*
 * Loads the KD model group XML file once and answers model-name lookups against it. A lazily
 * created single instance reads the file in its constructor, so getInstance throws if the file is
 * missing or cannot be parsed. getModel checks its cache first, then queries the document by the
 * model's name attribute. It caches a KDSModel only when a matching node exists, and returns null
 * otherwise or on any error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Reflection;

namespace Fenvevo.Device.Services.DeviceKDService
{
    public class ModelHandler
    {
        private const string MODEL_GROUPS_FILE_NAME = "conf\\KDSModelGroup.xml";
        /// <summary>
        /// The placeholder receives an XPath literal that ToXPathLiteral has already quoted, not a
        /// raw name.
        /// </summary>
        private const string SEARCH_MODEL_STRING = "//model[@name={0}]";

        private static ModelHandler Instance;
        private XmlDocument document;
        Dictionary<string, KDSModel> models;

        private ModelHandler()
        {
            models = new Dictionary<string, KDSModel>();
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
            if (!LoadXMLDocument(MODEL_GROUPS_FILE_NAME, out document))
            {
                throw new FileLoadException(string.Format("Cannot load file {0}", MODEL_GROUPS_FILE_NAME));
            }
        }

        private bool LoadXMLDocument(string relativePath, out XmlDocument document)
        {
            bool success = false;
            string binFolder = System.Reflection.Assembly.GetExecutingAssembly().Location;
            FileInfo binInfo = new FileInfo(binFolder);
            // The path is resolved against the folder holding the executing assembly, not the
            // process working directory.
            FileInfo fileInfo = new FileInfo(binInfo.Directory.FullName + "\\" + relativePath);

            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException(string.Format("File not found {0}", fileInfo.FullName));
            }

            document = new XmlDocument();
            document.Load(fileInfo.FullName);
            success = true;
            return success;
        }

        /// <summary>
        /// Quotes a string for XPath 1.0, which has no escape sequences. For a'b"c the result is
        /// concat('a',"'",'b"c').
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        public KDSModel getModel(string modelName)
        {
            try
            {
                // A null name makes ContainsKey throw, and the catch turns that into a null
                // result.
                if (!models.ContainsKey(modelName))
                {
                    XmlNode stationNode = document.SelectSingleNode(string.Format(SEARCH_MODEL_STRING, ToXPathLiteral(modelName)));
                    if (stationNode != null)
                    {
                        KDSModel kdsModel = new KDSModel(modelName);
                        models.Add(modelName, kdsModel);
                    }
                    else
                    {
                        // Unknown names are not cached, so each repeated miss queries the document
                        // again.
                        return null;
                    }
                }
            }  
            catch
            {
                return null;
            }

            return models[modelName];
        }
    }
}
