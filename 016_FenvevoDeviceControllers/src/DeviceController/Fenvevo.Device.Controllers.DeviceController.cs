/*
 * Builds adaptor messages and the home menu types and operators of the device controller that use
 * them. AdaptorMessage.create picks a message subclass by name from the adaptor.
 * SNMPv1v2WriteCommunityOp and SysNameOp fill that message with a key, an optional index,
 * parameters and a GET or SET type, then hand it to context.sendMessage and check
 * context.getError. They keep the reply in cxDataArray, and toRequestResult turns its first
 * string, cut at the first NUL character, into a RequestResult. Home menu items define equality so
 * two collections can be compared in any order, counting only registered items, and
 * HomeMenuUtilityButtonComparison does the same for plain lists.
 */
using System;
#region Using Directives

using log4net;

using Fenvevo.Core.Adaptors;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Text;

using System.Linq;

using Fenvevo.Device.Controllers.DeviceController.Types;

using Fenvevo.Device.Controllers.DeviceController.Properties;
using Fenvevo.Device.Controllers.DeviceController.Operators;

#endregion Using Directives

namespace Fenvevo.Device.Controllers.DeviceController {
    #region AdaptorMessage
    /// <summary>
    /// Base of the messages sent through an adaptor: it holds a key, up to MAX_INDEX_LENGTH
    /// indexes, a value and a GET or SET type. Here addIndex and setParameter store nothing and
    /// only return MSG_NO_ERROR, so indexCount stays 0 and IndexArray is empty unless a subclass
    /// fills indexArray and indexCount.
    /// </summary>
    public abstract class AdaptorMessage {

        // Message type

        public const sbyte GET = 1;

        public const sbyte SET = 2;

        public const sbyte INTERACTIVE = 3;

        /// <summary>
        /// Sizes indexArray, so a message holds at most five index slots.
        /// </summary>
        public const sbyte MAX_INDEX_LENGTH = 5;

        public const string USEADAPTOR_Snmp = "Snmp";
        /// <summary>
        /// Every alias below equals GET (1) or SET (2), so a type set through any spelling compares
        /// equal to the value that getType returns.
        /// </summary>
        public const sbyte MSGTYPE_GET = GET;
        public const sbyte MSGTYPE_SET = SET;
        // The other spellings of GET and SET that operators use.
        public const sbyte TYPE_GET = GET;
        public const sbyte TYPE_SET = SET;
        public const sbyte SNMP_TYPE_GET = GET;
        public const sbyte SNMP_TYPE_SET = SET;
        public const sbyte MESSAGE_REQUEST_SINGLE_KEY = GET;
        public const sbyte MESSAGE_SET_SINGLE_KEY = SET;

        /// <summary>
        /// The members take the same values as GET and SET, so (sbyte)ActionType.ACT_SET == SET.
        /// </summary>
        public enum ActionType { ACT_GET = GET, ACT_SET = SET }

        private const string CONTROLLER_PACKAGE_NAME = "Fenvevo.Device.Controllers.DeviceController";
        private const string MESSAGE = "Message";
        private const string DOT = ".";

        /// <summary>
        /// Base addIndex and setParameter return this value.
        /// </summary>
        public const int MSG_NO_ERROR = 0;
        public const int MSG_INVALID_PARAMETER = 33833024;

        protected string key = null;
        /// <summary>
        /// Fixed capacity of five, and indexCount counts how many leading slots are in use.
        /// </summary>
        protected int[] indexArray = new int[MAX_INDEX_LENGTH];
        protected int indexCount = 0;

        // value
        protected object messageValue = null;

        protected sbyte type;
        protected bool valid = false;

        /// <summary>
        /// False unless a subclass sets valid.
        /// </summary>
        public virtual bool isValid() {
            return valid;
        }

        public virtual object Value {
            get {
                return messageValue;
            }

            set {
                this.messageValue = value;
            }

        }

        /// <summary>
        /// Returns a new array holding only the first indexCount entries, so callers cannot change
        /// the internal array; e.g. indexCount 2 over {4,7,0,0,0} gives {4,7}.
        /// </summary>
        public virtual int[] IndexArray {
            get {
                int[] indexes = new int[indexCount];
                for (int i = 0; i < indexCount; ++i) {
                    indexes[i] = indexArray[i];
                }
                return indexes;
            }

        }

        /// <summary>
        /// Set-only; the stored key is read by subclasses.
        /// </summary>
        public virtual String Key {

            set {
                this.key = value;
            }

        }

