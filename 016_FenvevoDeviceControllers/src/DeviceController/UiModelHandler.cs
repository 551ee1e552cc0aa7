using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using log4net;

using Fenvevo.Core.Common.XMLParser;

namespace Fenvevo.Device.Controllers.DeviceController
{
	/// <summary>
	/// Gets its instance only through getUiModelHandler, because the constructor is private.
	/// </summary>
	public class UiModelHandler : ModelHandler
	{
		internal static ILog logger = LogManager.GetLogger("fenvevo.log");
		private static String PRESENTATION_FOLDER_PATH = "def\\prs\\";
		private static String OPTIONFLAG_FOLDER_PATH = "def\\3d\\";
		public const String RW = "ReadWrite";
		public const String RO = "ReadOnly";
		public const String NA = "NotSupported";
		/// <summary>
		/// The shared instance is created on the first getUiModelHandler call and reused
		/// afterwards.
		/// </summary>
		private static UiModelHandler instance;
		/// <summary>
		/// Maps a model's UiFile name to its parsed id-to-type table, so each UI file is parsed
		/// once.
		/// </summary>
		private Hashtable loadedUiSupportedTableList;
		/// <summary>
		/// Maps a model's FlagFile name to its parsed option-list-to-flag table.
		/// </summary>
		private Hashtable loadedOptionFlagTableList;
		/// <summary>
		/// Stays null until the first getSupportedParameter call, whose SupportedParamHandler
		/// constructor creates it and whose parse fills it.
		/// </summary>
		private Hashtable supportedParameterTable = null;
		/// <summary>
		/// Stays null until the first getSupportedParameterPosition call, which fills it the same
		/// way through SupportedParamPosHandler.
		/// </summary>
		private Hashtable supportedParameterPosTable = null;
		//------------------------------------------------------------------
		
		//constructors
		private UiModelHandler():base()
		{
			// The base set-up calls run before the caches are created, in this order.
			init();
			loadOperatorName();
			loadModelTable();
			loadedUiSupportedTableList = Hashtable.Synchronized(new Hashtable(1));
			loadedOptionFlagTableList = Hashtable.Synchronized(new Hashtable(1));
		}
		
		public static UiModelHandler getUiModelHandler()
		{
			if (instance == null)
			{
				instance = new UiModelHandler();
			}
			return instance;
		}
		
		/// <summary>
		/// Returns null when the base has no logic for the property and model, or when Access is
		/// anything other than the exact lower-case "na", "rw" or "ro".
		/// </summary>
		public virtual String getUiAttribute(int propID, String modelName)
		{
			ModelHandler.Logic logic = getLogic(propID, modelName);
			if (logic == null)
				return null;
			String attri = logic.Access;
			if (attri.Equals("na")) return NA;
			else if (attri.Equals("rw")) return RW;
			else if (attri.Equals("ro")) return RO;
			else return null;
		}

		/// <summary>
		/// Works like getUiAttribute, but reads the logic's WsdlAccess value.
		/// </summary>
		public virtual String getUiWsdlAttribute(int propID, String modelName)
		{
			ModelHandler.Logic logic = getLogic(propID, modelName);
			if (logic == null)
				return null;
			String attri = logic.WsdlAccess;
			if (attri.Equals("na")) return NA;
			else if (attri.Equals("rw")) return RW;
			else if (attri.Equals("ro")) return RO;
			else return null;
		}

		/// <summary>
		/// The first call for a UiFile parses its file and caches it. The result is the type text
		/// for the id matching propID, or null when the file lists no such id, since the Hashtable
		/// indexer returns null for a missing key.
		/// </summary>
		public virtual String getSupportedType(int propID, String modelName)
		{
			ModelHandler.Model modelData = getModel(modelName);
			String fileName = modelData.UiFile;

            Hashtable table = (Hashtable)loadedUiSupportedTableList[fileName];
			if (table == null)
			{
				table = loadUiSupportedTable(fileName);
			}
			
			return (String) table[Convert.ToString(propID)];
		}

