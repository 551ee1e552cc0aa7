/*
 * Translates SNMP trap recipient entries between the device-settings SOAP form and the
 * Types.TrapRecipient form, in both directions. Vo2Ui walks a sequence of
 * SNMP_TRAP_RECIPIENT_ENTRY objects and builds one TrapRecipient for each entry, mapping the
 * device flag "ON" to "On" and any other non-null text to "Off". Ui2Vo walks TrapRecipient objects
 * and maps "On" back to "ON" and any other non-empty text to "OFF". Both directions keep the input
 * order, return arrays, and return null for null or non-enumerable input.
 */
using System.Xml;
using Fenvevo.Device.Controllers.DeviceSettingsController;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini;
using IPV4_ADDRESS_TYPE = Fenvevo.Device.Controllers.SOAP.DeviceSettings.IPV4_ADDRESS_TYPE;
using IPV6_ADDRESS_TYPE = Fenvevo.Device.Controllers.SOAP.DeviceSettings.IPV6_ADDRESS_TYPE;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors.Gemini
{

    internal class TrapRecipientConvertor : IPropertyConvertor
    {
        private KmwsDeviceController.KmwsProperty kmwsProperty;
        
        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(object value)
        {
            if (value == null) return null;
            // Anything that is not a sequence yields null rather than a one-element array, and
            // that includes a single entry passed on its own.
            if (!(value is System.Collections.IEnumerable enumerableValue)) return null;
            
            System.Collections.Generic.List<Types.TrapRecipient> convertedValues = 
                new System.Collections.Generic.List<Types.TrapRecipient>();
            
            // The foreach casts each element, so an element of another type throws
            // InvalidCastException. Each entry's selected_errors must be non-null, because the
            // flag checks below read through it.
            foreach (SNMP_TRAP_RECIPIENT_ENTRY entry in enumerableValue)
            {
                Types.TrapRecipient trapRecipient = 
                    new Types.TrapRecipient();

                // A null flag leaves the matching TrapRecipient property at the value a new
                // TrapRecipient holds. The comparison is case-sensitive, so "on" becomes "Off".
                if(entry.selected_errors.add_paper != null)
                    trapRecipient.AddPaper = entry.selected_errors.add_paper == "ON" ? "On" : "Off";
                if(entry.selected_errors.add_toner != null)
                    trapRecipient.AddToner = entry.selected_errors.add_toner == "ON" ? "On" : "Off";
                if(entry.selected_errors.cover_open != null)
                    trapRecipient.CoverOpen = entry.selected_errors.cover_open == "ON" ? "On" : "Off";
                if(entry.selected_errors.low_toner != null)
                    trapRecipient.LowToner = entry.selected_errors.low_toner == "ON" ? "On" : "Off";
                if(entry.selected_errors.all_other_errors != null)
                    trapRecipient.Other = entry.selected_errors.all_other_errors == "ON" ? "On" : "Off";
                if(entry.selected_errors.paper_jam != null)
                    trapRecipient.PaperJam = entry.selected_errors.paper_jam == "ON" ? "On" : "Off";
                if(entry.trap_ipv4_enable_mode != null)
                    trapRecipient.IsIPv4 = entry.trap_ipv4_enable_mode == "ON" ? "On" : "Off";
                if(entry.trap_ipv6_enable_mode != null)
                    trapRecipient.IsIPv6 = entry.trap_ipv6_enable_mode == "ON" ? "On" : "Off";
                if(entry.trap_ipx_enable_mode != null)
                    trapRecipient.IsIpx = entry.trap_ipx_enable_mode == "ON" ? "On" : "Off";
                
                // The community string is copied as is, null included.
                trapRecipient.TrapCommunity = entry.trap_community;
                
                // Addresses keep three states: a missing address object gives null, an address
                // object whose Value is null gives "", and otherwise the Value text is copied. The
                // IPv6 and IPX blocks below follow the same rule.
                if(entry.trap_ipv4_address == null)
                    trapRecipient.TrapIPv4 = null;
                else
                {
                    trapRecipient.TrapIPv4 = entry.trap_ipv4_address.Value;
                    if(trapRecipient.TrapIPv4 == null)
                        trapRecipient.TrapIPv4 = "";
                }

                if (entry.trap_ipv6_address == null)
                    trapRecipient.TrapIPv6 = null;
                else
                {
                    trapRecipient.TrapIPv6 = entry.trap_ipv6_address.Value;
                    if(trapRecipient.TrapIPv6 == null)
                        trapRecipient.TrapIPv6 = "";
                }

                if (entry.trap_ipx_address == null)
                    trapRecipient.TrapIPX = null;
                else
                {
                    trapRecipient.TrapIPX = entry.trap_ipx_address.Value;
                    if(trapRecipient.TrapIPX == null)
                        trapRecipient.TrapIPX = "";
                }

                convertedValues.Add(trapRecipient);
            }

            // An empty input sequence yields an empty array, not null.
            return convertedValues.ToArray();
        }
        
        public object Ui2Vo(object value)
        {
            if (value == null) return null;
            // As in Vo2Ui, null or non-sequence input yields null.
            if (!(value is System.Collections.IEnumerable enumerableValue)) return null;
            
            System.Collections.Generic.List<SNMP_TRAP_RECIPIENT_ENTRY> 
                convertedValues = new System.Collections.Generic.List<SNMP_TRAP_RECIPIENT_ENTRY>();
            
            foreach(Types.TrapRecipient entry in enumerableValue)
            {
                // Every entry gets a new selected_errors object and all three address objects,
                // even when the UI fields are empty, so the Value assignments below never meet a
                // null reference.
                SNMP_TRAP_RECIPIENT_ENTRY _entry = new SNMP_TRAP_RECIPIENT_ENTRY();
                _entry.selected_errors = new EVENT_ERROR_TRAP_ITEM_ENTRY();
                _entry.trap_ipv4_address = new IPV4_ADDRESS_TYPE();
                _entry.trap_ipv6_address = new IPV6_ADDRESS_TYPE();
                _entry.trap_ipx_address = new IPX_ADDRESS_TYPE();

                // A null or empty UI flag leaves the device field unset. Only the exact text "On"
                // maps to "ON"; any other non-empty text, such as "on", maps to "OFF".
                if (!string.IsNullOrEmpty(entry.AddPaper))
                {
                    _entry.selected_errors.add_paper = entry.AddPaper == "On" ? "ON" : "OFF";
                }

                if (!string.IsNullOrEmpty(entry.AddToner))
                {
                    _entry.selected_errors.add_toner = entry.AddToner == "On" ? "ON" : "OFF";
                }

                if (!string.IsNullOrEmpty(entry.Other))
                {
                    _entry.selected_errors.all_other_errors = entry.Other == "On" ? "ON" : "OFF";
                }

                if (!string.IsNullOrEmpty(entry.CoverOpen))
                {
                    _entry.selected_errors.cover_open = entry.CoverOpen == "On" ? "ON" : "OFF";
                }

                if (!string.IsNullOrEmpty(entry.LowToner))
                {
                    _entry.selected_errors.low_toner = entry.LowToner == "On" ? "ON" : "OFF";
                }

                if (!string.IsNullOrEmpty(entry.PaperJam))
                {
                    _entry.selected_errors.paper_jam = entry.PaperJam == "On" ? "ON" : "OFF";
                }

                if (!string.IsNullOrEmpty(entry.IsIPv4))
                {
                    _entry.trap_ipv4_enable_mode = entry.IsIPv4 == "On" ? "ON" : "OFF";
                }

                if (!string.IsNullOrEmpty(entry.IsIPv6))
                {
                    _entry.trap_ipv6_enable_mode = entry.IsIPv6 == "On" ? "ON" : "OFF";
                }

                if (!string.IsNullOrEmpty(entry.IsIpx))
                {
                    _entry.trap_ipx_enable_mode = entry.IsIpx == "On" ? "ON" : "OFF";
                }

                _entry.trap_community = entry.TrapCommunity;
                // Address Values are copied unchanged, so a null UI address stays null inside a
                // non-null address object. Vo2Ui, by contrast, turned a null address object into
                // null.
                _entry.trap_ipv4_address.Value = entry.TrapIPv4;
                _entry.trap_ipv6_address.Value = entry.TrapIPv6;
                _entry.trap_ipx_address.Value = entry.TrapIPX;

                convertedValues.Add(_entry);
            }
            
            return convertedValues.ToArray();
        }
    }
}
