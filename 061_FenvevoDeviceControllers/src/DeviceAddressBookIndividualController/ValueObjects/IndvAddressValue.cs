/*
 * Holds one individual address book entry: its id, display name, sharing text, a list of numbers,
 * its accounts and users, and a set of clipboard values. It also declares the AccountContent row
 * type, the IContent flags it implements, and the fax, send-mode and sharing enums. Equality looks
 * only at the id and the two name fields, and GetHashCode returns one constant for every instance.
 * Clone makes a shallow copy, so the original and the clone share the same list and user-list
 * objects.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    public class IndvAddressValue : ICloneable
    {
        /// <summary>
        /// Marks an id that has not been assigned yet. The parameterless constructor leaves both id
        /// and idOld at this value.
        /// </summary>
        public const int DefaultNewId = -1;
        public const int FtpDefaultPort = 21;
        public const int SmbDefaultPort = 445;

        private string indvdisplayName = "";
        /// <summary>
        /// No member of this class assigns this field, and only Equals reads it.
        /// </summary>
        private string indvdisplayNameKana = "";
        private string indvSharing = "";
        /// <summary>
        /// The lists and the user list start as empty instances, so getters never return null until
        /// a caller assigns null through a setter.
        /// </summary>
        private List<int> numberList = new List<int>();
        private int id = DefaultNewId;
        private int idOld = DefaultNewId;

        private bool newAddbook = false;
        private List<AccountContent> indvAccountList = new List<AccountContent>();
        private UsersListValue userList = new UsersListValue();

        /// <summary>
        /// The three clipboard fields have no initializer and stay null until a caller sets them
        /// through their properties.
        /// </summary>
        private object clipBoardLockObj;
        private List<object> clipBoardItems;
        private String clipBoardItemsDeviceID;

        public IndvAddressValue()
        {
            id = DefaultNewId;
        }

        /// <summary>
        /// Sets only the current id; idOld stays at DefaultNewId.
        /// </summary>
        public IndvAddressValue(int id)
        {
            this.id = id;
        }

        public int IndvID
        {
            get { return id; }
            set { id = value; }
        }

        [NonSerializableAB]
        public int IdOld
        {
            get { return idOld; }
            set { idOld = value; }
        }

        public String DisplayName
        {
            get { return indvdisplayName; }
            set { indvdisplayName = value; }
        }

        public string Sharing
        {
            get { return indvSharing; }
            set { indvSharing = value; }
        }

        [NonSerializableAB]
        public List<int> NumberList
        {
            get { return numberList; }
            set { numberList = value; }
        }

        [NonSerializableAB]
        public bool NewAddbook
        {
            get { return newAddbook; }
            set { newAddbook = value; }
        }

        [NonSerializableAB]
        public List<AccountContent> IndvAccountList
        {
            get { return indvAccountList; }
            set { indvAccountList = value; }
        }

        [NonSerializableAB]
        public UsersListValue UserList
        {
            get { return userList; }
            set { userList = value; }
        }

        [NonSerializableAB]
        public object ClipBoardLockObj
        {
            get { return clipBoardLockObj; }
            set { clipBoardLockObj = value; }
        }

        [NonSerializableAB]
        public List<Object> ClipBoardItems
        {
            get { return clipBoardItems; }
            set { clipBoardItems = value; }
        }

        [NonSerializableAB]
        public string ClipBoardItemsDeviceID
        {
            get { return clipBoardItemsDeviceID; }
            set { clipBoardItemsDeviceID = value; }
        }

        /// <summary>
        /// Compares the id, the display name and the kana field, and returns false at the first
        /// difference. Sharing, NumberList, NewAddbook, the account and user lists and the
        /// clipboard values play no part, so two entries with id 7 and the same names are equal
        /// even when their account lists differ. Object.Equals accepts null strings on either side.
        /// </summary>
        protected bool Equals(IndvAddressValue indvAddressValue)
        {
            if (indvAddressValue == null)
                return false;

            if (id != indvAddressValue.id)
                return false;
            if (!Object.Equals(indvdisplayName, indvAddressValue.indvdisplayName))
                return false;
            if (!Object.Equals(indvdisplayNameKana, indvAddressValue.indvdisplayNameKana))
                return false;

            return true;
        }

        public override bool Equals(Object obj)
        {
            // Without an operator overload, == on object compares references, so an instance is
            // equal to itself before any field is read. A non-IndvAddressValue argument becomes
            // null through the as cast, and the typed overload then returns false.
            if (this == obj)
                return true;

            return Equals(obj as IndvAddressValue);
        }

        public override int GetHashCode()
        {
            // Returning the same value for every instance keeps the hash consistent with Equals,
            // however the compared fields change after the object has been stored.
            return 0;

        }

        public IndvAddressValue GetTypedClone()
        {
            return (IndvAddressValue)Clone();
        }

        public object Clone()
        {
            // MemberwiseClone copies the field references, so NumberList, IndvAccountList,
            // UserList and ClipBoardItems are the same objects in the copy, and adding to a list
            // through one side shows up in the other.
            return MemberwiseClone();
        }

        #region AccountContent

        /// <summary>
        /// One account row that carries IContent's check, visibility and change flags together with
        /// an id, an account id, a name and a sub-name.
        /// </summary>
        public class AccountContent : IContent, IEquatable<IndvAddressValue.AccountContent>
        {
            int id;
            private bool _isChecked;
            private string _accountId;
            private string _accountName;
            private string _accountSubName;
            
            public int IndvID
            {
                get { return id; }
                set { id = value; }
            }
            
            public string AccountId
            {
                get => _accountId;
                set => _accountId = value;
            }

            public string AccountName
            {
                get => _accountName;
                set => _accountName = value;
            }

            [NonSerializableAB]
            public string AccountSubName
            {
                get { return _accountSubName; }
                set { _accountSubName = value; }
            }

            [NonSerializableAB]
            public bool IsChecked
            {
                get { return _isChecked; }
                set { _isChecked = value; }
            }

            /// <summary>
            /// Rows start visible, unchecked and unchanged.
            /// </summary>
            private bool _isVisisble = true;

            [NonSerializableAB]
            public bool IsVisisble
            {
                get { return _isVisisble; }
                set { _isVisisble = value; }
            }

            private bool _isChanged = false;
            [NonSerializableAB]
            public bool IsChanged
            {
                get { return _isChanged; }
                set { _isChanged = value; }
            }

            public AccountContent()
            {
               
            }

            public AccountContent(bool isChecked, string accountId, string accountName, string accountSubName)
            {
                IsChecked = isChecked;
                AccountId = accountId;
                AccountName = accountName;
                AccountSubName = accountSubName;
            }

            #region IEquatable<AccountContent> メンバ
            /// <summary>
            /// Two rows are equal when the check state, account id, name and sub-name all match.
            /// String == compares text, not references. IndvID, IsVisisble and IsChanged are not
            /// compared, so two rows that differ only in visibility are equal.
            /// </summary>
            public bool Equals(AccountContent other)
            {
                bool comp = false;
                if (IsChecked == other.IsChecked
                    && AccountId == other.AccountId
                    && AccountName == other._accountName
                    && _accountSubName            == other.AccountSubName)
                {
                    comp = true;
                }

                return comp;
            }

        #endregion
        }

        #endregion 
        
        #region Enum定義
        
         public enum FaxOnOff
        {
            On = 3,
            Off = 4
        }

        public enum SENDINGMODETYPE
        {
            IFAX = 0,
            DIRECT_SMTP = 1,

        };

    
        public enum FaxStartSpeed
        {
            BPS_33600 = 0,
            BPS_14400 = 1,
            BPS_9600 = 2,
        }

        public enum IFaxMode
        {
            Unknown = -1,
            Simple = 1,
            Full = 2,
        }

        /// <summary>
        /// As a Flags enum, a resolution value can combine several bits, for example Res_200x200 |
        /// Res_200x400 = 2 | 4 = 6.
        /// </summary>
        [Flags]
        public enum IFaxResolution
        {
            Unknown = -1,
            Res_Empty = 0x0,
            Res_200x100 = 0x00000001,	/* Fine */
            Res_200x200 = 0x00000002,	/* Super Fine */
            Res_200x400 = 0x00000004,	/* Ultra Fine */
            Res_400x400 = 0x00000008,
            Res_600x600 = 0x00000010,

            /// <summary>
            /// The value 3 is the bit combination Res_200x100 | Res_200x200 (1 | 2).
            /// </summary>
            Default = 3,   /*Super Fine and Ultra Fine*/
        }

        [Flags]
        public enum IFaxPaperSize
        {
            Unknown = -1,
            Empty = 0x000,
            A4_LTR = 0x0001,
            B4 = 0x0002,
            A3_11x17 = 0x0004,

            /// <summary>
            /// Default has the same value as A4_LTR, so the two names compare equal.
            /// </summary>
            Default = 1,
        }

        public enum IFaxFileFormat
        {
            Unknown = -1,
            TIFF_MMR = 1,
            TIFF_MR = 2,
            TIFF_MH = 3,
            TIFF_JBIG = 4
        };

         

        public enum SHAREDSETTINGTYPE
        {
            USAGE_AUTHORITY_SHARE = 0,//共有する
            USAGE_AUTHORITY_LIMITED_USERS = 1,//指定ユーザーのみ
            USAGE_AUTHORITY_NOT_SHARE = 2//共有しない
        }	//Usage authority
        
        #endregion
        
        /// <summary>
        /// The check, visibility and change flags that AccountContent implements. All three are
        /// read-write.
        /// </summary>
        public interface IContent
        {
            bool IsChecked { get; set; }
            bool IsVisisble { get; set; }
            bool IsChanged { get; set; }
        }
    }
}
