/*
 * Exposes a three-value buzzer setting and, before a set, drops the fax-only value when the device
 * shows no fax application firmware.
 */
using Com.Jalrovik.NetAdmin.NACommon.DataMgmt;
using Com.Jalrovik.NetAdmin.NACommon.Log;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class BuzzerJobFinishOp : TemplateBuzzerOp
	{
		/// <summary>
		/// create instance
		/// </summary>
		#region BuzzerJobFinishOp
		public BuzzerJobFinishOp() : base(5054, 3)
		{
			System.Collections.Generic.Dictionary<int, string> valuesTable = new System.Collections.Generic.Dictionary<int, string>();
			valuesTable[0] = "Off";
			valuesTable[1] = "On";
			valuesTable[2] = "Fax reception only";
			setValuesTable(valuesTable);
		}
		#endregion
		
		/// <summary>
		/// remove "fax reception only" value when unable to detect fax device
		/// </summary>
		#region SetProperty
		public override RequestResult SetProperty(System.Object idparam, System.Object value)
		{
			// Once value 2 is removed it stays removed for this instance, so the firmware query
			// runs only until then.
			if (valuesTable.ContainsKey(2))
			{
				ContextData cxData = null;
				RequestResult ret = sendMessage(ref cxData, "kmFaxApliFirmwareVersion", 4, null, (System.Collections.Hashtable)idparam, target, null);
				// An error reply or an empty first string both count as no fax; a null result with
				// no data keeps the value.
				if ((ret != null && ret.isError()) || (cxData != null && string.IsNullOrEmpty(cxData.getStringAt(0))))
				{
					ar.Debug("BuzzerJobFinishOp.SetProperty() Removing 'Fax reception only' from valuesTable.");
					valuesTable.Remove(2);
				}
			}
			return base.SetProperty(idparam, value);
		}
		#endregion
	}
}
