/*
 * Holds one address-book group as a value object: ids, two names and five arrays of member indexes
 * for FTP, SMB, FAX, Mail and IFax. IdOld sits beside Id so the previous id can be kept when Id
 * changes. Equals compares only part of the state, and GetHashCode is constant, so the two always
 * agree. GetTypedClone and Clone make copies that do not share any member array with the source.
 */
using System;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    /// <summary>
    /// Address book group value.
    /// </summary>
    public class IndvGroupAddressValue: IEquatable<IndvGroupAddressValue>, ICloneable
    {
        /// <summary>
        /// Marks a group that has no id assigned yet. Both constructors and the idOld field start
        /// from it unless an id is passed in.
        /// </summary>
        public const int DefaultNewId = -1;
        
        private int indvid = 0;
        
        private int id = DefaultNewId;
        /// <summary>
        /// Paired with Id for renumbering and tagged NonSerializableAB. Equals does not read it,
        /// and a clone copies it as is.
        /// </summary>
        private int idOld = DefaultNewId;

        private string displayName = "";
        private string displayNameKana = "";
        private int[] idFTP  = new int[0];
        private int[] idSMB  = new int[0];
        private int[] idFAX  = new int[0];
        private int[] idMail = new int[0];
        /// <summary>
        /// Like the other four arrays, starts empty so that Length and Clone work on a fresh
        /// object. Equals does not compare it.
        /// </summary>
        private int[] idIFax  = new int[0];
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
                return id;
            }
            set {
                id = value;
            }
        }
        
        [NonSerializableAB]
        public int IdOld {
            get {
                return idOld;
            }
            set {
                idOld = value;
            }
        }

        
        public string DisplayName {
            get {
                return displayName;
            }
            set {
                displayName = value;
            }
        }
        
        
        public string DisplayNameKana {
            get {
                return displayNameKana;
            }
            set {
                displayNameKana = value;
            }
        }
        
        public int[] IdFTP {
            get {
                return idFTP;
            }
            set {
                idFTP = value;
            }
        }
        
        public int[] IdSMB {
            get {
                return idSMB;
            }
            set {
                this.idSMB = value;
            }
        }
        
        
        public int[] IdFAX {
            get {
                return idFAX;
            }
            set {
                idFAX = value;
            }
        }
        
        public int[] IdMail {
            get {
                return idMail;
            }
            set {
                this.idMail = value;
            }
        }
        
        public int[] IdIFax {
            get {
                return idIFax;
            }
            set {
                this.idIFax = value;
            }
        }
        
        public IndvGroupAddressValue()
        {
            id = DefaultNewId;
        }
        
        public IndvGroupAddressValue(int id)
        {
            this.id = id;
        }
        
        /************
         * IEquatable
         ************/
        public bool Equals(IndvGroupAddressValue groupAddressValue)
        {
            // Compares id and both names, then only the lengths of the FTP, SMB, FAX and Mail
            // arrays. Each length check is skipped when the other object's array is null. So {1,2}
            // and {5,9} count as equal, while IdIFax, IndvID and IdOld are never looked at.
            if(groupAddressValue == null) return false;
            
            if(this.id != groupAddressValue.id) return false;
            
            if(!Object.Equals(this.displayName, groupAddressValue.displayName)) return false;
            
            if(!Object.Equals(this.displayNameKana, groupAddressValue.displayNameKana)) return false;
            
            if(groupAddressValue.idFTP != null && this.idFTP.Length != groupAddressValue.idFTP.Length) return false;
            
            if(groupAddressValue.idSMB != null && this.idSMB.Length != groupAddressValue.idSMB.Length) return false;
            
            if(groupAddressValue.idFAX != null && this.idFAX.Length != groupAddressValue.idFAX.Length) return false;
            
            if(groupAddressValue.idMail != null && this.idMail.Length != groupAddressValue.idMail.Length) return false;
             
            return true;
        }
        
        /// <summary>
        /// A reference match short-circuits. Anything that is not an IndvGroupAddressValue becomes
        /// null through the as cast, and the typed Equals returns false for it.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
               
               return Equals(obj as IndvGroupAddressValue);
        }
        
        /// <summary>
        /// Returns the same value for every instance, so any two objects that Equals treats as
        /// equal share a hash code. The cost is that all instances land in one hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        /// <summary>
        /// Производит полное копирование класса IndvGroupAddressValue, без использования интерфейса ICloneable.
        /// </summary>
        /// <returns></returns>
        public IndvGroupAddressValue GetTypedClone()
        {
            // MemberwiseClone copies ints and shares strings, which is enough because strings are
            // immutable. The arrays are then cloned one by one so that editing the copy's members
            // does not change the source. Every array must be non-null here.
            IndvGroupAddressValue clone = (IndvGroupAddressValue) MemberwiseClone();
            
            clone.idFAX = (int[])idFAX.Clone();
            clone.idFTP = (int[])idFTP.Clone();
            clone.idIFax    = (int[])idIFax.Clone();
            clone.idMail = (int[])idMail.Clone();
            clone.idSMB  = (int[])idSMB.Clone();
            
            return clone;
        }

        
        /// <summary>
        /// Gives ICloneable callers the same array-independent copy, typed as object.
        /// </summary>
        public object Clone()
        {
            return GetTypedClone();
        }
    }
}
