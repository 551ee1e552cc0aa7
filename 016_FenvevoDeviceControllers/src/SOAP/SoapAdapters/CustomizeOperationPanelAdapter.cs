using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Convertors;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.SOAP.ApplicationManagement;
using Fenvevo.Device.Controllers.SOAP.Authentication;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;
using Fenvevo.Device.Controllers.SoapServices.SoapWrappers;
using log4net;

namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters
{
    /// <summary>
    /// Adapter for the panel_setting SOAP service. It reads and writes the home-menu button layout
    /// and translates between device IDs and display names for programs, workflows and
    /// applications. Set UserToken before calling either public method, because the wrappers are
    /// created with whatever token exists at construction time.
    /// </summary>
    public sealed class CustomizeOperationPanelAdapter : SoapClientService, IMultisetAdjustable
    {
        private readonly PanelProgramSoapWrapper _panelProgramSoapWrapper;
        private readonly HyPasApplicationSoapWrapper _hyPasApplicationSoapWrapper;
        private readonly WorkflowEntrySoapWrapper _workflowSoapWrapper;
        private USERTOKEN_ENTRY _userToken;

        public USERTOKEN_ENTRY UserToken
        {
            get { return _userToken; }
            set
            {
                _userToken = value;
                UserTokenChanged(value);
            }
        }

        /// <summary>
        /// Flag indicating whether this is the multiset operation
        /// </summary>
        public bool IsMultiset { get; set; }

        private readonly ILog _logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The wrappers share this service's Url and Timeout. The token is still unset at this
        /// point and only reaches them through the UserToken setter.
        /// </summary>
        public CustomizeOperationPanelAdapter()
            : base("http://127.0.0.1:9090/ws/km-wsdl/setting/panel_setting")
        {
            _panelProgramSoapWrapper = new PanelProgramSoapWrapper(UserToken, Url, Timeout);
            _hyPasApplicationSoapWrapper = new HyPasApplicationSoapWrapper(UserToken, Url, Timeout);
            _workflowSoapWrapper = new WorkflowEntrySoapWrapper(UserToken, Url, Timeout);
        }

        /// <summary>
        /// This pushes the new token, and the Url currently in effect, to all three wrappers so
        /// they authenticate against the same endpoint.
        /// </summary>
        private void UserTokenChanged(USERTOKEN_ENTRY token)
        {
            _panelProgramSoapWrapper.UserToken = token;
            _panelProgramSoapWrapper.Url = Url;

            _hyPasApplicationSoapWrapper.UserToken = token;
            _hyPasApplicationSoapWrapper.Url = Url;


            _workflowSoapWrapper.UserToken = token;
            _workflowSoapWrapper.Url = Url;
        }

        #region "get_customize_operation_panel_settings" confirmation methods

        private FunctionalityItemCollection GetRegisteredItemsInPanelHomeMenu(get_customize_operation_panel_settingsResponse response)
        {
            _logger.DebugFormat("GetRegisteredItemsInPanelHomeMenu started");
            FunctionalityItemCollection result = null;
            try
            {
                FunctionalityItemCollection functionButtons = new FunctionalityItemCollection();
                ObtainRegisteredMenuItems(functionButtons, response);
                // The order matters. Registered items must be in the collection before
                // capabilities are merged, so the duplicate check there can skip them. Names are
                // filled in only after both lists are merged, so available but unregistered
                // buttons also get names.
                ObtainMenuItemCapabilities(functionButtons);
                FillProgramNameById(functionButtons);
                FillWorkflowNameById(functionButtons);
                FillApplicationNameById(functionButtons);
                result = functionButtons;
            }
            catch (Exception ex)
            {
                _logger.Error("GetRegisteredItemsInPanelHomeMenu", ex);
                _logger.Error("GetRegisteredItemsInPanelHomeMenu. StackTrace: " + ex.StackTrace);
                // The exception is rethrown after logging, so the public method logs it again and
                // the caller still sees the original exception.
                throw;
            }
            finally
            {
                // This runs on failure as well, and then logs a null collection.
                _logger.DebugFormat("GetRegisteredItemsInPanelHomeMenu finished. Collection: {0}", result);
            }
            return result;
        }

        private void ObtainRegisteredMenuItems(FunctionalityItemCollection functionButtons, get_customize_operation_panel_settingsResponse response)
        {
            HOME_MENU_ITEM_INFORMATION_ENTRY entries = _panelProgramSoapWrapper.GetPanelHomeMenuItem();

            if (entries != null
                && entries.main_functionality_area != null)
            {
                int additionalApplicationsCount = 0;

                // The capacity starts at a fixed base of 40, and line 125 raises it by one for
                // each registered optional or APPLICATION button. For example, 2 optional buttons
                // and 3 applications give 40 + 5 = 45. When there are no entries or no main area,
                // TotalCount is not set here.
                functionButtons.TotalCount = 40;

                foreach (HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY item in entries.main_functionality_area)
                {
                    // Converted items that are not HomeMenuMainFunctionalityAreaItem become null
                    // and are skipped, so they are not counted either.
                    HomeMenuMainFunctionalityAreaItem functionalityItem = HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR.GetInstance().Vo2Ui(item) as HomeMenuMainFunctionalityAreaItem;
                    if (functionalityItem != null)
                    {
                        functionalityItem.Registered = true;
                        functionalityItem.Available = true;

                        functionButtons.Add(functionalityItem);
                        if (functionalityItem.IsOptionalFunctionButton()
                            || functionalityItem.Type == HomeMenuMainFunctionalityAreaItemType.APPLICATION)
                        {
                            additionalApplicationsCount++;
                        }
                    }
                }

                // This is added only after the loop, so capability-only items that
                // ObtainMenuItemCapabilities adds later never raise the total.
                functionButtons.TotalCount += additionalApplicationsCount;
            }

            if (entries != null)
            {
                // Background and utility-area settings are copied straight into the caller's
                // response as a side effect. This is why the response is passed in even though the
                // method returns nothing. If the device returns no entry at all, these fields stay
                // at their defaults.
                response.background_image = entries.background_image;
                response.background_imageSpecified = entries.background_imageSpecified;
                response.utility_area = entries.utility_area;
            }
        }

        /// <summary>
        /// Get Program name by its identificator. The reason: If multiset operation was previously executed or Program was installed from USB-media,
        /// the Program id will be unknown
        /// </summary>
        /// <param name="functionButtons">Program collection</param>
        private void FillProgramNameById(IEnumerable<HomeMenuMainFunctionalityAreaItem> functionButtons)
        {
            //Get a copy of only Programs
            HomeMenuMainFunctionalityAreaItem[] programs = functionButtons.Where(x => x.Type == HomeMenuMainFunctionalityAreaItemType.PROGRAM).ToArray();
            //If there are no Programs after filtering - skip this step
            if (!programs.Any())
            {
                _logger.DebugFormat("CustomizeOperationPanelAdapter.FillProgramNameById: No items with PROGRAM type. Searching panel program names by ID is skipped");
                return;
            }

            //Get Programs from the device
            List<PANEL_PROGRAM_IDENTIFICATION_ENTRY> panelProgramEntries = _panelProgramSoapWrapper.GetRecordList();
            //Go through all Programs of the copy and fill its name
            foreach (var functionButton in programs)
            {
                // Numeric device IDs are turned into invariant-culture strings and compared
                // ordinally with the button's string ID. Find returns the first match only. A
                // missing ID is logged and the button keeps its current name.
                PANEL_PROGRAM_IDENTIFICATION_ENTRY programEntry = panelProgramEntries.Find(x => string.CompareOrdinal(x.program_id.ToString(CultureInfo.InvariantCulture), functionButton.Id) == 0);
                if (programEntry != null)
                {
                    functionButton.Name = programEntry.name;
                }
                else
                {
                    _logger.ErrorFormat("CustomizeOperationPanelAdapter.FillProgramNameById: Panel program with ID={0} has not been found", functionButton.Id);
                }
            }
        }

        /// <summary>
        /// Get Workflow name by its identificator. The reason: If multiset operation was previously executed or Wizard was installed from USB-media,
        /// the Workflow id will be unknown
        /// </summary>
        /// <param name="functionButtons">Workflow collection</param>
        private void FillWorkflowNameById(IEnumerable<HomeMenuMainFunctionalityAreaItem> functionButtons)
        {
            //Get a copy of only Workflows
            HomeMenuMainFunctionalityAreaItem[] workflows = functionButtons.Where(x => x.Type == HomeMenuMainFunctionalityAreaItemType.WIZARD).ToArray();
            //If there are no Workflows after filtering - skip this step
            if (!workflows.Any())
            {
                _logger.DebugFormat("CustomizeOperationPanelAdapter.FillWorkflowNameById: No items with WIZARD type. Searching panel workflow name by ID is skipped");
                return;
            }

            //Get Workflows from the device
            List<WORKFLOW_COMMON_ENTRY> workflowEntries = _workflowSoapWrapper.GetRecordList();
            //Go through all Workflows of the copy and fill its name
            foreach (var functionButton in workflows)
            {
                // The lookup mirrors FillProgramNameById. It checks every button that the filter
                // above selected against the device workflow list.
                WORKFLOW_COMMON_ENTRY workflowEntry = workflowEntries.Find(x => string.CompareOrdinal(x.id.ToString(CultureInfo.InvariantCulture), functionButton.Id) == 0);
                if (workflowEntry != null)
                {
                    functionButton.Name = workflowEntry.workflow_name;
                }
                else
                {
                    _logger.ErrorFormat("CustomizeOperationPanelAdapter.FillWorkflowNameById: Workflow with ID={0} has not been found", functionButton.Id);
                }
            }
        }

        /// <summary>
        /// Get HyPAS application name by its identificator. The reason: If multiset operation was previously executed or application was installed from USB-media,
        /// the application id will be unknown
        /// </summary>
        /// <param name="functionButtons">Application collection</param>
        private void FillApplicationNameById(IEnumerable<HomeMenuMainFunctionalityAreaItem> functionButtons)
        {
            //Get a copy of only Applications
            HomeMenuMainFunctionalityAreaItem[] applications = functionButtons.Where(x => x.Type == HomeMenuMainFunctionalityAreaItemType.APPLICATION).ToArray();
            //If there are no Applications after filtering - skip this step
            if (!applications.Any())
            {
                _logger.DebugFormat("CustomizeOperationPanelAdapter.FillApplicationNameById: No items with APPLICATION type. Searching HyPAS application by ID is skipped");
                return;
            }

            //Get Applications from the device
            List<HYPAS_APPLICATION_ENTRY> applicationEntries = _hyPasApplicationSoapWrapper.GetRecordList();
            //Go through all Applications of the copy and fill its name
            foreach (var functionButton in applications)
            {
                // application_number is already a string, so it is compared directly without
                // conversion.
                HYPAS_APPLICATION_ENTRY applicationEntry = applicationEntries.Find(x => string.CompareOrdinal(x.application_number, functionButton.Id) == 0);
                if (applicationEntry != null)
                {
                    functionButton.Name = applicationEntry.application_name;
                }
                else
                {
                    _logger.ErrorFormat("CustomizeOperationPanelAdapter.FillApplicationNameById: HyPAS Application with ID={0} has not been found", functionButton.Id);
                }
            }
        }

        #endregion "get_customize_operation_panel_settings" confirmation methods

        #region "set_customize_operation_panel_settings" confirmation methods

        /// <summary>
        /// Fill Program identifier for the set_customize_operation_panel_settings method.
        /// The reason: If multiset operation is being executed the Program id will be unknown
        /// </summary>
        /// <param name="functionButtons">Program collection</param>
        private void FillProgramIdByName(IEnumerable<HomeMenuMainFunctionalityAreaItem> functionButtons)
        {
            if (functionButtons == null) return;

            //Get a copy of only Programs
            List<HomeMenuMainFunctionalityAreaItem> programs = functionButtons.Where(item => item.Type == HomeMenuMainFunctionalityAreaItemType.PROGRAM).ToList();
            if (programs.Any())
            {
                //Get Programs from the device
                List<PANEL_PROGRAM_IDENTIFICATION_ENTRY> panelProgramEntries = _panelProgramSoapWrapper.GetRecordList();

                //Group the Programs names to process several programs with the same name
                List<IGrouping<string, HomeMenuMainFunctionalityAreaItem>> groupedProgramsByName = programs.GroupBy(x => x.Name).ToList();
                foreach (var groupedItem in groupedProgramsByName)
                {
                    //Find all identifiers of the Program
                    List<PANEL_PROGRAM_IDENTIFICATION_ENTRY> identifiedPrograms = panelProgramEntries.FindAll(x => string.CompareOrdinal(groupedItem.Key, x.name) == 0);
                    //If the identifier collection for the specific Program is invalid
                    bool programIsKnown = identifiedPrograms.Count >= groupedItem.Count();
                    //Just skip the Program
                    if (!programIsKnown)
                    {
                        _logger.ErrorFormat("CustomizeOperationPanelAdapter.FillProgramIdByName: Count of items with \"{0}\" name does not correspond on the target device. Expected {1}, Present {2}",
                            groupedItem.Key, groupedItem.Count(), identifiedPrograms.Count);
                        continue;
                    }

                    // Pairing is by position. The i-th button in the group takes the i-th
                    // same-named device entry, in the order the device listed them. For example,
                    // two buttons named "Scan" against device IDs 7, 9 and 12 get 7 and 9. Which
                    // button ends up with which ID depends only on list order.
                    List<HomeMenuMainFunctionalityAreaItem> items = groupedItem.ToList();
                    for (int i = 0; i < items.Count; i++)
                    {
                        items[i].Id = identifiedPrograms[i].program_id.ToString();
                        _logger.DebugFormat("CustomizeOperationPanelAdapter.FillProgramIdByName: For program \"{0}\" has been assigned {1} identifier",
                            items[i].Name, items[i].Id);
                    }
                }
            }
        }

        /// <summary>
        /// Fill Workflow identifier for the set_customize_operation_panel_settings method.
        /// The reason: If multiset operation is being executed the Workflow id will be unknown
        /// </summary>
        /// <param name="functionButtons">Workflow collection</param>
        private void FillWorkflowIdByName(IEnumerable<HomeMenuMainFunctionalityAreaItem> functionButtons)
        {
            if (functionButtons == null) return;

            //Get a copy of only Workflows
            List<HomeMenuMainFunctionalityAreaItem> programs = functionButtons.Where(item => item.Type == HomeMenuMainFunctionalityAreaItemType.WIZARD).ToList();
            if (programs.Any())
            {
                //Get Workflows from the device
                List<WORKFLOW_COMMON_ENTRY> workflowEntries = _workflowSoapWrapper.GetRecordList();

                //Group Workflow names to process several workflows with the same name
                List<IGrouping<string, HomeMenuMainFunctionalityAreaItem>> groupedWorkflowsByName = programs.GroupBy(x => x.Name).ToList();
                foreach (var groupedItem in groupedWorkflowsByName)
                {
                    //Find all identifiers of the Workflow
                    List<WORKFLOW_COMMON_ENTRY> identifiedWorkflows = workflowEntries.FindAll(x => string.CompareOrdinal(groupedItem.Key, x.workflow_name) == 0);
                    //If the identifier collection for the specific Workflow is invalid
                    bool workflowIsKnown = identifiedWorkflows.Count >= groupedItem.Count();
                    //Just skip the Workflow
                    if (!workflowIsKnown)
                    {
                        _logger.ErrorFormat("CustomizeOperationPanelAdapter.FillWorkflowIdByName: Count of items with \"{0}\" name does not correspond on the target device. Expected {1}, Present {2}",
                            groupedItem.Key, groupedItem.Count(), identifiedWorkflows.Count);
                        continue;
                    }

                    List<HomeMenuMainFunctionalityAreaItem> items = groupedItem.ToList();
                    for (int i = 0; i < items.Count; i++)
                    {
                        items[i].Id = identifiedWorkflows[i].id.ToString(CultureInfo.InvariantCulture);
                        _logger.DebugFormat("CustomizeOperationPanelAdapter.FillWorkflowIdByName: For workflow \"{0}\" has been assigned {1} identifier",
                            items[i].Name, items[i].Id);
                    }
                }
            }
        }

        /// <summary>
        /// Fill application identifier for the set_customize_operation_panel_settings method.
        /// The reason: If multiset operation is being executed the application id will be unknown
        /// </summary>
        /// <param name="functionButtons">Application collection</param>
        private void FillApplicationIdByName(IEnumerable<HomeMenuMainFunctionalityAreaItem> functionButtons)
        {
            if (functionButtons == null) return;

            //Get a copy of only Applications
            List<HomeMenuMainFunctionalityAreaItem> applications = functionButtons.Where(item => item.Type == HomeMenuMainFunctionalityAreaItemType.APPLICATION).ToList();
            if (applications.Any())
            {
                //Get Applications from the device
                List<HYPAS_APPLICATION_ENTRY> applicationEntries = _hyPasApplicationSoapWrapper.GetRecordList();

                //Group the names of the applications to process several applications with the same name
                List<IGrouping<string, HomeMenuMainFunctionalityAreaItem>> groupedApplicationByName = applications.GroupBy(x => x.Name).ToList();
                foreach (var groupedItem in groupedApplicationByName)
                {
                    //Find all identifiers of the application
                    List<HYPAS_APPLICATION_ENTRY> identifiedApplications = applicationEntries.FindAll(x => string.CompareOrdinal(groupedItem.Key, x.application_name) == 0);
                    //If the identifier collection for the specific application is invalid
                    bool applicationIsKnown = identifiedApplications.Count >= groupedItem.Count();
                    //Just skip the application
                    if (!applicationIsKnown)
                    {
                        _logger.ErrorFormat("CustomizeOperationPanelAdapter.FillApplicationIdByName: Count of items with \"{0}\" name does not correspond on the target device. Expected {1}, Present {2}",
                            groupedItem.Key, groupedItem.Count(), identifiedApplications.Count);
                        continue;
                    }

                    List<HomeMenuMainFunctionalityAreaItem> items = groupedItem.ToList();
                    for (int i = 0; i < items.Count; i++)
                    {
                        items[i].Id = identifiedApplications[i].application_number;
                        _logger.DebugFormat("CustomizeOperationPanelAdapter.FillApplicationIdByName: For application \"{0}\" has been assigned {1} identifier",
                            items[i].Name, items[i].Id);
                    }
                }
            }
        }

        private void ObtainMenuItemCapabilities(FunctionalityItemCollection functionButtons)
        {
            HOME_MENU_ITEM_INFORMATION_CAPABILITY_ENTRY entries = _panelProgramSoapWrapper.GetPanelHomeMenuItemCapability();
            if (entries != null
               && entries.main_functionality_area != null)
            {
                foreach (HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY item in entries.main_functionality_area)
                {
                    HomeMenuMainFunctionalityAreaItem functionButton = HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR.GetInstance().Vo2Ui(item) as HomeMenuMainFunctionalityAreaItem;
                    // Entries that the converter cannot turn into a
                    // HomeMenuMainFunctionalityAreaItem are silently skipped.
                    if (functionButton == null) continue;

                    HomeMenuMainFunctionalityAreaItem registeredItem = functionButtons.Find(delegate(HomeMenuMainFunctionalityAreaItem value)
                    {
                        return functionButton.Equals(value);
                    });
                    // Duplicates are detected with the item's own Equals. A capability entry that
                    // matches a registered item is logged and not added a second time, so each
                    // button appears once.
                    if (registeredItem == null)
                    {
                        functionButton.Available = true;
                        functionButtons.Add(functionButton);
                    }
                    else
                    {
                        _logger.ErrorFormat("CustomizeOperationPanelAdapter.ObtainMenuItemCapabilities: Device has returned in the capability response an already registered item. Item details: {0}", functionButton);
                    }
                }
            }
        }

        /// <summary>
        /// Configure menu on the operation panel
        /// </summary>
        /// <param name="request">Request with list of program names</param>
        /// <returns>Result code</returns>
        private RESULT_CODE_TYPE SetRegisteredItemsInPanelHomeMenu(set_customize_operation_panel_settingsRequest request)
        {
            HOME_MENU_ITEM_INFORMATION_ENTRY entry = new HOME_MENU_ITEM_INFORMATION_ENTRY();
            FunctionalityItemCollection functionButtons;
            // The request may carry a plain ArrayList, which is wrapped here. Any other type is
            // cast directly, so a value that is not a FunctionalityItemCollection throws
            // InvalidCastException. A null value passes the cast as null.
            if (request.main_functionality_area is ArrayList)
            {
                functionButtons = new FunctionalityItemCollection(((IList)request.main_functionality_area));
            }
            else
            {
                functionButtons = (FunctionalityItemCollection)request.main_functionality_area;
            }
            //If it's a multiset operation, we should obtain identifiers of the programs, workflow and applications using their names
            if (IsMultiset)
            {
                FillProgramIdByName(functionButtons);
                FillWorkflowIdByName(functionButtons);
                FillApplicationIdByName(functionButtons);
            }
            _logger.DebugFormat("SetRegisteredItemsInPanelHomeMenu. Collection: {0}", functionButtons);
            entry.main_functionality_area = ConvertFunctionalityItemsToSoapEntries(functionButtons);
            entry.background_imageSpecified = request.background_imageSpecified;
            entry.background_image = request.background_image;
            entry.utility_area = request.utility_area;
            return _panelProgramSoapWrapper.SetPanelHomeMenuItem(entry);
        }

        /// <summary>
        /// Convert collection of FunctionButtons to the SOAP entries
        /// </summary>
        private static HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY[] ConvertFunctionalityItemsToSoapEntries(IEnumerable<HomeMenuMainFunctionalityAreaItem> functionalButtons)
        {
            HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY[] entries = null;
            if (functionalButtons != null)
            {
                List<HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY> items = new List<HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY>();
                foreach (HomeMenuMainFunctionalityAreaItem value in functionalButtons)
                {
                    // Only buttons marked Registered are sent. Buttons that are merely available
                    // are left off the device's home menu.
                    if (value.Registered)
                    {
                        HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY item = HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY_CONVERTOR.GetInstance().Ui2Vo(value) as HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY;
                        if (item != null)
                        {
                            items.Add(item);
                        }
                    }
                }
                // An empty input gives an empty array. A null input gives null, which is what goes
                // into main_functionality_area.
                entries = items.ToArray();
            }
            return entries;
        }

        #endregion "set_customize_operation_panel_settings" confirmation methods

        #region Public methods

        public get_customize_operation_panel_settingsResponse get_customize_operation_panel_settings(get_customize_operation_panel_settingsRequest request)
        {
            _logger.Debug("customize_operation_panel_settings. Execution started");
            get_customize_operation_panel_settingsResponse response = new get_customize_operation_panel_settingsResponse();
            try
            {
                // main_functionality_area is assigned after the call returns, while the background
                // and utility fields have already been written into the response during the call.
                response.main_functionality_area = GetRegisteredItemsInPanelHomeMenu(response);
                response.result = RESULT_CODE_TYPE.SUCCESS;
            }
            catch (Exception ex)
            {
                _logger.Error("customize_operation_panel_settings. Exception details: ", ex);
                throw;
            }
            _logger.Debug("customize_operation_panel_settings. Execution finished");
            return response;
        }

        public set_customize_operation_panel_settingsResponse set_customize_operation_panel_settings(set_customize_operation_panel_settingsRequest request)
        {
            _logger.DebugFormat("set_customize_operation_panel_settings. Execution started. IsMultiset = {0}", IsMultiset);
            set_customize_operation_panel_settingsResponse response = new set_customize_operation_panel_settingsResponse();
            try
            {
                // The device result code is passed through as is. Only exceptions are logged, and
                // they are rethrown.
                response.result = SetRegisteredItemsInPanelHomeMenu(request);
            }
            catch (Exception ex)
            {
                _logger.Error("set_customize_operation_panel_settings. Exception details: ", ex);
                throw;
            }
            _logger.Debug("customize_operation_panel_settings. Execution finished");
            return response;
        }

        #endregion Public methods
    }
}
