/*
 * Loads device-model definitions from XML files under the assembly folder and answers lookups on
 * them: per-model logic entries keyed by property id, operator type names, paper sizes and
 * key/value data tables. One shared ModelHandler is built by getModelHandler. Its init reads the
 * operator list and the model group file, then preloads the logic tables of the JALROVIK and
 * GENERIC models. Each nested handler is driven by CreateParser and writes what it reads back into
 * the ModelHandler's tables. Logic, data and paper-size files are parsed on first request and
 * cached, and a model name not found directly is resolved through the OEM brand mapping, falling
 * back to GENERIC.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Xml;
using System.IO;

using Fenvevo.Core.Common.XMLParser;


namespace Fenvevo.Device.Controllers.DeviceController
{
	/// <summary>
	/// The constructor is protected and loads nothing, so an instance only becomes usable after
	/// init has run, as getModelHandler does.
	/// </summary>
	public class ModelHandler
	{
		#region Fields and Propertys
		/// <summary>
		/// getOperatorName joins this prefix with an operator name to form a full type name.
		/// </summary>
		const string OPERATOR_PACKAGE_NAME = "Fenvevo.Device.Controllers.DeviceController.Operators.";

		protected const string MODEL_JALROVIK = "JALROVIK";
		protected const string MODEL_GENERIC = "GENERIC";

		protected const int MH_FILE_NOT_FOUND = 0x01010001;
		protected const int MH_INSTANCE_NOT_FOUND = 0x01010002;
		protected const int MH_INVALID_PARAMETER = 0x02010003;

		private static ModelHandler instance;

		/// <summary>
		/// Maps decimal-string property ids to operator names. OperatorHandler fills it from
		/// Operator.xml, reaching it through getModelHandler.
		/// </summary>
		private Hashtable operatorNameList;
		/// <summary>
		/// Logic tables keyed by a model's dev file name, so all models that name the same dev file
		/// share one table.
		/// </summary>
		protected Hashtable loadedLogicTableList;
		/// <summary>
		/// Model objects keyed by the name attribute read from ModelGroup.xml.
		/// </summary>
		protected Hashtable modelTable;
		/// <summary>
		/// The assembly location is cut just after its last backslash, so a location ending in
		/// \bin\Dev.dll gives a root ending in \bin\. Every definition file path is appended to
		/// this root.
		/// </summary>
		public static string root = System.Reflection.Assembly.GetExecutingAssembly().Location.Substring(0, System.Reflection.Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1);
		/// <summary>
		/// Folder under root that holds Operator.xml, ModelGroup.xml, PaperSize.xml,
		/// OemToJalrovikMap.xml and the td_ data tables.
		/// </summary>
		protected static string COMMON_FOLDER_PATH = @"def\common\";

		//Map for paper size name<->size obtained from XML/Model
		//inch (x,y)
		private SortedList paperSizeMiliMap = null; //paper size in milimeter format
		/// <summary>
		/// Keyed by the inch area parsed from hex, so the SortedList keeps the sizes ordered by
		/// that area.
		/// </summary>
		private SortedList paperSizeInchMap = null; //paper size in inch format
		//Name and code
		private Hashtable paperSizeCodeTable = null;

		/// <summary>
		/// Loads paper sizes on first use and returns the inch map at index 0 and the millimetre
		/// map at index 1. The list holds the live maps themselves, not copies.
		/// </summary>
		public virtual ArrayList PaperSizeMapList
		{
			get
			{
				ArrayList tempLocal;
				
				tempLocal = ArrayList.Synchronized(new ArrayList(2));
				loadPaperSizeInfo();
				tempLocal.Add(paperSizeInchMap);
				tempLocal.Add(paperSizeMiliMap);
				return tempLocal;
			}

		}

		public Hashtable ModelTable
		{
			get
			{
				return modelTable;
			}

		}
		#endregion
		

		/// <summary>
		/// Parsed data tables keyed by the decimal-string property id. It is created last in init
		/// and filled on demand by loadDataTable.
		/// </summary>
		private Hashtable loadedDataTableList = null;
		protected ModelHandler()
		{
		}

		protected void init()
		{
			// Operator names and models are read first, because loadLogicTable below needs Model
			// entries from modelTable and stores its result in loadedLogicTableList, which must
			// already exist.
			loadOperatorName();
			loadModelTable();

			// The JALROVIK and GENERIC logic tables are loaded up front. Any other model's table is
			// loaded on first use in getLogic.
			loadedLogicTableList = Hashtable.Synchronized(new Hashtable(2));
			Model kmodel = (Model)modelTable[MODEL_JALROVIK];
			if (kmodel != null)
			{
				loadLogicTable(kmodel);
			}
			Model gmodel = (Model)modelTable[MODEL_GENERIC];
			if (gmodel != null)
			{
				loadLogicTable(gmodel);
			}
			loadedDataTableList = Hashtable.Synchronized(new Hashtable());
		}

		private static Object locker = new Object();
		/// <summary>
		/// The instance is assigned before init runs. OperatorHandler calls getModelHandler while
		/// parsing, on the same thread, and the lock is re-entrant, so that call gets this partly
		/// built instance back instead of creating a second one.
		/// </summary>
		public static ModelHandler getModelHandler()
		{
			lock (locker)
			{
				if (instance == null)
				{
					instance = new ModelHandler();
					instance.init();
				}

				return instance;
			}
		}

		/// <summary>
		/// Returns -1 when the model has no logic entry for propID, and 0 when both access and
		/// WsdlAccess are "na". Otherwise it returns the entry's type. A missing wsdl attribute
		/// leaves WsdlAccess at its default "na", so an entry with ac="na" and no wsdl counts as
		/// unsupported.
		/// </summary>
		public virtual int getLogicType(int propID, String modelName)
		{
			int ret = - 1; //invalid type
			Logic l = getLogic(propID, modelName);
			//If Logic is available
			if (l != null)
			{
				if (l.access.Equals("na") && (l.WsdlAccess == null || l.WsdlAccess.Equals("na")))
					ret = 0; //not supported type
				else
					ret = l.type;
			}
			else
			{
				ret = -1;
			}
			return ret;
		}

		/// <summary>
		/// Returns "na" both when there is no logic entry and when WsdlAccess has been set to null.
		/// </summary>
		public String getWsdlAccess(int propID, String modelName)
		{
			Logic logic = getLogic(propID, modelName);
			if (logic != null)
				return logic.WsdlAccess ?? "na";
			return "na";
		}

		/// <summary>
		/// Returns the raw ac attribute of the logic entry, or null when the model has no entry for
		/// propID.
		/// </summary>
		public virtual String getLogicAttribute(int propID, String modelName)
		{
			Logic l = getLogic(propID, modelName);
			if (l != null)
			{
				return l.access;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Looks up the exact id first. If that fails, a non-negative id falls back to a shared
		/// entry chosen by flag bits, and the result is null when no rule applies.
		/// </summary>
		public virtual String getOperatorName(int propId)
		{
			String propIdSt = Convert.ToString(propId);
			String opName = null;
			if ((opName = (String)operatorNameList[propIdSt]) == null)
			{
				if (propId < 0)
				{
					return null;
				}
				// An unlisted id with bit 0x00100000 set uses the entry stored under "1048576",
				// the decimal form of that bit. This bit is tested before 0x00200000, so an id
				// with both bits set takes the first entry.
				if ((propId & 0x00100000) != 0)
				{
					opName = (String)operatorNameList[Convert.ToString(0x00100000)];
				}
				else if ((propId & 0x00200000) != 0)
				{
					opName = (String)operatorNameList[Convert.ToString(0x00200000)];
				}
				else
				{
					return null;
				}
			}

			// For opName "Foo" the result is the Operators package prefix followed by Foo.
			StringBuilder sb = new StringBuilder(OPERATOR_PACKAGE_NAME);
			sb.Append(opName);

			return sb.ToString();
		}

		/// <summary>
		/// Codes are the decimal code attributes from PaperSize.xml, and an unknown code gives
		/// null.
		/// </summary>
		public virtual String getPaperSize(int code)
		{
			try
			{
				loadPaperSizeInfo();
				return (String)paperSizeCodeTable[code];
			}
			catch (NullReferenceException e)
			{
			}
			return null;
		}

		/// <summary>
		/// Returns the first code whose name matches by string value, or 0 when no entry has that
		/// name.
		/// </summary>
		public virtual int getPaperSizeCode(String name)
		{
			try
			{
				loadPaperSizeInfo();
				if (paperSizeCodeTable.ContainsValue(name))
				{
					foreach (DictionaryEntry item in paperSizeCodeTable)
					{
						if ((String)item.Value == name)
							return (int)item.Key;
					}
				}
			}
			catch (NullReferenceException e)
			{
			}
			return 0;
		}

		/// <summary>
		/// Returns the cached table's own value for key, parsing td_&lt;id&gt;.xml on the first
		/// request for propId. Gives null when the table could not be loaded or has no such key.
		/// </summary>
		public virtual String getTableData(int propId, String key)
		{
			String propIdSt = Convert.ToString(propId);
			Hashtable dataTable = (Hashtable)loadedDataTableList[propIdSt];
			if (dataTable == null)
			{
				dataTable = loadDataTable(propIdSt);
			}

			if (dataTable != null)
			{
				return (String)dataTable[key];
			}
			else
			{
				return null;
			}
		}

		public virtual Hashtable getTable(int propId)
		{
			String propIdSt = Convert.ToString(propId);
			Hashtable dataTable = (Hashtable)loadedDataTableList[propIdSt];
			if (dataTable == null)
			{
				dataTable = loadDataTable(propIdSt);
			}

			if (dataTable != null)
			{
				// Returns a synchronized shallow copy, so callers can add or remove entries
				// without changing the cached table.
				return Hashtable.Synchronized(new Hashtable(dataTable));
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Reads def\common\td_&lt;id&gt;.xml under root and caches the table only after parsing
		/// finishes. When parsing throws a NullReferenceException, null is returned and nothing is
		/// cached, so a later call parses again.
		/// </summary>
		protected virtual Hashtable loadDataTable(String propId)
		{
			DataTableHandler handler = new DataTableHandler(this, propId);
			Hashtable loadedTable = null;

			try
			{
				CreateParser parser = new CreateParser(handler);
				parser.Parse(root + handler.Filename);
				loadedTable = handler.DataTable;
				loadedDataTableList[propId] = loadedTable;
			}
			catch (System.NullReferenceException e)
			{
				Uri uri = new Uri(Path.GetFullPath(handler.Filename));
			}
			return loadedTable;
		}

		/// <summary>
		/// The list is created before parsing because OperatorHandler writes straight into it
		/// through the shared instance.
		/// </summary>
		protected void loadOperatorName()
		{
			operatorNameList = Hashtable.Synchronized(new Hashtable());
			OperatorHandler operatorHandler = new OperatorHandler();
			CreateParser parser = new CreateParser(operatorHandler);
			parser.Parse(root + operatorHandler.FileName);
		}

		/// <summary>
		/// Collects id and name pairs from the elements inside op-list. Ids are stored exactly as
		/// written, so they must be decimal to match the keys that getOperatorName builds.
		/// </summary>
		public class OperatorHandler : DefaultHandler
		{
			static String OPERATOR_FILENAME = COMMON_FOLDER_PATH + @"Operator.xml";
			private bool readNodes = false;

			public OperatorHandler()
			{
			}

			public virtual String FileName
			{
				get
				{
					String tempLocal;
					tempLocal = OPERATOR_FILENAME;
					return tempLocal;
				}
			}

			public override void EndElement(XmlTextReader reader)
			{
				String element = reader.Name;
				if (element.Equals("op-list"))
				{
					readNodes = false;
				}
			}

			/// <summary>
			/// Any element between the op-list start and end tags counts as an operator entry, and
			/// a repeated id keeps the last name.
			/// </summary>
			public override void StartElement(XmlTextReader reader)
			{
				String element = reader.Name;
				if (element.Equals("op-list"))
				{
					readNodes = true;
					return;
				}
				if (readNodes)
				{
					String opname = reader.GetAttribute("name");
					String opid = reader.GetAttribute("id");
					ModelHandler.getModelHandler().operatorNameList[opid] = opname;
				}
			}
		}

		/// <summary>
		/// Replaces modelTable with a new synchronized table before ModelGroupHandler fills it.
		/// </summary>
		protected virtual void loadModelTable()
		{
			modelTable = Hashtable.Synchronized(new Hashtable());
			ModelGroupHandler modelGroupHandler = new ModelGroupHandler(this);
			CreateParser parser = new CreateParser(modelGroupHandler);
			parser.Parse(root + modelGroupHandler.FileName);
		}

		/// <summary>
		/// Resolves the model, using GENERIC as the fallback, and loads its logic table on first
		/// use. The property id is looked up by its decimal string, and null is returned when it is
		/// absent.
		/// </summary>
		protected virtual Logic getLogic(int propID, String modelName)
		{
			Model model = getModel(modelName);
			Hashtable logicTable = (Hashtable)loadedLogicTableList[model.devFile];
			if (logicTable == null)
			{
				logicTable = loadLogicTable(model);
			}
			return (Logic)logicTable[Convert.ToString(propID)];
		}

		/// <summary>
		/// A null name gives GENERIC. An unknown name is searched for as an OEM model name in each
		/// brand of the OEM mapping, in dictionary order, and the first brand that contains it
		/// supplies the Jalrovik name. If no brand has it, or the mapped name is not in modelTable,
		/// GENERIC is returned, so the result is null only when GENERIC itself is missing.
		/// </summary>
		public virtual Model getModel(String modelName)
		{
			Model model = null;
			if (modelName == null)
			{
				model = (Model)modelTable[MODEL_GENERIC];
				return model;
			}

			model = (Model)modelTable[modelName];
			if (model == null)
			{
				// Touching Instance loads the OEM mapping, so OemToJalrovikMap.xml is read only
				// once some name misses modelTable.
				foreach (KeyValuePair<string, Dictionary<string, string>> brandMapping in OemModelHandler.Instance.OemToJalrovikModelNameMapping)
				{
					if (brandMapping.Value.ContainsKey(modelName))
					{
						String jalrovikName = brandMapping.Value[modelName];
						model = (Model)modelTable[jalrovikName];
						break;
					}
				}
			}
			if (model == null)
			{
				model = (Model)modelTable[MODEL_GENERIC];
			}
			return model;
		}

		/// <summary>
		/// Parses def\dev\dev_&lt;DevFile&gt;.xml and stores the result under DevFile, replacing
		/// any table already cached for that dev file.
		/// </summary>
		public virtual Hashtable loadLogicTable(Model model)
		{
			LogicHandler logicHandler = new LogicHandler(this, model.DevFile);
			CreateParser parser = new CreateParser(logicHandler);
			parser.Parse(root + logicHandler.Filename);
			Hashtable logicTable = logicHandler.LogicTable;
			loadedLogicTableList[model.DevFile] = logicTable;
			return logicTable;
		}

		/// <summary>
		/// The PaperSizeHandler constructor creates the inch map, so after the first call
		/// paperSizeInchMap is non-null and PaperSize.xml is not parsed again.
		/// </summary>
		private void loadPaperSizeInfo()
		{
			if (paperSizeInchMap == null)
			{
				PaperSizeHandler paperSizeHandler = new PaperSizeHandler(this);
				CreateParser parser = new CreateParser(paperSizeHandler);
				parser.Parse(root + paperSizeHandler.Filename);
			}
		}

		/// <summary>
		/// Builds Model objects from ModelGroup.xml. A model start tag opens a new Model, its dev,
		/// prs and thrd children set DevFile, UiFile and FlagFile, and the model end tag stores it
		/// in modelTable under its name.
		/// </summary>
		protected class ModelGroupHandler : DefaultHandler
		{
			private ModelHandler enclosingInstance;
			public ModelHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			String MODEL_GROUP_FILENAME = COMMON_FOLDER_PATH + "ModelGroup.xml";

			private const String ELEMENT_MODEL = "model";
			private const String ELEMENT_DEVFILE = "dev";
			private const String ELEMENT_UIFILE = "prs";
			private const String ELEMENT_FLAGFILE = "thrd";
			private const String ATTRIB_MODELNAME = "name";
			private const String ATTRIB_MODELID = "mid";
			private const String ATTRIB_VENDERID = "vid";

			String modelName = null;
			Model model = null;
			bool readDev = false;
			bool readUi = false;
			bool readFlag = false;
			/// <summary>
			/// Text of the current child element, reset to an empty string on every start tag.
			/// </summary>
			String s = "";

			public ModelGroupHandler(ModelHandler enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}

			private void InitBlock(ModelHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public virtual String FileName
			{
				get
				{
					return MODEL_GROUP_FILENAME;
				}
			}

			public override void EndElement(XmlTextReader reader)
			{
				String element = reader.Name;
				// An element with no text leaves s empty. It is turned into null here, so the file
				// property becomes null rather than an empty string.
				if ("".Equals(s))
				{
					s = null;
				}
				if (element.Equals(ELEMENT_MODEL))
				{
					// A model whose name repeats replaces the earlier entry.
					this.Enclosing_Instance.modelTable[modelName] = model;
					model = null;
					modelName = null;
				}
				else if (element.Equals(ELEMENT_DEVFILE))
				{
					model.DevFile = s;
					readDev = false;
				}
				else if (element.Equals(ELEMENT_UIFILE))
				{
					model.UiFile = s;
					readUi = false;
				}
				else if (element.Equals(ELEMENT_FLAGFILE))
				{
					model.FlagFile = s;
					readFlag = false;
				}
			}

			public override void StartElement(XmlTextReader reader)
			{
				String nodeName = reader.Name;
				s = "";
				if (nodeName.Equals(ELEMENT_MODEL))
				{
					modelName = reader.GetAttribute(ATTRIB_MODELNAME);
					model = new Model(enclosingInstance, modelName, reader.GetAttribute(ATTRIB_VENDERID), reader.GetAttribute(ATTRIB_MODELID));
				}
				else if (nodeName.Equals(ELEMENT_DEVFILE))
				{
					readDev = true;
				}
				else if (nodeName.Equals(ELEMENT_UIFILE))
				{
					readUi = true;
				}
				else if (nodeName.Equals(ELEMENT_FLAGFILE))
				{
					readFlag = true;
				}
			}

			/// <summary>
			/// Text is kept only inside dev, prs or thrd, and each call replaces the buffer rather
			/// than adding to it.
			/// </summary>
			public override void Characters(String s)
			{
				if (readDev || readUi || readFlag)
				{
					this.s = s;
				}
			}
		}

		/// <summary>
		/// One model: its name, numeric vendor and model ids, and its dev, prs and thrd file names.
		/// devFile picks the logic table, which every model naming that file shares.
		/// </summary>
		public class Model
		{
			private ModelHandler enclosingInstance;
			public String devFile;

			private String name;
			private int vid;
			private int mid;

			private String uiFile;
			private String flagFile;

			private void InitBlock(ModelHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public virtual String DevFile
			{
				get
				{
					return devFile;
				}
				set
				{
					devFile = value;

				}

			}
 
			public virtual String FlagFile
			{
				get
				{
					return flagFile;
				}
				set
				{
					this.flagFile = value;
				}
 
			}

			public virtual String UiFile
			{
				get
				{
					return uiFile;
				}
				set
				{
					this.uiFile = value;
				}
			}

			public virtual int Mid
			{
				get
				{
					return mid;
				}

			}
 
			public virtual int Vid
			{
				get
				{
					return vid;
				}

			}
 
			public virtual String Name
			{
				get
				{
					return name;
				}

			}

			public ModelHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}

			/// <summary>
			/// vid and mid are parsed as decimal, and an empty attribute leaves the id at 0.
			/// </summary>
			public Model(ModelHandler enclosingInstance, String name, String vid, String mid)
			{
				InitBlock(enclosingInstance);
				this.name = name;
				if (vid.Length != 0)
				{
					this.vid = Int32.Parse(vid);
				}
				if (mid.Length != 0)
				{
					this.mid = Int32.Parse(mid);
				}
			}
		}

		/// <summary>
		/// Parses one dev file into a table that maps each entry's id attribute, as written, to a
		/// Logic object.
		/// </summary>
		private class LogicHandler : DefaultHandler
		{
			private ModelHandler enclosingInstance;

			private String filename;
			private Logic logic;
			private Hashtable lgtable;

			private void InitBlock(ModelHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public virtual Hashtable LogicTable
			{
				get
				{
					return lgtable;
				}

			}

			public virtual String Filename
			{
				get
				{
					return filename;
				}

			}
 
			public ModelHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			private bool readNodes = false;

			public LogicHandler(ModelHandler enclosingInstance, String filename)
			{
				InitBlock(enclosingInstance);
				// For a dev file name X the path is def\dev\dev_X.xml, relative to root.
				this.filename = "def\\dev\\dev_" + filename + ".xml";
				lgtable = Hashtable.Synchronized(new Hashtable());
			}

			public override void EndElement(XmlTextReader reader)
			{
				String element = reader.Name;
				if (element.Equals("lg-list"))
				{
					readNodes = false;
					logic = null;
				}
			}

			public override void StartElement(XmlTextReader reader)
			{
				String element = reader.Name;
				if (element.Equals("lg-list"))
				{
					readNodes = true;
				}
				else if (readNodes)
				{
					// Every element inside lg-list becomes a Logic whose type is parsed as a
					// decimal integer. A repeated id keeps the last entry.
					logic = new Logic(enclosingInstance, reader.GetAttribute("type"), reader.GetAttribute("ac"));
					// Without a wsdl attribute, WsdlAccess keeps its default "na".
					var wsdlAttribute = reader.GetAttribute("wsdl");
					if (wsdlAttribute != null)
						logic.WsdlAccess = wsdlAttribute;

					lgtable[reader.GetAttribute("id")] = logic;
				}
			}
		}

		/// <summary>
		/// One logic entry: a numeric type, the ac access string, and a separate WSDL access string
		/// that defaults to "na".
		/// </summary>
		public class Logic
		{
			private ModelHandler enclosingInstance;

			public int type;
			public String access;

			private void InitBlock(ModelHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			private string wsdlAccess = "na";

			public Logic(ModelHandler enclosingInstance, String stype, String access)
			{
				InitBlock(enclosingInstance);
				type = Int32.Parse(stype);
				this.access = access;
			}

			public virtual String Access
			{
				get
				{
					return access;
				}
			}

			public virtual int Type
			{
				get
				{
					return type;
				}
			}

			public ModelHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}


			public String WsdlAccess
			{
				get { return wsdlAccess; }
				set { wsdlAccess = value; }
			}
		}

		/// <summary>
		/// Fills the ModelHandler's three paper-size tables from the elements inside papersize-list
		/// in PaperSize.xml.
		/// </summary>
		private class PaperSizeHandler:DefaultHandler
		{
			private ModelHandler enclosingInstance;
			String PAPER_SIZE_FILENAME = COMMON_FOLDER_PATH + @"PaperSize.xml";

			public virtual String Filename
			{
				get
				{
					return PAPER_SIZE_FILENAME;
				}

			}

			private bool readPaperSize = false;

			/// <summary>
			/// Creating the handler replaces all three tables with empty ones, so entries never mix
			/// with those of an earlier load.
			/// </summary>
			public PaperSizeHandler(ModelHandler enclosingInstance) : base()
			{
				this.enclosingInstance = enclosingInstance;
				enclosingInstance.paperSizeInchMap = new SortedList();
				enclosingInstance.paperSizeMiliMap = new SortedList();
				enclosingInstance.paperSizeCodeTable = new Hashtable();
			}

			public override void EndElement(XmlTextReader reader)
			{
				String element = reader.Name;
				if (element.Equals("papersize-list"))
				{
					readPaperSize = false;
				}
			}

			/// <summary>
			/// Drops the first two characters, the 0x prefix, and parses the rest as hexadecimal,
			/// so "0x1A" gives 26.
			/// </summary>
			public int getHexInt(XmlReader reader, String attrName)
			{
				String hexValue = reader.GetAttribute(attrName);
				hexValue = hexValue.Substring(2); //remove 0x
				return Int32.Parse(hexValue, System.Globalization.NumberStyles.AllowHexSpecifier);
			}

			public override void StartElement(XmlTextReader reader)
			{
				String element = reader.Name;
				if (element.Equals("papersize-list"))
				{
					readPaperSize = true;
				}
				else if (readPaperSize)
				{
					String psName = reader.GetAttribute("name");
					int incharea = getHexInt(reader, "incharea");

					// A later size with an inch area already present is left out of both area
					// maps, so the first name wins there. The code table still records every code.
					if (!enclosingInstance.paperSizeInchMap.Contains(incharea))
					{
						enclosingInstance.paperSizeInchMap[incharea] = psName;
						enclosingInstance.paperSizeMiliMap[getHexInt(reader, "miliarea")] = psName;
					}
					enclosingInstance.paperSizeCodeTable[Int32.Parse(reader.GetAttribute("code"))] = psName;
				}
			}
		}

		/// <summary>
		/// Collects key and val pairs from every data element in the file, wherever it sits, and a
		/// repeated key keeps the last value.
		/// </summary>
		protected class DataTableHandler : DefaultHandler
		{
			private ModelHandler enclosingInstance;
			String filename = null;
			Hashtable dataTable = null;

			private void InitBlock(ModelHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public virtual Hashtable DataTable
			{
				get
				{
					return dataTable;
				}

			}

			public virtual String Filename
			{
				get
				{
					return filename;
				}

			}
			public ModelHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}

			public DataTableHandler(ModelHandler enclosingInstance, String tableId)
			{
				InitBlock(enclosingInstance);

				StringBuilder sb = new StringBuilder(COMMON_FOLDER_PATH).Append("td_").Append(tableId).Append(".xml");
				filename = sb.ToString();
				dataTable = Hashtable.Synchronized(new Hashtable(1));
			}

			public override void StartElement(XmlTextReader reader)
			{
				String element = reader.Name;
				if (element.Equals("data"))
				{
					dataTable[reader.GetAttribute("key")] = reader.GetAttribute("val");
				}
			}
		}

		/// <summary>
		/// Handler of OEM model names mapping to Jalrovik model names.
		/// </summary>
		public class OemModelHandler
		{
			// Specifies name of xml element for brand name in xml file
			private const string BRAND_NAME_ELEMENT_NAME = "BrandName";

			// Specifies name of xml element for model in xml file
			private const string MODEL_ELEMENT_NAME = "Model";
			
			// Specifies name of attribute that specifies name in xml file
			private const string NAME_ATTRIBUTE = "name";
			
			// Specifies name of attribute that specifies Jalrovik name of model in xml file
			private const string JALROVIK_ATTRIBUTE = "Jalrovik";

			// Specifies name of attribute that specifies OEM name of model in xml file
			private const string OEM_ATTRIBUTE = "OEM";

			// Specifies filename for OEM to Jalrovik mapping XML
			private readonly string XML_FILENAME = COMMON_FOLDER_PATH + @"OemToJalrovikMap.xml";

			// Maps OEM model name to Jalrovik one for each brand:
			// 1st level key is name of brand, 2dn level key - name of OEM model, 2nd level item - name of Jalrovik model
			private Dictionary<string, Dictionary<string, string>> oemToJalrovikModelNameMapping;

			// Singleton instance for this class
			private static ModelHandler.OemModelHandler instance;
			
			/// <summary>
			/// Initializes new instance of <see cref="OemModelHandler"/>
			/// </summary>
			private OemModelHandler()
			{
				// Read xml file and load it into memory

				System.Xml.XmlDocument document;

				// FileMode.Open requires the file to exist. The document is loaded inside the
				// using block, so the stream closes right after reading.
				using (var stream = new FileStream(root + XML_FILENAME, FileMode.Open, FileAccess.Read))
				{
					document = new XmlDocument();
					// With no resolver, external resources referenced by the document are not
					// fetched while it loads.
					document.XmlResolver = null;
					document.Load(stream);
				}

				FillMapping(document);
			}

			/// <summary>
			/// Gets singleton instance for this class.
			/// </summary>
			public static ModelHandler.OemModelHandler Instance
			{
				get
				{
					// The first access creates the instance and reads the mapping file, and later
					// calls reuse that mapping.
					if (instance == null)
					{
						instance = new ModelHandler.OemModelHandler();
					}

					return instance;
				}
			}

			/// <summary>
			/// Gets maps OEM model name to Jalrovik one for each brand:<para/>
			/// 1st level key is name of brand, 2dn level key - name of OEM model, 2nd level item - name of Jalrovik model
			/// </summary>
			public Dictionary<string, Dictionary<string, string>> OemToJalrovikModelNameMapping
			{
				get { return oemToJalrovikModelNameMapping; }
			}

			/// <summary>
			/// Populates memory mapping from xml document
			/// </summary>
			/// <param name="document">Document to get mapping data from</param>
			private void FillMapping(System.Xml.XmlDocument document)
			{
				oemToJalrovikModelNameMapping = new Dictionary<string, Dictionary<string, string>>();

				System.Xml.XmlElement rootNode = document.DocumentElement;

				// Only direct children of the root element named BrandName are read. Other nodes,
				// including text and comments, are skipped.
				foreach (System.Xml.XmlNode childNode in rootNode.ChildNodes)
				{
					System.Xml.XmlElement element = childNode as System.Xml.XmlElement;

					if ((element != null) && (element.Name == BRAND_NAME_ELEMENT_NAME))
						ParceBrandElement(element);
				}
			}

			/// <summary>
			/// Fills mapping from brand element
			/// </summary>
			/// <param name="brandNameElement">Element to get mapping from</param>
			private void ParceBrandElement(System.Xml.XmlElement brandNameElement)
			{
				// get brand name
				string brand = GetAttributeValue(brandNameElement, NAME_ATTRIBUTE);
				// A brand with a missing or empty name attribute is skipped along with all its
				// models. A brand listed twice merges its models into one dictionary.
				if (string.IsNullOrEmpty(brand))
					return;

				// if dictionary does not exist yet - create it
				if (!oemToJalrovikModelNameMapping.ContainsKey(brand))
					oemToJalrovikModelNameMapping[brand] = new Dictionary<string, string>();

				// go throught it's children
				foreach (System.Xml.XmlNode childNode in brandNameElement.ChildNodes)
				{
					System.Xml.XmlElement element = childNode as System.Xml.XmlElement;

					if ((element != null) && (element.Name == MODEL_ELEMENT_NAME))
						ParceModelElement(element, brand);
				}
			}

			/// <summary>
			/// Fills mapping from model element
			/// </summary>
			/// <param name="modelElement">Element to parce</param>
			/// <param name="brandName">Name of brand, mapping name belongs to.</param>
			private void ParceModelElement(System.Xml.XmlElement modelElement, string brandName)
			{
				string jalrovikName = GetAttributeValue(modelElement, JALROVIK_ATTRIBUTE);
				string oemName = GetAttributeValue(modelElement, OEM_ATTRIBUTE);

				// A model missing either name is skipped. A repeated OEM name within a brand keeps
				// the last Jalrovik name.
				if (string.IsNullOrEmpty(jalrovikName) || string.IsNullOrEmpty(oemName))
					return;

				// no checks here, because the brand dictionary was already created in ParceBrandElement
				oemToJalrovikModelNameMapping[brandName][oemName] = jalrovikName;
			}

			/// <summary>
			/// Retrieves attribute value, specified by the element and name of attribute
			/// </summary>
			/// <param name="element">Element, that contains specified attribute</param>
			/// <param name="attributeName">Name of attribute to get value from</param>
			/// <returns>Value of attribute if it exists. <c>null</c> otherwise</returns>
			private string GetAttributeValue(System.Xml.XmlElement element, string attributeName)
			{
				if (element.Attributes[attributeName] == null)
					return null;
				return element.Attributes[attributeName].Value;
			}
		}
	}//class
}//namespace
