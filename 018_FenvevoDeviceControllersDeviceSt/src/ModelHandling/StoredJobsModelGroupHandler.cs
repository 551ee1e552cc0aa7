using System.Collections.Generic;
using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.ModelHandling
{
    /// <summary>
    /// Loads and access information about StoredJobs models from
    /// XML configuration files (model group etc.).
    /// </summary>
    internal class StoredJobsModelGroupHandler : BaseHandler
    {
        /// <summary>
        /// The model name is put into the XPath without escaping. A name containing a single quote
        /// gives an invalid expression.
        /// </summary>
        private const string SearchModelString = "//model[@name='{0}']";
        private const string FieldNameAttibute = "name";
        private const string LengthAttribute = "len";
        private const string CharactersAttibute = "chars";
        
        private Dictionary<string, StoredJobsModel> modelDictionary;
        
        /// <summary>
        /// Constructor does nothing. You have to call Init() method first.
        /// </summary>
        public StoredJobsModelGroupHandler()
        {
            modelDictionary = new Dictionary<string, StoredJobsModel>();
            HANDLER_FILENAME = @"Conf\StoredJobsModelGroup.xml";
        }
        
        /// <summary>
        /// Checks for StoredJobsModel in configuration file and returns true
        /// if it is found.
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        public bool CheckModel(string modelName)
        {
            if(document == null) {
                ThrowNotInitedException(this);
                
            }
            XmlNode modelNode = document.SelectSingleNode(String.Format(SearchModelString, modelName));
            return modelNode != null;
        }
        
        /// <summary>
        /// Gets StoredJobsModel from file with memoryzation.
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        public StoredJobsModel GetStoredJobsModel(string modelName)
        {
            // A null modelName makes ContainsKey throw ArgumentNullException.
            if (!modelDictionary.ContainsKey(modelName)) modelDictionary[modelName] = LoadStoredJobsModel(modelName);
            return modelDictionary[modelName];
        }
        
        /// <summary>
        /// Loads StoredJobsModel  from file. No memoryzation. For private use only.
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        private StoredJobsModel LoadStoredJobsModel(string modelName)
        {
            StoredJobsModel StoredJobsModel = null;
            
            if(document == null) {
                ThrowNotInitedException(this);
            }
            XmlNode modelSchemeNode = document.SelectSingleNode(String.Format(SearchModelString, modelName));
            if (modelSchemeNode != null)
            {
                StoredJobsModel = new StoredJobsModel();
                StoredJobsModel.ModelName = modelName;
                //"<xpath expression>"で、パスを指定すると、そのパスの先頭の場所から検索を開始する。		
                //親のmodels から探索するとめんどくさいので一度セレクトした場所から models へパス指定する。		
                XmlNode modelsNode = modelSchemeNode.ParentNode.ParentNode;
            }
            return StoredJobsModel;
        }
        
        /// <summary>
        /// Length is set only when the len attribute is present. Convert.ToInt32 throws on a
        /// non-numeric value.
        /// </summary>
        private static FieldDescription FillFieldDescription(XmlNode node)
        {
            FieldDescription StoredJobsFieldDescription = new FieldDescription();

            XmlAttribute LenAttribute = node.Attributes[LengthAttribute];
            XmlAttribute charAttribute = node.Attributes[CharactersAttibute];

            if (LenAttribute != null) StoredJobsFieldDescription.Length = Convert.ToInt32(LenAttribute.Value);
            if (charAttribute != null) StoredJobsFieldDescription.CharacterSet = charAttribute.Value;

            return StoredJobsFieldDescription;
        }
    }
}
