/*
 * Reads a device's status and base model name over SNMP through the shared AdaptorFactory. Each
 * public Get method builds a target for the given IP address, stores it in _target, and then calls
 * the matching Snmp method, which reads _target. SnmpGetStatus issues three GET-NEXT requests and
 * reduces the three results to one of four status strings. Failures yield "Not connected", null or
 * "", depending on where they occur.
 */
using System;
using System.Collections;
using log4net;
using Fenvevo.Core.Common;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Device.Controllers.RemoteFAXController
{
    public class SNMPController
    {
        private ISnmpAdaptor snmpAdaptor;
        private SnmpParams parameters;
        private SnmpTarget _target;
        private const string STATUS_OFFLINE = "Not connected";
        private const string STATUS_READY = "Ready";
        private const string STATUS_PROCESSING = "Busy";
        private const string STATUS_DEVICE_ERROR = "Device error";
        /// <summary>
        /// Points to the most recently constructed instance.
        /// </summary>
        public static SNMPController Self;
        internal static ILog logger = LogManager.GetLogger("remotefax.log");
        public SNMPController()
        {
            string DeviceIP = ApplicationData.DeviceIP;
            Self = this;
            logger.Info("SNMPController: Constructor Called - " + DeviceIP);
        }

        /// <summary>
        /// Returns "" if no "Snmp" adaptor exists or if building the target throws. Otherwise it
        /// returns SnmpGetStatus's result, which may be null.
        /// </summary>
        public string GetDeviceStatus(string ipAddress)
        {
            logger.Debug("NetworkDeviceController: GetDeviceStatus Called...");
            AdaptorFactory factory = AdaptorFactory.Instance;
            SnmpAdaptor adaptor = (SnmpAdaptor)factory.GetAdaptor("Snmp");
            Hashtable parameters = new Hashtable();
            SnmpTarget target = null;
            string status = string.Empty;

            if (adaptor != null)
            {
                parameters["address"] = ipAddress;
                try
                {
                    target = (SnmpTarget)factory.GetTarget("Snmp", parameters);
                    this.snmpAdaptor = AdaptorFactory.Instance.GetSnmpAdaptor();
                    this.parameters = null;
                    this._target = target;
                    logger.Debug("Getting Device Status...");
                    status = SnmpGetStatus();
                }
                catch (Exception EX)
                {
                    logger.Error("SNMPController.GetDeviceStatus : Can not find device.");
                    logger.Debug(EX.ToString());
                }
            }

            logger.Info("NetworkDeviceController.GetDeviceStatus() - STATUS: " + status);
            return status;
        }

        /// <summary>
        /// Follows the same target setup as GetDeviceStatus and returns "" on any failure.
        /// </summary>
        public string GetDeviceBaseModelName(string ipAddress)
        {
            logger.Debug("NetworkDeviceController: GetDeviceBaseModelName Called...");
            AdaptorFactory factory = AdaptorFactory.Instance;
            SnmpAdaptor adaptor = (SnmpAdaptor)factory.GetAdaptor("Snmp");
            Hashtable parameters = new Hashtable();
            SnmpTarget target = null;
            string BaseModelName = string.Empty;

            if (adaptor != null)
            {
                parameters["address"] = ipAddress;
                try
                {
                    target = (SnmpTarget)factory.GetTarget("Snmp", parameters);
                    this.snmpAdaptor = AdaptorFactory.Instance.GetSnmpAdaptor();
                    this.parameters = null;
                    this._target = target;
                    logger.Debug("Getting Device Base Model Name...");
                    BaseModelName = SnmpGetBaseModelname();
                }
                catch (Exception EX)
                {
                    logger.Error("SNMPController.GetDeviceStatus : Can not find device.");
                    logger.Debug(EX.ToString());
                }
            }

            logger.Info("NetworkDeviceController.GetDeviceStatus() - Base Model Name: " + BaseModelName);
            return BaseModelName;
        }
        
		/// <summary>
		/// Returns the first value of a single GET as a string. A null reply, a failed operation or
		/// an exception gives "".
		/// </summary>
		public string SnmpGetBaseModelname(){
			string baseModelName = "";
			SnmpTarget target = this._target;
			if (target == null)
			{
				target = new SnmpTarget(this.parameters.ToHashtable());
			}
			try
			{
				SnmpData data = this.snmpAdaptor.SendGet(target, ".1.3.6.1.4.1.1347.43.5.1.1.36.1");
				if ((data != null) && (data.OpStatus == SnmpWrapper.OperationStatus.snmpOpSucceeded))
				{
					return data.ToValue(0).ToString();
				}
			}
			catch (Exception)
			{
				baseModelName = "";
			}
			return baseModelName;
        }
		
		/// <summary>
		/// Each value starts at -1 so that GetStatusString can tell "not read" apart from a real
		/// value. Convert.ToSByte throws for numbers outside -128 to 127, and the catch below turns
		/// that into null.
		/// </summary>
		public string SnmpGetStatus()
        {
            string status;
            int detectedErrorState = -1;
            sbyte printerStatus = -1;
            sbyte deviceStatus = -1;
            SnmpTarget target = this._target;
            if (target == null)
            {
                target = new SnmpTarget(this.parameters.ToHashtable());
            }
            try
            {
				// Only this first request decides offline: a null reply or a failed operation
				// returns "Not connected".
				SnmpData data = this.snmpAdaptor.SendGetNext(target, "1.3.6.1.2.1.25.3.2.1.5");
				if (data != null)
				{
					if (data.OpStatus == SnmpWrapper.OperationStatus.snmpOpSucceeded)
					{
						SnmpValue value2 = data.ToValue(0);
						if (value2 != null)
						{
							deviceStatus = Convert.ToSByte(value2.Num);
						}
					}
					else
					{
						logger.Debug("SNMPController No Response: Device offline");
						return STATUS_OFFLINE;
					}
				}
				else
				{
                    return STATUS_OFFLINE;
				}

                // A null reply here keeps printerStatus at -1 and continues, while a failed
                // operation returns null.
                data = this.snmpAdaptor.SendGetNext(target, "1.3.6.1.2.1.25.3.5.1.1");
                if (data != null)
                {
                    if (data.OpStatus == SnmpWrapper.OperationStatus.snmpOpSucceeded)
                    {
                        SnmpValue value2 = data.ToValue(0);
                        if (value2 != null)
                        {
                            printerStatus = Convert.ToSByte(value2.Num);
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

                data = this.snmpAdaptor.SendGetNext(target, ".1.3.6.1.2.1.25.3.5.1.2");
				if (data != null)
				{
					if (data.OpStatus == SnmpWrapper.OperationStatus.snmpOpSucceeded)
					{
						SnmpValue value3 = data.ToValue(0);
						// Only the first octet of the bit string is used. It is kept as an
						// unsigned value from 0 to 255.
						if (value3.Octet.Length != 0)
						{
							detectedErrorState = Convert.ToInt32(value3.Octet[0]);
						}
					}
					else
					{
						return null;
					}
				}
                
                // All three codes are logged before mapping, with -1 for any value that was not
                // read.
                logger.DebugFormat("SNMPController deviceStatus code: {0}, printerStatus code: {1}, detectedError code: {2}", deviceStatus, printerStatus, detectedErrorState);

                status = this.GetStatusString(detectedErrorState, printerStatus, deviceStatus);
            }
            catch (Exception ex)
            {
                logger.Error("SNMPController: Exception occured - " + ex.Message);
                status = null;
            }
            return status;
        }

        /// <summary>
        /// A positive error-state octet takes priority: with bit 0x20 set it means "Ready",
        /// otherwise "Device error". For example, 40 (0x28) gives "Ready" and 128 gives "Device
        /// error". When the octet is 0 or -1, a printer status of 4 gives "Busy". Otherwise a
        /// device status of 2 gives "Ready", and anything else gives "Device error".
        /// </summary>
        private string GetStatusString(int detectedErrorState, sbyte printerStatus, int deviceStatus)
        {
            string status = null;

            if (detectedErrorState > 0)
            {
                if ((detectedErrorState & 0x20) > 0)
                {
                    status = STATUS_READY;
                }
                else
                {
                    status = STATUS_DEVICE_ERROR;
                }
            }
            else
            {
                if (printerStatus == 4)
                {
                    status = STATUS_PROCESSING;
                    return status;
                }
                if (deviceStatus == 2)
                {
                    status = STATUS_READY;
                }
                else
                {
                    status = STATUS_DEVICE_ERROR;
                }
            }

            return status;
        }

    }
}
