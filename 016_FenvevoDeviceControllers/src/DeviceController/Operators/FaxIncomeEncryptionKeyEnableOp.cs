using System.Collections;
using Com.Jalrovik.NetAdmin.NACommon.DataMgmt;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// If the value of deviceInfo.nSwitchIF is 1(Approval Applet), 
	/// it doesn't allow to use key encryption.
	/// Therefor, enables and disables get and set functions of this operator 
	/// according for the value of deviceInfo.nSwitchIF. 
	/// </summary>
	public class FaxIncomeEncryptionKeyEnableOp : TemplateIntOp
	{
		private const string deviceInfoKey = "kmFaxDeviceSettingInfo";
		private const int deviceInfoEyeIndex = 18;

		#region FaxIncomeEncryptionKeyEnableOp
		public FaxIncomeEncryptionKeyEnableOp() : base(6168, "kmFaxIncomeEncryptionKeyIDEnable", 4, typeof(On3Off4Enum))
		{
			setSnmpIndex(1);
		}
		#endregion
		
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
					sbyte val = values[deviceInfoEyeIndex];
					if (val == 1)
					{
						// Once turned off, the flags are never turned back on here, so they stay
						// off for later calls on this instance.
						AllowGet = false;
						AllowSet = false;
					}
				}
			}
		}
		#endregion

		#region GetProperty
		public override RequestResult GetProperty(System.Object idparam)
		{
			ckeckDeviceInfo(idparam);
			return base.GetProperty(idparam);
		}
		#endregion

		#region SetProperty
		public override RequestResult SetProperty(System.Object idparam, System.Object value)
		{
			ckeckDeviceInfo(idparam);
			return base.SetProperty(idparam, value);
		}
		#endregion
	}
}
