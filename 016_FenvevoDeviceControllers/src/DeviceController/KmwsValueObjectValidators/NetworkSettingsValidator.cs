/*
 * Clears fields of a set_network_setting request in place when a sibling mode setting makes them
 * inapplicable, and reports each cleared field as a numeric code in the returned list. Validate
 * walks the IPv4, IPv6, 802.1X, SNMPv3, SMTP, SNMP v1/v2c and IPP authentication sections in that
 * order; ValidateSkipThinPrint and ValidateFtpEncryptedTX are separate passes that Validate does
 * not call. Init from the base class stores the model name used by the SNMP v1/v2c lookup, and
 * InitParameters stores the controller that the IPP authentication check queries, so both must run
 * before Validate reaches those sections. Each public pass catches every exception, logs it and
 * returns the codes gathered so far, leaving the request partly changed. CheckKmwsdlVersion is a
 * standalone static comparison of dotted version strings.
 */
namespace Fenvevo.Device.Controllers.DeviceController.KmwsValueObjectValidators
{
    using System;
    using System.Collections.Generic;

    using Fenvevo.Device.Controllers.SOAP.DeviceSettings;

    /// <summary>
    /// The network settings validator.
    /// </summary>
    internal class NetworkSettingsValidator : BaseValidator
    {
        #region Fields

        /// <summary>
        /// Set only by InitParameters and read only by IsAuthenticationModeOn; while it is null, a
        /// request carrying an IPP authentication mode makes Validate fail into its catch block.
        /// </summary>
        private IDeviceController _controller;

        #endregion

        #region Public Methods and Operators

