/*
 * Holds one settings section: an ordered property list, a condition list that
 * FlowController.CheckSection evaluates, a device generation mask defaulting to All, and an
 * availability flag that starts true. Builders fill it, the controller sets IsSectionAvailable,
 * and IsAvailable combines that flag with each property's visibility and availability.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class SectionEntity {
		#region Constructor

		public SectionEntity() {
			this.conditions = new List<SectionCondition>();
			this.properties = new List<PropertyEntity>();
			this.deviceGeneration = DeviceGeneration.All;
		}

		#endregion Constructor

		#region Method

		#region Public Methods

		public void AddProperty(PropertyEntity property) {
			this.properties.Add(property);
		}

		public void AddProperties(params PropertyEntity[] propertiesArray) {
			// The cast is needed; without it the call would bind to this params overload again and
			// recurse endlessly.
			AddProperties((IEnumerable<PropertyEntity>)propertiesArray);
		}

		/// <summary>
		/// No null or duplicate check is made; duplicates are stored in order.
		/// </summary>
		public void AddProperties(IEnumerable<PropertyEntity> propertiesArray) {
			foreach(PropertyEntity prop in propertiesArray) {
				this.properties.Add(prop);
			}
		}

		/// <summary>
		/// Returns the first property whose ID matches, or null if none does. Duplicate IDs are not
		/// rejected, so later duplicates are never returned.
		/// </summary>
		/// <summary>
		/// The property of an id given as a long (044's IPv6 filters section).
		/// </summary>
		public PropertyEntity GetProperty(long propertyID) {
			// The long is narrowed with a plain cast, which in the default unchecked context keeps
			// only the low 32 bits before the lookup.
			return GetProperty((int)propertyID);
		}

		public PropertyEntity GetProperty(int propertyID) {
			PropertyEntity returnEntity = null;
			foreach (PropertyEntity entity in this.properties) {
				if(entity.PropertyID==propertyID) {
					returnEntity = entity;
					break;
				}
			}
			return returnEntity;
		}

		public bool IsPropertyExists(PropertyEntity property) {
			return this.properties.Contains(property);
		}

		public void RemoveProperty(PropertyEntity property) {
			this.properties.Remove(property);
		}

		public void RemoveAllProperties() {
			this.properties.Clear();
		}

		public void AddCondition(SectionCondition condition) {
			this.conditions.Add(condition);
		}

		/// <summary>
		/// False when the section flag is off or the list is empty. Otherwise true as soon as one
		/// property is both visible and available.
		/// </summary>
		public bool IsAvailable() {
			bool returnVal = false;
			if (this.isSectionAvailable) {
				foreach (PropertyEntity property in this.properties) {
					if (!property.IsInvisible && property.Available) {
						returnVal = true;
						break;
					}
				}
			}
			return returnVal;
		}

		/// <summary>
		/// Check priority order values of properties for ascending feature.
		/// </summary>
		/// <returns>True if priority order feature is enabled else False.</returns>
		public virtual bool IsPropertyPriorityOrderEnabled() {
			// Example: orders 1,1,1 give false, while 1,2,1 give true at the second entry; empty
			// or single-element lists give false.
			bool result = false;
			uint value = 0;
			if (Properties.Count > 0) {
				value = Properties[0].PriorityOrder;
			}

			foreach (PropertyEntity property in Properties) {
				if (property.PriorityOrder != value) {
					result = true;
					break;
				} else {
					value = property.PriorityOrder;
				}
			}

			return result;
		}

		#endregion Public Methods

		#endregion Method

		#region Accessor

		/// <summary>
		/// Same first-match lookup as GetProperty(int); null when the ID is absent.
		/// </summary>
		public PropertyEntity this[int propertyId] {
			get {
				foreach (PropertyEntity entry in this.properties) {
					if (entry.PropertyID == propertyId) {
						return entry;
					}
				}
				return null;
			}
		}

		public List<PropertyEntity> Properties {
			get { return this.properties; }
			// Replaces the whole list; a null value makes later additions and lookups throw.
			set { this.properties = value; }
		}

		/// <summary>
		/// Returns the first condition with this operator ID, or null.
		/// </summary>
		public SectionCondition GetConditionById (int propertyId)
		{
			foreach (SectionCondition entity in this.conditions) {
				if (entity.OperatorID == propertyId) {
					return entity;
				}
			}
			return null;
		}

		public List<SectionCondition> Conditions {
			get { return this.conditions; }
		}

		public bool IsSectionAvailable {
			get { return this.isSectionAvailable; }
			set { this.isSectionAvailable = value; }
		}

		public DeviceGeneration DeviceGeneration {
			get { return deviceGeneration; }
			set { deviceGeneration = value; }
		}

		#endregion Accessor

		#region Field

		/// <summary>
		/// Has no setter; conditions are added only through AddCondition or the returned list.
		/// </summary>
		private readonly List<SectionCondition> conditions;

		private List<PropertyEntity> properties;

		private DeviceGeneration deviceGeneration;

		private bool isSectionAvailable = true;
                #endregion Field
        }
}
