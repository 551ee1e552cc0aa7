/*
 * Adapts a UserListService to the multi-set copy framework and to the field-mapping screen. The
 * service comes from the constructor or from SetMultiSetService, or GetMultiSetService creates it
 * on first use. Every service-facing member reads that one field. The mapping side describes user
 * rows: the value type, which properties to hide or require, per-field checkers, and
 * GetMappedContent. UserNameKana moves between the hidden and required lists by locale.
 * GetMappedContent pads a mapped table with blank UserName and UserLogin entries when the file has
 * none.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Controllers.UserController;
using ICSharpCode.Core;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.ExportImportUsers
{
    public class UserCopier : AddableMultiSetUIService, IMapper
    {
        /// <summary>
        /// Returned unchanged by SourceFileFilter, whereas DestinationFileFilter looks its value up
        /// through ResourceService.
        /// </summary>
        private const string sourceFileFilter = "MsXmlCsvULFileFilter";
        /// <summary>
        /// Public and replaceable. IsServiceInitialized and CreateEmptyServiceIfNotExist read it
        /// directly, so they need it non-null, unlike GetMultiSetService, which fills it on demand.
        /// </summary>
        public UserListService userListService;

        /// <summary>
        /// Chains to the other constructor with a fresh service, so the field starts non-null.
        /// </summary>
        public UserCopier() : this(new UserListService())
        {
        }

        public UserCopier(UserListService userService)
        {
            this.userListService = userService;
        }

        /// <summary>
        /// Goes through GetMultiSetService, so reading it creates a service if the field is null.
        /// </summary>
        public Services.MultiSetService.IMultiSetService GetUserListService
        {
            get
            {
                return GetMultiSetService();
            }
        }

        public override string DestinationFileFilter
        {
            get
            {
                return ResourceService.GetString("MsXmlCsvFilefltr");
            }
        }

        public override string SourceFileFilter
        {
            get
            {
                return sourceFileFilter;
            }
        }

        private bool _isDataChanged;
        /// <summary>
        /// A plain stored flag; nothing in this class sets it.
        /// </summary>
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

        protected override Services.MultiSetService.IMultiSetService GetMultiSetService()
        {
            // Keeps the service given to the constructor or set later; a new one is made only when
            // none exists.
            if (userListService == null)
            {
                userListService = new UserListService();
            }
            return userListService;
        }

        public override void SetMultiSetService(Services.MultiSetService.IMultiSetService service)
        {
            // Casts to UserListService, so any other service type throws InvalidCastException. A
            // null argument is stored, and GetMultiSetService later replaces it with a new
            // service.
            this.userListService = (UserListService)service;
        }

        public override bool IsServiceInitialized
        {
            get
            {

                // The service counts as ready once it holds a FakeUserController.
                return userListService.FakeUserController != null;
            }
        }

        public override bool CreateEmptyServiceIfNotExist()
        {
            // Returns true at once when a controller already exists. Otherwise it asks the service
            // for an empty one, and any exception from that becomes a false result.
            if (IsServiceInitialized)
                return true;

            try
            {
                userListService.CreateEmptyController();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override void ViewAndEdit()
        {
        }
        public string CustomTitle1
        {
            get
            {
                return ResourceService.GetString("mapping_custom_dev_title_user_list");
            }
        }
        public string CustomTitle2
        {
            get
            {
                return ResourceService.GetString("mapping_custom2_title");
            }
        }
        public Type GetValueType
        {
            get
            {
                return typeof(UserValue);
            }
        }

        public List<string> InvisibleProperties
        {
            get
            {
                List<string> Invisible;
                // A new list is built on each read, so callers may change it freely;
                // IsChangePassword and Name are hidden in every locale.
                Invisible = new List<string>(new string[] { 
                    "IsChangePassword",
                    "Name"
                });

                // UserNameKana is hidden everywhere except a Japanese locale, where
                // RequiredProperties makes it mandatory instead.
                if (!LocaleChecker.IsJapan)
                {
                    //only for Japanese locale
                    Invisible.Add("UserNameKana");
                }

                return Invisible;
            }
        }
        public List<string> RequiredProperties
        {
            get
            {
                List<string> Required;
                Required = new List<string>(new string[]{
                    "UserLogin",
                    "UserName",

                });

                if (LocaleChecker.IsJapan)
                {
                    //only for Japanese locale
                    Required.Add("UserNameKana");
                }
                return Required;
            }
        }

        /// <summary>
        /// Each inner list starts with a property key at index 0, followed by its values. The list
        /// passed in is changed and returned, not copied. Example: entries [UserLogin,a,b] and
        /// [Mail,x] with no UserName give maxCount 3, so [UserName,"","",""] is inserted at index
        /// 1. Every inner list needs at least one element, because item[0] is read.
        /// </summary>
        public List<List<string>> GetMappedContent(List<List<string>> mappedList)
        {
            string UserNameKey = "UserName";
            string UserLoginKey = "UserLogin";
            List<List<string>> mappedContent = new List<List<string>>();
            mappedContent = mappedList;
            List<string> userNameList = new List<string>(new string[] {
                UserNameKey,          
            });
            List<string> userLoginList = new List<string>(new string[] {
                UserLoginKey,          
            });
            bool userNameKeyFound = false;
            int maxCount = 0;
            bool userLoginKeyFound = false;

            // One pass finds both keys and the longest inner list; maxCount includes the key slot.
            foreach(var item in mappedList)
            {
                if (item[0].Equals(UserNameKey))
                {
                    userNameKeyFound=true;
                }
                if(item[0].Equals(UserLoginKey))
                {
                    userLoginKeyFound = true;
                }
                if(item.Count > maxCount)
                {
                    maxCount = item.Count;
                }
            }

            // Adds maxCount blanks after the key, so a padded entry is one element longer than the
            // longest existing list.
            for (int i = 0; i < maxCount; i++)
            {
                if (!userNameKeyFound)
                {
                    userNameList.Add(String.Empty);
                }
                if(!userLoginKeyFound)
                {
                    userLoginList.Add(String.Empty);
                }

            }
            if(!userNameKeyFound)
            { 
                    mappedContent.Insert(1, userNameList);
            }
            // Both inserts use index 1. When both keys are missing, UserLogin ends up before
            // UserName, right after the first entry. Inserting at index 1 needs at least one
            // existing entry.
            if (!userLoginKeyFound)
            {
                    mappedContent.Insert(1, userLoginList);
            }
            return mappedContent;
        }
        public List<MappedFieldChecker> mappedFieldCheckerList
        {
            get
            {
                // Five checkers, matched by the labels given as the first argument; a new list is
                // built on each read.
                List<MappedFieldChecker> _customizedCheckerList = new List<MappedFieldChecker>();

                _customizedCheckerList.Add(new MappedFieldChecker("E-mail address", new MailTextBoxCheker()));
                _customizedCheckerList.Add(new MappedFieldChecker("Subname", new SubnameChecker()));
                _customizedCheckerList.Add(new MappedFieldChecker("Login user name", new TextBoxValueCharSetChecker("N1")));
                _customizedCheckerList.Add(new MappedFieldChecker("User name", new TextBoxValueCharSetChecker("N1")));
                _customizedCheckerList.Add(new MappedFieldChecker("SendKeisyou", new KeisyouChecker()));

                return _customizedCheckerList;
            }
        }
    }
}
