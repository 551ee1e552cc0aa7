using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Fenvevo.Device.Applications.AddressBook.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AddressBookCopier
{
	/// <summary>
	/// Копирует все данные Address Book'а с одного аппарата на другие (в том числе на файл)
	/// </summary>
	public class AddressBookCopier: MultiSetCopierBase, IAddableSettingsCopier
	{
		/// <summary>
		/// задает фильтр в OpenFileDialog'е окна выбора файла с исходными данными
		/// </summary>
		private const string sourceFileFilter = "MsXmlCsvFileFilter";
		
		private const string sourceFileFilterForNoFax = "MsXmlCsvFileFilterForNoFAX";
		
		private List<string> destinationDeviceIds = new List<string>();
		
		private int currentControllerId;
		
		private string sourceDeviceId;
		
		private string sourceFile;
		
		private string destinationModel;
		
		private string destinationFile;
		
		private bool deletePrevious = true;
		
		/// <summary>
		/// контроллер источника (на случай, когда пользователь редактирует данные)
		/// </summary>
		private MultiSetAddressBookController sourceController;
		
		private static object SourceControllerCounterSync = new object();
		
		private static int SourceControllerCounter = 0;
		
		#region Реализация абстрактных методов MultiSetCopierBase
		
		public override string Name {
			get { return "AddressBook"; }
		}
		
		public override string SourceFileFilter {
			get {return sourceFileFilterForNoFax;}
		}
		#endregion
		
		/// <summary>
		/// Свойство возвращающее true, если из выбранного источника можно прочитать данные Address Book
		/// </summary>
		public override bool IsSupportedBySource {
			get {
				// A chosen file always counts as a readable source; only a device is checked
				// against its generation and address book support.
				return sourceFile != null ? true : IsSupportedAsSourceDevice(sourceDeviceId);
			}
		}
		
		public override bool IsSupportedAsSourceDevice(string deviceId)
		{
			try {
				// получить device family
				string model = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
				var generation = PropertyControllerBase.GetDeviceGeneration(model);
				
				// Only these generations can be read from. Any lookup exception is swallowed and
				// the device is reported as unsupported.
				if ((generation & (DeviceGeneration.Free_KM4G_KM3_FY8 | DeviceGeneration.Free_VARIO | DeviceGeneration.Free_KM5G_KM4G_KM3_4FY_FAX92)) == 0)
					return false;
				
				var supportAdrBook = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_ADDRESS_BOOK") as string;
				if (!String.IsNullOrEmpty(supportAdrBook) && supportAdrBook.Contains("Yes"))
					return true;
				return false;
			}
			catch (Exception)
			{
			}
			
			return false;
		}

		public override bool IsSupportedByDestination {
			get {
				if (destinationModel != null) {
					DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(destinationModel);
					// Destination support is checked by exact generation equality, unlike the
					// bitmask test used for the source, and also needs the model property to read
					// exactly "Yes".
					if (generation == DeviceGeneration.Free_VARIO || generation == DeviceGeneration.Free_KM5G_KM4G_KM3_4FY_FAX92 || generation == DeviceGeneration.Free_KM7G)
					{
						IDeviceController contr = DeviceController.GetController(destinationModel);
						var result = contr.GetProperty(2104323) as RequestResult;
						if (result != null &&
							result.StringValue != null &&
							result.StringValue.Equals("Yes"))
						{
							return true;
						}
					}
				}
				return false;
			}
		}
		
		/// <summary>
		/// Открывает окно просмотра/редактирования данных Address Book'а MultiSetAddressBookController'а.
		/// </summary>
		public override void ViewAndEdit()
		{
			InitSourceController();
			if (sourceController != null)
			{
				AddressBookForm r_view_Edit_form = new AddressBookForm(sourceController, currentControllerId.ToString(), true);
				r_view_Edit_form.ShowIcon = false;
				r_view_Edit_form.ShowDialog();
			}
		}
		
		public override void SetSourceDevice(string deviceId)
		{
			// The controller is reloaded only when the source actually changes, and switching from
			// a file to a device counts as a change even for the same id.
			if (sourceDeviceId != deviceId || sourceFile != null)
			{
				sourceDeviceId = deviceId;
				sourceFile = null;
				ResetSourceController();
				InitSourceController();
			}
		}
		
		public override void SetSourceFile(string fileName)
		{
			// Setting a file clears the device id, so at most one of sourceFile and sourceDeviceId
			// is non-null.
			if (sourceFile != fileName || sourceDeviceId != null)
			{
				sourceFile = fileName;
				sourceDeviceId = null;
				ResetSourceController();
				InitSourceController();
			}
		}
		
		public override bool IsCorrectFileType(string fileName)
		{
			return XMLFileReaderWriter.IsCorrectFileType(fileName);
		}
		
		public override void SetDestinationType(string modelName)
		{
			this.destinationModel = modelName;
		}
		
		public override void ClearDestinationDevices()
		{
			destinationDeviceIds.Clear();
		}
		
		public override void AddDestinationDevice(string deviceId)
		{
			destinationDeviceIds.Add(deviceId);
		}
		
		public override void SetDestinationDevices(IEnumerable<string> deviceIds)
		{
			ClearDestinationDevices();
			foreach (string deviceId in deviceIds)
				AddDestinationDevice(deviceId);
		}
		
		public override void SetDestinationFile(string fileName)
		{
			this.destinationFile = fileName;
		}
		
		public override void Copy()
		{
			// The destination model is passed to the controller constructor, so SetDestinationType
			// should be called before the first load.
			InitSourceController();
			if (sourceController != null)
			{
				List<AddressBookCopyTask> tasks = new List<AddressBookCopyTask>();
				foreach (string deviceId in destinationDeviceIds)
					tasks.Add(new AddressBookCopyTask(deviceId, sourceController, deletePrevious, false));
				// The file task is added after the device tasks; the task manager picks its window
				// layout only from the first task.
				if (destinationFile != null)
					tasks.Add(new AddressBookCopyTask(destinationFile, sourceController, deletePrevious, true));
				// The constructor shows a modal progress window, so this call returns only after
				// that window closes. With no tasks, nothing is shown.
				new AddressBookCopyTaskManager(tasks, this);
			}
		}
		
		public override void PreCopy()
		{
		}
		
		#region Реализация методов интерфейса IAddableSettingsCopier
		
		public bool DeletePreviousSettings {
			get { return deletePrevious; }
			set { this.deletePrevious = value; }
		}
		#endregion
		
		private void ResetSourceController()
		{
			sourceController = null;
		}
		
		/// <summary>
		/// The controller is loaded lazily and kept until the source changes. If loading fails and
		/// the user declines partial data, it stays null and later calls try again.
		/// </summary>
		private void InitSourceController()
		{
			if (sourceController == null)
			{
				IDeviceAddressBookController controller = null;
				MultiSetAddressBookController realController = null;
				
				try
				{
					if (sourceDeviceId != null)
					{
						controller = CreateControllerByDeviceId(sourceDeviceId, true);
						if (controller != null)
							realController = new MultiSetAddressBookController(controller, destinationModel, sourceDeviceId);
						else
						{
							// A failed or cancelled connection forgets the device, so the next
							// call does not open the login window again for the same device.
							sourceDeviceId = null;
							throw new SourceCommunicationException();
						}
					}
					else if (sourceFile != null)
						realController = new MultiSetAddressBookController(sourceFile, destinationModel);
					else
						realController = new MultiSetAddressBookController(destinationModel);
					
					// LoadAll may throw LoadingException; on LoadErrors the user may keep the
					// partly loaded data.
					realController.LoadAll();
					sourceController = realController;
					// The counter is static and shared by all copiers, so every loaded controller
					// gets a new id, which is passed to AddressBookForm in ViewAndEdit.
					lock (SourceControllerCounterSync)
					{
						currentControllerId = SourceControllerCounter++;
					}
				}
				catch (MultiSetAddressBookController.LoadingException e)
				{
					if (e.Reason == MultiSetAddressBookController.LoadingExceptionReason.LoadErrors)
					{
						DialogResult result = MessageBox.Show(
							LocalizeManager.GetLocalized("MsAbLoadErrors"),
							LocalizeManager.GetLocalized("Warning"),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Exclamation);
						if (result == DialogResult.Yes)
						{
							sourceController = realController;
							lock (SourceControllerCounterSync)
							{
								currentControllerId = SourceControllerCounter++;
							}
						}
					}
				}
				catch (SourceCommunicationException e)
				{
					sourceFile = null;
					sourceDeviceId = null;
					// Both sources are cleared before rethrowing, so IsSupportedBySource then
					// checks a null device id.
					throw e;
				}
			}
		}
		
		/// <summary>
		/// Открывает окно с прогрессом, загружаются данные Address Book'а указанного в sourceDevice устройства
		/// </summary>
		/// <param name="deviceId">Устройство для которого нужно открыть контроллер</param>
		/// <param name="retry">Вопрос "Повторить?" если что-то пойдет не так</param>
		/// <returns>Открытый контроллер</returns>
		internal static IDeviceAddressBookController CreateControllerByDeviceId(string deviceId, bool retry)
		{
			var form = new LoadingWindow();
			form.IsCloseOnCancel(true);
			form.SetWindowCaption(LocalizeManager.GetLocalized("loading"));
			form.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
			string[] columns = LocalizeManager.GetLocalized("MsProgressColumns").Split(';');
			form.SetColumns(columns);
			form.AddParameter(deviceId);
			form.AddParameter(retry);
			form.ProcessParamsDelegate = InitController;
			
			// Anything other than OK, including a failed login or a cancel, returns null, which
			// InitSourceController turns into SourceCommunicationException.
			if (form.ShowDialog() == DialogResult.OK)
				return form.Result as IDeviceAddressBookController;
			else
				return null;
		}
		
		/// <summary>
		/// Открывает контроллер последовательно проверяя параметры sourceParams, логин/пароль в
		/// DeviceConnection, логин/пароль админа, логин/пароль пользователя
		/// </summary>
		/// <param name="ps">Пересылает данные в окно прогресса, также содержит метод, закрывающий окошко ProgressWindow</param>
		/// <param name="prms">Параметры для функции InitController, prms[0]: string - идентификатор девайса, prms[1]: 
		/// bool - признак отображения окон с диалогом (ввести логин/пароль пользователя или администратора) - 
		/// отображается, если по логину/паролю из DeviceConnection или sourceParams подсоединиться нельзя</param>
		internal static void InitController(IProgressSender ps, params Object[] prms)
		{
			try {
				// This runs on a worker thread, so the UI culture is copied from the culture so
				// that localized texts match the rest of the program.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				
				string deviceId = prms[0] as String;
				// prms[1] is read as the retry flag, so the LoginParams cast below yields null and
				// credentials come from the login dialog or DeviceConnection.
				bool retry = (bool) prms[1];
				// When retry is false this stays null, and CreateControllerNoProgress falls back
				// to the login params of the primary connection.
				LoginParams sourceParams = prms.Length > 1 ? prms[1] as LoginParams : null;
				
				string errMsg = null;
				
				try
				{
					if (retry)
					{
						if (!GuiCheckLogin.Login(ps, deviceId, GuiCheckLogin.LoginLevel.Admin, LocalizeManager.GetLocalized("loginUserWindowCaption")))
						{
							if (ps.Result is Exception)
								errMsg = (ps.Result as Exception).Message;
							else if (ps.Result is String)
								errMsg = ps.Result as String;
							else if ((ps.Result is DialogResult) && ((DialogResult)ps.Result == DialogResult.Cancel))
								errMsg = "Canceled";
							else
								errMsg = LocalizeManager.GetLocalized("authenticationError");
						}
						else
						{
							try
							{
								sourceParams = DeviceConnection.Instance.GetPrimaryConnection(deviceId).getLoginParams();
							}
							catch
							{
								errMsg = LocalizeManager.GetLocalized("authenticationError");
							}
						}
					}

					// The controller is only created once login has succeeded, and it is handed
					// back to CreateControllerByDeviceId through ps.Result.
					if (errMsg == null)
						ps.Result = CreateControllerNoProgress(deviceId, sourceParams);
				}
				catch (AddressBookControllerException e)
				{
					errMsg = e.Message;
				}
				catch (Exception e)
				{
					errMsg = e.Message;
				}
				
				// A user cancel closes the window quietly like a success; any other error keeps
				// the window open with a failed row so the message can be read.
				if (errMsg == null || errMsg == "Canceled") {
					ps.CloseProgress();
				} else {
					CoperUtilites.AddExtendedMessage(ps, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"), errMsg, ProgressSenderIconList.error, false);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.ThreadFinished(false);
				}
			} catch (Exception e) {
				try {
					ps.SendMessage(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), e.Message), ProgressSenderIconList.error);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.Result = e;
					ps.ThreadFinished();
				} catch {
				}
			}
		}
		
		internal static IDeviceAddressBookController CreateControllerNoProgress(string deviceId, LoginParams lp)
		{
			// получить device family
			string model = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
			
			DeviceConnection conn = DeviceConnection.Instance;
			ConnectionInfo ci = conn.GetPrimaryConnection(deviceId);

			// получить логин-пароль с device connection
			if (lp == null)
				lp = ci.getLoginParams();

			// The order is login then password, as this pair is passed to GetNecessaryController.
			string[] login = new string[]
			{
				lp.UserAccessLogin,
				lp.UserAccessPassword
			};

			// открыть адаптор
			AdaptorParams ap = ci.GetAdaptorParams();
			Core.Adaptors.Snmp.SnmpParams sp = ci.getSnmpParams();

			return DeviceAddressBookController.GetNecessaryController(sp, ap, model, login);
		}
	}

	internal class AddressBookCopyTaskManager {
		private List<AddressBookCopyTask> tasks;
		private int activeTasksCount;
		private object syncObject = new object();
		public readonly IProgressSender progSender;
		
		private AddressBookCopier _copier;
		
		public AddressBookCopyTaskManager(IEnumerable<AddressBookCopyTask> tasks, AddressBookCopier copier)
		{
			_copier = copier;
			this.tasks = new List<AddressBookCopyTask>(tasks);
			// Every task must call ThreadFinished exactly once; the last call to bring this count
			// to zero finishes the progress window.
			this.activeTasksCount = this.tasks.Count;
			if (this.activeTasksCount != 0) {
				LoadingWindow form = new LoadingWindow();
				progSender = form;
				form.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
				if (this.tasks[0].isDeviceFile) {
					form.SetWindowCaption(LocalizeManager.GetLocalized("settingDataToFile"));
					CoperUtilites.SetProgressFileColumns(form);
				} else {
					form.SetWindowCaption(LocalizeManager.GetLocalized("settingData"));
					CoperUtilites.SetProgressStandardColumns(form);
				}
				int totalCount = 0;
				foreach (AddressBookCopyTask task in this.tasks)
					totalCount += task.GetProgressCount();
				form.SetProgressType(ProgressBarStyle.Blocks);
				form.SetProgressMaximum(totalCount);
				form.ProcessDelegate = Main;
				form.EnanleDetails = true;
				form.ShowDialog();
			}
		}
		
		private void Main(IProgressSender ps)
		{
			// Cancel closes the window directly only when the single task writes a file.
			ps.IsCloseOnCancel(tasks.Count == 1 && tasks[0].isDeviceFile);
			foreach (AddressBookCopyTask task in tasks)
				ThreadPool.QueueUserWorkItem(new WaitCallback(task.Run), this);
		}
		
		/// <summary>
		/// Метод вызывается каждым тредом по окончании своей работы
		/// </summary>
		/// <param name="deviceId">Идентификатор устройства</param>
		/// <param name="success">Успешно ли отработал тред</param>
		/// <param name="isCanceled">Была ли нажата отмена во время работы треда</param>
		/// <param name="isFile">Записывался ли на файл</param>
		internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
		{
			string mainMsg = success && !isCanceled ? "Success" : "Failed";
			string detailMsg = string.Empty;
			// A task that was cancelled but reports success is shown as cancelled on the way; a
			// cancelled task that failed stays "Failed".
			if (isCanceled && success) {
				mainMsg = "msCanceled";
				detailMsg = "msCanceledOnTheWay";
			}
			ProgressSenderIconList icon = success ? ProgressSenderIconList.successfully : ProgressSenderIconList.error;
			string action = isFile ? "CreateFile" : "msCopyAction";
			
			CoperUtilites.AddExtendedMessage(progSender, deviceId, action, mainMsg, detailMsg, icon, isFile);
			if (!success)
				progSender.OpenDetails();
			
			lock (syncObject) {
				--activeTasksCount;
				if (activeTasksCount == 0) {
					progSender.SetHeaderText(LocalizeManager.GetLocalized("addressBookSentToAll"));
					progSender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
					progSender.ThreadFinished();
				}
				
				// A lone, successful file write closes the window on its own, with no need to
				// confirm the summary.
				if (tasks.Count == 1 && isFile && success) {
					progSender.CloseProgress();
				}
			}
		}
	}
}
