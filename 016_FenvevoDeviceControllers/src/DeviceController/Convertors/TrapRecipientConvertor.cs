/*
 * Converts SNMP trap recipient entries between the SOAP SNMP_TRAP_RECIPIENT_ENTRY type and UI-side
 * TrapRecipient objects, each direction returning an array in input order. Error-event selections
 * and per-protocol enable modes travel as ON_OFF_TYPE values on the SOAP side and as "On"/"Off"
 * strings on the UI side. Each of these values has a Specified flag that decides whether it is
 * present. Vo2Ui copies a value only when its flag is set, and Ui2Vo sets a value and its flag
 * only for a non-empty string. Addresses and the community string are copied as plain strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Fenvevo.Device.Controllers.DeviceController.Types;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class TrapRecipientConvertor : IPropertyConvertor
    {
        /// <summary>
        /// Property passed to Initialize, replaced on each later call to it.
        /// </summary>
        private KmwsProperty torlelinProperty;

        #region IPropertyConvertor Members

        public void Initialize(System.Xml.XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            this.torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            if (value == null) return null;
            // Any IEnumerable is accepted, but foreach casts each element to
            // SNMP_TRAP_RECIPIENT_ENTRY, so another element type throws InvalidCastException; each
            // entry is expected to carry a non-null selected_errors.
            System.Collections.IEnumerable ary = value as System.Collections.IEnumerable;
            if (ary == null) return null;

            List<TrapRecipient> list = new List<TrapRecipient>();
            TrapRecipient f;
            foreach (SOAP.DeviceSettings.SNMP_TRAP_RECIPIENT_ENTRY entry in ary) {
                // A flag whose Specified bit is false is not assigned, so that property keeps
                // whatever value a new TrapRecipient starts with; ON gives "On" and any other enum
                // value gives "Off".
                f = new TrapRecipient();

                // set trap event
                if (entry.selected_errors.add_paperSpecified)
                    f.AddPaper = entry.selected_errors.add_paper == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                if (entry.selected_errors.add_tonerSpecified)
                    f.AddToner = entry.selected_errors.add_toner == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                if (entry.selected_errors.cover_openSpecified)
                    f.CoverOpen = entry.selected_errors.cover_open == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                if (entry.selected_errors.low_tonerSpecified)
                    f.LowToner = entry.selected_errors.low_toner == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                if (entry.selected_errors.all_other_errorsSpecified)
                    f.Other = entry.selected_errors.all_other_errors == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                if (entry.selected_errors.near_full_waste_tonerSpecified)
                    f.AlmostFullTonerBox = entry.selected_errors.near_full_waste_toner == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                if (entry.selected_errors.full_waste_tonerSpecified)
                    f.FullTonerBox = entry.selected_errors.full_waste_toner == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                if (entry.selected_errors.paper_jamSpecified)
                    f.PaperJam = entry.selected_errors.paper_jam == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                // set trap version enable flags
                if (entry.trap_ipv4_enable_modeSpecified)
                    f.IsIPv4 = entry.trap_ipv4_enable_mode == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                if (entry.trap_ipv6_enable_modeSpecified)
                    f.IsIPv6 = entry.trap_ipv6_enable_mode == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                if (entry.trap_ipx_enable_modeSpecified)
                    f.IsIpx = entry.trap_ipx_enable_mode == SOAP.DeviceSettings.ON_OFF_TYPE.ON ? "On" : "Off";

                // set trap community string
                f.TrapCommunity = entry.trap_community;

                // set recipient list
                if (entry.trap_ipv4_address == null)
                    f.TrapIPv4 = null;
                else {
                    // Each address has three states: no element gives null, an element with a null
                    // Value gives "", and otherwise the text is copied. Ui2Vo always writes all
                    // three elements, so a null address passed through Ui2Vo and then Vo2Ui comes
                    // back as "".
                    f.TrapIPv4 = entry.trap_ipv4_address.Value;
                    if (f.TrapIPv4 == null) f.TrapIPv4 = "";
                }

                if (entry.trap_ipv6_address == null)
                    f.TrapIPv6 = null;
                else {
                    f.TrapIPv6 = entry.trap_ipv6_address.Value;
                    if (f.TrapIPv6 == null) f.TrapIPv6 = "";
                }

                if (entry.trap_ipx_address == null)
                    f.TrapIPX = null;
                else {
                    f.TrapIPX = entry.trap_ipx_address.Value;
                    if (f.TrapIPX == null) f.TrapIPX = "";
                }

                list.Add(f);
            }

            // Returns an array with one TrapRecipient per entry, where the IPv4 filter convertor's
            // Vo2Ui returns a List.
            return list.ToArray();
        }

        public object Ui2Vo(object value)
        {
            if (value == null) return null;
            // Null or non-enumerable input gives null; foreach casts each element to
            // TrapRecipient.
            System.Collections.IEnumerable ary = value as System.Collections.IEnumerable;
            if (ary == null) return null;

            List<SOAP.DeviceSettings.SNMP_TRAP_RECIPIENT_ENTRY> list = new List<SOAP.DeviceSettings.SNMP_TRAP_RECIPIENT_ENTRY>();
            SOAP.DeviceSettings.SNMP_TRAP_RECIPIENT_ENTRY entry;
            foreach (TrapRecipient f in ary) {
                // Every entry gets fresh selected_errors and all three address objects, so the
                // address elements exist even when the UI string is null.
                entry = new SOAP.DeviceSettings.SNMP_TRAP_RECIPIENT_ENTRY();
                entry.selected_errors = new SOAP.DeviceSettings.EVENT_ERROR_TRAP_ITEM_ENTRY();
                entry.trap_ipv4_address = new SOAP.DeviceSettings.IPV4_ADDRESS_TYPE();
                entry.trap_ipv6_address = new SOAP.DeviceSettings.IPV6_ADDRESS_TYPE();
                entry.trap_ipx_address = new SOAP.DeviceSettings.IPX_ADDRESS_TYPE();

                // set trap event
                if (!string.IsNullOrEmpty(f.AddPaper)) {
                    // Only the exact, case-sensitive "On" maps to ON; any other non-empty text,
                    // for example "on" or "Yes", maps to OFF. Null or "" leaves add_paperSpecified
                    // false, so the value stays unspecified.
                    entry.selected_errors.add_paper = f.AddPaper == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.selected_errors.add_paperSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.AddToner)) {
                    entry.selected_errors.add_toner = f.AddToner == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.selected_errors.add_tonerSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.Other)) {
                    entry.selected_errors.all_other_errors = f.Other == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.selected_errors.all_other_errorsSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.CoverOpen)) {
                    entry.selected_errors.cover_open = f.CoverOpen == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.selected_errors.cover_openSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.LowToner)) {
                    entry.selected_errors.low_toner = f.LowToner == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.selected_errors.low_tonerSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.AlmostFullTonerBox)) {
                    entry.selected_errors.near_full_waste_toner = f.AlmostFullTonerBox == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.selected_errors.near_full_waste_tonerSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.FullTonerBox)) {
                    entry.selected_errors.full_waste_toner = f.FullTonerBox == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.selected_errors.full_waste_tonerSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.PaperJam)) {
                    entry.selected_errors.paper_jam = f.PaperJam == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.selected_errors.paper_jamSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.IsIPv4)) {
                    // Enable modes follow the same rule as the error flags: exact "On" is ON,
                    // other non-empty text is OFF, and null or "" leaves the mode unspecified.
                    entry.trap_ipv4_enable_mode = f.IsIPv4 == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.trap_ipv4_enable_modeSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.IsIPv6)) {
                    entry.trap_ipv6_enable_mode = f.IsIPv6 == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.trap_ipv6_enable_modeSpecified = true;
                }

                if (!string.IsNullOrEmpty(f.IsIpx)) {
                    entry.trap_ipx_enable_mode = f.IsIpx == "On" ? SOAP.DeviceSettings.ON_OFF_TYPE.ON : SOAP.DeviceSettings.ON_OFF_TYPE.OFF;
                    entry.trap_ipx_enable_modeSpecified = true;
                }

                // set trap community string
                entry.trap_community = f.TrapCommunity;

                // set recipient list
                entry.trap_ipv4_address.Value = f.TrapIPv4;
                // Address strings are copied as they are, with no format check; a null string
                // leaves the element in place with no value.
                entry.trap_ipv6_address.Value = f.TrapIPv6;
                entry.trap_ipx_address.Value = f.TrapIPX;

                list.Add(entry);
            }

            // Count and order match the input, one entry per TrapRecipient, with no padding,
            // unlike the IPv4 filter convertor's Ui2Vo.
            return list.ToArray();
        }
        #endregion
    }
}