        /// <summary>
        /// Resolves the message class by name from the adaptor's AdaptorName. For example, "Snmp"
        /// gives "Fenvevo.Device.Controllers.DeviceController.SnmpMessage". A name without an
        /// assembly is looked up only in this assembly and mscorlib. Returns null when the type
        /// cannot be found or created.
        /// </summary>
        public static AdaptorMessage create(Adaptor adaptor) {
            // Activator.CreateInstance(Type) needs a public parameterless constructor. A null Type
            // from GetType, a missing constructor, or a type that does not derive from
            // AdaptorMessage all throw, and the catch below turns each of them into null.
            StringBuilder sb = new StringBuilder();
            sb.Append(CONTROLLER_PACKAGE_NAME);
            sb.Append(DOT).Append(adaptor.AdaptorName).Append(MESSAGE);
            
            Type cls;
            AdaptorMessage msg;
            try {

              cls = Type.GetType(sb.ToString());
              msg = (AdaptorMessage)Activator.CreateInstance(cls);
            }
            catch (Exception) {
                return null;
            }

            return msg;
        }
        //----------------------------------
        // Index
        //----------
        public virtual int addIndex(int index) {
            return MSG_NO_ERROR;
        }
        //---------------------------------
        // Param
        //---------
        public virtual int setParameter(Hashtable param) {
            return MSG_NO_ERROR;
        }

        public virtual sbyte getType() {
            return type;
        }

      public virtual void setType(sbyte type) {
        this.type = type;   
      }

      /// <summary>
      /// Protected, so instances are subclasses, which come from create when they have a public
      /// parameterless constructor.
      /// </summary>
      protected AdaptorMessage() { }

    }
    #endregion
}

#region Types

namespace Fenvevo.Device.Controllers.DeviceController.Types {
    #region FunctionalityItemCollection

    /// <summary>
    /// Clone uses MemberwiseClone, so it copies the field values only: reference fields point to
    /// the same objects in both copies. DeepCopy is left to subclasses, and the cast to T fails if
    /// the object is not a T.
    /// </summary>
    public abstract class Prototype<T> {
        public abstract T DeepCopy();

        public T Clone() {
            return (T)this.MemberwiseClone();
        }

    }
    /// <summary>
    /// List of home menu items, plus a TotalCount that is kept apart from the list's own Count.
    /// </summary>
    public sealed class FunctionalityItemCollection : System.Collections.Generic.List<HomeMenuMainFunctionalityAreaItem> {
        #region Fields

        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        private const string ItemSpacer = "; ";

        #endregion Fields

        #region Properties

        public const int OriginalMaximumNumber = 40;

        /// <summary>
        /// Starts at OriginalMaximumNumber (40), and nothing here keeps it in step with Count.
        /// </summary>
        private int _totalCount = OriginalMaximumNumber;
        public int TotalCount {
            get { return _totalCount; }
            set { this._totalCount = value; }
        }


   
        #endregion Properties

        #region Methods

        #region Constructors

        public FunctionalityItemCollection() { }

        /// <summary>
        /// Clear runs on a new, empty list. Elements that are null or not items are skipped, so an
        /// ArrayList {item, "x", null} gives a collection of one item.
        /// </summary>
        public FunctionalityItemCollection(IEnumerable list) {
            Clear();

            if (list != null) {
                foreach (object obj in list) {
                    HomeMenuMainFunctionalityAreaItem item = obj as HomeMenuMainFunctionalityAreaItem;

                    if (item != null) {
                        Add(item);
                    } // if
                } // foreach
            }
        }

        #endregion Constructors

        #region CastOperators

        /// <summary>
        /// Uses the filtering constructor, so elements of other types are dropped silently and no
        /// cast exception is thrown.
        /// </summary>
        public static explicit operator FunctionalityItemCollection(ArrayList list) {
            return new FunctionalityItemCollection(list);
        }

        #endregion CastOperators

        #region Queries

        /// <summary>
        /// Returns a new list of the items whose Registered is true, in their original order.
        /// </summary>
        public List<HomeMenuMainFunctionalityAreaItem> GetRegisteredItems() {
            return this.Where(item => item.Registered).ToList();
        }

        #endregion Queries

        #region Comparissions

