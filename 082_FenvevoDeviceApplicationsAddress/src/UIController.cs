/*
 * Prepares and shows the individual address book dialog for a device chosen in the workbench. In
 * single-device mode the constructor reads the current selection, loads the IP, model names and
 * generation from device info, checks that the model is supported, and then authenticates to build
 * the address book controller from the device's primary connection. Start opens the UsersList
 * dialog only when that controller exists, and stores the dialog result. In multi-set mode the
 * constructor skips all of this, so the caller must supply DeviceList, Controller and the other
 * values through the properties.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.UserController;

using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using ICSharpCode.Core;
using System.Globalization;
using log4net;
using System.Reflection;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
  /// <summary>
  /// UIController
  /// </summary>
  /// 
  public class UIController : IDisposable
  {
    /// <summary>
    /// This wraps the static field singleTarget, so any value set here is shared by every
    /// UIController instance.
    /// </summary>
    public bool singleMultiSetTarget
    {
      get { return singleTarget; }
      set { singleTarget = value; }
    }

    /// <summary>
    /// Start resets this to false before each dialog is shown, so it only reflects edits made
    /// during the latest dialog.
    /// </summary>
    public bool isDataChanged
    {
      get { return _isDataChanged; }
      set { _isDataChanged = value; }
    }

    /// <summary>
    /// sync object
    /// </summary>
    readonly UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();

    /// <summary>
    /// users controller
    /// </summary>
    IDeviceIndvAddressBookController userController;

    /// <summary>
    /// resource manager
    /// </summary>
    ResourceManager resources;

    /// <summary>
    /// selected object list
    /// </summary>
    List<string> deviceList;

    /// <summary>
    /// ip address variable
    /// </summary>
    string ipAddress;

    /// <summary>
    /// model name variables
    /// </summary>
    string basedModelName;
    string displayModelName;
    /// <summary>
    /// flag to reinit controller
    /// </summary>
    bool _is_need_reinit_controller;

    bool multiSetStyle;
    /// <summary>
    /// The list is readonly and its property has no setter, so callers can change its contents but
    /// cannot replace it.
    /// </summary>
    readonly List<UsersValue> usersCache = new List<UsersValue>();

    /// <summary>
    /// A newly constructed DialogResult has the enum value 0, which is DialogResult.None, until
    /// Start assigns the real result.
    /// </summary>
    DialogResult dialogResult = new DialogResult();

    /// <summary>
    /// device generation
    /// </summary>
    DeviceGeneration deviceGeneration;

    /// <summary>
    /// костанты для вывода локализованных сообщений не в устройство
    /// </summary>
    String deviceUsersCaption;
    string logInCaption;

    bool _isDataChanged;
    static bool singleTarget;


    string IndvAddressValue_Name;
    UsersListValue selectedUsers = new UsersListValue();
    /// <summary>
    /// Both counts are only stored and read through their properties in this class.
    /// </summary>
    int maxSpecifiedUsers, accountingUsersCount;

    UsersList usersForm;
    /// <summary>
    /// UIController consructor
    /// </summary>
    public UIController(bool multiSetStyle)
    {
      this.multiSetStyle = multiSetStyle;

      // setting bundle for resource manager
      resources = new ResourceManager(typeof(Resources.StringResources));

      // setting captions for messages
      deviceUsersCaption = ResourceService.GetString("device_users");
      logInCaption = ResourceService.GetString("dev_users_login");

      // In multi-set mode none of the setup below runs: no authentication happens and no event
      // handler is registered.
      if (!multiSetStyle)
      {
        if (!CheckPreConditions())
        {
          ShowMessage("users_select_one_device");
          // This early return leaves userController null, so a later Start does nothing. It also
          // skips the event subscription at the end of the constructor.
          return;
        }
        if (!GetInitialParams())
        {
          ShowMessage("users_fail_initial_params");
          return;
        }
        // For an unsupported model only a message is shown and no controller is built, but
        // execution still reaches the subscription below.
        if (UserController.CheckSupportedModel(basedModelName))
        {
          Authentication();
        }
        else if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
        {
          // For right-to-left cultures, RightAlign and RtlReading are added. The same pattern is
          // used for every message box in this class.
          MessageBox.Show(string.Format(ResourceService.GetString("users_unsupported_model"), displayModelName),
            deviceUsersCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
        else
        {
          MessageBox.Show(string.Format(ResourceService.GetString("users_unsupported_model"), displayModelName),
            deviceUsersCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        // This line is reached for both supported and unsupported models, but not after either
        // early return.
        EventManagerFactory.GetEventManager().AddHandler("AUTH_USER_UPDATED_EVENT_NAME", new GlobalEventHandler(AuthUserChanged));
      }
    }

    /// <summary>
    /// update flag
    /// if authenticated user was changed
    /// _is_need_reinit_controller flag is true
    /// </summary>
    private void AuthUserChanged(object sender, GlobalEventArgs e)
    {
      // Only sets the flag. Nothing in this class reads it.
      _is_need_reinit_controller = true;
    }

    /// <summary>
    /// Gets device views controller
    /// </summary>
    /// <returns></returns>
    public IDeviceController GetDeviceController()
    {
      DeviceConnection connection = DeviceConnection.Instance;
      // Returns null when there is no connection or no usable first device id. basedModelName is
      // filled only by GetInitialParams, so in multi-set mode it stays null here.
      if (connection != null && DeviceList != null && DeviceList.Count > 0 && !string.IsNullOrEmpty(DeviceList[0]))
      {
        AdaptorParams _adaptorParams = connection.GetPrimaryConnection(DeviceList[0]).GetAdaptorParams();
        return DeviceController.GetController(basedModelName, _adaptorParams);
      }
      return null;
    }

    /// <summary>
    /// Gets source string by key from resource file
    /// </summary>
    public string GetLocalizedString(string key)
    {
      // This reads from this class's own resource bundle. After Dispose sets resources to null,
      // calling it throws a NullReferenceException.
      return resources.GetString(key);
    }

    /// <summary>
    /// Shows message box with specified text
    /// </summary>
    private void ShowMessage(string key)
    {
      // The key is resolved through LocalizeManager, not through the resource manager used by
      // GetLocalizedString.
      if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
      {
        MessageBox.Show(LocalizeManager.GetLocalized(key),
          deviceUsersCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
      }
      else
      {
        MessageBox.Show(LocalizeManager.GetLocalized(key),
               deviceUsersCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    /// <summary>
    /// UIController launching method
    /// </summary>
    public void Start(int sourceType)
    {
      // The controller is null when authentication failed, the model was unsupported, or a
      // multi-set caller never set Controller, and then no dialog opens.
      if (userController != null)
      {
        isDataChanged = false;
        // The current address name and the caller's sourceType are passed straight to the form.
        usersForm = new UsersList(this, IndvAddressValue_Name, sourceType);
        try
        {
          dialogResult = usersForm.ShowDialog();
        }
        finally
        {
          // The form is disposed even if ShowDialog throws, but the usersForm field still refers
          // to the disposed instance.
          if (usersForm != null)
          {
            usersForm.Dispose();
          }
        }
      }
    }

    /// <summary>
    /// disposing
    /// </summary>
    public void Dispose()
    {
      // This also disposes the form left in usersForm by the most recent Start.
      if (usersForm != null)
      {
        usersForm.Dispose();
      }
      resources = null;
    }

    /// <summary>
    /// MultiSetController delegate wrapper
    /// </summary>
    public delegate void UIAuthDelegate();

    #region Derived Accessors

    /// <summary>
    /// Gets loader synchronisation object
    /// </summary>
    public UILoaderSyncObject SyncObject
    {
      get { return uiSyncObject; }
    }

    /// <summary>
    /// Gets and sets device users controller
    /// </summary>
    public IDeviceIndvAddressBookController Controller
    {
      get { return userController; }
      set { userController = value; }
    }

    /// <summary>
    /// Gets and sets device generation
    /// </summary>
    public DeviceGeneration DeviceGeneration
    {
      get { return deviceGeneration; }
      set { deviceGeneration = value; }
    }

    /// <summary>
    /// Gets and sets flag for multiset style
    /// </summary>
    public bool MulstSetStyle
    {
      get { return multiSetStyle; }
      set { multiSetStyle = value; }
    }

    /// <summary>
    /// Gets and sets device list
    /// </summary>
    public List<string> DeviceList
    {
      get { return deviceList; }
      set { deviceList = value; }
    }

    public UsersList UsersForm
    {
      get { return usersForm; }
      set { usersForm = value; }
    }

    internal List<UsersValue> UsersCache
    {
      get { return usersCache; }
    }

    public DialogResult DialogResult
    {
      get { return dialogResult; }
      set { dialogResult = value; }
    }

    public UsersListValue SelectedUsers
    {
      get { return selectedUsers; }
      set { selectedUsers = value; }
    }

    public string IndividualAddressValue
    {
      get { return IndvAddressValue_Name; }
      set { IndvAddressValue_Name = value; }
    }

    public int MaxSpecifiedUsers
    {
      get { return maxSpecifiedUsers; }
      set { maxSpecifiedUsers = value; }
    }

    public int AccountingUsersCount
    {
      get { return accountingUsersCount; }
      set { accountingUsersCount = value; }
    }
    #endregion

    // ==========================================================================================
    #region PRIVATE SECTION

    /// <summary>
    /// Checks pre conditions
    /// </summary>
    /// <returns>success</returns>
    private bool CheckPreConditions()
    {
      // getting selected objects
      DeviceList = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;

      // checking count of objects must be only one
      if (DeviceList.Count != 1)
      {
        // Returns false for zero or several selected devices. DeviceList has already been replaced
        // with the selection even on this failure.
        return false;
      }
      return true;
    }

    /// <summary>
    /// Gets initial params
    /// </summary>
    /// <returns>shows success</returns>
    private bool GetInitialParams()
    {
      bool result = true;
      // Indexing is valid because CheckPreConditions has just ensured there is exactly one id.
      string deviceId = DeviceList[0];

      if (deviceId != null && !string.Empty.Equals(deviceId))
      {
        // getting ip address
        ipAddress = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(
          deviceId, "IP_ADDRESS");

        // getting display model name
        displayModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(
          deviceId, "MODEL_NAME");

        // getting based model name
        basedModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(
          deviceId, "BASE_MODEL_NAME");
        // If the base model property is empty, the display name is used instead. For example, an
        // empty BASE_MODEL_NAME with MODEL_NAME "X" gives basedModelName "X", which then drives
        // the generation lookup and controller selection.
        if (string.IsNullOrEmpty(basedModelName))
        {
          basedModelName = displayModelName;
        }

        // getting device generation
        deviceGeneration = PropertyControllerBase.GetDeviceGeneration(basedModelName);

      }
      else
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Makes authentication procedure
    /// </summary>
    private void Authentication()
    {
      // Runs only after GetInitialParams has succeeded, so DeviceList[0] is a non-empty id.
      string deviceId = DeviceList[0];
      ConnectionInfo conninfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);

      SnmpParams snmpParam = conninfo.getSnmpParams();
      AdaptorParams _adaptorParams = conninfo.GetAdaptorParams();

      // The login and password come from the primary connection's stored credentials and are
      // passed to the controller factory in that order.
      string[] _authParams ={ conninfo.Login.UserAccessLogin, conninfo.Login.UserAccessPassword };

      try
      {
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

        // The controller implementation is chosen from the base model name together with the SNMP
        // and adaptor parameters.
        userController = DeviceAddressBookIndividualController.GetNecessaryController(snmpParam, _adaptorParams, basedModelName, _authParams);

        // Reflection sets DeviceID only when the returned controller type has such a property.
        // Otherwise the step is skipped.
        PropertyInfo pi = userController.GetType().GetProperty("DeviceID");
        if (pi != null)
        {
          pi.SetValue(userController, deviceId, null);
        }
      }
      catch (Exception exp)
      {
        // On any failure userController keeps its previous value, which is null when called from
        // the constructor, so Start will not open the dialog.
        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
        {
          MessageBox.Show(exp.Message, deviceUsersCaption, MessageBoxButtons.OK, MessageBoxIcon.Error,
          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
        else
        {
          MessageBox.Show(exp.Message, deviceUsersCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // The message and stack trace are written only when debug logging is enabled for the
        // fenvevo.log logger.
        if (LogManager.GetLogger("fenvevo.log").IsDebugEnabled)
        {
          LogManager.GetLogger("fenvevo.log").Debug("Device Users: " + exp.Message);
          LogManager.GetLogger("fenvevo.log").Debug("Device Users: " + exp.StackTrace);
        }
      }
    }
    #endregion
    /// <summary>
    /// Turns an exception into a user-facing message without needing an instance.
    /// </summary>
    public static string GetLocalizeMesasge(Exception ex)
    {
      string msg = null;

      // Only UserControllerException carries FormatParams, which fill the reason text. Every other
      // exception type, and a null argument, falls through to the generic unknown-error text.
      if (ex is UserControllerException)
      {
        msg = CommonOperations.GetReasonMessage(ex.Message, ((UserControllerException)ex).FormatParams);
      }
      else
      {
        msg = LocalizeManager.GetLocalized("err_UnknownError");
      }

      return msg;
    }
  }
}
