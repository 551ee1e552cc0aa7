/*
 * Serializable record tying a polling id to a property id and an IdParam string. It converts to
 * and from a DataRow with the columns POLLING_ID, PROPERTY_ID and IDPARAM.
 */
using System;
using System.Text;
using System.Data;

namespace Fenvevo.Device.Services.DeviceInfoPolling.Api
{
	[Serializable]
	public class PollingPropertyValue 
	{
		private string pollingId;
		private int propertyId;
		private String idParam;
		
		public virtual string PollingId
		{
			get {
				return pollingId;
			}
			set {
				pollingId = value;
			}
		}

		public virtual int PropertyId
		{
			get {
				return propertyId;
			}
			set {
				propertyId = value;
			}
		}

		public virtual string IdParam
		{
			get {
				return idParam;
			}
			set {
				idParam = value;
			}
		}

		public PollingPropertyValue()
		{
			// Default constructor
		}

		public PollingPropertyValue(string pollingId, int propertyId, string idParam)
		{
			PollingId = pollingId;
			PropertyId = propertyId;
			IdParam = idParam;
		}
		
		/// <summary>
		/// Copies the three fields directly. A null argument throws NullReferenceException.
		/// </summary>
		public PollingPropertyValue(PollingPropertyValue otherValue)
		{
			this.pollingId = otherValue.pollingId;
			this.propertyId = otherValue.propertyId;
			this.idParam = otherValue.idParam;
		}
		
		public PollingPropertyValue(DataRow dataRow)
		{
			PollingId = DevicePolling.ToStringOrNull(dataRow["POLLING_ID"]);
			// The direct cast throws InvalidCastException unless the cell holds a boxed int, for
			// example when it is DBNull.
			PropertyId = (int) dataRow["PROPERTY_ID"];
			IdParam = DevicePolling.ToStringOrNull(dataRow["IDPARAM"]);
		}

		public void ConvertPollingPropertyValue(DataRow dataRow)
		{
			dataRow["POLLING_ID"] = PollingId;
			dataRow["PROPERTY_ID"] = PropertyId;
			dataRow["IDPARAM"] = IdParam;
		}	

		/// <summary>
		/// Example output: {pollingId=P1 propertyId=3 idParam=x}. Null strings append as empty
		/// text.
		/// </summary>
		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder("{");
			buffer.Append("pollingId=").Append(PollingId);
			buffer.Append(" propertyId=").Append(PropertyId);
			buffer.Append(" idParam=").Append(IdParam);
			buffer.Append('}');
			return buffer.ToString();
		}
	}
}