        /// <summary>
        /// Compares only registered items, in any order, using
        /// HomeMenuMainFunctionalityAreaItem.Equals. The counts must match, then each item of the
        /// first list needs some equal item in the second. Matches are not used up, so {A,A}
        /// against {A,B} returns true. Unregistered items never affect the result.
        /// </summary>
        public static bool Compare(FunctionalityItemCollection firstCollection, FunctionalityItemCollection secondCollection) {
            log.Debug(string.Format(CultureInfo.InstalledUICulture, "FunctionalityItemCollection.Compare start"));

            // Consider null object as equal
            // It will enable to recreate the object to save memory
            if (firstCollection == null && secondCollection == null) {
                log.Debug(string.Format(CultureInfo.InstalledUICulture, "FunctionalityItemCollection.Compare both null => return true"));
                return true;
            }

            if (firstCollection == null || secondCollection == null) {
                log.Debug(string.Format(CultureInfo.InstalledUICulture, "FunctionalityItemCollection.Compare one null => return false"));
                return false;
            }


            bool isEqual = true;

            // Count only registred functions
            List<HomeMenuMainFunctionalityAreaItem> registredItems1 = firstCollection.GetRegisteredItems();
            List<HomeMenuMainFunctionalityAreaItem> registredItems2 = secondCollection.GetRegisteredItems();

            log.DebugFormat(CultureInfo.InstalledUICulture, "FunctionalityItemCollection.Compare registered count {0} and {1}", registredItems1.Count, registredItems2.Count);

            if (registredItems1.Count != registredItems2.Count) {
                log.DebugFormat(CultureInfo.InstalledUICulture, "FunctionalityItemCollection.Compare incorrect count {0} != {1}", registredItems1.Count, registredItems2.Count);
                return false;
            }

            // Stops at the first item with no match, since one miss already makes the result
            // false.
            for (int i = 0; i < registredItems1.Count; ++i) {
                bool match = false;
                for (int j = 0; j < registredItems2.Count; ++j) {
                    // use Equals(), not actually equals operator
                    if (registredItems1[i].Equals(registredItems2[j])) {
                        log.Debug(string.Format(CultureInfo.InstalledUICulture, "FunctionalityItemCollection.Compare match"));
                        match = true;
                    }
                } // for j

                if (match) {
                    log.Debug(string.Format(CultureInfo.InstalledUICulture, "FunctionalityItemCollection.Compare Item match. Continue compearing"));
                    continue;
                } else {
                    log.Debug(string.Format(CultureInfo.InstalledUICulture, "FunctionalityItemCollection.Compare Item DOESNT match. EQUAL = false"));
                    isEqual = false;
                    break;
                }
            } // for i
            log.DebugFormat(CultureInfo.InstalledUICulture, "FunctionalityItemCollection.Compare Result EQUAL = {0}", isEqual);
            return isEqual;
        }

        #endregion Comparissions

        #region ToString

        /// <summary>
        /// Writes each item as "[item]; " and then cuts the trailing spacer; e.g. two items give
        /// "[a]; [b]", and an empty collection gives "".
        /// </summary>
        public override string ToString() {
            StringBuilder strBuilder = new StringBuilder();
            foreach (HomeMenuMainFunctionalityAreaItem item in this) {
                strBuilder.AppendFormat("[{0}]", item);
                strBuilder.Append(ItemSpacer);
            } // foreach

            // Delete last spaces
            if (strBuilder.Length > ItemSpacer.Length) {
                strBuilder.Remove(strBuilder.Length - ItemSpacer.Length, ItemSpacer.Length);
            }

            return strBuilder.ToString();
        }

        #endregion ToString

        #endregion Methods

        private List<string> _isFieryAvailable;
		
		public List<string> IsFieryAvailable
		{
			get
			{
				return _isFieryAvailable;
			}
			set
			{
				_isFieryAvailable = value;
			}
		}
    }
    #endregion FunctionalityItemCollection
    #region HomeMenuMainFunctionalityAreaItem

    /// <summary>
    /// Home menu entry. Equality and hash use Type, Name and Id only; Registered and Available are
    /// ignored.
    /// </summary>
    public sealed class HomeMenuMainFunctionalityAreaItem : BaseDeviceControllerType
    {
        #region Constants

        /// <summary>
        /// Null marks an Id that is not set; the shorter constructors pass it along.
        /// </summary>
        public const string NotInitializedId = null;

        #endregion Constants

        #region Fields

        private string _id;
        private string _name;
        private bool _registered;
        private HomeMenuMainFunctionalityAreaItemType _type;
        private bool _available;

