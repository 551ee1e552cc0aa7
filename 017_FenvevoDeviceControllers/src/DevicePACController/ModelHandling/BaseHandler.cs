using System;
using System.IO;
using System.Xml;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;

namespace Fenvevo.Device.Controllers.DevicePACController.ModelHandling
{
	/// <summary>
	/// A model table of the PAC controller: Init loads HANDLER_FILENAME (a path below the program's
	/// folder, e.g. Conf\AuthSettingsGroup.xml) into document; a table that is missing leaves
	/// document null, and the lookups then throw HandlerNotInitedException.
	/// </summary>
	internal abstract class BaseHandler
	{
		protected string HANDLER_FILENAME;
		protected XmlDocument document;

		public void Init()
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HANDLER_FILENAME.Replace('\\', Path.DirectorySeparatorChar));
			if (!File.Exists(path))
			{
				Log.Debug("The model table " + path + " does not exist");
				return;
			}
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			document = doc;
		}

		protected static void ThrowNotInitedException(BaseHandler handler)
		{
			throw new HandlerNotInitedException(handler.GetType().Name + ": " + handler.HANDLER_FILENAME + " is not loaded");
		}
	}

	/// <summary>
	/// The models' PAC limits (Conf\PACModelGroup.xml): a model element (name) in a model-group
	/// element whose attributes give the model type (id), max-groups, color, pacController (0 SNMP,
	/// 1 KMWSDL), checkKMWSDLVersion and the supported functions (support-* flags).
	/// </summary>
	internal class PACModelGroupHandler : BaseHandler
	{
		private const string SearchModelString = "//model[@name='{0}']";

		public PACModelGroupHandler()
		{
			HANDLER_FILENAME = @"Conf\PACModelGroup.xml";
		}

		/// <summary>The model's PAC limits; null for a model the table does not list.</summary>
		public PACModel GetPACModel(string modelName)
		{
			if (document == null)
			{
				ThrowNotInitedException(this);
			}
			XmlNode node = document.SelectSingleNode(string.Format(SearchModelString, modelName));
			if (node == null)
			{
				return null;
			}
			XmlElement group = (XmlElement)node.ParentNode;
			PACModel model = new PACModel();
			model.ModelName = modelName;
			model.ModelType = group.GetAttribute("id");
			model.MaxGroups = Int("max-groups", group);
			model.Color = Flag("color", group);
			model.PACController = (PACModel.PACControllerType)Int("pacController", group);
			model.CheckKMWSDLVersion = Flag("checkKMWSDLVersion", group);
			model.SupportPrintBlackAndWhite = Flag("support-print-black-and-white", group);
			model.SupportPrintFullColor = Flag("support-print-full-color", group);
			model.SupportCopyBlackAndWhite = Flag("support-copy-black-and-white", group);
			model.SupportCopySingleColor = Flag("support-copy-single-color", group);
			model.SupportCopyFullColor = Flag("support-copy-full-color", group);
			model.SupportFaxTX = Flag("support-fax-tx", group);
			model.SupportSend = Flag("support-send", group);
			model.SupportStoreInBox = Flag("support-store-in-box", group);
			model.SupportStoringInMemory = Flag("support-storing-in-memory", group);
			return model;
		}

		private static int Int(string attribute, XmlElement group)
		{
			int value;
			return int.TryParse(group.GetAttribute(attribute), out value) ? value : 0;
		}

		private static bool Flag(string attribute, XmlElement group)
		{
			return group.GetAttribute(attribute) == "true";
		}
	}
}
