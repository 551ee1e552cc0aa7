/*
 * Serves one contact's PersonalAddressValue to a property editing UI. Each known property ID maps
 * to one field for both load and save. An ID is offered ReadWrite when the address book model
 * describes its field and NotSupported otherwise. The number property is special: it is shown as a
 * list of allowed numbers, where a nonpositive number means the automatic choice, and it is
 * writable only when more than one number is offered. Every save marks the data as changed and
 * fires a DEVICE_SETTINGS_RESULT event reporting success. The value object is edited in place, so
 * the caller sees the changes through Value.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.AddressBook.Data;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using AddressBookModel = Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling.AddressBookModel;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.AddressBook
{
    /// <summary>
    /// Property controller of one contact in EditItemForm: maps the sections' property ids (in
    /// blocks of 256 a section: name, cover page, e-mail, i-FAX: its address alone, the one i-FAX field the controller carries) to the fields of the PersonalAddressValue
    /// and offers a property where the model describes its field.
    /// </summary>
    public class AddressBookPropertyController : PropertyControllerBase
    {
        /// <summary>
        /// IDs 257 to 259 are 0x101 to 0x103, in the first 256-wide block. Recipient, company and
        /// department are 0x201 to 0x203, in the next block.
        /// </summary>
        public const int NAME_ID = 257;
        public const int SUBNAME_ID = 258;
        public const int NUMBER_ID = 259;
        public const int RECEPIENT_ID = 0x0201;
        public const int COMPANY_ID = 0x0202;
        public const int DEPARTMENT_ID = 0x0203;
        /// <summary>
        /// The e-mail ID comes from the card property enum and the i-FAX ID from
        /// PersonalAddress.Properties. Both are switch case labels below, so they must stay
        /// constants that differ from the other IDs.
        /// </summary>
        public const int MAIL_ID = (int)Enums.CardProperty.EMAIL;

        private readonly AddressBookModel model;
        private readonly PersonalAddressValue value;
        /// <summary>
        /// Every SaveSingleProperty call sets this, and the isDataChanged property can read or
        /// reset it.
        /// </summary>
        private bool dataChanged;

        public AddressBookPropertyController(AddressBookModel model, PersonalAddressValue value, List<int> listNumbers)
        {
            this.model = model;
            this.value = value;
            ListNumbers = listNumbers;
        }

        /// <summary>The localized "Auto" of the number lists (a new number chosen by the controller).</summary>
        public static string AutoString
        {
            // The text is looked up on every access. SaveSingleProperty compares against it, so
            // the saved text must equal what the number list showed.
            get { return ICSharpCode.Core.ResourceService.GetString("number_Auto"); }
        }

        public AddressBookModel Model { get { return model; } }

        public PersonalAddressValue Value { get { return value; } }

        /// <summary>The numbers the contact may take (-1: auto).</summary>
        public List<int> ListNumbers { get; set; }

        public override bool isDataChanged
        {
            get { return dataChanged; }
            set { dataChanged = value; }
        }

        public override SectionEntity CheckSection(SectionEntity section)
        {
            // The section is always marked available. Each property is available only if its
            // access is ReadOnly or ReadWrite, so NotSupported fields are hidden. The access ID is
            // reset to 0.
            section.IsSectionAvailable = true;
            foreach (PropertyEntity property in section.Properties)
            {
                PropertyEntity.PropertyAccess access = GetPropertyAccess(property.PropertyID);
                property.Available = access == PropertyEntity.PropertyAccess.ReadOnly || access == PropertyEntity.PropertyAccess.ReadWrite;
                property.PropertyAccessID = 0;
            }
            return section;
        }

        public override DeviceGeneration GetDeviceGeneration()
        {
            return DeviceGeneration.Unknown;
        }

        public override void ClearCache()
        {
        }

        public override void LoadSingleProperty(PropertyEntity property)
        {
            LoadSinglePropertyBaseOnly(property);
            ListPropertyEntity list = property as ListPropertyEntity;
            // Only the number property, and only when it is a list entity, gets choices. For
            // example, ListNumbers {-1, 5, 7} shows "Auto", "5" and "7".
            if (list != null && property.PropertyID == NUMBER_ID)
            {
                List<string> numbers = new List<string>();
                foreach (int number in ListNumbers)
                    numbers.Add(number <= 0 ? AutoString : number.ToString());
                list.Values = numbers;
            }
        }

        public override void LoadSinglePropertyBaseOnly(PropertyEntity property)
        {
            property.Value = GetPropertyValue(property.PropertyID);
            property.Access = GetPropertyAccess(property.PropertyID);
        }

        public override object SaveSingleProperty(PropertyEntity property)
        {
            // A null value is saved as an empty string.
            string text = property.Value == null ? "" : property.Value.ToString();
            switch (property.PropertyID)
            {
                case NAME_ID: value.DisplayName = text; break;
                case SUBNAME_ID: value.DisplayNameKana = text; break;
                // Text equal to AutoString becomes -1. Any other text goes to int.Parse, which
                // throws on non-numeric input such as the empty string that a null value yields.
                case NUMBER_ID: value.Id = text == AutoString ? -1 : int.Parse(text); break;
                case RECEPIENT_ID: value.SendAddrName = text; break;
                case COMPANY_ID: value.SendCorpName = text; break;
                case DEPARTMENT_ID: value.SendPostName = text; break;
                case MAIL_ID: value.MailAddress = text; break;
                case PersonalAddress.Properties.IFaxAddress: value.InetFAXAddr = text; break;
            }
            // The flag is set even when the ID matched no case and no field changed.
            dataChanged = true;
            UIResultEventArgs result = new UIResultEventArgs();
            result.PropertyEntity = property;
            result.Result = true;
            result.DeviceID = string.Empty;
            GlobalEventArgs globalEvent = new GlobalEventArgs("DEVICE_SETTINGS_RESULT");
            globalEvent.GetProperties().Add("DEVICE_SETTINGS_RESULT", result);
            // The event is fired after every save with Result true and an empty DeviceID.
            EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, globalEvent);
            return null;
        }

        private object GetPropertyValue(int id)
        {
            switch (id)
            {
                case NAME_ID: return value.DisplayName;
                case SUBNAME_ID: return value.DisplayNameKana;
                // Both 0 and -1 read as Auto, and Auto saves back as -1.
                case NUMBER_ID: return value.Id <= 0 ? AutoString : value.Id.ToString();
                case RECEPIENT_ID: return value.SendAddrName;
                case COMPANY_ID: return value.SendCorpName;
                case DEPARTMENT_ID: return value.SendPostName;
                case MAIL_ID: return value.MailAddress;
                case PersonalAddress.Properties.IFaxAddress: return value.InetFAXAddr;
            }
            return null;
        }

        private PropertyEntity.PropertyAccess GetPropertyAccess(int id)
        {
            if (id == NUMBER_ID)
                return ListNumbers.Count > 1 ? PropertyEntity.PropertyAccess.ReadWrite : PropertyEntity.PropertyAccess.ReadOnly;
            PersonalModel personal = model.PersonalModel;
            FieldDescription field = null;
            switch (id)
            {
                case NAME_ID: field = personal.Name; break;
                case SUBNAME_ID: field = personal.Subname; break;
                case RECEPIENT_ID: field = personal.Recipient; break;
                case COMPANY_ID: field = personal.Company; break;
                case DEPARTMENT_ID: field = personal.Department; break;
                case MAIL_ID: field = personal.Email; break;
                case PersonalAddress.Properties.IFaxAddress: field = personal.IFaxAddress; break;
            }
            // IDs that match no case leave field null and are reported NotSupported, as are fields
            // the model leaves null.
            return field == null ? PropertyEntity.PropertyAccess.NotSupported : PropertyEntity.PropertyAccess.ReadWrite;
        }
    }
}
