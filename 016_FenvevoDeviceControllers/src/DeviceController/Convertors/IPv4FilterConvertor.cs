/*
 * Converts IPv4 filter rows between the SOAP IPV4_FILTER_ENTRY array and UI-side IPv4Filter
 * objects. Vo2Ui maps each entry's address, mask and protocol enum values onto an IPv4Filter.
 * Ui2Vo goes back by turning each true Boolean property of IPv4Filter into the protocol enum
 * member of the same name, then pads the result to ten entries. In both directions a null address
 * or mask stands for an absent element, and an empty string stands for an element with no value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Net;
using System.Reflection;
using Fenvevo.Device.Controllers.DeviceController.Types;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class IPv4FilterConvertor : IPropertyConvertor
    {
        #region IPropertyConvertor Members

        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
        }

		public object Vo2Ui(object value)
		{
			if (value == null) return null;
            Controllers.SOAP.DeviceSettings.IPV4_FILTER_ENTRY[] ary = value as Controllers.SOAP.DeviceSettings.IPV4_FILTER_ENTRY[];
			// Non-array input gives null; otherwise a List, not an array, is returned, with null
			// entries kept as null elements.
			if (ary == null) return null;

			List<IPv4Filter> list = new List<IPv4Filter>();
			IPv4Filter fl = null;
			foreach (Controllers.SOAP.DeviceSettings.IPV4_FILTER_ENTRY entry in ary) {
				if (entry == null) {
					list.Add(null);
					continue;
				}
				fl = new IPv4Filter();
				if (entry.ip_address != null) {
					// An address element whose value is null drops the whole row, so the output
					// can be shorter than the input; an absent element gives a null IPAddress.
					if (entry.ip_address.Value == null)
						continue; 		// if ip address is null, ignore this row
					fl.IPAddress = entry.ip_address.Value;
				}
				else
					fl.IPAddress = null;

                if (entry.subnet_mask != null)
                {
                    // An element with no value becomes "", which Ui2Vo turns back into an element
                    // with no value.
                    if (entry.subnet_mask.Value == null)
                        fl.SubnetMask = string.Empty;
                    else
                        fl.SubnetMask = entry.subnet_mask.Value;
                }
                else
                {
                    fl.SubnetMask = null;
                }

				if (entry.protocol != null) {
					Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE proto;
					// Each protocol is registered under its enum name, the same name Ui2Vo looks
					// for among IPv4Filter's Boolean properties.
					foreach (Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE item in entry.protocol) {
						proto = item;
						fl.RegisterProtocol(proto.ToString(), true);
					}
				}

				list.Add(fl);
			}
			return list;
		}

		public object Ui2Vo(object value)
		{
			try {
				// Each element is cast to IPv4Filter by foreach, so an element of another type
				// throws and the catch returns null.
				if (!(value is System.Collections.IEnumerable)) return null;

				List<Controllers.SOAP.DeviceSettings.IPV4_FILTER_ENTRY> list = new List<Controllers.SOAP.DeviceSettings.IPV4_FILTER_ENTRY>();
				Controllers.SOAP.DeviceSettings.IPV4_FILTER_ENTRY entry = null;
				foreach (IPv4Filter fl in (System.Collections.IEnumerable)value) {
					if (fl == null) {
						list.Add(null);
						continue;
					}
					entry = new Controllers.SOAP.DeviceSettings.IPV4_FILTER_ENTRY();
					if (fl.IPAddress != null) {
						entry.ip_address = new Controllers.SOAP.DeviceSettings.IPV4_ADDRESS_TYPE();
						if (fl.IPAddress != String.Empty)
							entry.ip_address.Value = fl.IPAddress;
					}

                    if (fl.SubnetMask != null)
                    {
                        entry.subnet_mask = new Controllers.SOAP.DeviceSettings.IPV4_ADDRESS_TYPE();
                        if (fl.SubnetMask != String.Empty)
                            entry.subnet_mask.Value = fl.SubnetMask;
                    }

					List<Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE> proList = new List<Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE>();

					// Every public Boolean property that is true is parsed as the protocol member
					// of that name; a name with no such member makes Enum.Parse throw, ending with
					// null.
					foreach (PropertyInfo prop in typeof(IPv4Filter).GetProperties()) {
						if (prop.PropertyType == typeof(Boolean) &&
							(bool)prop.GetValue(fl, null) == true) {
								proList.Add((Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE)Enum.Parse(typeof(Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE),prop.Name)); 
							}
					}
					entry.protocol = proList.ToArray();
                    // A filter with no true protocol is sent as a single CLEAR rather than an
                    // empty array.
                    if (entry.protocol.Length == 0)
                        entry.protocol = new Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE[] { Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE.CLEAR };

					list.Add(entry);
				}
				// must add 10 count
				for (int i = list.Count; i < 10; i++) {
					// Padding adds empty address and mask elements until there are ten rows, so 3
					// filters get 7 padding entries; ten or more rows get none and are not
					// trimmed.
					entry = new Controllers.SOAP.DeviceSettings.IPV4_FILTER_ENTRY();
					entry.ip_address = new Controllers.SOAP.DeviceSettings.IPV4_ADDRESS_TYPE();
					entry.subnet_mask = new Controllers.SOAP.DeviceSettings.IPV4_ADDRESS_TYPE();
					
					// if fill empty just only set clear protocol.
					entry.protocol = new Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE[] { Controllers.SOAP.DeviceSettings.IPV4_FILTER_PROTOCOL_TYPE.CLEAR };
					
					list.Add(entry);
				}
				
				return list.ToArray();
			}
			catch (Exception ex) {
				log4net.LogManager.GetLogger("fenvevo.log").Debug("Exception while converting IPv4 Filer from UI to VO", ex);
				return null;
			}
		}

		private string ConvertAddress(int value)
		{
			string addressString = value.ToString();
			byte[] arr = BitConverter.GetBytes(value);
			if (arr.Length == 4) {
				byte temp = arr[3];
				arr[3] = arr[0];
				arr[0] = temp;
				temp = arr[2];
				arr[2] = arr[1];
				arr[1] = temp;
				IPAddress addr = new IPAddress(arr);
				addressString = addr.ToString();
			}
			return addressString;
		}

        #endregion
    }
}