		/// <summary>
		/// The method for getting the supported value.
		/// </summary>
		/// <returns>List which is the value of supported element.</returns>
		public virtual ArrayList getSupportedParameter(int propID, String supportedType)
		{
			// Keys are the id and type joined as text, so propID 12 with type "list" gives
			// "12list", and the XML type attribute must match that form.
			String key = propID + supportedType;
			if (supportedParameterTable == null)
			{
				SupportedParamHandler handler = new SupportedParamHandler(this);
				CreateParser parser = new CreateParser(handler);
				GetType();
				String json = ModelHandler.root + handler.Filename;
				if (json != null)
				{
					parser.Parse(json);
				}
			}
			//returns a copy of the list, to ensure synchronization. 
			return (supportedParameterTable.Contains(key) && supportedParameterTable[key] != null) ? new ArrayList((ArrayList)supportedParameterTable[key]) : null;
		}


		/// <summary>
		/// The method for retrieving the supported value's order as per appearance in all other bins.
		/// </summary>
		/// <returns>Dictionary containing the position of supported value's name as key, and its position in XML as value</returns>
		public virtual Dictionary<string, int> getSupportedParameterPosition(int propID)
		{
			if (supportedParameterPosTable == null)
			{
				SupportedParamPosHandler handler = new SupportedParamPosHandler(this);
				CreateParser parser = new CreateParser(handler);
				String json = ModelHandler.root + handler.Filename;
				if (json != null)
				{
					parser.Parse(json);
				}
			}
			//returns a copy of the Dictionary, to ensure synchronization. 
			return (supportedParameterPosTable.Contains(propID.ToString()) && supportedParameterPosTable[propID.ToString()] != null) ? new Dictionary<string, int>((Dictionary<string, int>)supportedParameterPosTable[propID.ToString()]) : null;
		}

		/// <summary>
		/// Parses the UI file and stores the handler's table under fileName before returning it, so
		/// later getSupportedType calls skip parsing.
		/// </summary>
		private Hashtable loadUiSupportedTable(String fileName)
		{
			UiSupportedHandler handler = new UiSupportedHandler(this, fileName);
			CreateParser parser = new CreateParser(handler);
			GetType();
			String json = ModelHandler.root + handler.Filename;
			if (json != null)
			{
				parser.Parse(json);
			}
			Hashtable table = handler.UiSupportedTable;
			
			loadedUiSupportedTableList[fileName] = table;
			return table;
		}

		public virtual int getVenderID(String modelName)
		{
			ModelHandler.Model modelData = getModel(modelName);
			return modelData.Vid;
		}

		public virtual int getModelID(String modelName)
		{
			ModelHandler.Model modelData = getModel(modelName);
			return modelData.Mid;
		}

		/// <summary>
		/// Returns -1 when the model has no FlagFile or no stored option list matches. The first
		/// call for a FlagFile loads and caches its table.
		/// </summary>
		public virtual int getOptionFlag(System.Collections.ArrayList optionList, String modelName)
		{
			ModelHandler.Model modelData = getModel(modelName);
			String fileName = modelData.FlagFile;
			if (fileName == null)
				return - 1;
			Hashtable table = (Hashtable) loadedOptionFlagTableList[fileName];
			if (table == null)
			{
				table = loadOptionFlagTable(fileName);
			}
			
			// Stored keys were ordered with isOppositePfOrder false, and the caller's list is
			// reordered with true before comparing. For example, stored id "A_PF-740_PF-730" gives
			// [A, PF-740, PF-730], and input [PF-730, PF-740, A] also becomes [A, PF-740, PF-730].
			ArrayList tmpList = OptionFlagHandler.SortOptions(optionList, true);
			// ArrayList keys hash by reference, so a caller's list cannot find an entry through
			// the table indexer. Each key is instead compared element by element.
			foreach (ArrayList tmpOptionList in table.Keys)
			{
				// SortOptions keeps every element, so the count of optionList equals the count of
				// tmpList.
				if (tmpOptionList.Count != optionList.Count)
					continue;

				System.Boolean found = true;
				for (int index = 0; index < tmpOptionList.Count; index++)
				{
					if (!tmpOptionList[index].Equals(tmpList[index]))
					{
						found = false;//break out
						break;
					}
				}

				if (found)
					return (int) table[tmpOptionList];
			}
			logger.Debug("getOptionFlag() the option flag was not found");
			// After the scan finds nothing, a direct lookup on the reordered list is tried before
			// returning -1.
			if (table[tmpList] != null)
				return (int) table[tmpList];
			else return - 1;
		}
		/// <summary>
		/// Parses the option-flag file and caches the handler's table under fileName before
		/// returning it.
		/// </summary>
		private Hashtable loadOptionFlagTable(String fileName)
		{
			OptionFlagHandler handler = new OptionFlagHandler(this, fileName);
			CreateParser parser = new CreateParser(handler);

			GetType();
			String json = ModelHandler.root + handler.Filename;
			if (json != null)
			{
				parser.Parse(json);
			}
			Hashtable table = handler.OptionFlagTable;
			loadedOptionFlagTableList[fileName] = table;
			return table;
		}
		
