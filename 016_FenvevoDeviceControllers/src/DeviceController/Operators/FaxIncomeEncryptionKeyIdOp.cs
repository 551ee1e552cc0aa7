/*
 * Exposes property 6169, the integer value kmFaxIncomeEncryptionKeyID, with SNMP index 1 and a
 * minimum of 0. Before each get or set, ckeckDeviceInfo reads the byte block
 * kmFaxDeviceSettingInfo and clears AllowGet and AllowSet when byte 18 equals 1. A set first reads
 * kmFaxEncryptionIndexMaxCount and uses it as the upper bound, then hands off to the template. If
 * that set fails for the value 0, the error is replaced with a result of 0.
 */
using FunctionOperator.jalrovik.device.snmp.oid.devcfg;
using Fenvevo.Core.Adaptors;
using System;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Operator for kmFaxReceiveKeyIdOp
	/// </summary>
	public class FaxIncomeEncryptionKeyIdOp : TemplateIntOp
    {
        private const string deviceInfoKey = "kmFaxDeviceSettingInfo";

        /// <summary>
        /// Offset of the byte in the device-info block that is checked against 1.
        /// </summary>
        private const int deviceInfoEyeIndex = 18;

		private string indexMaxKey= "kmFaxEncryptionIndexMaxCount";

		public int maxIndex = 0;

        public FaxIncomeEncryptionKeyIdOp()
            : base(6169, "kmFaxIncomeEncryptionKeyID", 4)
		{
			setSnmpIndex (1);
            // default
            setMin(0);
		}

		private void ckeckDeviceInfo(Object idparam)
		{
		    ContextData mibData = null;
		    RequestResult result = sendMessage (ref mibData, deviceInfoKey, null, (System.Collections.Hashtable)idparam, target, null);
		    // If the device-info read fails, the access flags are left as they were.
		    if (result == null) 
			{
                // Check whether Eye Read-Scan Base Panel is EYE1204
                sbyte[] buffer = mibData.getBytesAt(0);
                // A block of 18 bytes or fewer has no byte at offset 18, so it leaves the flags
                // unchanged.
                if (buffer.Length > deviceInfoEyeIndex)
                {
                    sbyte bv = buffer[deviceInfoEyeIndex];
                    if (bv == 1) //EYE1204
                    {
                        // disable all fax Encription item
                        this.AllowGet = false;
                        this.AllowSet = false;
                    }
                }
            }
		}

		public override RequestResult GetProperty (Object idparam)
		{
			// The check runs first, so a cleared AllowGet is already in place when the template
			// handles the get.
			ckeckDeviceInfo (idparam);
			return base.GetProperty (idparam);
		}

		public override RequestResult SetProperty(Object idparam, Object value)
		{
            ckeckDeviceInfo(idparam);
            ar.Debug("Start Set Property for FaxIncomeEncryptionKeyIdOp");
            ar.Debug(String.Format("Property Value={0}", value.ToString()));
			ContextData iData = null;
			// get index Max SNMP
            RequestResult result = sendMessage(ref iData, indexMaxKey, null, (System.Collections.Hashtable)idparam, target, null);
            if (result != null) {
                return result;
			}

			// The first value of the response is the upper bound, so setMax gives a range of 0 to
			// that count.
			int index = iData.getIntAt(0);
            ar.Debug(String.Format("Min value=0"));
            ar.Debug(String.Format("Max value={0}", index));

			setMax(index);

			result = base.SetProperty (idparam, value);
            ar.Debug(result.ErrorString);
            ar.Debug(String.Format("Set results. Set value={0}", result.IntegerValue));
            // Matches only a boxed int 0; a long 0 or the string "0" keeps the error.
            if (result.isError() && 0.Equals(value))
            {
                result = new RequestResult(0);
                ar.Debug("Error settings value equal to 0. Error is skipped in this case.");
            }
            ar.Debug("End Set Property for FaxIncomeEncryptionKeyIdOp");
			return result;
		}
    }
}
