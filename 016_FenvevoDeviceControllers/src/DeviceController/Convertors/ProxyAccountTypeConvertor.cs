/*
 * Converts proxy account entries between the device's PROXY_ACCOUNT_ENTRY array and ProxyAccount
 * objects for one service type. Initialize reads that service type from the convertor data's
 * property attribute. Vo2Ui keeps only accounts whose service type name equals it, while Ui2Vo
 * converts every account it is given without filtering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using KmwsDeviceController = Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class ProxyAccountTypeConvertor  : IPropertyConvertor
    {
        #region Fields
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Compared in Vo2Ui with the enum's ToString form; it stays null when no node supplies it,
        /// and then Vo2Ui keeps no non-null account.
        /// </summary>
        private string serviceType;


        #endregion


        #region IPropertyConvertor Members Methods


        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            // Each node overwrites serviceType, so the last node with a property attribute wins; a
            // node without one throws, is logged and skipped.
            for (var i = 0; i < convertorData.Count; ++i)
            {
                try
                {
                    var node = convertorData[i];

                    // Check if there is a property attribute
                    serviceType = node.Attributes.GetNamedItem("property").Value;
                    Log.Info("[Initialize()] Service Type: " + serviceType);
                }
                catch (Exception ex)
                {
                    Log.Error("ProxyAccountTypeConvertor.Initialize(): Exception while initializing ProxyAccountTypeConvertor:", ex);
                }
            }
        }

        /// <summary>
        /// Anything other than a PROXY_ACCOUNT_ENTRY array, including null, gives null.
        /// </summary>
        public object Vo2Ui(object value)
        {
            if (!(value is PROXY_ACCOUNT_ENTRY[]))
                return null;

            var proxyAccounts = new List<ProxyAccount>();
            ProxyAccount account = null;

            foreach (var entry in (PROXY_ACCOUNT_ENTRY[])value)
            {
                // Null entries pass through as null without the service type filter, so the result
                // keeps those slots.
                if (null == entry)
                {
                    proxyAccounts.Add(null);
                }
                else
                {
                    account = new ProxyAccount();

                    account.ServiceType = entry.service_type.ToString();
                    Log.Info("[Vo2Ui()] Service Type: " + account.ServiceType);

                    if (entry.user_name == null)
                    {
                        account.UserName = null;
                    }
                    else
                    {
                        if (entry.user_name.Equals(String.Empty))
                        {
                            account.UserName = String.Empty;
                        }
                        else
                        {
                            account.UserName = entry.user_name;
                        }
                    }

                    // The password is copied only when present; otherwise the account keeps its
                    // default.
                    if (entry.password != null)
                    {
                        if (entry.password == null)
                        {
                            account.Password = null;
                        }
                        else
                        {
                            if (entry.password.Equals(String.Empty))
                            {
                                account.Password = String.Empty;
                            }
                            else
                            {
                                account.Password = entry.password;
                            }
                        }
                    }
                    // Ordinal, case-sensitive comparison; an account of any other service type is
                    // dropped, so the array can be shorter than the input.
                    if (account.ServiceType.Equals(serviceType))
                    {
                        proxyAccounts.Add(account);
                    }

                }
            }
            return proxyAccounts.ToArray();
        }

        /// <summary>
        /// Non-enumerable input gives null. Any failure in the loop, such as an element that is not
        /// a ProxyAccount or a name Enum.Parse rejects, is logged and makes the whole result null
        /// rather than a partial array.
        /// </summary>
        public object Ui2Vo(object value)
        {
            try
            {
                if( !(value is IEnumerable) )
                    return null;

                var entrys = new List<PROXY_ACCOUNT_ENTRY>();
                PROXY_ACCOUNT_ENTRY entry = null;
 
                foreach (ProxyAccount account in (IEnumerable)value)
                {
                    if( null == account )
                    {
                        entrys.Add(null);
                    }
                    else
                    {
                        entry = new PROXY_ACCOUNT_ENTRY();
                        // Parsed with ignoreCase false, so the string must match a SERVICE_TYPE
                        // member name exactly.
                        entry.service_type = (SERVICE_TYPE)Enum.Parse(typeof(SERVICE_TYPE), account.ServiceType, false);
                        Log.Info("[Ui2Vo()] Service Type: " + entry.service_type);
                        entry.service_typeSpecified = true;

                        // A null user name or password leaves the entry's field unset rather than
                        // writing an empty string.
                        if (account.UserName != null)
                        {
                            entry.user_name = entry.user_name = account.UserName;
                        }
                        if (account.Password != null)
                        {
                            entry.password = entry.password = account.Password;
                        }

                       entrys.Add(entry);     
                    }
                    
                }
                return entrys.ToArray();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("fenvevo.log").Debug("Exception while converting Proxy Account from UI to VO", ex);
                return null;
            }
        }

        #endregion 
    }
}
