/*
 * Pairs each event-report setting that the user interface holds as a nullable bool on
 * EventReportItems with the matching ON_OFF_TYPE field and Specified flag of a SOAP
 * EVENT_MAIL_SETTING_ENTRY, keyed by an integer id. Each PropertyMapper carries only delegates, so
 * code that walks EVENT_REPORT_ITEM_PROPERTIES can copy values in either direction without naming
 * a property. Converting between bool? and ON_OFF_TYPE is left to the caller, since none of these
 * delegates does it.
 */
using System;

using Fenvevo.Device.Controllers.DeviceController.Types;
using System.Xml.Serialization;

using log4net;

using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;

using System.Web.Services.Protocols;
using Fenvevo.Device.Controllers.SOAP;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Holds no data beyond the id; each getter and setter is a lambda bound to one property, so
    /// one instance works on any EventReportItems or EVENT_MAIL_SETTING_ENTRY passed to it.
    /// </summary>
    public class PropertyMapper
    {
        /// <summary>
        /// Integer key for this setting; in the shared table the eight entries use the distinct
        /// values 2107396 to 2107403.
        /// </summary>
        public int SupportedParametersPropertyId { get; set; }

        /// <summary>
        /// The UI side is bool?, so the getter can return null and the setter can receive null; the
        /// mapper passes it through unchanged.
        /// </summary>
        public Func<EventReportItems, bool?> UIValueGetter { get; set; }
        public Action<EventReportItems, bool?> UIValueSetter { get; set; }

        /// <summary>
        /// Paired with the Specified flag below because, under the XmlSerializer convention, an
        /// optional value field is only written when its matching Specified bool is true.
        /// </summary>
        public Func<EVENT_MAIL_SETTING_ENTRY, ON_OFF_TYPE> VOValueGetter { get; set; }
        public Action<EVENT_MAIL_SETTING_ENTRY, ON_OFF_TYPE> VOValueSetter { get; set; }

        /// <summary>
        /// VOValueSetter does not touch this flag, so a caller that writes a value must also set
        /// the flag for it to appear in the serialized entry.
        /// </summary>
        public Func<EVENT_MAIL_SETTING_ENTRY, bool> IsSpecifiedGetter { get; set; }
        public Action<EVENT_MAIL_SETTING_ENTRY, bool> IsSpecifiedSetter { get; set; }

        /// <summary>
        /// Stores the id and six delegates as given; none are checked, so a null delegate only
        /// fails when it is invoked.
        /// </summary>
        public PropertyMapper(int supportedParametersPropertyId,
            Func<EventReportItems, bool?> uiValueGetter, Action<EventReportItems, bool?> uiValueSetter,
            Func<EVENT_MAIL_SETTING_ENTRY, ON_OFF_TYPE> voValueGetter, Action<EVENT_MAIL_SETTING_ENTRY, ON_OFF_TYPE> voValueSetter,
            Func<EVENT_MAIL_SETTING_ENTRY, bool> isSpecifiedGetter, Action<EVENT_MAIL_SETTING_ENTRY, bool> isSpecifiedSetter)
        {
            SupportedParametersPropertyId = supportedParametersPropertyId;

            UIValueGetter = uiValueGetter;
            UIValueSetter = uiValueSetter;
            VOValueGetter = voValueGetter;
            VOValueSetter = voValueSetter;
            IsSpecifiedGetter = isSpecifiedGetter;
            IsSpecifiedSetter = isSpecifiedSetter;
        }

        /// <summary>
        /// Eight entries, each tying one EventReportItems property to its SOAP field, for example
        /// AddPaper to paper_empty_setting. Entries are not ordered by id (2107398 comes before
        /// 2107397), so a lookup by id has to scan the array rather than assume sorted order.
        /// </summary>
        public static PropertyMapper[] EVENT_REPORT_ITEM_PROPERTIES = {
            new PropertyMapper(2107396, 
                    eri => eri.AddPaper, 
                    (eri, v) => eri.AddPaper = v,

                    emse => emse.paper_empty_setting, 
                    (emse, v) => emse.paper_empty_setting = v,

                    emse => emse.paper_empty_settingSpecified,
                    (emse, v) => emse.paper_empty_settingSpecified = v),
            new PropertyMapper(2107398, 
                    eri => eri.LowToner, 
                    (eri, v) => eri.LowToner = v,

                    emse => emse.toner_low_setting, 
                    (emse, v) => emse.toner_low_setting = v,

                    emse => emse.toner_low_settingSpecified,
                    (emse, v) => emse.toner_low_settingSpecified = v),
            new PropertyMapper(2107397, 
                    eri => eri.AddToner, 
                    (eri, v) => eri.AddToner = v,

                    emse => emse.toner_empty_setting, 
                    (emse, v) => emse.toner_empty_setting = v,

                    emse => emse.toner_empty_settingSpecified,
                    (emse, v) => emse.toner_empty_settingSpecified = v),
            new PropertyMapper(2107399, 
                    eri => eri.CoverOpen, 
                    (eri, v) => eri.CoverOpen = v,

                    emse => emse.cover_open_setting, 
                    (emse, v) => emse.cover_open_setting = v,

                    emse => emse.cover_open_settingSpecified,
                    (emse, v) => emse.cover_open_settingSpecified = v),
            new PropertyMapper(2107400, 
                    eri => eri.PaperJam, 
                    (eri, v) => eri.PaperJam = v,

                    emse => emse.paper_jam_setting, 
                    (emse, v) => emse.paper_jam_setting = v,

                    emse => emse.paper_jam_settingSpecified,
                    (emse, v) => emse.paper_jam_settingSpecified = v),
            new PropertyMapper(2107403, 
                    eri => eri.AllOtherErrors, 
                    (eri, v) => eri.AllOtherErrors = v,

                    emse => emse.other_errors_setting, 
                    (emse, v) => emse.other_errors_setting = v,

                    emse => emse.other_errors_settingSpecified,
                    (emse, v) => emse.other_errors_settingSpecified = v),
            new PropertyMapper(2107402, 
                    eri => eri.AlmostFullWasteTonerBox, 
                    (eri, v) => eri.AlmostFullWasteTonerBox = v,

                    emse => emse.near_full_waste_toner, 
                    (emse, v) => emse.near_full_waste_toner = v,

                    emse => emse.near_full_waste_tonerSpecified,
                    (emse, v) => emse.near_full_waste_tonerSpecified = v),
            new PropertyMapper(2107401, 
                    eri => eri.FullWasteTonerBox, 
                    (eri, v) => eri.FullWasteTonerBox = v,

                    emse => emse.full_waste_toner, 
                    (emse, v) => emse.full_waste_toner = v,

                    emse => emse.full_waste_tonerSpecified,
                    (emse, v) => emse.full_waste_tonerSpecified = v),
        };
    }
}
