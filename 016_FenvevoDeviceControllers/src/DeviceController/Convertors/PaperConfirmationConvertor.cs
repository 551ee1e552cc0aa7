/*
 * Converts cassette paper-confirmation settings in both directions between the device's SOAP
 * entries and the UI's InputPaperConfirmation objects. Each direction takes any enumerable and
 * returns an array. Vo2Ui turns the ON/OFF enum into "On"/"Off" text and the cassette enum into
 * its name, and Ui2Vo reverses both. Initialize only stores the property it is given.
 */
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class PaperConfirmationConvertor : IPropertyConvertor
    {
        public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            this.torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            if (value == null) return null;
            var enumerable = value as System.Collections.IEnumerable;
            if (enumerable == null) return null;
            var result = new System.Collections.Generic.List<Types.InputPaperConfirmation>();

            Types.InputPaperConfirmation item;
            // The foreach casts every element to the SOAP entry type, so an element of any other
            // type throws InvalidCastException instead of being skipped.
            foreach (SOAP.DeviceSettingsSystem.CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY data in enumerable)
            {
                item = new Types.InputPaperConfirmation();

                // A field whose Specified flag is false is left at the item's default, so an entry
                // with neither flag set still yields an item rather than being dropped.
                if (data.setting_confirmationSpecified)
                    item.Paperconfirmation = (data.setting_confirmation == SOAP.DeviceSettingsSystem.ON_OFF_TYPE.ON ? "On" : "Off");
                if (data.cassette_typeSpecified)
                    item.Cassette = data.cassette_type.ToString();

                result.Add(item);
            }
            return result.ToArray();
        }

        public object Ui2Vo(object value)
        {
            if (value == null) return null;
            var enumerable = value as System.Collections.IEnumerable;
            if (enumerable == null) return null;
            var result = new System.Collections.Generic.List<SOAP.DeviceSettingsSystem.CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY>();

            SOAP.DeviceSettingsSystem.CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY item;
            foreach (Types.InputPaperConfirmation data in enumerable)
            {
                item = new SOAP.DeviceSettingsSystem.CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY();

                // The cassette text is upper-cased and its spaces are turned into underscores
                // before Enum.Parse, so "Cassette 1" needs a member named CASSETTE_1. A name with
                // no matching member makes Enum.Parse throw, and a null Cassette throws on
                // ToUpper.
                item.cassette_type = (SOAP.DeviceSettingsSystem.CASSETTE_TYPE)System.Enum.Parse(typeof(SOAP.DeviceSettingsSystem.CASSETTE_TYPE), data.Cassette.ToUpper().Replace(" ", "_"));
                item.cassette_typeSpecified = true;

                // A null or empty confirmation leaves setting_confirmationSpecified false, so the
                // field is not sent.
                if (!string.IsNullOrEmpty(data.Paperconfirmation))
                {
                    // Only the exact text "On" gives 1; any other non-empty text, including "on"
                    // or "ON", gives 0. The enum is set by its numeric value, not by member name.
                    item.setting_confirmation = (SOAP.DeviceSettingsSystem.ON_OFF_TYPE)(data.Paperconfirmation == "On" ? 1 : 0);
                    item.setting_confirmationSpecified = true;
                }
                result.Add(item);
            }
            return result.ToArray();
        }

        private DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty;
    }
}