        #endregion Fields

        #region Properties

        public string Id {
            get { return _id; }
            set { this._id = value; }
        }

        public string Name {
            get { return _name; }
            set { this._name = value; }
        }

        public bool Registered {
            get { return _registered; }
            set { this._registered = value; }
        }

        public bool Available {
            get { return _available; }
            set { this._available = value; }
        }

        public HomeMenuMainFunctionalityAreaItemType Type {
            get { return _type; }
            set { this._type = value; }
        }

        #endregion Properties

        #region Methods

        #region Consructors

        public HomeMenuMainFunctionalityAreaItem() { }

        /// <summary>
        /// Name becomes the empty string and Id stays null.
        /// </summary>
        public HomeMenuMainFunctionalityAreaItem(HomeMenuMainFunctionalityAreaItemType type) : this(type, string.Empty) { }

        public HomeMenuMainFunctionalityAreaItem(HomeMenuMainFunctionalityAreaItemType type, string name) : this(type, name, NotInitializedId) { }

        public HomeMenuMainFunctionalityAreaItem(HomeMenuMainFunctionalityAreaItemType type, string name, string id) {
            Id = id;
            Name = name;
            Type = type;
        }

        #endregion Constructors

        /// <summary>
        /// Registered keeps its default false, and only Available is set from the argument.
        /// </summary>
        public static HomeMenuMainFunctionalityAreaItem Create(HomeMenuMainFunctionalityAreaItemType type, string name, bool available) {
            HomeMenuMainFunctionalityAreaItem item = new HomeMenuMainFunctionalityAreaItem(type, name);
            item.Available = available;
            return item;
        }

        /// <summary>
        /// True for FAX, FAX_BOX, FAX_POLLING_BOX and FIERY, and false for any other type.
        /// </summary>
        public bool IsOptionalFunctionButton() {
            return (Type == HomeMenuMainFunctionalityAreaItemType.FAX ||
                    Type == HomeMenuMainFunctionalityAreaItemType.FAX_BOX ||
                    Type == HomeMenuMainFunctionalityAreaItemType.FAX_POLLING_BOX ||
                    Type == HomeMenuMainFunctionalityAreaItemType.FIERY);
        }

        /// <summary>
        /// These three types are the ones whose ToString includes Id and Type.
        /// </summary>
        public bool IsIdentifiable() {
            return ((Type == HomeMenuMainFunctionalityAreaItemType.WIZARD) ||
                    (Type == HomeMenuMainFunctionalityAreaItemType.PROGRAM) || Type == HomeMenuMainFunctionalityAreaItemType.APPLICATION);
        }

        #region Comparissions

        /// <summary>
        /// The types must match. Then Name is compared ordinally if either side has one, where both
        /// null count as a match and one null fails; Id is checked the same way. E.g. Id null
        /// against Id "5" is unequal, while two items differing only in Registered are equal.
        /// </summary>
        public override bool Equals(object obj) {
            bool isEqual = false;

            HomeMenuMainFunctionalityAreaItem item = obj as HomeMenuMainFunctionalityAreaItem;

            if (item != null) {
                isEqual =
                    item.Type.Equals(item.Type)
                    && Type == item.Type;

                // by Name
                if (item.Name != null || Name != null) {
                    isEqual &= item.Name != null && Name != null && string.CompareOrdinal(Name, item.Name) == 0;
                }

                // By Id
                if (item.Id != null || Id != null) {
                    isEqual &= item.Id != null && Id != null && string.CompareOrdinal(Id, item.Id) == 0;
                }
            } // if

            return isEqual;
        }

        /// <summary>
        /// XOR of the hashes of Id and Name, each skipped when null, and of Type. Items that are
        /// equal under Equals share these values, so they get the same hash.
        /// </summary>
        public override int GetHashCode() {
            int hashCode = 0;
            if (Id != null) {
                hashCode ^= Id.GetHashCode();
            }

            if (Name != null) {
                hashCode ^= Name.GetHashCode();
            }

            hashCode ^= Type.GetHashCode();

            return hashCode;
        }
        #endregion Comparissions

        public override string ToString() {
            return IsIdentifiable()
                ? string.Format("id: {0}; name: {1}; type: {2}; registered: {3}", Id, Name, Type, Registered)
                : string.Format("name: {0}; registered: {1}", Name, Registered);
        }

