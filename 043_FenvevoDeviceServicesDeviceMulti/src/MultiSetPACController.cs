/*
 * Holds an in-memory set of PAC groups, the group-authorization flag and security settings behind
 * the IPACController interface. LoadAll fills the set once, under a lock, either from a source
 * controller or from an XML file, depending on the constructor used. After that, the group methods
 * only edit the in-memory list and hand out clones. SaveToFile writes the list back as XML with a
 * checksum. IsCorrectFileType lets callers test a file's root element before choosing this
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using IO = System.IO;
using System.Windows.Forms;
using System.Reflection;

using log4net;
using ICSharpCode.Core;

using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;
using DAPV = Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	public class MultiSetPACController : IPACController
	{
		/// <summary>
		/// Both root names are accepted on load; StoreToXML always writes the _v5_2 name.
		/// </summary>
		const string DOCUMENT_ELEMENT_NAME = "PACGroups";
		const string DOCUMENT_ELEMENT_NAME_v5_2 = "PACGroups_v5_2";
		const string GROUP_ELEMENT_NAME = "Group";
        const string GROUP_AUTHORIZATION_ATTRIBUTE_NAME = "group-authorization";
		/// <summary>
		/// Appended to the executing assembly's directory, which is why it starts with a backslash.
		/// </summary>
		const string SCHEMA_FILE_NAME = @"\XmlSchemas\PACXMLSchema.xsd";
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Used only to label error messages while groups are read from the source controller.
		/// </summary>
		private string sourceDeviceID;
		private bool dataLoaded = false;
		private object syncObject = new object();

		private string fileName;
		private string destinationModelName;
		/// <summary>
		/// Null until Clear or LoadAll runs; AddNewGroup reads MaxGroups from it.
		/// </summary>
		private PACModel model;

		private IPACController sourceController;
		/// <summary>
		/// Working copy of the groups. Editing, removal and GetGroup find a group by its Index, not
		/// its Id.
		/// </summary>
		private List<GroupValue> groups = new List<GroupValue>();
		private SecurityModel securityModel = new SecurityModel();
		private SecurityValue security = new SecurityValue();
        private SecurityValue settings = new SecurityValue(); 
        private bool groupAuthorizationOnOff = false;

        private bool _isDataChanged = false;


		public MultiSetPACController(string destinationModelName)
		{			
			this.destinationModelName = destinationModelName;
		}

		public MultiSetPACController(IPACController controller, string destinationModelName, string deviceID) : this(destinationModelName)
		{			
			this.sourceController = controller;
			this.sourceDeviceID = deviceID;
		}

		public MultiSetPACController(string fileName, string destinationModelName) : this(destinationModelName)
		{
			this.fileName = fileName;
		}

		/// <summary>
		/// Double-checked lock: the outer test skips locking once loaded, and the inner test stops
		/// a second thread from loading again. dataLoaded is set even when loading fails, so errors
		/// are not retried. A cancelled source read returns before the flag is set, so the next
		/// call loads again.
		/// </summary>
		public void LoadAll(UpdateProgressParams updateParams)
		{
			if (!dataLoaded)
			{
				lock(syncObject)
				{
					if (!dataLoaded)
					{
						this.Clear();
						LoadAllInternal(updateParams);
					}
				}
			}
			
		}

		public void SaveToFile(string filename)
		{
			StoreToXML(filename);
		}

		/// <summary>
		/// Checks only that the file parses as XML and has one of the two root names, without the
		/// schema. Any exception is logged and yields false.
		/// </summary>
		public static bool IsCorrectFileType(string fileName)
		{
			try
			{
                CoperUtilites.WriteDebugLog("MultiSet: MultiSetPACController: IsCorrectFileType: Started: " + fileName);
                
                XmlDocument doc = new XmlDocument();
                // A null resolver stops the parser from fetching external DTDs or entities.
                doc.XmlResolver = null;

				using (IO.FileStream inStream = new IO.FileStream(fileName, IO.FileMode.Open, IO.FileAccess.Read))
				{
					doc.Load(inStream);
				}
				
				XmlElement rootElem = doc.DocumentElement;

				if (rootElem != null)
				{
                    CoperUtilites.WriteDebugLog("MultiSet: MultiSetPACController: IsCorrectFileType: rootName: " + rootElem.Name);
					if (rootElem.Name == DOCUMENT_ELEMENT_NAME || rootElem.Name == DOCUMENT_ELEMENT_NAME_v5_2)
					{
						return true;
					}
				}
			}
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: MultiSetPACController: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: MultiSetPACController: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
            }
			
			return false;
		}

		/// <summary>
		/// Reads from the source controller if one was given, then from the file if one was given;
		/// each branch clears groups first. With neither, only the Other group from Clear remains.
		/// Failures are counted and reported through sender.Result, not thrown.
		/// </summary>
		private void LoadAllInternal(UpdateProgressParams updateParams)
		{
			var sender = updateParams.ProgresssSender;
			int errorCounter = 0;

            try
			{
				model = SNMPPACController.GetPACModel(this.destinationModelName);
				
				if (this.sourceController != null)
				{
					groups.Clear();
					try
					{
						// Progress rises by 40 at up to five steps; the last step is in finally,
						// so it runs even after a cancel or exception.
						sender.IncrementProgress(40);
						// The source stays unlocked only inside this try; finally locks it again
						// on every exit path.
						sourceController.UnlockSecurity();
						sender.IncrementProgress(40);
						sourceController.Reinitialize();
                        int numbersOfGroup = sourceController.GetGroupsCount();
                        this.groupAuthorizationOnOff = sourceController.GetGroupAuthorizationOnOff();
						sender.IncrementProgress(40);
						for (int i = 0; i < numbersOfGroup; i++)
						{
							if (sender.IsCanceled)
								return;

                            try
                            {
                                GroupValue currentGroup = sourceController.GetGroupByIndex(i, false);

                                this.groups.Add(currentGroup);
                            } 
                            catch (Exception ex)
                            {
                                CoperUtilites.AddExtendedMessage(sender, this.sourceDeviceID,
                                LocalizeManager.GetLocalized("readingPAC"),
                                LocalizeManager.GetLocalized("Failed"),
                                ex.Message, ProgressSenderIconList.error, false);

                                // The first failed read stops the loop, and the groups read so far
                                // are kept.
                                errorCounter++;
                                break;
                            }
						}
						sender.IncrementProgress(40);
					}
					finally
					{
						sourceController.LockSecurity();
						sender.IncrementProgress(40);
					}
				} 

				if (this.fileName != null)
				{
					groups.Clear();
					
                    CoperUtilites.WriteDebugLog("MultiSet: MultiSetPACController: Checks exist");

					if (!IO.File.Exists(this.fileName))
					{
                        CoperUtilites.WriteErrorLog("MultiSet: MultiSetPACController: File " + this.fileName + " does not exist");
						throw new SourceCommunicationException();
					}

					// ToUpper makes the check case-insensitive; any other extension counts as an
					// error.
					string extention = IO.Path.GetExtension(this.fileName).ToUpper();
					switch (extention)
					{
						case ".XML":
							LoadFromXML(this.fileName, sender);
							break;
						default:
							errorCounter++;
							break;
					}
				}
			}
			catch (Exception)
			{
				errorCounter++;
				sender.Result = new SourceCommunicationException();
			}

			this.dataLoaded = true;

			if (errorCounter > 0)
			{
				if (updateParams.UpdateProgressSenderHeader)
					sender.SetHeaderText(LocalizeManager.GetLocalized("Error"));

				sender.Result = new SourceCommunicationException();
			}
		}

        /// <summary>
        /// Loads the file, validates it against the schema and rebuilds groups from its Group
        /// children. Malformed XML throws FileInvalidException at once. Other load or validation
        /// failures are noted, and after parsing they also end in FileInvalidException.
        /// </summary>
        protected void LoadFromXML(string filename, IProgressSender sender)
		{
			bool anyError = false;

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;

			try
			{
				using (IO.FileStream inStream = new IO.FileStream(filename, IO.FileMode.Open, IO.FileAccess.Read))
				{
					doc.Load(inStream);
				}

                String strFile = Assembly.GetExecutingAssembly().Location;
                IO.FileInfo info = new IO.FileInfo(strFile);

				string schemaFileName = info.Directory.FullName + SCHEMA_FILE_NAME;

				CoperUtilites.ValidateXml(this.fileName, schemaFileName);
			}
			catch (FileInvalidException)
			{
				throw;
			}
			catch (XmlException e)
			{
                log.Debug("MultiSetPACController->LoadFromXML() (1) exception catch while loading XML file:", e);

				anyError = true;
				throw new FileInvalidException();
			}
			catch (Exception e)
			{
                log.Debug("MultiSetPACController->LoadFromXML() (2) exception catch while loading XML file:", e);

				anyError = true;
			}

			XmlElement inRootElem = doc.DocumentElement;

			int docIndex = 2;

			if (inRootElem != null)
			{
				if (inRootElem.Name != DOCUMENT_ELEMENT_NAME && inRootElem.Name != DOCUMENT_ELEMENT_NAME_v5_2)
					anyError = true;
				else
				{
                    foreach (XmlAttribute i in inRootElem.Attributes)
                    {
                        if (i.Name == GROUP_AUTHORIZATION_ATTRIBUTE_NAME)
                            this.groupAuthorizationOnOff = Boolean.Parse(i.Value);
                    }

                    foreach (XmlNode currentNode in inRootElem.ChildNodes)
					{
						if (currentNode.Name == GROUP_ELEMENT_NAME)
						{
							GroupValue currentGroup = new GroupValue();
							currentGroup.Deserialize(currentNode);

                            // The Other group always gets Index 1 and the standard name; the rest
                            // get 2, 3, ... in document order. So Other, A, B and A, Other, B both
                            // give A=2 and B=3.
                            if (currentGroup.IsOther)
                            {
                                currentGroup.Index = 1;
                                currentGroup.Name = GroupValue.pac_group_Other;
                            }
                            else
                            {
                                currentGroup.Index = docIndex;
                                docIndex++;
                            }

							this.groups.Add(currentGroup);
						}
					}
				}
			}
			else
				anyError = true;


			if (anyError)
				throw new FileInvalidException();
		}

		/// <summary>
		/// Builds the whole document in memory, then overwrites the file and adds a checksum to it;
		/// any failure there is rethrown as a plain Exception.
		/// </summary>
		protected void StoreToXML(string filename)
		{
			bool anyError = false;

			XmlDocument doc = new XmlDocument();
			XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", null, null);
			doc.AppendChild(decl);
			
			XmlElement root = doc.CreateElement(MultiSetPACController.DOCUMENT_ELEMENT_NAME_v5_2);
			doc.AppendChild(root);
            // bool.ToString writes True or False, which Boolean.Parse in LoadFromXML reads back.
            root.SetAttribute(GROUP_AUTHORIZATION_ATTRIBUTE_NAME, this.groupAuthorizationOnOff.ToString());
			foreach(GroupValue gv in this.groups)
			{
				XmlElement newElem = doc.CreateElement(MultiSetPACController.GROUP_ELEMENT_NAME);
				gv.Serialize(newElem);
				root.AppendChild(newElem);
			}

			try
			{
				using (System.IO.FileStream outStream = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write))
				{
					doc.Save(outStream);
				}
                CoperUtilites.AddChecksum(filename);
			}
			catch (Exception)
			{
				anyError = true;
			}

			if (anyError)
				throw new Exception("Write errors");
		}

		#region IPACController Members

		public bool IsFAXInstalled()
		{
			return true;
		}

        public bool isDataChanged
        {
            get { return this._isDataChanged; }
            set { this._isDataChanged = value; }
        }

		public void AddNewGroup(GroupValue groupvalue)
		{
			// Clear or LoadAll must run first so that model is set. The count includes the Other
			// group.
			if (this.GetGroupsCount() > model.MaxGroups)
				throw new PACControllerException(
					string.Format(ResourceService.GetString("pac_cannot_add_group_maximum_number_template"), model.MaxGroups));
            
			List<int> takenIndexes = new List<int>();

            foreach (GroupValue group in groups)
            {
                takenIndexes.Add(group.Index);
            }

            takenIndexes.Sort();

            // Picks the lowest free Index counting from 1. Indexes 1, 2, 4 give 3; indexes 1, 2, 3
            // give 4; an empty list gives 1.
            int newIndex = 0;

            int previousIndex = 0;
            foreach (int index in takenIndexes)
            {
                if (index > previousIndex + 1)
                    break;
                previousIndex = index;
            }
            newIndex = previousIndex + 1;

            // The caller's object receives the new Index, but a clone is stored, so later changes
            // by the caller do not reach the list.
            groupvalue.Index = newIndex;

            this.groups.Add((GroupValue)groupvalue.Clone());
		}

		public void AddNewGroupAndSendGet(GroupValue groupvalue)
		{
			this.AddNewGroup(groupvalue);
		}

		/// <summary>
		/// When no group has this Index, AddNewGroup adds the value under a newly chosen Index in
		/// place of its own.
		/// </summary>
		public void AddNewOrEditExistingGroup(GroupValue groupvalue)
		{
			int i = 0;
			foreach (GroupValue checkedGroup in groups)
			{
				if (checkedGroup.Index == groupvalue.Index)
				{
					this.groups[this.groups.IndexOf(checkedGroup)] = (GroupValue)groupvalue.Clone();
					return;
				}
				i++;
			}

			this.AddNewGroup(groupvalue);
		}

		public void EditGroup(GroupValue groupvalue)
		{
			int i = 0;
			foreach (GroupValue checkedGroup in groups)
			{
                if (checkedGroup.Index == groupvalue.Index)
				{
					this.groups[this.groups.IndexOf(checkedGroup)] = (GroupValue)groupvalue.Clone();
					return;
				}
				i++;
			}

			// The message shows Id, although the search compares Index.
			throw new PACControllerException(
				string.Format(ResourceService.GetString("pac_cannot_find_group_template"), groupvalue.Id));
		}

		/// <summary>
		/// Returning right after Remove matters, because continuing a foreach over a changed
		/// List&lt;T&gt; throws InvalidOperationException.
		/// </summary>
		public void RemoveGroup(GroupValue groupvalue)
		{
			foreach (GroupValue checkedGroup in groups)
			{
                if (checkedGroup.Index == groupvalue.Index)
				{
					this.groups.Remove(checkedGroup);
					return;
				}
			}

			throw new PACControllerException(
				string.Format(ResourceService.GetString("pac_cannot_find_group_template"), groupvalue.Id));
		}

		/// <summary>
		/// The argument is compared with Index, not Id.
		/// </summary>
		public GroupValue GetGroup(int id)
		{
			foreach (GroupValue checkedGroup in groups)
			{
				if (checkedGroup.Index == id)
					return (GroupValue)checkedGroup.Clone();
			}

			throw new PACControllerException(ResourceService.GetString("pac_cannot_find_group"));
		}

        /// <summary>
        /// index is a position in the list, not the Index property, and isTOC is ignored; a
        /// position out of range throws ArgumentOutOfRangeException.
        /// </summary>
        public GroupValue GetGroupByIndex(int index,bool isTOC)
        {
            return (GroupValue)this.groups[index].Clone();
        }

		public int GetGroupsCount()
		{
			return this.groups.Count;
		}

		public PACModel GetModel()
		{
			return this.model;
		}

        public bool GetGroupAuthorizationOnOff()
        {
            return this.groupAuthorizationOnOff;
        }

        public void SetGroupAuthorizationOnOff(bool value)
        {
            this.groupAuthorizationOnOff = value;
        }

        /// <summary>
        /// Settings and security values are cloned on both get and set, so callers never share the
        /// stored instance. GetSecurityModel, by contrast, returns its instance directly.
        /// </summary>
        public SecurityValue GetSettingsValue()
        {
            return (SecurityValue)this.settings.Clone();
        }

        public void SetSettingsValue(SecurityValue settingsValue)
        {
            this.settings = (SecurityValue)settingsValue.Clone();
        }

		public void Submit()
		{
		}

		public void UnlockSecurity()
		{
		}

		public void LockSecurity()
		{
		}

		public void SetIgnoreLock(bool pIgnoreLock)
		{
		}

		/// <summary>
		/// Resets to an empty state: a blank model, only the Other group (Id 0, Index 1),
		/// authorization off, and new settings and security objects.
		/// </summary>
		public void Clear()
		{
			this.model = new PACModel();
			
			this.groups.Clear();
            GroupValue currentGroup = new GroupValue();
            currentGroup.Id = 0;
            currentGroup.IsOther = true;
            currentGroup.Index = 1;
            currentGroup.Name = GroupValue.pac_group_Other;
            this.groups.Add(currentGroup);
            this.groupAuthorizationOnOff = false;

            this.settings = new SecurityValue();
			this.securityModel = new SecurityModel();
			this.security = new SecurityValue();
		}

        /// <summary>
        /// Orders groups by Id and renumbers Index from 1. For example, Ids 0, 5, 3 end up ordered
        /// 0, 3, 5 with Indexes 1, 2, 3. List.Sort is not stable, so groups with equal Ids may
        /// swap.
        /// </summary>
        public void Reinitialize()
        {
            this.groups.Sort(delegate(GroupValue x, GroupValue y)
            {
                return x.Id.CompareTo(y.Id);
            });
			
            int i = 1;
            foreach (GroupValue group in this.groups)
            {
                group.Index = i;
                i++;
            }
        }

        public SecurityModel GetSecurityModel()
		{
			return this.securityModel;
		}

		public string SetSecurityValue(SecurityValue securityValue)
		{
			this.security = (SecurityValue)securityValue.Clone();
			return null;
		}

		public SecurityValue GetSecurityValue()
		{
			return (SecurityValue)security.Clone();
		}

        public void WakeUp()
        {

        }
		#endregion

	}
}
