/*
 * Converts server certificate validation settings between the device's
 * SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY arrays and POP3CertificateAutoVerification objects
 * for the UI. Vo2Ui copies fields by reflection, pairing each snake_case device property with the
 * PascalCase UI property from ConvertToVOName and turning enums and hash lists into strings. Ui2Vo
 * maps those strings back through fixed switches and sets the Specified flags according to which
 * UI fields are non-null. Null entries stay null in both directions so positions are kept, and any
 * exception is logged and makes the result null. Initialize keeps no state.
 */
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController.Types;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class Pop3CertificateAutoVerificationConvertor : IPropertyConvertor
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            return;
        }

        public object Vo2Ui(object value)
        {
            try
            {
                Log.Debug("Pop3UsersConvertor.Vo2Ui(): Start converting POP3CertificateAuthenticationConvertor from VO to UI:");
                List<POP3CertificateAutoVerification> pop3CertificateAutoVerificationList = new List<POP3CertificateAutoVerification>();
                // A null value, or an array of another type, throws and lands in the catch, so the
                // call returns null.
                foreach (SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY pop3CertificateAuthenticationEntry in (SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY[])value)
                {
                    if (pop3CertificateAuthenticationEntry == null)
                    {
                        pop3CertificateAutoVerificationList.Add(null);
                        continue;
                    }
                    else
                    {
                        POP3CertificateAutoVerification pop3CertificateAutoVerification = new POP3CertificateAutoVerification();
                        // All public properties are walked, including the XSpecified flags, which
                        // the Replace below folds onto their base name.
                        PropertyInfo[] pop3CertificateAutoVerificationProps = pop3CertificateAuthenticationEntry.GetType().GetProperties();

                        foreach (PropertyInfo prop in pop3CertificateAutoVerificationProps)
                        {
                            // For example, "certificate_verificationSpecified" and
                            // "certificate_verification" both give "certificate_verification", so
                            // that field is handled on both passes with the same result.
                            string propName = prop.Name.Replace("Specified", "");
                            PropertyInfo kmwsProp = prop.DeclaringType.GetProperty(propName);
                            // ConvertToVOName turns "user_revocation_mode" into
                            // "UserRevocationMode". Device properties with no UI match are skipped
                            // by the check below.
                            PropertyInfo kmwsFilerProp = pop3CertificateAutoVerification.GetType().GetProperty(ConvertToVOName(propName));

                            if (kmwsFilerProp != null && kmwsProp != null)
                            {
                                object value1 = null;
                                if (kmwsProp.PropertyType == typeof(REVOCATION_TYPE))
                                {
                                    value1 = kmwsProp.GetValue(pop3CertificateAuthenticationEntry, null);
                                    // Enum values reach the UI as their enum member names, e.g.
                                    // "No_1" or "CRL_OCSP"; Ui2Vo accepts these as well as the
                                    // "LEVEL_1" or "CRL & OCSP" strings.
                                    kmwsFilerProp.SetValue(pop3CertificateAutoVerification, value1.ToString(), null);
                                }
                                // The value is copied whether or not its Specified flag is set,
                                // since that flag is not read here.
                                if (kmwsProp.PropertyType == typeof(SERVER_CERTIFICATION_TYPE))
                                {
                                    value1 = kmwsProp.GetValue(pop3CertificateAuthenticationEntry, null);
                                    kmwsFilerProp.SetValue(pop3CertificateAutoVerification, value1.ToString(), null);
                                }
                                // The hash type array becomes a list of enum names; a null array
                                // leaves the UI property untouched.
                                if (kmwsProp.PropertyType == typeof(CERTIFICATE_SIGNATURE_HASH_TYPE[]))
                                {
                                    value1 = kmwsProp.GetValue(pop3CertificateAuthenticationEntry, null);
                                    if (value1 != null)
                                    {
                                        System.Collections.IList resultsValue = (System.Collections.IList)value1;
                                        List<string> val = new List<string>();
                                        foreach (object item in resultsValue)
                                        {
                                            val.Add(item.ToString());
                                        }
                                        // The UI property must accept a List<string>, or SetValue
                                        // throws and the whole conversion returns null.
                                        kmwsFilerProp.SetValue(pop3CertificateAutoVerification, val);
                                    }
                                }
                            }
                        }
                        pop3CertificateAutoVerificationList.Add(pop3CertificateAutoVerification);
                    }

                }
                return pop3CertificateAutoVerificationList;
            }
            catch (Exception ex)
            {
                Log.Error("Pop3UsersConvertor.Vo2Ui(): Exception while converting POP3CertificateAuthenticationConvertor Filer from VO to UI:", ex);
            }
            return null;
        }

        /// <summary>
        /// Upper-cases the first letter of each underscore-separated word and joins the words, so
        /// "certificate_signing" becomes "CertificateSigning"; a null input gives null.
        /// </summary>
        private string ConvertToVOName(string value)
        {
            string result = null;
            if (value != null)
            {
                foreach (var word in value.Split('_'))
                {
                    result = result + word.Substring(0, 1).ToUpper() + word.Substring(1);
                }
            }
            return result;
        }

        public object Ui2Vo(object value)
        {
            try
            {
                Log.Debug("Pop3UsersConvertor.Ui2Vo(): Start converting POP3CertificateAuthenticationConvertor from UI to VO:");
                System.Collections.IEnumerable results = value as System.Collections.IEnumerable;

                // Any value that is not enumerable, including null, returns null without building
                // entries.
                if (results == null)
                    return null;

                List<SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY> pop3CertificateAuthenticationList = new List<SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY>();
                // Each element must be a POP3CertificateAutoVerification, or the cast throws into
                // the catch.
                foreach (POP3CertificateAutoVerification pop3CertificateAutoVerification in results)
                {
                    if (pop3CertificateAutoVerification == null)
                    {
                        pop3CertificateAuthenticationList.Add(null);
                        continue;
                    }
                    else
                    {
                        // Each Specified flag is true exactly when the matching UI string is
                        // non-null, so an unset UI field is left out of the device entry.
                        SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY pop3CertificateAuthenticationEntry = new SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY
                        {
                            certificate_verificationSpecified = pop3CertificateAutoVerification.CertificateVerification != null ? true : false,
                            user_revocation_modeSpecified = pop3CertificateAutoVerification.UserRevocationMode != null ? true : false,
                        };
                        if (pop3CertificateAutoVerification.CertificateVerification != null)
                        {
                            switch (pop3CertificateAutoVerification.CertificateVerification)
                            {
                                // The LEVEL_n and No_n spellings both map to No_n with the same
                                // digit, so "LEVEL_3" and "No_3" both give No_3.
                                case "LEVEL_1":
                                case "No_1":
                                    pop3CertificateAuthenticationEntry.certificate_verification = SERVER_CERTIFICATION_TYPE.No_1;
                                    break;
                                case "LEVEL_2":
                                case "No_2":
                                    pop3CertificateAuthenticationEntry.certificate_verification = SERVER_CERTIFICATION_TYPE.No_2;
                                    break;
                                case "LEVEL_3":
                                case "No_3":
                                    pop3CertificateAuthenticationEntry.certificate_verification = SERVER_CERTIFICATION_TYPE.No_3;
                                    break;
                                case "LEVEL_4":
                                case "No_4":
                                    pop3CertificateAuthenticationEntry.certificate_verification = SERVER_CERTIFICATION_TYPE.No_4;
                                    break;
                                case "LEVEL_0":
                                case "No_0":
                                    pop3CertificateAuthenticationEntry.certificate_verification = SERVER_CERTIFICATION_TYPE.No_0;
                                    break;
                            }
                        }
                        if (pop3CertificateAutoVerification.UserRevocationMode != null)
                        {
                            switch (pop3CertificateAutoVerification.UserRevocationMode)
                            {
                                case "OCSP":
                                    pop3CertificateAuthenticationEntry.user_revocation_mode = REVOCATION_TYPE.OCSP;
                                    break;
                                case "CRL":
                                    pop3CertificateAuthenticationEntry.user_revocation_mode = REVOCATION_TYPE.CRL;
                                    break;
                                // The display form and the enum member name both produce CRL_OCSP.
                                case "CRL & OCSP":
                                case "CRL_OCSP":
                                    pop3CertificateAuthenticationEntry.user_revocation_mode = REVOCATION_TYPE.CRL_OCSP;
                                    break;
                            }
                        }
                        // Only SHA1 and SHA2 are recognised and other strings are dropped, so
                        // ["SHA2","X"] gives [SHA2]. A null list leaves certificate_signing unset.
                        if (pop3CertificateAutoVerification.CertificateSigning != null)
                        {
                            List<CERTIFICATE_SIGNATURE_HASH_TYPE> cert_sig_list = new List<CERTIFICATE_SIGNATURE_HASH_TYPE>();
                            foreach (var cert_sig in pop3CertificateAutoVerification.CertificateSigning)
                            {
                                switch (cert_sig)
                                {
                                    case "SHA1":
                                        cert_sig_list.Add(CERTIFICATE_SIGNATURE_HASH_TYPE.SHA1);
                                        break;
                                    case "SHA2":
                                        cert_sig_list.Add(CERTIFICATE_SIGNATURE_HASH_TYPE.SHA2);
                                        break;
                                }
                            }
                            pop3CertificateAuthenticationEntry.certificate_signing = cert_sig_list.ToArray();
                        }
                        pop3CertificateAuthenticationList.Add(pop3CertificateAuthenticationEntry);
                    }
                }
                // The array has one slot per UI item, with null wherever the UI list had null.
                return pop3CertificateAuthenticationList.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("Pop3UsersConvertor.Ui2Vo(): Exception while converting POP3CertificateAuthenticationConvertor Filer from UI to VO:", ex);
            }
            return null;
        }
    }
}