        /// <param name="valueObject">
        /// The value object.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -&gt; System.Int32].
        /// </returns>
        public override List<int> Validate(object valueObject)
        {
            // Collects the code of every field this pass clears; it is returned even after the
            // catch block runs, then holding only the codes added before the failure.
            var result = new List<int>();

            try
            {
                // A null argument, an object of another type or a request without information
                // yields an empty list and leaves the object untouched.
                var request = valueObject as set_network_settingRequest;
                if (request == null || request.information == null)
                {
                    return result;
                }

                NETWORK_SETTING_ENTRY networkSetting = request.information;

                if (networkSetting.ipv4 != null)
                {
                    IPV4_ENTRY ipv4 = networkSetting.ipv4;
                    // Nothing changes unless dhcp was actually sent; dhcp ON clears the four
                    // static address fields, and any other value drops the two from-dhcp flags
                    // instead.
                    if (ipv4.dhcpSpecified)
                    {
                        if (ipv4.dhcp == ON_OFF_TYPE.ON)
                        {
                            // Type: IP_ADDRESS
                            ipv4.ip_address = null;
                            result.Add(10007);

                            // Type: IP_ADDRESS;
                            ipv4.subnet_mask = null;
                            result.Add(10008);

                            // Type: IP_ADDRESS
                            ipv4.default_gateway = null;
                            result.Add(10009);

                            // Type: string
                            ipv4.domain_name = null;
                            result.Add(10010);
                        }
                        else
                        {
                            // Clearing a Specified flag marks its paired value as absent while
                            // leaving the stored value itself in place.
                            ipv4.is_use_dns_server_from_dhcpSpecified = false;
                            result.Add(10011);

                            ipv4.is_use_wins_server_from_dhcpSpecified = false;
                            result.Add(10014);
                        }
                    }
                }

                // Whenever an IPv6 entry is present, the five address and prefix fields below are
                // cleared whatever the mode settings say.
                if (networkSetting.ipv6 != null)
                {
                    IPV6_ENTRY ipv6 = networkSetting.ipv6;

                    // Type: string
                    ipv6.linklocal_ip_address = null;
                    result.Add(10028);

                    // Type: string
                    ipv6.stateless_ip_address = null;
                    result.Add(10031);

                    // Type: string
                    ipv6.stateless_ip_address_prefix_length = null;
                    result.Add(10035);

                    // Type: string
                    ipv6.stateful_ip_address = null;
                    result.Add(10032);

                    // Type: int
                    ipv6.stateful_ip_address_prefix_lengthSpecified = false;
                    result.Add(10033);

                    // The gateway is cleared when ra was sent with any value other than OFF; an
                    // unsent ra keeps the gateway.
                    if (ipv6.raSpecified && ipv6.ra != ON_OFF_TYPE.OFF)
                    {
                        // Type: IP_ADDRESS
                        ipv6.default_gateway = null;
                        result.Add(10034);
                    }

                    // dhcp OFF only drops the dns-from-dhcp flag; any other dhcp value clears the
                    // domain name and, when dns-from-dhcp is also sent as ON, both DNS server
                    // addresses.
                    if (ipv6.dhcpSpecified)
                    {
                        if (ipv6.dhcp == ON_OFF_TYPE.OFF)
                        {
                            // Type: bool
                            ipv6.is_use_dns_server_from_dhcpSpecified = false;
                            result.Add(10025);
                        }
                        else
                        {
                            // Type: string
                            ipv6.domain_name = null;
                            result.Add(10024);

                            if (ipv6.is_use_dns_server_from_dhcpSpecified
                                && ipv6.is_use_dns_server_from_dhcp == ON_OFF_TYPE.ON)
                            {
                                // Type: IP_ADDRESS
                                ipv6.primary_dns_server = null;
                                result.Add(10026);

                                // Type: IP_ADDRESS
                                ipv6.secoundary_dns_server = null;
                                result.Add(10027);
                            }
                        }
                    }
                }

                if (networkSetting.ieee_802_1x != null)
                {
                    IEEE_802_1X_ENTRY ieee_802_1x = networkSetting.ieee_802_1x;

                    // Password, common name and check mode are kept only for PEAP, EAP_TTLS and
                    // EAP_FAST; any other sent mode clears all three, and an unsent mode clears
                    // nothing.
                    if (ieee_802_1x.authentication_modeSpecified
                        && ieee_802_1x.authentication_mode != IEEE_802_1X_AUTHENTICATION_TYPE.PEAP
                        && ieee_802_1x.authentication_mode != IEEE_802_1X_AUTHENTICATION_TYPE.EAP_TTLS
                        && ieee_802_1x.authentication_mode != IEEE_802_1X_AUTHENTICATION_TYPE.EAP_FAST)
                    {
                        ieee_802_1x.password = null;
                        result.Add(10193);

                        ieee_802_1x.common_name = null;
                        result.Add(10194);

                        ieee_802_1x.check_modeSpecified = false;
                        result.Add(10195);
                    }
                }

                if (networkSetting.snmp_v3 != null)
                {
                    // With protocol_mode OFF all eight SNMPv3 fields are cleared; otherwise
                    // authentication OFF clears encryption, hash and privacy, and privacy OFF
                    // clears encryption.
                    SNMP_V3_ENTRY snmpV3 = networkSetting.snmp_v3;

                    // ReSharper disable once MergeIntoPattern
                    if (snmpV3.protocol_modeSpecified && snmpV3.protocol_mode == ON_OFF_TYPE.OFF)
                    {
                        // Protocol OFF adds the codes 10151 through 10158 in ascending order, one
                        // per cleared field.
                        snmpV3.encryption_modeSpecified = false;
                        result.Add(10151);
                        snmpV3.hash_modeSpecified = false;
                        result.Add(10152);
                        snmpV3.authentication_modeSpecified = false;
                        result.Add(10153);
                        snmpV3.privacy_modeSpecified = false;
                        result.Add(10154);
                        snmpV3.read_user_name = null;
                        result.Add(10155);
                        snmpV3.read_user_password = null;
                        result.Add(10156);
                        snmpV3.read_write__user_name = null;
                        result.Add(10157);
                        snmpV3.read_write__user_password = null;
                        result.Add(10158);
                    }
                    else
                    {
                        // ReSharper disable once MergeIntoPattern
                        if (snmpV3.authentication_modeSpecified && snmpV3.authentication_mode == ON_OFF_TYPE.OFF)
                        {
                            snmpV3.encryption_modeSpecified = false;
                            result.Add(10151);
                            snmpV3.hash_modeSpecified = false;
                            result.Add(10152);
                            // Dropping privacy_modeSpecified here makes the privacy check below
                            // false, so with authentication OFF code 10151 is added once, not
                            // twice.
                            snmpV3.privacy_modeSpecified = false;
                            result.Add(10154);
                        }

                        // ReSharper disable once MergeIntoPattern
                        if (snmpV3.privacy_modeSpecified && snmpV3.privacy_mode == ON_OFF_TYPE.OFF)
                        {
                            snmpV3.encryption_modeSpecified = false;
                            result.Add(10151);
                        }
                    }
                }

                if (networkSetting.smtp != null)
                {
                    var smtp = networkSetting.smtp;

                    // Each of the three protocol values clears its own set; an unsent protocol or
                    // any other value leaves the SMTP entry as it is. For example, ON with
                    // authenticate_as OTHER keeps the login name and password and only drops the
                    // POP-before-SMTP timeout, adding 10118.
                    if (smtp.authentication_protocolSpecified)
                    {
                        if (smtp.authentication_protocol == SMTP_AUTHENTICATION_PROTOCOL_TYPE.OFF)
                        {
                            // Authentication OFF clears authenticate_as, both credentials and the
                            // timeout, adding 10115, 10117, 10116 and 10118 in that order.
                            smtp.authenticate_asSpecified = false;
                            result.Add(10115);

                            smtp.login_password = null;
                            result.Add(10117);

                            smtp.login_user_name = null;
                            result.Add(10116);

                            smtp.pop_before_smtp_timeoutSpecified = false;
                            result.Add(10118);
                        }
                        else if (smtp.authentication_protocol == SMTP_AUTHENTICATION_PROTOCOL_TYPE.ON)
                        {
                            // Under ON the login credentials survive only when authenticate_as was
                            // sent as OTHER; an unsent authenticate_as also keeps them.
                            if (smtp.authenticate_asSpecified
                                && smtp.authenticate_as != SMTP_AUTHENTICATE_AS_TYPE.OTHER)
                            {
                                smtp.login_password = null;
                                result.Add(10117);

                                smtp.login_user_name = null;
                                result.Add(10116);
                            }

                            smtp.pop_before_smtp_timeoutSpecified = false;
                            result.Add(10118);
                        }
                        else if (smtp.authentication_protocol == SMTP_AUTHENTICATION_PROTOCOL_TYPE.POP_BEFORE_SMTP)
                        {
                            // Under POP_BEFORE_SMTP an authenticate_as of OTHER is dropped, and
                            // the login name and password are cleared whatever authenticate_as
                            // holds.
                            if (smtp.authenticate_asSpecified
                                && smtp.authenticate_as == SMTP_AUTHENTICATE_AS_TYPE.OTHER)
                            {
                                smtp.authenticate_asSpecified = false;
                                result.Add(10115);
                            }

                            smtp.login_password = null;
                            result.Add(10117);

                            smtp.login_user_name = null;
                            result.Add(10116);
                        }
                    }
                }

                if (networkSetting.snmp_v1_v2c != null)
                {
                    var trapRecipients = networkSetting.snmp_v1_v2c.trap_recipient;

                    // The lookup uses the modelName stored by Init, so Init must have run first;
                    // only a return equal to "na" clears the full-waste-toner selection on every
                    // trap recipient that has selected errors, and no code is added for it.
                    var modelHandler = ModelHandler.getModelHandler();
                    var waste_wsdl_access = modelHandler.getWsdlAccess(10249, modelName);

                    if (trapRecipients != null && waste_wsdl_access.Equals("na"))
                    {
                        foreach (var trapRecipient in trapRecipients)
                        {
                            if (trapRecipient.selected_errors != null)
                            {
                                trapRecipient.selected_errors.full_waste_tonerSpecified = false;
                            }
                        }
                    }
                }

                // Runs for every request, including one without an IPP section, because
                // ValidateIppAuthentication returns an empty list for a null entry.
                IEnumerable<int> unsupportedProps = ValidateIppAuthentication(networkSetting.ipp_authentication);

                result.AddRange(unsupportedProps);
            }
            catch (Exception ex)
            {
                // Any exception ends the pass here; sections after the failing one are not
                // checked, and the request keeps the changes already made.
                this.log.Error("NetworkSettingsValidator.Validate(): Exception.Message: " + ex.Message);
                this.log.Error("NetworkSettingsValidator.Validate(): Exception.StackTrace: " + ex.StackTrace);
            }

            return result;
        }
        #endregion
        
