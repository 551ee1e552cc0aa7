/*
 * Supplies the shared machinery for property controllers: abstract members that each controller
 * implements to load, save and check sections, plus default bulk operations built on
 * SaveSingleProperty. It also provides static helpers used by controllers such as
 * MultiSetFlowController. These helpers read a model's logic table and decide property
 * availability from its access strings. They load list options, track bar ranges and character
 * patterns from a device controller, map a device's reported generation and test it against a
 * section's mask, and derive a property's access from its access ID. Several of them swallow
 * exceptions and fall back to Unknown or to leaving the entity as it was.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Fenvevo.Core;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Controllers;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Services.DeviceSettings {
    /// <summary>
    /// Base class for DeviceController.
    /// </summary>
    public abstract class PropertyControllerBase : IPropertyController {
        
        /// <summary>
        /// Object for synchronization get/set function
        /// </summary>
        private readonly object operationLocker = new object();
        
        /// <summary>
        /// Check which page should be available in user interface
        /// </summary>
        /// <param name="section">Section / Page</param>
        /// <returns>Modified section</returns>
        public abstract SectionEntity CheckSection(SectionEntity section);

        /// <summary>
        /// Read properties from device without caching
        /// </summary>
        /// <param name="property">Property entity</param>
        public abstract void LoadSinglePropertyBaseOnly(PropertyEntity property);

        /// <summary>
        /// Load property from device.
        /// </summary>
        /// <param name="property">Property entity</param>
        public abstract void LoadSingleProperty(PropertyEntity property);

        /// <summary>
        /// Get device generation
        /// </summary>
        /// <returns>Device generation</returns>
        public abstract DeviceGeneration GetDeviceGeneration();

        /// <summary>
        /// Clear controller cache.
        /// </summary>
        public abstract void ClearCache();

        /// <summary>
        /// Write property to device
        /// </summary>
        /// <param name="property">Property entity</param>
        /// <returns>Source identifier</returns>
        public abstract object SaveSingleProperty(PropertyEntity property);

        /// <summary>
        /// Get object for synchronization of get/set function.
        /// </summary>
        public object OperationLocker {
            get { return this.operationLocker; }
        }

        /// <summary>
        /// Load device data
        /// </summary>
        /// <param name="section">Section - properties list</param>
        /// <param name="theLoadingListener">Callback for notifyFinishLoadingCall event</param>
        public virtual void LoadDeviceData(SectionEntity section, IPropertyLoadingListener theLoadingListener) {

            // The call returns at once while DeviceDataThread.LoadData runs on a new thread with
            // this controller and the listener, so every call starts another thread.
            DeviceDataThread ddt = new DeviceDataThread(section, theLoadingListener, this);
            Thread thread = new Thread(new ThreadStart(ddt.LoadData));
            thread.Start();
        }

        /// <summary>
        /// Write properties to device
        /// </summary>
        /// <param name="properties">List of properties</param>
        /// <returns>Source identifiers</returns>
        public virtual List<object> SaveProperties(List<PropertyEntity> properties) {

            // Properties are saved one by one in list order, and the method returns null whatever
            // SaveSingleProperty returns.
            foreach (PropertyEntity property in properties) {
                this.SaveSingleProperty(property);
            }
            return null;     
        }

        /// <summary>
        /// Write properties to device
        /// </summary>
        /// <param name="section">Section - properties list</param>
        /// <returns>True is successfully done</returns>
        public virtual bool SaveSection(SectionEntity section) {
            // A null section is rejected up front. Any exception from a later save turns into a
            // false result, and the properties before the failing one have already been passed to
            // SaveSingleProperty.
            if (section == null) {
                throw new ArgumentNullException("section");
            }

            bool result = false;
            try {                
                foreach (PropertyEntity property in section.Properties) {
                    this.SaveSingleProperty(property);
                }
                result = true;
            } catch (Exception) {}

            return result;
        }

        /// <summary>
        /// Check section,controller logic model handler is supported section.
        /// </summary>
        public virtual void WakeUp() {            
        }

        public abstract bool isDataChanged {
            get;
            set;
        }

        /// <summary>
        /// Load supported model handler by controller model name
        /// </summary>
        /// <param name="modelName">Model name</param>
        /// <returns>Supported model handler by controller model name</returns>
        public static Dictionary<int, ModelHandler.Logic> LoadSupportedProperties(string modelName) {
            // Builds an int-keyed copy of the model's logic table. Keys go through
            // Convert.ToInt32, and Dictionary.Add throws if two keys convert to the same number.
            Dictionary<int, ModelHandler.Logic> dicModelHandler = new Dictionary<int, ModelHandler.Logic>();
            ModelHandler.Model mh = ModelHandler.getModelHandler().getModel(modelName);

            //get the main table
            Hashtable firstTable = ModelHandler.getModelHandler().loadLogicTable(mh);
            ICollection key = firstTable.Keys;
            int k;

            foreach (object id in key) {
                k = Convert.ToInt32(id);
            
                dicModelHandler.Add(k, (ModelHandler.Logic)firstTable[id]);
            }
            return dicModelHandler;
        }

        /// <summary>
        /// Set the available attribute to indicate if the property is supported by device.
        /// If available, "alsoRead" indicates whether read only item is valid or not.
        /// </summary>
        /// <param name="property">Property entity</param>
        /// <param name="supportedProperties">Properties supported by device</param>
        /// <param name="alsoRead">If the object is "Read", it's ok this item is also supportable.</param>
        /// <param name="nicIsInstalled">Indicates whether the pair nic card is installed or not.</param>
        public static void CheckPropertyAvailable(PropertyEntity property, Dictionary<int, ModelHandler.Logic> supportedProperties, bool alsoRead, bool nicIsInstalled = false) {

            // Before the checks the property is set unavailable and obtainable. ID -1 and IDs
            // missing from the table stay unavailable.
            property.Available = false;
            property.CanBeObtained = true;

            if (property.PropertyID == -1) {
                property.Available = false;
            } else if ((property.PropertyID & 2097152) != 0 || (property.PropertyID & 1048576) != 0) {
                property.Available = alsoRead;
            } else if (supportedProperties.ContainsKey(property.PropertyID)) {

                ModelHandler.Logic logic = supportedProperties[property.PropertyID];

                // A missing access string counts as "na".
                string access = (logic.Access != null) ? logic.Access : "na";                 
                string WsdlAccess = (logic.WsdlAccess != null) ? logic.WsdlAccess : "na";

                string mergedAccess;

                // The more permissive of the two strings wins: "rw" from either gives "rw", and
                // otherwise "ro" from either gives "ro". For example, Access "na" with WsdlAccess
                // "ro" gives "ro", which is available only when alsoRead is true.
                if (access.Equals("rw") || WsdlAccess.Equals("rw")) {                    
                    mergedAccess = "rw";
                } else if (access.Equals("ro") || WsdlAccess.Equals("ro")) {
                    mergedAccess = "ro";
                } else {
                    mergedAccess = "na";
                }

                if ("rw".Equals(mergedAccess) || (alsoRead && "ro".Equals(mergedAccess))) {
                    property.Available = true;
                }

                // If the property's own Access is "na", its availability came from WsdlAccess
                // alone. In that case, with a NIC installed, it stays available but is marked as
                // not obtainable.
                if (property.Available && access.Equals("na") && nicIsInstalled) {
                    property.CanBeObtained = false;
                }

            }
        }

        /// <summary>
        /// Loading extended param
        /// </summary>
        /// <param name="property">Property entity</param>
        /// <param name="controller">Controller</param>
        public static void LoadPropertyExtendedParams(PropertyEntity property, IDeviceController controller) {
            // Nothing happens for a null controller or property. Every exception inside is
            // swallowed, leaving whatever was set before it.
            if (controller != null && property != null) {
                try {                    
                    if (property is ListPropertyEntity) {
                        ListPropertyEntity listProperty = ((ListPropertyEntity)property);
                        // ValuesPropertyId is tried first and SecondaryPropertyId second. The
                        // first non-null, non-error read sets Values with "[[STUB]]" entries
                        // dropped and ends the loop. An exception on the first ID moves on to the
                        // second, while one on the second goes to the outer catch.
                        int[] valueIDs = new int[] {listProperty.ValuesPropertyId, listProperty.SecondaryPropertyId};
                        bool finished = true;

                        for (int i = 0; i < valueIDs.Length && finished; ++i) { 
                            try {
                                RequestResult result = (RequestResult)controller.GetProperty(valueIDs[i]);
                                if (result != null && !result.isError()) {
                                    List<String> valuesTmp = new List<string>();
                                    foreach (Object strObj in result.VectorValue) {
                                        String Str = (String)strObj;
                                        if (!Str.Equals("[[STUB]]")) {
                                            valuesTmp.Add(Str);
                                        }
                                    }
                                    finished = false;
                                    listProperty.Values = valuesTmp;
                                }
                            } catch (Exception) {
                                if (!(i + 1 < valueIDs.Length)) {
                                    throw;
                                }
                            }
                        }
                    } else if (property is TrackBarPropertyEntity) {
                        TrackBarPropertyEntity trackBarPropertyEntity = (TrackBarPropertyEntity)property;
                        // When LimitPropertyId is not -1, VectorValue[0] and VectorValue[1] become
                        // MinValue and MaxValue. A missing or non-numeric pair leaves the old
                        // range.
                        if (trackBarPropertyEntity.LimitPropertyId != -1) {
                            RequestResult result = (RequestResult)controller.GetProperty(trackBarPropertyEntity.LimitPropertyId);

                            if (!result.isError()) {
                                try {
                                    int minValue = Convert.ToInt32(result.VectorValue[0]);
                                    int maxValue = Convert.ToInt32(result.VectorValue[1]);
                                    trackBarPropertyEntity.MinValue = minValue;
                                    trackBarPropertyEntity.MaxValue = maxValue;
                                } catch (Exception) {
                                    // range not given or in a wrong format
                                }
                            }
                        }

                        // Step is reset to 1 before the optional step query, so a track bar
                        // without StepPropertyId always steps by 1.
                        trackBarPropertyEntity.Step = 1;
                        if (trackBarPropertyEntity.StepPropertyId != -1) {
                            RequestResult result = (RequestResult)controller.GetProperty(trackBarPropertyEntity.StepPropertyId);

                            if (!result.isError()) {
                                try {
                                    trackBarPropertyEntity.Step = Convert.ToInt32(result.VectorValue[0]);
                                } catch (InvalidCastException) {
                                    // step not given or in a wrong format
                                }
                            }
                        }

                     } else if (property is MultiListPropertyEntity){

                         MultiListPropertyEntity multiListPropertyEntity = (MultiListPropertyEntity)property;
                         // Each values property ID is read on its own, and its filtered list is
                         // stored under that ID in Values. A failure on one ID skips only that ID.
                         foreach (var pair in multiListPropertyEntity.ValuesPropertyIds) {

                             try {
                                 RequestResult result = (RequestResult)controller.GetProperty(pair);
                                 if (result != null && !result.isError()) {
                                     List<String> valuesTmp = new List<string>();
                                     foreach (Object strObj in result.VectorValue) {
                                         String Str = (String)strObj;
                                         if (!Str.Equals("[[STUB]]")) {
                                             valuesTmp.Add(Str);
                                         }
                                     }
                                     multiListPropertyEntity.Values[pair] = valuesTmp;
                                 }
                             } catch (Exception) {}
                         }

                     } else if (property is CharSetPropertyEntity) {
                         // Only the first element of the returned list is used, converted to text
                         // as CharPattern. An empty list or a non-list value leaves CharPattern
                         // unchanged.
                         RequestResult result = (RequestResult)controller.GetProperty(((CharSetPropertyEntity)property).CharSetPropertyID);
                         if (!result.isError()) {
                             ArrayList l = result.getValue() as ArrayList;
                             if (l != null) {
                                 if (l.Count > 0) {
                                     if (l[0] != null) {
                                         CharSetPropertyEntity property1 = (CharSetPropertyEntity)property;
                                         property1.CharPattern = l[0].ToString();
                                     }
                                 }
                             }
                         }
                     }
                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Get the controller by model name.
        /// </summary>
        /// <param name="model">Device model name</param>
        /// <returns>Controller</returns>
        public static IMultiSetStatefulDeviceController GetContollerByModelName(string model) {
            return Device.Controllers.DeviceController.DeviceController.GetController(model, null);
        }

        /// <summary>
        /// Get device generation
        /// </summary>
        /// <param name="modelName">Device model name</param>
        /// <returns>Device generation</returns>
        public static DeviceGeneration GetDeviceGeneration(string modelName) {
            return GetDeviceGeneration(GetContollerByModelName(modelName));
        }

        /// <summary>
        /// Get device generation
        /// </summary>
        /// <param name="controller">Controller</param>
        /// <returns>Device generation</returns>
        public static DeviceGeneration GetDeviceGeneration(IDeviceController controller) {
            // The first element of the vector for property 2105152 is parsed into DeviceGeneration
            // by Enum.Parse, so "GDI3" gives DeviceGeneration.GDI3. A null controller, a failed
            // read or text Enum.Parse rejects all yield Unknown.
            DeviceGeneration retVal = DeviceGeneration.Unknown;

            try {
                if (controller != null) {
                    RequestResult result = (RequestResult)controller.GetProperty(2105152);
                    if ((result != null) && (!result.isError()) && (result.VectorValue != null)) {
                        string genVal = result.VectorValue[0].ToString();
                        retVal = (DeviceGeneration)Enum.Parse(typeof(DeviceGeneration), genVal);
                    }
                }
            } catch (Exception) {}

            return retVal;
        }

        /// <summary>
        /// Check if the section is found in the given device generation.
        /// </summary>
        /// <param name="section">Section entity</param>
        /// <param name="controller">Controller</param>
        /// <returns>True if in generation</returns>
        public static bool CheckSectionDeviceGeneration(SectionEntity section, IDeviceController controller) {
            DeviceGeneration generation = GetDeviceGeneration(controller);

            // The test looks for any shared flag. A device reporting GDI3 passes a section masked
            // WC3Cassiopeia | WC3Saturn | GDI3, and a generation sharing no flag with the mask
            // fails.
            return (generation & section.DeviceGeneration) != 0;
        }

        /// <summary>
        /// Calculate property access
        /// </summary>
        /// <param name="controller">Controller</param>
        /// <param name="property">Property</param>
        public void ReadAccess(IDeviceController controller, PropertyEntity property) {
            // Access starts as Unknown and stays so if the query fails or throws. The negative
            // access IDs are fixed markers that need no device call: -2 gives ReadOnly, -3
            // ReadWrite, and -1 Unknown.
            property.Access = PropertyEntity.PropertyAccess.Unknown;
            try {
                switch (property.PropertyAccessID) {
                    // no definition
                    case -2:
                        property.Access = PropertyEntity.PropertyAccess.ReadOnly;
                        break;

                    case -3:
                        property.Access = PropertyEntity.PropertyAccess.ReadWrite;
                        break;

                    case -1:
                        property.Access = PropertyEntity.PropertyAccess.Unknown;
                        break;

                    default:
                        Hashtable table = new Hashtable();                        

                        // Only MultiSetFlowController instances pass a "multiset" entry in the
                        // options table; other controllers pass an empty table.
                        if (this is MultiSetFlowController) {
                            table["multiset"] = "multiset";
                        }

                        RequestResult result = (RequestResult)controller.GetProperty(property.PropertyAccessID, table);

                        // An error result leaves Unknown. A StringValue that names no
                        // PropertyAccess member also gives Unknown, through the ArgumentException
                        // catch.
                        if (!result.isError()) {
                            String resultValue = result.StringValue;
                            try {
                                PropertyEntity.PropertyAccess response = (PropertyEntity.PropertyAccess)Enum.Parse(typeof(PropertyEntity.PropertyAccess), resultValue);
                                property.Access = response;
                            } catch (ArgumentException) {
                                property.Access = PropertyEntity.PropertyAccess.Unknown;
                            }
                        }
                        break;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Formats a value as text. Null gives "null", and a string, int or bool gives type name
        /// and value, for example 5 gives "Int32(5)". Other enumerables are formatted element by
        /// element, so a list of 1 and "a" gives "list(Int32(1), String(a), )". Any other object
        /// gives an empty string.
        /// </summary>
        protected static String GetStringValue(object obj) {
            if (obj == null)
                return "null";
            // Strings are handled here, before the IEnumerable test, so they are not split into
            // characters.
            if (obj is string || obj is int || obj is bool)
                return String.Format("{0}({1})", obj.GetType().Name, obj);
            
            var list = obj as IEnumerable;
            String result = String.Empty;

            if (list != null) {
                String tmp = String.Empty;

                foreach (var o in list) {
                    tmp += GetStringValue(o) + ", ";
                }
                result = String.Format("list({0})", tmp);
            }
            return result;
        }

        public static bool CheckObjectRestart(int id, String modelname) {
            bool getrestart = true;
            ModelHandler mh = ModelHandler.getModelHandler();
            int logictype = mh.getLogicType(id, modelname);
            // The mask 1 << (3 - 1) is 4. For example, logic type 6 has that bit and returns true,
            // while 3 does not and returns false.
            int restart_mask = (1 << (3 - 1));
            int restartBit = logictype & restart_mask;
            if ((restartBit) > 0) {
                getrestart = true;
            } else {
                getrestart = false;
            }
            return getrestart;
        }
    }
}
