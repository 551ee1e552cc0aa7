/*
 * Answers questions about device models from Conf\BackupRestoreModelGroup.xml, which
 * BaseHandler.Init loads from beside the assembly. Each lookup selects the first element named
 * "model" whose name attribute matches, anywhere in the document. The element two levels above
 * that node supplies the group-wide "smb" and "log-history" flags. Every public method needs Init
 * to have run first; otherwise it throws HandlerNotInitedException.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.BackupRestoreController.ModelHandling
{
    public class BackupRestoreModelGroupHandler : BaseHandler
    {
        /// <summary>
        /// A per-name cache, so each model name is searched in the XML only once.
        /// </summary>
        private Dictionary<string, BackupRestoreModel> modelDictionary;

        private const string ModelTypeAttibute = "name";

        private const string SearchModelString = "//model[@name='{0}']";
        private const string SMB = "smb";
        private const string LOG_HISTORY = "log-history";


        public BackupRestoreModelGroupHandler()
        {
            this.modelDictionary = new Dictionary<string, BackupRestoreModel>();
            // Resolved relative to the executing assembly's directory by BaseHandler.Init.
            this.HANDLER_FILENAME = @"Conf\BackupRestoreModelGroup.xml";
        }

        public BackupRestoreModel GetBackupRestoreModel(string modelName)
        {
            // A name that is not found caches null, so later calls return null without searching
            // again.
            if (!this.modelDictionary.ContainsKey(modelName))
            {
                this.modelDictionary[modelName] = this.LoadBackupRestoreModel(modelName);
            }

            return this.modelDictionary[modelName];
        }

        /// <summary>
        /// Returns false when the model is missing, when it has no grandparent with attributes, or
        /// when "log-history" is absent. Otherwise Convert.ToBoolean reads the value: "true" or
        /// "false" in any case, and any other text throws FormatException.
        /// </summary>
        public bool LogHistoryCheckModel(String modeName)
        {
            bool RESULT = false;
            if (this.document == null)
            {
                this.ThrowNotInitedException(this);
            }

            XmlNode modelNode = this.document.SelectSingleNode(string.Format(SearchModelString, modeName));
            if (modelNode != null)
            {
                // The null-conditional operators cover a model whose grandparent is the
                // XmlDocument itself, which has no attributes.
                XmlAttribute modelNodeAttribute = modelNode.ParentNode.ParentNode?.Attributes?[LOG_HISTORY];
                RESULT = (modelNodeAttribute != null ? Convert.ToBoolean(modelNodeAttribute.Value) : false);
            }
            else
            {
                RESULT = false;
            }
            return RESULT;
        }
        /// <summary>
        /// Returns null when no model node matches; otherwise returns a model carrying only its
        /// name.
        /// </summary>
        private BackupRestoreModel LoadBackupRestoreModel(String modelName)
        {
            BackupRestoreModel VMModel = null;
            if (this.document == null)
            {
                this.ThrowNotInitedException(this);
            }

            XmlNode modelNode = this.document.SelectSingleNode(string.Format(SearchModelString, modelName));
            if (modelNode != null)
            {
                VMModel = new BackupRestoreModel();
                VMModel.ModelName = modelName;

                XmlNode modNode = modelNode.ParentNode.ParentNode;
            }           
            return VMModel;
        }



        /// <summary>
        /// Works like LogHistoryCheckModel but reads the "smb" attribute. For example, a model
        /// under a group marked smb="True" yields true, and an unmarked group yields false.
        /// </summary>
        public bool  SmbCheckModel(String modeName)
        {
          
            bool RESULT=false;
            if (this.document == null)
            {
                this.ThrowNotInitedException(this);
            }

            XmlNode modelNode = this.document.SelectSingleNode(string.Format(SearchModelString, modeName));
            if (modelNode != null)
            {
                XmlAttribute modelNodeAttribute =modelNode.ParentNode.ParentNode?.Attributes?[SMB];
                 RESULT= (modelNodeAttribute != null ? Convert.ToBoolean(modelNodeAttribute.Value) :false);          
            }
            else
            {
                RESULT= false;
            }
            return RESULT;
        }
    }
}
