using System.Collections;
using Com.Jalrovik.NetAdmin.NACommon.DataMgmt;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// DRD set operation deceides whether usable or not according for
	/// remote control reception value and switchSIF value.
	/// 
	/// If value of remote control reception is 2(detail), existence is 1(Yes),
	/// this devices uses DRD, therefor DRD settings are not allowed to get or set.
	/// If value of switchSIF is 3 or 5, DRD settings are not allowed to get or set.
	/// </summary>
	public class FaxDrdPatternOp : TemplateIntOp
	{
		private const string deviceInfoKey = "kmFaxDeviceSettingInfo";
		private const int deviceInfoEyeIndex = 8;
		public FaxDrdPatternOp() : base(6161, "kmFaxDRDpattern", 4, typeof(DrdPattern))
		{
		}
		
		#region ckeckDeviceInfo
		private void ckeckDeviceInfo(object idparam)
		{
			ContextData cxData = null;
			RequestResult resultEx = sendMessage(ref cxData, deviceInfoKey, null, (Hashtable) (idparam), target, null);
			if(resultEx == null)
			{
				sbyte[] values = cxData.getBytesAt(0);
				if(values.Length > deviceInfoEyeIndex)
				{
					sbyte nRemoteReception = values[deviceInfoEyeIndex];
					// The switch value sits in the byte just before the remote-reception byte, at
					// position 7.
					sbyte nSwitchIF = values[deviceInfoEyeIndex - 1];
					if (nRemoteReception == 1 || nSwitchIF == 3 || nSwitchIF == 5)
					{
						// These flags are never set back to true here; a blocked instance stays
						// blocked.
						AllowGet = false;
						AllowSet = false;
					}
				}
			}
		}
		#endregion

		public override RequestResult GetProperty(System.Object idparam)
		{
			ckeckDeviceInfo(idparam);
			return base.GetProperty(idparam);
		}

		public override RequestResult SetProperty(System.Object idparam, System.Object value)
		{
			ckeckDeviceInfo(idparam);
			return base.SetProperty(idparam, value);
		}
	}
}
