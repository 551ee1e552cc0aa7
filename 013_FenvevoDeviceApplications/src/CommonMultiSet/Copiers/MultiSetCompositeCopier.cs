/*
 * Combines several settings copiers into one copier that can write to groups of devices or to a
 * file. The Set...GroupsAndCopiers methods create fresh copier instances for each group and keep
 * those the destination supports. They store them in groupsCopiers and pass their services to the
 * composite service. PreCopy, IsRestartNeedForAcceptSettings and the initialization checks all
 * walk groupsCopiers, so one of those Set methods must run first. _saveToFile, set by
 * SetDestinationFile and cleared by SetDestinationDevices, picks the progress window layout, and
 * SourceFileFilter merges the selected copiers' dialog filters into one string.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Gui.CompositeCopierView;

using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    public class MultiSetCompositeCopier : AddableMultiSetUIService, IAddableSettingsCopier
    {
        /// <summary>
        /// True after SetDestinationFile got a non-null name; it switches the loading windows to
        /// the file titles and the file column layout.
        /// </summary>
        private bool _saveToFile = false;
        /// <summary>
        /// Stored by reference by the dictionary overload of SetDevicesGroupsAndCopiers.
        /// </summary>
        private Dictionary<string, List<string>> _groupsTargetDeviceIDs;
        /// <summary>
        /// The copiers as passed in, used as templates: the group entries are new instances of
        /// their types, while the file filters and IsAnyCopierSupportDeletePrevios read this list
        /// itself.
        /// </summary>
        private List<IMultiSetCopier> _selectedCopiers;
        /// <summary>
        /// Maps each group key to the copier instances kept for that group; it is null until a
        /// Set...GroupsAndCopiers method runs, and every loop over it below needs it set.
        /// </summary>
        private Dictionary<string, List<IMultiSetCopier>>  groupsCopiers;
        private IGroupSettingsEditor viewAndEditor = new SelectSettingForViewDlg();
        private bool _isDataChanged = false;

        public override bool isDataChanged
        {
            get
            {
                return _isDataChanged;
            }
            set
            {
                _isDataChanged = value;
            }
        }

        /// <summary>
        /// Builds one group for file output with no target devices. Its key is the base model name,
        /// or an empty string when that name is empty.
        /// </summary>
        public void SetEmptyGroupsAndCopiers(string baseModelName, List<IMultiSetCopier> selectedCopiers)
        {
            groupsCopiers = new Dictionary<string, List<IMultiSetCopier>>();

            _selectedCopiers = selectedCopiers;
            // New instances are made only from the copiers' types, so no state of the passed
            // copiers carries over; a null or empty base model name leaves the destination type
            // null.
            List<IMultiSetCopier> cCopiers = DeepCopy<IMultiSetCopier>(selectedCopiers);
            string valueStr = null;
            if (!String.IsNullOrEmpty(baseModelName))
                valueStr = baseModelName;
            List<IMultiSetCopier> cpoiersForLoad = new List<IMultiSetCopier>();
            // Each copier gets the destination type, and on every pass the supported list is
            // rebuilt from all copies; the list left after the last pass is the one stored.
            foreach (IMultiSetCopier copier in cCopiers)
            {
                copier.SetDestinationType(valueStr);
                cpoiersForLoad = new List<IMultiSetCopier>();
                foreach (IMultiSetCopier copier2 in cCopiers)
                    if (copier2.IsSupportedByDestination)
                        cpoiersForLoad.Add(copier2);
            }
            // A null type is stored under the empty-string key, so the single group always has a
            // non-null key.
            groupsCopiers.Add(valueStr ?? String.Empty, cpoiersForLoad);

            (MultiSetService as CompositeSettingsService).SetDeviceGroupsAndCopiers( 
                GetServicesFromCopiers(groupsCopiers));
        }

        /// <summary>
        /// Replaces groupsCopiers with one entry per group key, then passes the matching services
        /// to the composite service; the given dictionary and list are kept by reference.
        /// </summary>
        public void SetDevicesGroupsAndCopiers(Dictionary<string, List<string>> groupsTargetDeviceIDs, List<IMultiSetCopier> selectedCopiers)
        {
            _groupsTargetDeviceIDs = groupsTargetDeviceIDs;
            _selectedCopiers = selectedCopiers;
            groupsCopiers = new Dictionary<string, List<IMultiSetCopier>>();
            foreach (KeyValuePair<string, List<string>> pair in groupsTargetDeviceIDs)
            {
                // Each group gets its own fresh instances, so destination settings made for one
                // group don't reach another.
                List<IMultiSetCopier> cCopiers = DeepCopy<IMultiSetCopier>(selectedCopiers);
                foreach(IMultiSetCopier copier in cCopiers)
                {
                    string modelName = null;
                    // A null device list skips the property lookups and the device assignment, and
                    // the copier's destination type is set to null.
                    if (pair.Value != null)
                    {
                        // Only the first device ID is read, so its model name stands for the whole
                        // group; an empty list throws ArgumentOutOfRangeException here.
                        modelName = CoperUtilites.GetInfoProperty(pair.Value[0], "MODEL_NAME");
                        string baseModelName = CoperUtilites.GetInfoProperty(pair.Value[0], "BASE_MODEL_NAME");
                            
                        // A non-empty BASE_MODEL_NAME wins over MODEL_NAME, e.g. model X with base
                        // Y sets destination type Y.
                        if (!String.IsNullOrEmpty(baseModelName))
                            modelName = baseModelName;
                        copier.SetDestinationDevices(pair.Value);
                    }
                    copier.SetDestinationType(modelName);
                }
                // Filtering runs only after SetDestinationType has been called on every copy; a
                // group whose copies all report unsupported keeps an empty list.
                List<IMultiSetCopier> cpoiersForLoad = new List<IMultiSetCopier>();
                foreach (IMultiSetCopier copier in cCopiers)
                {
                    if (copier.IsSupportedByDestination)
                        cpoiersForLoad.Add(copier);
                }
                groupsCopiers[pair.Key] = cpoiersForLoad;
            }
            (MultiSetService as CompositeSettingsService).SetDeviceGroupsAndCopiers(
                GetServicesFromCopiers(groupsCopiers));
        }

        /// <summary>
        /// Wraps one group in a dictionary and defers to the dictionary overload, so the same rules
        /// on the device list apply.
        /// </summary>
        public void SetDevicesGroupsAndCopiers(string groupName, List<string> targetDeiviceIDs, List<IMultiSetCopier> selectedCopiers)
        {
            Dictionary<string, List<string>> groupsTargetDeviceIDs = new Dictionary<string, List<String>>();
            groupsTargetDeviceIDs[groupName] = targetDeiviceIDs;
            SetDevicesGroupsAndCopiers(groupsTargetDeviceIDs, selectedCopiers);
        }

        /// <summary>
        /// The title and result columns follow _saveToFile, so SetDestinationFile or
        /// SetDestinationDevices must be called before this window is set up to get the matching
        /// layout.
        /// </summary>
        protected override void InitCopyLoadingWindow(LoadingWindow loadingWindow)
        {
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            loadingWindow.StartPosition = FormStartPosition.CenterParent;
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);

            if (_saveToFile)
            {
                loadingWindow.Text = LocalizeManager.GetLocalized("settingDataToFile");
                CoperUtilites.SetProgressFileColumns(loadingWindow);
            }
            else
            {
                loadingWindow.Text = LocalizeManager.GetLocalized("tool_multiset_prop");
                CoperUtilites.SetProgressStandardColumns(loadingWindow);
            }

        }

        /// <summary>
        /// Uses the same header, progress style and cancel setup as the copy window, but the title
        /// is always the loading text; only the column layout depends on _saveToFile.
        /// </summary>
        protected override void InitSetSourceDeviceWindow(LoadingWindow loadingWindow)
        {
            loadingWindow.Text = LocalizeManager.GetLocalized("loading");
            loadingWindow.StartPosition = FormStartPosition.CenterParent;
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);
            if (_saveToFile)
            {
                CoperUtilites.SetProgressFileColumns(loadingWindow);
            }
            else
            {
                CoperUtilites.SetProgressStandardColumns(loadingWindow);
            }
        }

        /// <summary>
        /// Always uses the file column layout and, unlike the other two windows, leaves the
        /// progress style as the window has it.
        /// </summary>
        protected override void InitSetSourceFileWindow(LoadingWindow loadingWindow)
        {
            loadingWindow.Text = LocalizeManager.GetLocalized("loading");
            loadingWindow.StartPosition = FormStartPosition.CenterParent;
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            loadingWindow.IsCloseOnCancel(true);
            CoperUtilites.SetProgressFileColumns(loadingWindow);
        }

        #region properties

        public List<IMultiSetCopier> SelectedCopiers
        {
            get { return _selectedCopiers; }
            set { _selectedCopiers = value; }
        }

        public Dictionary<string, List<IMultiSetCopier>> GroupsCopiers
        {
            get { return groupsCopiers; }
            set { groupsCopiers = value; }
        }

        /// <summary>
        /// With exactly one selected copier its own filter is used; zero or several copiers get the
        /// localized zip filter.
        /// </summary>
        public override string DestinationFileFilter
        {
            get
            {
                if (_selectedCopiers.Count == 1) // only one copier selected
                    return _selectedCopiers[0].DestinationFileFilter;
                else
                    return LocalizeManager.GetLocalized("MsZipFileFilter");
            }
        }
        
        #endregion

        #region some functions
        
        /// <summary>
        /// Sets destination file. Provided file name should contain valid 
        /// file name extension.
        /// </summary>
        /// <param name="fileName">File name used to save settings.</param>
        public override void SetDestinationFile(string fileName)
        {
            // A null name leaves file mode, so the same call can switch the copier back to device
            // output.
            if (fileName != null) _saveToFile = true;
            else _saveToFile = false;
            base.SetDestinationFile(fileName);
        }

        /// <summary>
        /// Sets source devices against which this service should process its operations
        /// </summary>
        /// <param name="deviceIds">IEnumerable of device IDs to process</param>
        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            _saveToFile = false;
            base.SetDestinationDevices(deviceIds);
        }

        /// <summary>
        /// Creates the composite service type that the group, authentication and delete-previous
        /// members cast MultiSetService to.
        /// </summary>
        protected override IMultiSetService GetMultiSetService()
        {
            return new CompositeSettingsService();
        }

        #region SourceFileFilter Creation

        /// <summary>
        /// The composite filter comes first, then each selected copier's filter, which is passed
        /// through localization as a key; the merge drops repeats and may add an all-supported
        /// entry.
        /// </summary>
        public override string SourceFileFilter
        {
            get
            {
                List<string> filters = new List<string>();
                filters.Add(LocalizeManager.GetLocalized("MsMultiSetCompositeCopierFileFilter"));

                foreach (IMultiSetCopier copier in _selectedCopiers)
                    filters.Add(LocalizeManager.GetLocalized(copier.SourceFileFilter));

                return MergeSorceFileFilters(filters);
            }
        }

        /// <summary>
        /// Parses every filter string into name and extension pairs, merges them and rebuilds one
        /// dialog filter string.
        /// </summary>
        private string MergeSorceFileFilters(List<string>filters)
        {
            List<KeyValuePair<string, string[]>> parsed = new List<KeyValuePair<string, string[]>>();
            foreach (string filter in filters)
            {
                ParseFilter(filter, parsed);
            }

            List<string> allSupported = null;
            parsed = MergeParsedFilters(parsed, out allSupported);

            return CombineParsedFilters(parsed, allSupported);
        }

        /// <summary>
        /// Writes each pair as name, bar, its extensions each followed by a semicolon, then a bar.
        /// Example: pairs (A, [*.a]) and (B, [*.b, *.c]) give A|*.a;|B|*.b;*.c;| and then, because
        /// there are two pairs, the localized all-supported name, a bar and *.a;*.b;*.c;.
        /// </summary>
        private string CombineParsedFilters(List<KeyValuePair<string, string[]>> filters, List<string> allSupported)
        {
            string result = string.Empty;
            string concatedExt = string.Empty;
            foreach (KeyValuePair<string, string[]> pair in filters)
            {
                result = result + pair.Key + "|";
                concatedExt = string.Empty;
                foreach (string ext in pair.Value)
                    concatedExt = concatedExt + ext + ";";

                result = result + concatedExt + "|";
            }

            // The all-supported entry is added only when more than one filter survived the merge,
            // so with a single filter the string ends with a bar.
            if (filters.Count > 1)
            {
                result = result + LocalizeManager.GetLocalized("MsAllSupportedFileFilter") + "|";
                foreach (string ext in allSupported)
                {
                    result = result + ext + ";";
                }
            }

            return result;
        }

        /// <summary>
        /// Keeps a pair when it brings at least one extension not yet seen or when its name is not
        /// yet in the result, both compared ignoring case; otherwise the pair is dropped as a
        /// repeat. allSupported collects every kept extension once, in first-seen order.
        /// </summary>
        private List<KeyValuePair<string, string[]>> MergeParsedFilters(List<KeyValuePair<string, string[]>> parsed, out List<string> allSupported)
        {
            List<KeyValuePair<string, string[]>> result = new List<KeyValuePair<string, string[]>>();
            List<string> all = new List<string>();

            List<string> exts;
            bool needAdd;

            foreach (KeyValuePair<string, string[]> pair in parsed)
            {
                exts = new List<string>(pair.Value);

                needAdd = false;
                // Example: after (Images, [*.png]), a pair (IMAGES, [*.PNG]) is dropped, but
                // (Images, [*.png, *.jpg]) is kept because *.jpg is new, even though the name
                // repeats.
                foreach (string ext in exts)
                    if (NotInFilters(ext, all) || !ResultContainSuchName(result, pair))
                    {
                        needAdd = true;
                        break;
                    }
                if (needAdd)
                {
                    AddAll(all, exts);
                    result.Add(pair);
                }
            }

            allSupported = all;
            return result;
        }

        /// <summary>
        /// Names match when their current-culture lower-case forms compare equal.
        /// </summary>
        private bool ResultContainSuchName(List<KeyValuePair<string, string[]>> result, KeyValuePair<string, string[]> pair)
        {
            foreach (KeyValuePair<string, string[]> item in result)
                if (pair.Key.ToLower().CompareTo(item.Key.ToLower()) == 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Appends only the entries of parsedFilters that BaseFilters lacks, so repeats within one
        /// pair also collapse to one.
        /// </summary>
        private void AddAll(List<string> BaseFilters, List<string> parsedFilters)
        {
            foreach (string filter in parsedFilters)
                if (NotInFilters(filter, BaseFilters))
                    BaseFilters.Add(filter);
        }

        private bool NotInFilters(string filter, List<string> filters)
        {
            foreach (string f in filters)
                if(filter.ToLower().CompareTo(f.ToLower()) == 0)
                    return false;
            return true;
        }

        private void ParseFilter(string filter, List<KeyValuePair<string, string[]>> result)
        {//filter = "name|ext1;|name2|ext2;ext3|"
            string[] fStrings = filter.Split('|');
            // Reads the pieces two at a time as name and extensions; a trailing odd piece, such as
            // the empty one after a closing bar, is skipped. Example: A|*.a|B|*.b;*.c splits into
            // four pieces and gives (A, [*.a]) and (B, [*.b, *.c]).
            for (int i = 0; i < fStrings.Length - 1; i += 2)
            {
                string name = fStrings[i];
                string exts = fStrings[i + 1];
                KeyValuePair<string, string[]> pair = 
                    new KeyValuePair<string, string[]>(name, exts.Split(';'));
                result.Add(pair);
            }
        }
        #endregion

        /// <summary>
        /// Opens the editor on the first group's copiers; with no groups, SingleGroup throws.
        /// </summary>
        public override void ViewAndEdit()
        {
            viewAndEditor.ViewAndEditSettings(SingleGroup.Value);
        }
        
        /// <summary>
        /// Folds the restart need of every initialized copier in every group through
        /// GetMostPriority, starting from NO, so uninitialized copiers and an empty set of groups
        /// give NO.
        /// </summary>
        public override RebootOptionEnum IsRestartNeedForAcceptSettings()
        {
            RebootOptionEnum isNeedRestartAll = RebootOptionEnum.NO;
            foreach (KeyValuePair<string, List<IMultiSetCopier>> pair in groupsCopiers)
                foreach (IMultiSetCopier copier in pair.Value)
                    if (copier.IsServiceInitialized)
                        isNeedRestartAll = GetMostPriority(isNeedRestartAll, copier.IsRestartNeedForAcceptSettings());
            return isNeedRestartAll;
        }

        /// <summary>
        /// True only when every copier in every group is initialized; with no groups, or only empty
        /// ones, it is also true.
        /// </summary>
        public override bool IsServiceInitialized
        {
            get
            {
                foreach (KeyValuePair<string, List<IMultiSetCopier>> pair in groupsCopiers)
                    foreach (IMultiSetCopier copier in pair.Value)
                        if (!copier.IsServiceInitialized)
                            return false;
               
                return true;            
            }
        }

        /// <summary>
        /// True as soon as one copier in any group is initialized; false when there are no copiers.
        /// </summary>
        public override bool IsAtLeastOneServiceInitialized
        {
            get
            {
                foreach (KeyValuePair<string, List<IMultiSetCopier>> pair in groupsCopiers)
                    foreach (IMultiSetCopier copier in pair.Value)
                        if (copier.IsServiceInitialized)
                            return true;

                return false;
            }
        }

        public override bool CreateEmptyServiceIfNotExist()
        {
            bool returnVal = true;
            // Every copier is asked, even after one fails, and the result is false if any of them
            // returned false.
            foreach (KeyValuePair<string, List<IMultiSetCopier>> pair in groupsCopiers)
                foreach (IMultiSetCopier copier in pair.Value)
                    returnVal = !copier.CreateEmptyServiceIfNotExist() ? false : returnVal;

            return returnVal;
        }

        /// <summary>
        /// Combines the groups' restart needs once, asks or warns the user, then passes the same
        /// answer to every copier before its own PreCopy.
        /// </summary>
        public override void PreCopy()
        {
            RebootOptionEnum isNeedRestartAll = IsRestartNeedForAcceptSettings();
            bool rebootOptionForDevice = false;
            switch (isNeedRestartAll)
            {
                // Only the AUTO cases ask a yes/no question and can set the restart flag; a Yes
                // answer makes every copier restart.
                case RebootOptionEnum.DEVICE_AUTO:
                    // Right-to-left UI cultures get right-aligned, RTL-reading message boxes; the
                    // text and buttons are otherwise the same.
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        rebootOptionForDevice = MessageBox.Show(LocalizeManager.GetLocalized("mes_question_to_restart_the_device"),
                        LocalizeManager.GetLocalized("tool_multiset_prop"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading) == System.Windows.Forms.DialogResult.Yes;
                    else
                        rebootOptionForDevice = MessageBox.Show(LocalizeManager.GetLocalized("mes_question_to_restart_the_device"),
                        LocalizeManager.GetLocalized("tool_multiset_prop"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes;
                    break;
                case RebootOptionEnum.NETWORK_AUTO:
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        rebootOptionForDevice = MessageBox.Show(LocalizeManager.GetLocalized("restart_network_required"),
                        LocalizeManager.GetLocalized("tool_multiset_prop"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading) == System.Windows.Forms.DialogResult.Yes;
                    else
                        rebootOptionForDevice = MessageBox.Show(LocalizeManager.GetLocalized("restart_network_required"),
                        LocalizeManager.GetLocalized("tool_multiset_prop"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes;
                    break;
                // The YES cases only show a warning with an OK button, so the flag stays false for
                // them.
                case RebootOptionEnum.DEVICE_YES:
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        System.Windows.Forms.MessageBox.Show(
                           LocalizeManager.GetLocalized("mes_restart_to_apply"),
                           LocalizeManager.GetLocalized("tool_multiset_prop"),
                           System.Windows.Forms.MessageBoxButtons.OK,
                           System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    else
                        System.Windows.Forms.MessageBox.Show(
                           LocalizeManager.GetLocalized("mes_restart_to_apply"),
                           LocalizeManager.GetLocalized("tool_multiset_prop"),
                           System.Windows.Forms.MessageBoxButtons.OK,
                           System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case RebootOptionEnum.NETWORK_YES:
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        System.Windows.Forms.MessageBox.Show(
                           LocalizeManager.GetLocalized("RebootWarning"),
                           LocalizeManager.GetLocalized("tool_multiset_prop"),
                           System.Windows.Forms.MessageBoxButtons.OK,
                           System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    else
                        System.Windows.Forms.MessageBox.Show(
                           LocalizeManager.GetLocalized("RebootWarning"),
                           LocalizeManager.GetLocalized("tool_multiset_prop"),
                           System.Windows.Forms.MessageBoxButtons.OK,
                           System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case RebootOptionEnum.NO:
                    break;
                default:
                    break;
            }

            // The flag is set before each copier's PreCopy so that the call sees the user's
            // answer.
            foreach (KeyValuePair<string, List<IMultiSetCopier>> pair in groupsCopiers)
                foreach (IMultiSetCopier copier in pair.Value)
                {
                    copier.IsRestartDevice = rebootOptionForDevice;
                    copier.PreCopy();
                }
        }

        /// <summary>
        /// Reads the authentication result held by the composite service.
        /// </summary>
        public GuiCheckLogin.AuthenticationResult getAuthenticationResult() {
            return  (MultiSetService as CompositeSettingsService).AuthenticationResult;
        }

        /// <summary>
        /// Reads false and ignores writes when the service is not a CompositeSettingsService.
        /// </summary>
        public bool DeletePreviousSettings
        {
            get
            {
                if (MultiSetService is CompositeSettingsService)
                    return (MultiSetService as CompositeSettingsService).DeletePreviousSettings;
                else
                    return false;
            }
            set
            {
                if (MultiSetService is CompositeSettingsService) 
                    ((CompositeSettingsService)MultiSetService).DeletePreviousSettings = value;
            }
        }

        /// <summary>
        /// Checks the passed-in copiers, not the group copies, for any that also implement
        /// IAddableSettingsCopier; false for an empty list.
        /// </summary>
        public bool IsAnyCopierSupportDeletePrevios()
        {
            foreach (IMultiSetCopier copier in _selectedCopiers)
                if (copier is IAddableSettingsCopier)
                    return true;
            return false;
        }

        /// <summary>
        /// Goes straight to the service's flag, unlike PreCopy, which sets the flag on each group
        /// copier.
        /// </summary>
        public bool IsRestartDevice
        {
            get
            {
                return MultiSetService.IsRestartDevice;
            }
            set
            {
                MultiSetService.IsRestartDevice = value;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Returns whichever entry the dictionary enumerates first; with several groups the others
        /// are ignored.
        /// </summary>
        private KeyValuePair<string, List<IMultiSetCopier>> SingleGroup
        {
            get
            {
                foreach (KeyValuePair<string, List<IMultiSetCopier>> pair in groupsCopiers)
                    return pair;
                throw new ArgumentException("SingleGroup called when groupsCopiers doesn't contain any items");
            }
        }

        /// <summary>
        /// Each copier must derive from MultiSetCopier, or the cast yields null and the access
        /// throws.
        /// </summary>
        private IMultiSetService GetService(IMultiSetCopier copier)
        {            
            return (copier as MultiSetCopier).MultiSetService;
        }

        private List<IMultiSetService> GetServiceList(List<IMultiSetCopier> copiersList)
        {
            List<IMultiSetService> retrunVal = new List<IMultiSetService>();
            foreach (IMultiSetCopier copier in copiersList)
                retrunVal.Add(GetService(copier));
            return retrunVal;
        }

        /// <summary>
        /// Builds a dictionary with the same keys, mapping each group's copiers to their services
        /// in list order.
        /// </summary>
        private Dictionary<string, List<IMultiSetService>> GetServicesFromCopiers(Dictionary<string, List<IMultiSetCopier>> copierDict)
        {
            Dictionary<string, List<IMultiSetService>> retrunDict = new Dictionary<string, List<IMultiSetService>>();
            foreach (KeyValuePair<string, List<IMultiSetCopier>> pair in copierDict)
                retrunDict[pair.Key] = GetServiceList(pair.Value);
            return retrunDict;
        }

        /// <summary>
        /// Creates a new instance of each item's runtime type through its parameterless constructor
        /// instead of copying state; an item whose type can't be created this way, or a null item,
        /// is left out silently, so the result can be shorter than the input.
        /// </summary>
        private List<T> DeepCopy<T>(List<T> itemList) where T : class
        {
            List<T> returnList = new List<T>();
            foreach (T item in itemList)  
            {
                try
                {
                    Type tItem = item.GetType();
                    T retItem = System.Activator.CreateInstance(tItem) as T;
                    if (retItem != null)
                        returnList.Add(retItem);
                }
                catch { }
            }
            return returnList;
        }

        private bool AnyEqualTo(RebootOptionEnum first, RebootOptionEnum second, RebootOptionEnum equality)
        {
            return (first == equality || second == equality);
        }

        /// <summary>
        /// Picks the stronger restart need: DEVICE_YES over NETWORK_YES over DEVICE_AUTO over
        /// NETWORK_AUTO over NO. One pair is special: NETWORK_YES with DEVICE_AUTO gives
        /// DEVICE_YES. Example: folding NO, NETWORK_AUTO, DEVICE_AUTO, NETWORK_YES yields
        /// NETWORK_AUTO, then DEVICE_AUTO, then DEVICE_YES. Any other value falls through to NO.
        /// </summary>
        private RebootOptionEnum GetMostPriority(RebootOptionEnum first, RebootOptionEnum second)
        {
            if ((first == RebootOptionEnum.NETWORK_YES && second == RebootOptionEnum.DEVICE_AUTO) ||
               (second == RebootOptionEnum.NETWORK_YES && first == RebootOptionEnum.DEVICE_AUTO))
                return RebootOptionEnum.DEVICE_YES;
            else if (AnyEqualTo(first, second, RebootOptionEnum.DEVICE_YES))
                return RebootOptionEnum.DEVICE_YES;
            else if (AnyEqualTo(first, second, RebootOptionEnum.NETWORK_YES))
                return RebootOptionEnum.NETWORK_YES;
            else if (AnyEqualTo(first, second, RebootOptionEnum.DEVICE_AUTO))
                return RebootOptionEnum.DEVICE_AUTO;
            else if (AnyEqualTo(first, second, RebootOptionEnum.NETWORK_AUTO))
                return RebootOptionEnum.NETWORK_AUTO;
            else if (AnyEqualTo(first, second, RebootOptionEnum.NO))
                return RebootOptionEnum.NO; 
            else return RebootOptionEnum.NO;
        }
        #endregion
    }
}