        #region Overrides of BaseDeviceControllerType

        /// <summary>
        /// Adds four property names to savePropertiesNames, inherited from
        /// BaseDeviceControllerType; Available is not among them.
        /// </summary>
        protected override void Init() {
            savePropertiesNames.Add("Id");
            savePropertiesNames.Add("Name");
            savePropertiesNames.Add("Registered");
            savePropertiesNames.Add("Type");
        }

        #endregion

        #endregion Methods
    }
    #endregion HomeMenuMainFunctionalityAreaItem
    #region HomeMenuUtilityButton

    /// <summary>
    /// Utility button identifiers. Some values differ from their names, e.g. UNIVERSAL_MODE is
    /// "ACCESSIBILITY" and DEVICE_INFORMATION is "REFERENCE", so compare the values.
    /// </summary>
    public sealed class HomeMenuUtilityButton {
        public HomeMenuUtilityButton() { }

        #region Constants

        public const string STATUS = "STATUS";
        public const string HELP = "HELP";
        public const string LANGUAGE = "LANGUAGE";
        public const string UNIVERSAL_MODE = "ACCESSIBILITY";
        public const string PROGRAM = "PROGRAM";
        public const string DIGITAL_NOTE = "DIGITAL_NOTE";
        public const string SYSTEM_MENU = "SYSTEM";
        public const string DEVICE_INFORMATION = "REFERENCE";
        public const string WIFI_DIRECT = "WIFI_DIRECT";
        public const string PAPER_CONFIRMATION = "PAPER_CONFIRMATION";
        #endregion Constants
    }
    
    #endregion HomeMenuUtilityButton
    #region HomeMenuUtilityButtonComparison

    public sealed class HomeMenuUtilityButtonComparison {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        public HomeMenuUtilityButtonComparison() { }

        /// <summary>
        /// Two nulls are equal and one null is not. Otherwise the counts must match and each item
        /// of the first list must pass Contains on the second, which uses Equals. The loop does not
        /// stop early, so every missing item is logged. Matches are not used up, so {a,a} against
        /// {a,b} is true.
        /// </summary>
        public static bool Compare(IList firstCollection, IList secondCollection) {
            if (firstCollection == null && secondCollection == null) return true;
            if (firstCollection == null || secondCollection == null) return false;

            bool result = firstCollection.Count == secondCollection.Count;

            if (result) {
                Log.DebugFormat("First collection items:  {0}", GetEnumeratedItemsString(firstCollection.Cast<object>()));
                Log.DebugFormat("Second collection items: {0}", GetEnumeratedItemsString(secondCollection.Cast<object>()));

                foreach (object item in firstCollection) {
                    bool b = secondCollection.Contains(item);
                    if (!b) {
                        Log.DebugFormat("HomeMenuUtilityButtonComparison.Compare: \"{0}\" has not been found", item);
                    } // if
                    result &= b;
                } // foreach
            } // if

            return result;
        }

        /// <summary>
        /// ToArray runs first so Any does not enumerate the source a second time. E.g. {x,y} gives
        /// "x, y", and empty input gives "".
        /// </summary>
        public static string GetEnumeratedItemsString(IEnumerable<object> enumerable) {
            object[] items = enumerable.ToArray();
            StringBuilder builder = new StringBuilder();
            foreach (object item in items) {
                builder.AppendFormat("{0}{1}", item, ", ");
            } // foreach
            if (items.Any()) {
                builder.Remove(builder.Length - ", ".Length, ", ".Length);
            } // if
            return builder.ToString();
        }
    }
    #endregion
}

namespace Fenvevo.Device.Controllers.DeviceController.Properties {


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Single shared instance wrapped by ApplicationSettingsBase.Synchronized; Default always
        /// returns it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Reads the application-scoped value by its name and falls back to the attribute's default
        /// when the configuration gives none.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://device-agent.example:9000/Agent/LDA/")]
        public string Device_Controllers_DeviceController_LocalDeviceAgent_LDAService {
            get {
                return ((string)(this["Device_Controllers_DeviceController_LocalDeviceAgent_LDAService"]));
            }
        }
    }}
namespace Fenvevo.Device.Controllers.DeviceController.Operators {

    /**
    * Send Original
    */
    public class StoringSentDocEmailSubjectOp : TemplateStringOp {
        /// <summary>
        /// Passes property id, key and index 0 to TemplateStringOp, then sets a maximum length of
        /// 60 through setMaxLen.
        /// </summary>
        public StoringSentDocEmailSubjectOp()
            : base(6765, "kmStoreSendingOriginalImageEmailSettingSubject", 0) {
            setMaxLen(60);
        }
    }

