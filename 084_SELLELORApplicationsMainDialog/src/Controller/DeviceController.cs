/*
 * Reads identity, network and status details from a device over SNMP and turns the replies into
 * plain strings, counts or flags for the dialog. Each public query first picks its target: the
 * SnmpTarget given to the constructor, or else a fresh one built from the stored SnmpParams on
 * every call. Most queries send single GET requests and fall back to a second OID when the first
 * reply is empty. Failures inside a query are caught and reported as an empty string, zero, false
 * or null rather than thrown. SnmpGetStatus reads two values and hands them to GetStatusString,
 * which maps them to one of the STATUS_ texts.
 */
using System;
using System.Text;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;

namespace SELLELOR.Applications.MainDialog.Controller
{
    internal class DeviceController
    {
        #region definitions SNMP
        private const string OID_PRINTER_STATUS = ".1.3.6.1.2.1.25.3.5.1.1";
        private const string OID_DETECTED_ERROR_STATE = ".1.3.6.1.2.1.25.3.5.1.2";

        private const string OID_MODEL_NAME = ".1.3.6.1.4.1.1347.43.5.1.1.1.1";
        private const string OID_BASE_MODEL_NAME = ".1.3.6.1.4.1.1347.43.5.1.1.36.1";
        private const string OID_KM_HOSTNAME = ".1.3.6.1.4.1.1347.40.10.1.1.5.1";
        private const string OID_IB_HOSTNAME = ".1.3.6.1.4.1.1536.1.3.5.4.2.0";
        private const string OID_WELBEDEX_SERIAL_NUMBER = "1.3.6.1.4.1.1347.43.5.1.1.28.1";
        private const string OID_GENERAL_SERIAL_NUMBER = "1.3.6.1.2.1.43.5.1.1.17.1";

        /// <summary>
        /// Table OIDs with a {0} placeholder that string.Format fills with a row index starting at
        /// 1.
        /// </summary>
        private const string OID_KM_APP_ID = ".1.3.6.1.4.1.1347.42.5.6.1.2.{0}";
        private const string OID_KM_APP_NAME = ".1.3.6.1.4.1.1347.42.5.6.1.3.{0}";
        private const string OID_KM_APP_VERSION = ".1.3.6.1.4.1.1347.42.5.6.1.4.{0}";
        private const string OID_KM_APP_STATE = ".1.3.6.1.4.1.1347.42.5.6.1.5.{0}";

        private const string OID_IF_PHYS_ADDR = ".1.3.6.1.2.1.2.2.1.6.1";
        private const string OID_IF_PHYS_ADDR_NEXT = ".1.3.6.1.2.1.2.2.1.6";

        private const string OID_GENERAL_RESET = ".1.3.6.1.2.1.43.5.1.1.3.1";

        /// <summary>
        /// Upper bound for the row loops; since they start at 1 and stop before this value, at most
        /// 99 rows are queried.
        /// </summary>
        private const int MAX_APP = 100;
        #endregion

        #region definitions Device Status
        /// <summary>
        /// Texts returned by SnmpGetStatus; callers can compare its result against these constants.
        /// </summary>
        internal const string STATUS_PAPER_JAM = "Paper Jam";
        internal const string STATUS_COVER_OPEN = "Cover Open";
        internal const string STATUS_ADD_TONER = "Add Toner";
        internal const string STATUS_ADD_PAPER = "Add Paper";
        internal const string STATUS_OFFLINE = "Offline";
        internal const string STATUS_NEEDS_ATTENTION = "Needs Attention";
        internal const string STATUS_LOW_TONER = "Low Toner";
        internal const string STATUS_LOW_PAPER = "Low Paper";
        internal const string STATUS_UNKNOWN = "Unknown";
        internal const string STATUS_READY = "Ready";
        internal const string STATUS_PRINTING = "Printing";
        #endregion

        private ISnmpAdaptor snmpAdaptor;
        private SnmpParams parameters;
        private SnmpTarget _target;

