/*
 * Converts IPv6 filter settings between the SOAP array of IPV6_FILTER_ENTRY and a list of
 * IPv6Filter UI objects. Vo2Ui maps each entry's address, prefix and protocols onto an IPv6Filter
 * and keeps null slots in place. Ui2Vo does the reverse: it builds protocols from IPv6Filter's
 * true bool properties by reflection and pads the result to ten entries. Either direction returns
 * null for input of the wrong shape, and Ui2Vo also returns null on any exception.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Vo = Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using System.Collections;
using Type = System.Type;
using System.Reflection;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// IPv6Filter↔IPV6_FILTER_ENTRY[]を変換するコンバータ
    /// 
    /// 利用データ数は数に含むが、空データは数に含まない。
    /// </summary> 
    class IPv6FilterConvertor: IPropertyConvertor
    {
        #region IPropertyConvertor メンバ

        /// <summary>
        /// Nothing is configured here, because the conversion needs no convertor data.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
           
        }

        public object Vo2Ui(object value) 
        {

            if (!(value is Vo.IPV6_FILTER_ENTRY[])) return null; //valueがIPV6_FILTER_ENTRY配列である場合のみ変換が成立する。

            
            //変換結果を入れるためのList
            List<IPv6Filter> result = new List<IPv6Filter>();
            IPv6Filter v6Entry = null;

            foreach (Vo::IPV6_FILTER_ENTRY entry in  (Vo::IPV6_FILTER_ENTRY[])value)
            {

                if (entry == null) //value配列の要素がnullである場合、保存するリストにnullを加えてcontinue;
                {
                    // A null entry is added as null rather than skipped, so each filter keeps the
                    // position of its source entry.
                    result.Add(null);
                    continue;
                }

                v6Entry = new IPv6Filter();
                v6Entry.IPAddress = entry.ip_address != null ? entry.ip_address.Value : null;
                // A prefix is copied only when prefix_lengthSpecified is set, so an unspecified
                // length shows as null rather than 0.
                v6Entry.Prefix = entry.prefix_lengthSpecified ? entry.prefix_length : null;

                if (entry.protocol != null)
                {
                    Vo::IPV4_FILTER_PROTOCOL_TYPE protocol;
                    foreach (Vo::IPV6_FILTER_PROTOCOL_TYPE prot in entry.protocol)
                    {
                        // An enum-to-enum cast goes by the underlying number, so the name
                        // registered is that of the IPv4 protocol member with the same value as
                        // the IPv6 one.
                        protocol = (Vo::IPV4_FILTER_PROTOCOL_TYPE)prot;
                        v6Entry.RegisterProtocol(protocol.ToString(), true);
                    }
                }

                result.Add(v6Entry);

            }

            // This returns a List, while Ui2Vo returns an array.
            return result;
        }


        public object Ui2Vo(object value) 
        {
            //設定値の変換中の例外に備える。
            try
            {
                if (!(value is IEnumerable)) return null;

                List<Vo.IPV6_FILTER_ENTRY> result = new List<Vo::IPV6_FILTER_ENTRY>();
                Vo::IPV6_FILTER_ENTRY entry = null;
                List<Vo.IPV6_FILTER_PROTOCOL_TYPE> protocols;
                // foreach casts each element to IPv6Filter, so an element of another type throws
                // and the catch returns null.
                foreach (IPv6Filter v6Filter in (value as IEnumerable))
                {
                    if (v6Filter == null)
                    {
                        result.Add(null);
                        continue;
                    }
                    entry = new Vo::IPV6_FILTER_ENTRY();
                    //IP address 
                    if (v6Filter.IPAddress != null)
                    {
                        // A null address leaves ip_address null, an empty string gives an address
                        // object with no Value, and other text is copied.
                        entry.ip_address = new Vo::IPV6_ADDRESS_TYPE();
                        if (v6Filter.IPAddress != string.Empty)
                            entry.ip_address.Value = v6Filter.IPAddress;
                    }
                    //Prefix length
                    entry.prefix_lengthSpecified = v6Filter.Prefix.HasValue;
                    if (entry.prefix_lengthSpecified)
                        entry.prefix_length = v6Filter.Prefix.Value;

                    //protocol 
                    protocols = new List<Vo::IPV6_FILTER_PROTOCOL_TYPE>(); 
                    
                    // Each true public bool property must match an IPV6_FILTER_PROTOCOL_TYPE
                    // member name exactly, otherwise Enum.Parse throws and the result is null.
                    foreach (PropertyInfo p in typeof(IPv6Filter).GetProperties())
                    {
                        // 現在のプロパティがブール値であり、trueである場合、protocolに登録する。
                        if (p.PropertyType == typeof(bool) && (bool)p.GetValue(v6Filter, null))
                            protocols.Add((Vo::IPV6_FILTER_PROTOCOL_TYPE)Enum.Parse(typeof(Vo::IPV6_FILTER_PROTOCOL_TYPE), p.Name));
                        
                    }
                    entry.protocol = protocols.ToArray();
                    // An entry with no protocols still carries CLEAR, so its protocol array is
                    // never empty.
                    if (entry.protocol.Length == 0)
                        entry.protocol = new Vo.IPV6_FILTER_PROTOCOL_TYPE[] { Vo.IPV6_FILTER_PROTOCOL_TYPE.CLEAR };
                    
                    result.Add(entry);

                }

                //10件になるまで空のエントリを追加する。
                for (int i = result.Count ; i < 10; i++)
                {
                    // Each blank entry has an empty address, prefix 0 marked as specified, and
                    // CLEAR. For example, three filters get seven blanks to make ten, and more
                    // than ten filters are neither padded nor trimmed.
                    entry = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.IPV6_FILTER_ENTRY();
                    entry.ip_address = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.IPV6_ADDRESS_TYPE();
                    entry.prefix_length = 0;
                    entry.prefix_lengthSpecified =  true;
                    entry.protocol = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.IPV6_FILTER_PROTOCOL_TYPE[]{Fenvevo.Device.Controllers.SOAP.DeviceSettings.IPV6_FILTER_PROTOCOL_TYPE.CLEAR};  
                    
                    result.Add(entry);
                }

                return result.ToArray();
            }
            catch (Exception e)
            {
                // Failures are logged at Debug level only, and the caller just sees null.
                LogManager.GetLogger("fenvevo.log").Debug("Exception while converting IPv6 Filer from UI to VO",e);
                return null;
            }


        }

        #endregion
    }
}
