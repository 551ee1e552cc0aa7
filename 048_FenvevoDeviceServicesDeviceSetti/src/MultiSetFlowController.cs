/*
 * Serves as the property controller for MultiSet. It decides which sections and properties a
 * destination model supports, keeps a per-property cache of value and access, reads values lazily,
 * and records saved values only in that cache. CheckSection must run first, because it is the only
 * place cache entries are created; LoadSinglePropertyBaseOnly, RegisterCacheValue,
 * GetPropertySection and the property lists see only IDs cached there. Reads for IDs below 1048576
 * go to the controller set through SourceController, and other IDs go to the destination
 * controller created from the model name. SaveSingleProperty writes to no device; it updates the
 * cache and fires a DEVICE_SETTINGS_RESULT event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Device.Controllers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Core;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Services.DeviceSettings {
    /// <summary>
    /// Controller for MultiSet
    /// </summary>
    public class MultiSetFlowController : PropertyControllerBase {
        /// <summary>
        /// The cache is keyed by property ID, and each entry holds the section, access ID, value,
        /// access and a ReadOnly flag. An ID gets an entry only once, from the first section in
        /// which CheckSection finds it available.
        /// </summary>
        private readonly Dictionary<int, CacheEntity> valuesCashe = new Dictionary<int, CacheEntity>();
        /// <summary>
        /// CheckSection marks these IDs unavailable without consulting the model. Such an ID can
        /// still become available through the read-only retry when it is flagged
        /// ReadOnlyAvailableInMultiSet.
        /// </summary>
        private readonly List<int> uniqueProps = new List<int>(new int[] {5013,
                                                             10007,
                                                             10006,
                                                             10003,
                                                             10029,
                                                             10028,
                                                             10031,
                                                             10082,
                                                             10086,
                                                             10102,
                                                             5050,
                                                             10144,
                                                             5137});
        private IPropertyController sourceDeviceController;
        private IMultiSetStatefulDeviceController destinationController;
        /// <summary>
        /// This is the destination model's logic table keyed by property ID, as built by
        /// LoadSupportedProperties, and the availability checks read it.
        /// </summary>
        private Dictionary<int, ModelHandler.Logic> destinationSupportedParams;
        private String modelName;
        private bool _isDataChanged = false;
        /// <summary>
        /// This is set only when the source device's primary connection reports NIC firmware
        /// containing "IB-50" or "IB-51". A non-empty value is passed to CheckPropertyAvailable as
        /// nicIsInstalled.
        /// </summary>
        private readonly String nicFirmware;

        /// <summary>
        /// MultiSetFlowController constructor.
        /// </summary>
        /// <param name="destinationModelName">Destination device controller</param>
        public MultiSetFlowController(String destinationModelName, String sourceDeviceId = null) {
            // The supported-property table, the controller and the model name all come from
            // destinationModelName. The controller is switched into MultiSet mode, and because
            // this is a MultiSetFlowController, ReadAccess also tags its access queries with a
            // "multiset" entry.
            this.destinationSupportedParams = LoadSupportedProperties(destinationModelName);
            this.destinationController = GetContollerByModelName(destinationModelName);
            this.destinationController.MultiSetMode = true;
            this.modelName = destinationModelName;

            // Without a source device ID, nicFirmware stays null and every availability check runs
            // with nicIsInstalled false.
            if (!string.IsNullOrEmpty(sourceDeviceId)) {
                ConnectionInfo sourceConInfo = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(sourceDeviceId);
                if (sourceConInfo != null && !string.IsNullOrEmpty(sourceConInfo.NicFirmware)) {
                    if (sourceConInfo.NicFirmware.Contains("IB-50") || sourceConInfo.NicFirmware.Contains("IB-51")) {
                        nicFirmware = sourceConInfo.NicFirmware;
                    }
                }
            }
        }

        public override bool isDataChanged {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        /// <summary>
        /// Set the source device controller
        /// </summary>
        public IPropertyController SourceController {
            set { this.sourceDeviceController = value; }
            get { return this.sourceDeviceController; }
        }

        /// <summary>
        /// Check which page should be available in user interface.
        /// </summary>
        /// <param name="section">Section / Page</param>
        /// <returns>Modified section</returns>
        public override SectionEntity CheckSection(SectionEntity section) {

            // Three gates run in order: device generation, logic-type conditions, then the
            // per-property checks and the value conditions. A failing generation or logic-type
            // gate returns the section at once with IsSectionAvailable false.
            section.IsSectionAvailable = PropertyControllerBase.CheckSectionDeviceGeneration(section, this.destinationController);

            if (!section.IsSectionAvailable) {
                return section;
            }

            section.IsSectionAvailable = this.CheckLogicTypeConditions(section.Conditions);
            if (!section.IsSectionAvailable) {
                return section;
            }

            // Check properties
            List<PropertyEntity> propertiesList;

            if (section.IsPropertyPriorityOrderEnabled()) {
                // ToList makes a copy, so sorting by PriorityOrder changes only the visit order
                // here and not the section's own list.
                propertiesList = section.Properties.ToList();
                propertiesList.Sort((first, second) => first.PriorityOrder.CompareTo(second.PriorityOrder));
            } else {
                propertiesList = section.Properties;
            }

            foreach (PropertyEntity property in propertiesList) {
                int propertyId = property.PropertyID;

                if (this.uniqueProps.Contains(propertyId)) {
                    property.Available = false;
                } else {
                    PropertyControllerBase.CheckPropertyAvailable(property, this.destinationSupportedParams, alsoRead: false, nicIsInstalled: !string.IsNullOrEmpty(nicFirmware));
                }

                // readonlyAvailable records that the read-only retry ran, not that it succeeded. A
                // cache entry is made only if Available ends up true, and in that case the entry
                // is flagged ReadOnly, so WritePropertiesList leaves it out.
                bool readonlyAvailable = false;
                if (!property.Available && property.ReadOnlyAvailableInMultiSet) {
                    PropertyControllerBase.CheckPropertyAvailable(property, this.destinationSupportedParams, alsoRead: true, nicIsInstalled: !string.IsNullOrEmpty(nicFirmware));
                    readonlyAvailable = true;
                }

                // An existing entry is kept as it is, so a later section with the same property ID
                // replaces neither its section nor its access ID.
                if (property.Available && !this.valuesCashe.ContainsKey(propertyId)) {
                    this.valuesCashe[propertyId] = new CacheEntity(section);
                    this.valuesCashe[propertyId].AccessId = property.PropertyAccessID;
                    if (readonlyAvailable) {
                        this.valuesCashe[propertyId].ReadOnly = true;
                    }
                }
            }

            // Check conditions
            foreach (SectionCondition condition in section.Conditions) {
                // Each condition is probed with a throwaway entity whose access ID -2 makes
                // ReadAccess report ReadOnly. tmpValue keeps the expected value, because
                // condition.Value is overwritten with the fetched one.
                bool get=true;
                object tmpValue = condition.Value;
                PropertyEntity mfp = new PropertyEntity(condition.OperatorID);
                mfp.PropertyAccessID = -2;
                mfp.ReadOnlyAvailableInMultiSet = true;

                // Operator IDs with neither the 2097152 nor the 1048576 bit are read through the
                // source, but only when the source is a FlowController and the condition is
                // flagged IsCheckInMultiset. IDs with either bit are read from the destination
                // instead. For example, 2104418 carries the 2097152 bit and takes the second
                // branch.
                if (this.sourceDeviceController is FlowController && condition.IsCheckInMultiset &&
                    (((condition.OperatorID & 2097152) == 0) && ((condition.OperatorID & 1048576) == 0))) {
                    mfp.PropertyAccessID = -2;
                    if (this.sourceDeviceController != null) {
                        this.sourceDeviceController.LoadSinglePropertyBaseOnly(mfp);
                        condition.Value = mfp.Value;
                    }
                    get = false;
                } else if (this.destinationController != null && (((condition.OperatorID & 2097152) != 0) || ((condition.OperatorID & 1048576) != 0))) {
                    RequestResult result = this.destinationController.GetProperty(mfp.PropertyID) as RequestResult;
                    // A null result skips the condition entirely and leaves availability as it
                    // was. An error result does not stop evaluation; the condition is still
                    // checked against the probe's value.
                    if (result == null) {
                        continue;
                    } else if (!result.isError()) {
                        mfp.Value = result.getValue();
                    }
                    ReadAccess(destinationController, mfp);
                    if (mfp is CheckBoxPropertyEntity) {
                        if (mfp.Value != null) {
                            String tmp = mfp.Value.ToString();
                            if (tmp.Equals("On")) {
                                mfp.Value = true;
                            }
                            else if (tmp.Equals("Off")) {
                                mfp.Value = false;
                            }
                        }
                    }
                    condition.Value = mfp.Value;
                    get = false;
                }
                // The condition is evaluated only when a value was fetched and the condition is
                // not GetValueOnly; otherwise it only fetches.
                if (get || condition.GetValueOnly) { }
                else {
                    // For example, an expected int 2 with a fetched int 2 keeps the section. An
                    // expected 2 with a fetched "2" falls through to Equals and hides it. With no
                    // expected value and IsNotNull unset, the condition leaves availability
                    // unchanged.
                    if (condition.IsNotNull) {
                        section.IsSectionAvailable = condition.Value != null;
                    } else if (tmpValue != null) {
                        if (tmpValue is int && condition.Value is int)
                            section.IsSectionAvailable = ((int)tmpValue == (int)condition.Value);
                        else if (tmpValue is string && condition.Value is string)
                            section.IsSectionAvailable = condition.Value.Equals(tmpValue);
                        else
                            section.IsSectionAvailable = tmpValue.Equals(condition.Value);
                    }

                    // The first failing condition ends the loop, so later conditions are neither
                    // fetched nor evaluated.
                    if (!section.IsSectionAvailable) {
                        break;
                    }
                }
            }

            return section;
        }

        /// <summary>
        /// Calculate whether a condition is available.
        /// </summary>
        /// <param name="conditions">Section condition list</param>
        /// <returns>True if conditions are met for showing settings page</returns>
        private bool CheckLogicTypeConditions(List<SectionCondition> conditions) {
            // Every flagged condition must match. A condition with IsSetLogicType compares its
            // LogicType with the destination model's logic type for the operator ID, and one
            // mismatch returns false. Conditions without the flag are skipped, and an empty list
            // returns true.
            foreach(SectionCondition condition in conditions) {
                if (condition.IsSetLogicType) {
                    int propertyLogicType = this.GetPropertyLogicType(condition.OperatorID);
                    if (condition.LogicType != propertyLogicType) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Get the LogicType of a MFP.
        /// </summary>
        /// <param name="propertyId">Property ID</param>
        /// <returns>LogicType</returns>
        private int GetPropertyLogicType(int propertyId) {
            ModelHandler modelHandler = ModelHandler.getModelHandler();
            // The lookup uses the destination model name, so the logic type is the destination
            // model's, not the source's.
            return modelHandler.getLogicType(propertyId, this.modelName);
        }

        /// <summary>
        /// Save the given property to cache and report the result.
        /// </summary>
        /// <param name="property">Property entity</param>
        /// <returns>Source identifier</returns>
        public override object SaveSingleProperty(PropertyEntity property) {
            // Only IDs already in the cache are updated, but the success event fires for any ID.
            this.RegisterCacheValue(property);

            UIResultEventArgs uirArgs = new UIResultEventArgs();
            uirArgs.PropertyEntity = property;
            // The save is reported as successful with an empty DeviceID even though this method
            // performs no device write.
            uirArgs.Result = true;
            uirArgs.DeviceID = String.Empty;

            GlobalEventArgs arg = new GlobalEventArgs("DEVICE_SETTINGS_RESULT");
            arg.GetProperties().Add("DEVICE_SETTINGS_RESULT", uirArgs);                        
            EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, arg);
            return null;
        }

        /// <summary>
        /// Load single property from cache or from device.
        /// </summary>
        /// <param name="property">Property entity</param>
        public override void LoadSinglePropertyBaseOnly(PropertyEntity property) {
            int id = property.PropertyID;
            // IDs that CheckSection never cached are left untouched, with no value or access
            // loaded.
            if (this.valuesCashe.ContainsKey(id)) {
                CacheEntity cashe = this.valuesCashe[id];

                if (!cashe.IsRead) {
                    lock (cashe) {
                        // The IsRead test is repeated after taking the entry's lock, so a caller
                        // that waited while another thread read this ID does not read it again.
                        if (!cashe.IsRead) {
                            // For example, ID 6766 is below 1048576 and is read through the source
                            // controller, while ID 2104418 is read straight from the destination.
                            // Without a source controller, low IDs keep their current value.
                            if (id < 1048576) {
                                if (this.sourceDeviceController != null)
                                    this.sourceDeviceController.LoadSinglePropertyBaseOnly(property);
                            } else {
                                RequestResult result = this.destinationController.GetProperty(id) as RequestResult;
                                if(result !=null && !result.isError()) {
                                    property.Value = result.getValue();
                                }
                            }

                            // Access always comes from the destination, even when the value came
                            // from the source, and both are then stored in the cache entry.
                            ReadAccess(this.destinationController, property);
                            this.RegisterCacheValue(property);
                        }
                    }
                } else {
                    property.Value = cashe.Value;
                    property.Access = cashe.Access;
                }
            }
        }


        /// <summary>
        /// Load single property from cache or from device.
        /// </summary>
        /// <param name="property">Property entity</param>
        public override void LoadSingleProperty(PropertyEntity property) {
            this.LoadSinglePropertyBaseOnly(property);
            // Options, ranges and step are read from the destination after the value.
            // GetPropertyValue passes a plain PropertyEntity, which matches none of those types.
            PropertyControllerBase.LoadPropertyExtendedParams(property, this.destinationController);
        }

        /// <summary>
        /// Get device generation
        /// </summary>
        /// <returns>Device generation</returns>
        public override DeviceGeneration GetDeviceGeneration() {
            return PropertyControllerBase.GetDeviceGeneration(this.destinationController);
        }

        /// <summary>
        /// Clear controller cache.
        /// </summary>
        public override void ClearCache() {}

        /// <summary>
        /// Get the list of cached properties.
        /// </summary>
        public List<int> PropertiesList {
            // The result is a new list of the keys, so callers can change it without touching the
            // cache.
            get { return new List<int>(this.valuesCashe.Keys); }
        }

        /// <summary>
        /// Get the list of properties additionally settable in MultiSet mode.
        /// </summary>
        public List<int> WritePropertiesList {
            get {
                List<int> list = new List<int>();

                foreach (KeyValuePair<int, CacheEntity> pair in this.valuesCashe)
                {
                    // Entries flagged ReadOnly in CheckSection, meaning those available only
                    // through the read-only retry, are left out.
                    if (!pair.Value.ReadOnly) {
                        list.Add(pair.Key);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Get property entity of the given id.
        /// </summary>
        /// <param name="id">Property ID</param>
        /// <returns>Property entity</returns>
        public PropertyEntity GetPropertyEntity(int id) {
            // A new plain entity is made on each call. The cached access ID is copied when
            // present; otherwise the entity keeps its constructor default.
            PropertyEntity result = new PropertyEntity(id);

            if (this.valuesCashe.ContainsKey(id)) {
                result.PropertyAccessID = this.valuesCashe[id].AccessId;
            }

            return result;
        }

        /// <summary>
        /// Get model name.
        /// </summary>
        /// <returns>Model name</returns>
        public String GetModelName() {
            return this.modelName;
        }

        /// <summary>
        /// Get the given property value.
        /// </summary>
        /// <param name="id">Property ID</param>
        /// <returns>Property value</returns>
        public Object GetPropertyValue(int id) {
            PropertyEntity property = this.GetPropertyEntity(id);
            this.LoadSingleProperty(property);
            return property.Value;
        }

        /// <summary>
        /// Get the section the given property belongs to.
        /// </summary>
        /// <param name="id">Property ID</param>
        /// <returns>Section or null</returns>
        public SectionEntity GetPropertySection(int id) {
            // Returns null when CheckSection never cached the ID.
            return this.valuesCashe.ContainsKey(id) ? this.valuesCashe[id].Section : null;
        }

        /// <summary>
        /// Save the given property to cache.
        /// </summary>
        /// <param name="property">Property entity</param>
        private void RegisterCacheValue(PropertyEntity property) {
            int id = property.PropertyID;
            if (this.valuesCashe.ContainsKey(id)) {
                CacheEntity cashe = this.valuesCashe[id];
                cashe.Value = property.Value;
                cashe.Access = property.Access;
            }
        }

        /// <summary>
        /// Answers for the destination model's logic type;
        /// PropertyControllerBase.CheckObjectRestart tests the bit.
        /// </summary>
        public bool CheckObjectRestart(Int32 propertyID) {
            return PropertyControllerBase.CheckObjectRestart(propertyID, this.modelName);
        }
    }
}
