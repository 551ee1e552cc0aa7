/*
 * Holds one set of remote-services, proxy, remote-operation, AI-diagnostic and KFS-protocol
 * settings for a multi-set copy. The constructor picks the source: a device controller, an XML
 * file, or none, which leaves the defaults. LoadAll fills the five settings objects once, under a
 * lock, either from the source controller's getters or by parsing the file. Load failures are
 * reported through the progress sender's Result instead of being thrown. The public getters and
 * setters exchange clones, and SaveToFile writes all five objects under one root element and adds
 * a checksum.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.MultiSetService;
namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	public class MultiSetRemoteSettingsController : IDeviceRemoteSettingsController
	{
		/// <summary>
		/// Files are accepted with either root name, but StoreToXML always writes
		/// DOCUMENT_ELEMENT_NAME_v5_2.
		/// </summary>
		const string DOCUMENT_ELEMENT_NAME = "DeviceRemoteSettings";
		const string DOCUMENT_ELEMENT_NAME_v5_2 = "DeviceRemoteSettings_v5_2";
		/// <summary>
		/// Appended directly to the assembly's directory path, which is why it starts with a
		/// backslash.
		/// </summary>
		const string SCHEMA_FILE_NAME = @"\XmlSchemas\RemoteSettingsXMLSchema.xsd";
		bool _isDataChanged = false;
		/// <summary>
		/// Set at the end of LoadAllInternal even when loading failed, so later LoadAll calls do
		/// nothing. Only an early return on cancel leaves it false.
		/// </summary>
		bool dataLoaded = false;
		string destinationModelName;
		string fileName;
		bool _isSNMP = false;
		bool _isRSAdminLoggedIn = false;
		bool _isDeviceDoesNotSupportRemoteOperation = false;
		bool _isAIDiagnosticServiceSupported = false;
		bool _isKFSCommunicationProtocolServiceSupported = false;
		RemoteServicesObj settings = new RemoteServicesObj();
		RemoteOperationObj remoteOperationsettings = new RemoteOperationObj();
		ProxySettingsObj proxySettings = new ProxySettingsObj();
		AIDiagnosticServicesObj aiDiagnosticServicesSettings = new AIDiagnosticServicesObj();
		KFSCommunicationProtocolServicesObj kfsCommunicationProtocolServicesSettings = new KFSCommunicationProtocolServicesObj();
		RemoteServicesModel model;
		IDeviceRemoteSettingsController sourceController;
		string sourceDeviceID;
		object syncObject = new object();

		private static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log"); 

		public MultiSetRemoteSettingsController(string destinationModelName)
		{
			this.destinationModelName = destinationModelName;
			Clear();// init settings bodies
		}

		/// <summary>
		/// deviceID is used only to label the error message when reading from the source controller
		/// fails.
		/// </summary>
		public MultiSetRemoteSettingsController(IDeviceRemoteSettingsController controller, string destinationModelName, string deviceID) :
			this(destinationModelName)
		{
			this.sourceController = controller;
			this.sourceDeviceID = deviceID;
		}

		/// <summary>
		/// The two string overloads differ by parameter count: (name) means no source, and (file,
		/// name) means a file source.
		/// </summary>
		public MultiSetRemoteSettingsController(string fileName, string destinationModelName) :
			this(destinationModelName)
		{
			this.fileName = fileName;
		}

		public bool isDataChanged
		{
			get { return _isDataChanged; }
			set { _isDataChanged = value; }
		}

		public bool isSNMP
		{
			get { return this._isSNMP; }
		}

		public bool isRSAdminLogggedIn
		{
			get { return this._isRSAdminLoggedIn; }
		}

		public bool isDeviceDoesNotSupportRemoteOperation
		{
			get { return this._isDeviceDoesNotSupportRemoteOperation; }
		}

		public bool isAIDiagnosticServiceSupported
		{
			get { return this._isAIDiagnosticServiceSupported; }
		}

		public bool isKFSCommunicationProtocolServiceSupported
		{
			get { return this._isKFSCommunicationProtocolServiceSupported; }
		}

		/// <summary>
		/// The extension check ignores case, so "a.XML" passes on to the root-name check in the
		/// file header, while "a.txt" returns false without the file being opened.
		/// </summary>
		public static bool IsCorrectFileType(string fileName)
		{
			if (Path.GetExtension(fileName).ToLower() == ".xml")
			{
				string[] possibleRootNames = new string[] 
				{
					DOCUMENT_ELEMENT_NAME,
					DOCUMENT_ELEMENT_NAME_v5_2
				};
				return CoperUtilites.IsXmlFileHeaderMatchWithAnyRootName(fileName, possibleRootNames);
			}
			return false;
		}

		public RemoteServicesModel GetModel()
		{
			return model;
		}

		public ProxySettingsObj GetProxySettingsValue()
		{
			// Returns a clone, so callers can change the result without touching the stored
			// settings.
			return (ProxySettingsObj)this.proxySettings.Clone();
		}

		public RemoteServicesObj GetSettingsValue()
		{
			return (RemoteServicesObj)this.settings.Clone();
		}

		public RemoteOperationObj GetSettingsRemoteOperationValue()
		{
			return (RemoteOperationObj)remoteOperationsettings.Clone();
		}

		public AIDiagnosticServicesObj GetAIDiagnosticServiceValue()
		{
			return (AIDiagnosticServicesObj)aiDiagnosticServicesSettings.Clone();
		}

		public KFSCommunicationProtocolServicesObj GetKFSCommunicationProtocolServiceValue()
		{
			return (KFSCommunicationProtocolServicesObj)kfsCommunicationProtocolServicesSettings.Clone();
		}

		/// <summary>
		/// Double-checked locking: the outer test skips the lock once loaded, and the inner test
		/// stops a second thread that waited on the lock from loading again.
		/// </summary>
		public void LoadAll(UpdateProgressParams updateParams)
		{
			if (!this.dataLoaded)
			{
				lock (syncObject)
				{
					if (!this.dataLoaded)
					{
						// Resets to defaults first, so any value the source does not provide stays
						// at its default.
						Clear();
						LoadAllInternal(updateParams);
					}
				}
			}
		}

		public void Reinitialize()
		{
		}

		public void SaveToFile(string filename)
		{
			StoreToXML(filename);
		}

		public bool SetSettingsValue(RemoteServicesObj settingsValue)
		{
			// Stores a clone, so later changes to the caller's object do not reach this
			// controller.
			this.settings = (RemoteServicesObj)settingsValue.Clone();
			return true;
		}

		public bool SetProxySettingsValue(ProxySettingsObj settingsValue)
		{
			this.proxySettings = (ProxySettingsObj)settingsValue.Clone();
			return true;
		}

		public bool SetSettingsRemoteOperationValue(RemoteOperationObj settingsValue)
		{
			this.remoteOperationsettings = (RemoteOperationObj)settingsValue.Clone();
			return true;
		}

		public bool SetAIDiagnosticServiceValue(AIDiagnosticServicesObj settingsValue)
		{
			this.aiDiagnosticServicesSettings = (AIDiagnosticServicesObj)settingsValue.Clone();
			return true;
		}

		public bool SetKFSCommunicationProtocolServiceValue(KFSCommunicationProtocolServicesObj settingsValue)
		{
			this.kfsCommunicationProtocolServicesSettings = (KFSCommunicationProtocolServicesObj)settingsValue.Clone();
			return true;
		}

		//XML operations
		protected void LoadFromXML(string filename, IProgressSender sender)
		{
			// Collects non-XML failures so they all end as a single FileInvalidException after the
			// try block.
			bool error = false;
			XmlDocument xdoc = new XmlDocument();
			// With no resolver, external DTDs and entities referenced by the file are not fetched.
			xdoc.XmlResolver = null;
			try
			{
				using (FileStream fStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
				{
					xdoc.Load(fStream);
				}
				// The schema is looked up next to the executing assembly.
				FileInfo ofi = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
				string schFileName = ofi.Directory.FullName + SCHEMA_FILE_NAME;

				CoperUtilites.ValidateXml(this.fileName, schFileName);
			}
			catch (FileInvalidException)
			{
				// Rethrows FileInvalidException raised during validation unchanged, ahead of the
				// general catch below.
				throw;
			}
			catch (XmlException ex)
			{
				log.Debug("MultiSetRemoteSettingsController->LoadFromXML() (1) exception catch while loading XML file:", ex);
				
				error = true;
				throw new FileInvalidException();
			}
			catch (Exception ex)
			{
				log.Debug("MultiSetRemoteSettingsController->LoadFromXML() (2) exception catch while loading XML file:", ex);
				// Any other failure, such as an unreadable file or schema, is only logged here and
				// becomes FileInvalidException at the end.
				error = true;
			}

			if (!error)
			{
				XmlElement settingsNode = xdoc.DocumentElement;
				if (settingsNode != null)
				{
					if (settingsNode.Name != DOCUMENT_ELEMENT_NAME && settingsNode.Name != DOCUMENT_ELEMENT_NAME_v5_2)
					{
						error = true;
					}
					else
					{
						// Every settings object reads its own part from the same root element.
						settings.Deserialize(settingsNode);
						proxySettings.Deserialize(settingsNode);
						remoteOperationsettings.Deserialize(settingsNode);
						aiDiagnosticServicesSettings.Deserialize(settingsNode);
						kfsCommunicationProtocolServicesSettings.Deserialize(settingsNode);
					}
				}
				else
				{
					error = true;
				}
			}

			if (error)
			{
				throw new FileInvalidException();
			}
		}

		protected void StoreToXML(string filename)
		{
			log.Debug("MultiSetRemoteSettingsController->StoreToXML() started...");
			bool error = false;
			XmlDocument xdoc = new XmlDocument();
			XmlDeclaration dec = xdoc.CreateXmlDeclaration("1.0", null, null);
			xdoc.AppendChild(dec);

			XmlElement settingsNode = xdoc.CreateElement(DOCUMENT_ELEMENT_NAME_v5_2);
			xdoc.AppendChild(settingsNode);

			settings.Serialize(settingsNode);
			proxySettings.Serialize(settingsNode);
			remoteOperationsettings.Serialize(settingsNode);
			aiDiagnosticServicesSettings.Serialize(settingsNode);
			kfsCommunicationProtocolServicesSettings.Serialize(settingsNode);

			try
			{

				using (FileStream fStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
				{
					xdoc.Save(fStream);
				}
				// The checksum is added only after the stream is closed and the file is complete.
				CoperUtilites.AddChecksum(filename);
				log.Debug("MultiSetRemoteSettingsController->StoreToXML() > OK");
			}
			catch (UnauthorizedAccessException ex)
			{
				error = true;
				log.Debug("MultiSetRemoteSettingsController->StoreToXML() > NG > Exception: " + ex.Message);
				// Access errors are rethrown as they are; every other write error becomes the
				// generic "Write errors" exception below.
				throw ex;
			}
			catch (Exception)
			{
				error = true;
			}
			if (error)
			{
				throw new Exception("Write errors");
			}
		}

		void Clear()
		{
			this.settings = new RemoteServicesObj();
			this.proxySettings = new ProxySettingsObj();
			this.remoteOperationsettings = new RemoteOperationObj();
			this.aiDiagnosticServicesSettings = new AIDiagnosticServicesObj();
			this.kfsCommunicationProtocolServicesSettings = new KFSCommunicationProtocolServicesObj();
		}

		void LoadAllInternal(UpdateProgressParams updateParams)
		{
			IProgressSender sender = updateParams.ProgresssSender;
			// Counts failures; any nonzero value ends with an error header and a
			// SourceCommunicationException in Result.
			int progressAdded = 0;
			try
			{
				this.model = DeviceRemoteSettingsController.GetRemoteServicesModel(this.destinationModelName);
				
				if (sourceController != null)
				{
					// On success the increments are 40+40+80+40 = 200. On cancel only 80 is added,
					// and if a getter throws the total is 120.
					sender.IncrementProgress(40);
					sourceController.Reinitialize();
					sender.IncrementProgress(40);
					if (sender.IsCanceled)
					{
						// Returning here skips setting dataLoaded, so a cancelled load can run
						// again on the next LoadAll.
						return;
					}
					try
					{
						settings = sourceController.GetSettingsValue();
						proxySettings = sourceController.GetProxySettingsValue();
						remoteOperationsettings = sourceController.GetSettingsRemoteOperationValue();
						aiDiagnosticServicesSettings = sourceController.GetAIDiagnosticServiceValue();
						kfsCommunicationProtocolServicesSettings = sourceController.GetKFSCommunicationProtocolServiceValue();
						sender.IncrementProgress(80);
					}
					catch (Exception ex)
					{
						// A read failure is reported against the source device, and loading
						// continues with whatever was assigned before the exception.
						CoperUtilites.AddExtendedMessage(sender, sourceDeviceID, LocalizeManager.GetLocalized("readingAuthSett"), LocalizeManager.GetLocalized("Failed"), ex.Message, ProgressSenderIconList.error, false);
						progressAdded ++;
					}
					sender.IncrementProgress(40);
				}

				if (fileName != null)
				{
					log.Debug("MultiSet: MultiSetRemoteSettingsController:  Checks exist");
					if (!File.Exists(this.fileName))
					{
						log.Debug("MultiSet: MultiSetRemoteSettingsController: File " + this.fileName + " does not exist");
						// Caught by the outer catch below, which turns it into a failed result
						// instead of an exception for the caller.
						throw new SourceCommunicationException();
					}

					// A file that exists but lacks an .xml extension is counted as a failure
					// without being read.
					if (Path.GetExtension(this.fileName).ToUpper() == ".XML")
					{
						LoadFromXML(fileName, sender);
					}
					else
					{
						progressAdded ++;
					}
				}

			}
			catch (Exception)
			{
				progressAdded ++;
				sender.Result = new SourceCommunicationException();
			}
			this.dataLoaded = true;
			if (progressAdded > 0)
			{
				if (updateParams.UpdateProgressSenderHeader)
				{
					sender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
				}

				sender.Result = new SourceCommunicationException();
			}
		}
	}
}