        /// <summary>
        /// Takes the adaptor from AdaptorFactory.Instance and keeps the given target, so every
        /// query goes to that target and parameters stays null.
        /// </summary>
        public DeviceController(ISnmpAdaptor adapter, SnmpTarget target)
        {
            snmpAdaptor = AdaptorFactory.Instance.GetSnmpAdaptor();
            parameters = null;
            _target = target;
        }

        /// <summary>
        /// With _target left null, every query builds its target from parameters, so parameters
        /// must be non-null or target creation throws before the try block is reached.
        /// </summary>
        public DeviceController(ISnmpAdaptor adapter, SnmpParams parameters)
        {
            this.snmpAdaptor = adapter;
            this.parameters = parameters;
            _target = null;
        }

        public DeviceController(SnmpParams parameters)
        {
            snmpAdaptor = AdaptorFactory.Instance.GetSnmpAdaptor();
            this.parameters = parameters;
            _target = null;
        }

        public string SnmpGetGeneralReset()
        {
            string result = "";
            SnmpTarget target;

            target = _target;
            // The same target selection is repeated in every query; it sits outside the try, so a
            // failure here reaches the caller instead of becoming an empty result.
            target = target == null ? new SnmpTarget(this.parameters.ToHashtable()) : target;

            try
            {
                SnmpData data = snmpAdaptor.SendGet(target, OID_GENERAL_RESET);
                // A null reply or any status other than NOERROR leaves the result as the empty
                // string.
                if (data != null && data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                {
                    result = data.ToValue(0).ToString();
                }
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }

        public string SnmpGetIfPhysAddr()
        {
            string result = "";
            SnmpTarget target;

            target = _target;
            target = target == null ? new SnmpTarget(this.parameters.ToHashtable()) : target;

            try
            {
                SnmpData data = null;

                string oid = null;
                SnmpValue snmpvalue = null;

                // Tries interface indexes 1 to 5 and stops at the first one whose address has at
                // least one byte; if none does, data still holds the index 5 reply.
                for (int i = 0; i < 5; i++)
                {
                    oid = OID_IF_PHYS_ADDR_NEXT + "." + (i + 1).ToString();
                    data = snmpAdaptor.SendGet(target, oid);

                    if (data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                    {
                        snmpvalue = data.ToValue(0);
                        if (snmpvalue.Octet.Length > 0)
                            break;
                    }
                }

                // When no index gave a non-empty address, this still formats the last reply, which
                // yields an empty string for a zero-length value.
                if (data != null && data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                {
                    SnmpValue value = data.ToValue(0);
                    string octet = "";
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < value.Octet.Length; i++)
                    {
                        // Each byte becomes two upper-case hex digits with no separator; for
                        // example bytes 0x00, 0x1A, 0xFF give "001AFF".
                        octet = System.Convert.ToString(value.Octet[i], 16).ToUpper();
                        int length = octet.Length;

                        // Text longer than two digits keeps only its last two, so "FFFFFF80"
                        // becomes "80".
                        if (2 < length)
                        {
                            sb.Append(octet.Substring(length - 2, length - (length - 2)));
                        }
                        else if (length == 2)
                        {
                            sb.Append(octet);
                        }
                        else if (length == 1)
                        {
                            // A single digit is left-padded, so byte 0x0A gives "A" and is written
                            // as "0A".
                            sb.Append("0");
                            sb.Append(octet);
                        }
                    }
                    result = sb.ToString();
                }
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }

        public string SnmpGetModelname()
        {
            string result = "";
            SnmpTarget target;

            target = _target;
            target = target == null ? new SnmpTarget(this.parameters.ToHashtable()) : target;

            try
            {
                SnmpData data = snmpAdaptor.SendGet(target, OID_MODEL_NAME);
                if (data != null && data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                {
                    result = data.ToValue(0).ToString();
                }
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }

        public string SnmpGetBaseModelname()
        {
            string result = "";
            SnmpTarget target;

            target = _target;
            target = target == null ? new SnmpTarget(this.parameters.ToHashtable()) : target;

            try
            {
                SnmpData data = snmpAdaptor.SendGet(target, OID_BASE_MODEL_NAME);
                if (data != null && data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                {
                    result = data.ToValue(0).ToString();
                }
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }

        public string SnmpGetHostname()
        {
            string result = "";
            SnmpTarget target;

            target = _target;
            target = target == null ? new SnmpTarget(this.parameters.ToHashtable()) : target;

            try
            {
                // The first hostname OID is preferred; the second is asked only when the first
                // gives no text or fails with an error status.
                SnmpData data = snmpAdaptor.SendGet(target, OID_KM_HOSTNAME);
                if (data != null && data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                {
                    result = data.ToValue(0).ToString();
                }
                // An empty reply from the first OID counts the same as a failed one and triggers
                // the fallback.
                if (result == "")
                {
                    data = snmpAdaptor.SendGet(target, OID_IB_HOSTNAME);
                    if (data != null && data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                    {
                        result = data.ToValue(0).ToString();
                    }
                }
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }

        public string SnmpGetSerialNumber()
        {
            string result = "";
            SnmpTarget target;

            target = _target;
            target = target == null ? new SnmpTarget(this.parameters.ToHashtable()) : target;

            try
            {
                // Same two-step lookup as the hostname: the first serial OID, then the general one
                // if the result is still empty.
                SnmpData data = snmpAdaptor.SendGet(target, OID_WELBEDEX_SERIAL_NUMBER);
                if (data != null && data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                {
                    result = data.ToValue(0).ToString();
                }
                if (result == "")
                {
                    data = snmpAdaptor.SendGet(target, OID_GENERAL_SERIAL_NUMBER);
                    if (data != null && data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                    {
                        result = data.ToValue(0).ToString();
                    }
                }
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Counts table rows from index 1 up to the first row whose GET fails, so a gap ends the
        /// count; the result is between 0 and 99.
        /// </summary>
        public int SnmpGetApplicationCount()
        {
            int result = 0;
            SnmpTarget target;

            target = _target;
            target = target == null ? new SnmpTarget(this.parameters.ToHashtable()) : target;

            try
            {
                for (int index = 1; index < MAX_APP; index++)
                {
                    string oid = string.Format(OID_KM_APP_ID, index);

                    SnmpData data = snmpAdaptor.SendGet(target, oid);

                    if (data == null || data.OpStatus != SnmpWrapper.OperationStatus.NOERROR)
                    {
                        break;
                    }
                    result++;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Looks for a row whose ID matches sAppID and whose version matches sAppVersion; both
        /// compare after trimming and lower-casing, so " MyApp " matches "myapp".
        /// </summary>
        public bool SnmpVerifyApplication(string sAppID, string sAppVersion)
        {
            bool result = false;

            bool bAppFound = false;
            bool bVerFound = false;

            SnmpTarget target;

            target = _target;
            target = target == null ? new SnmpTarget(this.parameters.ToHashtable()) : target;

            try
            {
                for (int index = 1; index < MAX_APP; index++)
                {
                    string oid = string.Format(OID_KM_APP_ID, index);

                    SnmpData data = snmpAdaptor.SendGet(target, oid);

                    // The first failed row is taken as the end of the table, the same rule
                    // SnmpGetApplicationCount uses.
                    if (data == null || data.OpStatus != SnmpWrapper.OperationStatus.NOERROR)
                    {
                        break;
                    }

                    string sApp = data.ToValue(0).ToString();

                    if (sApp.Trim().ToLower() == sAppID.Trim().ToLower())
                    {
                        bAppFound = true;

                        string sOID = string.Format(OID_KM_APP_VERSION, index);

                        // The version is read from the same row index as the matching ID.
                        data = snmpAdaptor.SendGet(target, sOID);
                        if (data != null && data.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                        {
                            string sVersion = data.ToValue(0).ToString();

                            if (sVersion.Trim().ToLower() == sAppVersion.Trim().ToLower())
                            {
                                bVerFound = true;
                            }
                        }
                        // bAppFound is always true here, so result equals bVerFound; on an ID
                        // match with a different version the scan goes on, so a later row with the
                        // same ID can still match.
                        result = (bAppFound == false) ? false : bVerFound;
                        if (result == true) break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Returns one of the STATUS_ texts, or null when either reply carries an error status or
        /// an exception occurs.
        /// </summary>
        public string SnmpGetStatus()
        {
            string result;

            // -1 marks a value that was not read; GetStatusString treats it the same as no error
            // bits.
            int detectedErrorState = -1;
            sbyte printerStatus = -1;

            SnmpTarget target;

            target = _target;
            target = target == null ? new SnmpTarget(this.parameters.ToHashtable()) : target;
            string oidError = OID_DETECTED_ERROR_STATE;
            try
            {
                // GetNext is used on the column OIDs, so the value returned is that of the next
                // object after the given OID.
                SnmpData snmpData = snmpAdaptor.SendGetNext(target, oidError);

                SnmpValue psnmpValueError;
                // A null reply skips the value and keeps the -1 default, while a reply with an
                // error status ends the method with null.
                if (snmpData != null)
                {
                    if (snmpData.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                    {
                        psnmpValueError = snmpData.ToValue(0);
                        if (psnmpValueError.Octet.Length > 0)
                            detectedErrorState = System.Convert.ToInt32(psnmpValueError.Octet[0]);
                    }
                    else
                    {
                        return null;
                    }
                }

                string oidStatus = OID_PRINTER_STATUS;
                snmpData = snmpAdaptor.SendGetNext(target, oidStatus);

                SnmpValue psnmpValueStatus;
                if (snmpData != null)
                {
                    if (snmpData.OpStatus == SnmpWrapper.OperationStatus.NOERROR)
                    {
                        psnmpValueStatus = snmpData.ToValue(0);
                        if (psnmpValueStatus != null)
                            printerStatus = System.Convert.ToSByte(psnmpValueStatus.Num);
                    }
                    else
                    {
                        return null;
                    }
                }

                result = GetStatusString(detectedErrorState, printerStatus);
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Error bits win over the printer status; with an error state above zero, the first set
        /// bit in the order 0x04, 0x08, 0x10, 0x40, 0x01, 0x20, 0x80, 0x02 decides the text.
        /// </summary>
        private static string GetStatusString(int detectedErrorState, sbyte printerStatus)
        {
            string result;

            if (detectedErrorState > 0)
            {
                // Several bits can be set at once; for example 0x14 has 0x10 and 0x04 set and
                // gives Paper Jam, because 0x04 is tested first.
                if ((detectedErrorState & 0x04) > 0)
                {
                    result = STATUS_PAPER_JAM;
                }
                else if ((detectedErrorState & 0x08) > 0)
                {
                    result = STATUS_COVER_OPEN;
                }
                else if ((detectedErrorState & 0x10) > 0)
                {
                    result = STATUS_ADD_TONER;
                }
                else if ((detectedErrorState & 0x40) > 0)
                {
                    result = STATUS_ADD_PAPER;
                }
                else if ((detectedErrorState & 0x01) > 0)
                {
                    result = STATUS_NEEDS_ATTENTION;
                }
                else if ((detectedErrorState & 0x20) > 0)
                {
                    result = STATUS_LOW_TONER;
                }
                else if ((detectedErrorState & 0x80) > 0)
                {
                    result = STATUS_LOW_PAPER;
                }
                else if ((detectedErrorState & 0x02) > 0)
                {
                    result = STATUS_OFFLINE;
                }
                else
                {
                    // Reached when the state is above zero but has none of the tested bits, for
                    // example 0x100.
                    result = STATUS_UNKNOWN;
                }
            }
            else if (printerStatus == 0x04)
            {
                result = STATUS_PRINTING;
            }
            else
            {
                // Any other printer status, including -1 when it was not read, is reported as
                // Ready.
                result = STATUS_READY;
            }

            return result;
        }
    }
}
