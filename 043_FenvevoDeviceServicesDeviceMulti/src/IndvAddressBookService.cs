/*
 * Copies an individual address book from one source (a device, a file, or an empty default when
 * neither is set) to a list of destination devices and, optionally, a destination file. Callers
 * set the destination model and destinations, then pick a source with SetSourceDevice or
 * SetSourceFile. These reset and rebuild the cached source controller through
 * InitSourceController. Copy then runs on a worker thread, builds one copy task per destination
 * and hands them to a task manager. Background routines report back through the
 * UpdateProgressParams they receive, leaving failures in ProgresssSender.Result and signaling
 * FinishEvent when they end. Device connection and login go through the static InitController,
 * which turns errors into a stored SourceCommunicationException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.MultiSetService;
using CommonDeviceProperties = Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
  /// <summary>
  /// This class is a service that provides individual address book copying functionality.
  /// </summary>
  public class IndvAddressBookService : MultiSetServiceBase, IAddableSettingsService
  {
    #region Fields
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
    /// <summary>
    /// Fixed number of progress units reported for selecting any source device.
    /// </summary>
    private const int INCREMENT_CALL_COUNT = 200;
    /// <summary>
    /// Static, so each source controller that initializes successfully gets an increasing id across
    /// all instances; guarded by SourceControllerCounterSync because initialization runs on worker
    /// threads.
    /// </summary>
    private static int SourceControllerCounter = 0;
    private static object SourceControllerCounterSync = new object();

    /// <summary>
    /// AddDestinationDevice does not check for duplicates, so a repeated id gets its own copy task.
    /// </summary>
    private List<string> destinationDeviceIds = new List<string> ();
    private bool _isDataChanged;
    /// <summary>
    /// Keeps its old value after ResetSourceController until a new controller is stored.
    /// </summary>
    private int currentControllerId;
    private string destinationFile;
    private string destinationModel;
    /// <summary>
    /// Null means not initialized, and InitSourceController builds a controller only while this is
    /// null.
    /// </summary>
    private MultiSetIndvAddressBookController sourceController;
    private string sourceDeviceId;
    private string sourceFile;
    /// <summary>
    /// Set to 0 for a device source, 1 for a file source and 2 when neither is set, then passed to
    /// the controller constructor.
    /// </summary>
    private int sourceType;
    #endregion

    /// <summary>Creates new instance of address book copying service.</summary>
    public IndvAddressBookService()
    {
    }

    #region Properties
    public int CurrentControllerId
    {
      get
      {
        return currentControllerId;
      }
    }

    public override IEnumerable<string> DestinationDeviceIds
    {
      get
      {
        return destinationDeviceIds;
      }
    }

    public string DestinationModel
    {
      get
      {
        return destinationModel;
      }
    }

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

    public override bool IsInitialized
    {
      get
      {
        return sourceController != null;
      }
    }

    public override bool IsSupportedByDestination
    {
      get
      {
        // With no destination type set, nothing can be checked.
        if (destinationModel == null) return false;
        // Only these generation values can be destinations, and the model must also pass the
        // controller's own model check. Any other generation, or a failed check, returns false.
        // a model reports its generations as a list of flags: the destination's are taken from
        // the ones a source may have (446, as IsSupportedAsSourceDevice tests them)
        switch ((int)PropertyControllerBase.GetDeviceGeneration(destinationModel) & 446)
        {
          // For example, a masked value of 48 goes on to CheckSupportedModel, while a masked value
          // of 60 (12 and 48 together) falls to default.
          case 12:
          case 48:
          case 128:
          case 256:
            if (!DeviceAddressBookIndividualController.CheckSupportedModel(destinationModel))
              break;
            return true;
          default:
            return false;
        }
        // Reached only when the model check fails.
        return false;
      }
    }

    public override bool IsSupportedBySource
    {
      get
      {
        // A file source is accepted as is; only a device source is checked.
        if (sourceFile != null)
          return true;
        else
          return IsSupportedAsSourceDevice(sourceDeviceId);
      }
    }

    public override string Name
    {
      get
      {
        return "IndividualAddressBook";
      }
    }

    public override CompositeSettingsService Parent
    {
      get
      {
        return base.Parent;
      }
      set
      {
        // Points the existing controller back at this service, not at the new parent value.
        if(sourceController != null)
        {
          sourceController.ParentService = this;
        }
        base.Parent = value;
      }
    }

    public MultiSetIndvAddressBookController SourceController
    {
      get
      {
        return sourceController;
      }
    }
    #endregion

    #region Methods
    public override void AddDestinationDevice(string deviceId)
    {
      destinationDeviceIds.Add(deviceId);
    }

    public override void ClearDestinationDevices()
    {
      destinationDeviceIds.Clear();
    }

    public override void Copy(UpdateProgressParams updateParams)
    {
      // ParameterizedThreadStart takes one object, so the parameters travel in a Hashtable under
      // the key CopyRoutine reads back. The call returns at once, and callers wait on FinishEvent.
      Hashtable ht = new Hashtable();
      ht["updateParams"] = updateParams;
      Thread t = new Thread(new ParameterizedThreadStart(this.CopyRoutine));
      t.Start(ht);
    }

    public override int GetRequiredCopyProgress()
    {
      int progressCount = 0;
      // Before a source controller exists, the count stays 0.
      if (sourceController != null)
      {
        List<IndvAddressBookCopyTask> copyTasks = new List<IndvAddressBookCopyTask>();
        foreach(string dest in destinationDeviceIds)
        {
          // Builds tasks like CopyRoutine does, only to sum their progress counts; two devices
          // plus a destination file give three tasks.
          copyTasks.Add(new IndvAddressBookCopyTask(dest, sourceController, DeletePreviousSettings, false, dest));
        }

        if (destinationFile != null)
        {
          copyTasks.Add(new IndvAddressBookCopyTask(destinationFile, sourceController, DeletePreviousSettings, true, destinationFile));
        }

        foreach (IndvAddressBookCopyTask task in copyTasks)
        {
          progressCount += task.GetProgressCount();
        }
      }
      return progressCount;
    }

    public override int GetRequiredSetSourceDeviceProgress(string sourceDeviceId)
    {
      return INCREMENT_CALL_COUNT;
    }

    public override int GetRequiredSetSourceFileProgress()
    {
      return base.GetRequiredSetSourceFileProgress();
    }

    /// <exception cref="T:Fenvevo.Device.Services.MultiSetService.FileInvalidValueException">if source file contains records exceeded max individual addresses allowed for destination.</exception>
    /// <exception cref="T:Fenvevo.Device.Services.MultiSetService.SourceCommunicationException">if source communication failed.</exception>
    public void InitSourceController(UpdateProgressParams updateParams)
    {
      // An existing controller is reused, so callers force a rebuild by calling
      // ResetSourceController first.
      if (sourceController == null)
      {
        IDeviceIndvAddressBookController controller = null;
        MultiSetIndvAddressBookController c = null;
        try
        {
          if (sourceDeviceId != null)
          {
            sourceType = 0;
            // Passing retry as true makes InitController show the login step first.
            controller = CreateControllerByDeviceId(sourceDeviceId, true, updateParams);
            if (controller != null)
            {
              c = new MultiSetIndvAddressBookController(controller, destinationModel, sourceDeviceId, sourceType);
            }
            else
            {
              throw new SourceCommunicationException();
            }
          }
          else if (sourceFile != null)
          {
            sourceType = 1;
            c = new MultiSetIndvAddressBookController(sourceFile, updateParams.OriginFilePath, destinationModel, sourceType);
          }
          else
          {
            sourceType = 2;
            c = new MultiSetIndvAddressBookController(destinationModel, sourceType);
          }
          // Loads all records so that HasExceededIndvRecords sees the full set.
          c.LoadAllIndv(updateParams, -1, false);

          // The throw happens before the controller is stored, so sourceController stays null and
          // IsInitialized stays false.
          if (c.HasExceededIndvRecords())
          {
            int maxVal = c.GetMaxIndivAddress();
            
            throw new FileInvalidValueException(
              string.Format(LocalizeManager.GetLocalized("IABMaxAddressBooksReach"),
              maxVal));
          }

          this.sourceController = c;
          this.sourceController.ParentService = this;
          lock (SourceControllerCounterSync)
          {
            currentControllerId = SourceControllerCounter++;
          }
        }
        catch (SourceCommunicationException)
        {
          // Clearing both sources means a later SetSourceDevice or SetSourceFile with the same
          // value counts as a change and retries; other exceptions leave the fields set.
          sourceFile = null;
          sourceDeviceId = null;
          throw;
        }
      }
    }

    public override bool IsCorrectFileType(string fileName)
    {
      log.DebugFormat("{0}.IsCorrectFileType start", this.Name);
      // The extension is compared in lower case. Only XML content is inspected, and the other
      // listed extensions are accepted by name alone.
      switch (Path.GetExtension(fileName).ToLower())
      {
        case ".xml":
          return IndvXMLFileReaderWriter.IsCorrectFileType(fileName);
        case ".csv":
        case ".abf":
        case ".aed":
        case ".fed":
        case ".fdt":
          return true;
        default:
          return false;
      }
    }

    public override bool IsSupportedAsSourceDevice(string deviceId)
    {
      try
      {
        // A model whose generation shares no flag with 446 is rejected before the property lookup.
        if ((((int) PropertyControllerBase.GetDeviceGeneration(DeviceInfoMemoryDB.GetCorrectModelName(deviceId)) & 446) == 0))
          return false;
        string val = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_ADDRESS_BOOK") as string;
        // Contains is used, so any value that includes "Yes" counts as support.
        if (!string.IsNullOrEmpty(val) && val.Contains("Yes"))
          return true;
        return false;
      }
      catch (Exception)
      {
      }
      // Any lookup failure, such as an unknown device, is treated as unsupported instead of being
      // thrown.
      return false;
    }

    public override void SetDestinationDevices(IEnumerable<string> deviceIds)
    {
      // Replaces the whole list rather than merging with it.
      ClearDestinationDevices();
      foreach (string deviesId in deviceIds)
      {
        AddDestinationDevice(deviesId);
      }
    }

    public override void SetDestinationFile(string fileName)
    {
      destinationFile = fileName;
    }

    public override void SetDestinationType(String modelName)
    {
      destinationModel = modelName;
    }

    public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams)
    {
      Hashtable ht = new Hashtable();
      ht["updateProgressParams"] = updateParams;
      ht["deviceId"] = deviceId;
      Thread t = new Thread(new ParameterizedThreadStart(SetSourceDeviceRoutine));
      t.Start(ht);
    }

    /// <exception cref="T:Fenvevo.Device.Services.MultiSetService.FileInvalidValueException">if source file contains records exceeded max individual addresses allowed for destination.</exception>
    public override void SetSourceFile(string fileName, UpdateProgressParams updateParams)
    {
      try
      {
        // Reloads only when the file changed or a device was the source. The same file again keeps
        // the loaded controller and just signals FinishEvent.
        if (sourceFile != fileName || sourceDeviceId != null)
        {
          sourceFile = fileName;
          sourceDeviceId = null;
          ResetSourceController();
          InitSourceController(updateParams);
        }
      }
      catch (FileInvalidValueException)
      {
        // The limit error reaches the caller, but the finally block still signals FinishEvent as
        // it propagates.
        throw;
      }
      catch (Exception)
      {
        // Any other failure is reported through Result instead of being thrown.
        updateParams.ProgresssSender.Result = new SourceCommunicationException();
        return;
      }
      finally
      {
        updateParams.FinishEvent.Set();
      }
    }

    /// <exception cref="T:Fenvevo.Device.Services.MultiSetService.SourceCommunicationException">if source communication failed.</exception>
    internal static IDeviceIndvAddressBookController
      CreateControllerByDeviceId(string deviceId, bool retry, UpdateProgressParams updateParams)
    {
      // InitController returns nothing and leaves its outcome in ProgresssSender.Result, so the
      // result is read back here. A result that is not a controller yields null, which
      // InitSourceController turns into SourceCommunicationException.
      InitController(updateParams, new
        object[2] { deviceId, retry });
      if (updateParams.ProgresssSender.Result is SourceCommunicationException)
        throw new SourceCommunicationException();
      return updateParams.ProgresssSender.Result as IDeviceIndvAddressBookController;
    }

    internal static IDeviceIndvAddressBookController CreateControllerNoProgress(string deviceId, LoginParams lp)
    {
      string correctModelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
      ConnectionInfo ci = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
      // Without explicit login parameters, those of the primary connection are used.
      if (lp == null)
        lp = ci.getLoginParams();
      string[] accessParams = new string[2]
      {
        lp.UserAccessLogin,
        lp.UserAccessPassword
      };
      AdaptorParams aparams = ci.GetAdaptorParams();
      return DeviceAddressBookIndividualController.GetNecessaryController(ci.getSnmpParams(), aparams,
                                                              correctModelName, accessParams);
    }

    internal static void InitController(UpdateProgressParams updateParams, object[] prms)
    {
      try
      {
        // Aligns the UI culture with the current culture so localized texts built on this worker
        // thread match.
        Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
        string deviceId = prms[0] as string;
        bool retry = (bool)prms[1];
        LoginParams LP = prms.Length > 1 ? prms[1] as LoginParams : null;
        string error = null;
        try
        {
          // A refused login is turned into an error text: the exception's message, a string
          // result, "Canceled" for a cancelled dialog, or a generic authentication error.
          if (retry)
          {
            if (!GuiCheckLogin.Login(updateParams.ProgresssSender, deviceId,
                                     GuiCheckLogin.LoginLevel.User,
                                     LocalizeManager.GetLocalized("loginUserWindowCaption")))
            {
              if (updateParams.ProgresssSender.Result is Exception)
                error = (updateParams.ProgresssSender.Result as Exception).Message;
              else if (updateParams.ProgresssSender.Result is string)
                error = updateParams.ProgresssSender.Result as string;
              else if (updateParams.ProgresssSender.Result is DialogResult &&
                       (DialogResult)updateParams.ProgresssSender.Result == DialogResult.Cancel)
                error = "Canceled";
              else
                error = LocalizeManager.GetLocalized("authenticationError");
            }
            else
            {
              try
              {
                // After a successful login, the primary connection's login parameters are used to
                // create the controller.
                LP = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId).getLoginParams();
              }
              catch
              {
                error = LocalizeManager.GetLocalized("authenticationError");
              }
            }
          }
          if (error == null)
          {
            object controller = CreateControllerNoProgress(deviceId, LP);
            // If creation left a communication error in Result, that error is kept and no
            // controller is stored.
            if (updateParams.ProgresssSender.Result is SourceCommunicationException)
              return;
            updateParams.ProgresssSender.Result = controller;
          }
        }
        catch (IndvAddressBookControllerException ex)
        {
          error = ex.Message;
        }
        catch (Exception ex)
        {
          error = ex.Message;
        }
        // Cancellation is silent: no message is added and Result still holds DialogResult.Cancel.
        // CreateControllerByDeviceId then returns null, and InitSourceController throws
        // SourceCommunicationException.
        if (error != null && error != "Canceled")
        {
          CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, deviceId,
                                    string.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"),
                                        LocalizeManager.GetLocalized("AddressBook"), LocalizeManager.GetLocalized("connectingToDevice")),
                                    LocalizeManager.GetLocalized("Failed"),
                                    error,
                                    ProgressSenderIconList.error, false);
          if (updateParams.UpdateProgressSenderHeader)
            updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
          updateParams.ProgresssSender.Result = new SourceCommunicationException();
        }
      }
      catch (Exception ex)
      {
        // Failures while reporting are swallowed so that the finally block still stores
        // SourceCommunicationException.
        try
        {
          try
          {
            updateParams.ProgresssSender.SendMessage(
              string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message),
              ProgressSenderIconList.error);
            if (updateParams.UpdateProgressSenderHeader)
              updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
          }
          catch
          {
          }
        }
        finally
        {
          updateParams.ProgresssSender.Result = new SourceCommunicationException();
        }
      }
    }

    /// <exception cref="T:Fenvevo.Device.Services.MultiSetService.FileInvalidValueException">if source file contains records exceeded max individual addresses allowed for destination.</exception>
    /// <exception cref="T:Fenvevo.Device.Services.MultiSetService.SourceCommunicationException">if source communication failed.</exception>
    private void CopyRoutine(object threadData)
    {
      UpdateProgressParams ps;
      // Without thread data, the routine exits without signaling FinishEvent.
      if (threadData != null)
      {
        ps = (UpdateProgressParams)((Hashtable)threadData)["updateParams"];
      }
      else
      {
        return;
      }
      try
      {
        // Reuses an already loaded controller, or builds one from the current source.
        InitSourceController(ps);

        if (this.sourceController != null)
        {
          List<IndvAddressBookCopyTask> copyTasks = new List<IndvAddressBookCopyTask>();
          foreach(string dest in destinationDeviceIds)
          {
            copyTasks.Add(new IndvAddressBookCopyTask(dest, sourceController, DeletePreviousSettings, false, dest));
          }

          if (destinationFile != null)
          {
            // The file task receives ps.OriginFilePath as its last argument.
            copyTasks.Add(new IndvAddressBookCopyTask(destinationFile, sourceController, DeletePreviousSettings, true, ps.OriginFilePath));
          }
          IndvAddressBookCopyTaskManager manager = new IndvAddressBookCopyTaskManager(copyTasks, this, ps);
          manager.Copy();
        }
      }
      catch (Exception ex)
      {
        // Any exception, including the record limit error, is stored in Result because nothing
        // could catch it on this worker thread.
        ps.ProgresssSender.Result = ex;
      }
      finally
      {
        ps.FinishEvent.Set();
      }
    }

    private void ResetSourceController()
    {
      this.sourceController = null;
    }

    private void SetSourceDeviceRoutine(object threadData)
    {
      UpdateProgressParams ps;
      string deviceId;
      if (threadData != null)
      {
        ps = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
        deviceId = (string)((Hashtable)threadData)["deviceId"];
      }
      else
        return;
      try
      {
        // An unsupported device returns with the source unchanged, and FinishEvent is still set. A
        // null deviceId skips this check and, if something changed, leads to an empty controller
        // with sourceType 2.
        if (deviceId != null &&
            !IsSupportedAsSourceDevice(deviceId))
        {
          return;
        }

        if (this.sourceDeviceId != deviceId || this.sourceFile != null)
        {
          this.sourceDeviceId = deviceId;
          this.sourceFile = null;
          ResetSourceController();
          InitSourceController(ps);
        }
      }
      catch
      {
        // Every failure here, including the record limit error, becomes
        // SourceCommunicationException, unlike in SetSourceFile.
        ps.ProgresssSender.Result = new SourceCommunicationException();
      }
      finally
      {
        ps.FinishEvent.Set();
      }
    }
    #endregion

    /// <summary>
    /// Explicit interface implementation that forwards to the base class's DeletePreviousSettings,
    /// which each copy task receives.
    /// </summary>
    bool IAddableSettingsService.DeletePreviousSettings
    {
      get
      {
        return this.DeletePreviousSettings;
      }
      set
      {
        this.DeletePreviousSettings = value;
      }
    }
  }
}
