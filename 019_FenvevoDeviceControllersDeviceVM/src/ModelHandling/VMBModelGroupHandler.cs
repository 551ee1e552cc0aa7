/*
 * Answers model questions from Conf\VMBModelGroup.xml, which BaseHandler.Init must load first. A
 * model is found by an XPath search for a model element whose name attribute matches. Its type and
 * mailbox limit come from the attributes of the element two levels above it. GetVMBModel caches
 * each result by name, while CheckModel searches the document on every call.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using log4net;

using Fenvevo.Core.Security.Protection;
using Fenvevo.Core.PrintingSystem.Consumables;

using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;

namespace Fenvevo.Device.Controllers.DeviceVMBController.ModelHandling
{
	/// <summary>
	/// Reads VMB model information from the model group configuration file.
	/// </summary>
	internal class VMBModelGroupHandler : BaseHandler
	{
		private const String MaxEmailsAttribute	= "max-emails";
		private const String ModelTypeAttibute	= "id";
		private const String SearchModelString	= "//model[@name='{0}']";

		private const String FieldNameAttibute	= "name";
		private const String LengthAttribute	= "len";
		private const String CharactersAttibute	= "chars";

		private Dictionary<string, VMBModel> modelDictionary;

		public VMBModelGroupHandler()
		{
			modelDictionary = new Dictionary<string, VMBModel>();
			HANDLER_FILENAME = @"Conf\VMBModelGroup.xml";
		}
		
		public bool CheckModel(string modelName)
		{
			if (document == null)
			{
          		ThrowNotInitedException(this);
			}	
			XmlNode modelNode = document.SelectSingleNode(String.Format(SearchModelString, modelName));
			
			return modelNode != null;
		}
		
		public VMBModel GetVMBModel(string modelName)
		{
			// Unknown names are cached as null too, so later calls return null without searching
			// again.
			if (!modelDictionary.ContainsKey(modelName))
					modelDictionary[modelName] = LoadVMBModel(modelName);
			
			return modelDictionary[modelName];
		}
		
		private VMBModel LoadVMBModel(string modelName)
		{
			VMBModel model = null;

			if (document == null)
			{
         		ThrowNotInitedException(this);
			}

			XmlNode modelNode = document.SelectSingleNode(string.Format(SearchModelString, modelName));
			if (modelNode != null)
			{
				model = new VMBModel();
				model.ModelName = modelName;
				// The model element sits two levels below the family element that carries the id
				// and max-emails attributes.
				XmlNode familyNode = modelNode.ParentNode.ParentNode;
				XmlAttribute modelTypeAttribute = familyNode.Attributes[ModelTypeAttibute];
				if(modelTypeAttribute != null)
					model.ModelType = modelTypeAttribute.Value;
				XmlAttribute maxEmailsAttribute = familyNode.Attributes[MaxEmailsAttribute];
				// A non-numeric value makes Convert.ToInt32 throw; a missing attribute leaves
				// MaxEmails at 0, which IsVMBSupported treats as unsupported.
				if (maxEmailsAttribute != null)
					model.MaxEmails = Convert.ToInt32(maxEmailsAttribute.Value);
			}
			
			return model;			
		}
		
		private static FieldDescription FillFieldDescription(XmlNode node)
		{
			FieldDescription fd = new FieldDescription();
			
			// Reading the Length attribute node, if missing - then all field lenght is used				
			XmlAttribute lengthAttribute = node.Attributes[LengthAttribute];
			XmlAttribute charecterAttribute = node.Attributes[CharactersAttibute];
			
			if (lengthAttribute != null) 
                fd.Length = Convert.ToInt32(lengthAttribute.Value);
 
			// Without a chars attribute, CharacterSet stays null.
			if (charecterAttribute != null) 
                fd.CharacterSet = charecterAttribute.Value;
            
			return fd;
		}
	}
}