    /// <summary>
    /// Support USB mass storage devices  
    /// </summary>
    internal class IFBlockUsbStorageOp : IFBlockOp {
        private static readonly int propertyId = 5160;
        private static readonly int interfaceType = 11;

        /// <summary>
        /// Passes the property id and interface type to IFBlockOp, then replaces Keys with the two
        /// lock keys.
        /// </summary>
        public IFBlockUsbStorageOp() : base(propertyId, interfaceType) {
            this.Keys = new string[] {
                                      "kmLogicalInterfaceLockType",
                                      "kmLogicalInterfaceLockState",
                                  };
        }
    }
}
namespace Fenvevo.Device.Controllers.DeviceController.Operators {

    /// <summary>
    /// Reads and writes kmsvV1writeCommunity through the Snmp adaptor, always at network index 1.
    /// </summary>
    public class SNMPv1v2WriteCommunityOp : OperatorImpl {
        private const int INDEX_WRITECOMMUNITY = 0;
        private const int kmNetworkIndex = 1;

        private string[] keyArray = null;
        /// <summary>
        /// Recreated at the start of every Get and Set with one slot per key; sendMessage fills it
        /// and toRequestResult reads it, so it must hold the reply of the current call.
        /// </summary>
        private ContextData[] cxDataArray = null;

        public SNMPv1v2WriteCommunityOp() {
            propID = 10142;
            keyArray = new string[] { "kmsvV1writeCommunity" };
        }

        public override string[] GetAdaptorType() {
            return new string[] { "Snmp" };
        }
        //-------------------------------------------------
        //Get
        //-----------
        //
        public override RequestResult GetProperty(Object idparam) {
            if (IsValid()) {
            } else {
                return null;
            }

            cxDataArray = new ContextData[keyArray.Length];
            RequestResult result = null;
            result = sendMessage(INDEX_WRITECOMMUNITY, (Hashtable)idparam, target, null);
            if (result != null) {
                return result;
            }

            return toRequestResult();
        }
        //---------------------------------------------------
        //Set
        //----------
        //
        public override RequestResult SetProperty(Object idparam, Object value) {
            if (IsValid()) {
            } else {
                return null;
            }
            cxDataArray = new ContextData[keyArray.Length];
            RequestResult result;

            if (isWritable) {
            } else {
                result = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return result;
            }

            if (value is string) {
            } else {
                result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return result;
            }

            result = sendMessage(INDEX_WRITECOMMUNITY, (Hashtable)idparam, target, value);
            if (result != null) {
                return result;
            }
            return toRequestResult();
        }

        //--------
        //private
        //----------
        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt, Object value) {
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = keyArray[index];
            msg.addIndex(kmNetworkIndex);

            // A null value chooses GET. SetProperty lets no null through, so a SET always carries
            // a value.
            if (value == null) {
                msg.setType(AdaptorMessage.GET);
                msg.setParameter(idparam);
            } else {
                msg.setType(AdaptorMessage.SET);
                msg.setParameter(idparam);
                msg.Value = value;
            }

            cxDataArray[index] = context.sendMessage(adaptor, dt, msg);
            ErrorObject err = context.getError();
            if (err.Error) {
                return new ErrorResult(err);
            }
            return null;
        }

        /// <summary>
        /// SubList of the first reply becomes Index. A null string gives OP_UNEXPECTED_RESPONSE
        /// instead.
        /// </summary>
        private RequestResult toRequestResult() {
            RequestResult result;
            ArrayList indexs = cxDataArray[0].SubList;
            string ret = WriteCommunity;
            if (ret != null) {
                result = new RequestResult(ret);
                result.Index = indexs;
            } else {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return result;
        }

        /// <summary>
        /// Cuts the first reply string at its first NUL character; e.g. "abc\0\0" gives "abc", and
        /// a string with no NUL is returned whole.
        /// </summary>
        private string WriteCommunity {
            get {
                string ret = cxDataArray[INDEX_WRITECOMMUNITY].getStringAt(0);
                int index = ret.IndexOf((char)(0));

                if (index != -1) {
                    ret = ret.Substring(0, index);
                }

                return ret;
            }
        }
    }
}
namespace Fenvevo.Device.Controllers.DeviceController.Operators {