        #region ================= Methods =============================================

        /// <summary>
        /// The init parameters.
        /// </summary>
        /// <param name="controller">
        /// The controller.
        /// </param>
        public void InitParameters(IDeviceController controller)
        {
            // Rejects null at once so a missing controller shows up here rather than later inside
            // IsAuthenticationModeOn.
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            this._controller = controller;
        }

        /// <summary>
        /// The validate skip thin print.
        /// </summary>
        /// <param name="props">
        /// The props.
        /// </param>
        /// <param name="valueObject">
        /// The value object.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -&gt; System.Int32].
        /// </returns>
        public List<int> ValidateSkipThinPrint(Dictionary<int, object> props, object valueObject)
        {
            var result = new List<int>();
            try
            {
                var request = valueObject as set_network_settingRequest;
                if (request == null || request.information == null)
                {
                    return result;
                }

                NETWORK_SETTING_ENTRY networkSetting = request.information;

                // The whole ThinPrint entry is removed when sent, and its three codes are reported
                // together.
                if (networkSetting.thinprint != null)
                {
                    networkSetting.thinprint = null;
                    result.Add(10230);
                    result.Add(10231);
                    result.Add(10232);
                }

                // For each IPv4 filter listing THINPRINT, the protocol is removed from that filter
                // and the THINPRINT flag is cleared on every filter held in props[10041], not only
                // a matching one.
                if (networkSetting.ipv4_filter != null)
                {
                    foreach (var filter in networkSetting.ipv4_filter)
                    {
                        if (filter != null && filter.protocol != null)
                        {
                            // A filter sent without a protocol list has nothing to trim and is
                            // skipped.
                            var upd = new List<IPV4_FILTER_PROTOCOL_TYPE>(filter.protocol);
                            // List.Remove drops only the first THINPRINT, so a protocol list
                            // holding it twice keeps one copy.
                            if (upd.Contains(IPV4_FILTER_PROTOCOL_TYPE.THINPRINT))
                            {
                                upd.Remove(IPV4_FILTER_PROTOCOL_TYPE.THINPRINT);
                                filter.protocol = upd.ToArray();
                                // Indexing props throws KeyNotFoundException when 10041 is absent,
                                // which ends the pass in the catch block; a null entry skips both
                                // the flag reset and the code.
                                if (props[10041] != null)
                                {
                                    foreach (Types.IPv4Filter f in props[10041] as System.Collections.IEnumerable)
                                    {
                                        if (f != null && f.THINPRINT)
                                        {
                                            f.THINPRINT = false;
                                        }
                                    }

                                    // The code is added only when the filter is left with no
                                    // protocols: a list holding just THINPRINT empties and adds
                                    // 10041, while THINPRINT plus one other protocol keeps one and
                                    // adds nothing. Several emptied filters add the code several
                                    // times.
                                    if (upd.Count == 0)
                                    {
                                        result.Add(10041);
                                    }
                                }
                            }
                        }
                    }
                }

                // Mirrors the IPv4 pass for IPv6 filters, using props[10051] and code 10051 with
                // the same rules.
                if (networkSetting.ipv6_filter != null)
                {
                    foreach (var filter in networkSetting.ipv6_filter)
                    {
                        if (filter != null && filter.protocol != null)
                        {
                            var upd = new List<IPV6_FILTER_PROTOCOL_TYPE>(filter.protocol);
                            if (upd.Contains(IPV6_FILTER_PROTOCOL_TYPE.THINPRINT))
                            {
                                upd.Remove(IPV6_FILTER_PROTOCOL_TYPE.THINPRINT);
                                filter.protocol = upd.ToArray();
                                if (props[10051] != null)
                                {
                                    foreach (Types.IPv6Filter f in props[10051] as System.Collections.IEnumerable)
                                    {
                                        if (f != null && f.THINPRINT)
                                        {
                                            f.THINPRINT = false;
                                        }
                                    }

                                    if (upd.Count == 0)
                                    {
                                        result.Add(10051);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.log.Error(
                    "NetworkSettingsValidator.ValidateSkipThinPrint(): Exception.Message: " + ex.Message);
                this.log.Error(
                    "NetworkSettingsValidator.ValidateSkipThinPrint(): Exception.StackTrace: " + ex.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// The validate ftp encrypted tx.
        /// </summary>
        /// <param name="valueObject">
        /// The value object.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -&gt; System.Int32].
        /// </returns>
        public List<int> ValidateFtpEncryptedTX(object valueObject)
        {
            var result = new List<int>();
            try
            {
                var request = valueObject as set_network_settingRequest;
                if (request == null || request.information == null)
                {
                    return result;
                }

                NETWORK_SETTING_ENTRY networkSetting = request.information;

                // Only an SSL mode sent as ON is dropped; OFF or an unsent mode leaves the FTP
                // entry unchanged and returns an empty list.
                if (networkSetting.ftp != null && networkSetting.ftp.ssl_modeSpecified
                    && networkSetting.ftp.ssl_mode == ON_OFF_TYPE.ON)
                {
                    networkSetting.ftp.ssl_modeSpecified = false;

                    result.Add(10172);
                }
            }
            catch (Exception ex)
            {
                this.log.Error(
                    "NetworkSettingsValidator.ValidateFtpEncryptedTX(): Exception.Message: " + ex.Message);
                this.log.Error(
                    "NetworkSettingsValidator.ValidateFtpEncryptedTX(): Exception.StackTrace: " + ex.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Drops the authentication mode when the device reports it off and trims spaces from the
        /// default user name; the trimming changes the entry but adds no code.
        /// </summary>
        private IEnumerable<int> ValidateIppAuthentication(IPP_AUTHENTICATION_ENTRY entry)
        {
            List<int> invalidFields = new List<int>();
            if (entry != null)
            {
                if (entry.authentication_modeSpecified)
                {
                    // The device is queried only when a mode was sent, so requests without one
                    // never touch the controller.
                    bool isAuthenticationModeOn = this.IsAuthenticationModeOn();
                    if (!isAuthenticationModeOn)
                    {
                        entry.authentication_modeSpecified = false;
                        invalidFields.Add(10095);
                    }
                }

                // Only the space character is stripped, one at a time from each end; a name of
                // three spaces ends as an empty string, and tabs or other whitespace stay.
                if (!string.IsNullOrEmpty(entry.default_user_name))
                {
                    while (entry.default_user_name.StartsWith(" "))
                    {
                        entry.default_user_name = entry.default_user_name.Remove(0, 1);
                    }

                    while (entry.default_user_name.EndsWith(" "))
                    {
                        entry.default_user_name = entry.default_user_name.Remove(entry.default_user_name.Length - 1, 1);
                    }
                }
            }

            return invalidFields;
        }

        /// <summary>
        /// The check kmwsdl version.
        /// </summary>
        /// <param name="version">
        /// The version.
        /// </param>
        /// <param name="minimumVertion">
        /// The minimum vertion.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool CheckKmwsdlVersion(string version, string minimumVertion)
        {
            // Null, empty and these literal strings count as no version, so the check fails before
            // any parsing.
            if (string.IsNullOrEmpty(version) || version == "Not support" || version == "Not supported"
                || version == "No")
            {
                return false;
            }

            // Only the first two dotted parts are compared: 2.3 against minimum 2.1 has equal
            // majors and 1 not above 3, so it passes; 1.9 against 2.0 fails on the major; 2.0.5
            // against 2.0 passes with the third part ignored.
            string[] versionArg = version.Split('.');
            if (versionArg.Length < 2)
            {
                return false;
            }

            string[] minVersionArg = minimumVertion.Split('.');
            // A minimum without a dot, such as 2, fails the check whatever the version is.
            if (minVersionArg.Length < 2)
            {
                return false;
            }

            // Non-numeric parts make Int32.Parse throw FormatException, which is caught and turned
            // into false.
            try
            {
                if (Int32.Parse(minVersionArg[0]) > Int32.Parse(versionArg[0]))
                {
                    return false;
                }

                if (Int32.Parse(minVersionArg[0]) < Int32.Parse(versionArg[0]))
                {
                    return true;
                }

                if (Int32.Parse(minVersionArg[1]) > Int32.Parse(versionArg[1]))
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The mode counts as on unless property 6700 comes back as a RequestResult without error
        /// whose string equals Off by ordinal comparison; a failed or differently typed reply
        /// therefore keeps the IPP mode in the request.
        /// </summary>
        private bool IsAuthenticationModeOn()
        {
            bool isAuthenticationModeOn = true;
            var modeRequestResult = this._controller.GetProperty(6700) as RequestResult;

            if (modeRequestResult != null && !modeRequestResult.isError())
            {
                isAuthenticationModeOn = string.CompareOrdinal(modeRequestResult.StringValue, "Off") == 0 ? false : true;
            }

            return isAuthenticationModeOn;
        }
        #endregion
    }
}
