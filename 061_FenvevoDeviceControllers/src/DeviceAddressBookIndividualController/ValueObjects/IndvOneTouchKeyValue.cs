/*
 * Holds one one-touch key as a plain value object: ids, display name, address id and type, and a
 * detail text. OldId sits beside Id, and GetTypedClone makes a field-by-field copy.
 */
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    /// <summary>
    /// One touch entry.
    /// </summary>
    public class IndvOneTouchKeyValue {
        
        /// <summary>
        /// Static but not const or readonly, so an assignment anywhere changes it for every user.
        /// Nothing here assigns it to Id, which starts at 0.
        /// </summary>
        public static int DefaultNewId = -1;

        private int indvid = 0;
        
        private int oneTouchId;
        
        private int oneTouchOldId;
        
        private int addressEntryId = 0;

        private string oneTouchName;
        private OneTouchAddressType addressType;
        private string detail;
        /// <summary>
        /// Property.
        /// </summary>
        public int IndvID
        {
            get
            {
                return this.indvid;
            }
            set
            {
                this.indvid = value;
            }
        }
        
        public int Id {
            get {
                return oneTouchId;
            }
            set {
                oneTouchId = value;
            }
        }
        [NonSerializableAB]
        public int OldId {
            get {
                return oneTouchOldId;
            }
            set {
                oneTouchOldId = value;
            }
        }
        
        public string DisplayName {
            get {
                return oneTouchName;
            }
            set {
                oneTouchName = value;
            }
        }
        
        public int AddressId {
            get {
                return addressEntryId;
            }
            set {
                addressEntryId = value;
            }
        }
        
        public OneTouchAddressType AddressType {
            get {
                return addressType;
            }
            set {
                addressType = value;
            }
        }
        
        /// <summary>
        /// MemberwiseClone copies each field. Ints are copied by value, strings are shared
        /// references, and AddressType is copied as its declared type allows.
        /// </summary>
        public IndvOneTouchKeyValue GetTypedClone(){
            return (IndvOneTouchKeyValue)MemberwiseClone();
        }

        [NonSerializableAB]
        public string Detail {
            get {
                return detail;
            }
            set {
                detail = value;
            }
        }
    }    
}
