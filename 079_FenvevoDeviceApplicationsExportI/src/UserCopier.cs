/*
 * Adapts a UserListService to the multi-set copier base and supplies the rules for mapping
 * imported user-list columns. GetMultiSetService creates the service lazily, and
 * IsServiceInitialized treats the service as ready once it holds a FakeUserController.
 * CreateEmptyServiceIfNotExist can supply an empty controller when none exists. The mapping
 * members return the value type UserValue, the localized titles, and lists of hidden and required
 * properties that change with LocaleChecker.IsJapan. They also return per-field checkers, and
 * GetMappedContent adds UserName and UserLogin rows when the mapped data lacks them.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using Fenvevo.Device.Applications.ExportImportUsers;
using Fenvevo.Device.Applications.ExportImportUsers.Properties;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;

using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.ExportImportUsers {
	public class UserCopier : MultiSetCopier, IAddableSettingsCopier, IMapper {
		/// <summary>
		/// May be null until GetMultiSetService fills it, and SetMultiSetService can replace it or
		/// set it back to null.
		/// </summary>
		public UserListService userListService;

		public UserCopier(UserListService userService) {
			this.userListService = userService;
		}

		// ------------------- The implementation of IMultiSetCopier

		public IMultiSetService GetUserListService {
			get {
				return this.GetMultiSetService();
			}
		}


		// ------------------- IMultiSetCopier's abstract members overriding 

		#region Copying and resources
		protected override IMultiSetService GetMultiSetService() {
			// Keeps the service given to the constructor or set later; a new one is made only when none exists.
			if (this.userListService == null) {
				this.userListService = new UserListService();
			}
			return this.userListService;
		}

		/// <summary>
		/// The cast throws InvalidCastException for any service that is not a UserListService. A
		/// null passes, and the next GetMultiSetService call then builds a new service.
		/// </summary>
		public override void SetMultiSetService(IMultiSetService service) {
			this.userListService = (UserListService)service;
		}

		/// <summary>
		/// Reads the field directly rather than through GetMultiSetService, so it throws
		/// NullReferenceException while the field is still null.
		/// </summary>
		public override bool IsServiceInitialized {
			get {
				return (this.userListService.FakeUserController != null);
			}
		}

		/// <summary>
		/// Returns true when a controller already exists or CreateEmptyController succeeds. Any
		/// exception from that call is swallowed and reported as false.
		/// </summary>
		public override bool CreateEmptyServiceIfNotExist() {
			if (this.IsServiceInitialized) {
				return true;
			}

			try {
				this.userListService.CreateEmptyController();
				return true;
			}
			catch {
				return false;
			}
		}

		public override string DestinationFileFilter {
			get { return ResourceService.GetString("MsXmlCsvFilefltr"); }
		}

		private const string sourceFileFilter = "MsXmlCsvULFileFilter";
		public override string SourceFileFilter {
			// Returns the resource key itself, as every copier does; the wizard's source file step
			// looks up its text through LocalizeManager.
			get { return UserCopier.sourceFileFilter; }
		}

		#endregion

		#region ViewAndEdit, Delete, isDataChanged
		public override void ViewAndEdit() {
		}

		/// <summary>
		/// Only the setter changes this flag, and nothing in this class calls it.
		/// </summary>
		bool _isDataChanged = false;
		public override bool isDataChanged {
			get {
				return _isDataChanged;
			}
			set {
				_isDataChanged = value;
			}
		}
		#endregion

		public string CustomTitle1 {
			get {
				return ResourceService.GetString("mapping_custom_dev_title_user_list");
			}
		}

		public string CustomTitle2 {
			get {
				return ResourceService.GetString("mapping_custom2_title");
			}
		}

		public Type GetValueType {
			get {
				return typeof(UserValue);
			}
		}

		/// <summary>
		/// Builds a new list on each call. Outside Japan it hides IsChangePassword, Name and
		/// UserNameKana; in Japan it hides only the first two, and RequiredProperties makes
		/// UserNameKana required instead.
		/// </summary>
		public List<string> InvisibleProperties {
			get {
				List<string> invisibleProertyNames = new List<string>(new string[] { "IsChangePassword", "Name" });

				if (!LocaleChecker.IsJapan) {
					invisibleProertyNames.Add("UserNameKana");
				}
				return invisibleProertyNames;
			}
		}

		public List<string> RequiredProperties {
			get {
				List<string> requiredPropertyNames = new List<string>(new string[] { "UserLogin", "UserName" });

				if (LocaleChecker.IsJapan) {
					requiredPropertyNames.Add("UserNameKana"); ;
				}
				return requiredPropertyNames;
			}
		}

		/// <summary>
		/// Each inner list is a row whose first element is a property name. Because newmappedList
		/// is assigned mappedList, the caller's list is the one changed and returned.
		/// </summary>
		public List<List<string>> GetMappedContent(List<List<string>> mappedList) {
			string username = "UserName";
			string userlogin = "UserLogin";
			List<List<string>> newmappedList = new List<List<string>>();
			newmappedList = mappedList;
			List<string> userNameList = new List<string>(new string[] { username });
			List<string> userLoginList = new List<string>(new string[] { userlogin });
			bool userNameExist = false;
			int longestRowLength = 0;
			bool userLoginExist = false;
			// An empty inner row makes list[0] throw ArgumentOutOfRangeException.
			foreach (List<string> list in mappedList) {
				if (list[0].Equals(username)) {
					userNameExist = true;
				} if (list[0].Equals(userlogin)) {
					userLoginExist = true;
				}
				if (list.Count > longestRowLength) {
					longestRowLength = list.Count;
				}
			}
			// Pads each missing row with one empty cell per element of the longest row. If the
			// longest row has 4 elements, the added row ends with 5: the name plus 4 empty cells.
			for (int i = 0; i < longestRowLength; i++) {
				if (!userNameExist) {
					userNameList.Add(string.Empty);
				} if (!userLoginExist) {
					userLoginList.Add(string.Empty);
				}
			}
			// Insert at index 1 needs at least one existing row, or it throws
			// ArgumentOutOfRangeException. When both rows are missing, UserLogin is inserted last
			// at index 1, so the order becomes the first original row, then UserLogin, then
			// UserName.
			if (!userNameExist) {
				newmappedList.Insert(1, userNameList);
			} if (!userLoginExist) {
				newmappedList.Insert(1, userLoginList);
			}
			return newmappedList;
		}

		/// <summary>
		/// Builds a new list on each call, pairing each field label with its checker. The login and
		/// user-name fields share the same character-set checker argument.
		/// </summary>
		public List<MappedFieldChecker> mappedFieldCheckerList {
			get {
				List<MappedFieldChecker> checkerList = new List<MappedFieldChecker>();

				MappedFieldChecker emailChecker = new MappedFieldChecker("Email address", new MailTextBoxCheker());

				MappedFieldChecker subnameChecker = new MappedFieldChecker("Subname", new SubnameChecker());

				MappedFieldChecker loginChecker = new MappedFieldChecker("Login user name",
					new TextBoxValueCharSetChecker("N1"));

				MappedFieldChecker userChecker = new MappedFieldChecker("User name",
					new TextBoxValueCharSetChecker("N1"));

				MappedFieldChecker keisyouChecker = new MappedFieldChecker("SendKeisyou", new KeisyouChecker());

				checkerList.AddRange(new MappedFieldChecker[] { emailChecker, subnameChecker, loginChecker, userChecker, keisyouChecker });

				return checkerList;
			}
		}

		/// <summary>
		/// The explicit interface implementation forwards to the base property, so the value is
		/// reachable only through an IAddableSettingsCopier reference.
		/// </summary>
		bool IAddableSettingsCopier.DeletePreviousSettings {
			get {
				return base.DeletePreviousSettings;
			}
			set {
				base.DeletePreviousSettings = value;
			}
		}
	}

}
