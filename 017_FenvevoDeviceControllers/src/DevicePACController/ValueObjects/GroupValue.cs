/*
 * Holds one group's settings: a numeric id, a name, an IsOther flag, an administrator flag, nine
 * bool restriction flags and an Index position. Serialize writes the id, name, both flags and the
 * nine restrictions as string attributes on a given XML node. Deserialize reads the same
 * attributes back, and a missing bool attribute becomes false. The combination, duplex and eco
 * print properties and Index are neither written nor read. Clone returns a shallow memberwise
 * copy.
 */
using System;
using System.Text;
using System.Xml;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.DevicePACController.ValueObjects
{
    public class GroupValue : ICloneable
    {
        /// <summary>
        /// Localized strings are looked up once through ResourceService when the class is first
        /// used; pac_group_None is what IDstr shows for an IsOther group.
        /// </summary>
        public static readonly string pac_group_Other = ResourceService.GetString("pac_group_Other");
        public static readonly string pac_group_None = ResourceService.GetString("pac_group_None");

        /// <summary>
        /// These attribute names are shared by Serialize and Deserialize. Renaming one makes
        /// previously written XML load that field as missing: a bool becomes false, and a missing
        /// id makes UInt32.Parse throw.
        /// </summary>
        const string ATTRIBUTE_NAME_id = "id";
        const string ATTRIBUTE_NAME_name = "name";
        const string ATTRIBUTE_NAME_isOther = "isOther";
        const string ATTRIBUTE_NAME_isAdministrator = "isAdministrator";
        const string ATTRIBUTE_NAME_printBlackAndWhite = "printBlackAndWhite";
        const string ATTRIBUTE_NAME_printFullColor = "printFullColor";
        const string ATTRIBUTE_NAME_copyBlackAndWhite = "copyBlackAndWhite";
        const string ATTRIBUTE_NAME_copySingleColor = "copySingleColor";
        const string ATTRIBUTE_NAME_copyFullColor = "copyFullColor";
        const string ATTRIBUTE_NAME_faxTX = "faxTX";
        const string ATTRIBUTE_NAME_send = "send";
        const string ATTRIBUTE_NAME_storeInBox = "storeInBox";
        const string ATTRIBUTE_NAME_storingInMemory = "storingInMemory";

        private bool isOther = false;

        private uint id;
        private string name;

        private bool isAdministrator = false;

        /// <summary>
        /// The restriction flags start as true here, but Deserialize overwrites each one and a
        /// missing attribute yields false, so a default object and one loaded from sparse XML
        /// differ.
        /// </summary>
        private bool restrPrintBlackAndWhite = true;
        private bool restrPrintFullColor = true;
        private bool restrCopyBlackAndWhite = true;
        private bool restrCopySingleColor = true;
        private bool restrCopyFullColor = true;
        private bool restrFaxTX = true;
        private bool restrSend = true;
        private bool restrStoreInBox = true;
        private bool restrStoringInMemory = true;

        /// <summary>
        /// Stays -1 until set through the full constructor or Index; Serialize and Deserialize
        /// never touch it, so it keeps whatever value the object already had.
        /// </summary>
        int index = -1;

        public GroupValue()
        {
        }

        /// <summary>
        /// Sets all fourteen backing fields directly, with no validation; the three auto-properties
        /// keep their type defaults.
        /// </summary>
        public GroupValue(bool _isOther, uint _id, string _name, bool _isAdministrator, bool _restrPrintBlackAndWhite, bool _restrPrintFullColor, bool _restrCopyBlackAndWhite, bool _restrCopySingleColor, bool _restrCopyFullColor, bool _restrFaxTX, bool _restrSend, bool _restrStoreInBox, bool _restrStroringInMemory, int _index)
        {
            this.isOther = _isOther;
            this.id = _id;
            this.name = _name;
            this.isAdministrator = _isAdministrator;
            this.restrPrintBlackAndWhite = _restrPrintBlackAndWhite;
            this.restrPrintFullColor = _restrPrintFullColor;
            this.restrCopyBlackAndWhite = _restrCopyBlackAndWhite;
            this.restrCopySingleColor = _restrCopySingleColor;
            this.restrCopyFullColor = _restrCopyFullColor;
            this.restrFaxTX = _restrFaxTX;
            this.restrSend = _restrSend;
            this.restrStoreInBox = _restrStoreInBox;
            this.restrStoringInMemory = _restrStroringInMemory;
            this.index = _index;
        }

        public bool IsOther
        {
            get
            {
                return isOther;
            }
            set
            {
                isOther = value;
            }
        }

        public uint Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Display form of the id: the localized pac_group_None text for an IsOther group,
        /// otherwise the id digits, e.g. id 5 gives "5".
        /// </summary>
        public string IDstr
        {
            get
            {
                return IsOther
                        ? pac_group_None
                        : id.ToString();
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public bool IsAdministrator
        {
            get
            {
                return isAdministrator;
            }
            set
            {
                isAdministrator = value;
            }
        }

        /// <summary>
        /// Inverse view of IsAdministrator with no field of its own; setting IsUser to true sets
        /// IsAdministrator to false, and the reverse.
        /// </summary>
        public bool IsUser
        {
            get
            {
                return ! IsAdministrator;
            }
            set
            {
                IsAdministrator = ! value;
            }
        }

        public bool RestrPrintBlackAndWhite
        {
            get
            {
                return restrPrintBlackAndWhite;
            }
            set
            {
                restrPrintBlackAndWhite = value;
            }
        }

        public bool RestrPrintFullColor
        {
            get
            {
                return restrPrintFullColor;
            }
            set
            {
                restrPrintFullColor = value;
            }
        }

        public bool RestrCopyBlackAndWhite
        {
            get
            {
                return restrCopyBlackAndWhite;
            }
            set
            {
                restrCopyBlackAndWhite = value;
            }
        }

        public bool RestrCopySingleColor
        {
            get
            {
                return restrCopySingleColor;
            }
            set
            {
                restrCopySingleColor = value;
            }
        }

        public bool RestrCopyFullColor
        {
            get
            {
                return restrCopyFullColor;
            }
            set
            {
                restrCopyFullColor = value;
            }
        }

        public bool RestrFaxTX
        {
            get
            {
                return restrFaxTX;
            }
            set
            {
                restrFaxTX = value;
            }
        }

        public bool RestrSend
        {
            get
            {
                return restrSend;
            }
            set
            {
                restrSend = value;
            }
        }

        public bool RestrStoreInBox
        {
            get
            {
                return restrStoreInBox;
            }
            set
            {
                restrStoreInBox = value;
            }
        }

        /// <summary>
        /// The copy and print restrictions 033's restrictions section edits; not serialized.
        /// </summary>
        public PrintCombinationRestriction RestrCopyPrintCombination { get; set; }
        /// <summary>
        /// Like RestrCopyPrintCombination, these duplex and eco print flags live only in memory and
        /// are carried over by Clone.
        /// </summary>
        public bool RestrCopyPrintDuplex { get; set; }
        public bool RestrCopyPrintEcoPrint { get; set; }

        public bool RestrStoringInMemory
        {
            get
            {
                return restrStoringInMemory;
            }
            set
            {
                restrStoringInMemory = value;
            }
        }

		public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        /// <summary>
        /// Appends one attribute per serialized field through SetXmlAttributeValue, with bools
        /// written as "True" or "False" by bool.ToString; an existing attribute of the same name on
        /// the node is replaced by the new one.
        /// </summary>
        public void Serialize(XmlNode node)
        {
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_id, this.id.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_name, this.name);
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_isOther, this.isOther.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_isAdministrator, this.isAdministrator.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_printBlackAndWhite, this.restrPrintBlackAndWhite.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_printFullColor, this.restrPrintFullColor.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_copyBlackAndWhite, this.restrCopyBlackAndWhite.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_copySingleColor, this.restrCopySingleColor.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_copyFullColor, this.restrCopyFullColor.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_faxTX, this.restrFaxTX.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_send, this.restrSend.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_storeInBox, this.restrStoreInBox.ToString());
            SetXmlAttributeValue(node, ATTRIBUTE_NAME_storingInMemory, this.restrStoringInMemory.ToString());
        }

        /// <summary>
        /// A missing or non-numeric id makes UInt32.Parse throw, a missing name becomes null, and
        /// each bool attribute must parse with Boolean.Parse. An exception partway through leaves
        /// the fields read before it already overwritten.
        /// </summary>
        public void Deserialize(XmlNode node)
        {
            id = UInt32.Parse(GetXmlAttributeValue(node, ATTRIBUTE_NAME_id));
            name = GetXmlAttributeValue(node, ATTRIBUTE_NAME_name);
            isOther = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_isOther);
            isAdministrator = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_isAdministrator);
            restrPrintBlackAndWhite = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_printBlackAndWhite);
            restrPrintFullColor = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_printFullColor);
            restrCopyBlackAndWhite = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_copyBlackAndWhite);
            restrCopySingleColor = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_copySingleColor);
            restrCopyFullColor = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_copyFullColor);	
            restrFaxTX = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_faxTX);	
            restrSend = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_send);	
            restrStoreInBox = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_storeInBox);	
            restrStoringInMemory = GetBoolXmlAttributeValue(node, ATTRIBUTE_NAME_storingInMemory);
        }

        /// <summary>
        /// Creates the attribute through node.OwnerDocument, so the node must belong to an
        /// XmlDocument (a document node itself has a null OwnerDocument); the new attribute is then
        /// appended and returned.
        /// </summary>
        public static XmlAttribute SetXmlAttributeValue(XmlNode node, string attributeName, string attributeValue)
        {
            XmlAttribute attribute = node.OwnerDocument.CreateAttribute(attributeName);
            attribute.Value = attributeValue;
            node.Attributes.Append(attribute);
            return attribute;
        }

        /// <summary>
        /// Returns null instead of throwing when the attribute is absent, leaving callers such as
        /// Deserialize to decide what that means.
        /// </summary>
        public static string GetXmlAttributeValue(XmlNode node, string attributeName)
        {
            XmlAttribute attribute = node.Attributes[attributeName];
            if (attribute == null)
            {
                return null;
            }
            return attribute.Value;
        }

        /// <summary>
        /// A missing attribute means false; a present value goes through Boolean.Parse, which
        /// accepts "true" or " False " in any case but throws FormatException for "1" or "yes".
        /// </summary>
        public static bool GetBoolXmlAttributeValue(XmlNode node, string attributeName)
        {
            XmlAttribute xmlAttribute = node.Attributes[attributeName];
			
            if (xmlAttribute == null)
            {
                return false;
            }
			
            return Boolean.Parse(xmlAttribute.Value);
        }
		
        /// <summary>
        /// The copy gets its own bools, id and index. It shares the name string and, if
        /// PrintCombinationRestriction is a class, the same combination object, so changing that
        /// object's contents affects both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
