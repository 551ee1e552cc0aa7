using System;
using System.Collections;
using System.Threading;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.SnmpDiscovery.Api;

using log4net;
using System.Reflection;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
	/// <summary>
	/// This class handles the process to retrieve information from the provided device and
	/// determine if the information belongs to a Jalrovik device. It uses polymorphic factories 
	/// to handle the object construction responsibilities.
	/// </summary>
    class DeviceIdentifier
    {
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log.");

        /// <summary>
        /// Defauld number of retries on get property
        /// </summary>
        private const int GET_PROPERTY_RETRIES = 2;
        /// <summary>
        /// Default time between get property retries
        /// </summary>
        private const int GET_PROPERTY_INTERVAL = 100;

        /// <summary>
        /// This event is fired, when DeviceIdentified (in a separated thread) is done
        /// </summary>
        public event EventHandler<DeviceIdentifiedEventArgs> DeviceIdentified;

		/// <summary>
		/// Initializes an instance of the <seealso cref="DeviceIdentifier"/> class.
		/// </summary>
		public DeviceIdentifier()
		{
		}

        /// <summary>
        /// Gets the target object for the device in the current process instance.
        /// </summary>
        public SnmpTarget Target
        {
            get
            {
                // Only meaningful once Start or IdentifyDevice has stored a candidate; before that
                // the field is null.
                return target.Target;
            }
        }

        /// <summary>
        /// Evaluates the provided arguments against the configured controllers to decide
        /// if the provided device belongs to a Jalrovik model and sets its device information.
        /// </summary>
        /// <param name="target">Target device information received from discovery event.</param>
        /// <returns>A new instance of the <seealso cref="SnmpDiscoveryData"/> class that represents
        /// device information. Returns null if device can't be identified.</returns>
        public SnmpDiscoveryData IdentifyDevice(CandidateFoundEventArgs target)
        {
            // Stored before the null check, so a null argument also clears the candidate that
            // Target reads.
            this.target = target;
            if (target == null)
            {
                logger.Debug("IdentifyDevice: target is null. Returning null");
                return null;
            }
            SnmpDiscoveryData data = null; // Where the result will be returned
            // Everything below dereferences target.Target, so the null check has to come first.
            string ipAddr = target.Target.GetAddress().Address.ToString();
            AdaptorParams adaptorParams = new AdaptorParams(target.Target.ToHashtable());
            // The event's serial number is copied into the SOAP params only when it is non-empty;
            // otherwise AdaptorParams keeps whatever it already held.
            if (!String.IsNullOrEmpty(target.SerialNumber)) { adaptorParams.AdaptorSoapParams.SerialNumber = target.SerialNumber; }

            logger.Debug("IP: " + ipAddr + " IdentifyDevice: Getting 'JALROVIK' controller");

            //Generic controller to get DEV_BRAND_NAME
            IDeviceController controller = DeviceController.GetController("JALROVIK", adaptorParams);
            try
            {
                Hashtable additionalParams = new Hashtable();
                // These are floors, not overrides. A retry of 1 becomes 3 and a retry of 5 stays
                // 5. A timeout of 5000 becomes 15000. Only the JALROVIK path passes these params.
                additionalParams["snmp-retry"] = Math.Max(3, target.Target.Retry);
                additionalParams["snmp-timeout"] = Math.Max(15000, target.Target.Timeout);

                logger.Debug("IP: " + ipAddr + " IdentifyDevice: Getting DEV_BRANDNAME...");
                String brandName = GetStringProperty(controller, DeviceProperty.DEV_BRANDNAME, additionalParams, GET_PROPERTY_RETRIES, GET_PROPERTY_INTERVAL);
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: DEV_BRANDNAME: " + (brandName ?? "<null>"));

                // 2. Verify Brand
                if (brandName == null || brandName.Equals(String.Empty))
                {
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: NO BRAND NAME: Skipping this device");
                    return null;
                }

                // The brand is lower-cased before comparing, so any casing of the maker's name
                // takes the model-specific path. Any other non-empty brand takes this generic
                // branch, which always returns from inside.
                if ((String.IsNullOrEmpty(brandName)) || (!brandName.ToLower().Equals("jalrovik")))
                {
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: This is NOT JALROVIK printer.");
                    // 3. At this point we would know that jalrovik is not the brand and hence instead of returning null we will try the generic controller instead.
                    //    Accordingly this is used to identify the details of a "generic" model. 
                    controller = DeviceController.GetController("GENERIC", new AdaptorParams(target.Target.ToHashtable()));
                    
                    // 4. Get the model name and check for null , if null then return , else proceed.
                    String modelName = GetStringProperty(controller, DeviceProperty.DEV_MODELNAME, null, GET_PROPERTY_RETRIES, GET_PROPERTY_INTERVAL);
                    // A generic device with no model name is dropped even if it could report a
                    // serial or MAC.
                    if (modelName == null || modelName.Equals(String.Empty))
                    {
                        logger.Debug("IP: " + ipAddr + " IdentifyDevice: Unable to get DEV_MODELNAME. Skipping device.");
                        return null;
                    }
                    data = new SnmpDiscoveryData();
                    String moid = null;

                    // 5. Get Serial number and check for the len and get the moid.
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: Getting DEV_SERIALNUMBER...");
                    // Calls in this branch pass null additional params, so the retry and timeout
                    // floors set above do not apply here.
                    String serial = GetStringProperty(controller, DeviceProperty.DEV_SERIALNUMBER, null, GET_PROPERTY_RETRIES, GET_PROPERTY_INTERVAL);
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: DEV_SERIALNUMBER: " + (serial ?? "<null>"));
                    // The serial takes precedence. The MAC is queried only when no MOID came from
                    // the serial, so a device with a serial leaves data.MacAddress unset.
                    if (serial != null && serial.Length > 0)
                    {
                        // more specific method to generate the MOID
                        moid = data.MakeMOID("PD", "GEN", serial, null);
                    }

                    // 6. MOID is still null. Get the Mac address for the request than and check length for offsets. 
                    if (moid == null)
                    {
                        String macAddress = GetStringProperty(controller, DeviceProperty.DEV_MACADDRESS, null, GET_PROPERTY_RETRIES, GET_PROPERTY_INTERVAL);
                        if (macAddress != null && macAddress.Length > 0)
                        {
                            moid = data.MakeMOID("PD", "GEN", null, macAddress);
                            data.MacAddress = macAddress;
                        }
                    }

                    // 7 Check the moid formation again , if not null set all the properites required.
                    if (moid != null)
                    {
                        // Properties are filled only once a MOID exists. Without one, data is
                        // reset to null so a half-filled object is never returned.
                        data.SetMOID(moid);
                        data.SetTarget(target.Target);
                        data.SetMOType("DEVICE");
                        data.SetMOName("GENERIC");
                        data.ModelName = modelName;
                        data.BrandName = brandName;
                        // May be null here when the MOID was made from the MAC.
                        data.SerialNumber = serial;
                    }
                    else
                        data = null;
                    return data;
                }

                // 8. At this point jalrovik is the brand name , hence execute the following logic accordingly. 
                String specificModelName = null;
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: This is JALROVIK printer. Getting DEV_BASEDMODELNAME...");

                // 9.  Get the BaseModel name , as this would be generically identified by a jalrovik device.
                String baseModelName = GetStringProperty(controller, DeviceProperty.DEV_BASEDMODELNAME, additionalParams, GET_PROPERTY_RETRIES, GET_PROPERTY_INTERVAL);
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: DEV_BASEDMODELNAME: " + (baseModelName ?? "<null>"));

                // 10 The model name reported by the device. 
                String deviceModelName = null;

                // 11 We always need the Model name of the device. 
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: Getting DEV_MODELNAME...");
                // The base model name is optional, but the reported model name is mandatory. It
                // also becomes the MO name and ModelName below.
                deviceModelName = GetStringProperty(controller, DeviceProperty.DEV_MODELNAME, additionalParams, GET_PROPERTY_RETRIES, GET_PROPERTY_INTERVAL);
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: DEV_MODELNAME: " + (deviceModelName ?? "<null>"));
                if (deviceModelName == null || deviceModelName.Equals(""))
                {
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: Can't retrieve DEV_MODELNAME. Jalrovik devices must always return a model name. Skipping the device.");
                    return null;
                }

                // 12 The BaseModel name is preferred to get the model specific controller; otherwise the Model name is used. 
                if (baseModelName != null && !baseModelName.Equals(""))
                    specificModelName = baseModelName;
                else
                    specificModelName = deviceModelName;

                // 13 Check only if model name is null
                if (specificModelName == null)
                {
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: Can't retrieve DEV_PTR_MODELNAME or DEV_BASE_MODELNAME. Jalrovik devices must always return a model name. Skipping the device.");
                    return null;
                }

                /// 15 we got an exact model  , then get the controller accordingly.
                AdaptorParams modelSpecificAdaptorParams = new AdaptorParams(target.Target.ToHashtable());
                // This is a separate params object for the model-specific controller, with the
                // same conditional serial copy as the first one.
                if (!String.IsNullOrEmpty(target.SerialNumber)) { modelSpecificAdaptorParams.AdaptorSoapParams.SerialNumber = target.SerialNumber; }
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: Getting more specific controller by " + specificModelName + " model name");
                // Chosen by the base model name when one was reported. For example, base "X" with
                // model "X-1" asks for controller "X".
                IDeviceController dc2 = DeviceController.GetController(specificModelName, modelSpecificAdaptorParams);

                /// 16 Verify if the created model specific controller is a valid jalrovik controller instance by checking DEV_SYSTEMFIRMWARE.
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: Verify if the created model specific controller is a valid jalrovik controller instance by checking DEV_SYSTEMFIRMWARE.");
                // The firmware value is only a probe and is discarded. Only
                // INVALID_MODELSPECIFIC_CONTROLLER falls back to a fresh JALROVIK controller; any
                // other result keeps dc2. A result of another type throws on the cast and ends in
                // the catch below.
                RequestResult firmwareResult = (RequestResult)dc2.GetProperty(DeviceProperty.DEV_SYSTEMFIRMWARE, additionalParams);
                if (firmwareResult.getError() == Error.INVALID_MODELSPECIFIC_CONTROLLER)
                {
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: We got an invalid model specific controller, using jalrovik-generic controller instead.");
                    // The fallback controller's params do not get the event's serial number.
                    controller = DeviceController.GetController("JALROVIK", new AdaptorParams(target.Target.ToHashtable()));
                }
                else
                {
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: Replacing jalrovik-generic controller with a model-specific one.");
                    controller = dc2;
                }

                /// 17 Get the Serial number and the target info.  
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: Getting DEV_SERIALNUMBER...");
                // Read from whichever controller won the probe, using the raised retry and timeout
                // floors.
                String serialNumber = GetStringProperty(controller, DeviceProperty.DEV_SERIALNUMBER, additionalParams, GET_PROPERTY_RETRIES, GET_PROPERTY_INTERVAL);
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: DEV_SERIALNUMBER: " + (serialNumber ?? "<null>"));

                // 18 Jalrovik devices must always return a serial number.
                if (serialNumber == null || serialNumber.Equals(string.Empty))
                {
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: Can't retrieve DEV_PTR_SERIAL_NUMBER. Jalrovik devices must always return a serial number. Skipping the device.");
                    return null;
                }
                
                // On this path the MOID is derived from the serial alone, never from the MAC.
                data = new SnmpDiscoveryData();
                
                // 19 Get the MoID whch is essential. The MOID is again generated with the serial number as that is taken out from the targetInfo. 
                string deviceMoid = data.MakeMOID("PD", "KYO", serialNumber, null);

                logger.Debug("IP: " + ipAddr + " IdentifyDevice: MOID: " + (deviceMoid ?? "<null>"));

                // 20 Skip the device if the MOID could not be generated.
                if (deviceMoid == null)
                {
                    logger.Debug("IP: " + ipAddr + " IdentifyDevice: Error generating MOID. Skipping device.");
                    return null;
                }

                /// 21 Get the DEV_MACADDRESS property , if null, then log and continue. Ideally this would not be null. 
                String deviceMacAddress = GetStringProperty(controller, DeviceProperty.DEV_MACADDRESS, additionalParams, GET_PROPERTY_RETRIES, GET_PROPERTY_INTERVAL);
                // The MAC is optional here; a null value is stored as it is.
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: DEV_MACADDRESS: " + (deviceMacAddress ?? "<null>"));

                // 22 Take care of production clsuters. By default it goes on this path for these too : LOCALUSBDEVICE , LOCALPARALLELDEVICE
                //    This ill return as a LOCALUSBDEVIC , LOCALPARALLELDEVICE or Jalrovik depending upon what it gets from the device.
                if (!specificModelName.Contains("LOCALUSBDEVICE"))
                {
                    //Check if Vendor belongs to Jalrovik or leave it unknown.
                    ModelHandler modelHandler = ModelHandler.getModelHandler();
                    // Skipped for names containing LOCALUSBDEVICE, which keep their reported base
                    // model name. Otherwise only baseModelName changes: an unnamed or GENERIC
                    // model makes it JALROVIK, while the MO name and ModelName stay the reported
                    // model.
                    ModelHandler.Model m = modelHandler.getModel(specificModelName);

                    if ((String.IsNullOrEmpty(m.Name)) || (m.Name == "GENERIC"))
                    {
                        baseModelName = "JALROVIK";
                    }
                }

                /// 23 At this point we have determined that Brad is Jalrovik , we have the Model , Serial Nannd MOID for sure. 
                data.SetMOID(deviceMoid);
                data.SetTarget(target.Target);
                data.SetMOType("DEVICE");
                data.SetMOName(deviceModelName ?? "JALROVIK");
                data.ModelName = deviceModelName;
                data.MacAddress = deviceMacAddress;
                data.BrandName = brandName;
                data.SerialNumber = serialNumber;
                data.BaseModelName = baseModelName;

                logger.Debug("IP: " + ipAddr + " IdentifyDevice: Work is done.");
            }
            catch (Exception ex)
            {
                // Any exception during the queries ends identification with null instead of
                // propagating.
                logger.Debug("IP: " + ipAddr + " IdentifyDevice: Caught exception: " + ex);
                return null;
            }
            return data;
        }

        /// <summary>
        /// This provides the ability to execute the Identification routine in a separate thread.
        /// </summary>
        /// <param name="target">Target device information received from discovery event.</param>
        public void Start(CandidateFoundEventArgs target)
        {
            // Only the first call starts a thread. Later calls on the same instance are ignored,
            // so one instance identifies one candidate.
            if (asyncCallThread == null)
            {
                this.target = target;
                asyncCallThread = new Thread(new ParameterizedThreadStart(IdentifyDeviceRoutine));
                asyncCallThread.Start(target);
            }
        }

        /// <summary>
        /// Method that invokes the Identification logic and fires the DeviceIdentified event
        /// </summary>
        /// <param name="argument">An Event arguments passed as an object</param>
        private void IdentifyDeviceRoutine(object argument)
        {
            // A null or non-candidate argument fires no event at all.
            CandidateFoundEventArgs target = argument as CandidateFoundEventArgs;
            this.target = target;
            if (target != null)
            {
                // Listeners receive null both when the device is not identified and when an
                // exception reaches this catch.
                try
                {
                    // Identify the device normally
                    SnmpDiscoveryData data = IdentifyDevice(target);

                    // Fire an event to announce device identified
                    if (DeviceIdentified != null)
                        DeviceIdentified(this, new DeviceIdentifiedEventArgs(data));
                }
                catch (Exception ex)
                {
                    logger.Debug("IdentifyDeviceRoutine: Caught exception: " + ex);

                    // Fire an event to announce device identification failure
                    if (DeviceIdentified != null)
                        DeviceIdentified(this, new DeviceIdentifiedEventArgs(null));
                }
            }
        }

        private bool isKilled = false;
        private Thread asyncCallThread = null;      // background thread object for asynchronous calls
        private CandidateFoundEventArgs target = null;


        /// <summary>
        /// Stop any running threads and set a kill flag
        /// </summary>
        public void Kill()
        {
            lock (this)
            {
                // Set under the same lock that GetStringProperty checks, so a running query loop
                // stops at its next check and returns null.
                if (!isKilled)
                    isKilled = true;

                if (asyncCallThread != null && asyncCallThread.IsAlive)
                    asyncCallThread.Abort();
            }
        }

        /// <summary>
        /// Do a get of a device property and handle number of retries
        /// </summary>
        /// <param name="dc">Controller to execute operation</param>
        /// <param name="propID">Propert to request</param>
        /// <param name="additionalParams">Additional parameters</param>
        /// <param name="retries">Number of retries</param>
        /// <param name="sleepTime">Time between retries</param>
        /// <returns></returns>
        string GetStringProperty(IDeviceController dc, int propID, Hashtable additionalParams, int retries, int sleepTime)
        {
            // A retry count of zero or below still makes one attempt.
            if (retries <= 0)
                retries = 1;

            String propValue = null;

            for (int i = 0; i < retries; i++)
            {
                // The flag is checked before each request and again before sleeping, so a Kill
                // during a request skips the wait.
                lock (this)
                {
                    if (isKilled)
                        return null;
                }
                RequestResult rr = dc.GetProperty(propID, additionalParams) as RequestResult;
                // Error results, results of another type and empty strings all count as failures
                // and are retried. With 2 retries and 100 ms, a property that never answers costs
                // two requests plus about 200 ms of sleep, because the loop also sleeps after the
                // last attempt.
                if (rr != null && !rr.isError() && rr.StringValue != null && rr.StringValue.Length > 0)
                    return rr.StringValue;
                lock (this)
                {
                    if (isKilled)
                        return null;
                }
                Thread.Sleep(sleepTime);
            }
            // Exhausting the retries returns null.
            return propValue;
        }
    }
}