    /// <summary>
    /// Reads and writes sysName through the Snmp adaptor. Unlike SNMPv1v2WriteCommunityOp, a GET
    /// sends no index, and only a SET adds hrDeviceIndex.
    /// </summary>
    public class SysNameOp : OperatorImpl {
        private const int INDEX_SYSNAME = 0;

        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;
        /// <summary>
        /// Stays 0 here and is used only when building a SET.
        /// </summary>
        private int hrDeviceIndex = 0;

        public SysNameOp() {
            propID = 5050;
            keyArray = new string[] { "sysName" };
        }

        public override string[] GetAdaptorType() {
            return new string[] { "Snmp" };
        }
        //-------------------------------------------------
        //Get
        //-----------
        //
        public override RequestResult GetProperty(Object idparam) {
            if (IsValid()) {
            } else {
                return null;
            }

            cxDataArray = new ContextData[keyArray.Length];
            RequestResult result = null;
            result = sendMessage(INDEX_SYSNAME, (Hashtable)idparam, target, null);
            if (result != null) {
                return result;
            }

            return toRequestResult();
        }

        private RequestResult toRequestResult() {
            RequestResult result;
            ArrayList indexs = cxDataArray[0].SubList;
            string ret = getsysLocation();
            if (ret != null) {
                result = new RequestResult(ret);
                result.Index = indexs;
            } else {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return result;
        }


        /// <summary>
        /// Cuts the sysName reply at its first NUL character, the same way as WriteCommunity.
        /// </summary>
        private string getsysLocation() {
            string ret = cxDataArray[INDEX_SYSNAME].getStringAt(0);
            int index = ret.IndexOf((char)(0));

            if (index != -1) {
                ret = ret.Substring(0, index);
            }

            return ret;
        }


        //---------------------------------------------------
        //Set
        //----------
        //
        public override RequestResult SetProperty(Object idparam, Object value) {
            if (IsValid()) {
            } else {
                return null;
            }
            cxDataArray = new ContextData[keyArray.Length];
            RequestResult result;

            if (isWritable) {
            } else {
                result = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return result;
            }

            if (value is string) {
            } else {
                result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return result;
            }

            result = sendMessage(INDEX_SYSNAME, (Hashtable)idparam, target, value);
            if (result != null) {
                return result;
            }
            return toRequestResult();
        }

        //--------
        //private
        //----------
        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt, Object value) {
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = keyArray[index];
            // The GET branch calls no addIndex, so its message carries no index.
            if (value == null) {
                msg.setType(AdaptorMessage.GET);
                msg.setParameter(idparam);
            } else {
                msg.setType(AdaptorMessage.SET);
                msg.addIndex(hrDeviceIndex);	//Value depends on the select index
                msg.setParameter(idparam);
                msg.Value = value;
            }

            cxDataArray[index] = context.sendMessage(adaptor, dt, msg);
            ErrorObject err = context.getError();
            if (err.Error) {
                return new ErrorResult(err);
            }
            return null;
        }
    }
}
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
    /// <remarks>
    /// Performs Device Config Sys Name.
    /// </remarks>
    public class SNMPv1v2SysNameOp : SysNameOp {
        /// <summary>
        /// The base constructor runs first and sets propID 5050 and the sysName key; this one then
        /// replaces only propID with 10144.
        /// </summary>
        public SNMPv1v2SysNameOp() {
            propID = 10144;
        }
    }
}
namespace Fenvevo.Device.Controllers.DeviceController.Operators {

    public class SNMPv1v2HPCompatiblityOp : TemplateIntOp {
        private const int kmNetworkIndex = 1;

        /// <summary>
        /// Passes property id, key, network index 1 and the enum type to TemplateIntOp.
        /// </summary>
        public SNMPv1v2HPCompatiblityOp() : base(10146, "kmsvSNMPcompatibility", kmNetworkIndex, typeof(On2Off1Enum)) {
        }
    }
}
namespace Fenvevo.Device.Controllers.DeviceController.Operators {

    internal class LDPEnableOp : TemplateIntOp {
        private const int kmNetworkIndex = 1;

        /// <summary>
        /// Passes property id, key, network index 1 and the enum type to TemplateIntOp.
        /// </summary>
        public LDPEnableOp()
            : base(10215, "kmsvLPenable", kmNetworkIndex, typeof(ON3OFF4)) {
        }
    }
}
#endregion Types