		/// <summary>
		/// Collects id-to-type pairs from the elements that open while a supported-list is open.
		/// </summary>
		private class UiSupportedHandler : DefaultHandler
		{
			override public void  EndElement(System.Xml.XmlTextReader reader)
			{
				System.String qName = reader.Name;
				if (qName.Equals("supported-list"))
				{
					// Elements after the closing supported-list tag are no longer recorded.
					readUISupported = false;
				}
			}
			public virtual string Filename
			{
				get
				{
					return filename;
				}
				
			}
			public virtual Hashtable UiSupportedTable
			{
				get
				{
					return uiSupportedTable;
				}
				
			}
			public UiModelHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private UiModelHandler enclosingInstance;

			private System.String filename;
			private bool readUISupported = false;

			private Hashtable uiSupportedTable = null;
			
			private void InitBlock(UiModelHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public UiSupportedHandler(UiModelHandler enclosingInstance, String filename)
			{
				InitBlock(enclosingInstance);
				StringBuilder buffer = new StringBuilder(PRESENTATION_FOLDER_PATH).Append("ui_").Append(filename).Append(".xml");
				this.filename = buffer.ToString();
				uiSupportedTable = Hashtable.Synchronized(new Hashtable());
			}
			public UiSupportedHandler(UiModelHandler enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			
			override public void  StartElement(System.Xml.XmlTextReader reader)
			{
				System.String qName = reader.Name;
				if (qName.Equals("supported-list"))
				{
					readUISupported = true;
				}
				else if (readUISupported)
				{
					// Each element inside the list adds its id and type attributes to the table. A
					// repeated id keeps the type from its later element.
					uiSupportedTable[reader.GetAttribute("id")] = reader.GetAttribute("type");
				}
			}
		}
		/// <summary>
		/// Builds one list of value texts per property element, keyed by the property's type
		/// attribute.
		/// </summary>
		private class SupportedParamHandler : DefaultHandler
		{
			override public void  EndElement(System.Xml.XmlTextReader reader)
			{
				System.String qName = reader.Name;
				if (qName.Equals("property"))
				{
					// The finished list is stored on the enclosing instance when the property
					// closes. A repeated type replaces the earlier list.
					Enclosing_Instance.supportedParameterTable[type] = paramList;
					readValue = false;
				}
			}
			public virtual string Filename
			{
				get
				{
					return SUPPORTED_PARAM_FILENAME;
				}
				
			}
			public UiModelHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private UiModelHandler enclosingInstance;
			
			private System.String SUPPORTED_PARAM_FILENAME = PRESENTATION_FOLDER_PATH + "SupportedParameter.xml";
			
			private bool readValue = false;
			
			private System.String type = null;
			private System.Collections.ArrayList paramList = null;
			
			private void InitBlock(UiModelHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public SupportedParamHandler(UiModelHandler enclosingInstance)
			{
				InitBlock(enclosingInstance);
				// Replaces the enclosing table with an empty one, so creating this handler
				// discards any earlier results.
				Enclosing_Instance.supportedParameterTable = Hashtable.Synchronized(new Hashtable());
			}
			
			override public void  StartElement(System.Xml.XmlTextReader reader)
			{
				System.String qName = reader.Name;
				if (qName.Equals("property"))
				{
					type = reader.GetAttribute("type");
					// A new list starts at each property, so values never carry over between
					// properties.
					paramList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
				}
				else if (qName.Equals("value"))
				{
					readValue = true;
				}
			}
			/// <summary>
			/// Only the first text chunk after each value tag is kept, because readValue is cleared
			/// as soon as it is used.
			/// </summary>
			override public void  Characters(string s)
			{
				if (readValue)
				{
					paramList.Add(s);
					readValue = false;
				}
			}
		}
		/// <summary>
		/// Builds a name-to-index dictionary for each property, keyed by the property's type
		/// attribute.
		/// </summary>
		private class SupportedParamPosHandler : DefaultHandler
		{
			override public void  EndElement(System.Xml.XmlTextReader reader)
			{
				System.String qName = reader.Name;
				if (qName.Equals("property"))
				{
					// Stores the dictionary when the property closes. A repeated type replaces the
					// earlier dictionary.
					Enclosing_Instance.supportedParameterPosTable[type] = paramDic;
				}
			}
			public virtual string Filename
			{
				get
				{
					return SUPPORTED_PARAM_FILENAME;
				}

			}
			public UiModelHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			private UiModelHandler enclosingInstance;

			private System.String SUPPORTED_PARAM_FILENAME = PRESENTATION_FOLDER_PATH + "SupportedParameterPositions.xml";
			private System.String type;
			private Dictionary<string, int> paramDic;

			private void InitBlock(UiModelHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public SupportedParamPosHandler(UiModelHandler enclosingInstance)
			{
				InitBlock(enclosingInstance);
				// Like SupportedParamHandler, it starts the enclosing position table afresh.
				Enclosing_Instance.supportedParameterPosTable = Hashtable.Synchronized(new Hashtable());
			}

			override public void StartElement(System.Xml.XmlTextReader reader)
			{
				System.String qName = reader.Name;
				if (qName.Equals("property"))
				{
					type = reader.GetAttribute("type");
					paramDic = new Dictionary<string, int>();
				}
				else if (qName.Equals("value"))
				{
					string paraName = reader.GetAttribute("name");
                    int paraIndex = 0;
                    // A value whose index attribute is missing or not an integer is skipped. A
                    // repeated name keeps its later index.
                    if (Int32.TryParse(reader.GetAttribute("index"), out paraIndex))
                    {
                        paramDic[paraName] = paraIndex;
                    }
				}
			}
			override public void Characters(string s)
			{

			}

		}
		/// <summary>
		/// Maps each sorted option list, taken from an element's id, to the flag in its option
		/// attribute.
		/// </summary>
		private class OptionFlagHandler : DefaultHandler
		{
			override public void  EndElement(System.Xml.XmlTextReader reader)
			{
				System.String qName = reader.Name;
				if (qName.Equals("pattern-list"))
				{
				}
			}
			public virtual string Filename
			{
				get
				{
					return filename;
				}
				
			}
			public virtual Hashtable OptionFlagTable
			{
				get
				{
					return optionFlagTable;
				}
				
			}
			public UiModelHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private UiModelHandler enclosingInstance;
			
			private System.String filename;
			
			private Hashtable optionFlagTable = null;
			
			private void InitBlock(UiModelHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public OptionFlagHandler(UiModelHandler enclosingInstance, String filename)
			{
				InitBlock(enclosingInstance);
				StringBuilder buffer = new StringBuilder(OPTIONFLAG_FOLDER_PATH).Append("fg_").Append(filename).Append(".xml");
				this.filename = buffer.ToString();
				optionFlagTable = Hashtable.Synchronized(new Hashtable());
			}
			
			override public void  StartElement(System.Xml.XmlTextReader reader)
			{
				// Every element other than pattern-list is read as a pattern entry.
				System.String qName = reader.Name;
				if (qName.Equals("pattern-list"))
				{
				}
				else
				{
					// Each piece of the id attribute, split at "_", becomes one option.
					SupportClass.Tokenizer stk = new SupportClass.Tokenizer(reader.GetAttribute("id"), "_");
					ArrayList optionList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(stk.Count));
                    while (stk.HasMoreTokens())
                    {
                        optionList.Add(stk.NextToken());
                    }
					// also need to sort option
					optionList = SortOptions(optionList, false);
					// The option attribute is read as hexadecimal, so "1A" is stored as 26.
					optionFlagTable[optionList] = Convert.ToInt32(reader.GetAttribute("option"), 16);
				}
			}
			/// <summary>
			/// Non-PF options are sorted with the default comparer, and any PF-730 or PF-740
			/// entries are appended after them. With isOppositePfOrder true those two are placed in
			/// reverse of their input order, otherwise in input order.
			/// </summary>
			public static ArrayList SortOptions(ArrayList options, bool isOppositePfOrder)
			{
				ArrayList tmpList = new ArrayList();
				ArrayList pfList = new ArrayList();
				foreach (string option in options)
				{
					if (option == "PF-730" || option == "PF-740")
					{
						if (isOppositePfOrder)
						{
							tmpList.Insert(0, option);
						}
						else
						{
							tmpList.Add(option);
						}
					}
					else
					{
						pfList.Add(option);
					}
				}
				pfList.Sort();
				pfList.AddRange(tmpList);
				return pfList;
			}
		}
	}
}
