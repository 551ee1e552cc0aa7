using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Jalrovik.NetAdmin.NACommon.DataMgmt;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Local fax name, whose MIB key is switched per request by the device info byte at position 12
	/// and by logicType.
	/// </summary>
	public class FaxLocalNameOp : TemplateStringArrayOp
	{
		private const string deviceInfoKey = "kmFaxDeviceSettingInfo";
		private const int deviceInfoEyeIndex = 12;

		/// <summary>
		/// set empty string to " NUL "
		/// </summary>
		#region translateSetValue
		protected override object translateSetValue(object value)
		{
			// An empty name is sent as a single NUL character instead of an empty string.
			if (string.Empty.Equals(value.ToString()))
			{
				return 	"\0";
			}
			return value;
		}
		#endregion	
		
		/// <summary>
		/// create instance
		/// </summary>
		#region FaxLocalNameOp
		public FaxLocalNameOp() : base(6154, "kmFaxPrivateName", 4)
		{
		}
		#endregion

		/// <summary>
		/// ckeckDeviceInfo
		/// </summary>
		#region ckeckDeviceInfo
		private void ckeckDeviceInfo(object idparam)
		{
			ContextData cxData = null;
			// If this read fails, the key stays as it was, which may be the one chosen by an
			// earlier call on this instance.
			RequestResult resultEx = sendMessage(ref cxData, deviceInfoKey, null, (Hashtable) (idparam), target, null);
			if(resultEx == null)
			{
				sbyte[] values = cxData.getBytesAt(0);
				if(values.Length > deviceInfoEyeIndex)
				{
					sbyte val = values[deviceInfoEyeIndex];
					// A value of 2 picks the sub-name key: kmFaxPrivateSubName when logicType is
					// 1, kmFaxPortPrivateSubName otherwise.
					if (val == 2)
					{
						if(logicType == 1)
						{
							//Fine only three sub addresss names are allowed.
							SetKey("kmFaxPrivateSubName");
						}
						else
						{
							//Fine only three sub addresss names are allowed.
							SetKey("kmFaxPortPrivateSubName");
						}
					}
					else if (logicType == 2)
					{
						//Fax2 does not allow to set a local address name,
						//although Fax1 allows to set a local address name with the same MIB with sub address names.
						SetKey("kmFaxPortPrivateName");
					}
				}
			}
		}
		#endregion
		
		/// <summary>
		/// get local address name and sub addresss names without its name.
		/// </summary>
		#region GetProperty
		public override RequestResult GetProperty(System.Object idparam)
		{
			//set correct key for accessing MIB
			ckeckDeviceInfo(idparam);
			
			RequestResult resultEx = base.GetProperty(idparam);
			// With logicType 1 only the first element is returned, as a single value.
			if(logicType == 1 && !resultEx.isError()
				&& resultEx.VectorValue != null && resultEx.VectorValue.Count > 0)
			{
				resultEx.setValue(resultEx.VectorValue[0]);
			}
			return resultEx;
		}
		#endregion
		
		/// <summary>
		/// set local address name of sub addresss names without its name.
		/// </summary>
		#region SetProperty
		public override RequestResult SetProperty(System.Object idparam, System.Object value)
		{
			//set correct key for accessing MIB
			ckeckDeviceInfo(idparam);
			
			RequestResult resultEx = new RequestResult();

			List<System.Object> lstNewValues = new List<System.Object>();
			ErrorResult errSetResult = null;
			List<RequestResult> lstResultEx = new List<RequestResult>();
			
			//ValueのPower1側は、Power2と同じくStringの配列で受け取る
			//しかしpower1のFaxLocalNameOpはTemplateStringArrayOpなのでWriteLimitが機能せず、
			//ローカル名はENUMでも文字列でも受け取りたいので、
			//以下はPower1の場合にはローカル名以外の配列が飛んできた場合にはエラーを返するようにする。
			const string strIndexKey = "index";
			
			if (logicType == 1)
			{
				// For logicType 1, a sequence is reduced to its first item. A second item makes
				// the result OP_NOT_SUPPORTED, though the first item is still written.
				if (value is System.Collections.IEnumerable && !(value is string))
				{
					foreach(string tmp in (IEnumerable)value)
						lstNewValues.Add(tmp);
					if (lstNewValues.Count == 1)
						value = lstNewValues[0];
					else if (lstNewValues.Count > 1)
					{
						value = lstNewValues[0];
						errSetResult = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
					}			
				}	
			}
			//ValueのPower2側が文字列としてきた場合は、配列に直してしまおう
			//Power1側は強制的に非配列としての扱いにする
			//Power1側で配列できた場合には、内容が文字列でも余剰が1以上あればエラーを返すようにする。
			else if (logicType == 2 && value is string)
			{
				lstNewValues.Add(value);
				value = lstNewValues;
			}
			
			//loginTypeがPower2側で誤っていなければ、
			//以下で取得するのはかならずlstNewValuesのデータになっているはずである。
			if(value is string == false && value is System.Collections.IEnumerable)
			{
				//check value of index
				if (((IEnumerable)value).Cast<object>().Count() == 2)
				{
					//on two line machine, index is limited to first address
					FaxPort2FirmwareOp portOp = new FaxPort2FirmwareOp();
					portOp.init(modelName, 5312);
					portOp.SetAdaptor(adaptor);
		    		portOp.SetTarget(target);
					RequestResult port2Result = portOp.GetProperty(null);
		    		if (port2Result == null || port2Result.isError() || string.IsNullOrEmpty(port2Result.getValue().ToString()))
		    			errSetResult = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
				}
			
				//multi line set
				int intIndex = 0;
				Hashtable ht = (Hashtable)idparam;
				foreach(object val in (IEnumerable) value)
				{
					intIndex++;
					if (val != null)
					{
						// When the second line is not supported, its recorded result is that error
						// and no write is attempted for it.
						if(intIndex == 2 && errSetResult != null)
						{
							lstResultEx.Add(errSetResult);
						}
						else
						{
							// we must sed index every time
							ht[strIndexKey] = intIndex;
							lstResultEx.Add(base.SetProperty(ht, val));
						}
					}
				}
				
				//マルチでは引用要素が１つでもエラーならば全体をerrorとして扱う
				//エラーに何が入っているかは特に規定しない
				bool blnHasError = lstResultEx.Where(res => res.isError()).Count() > 0;
				if (blnHasError || errSetResult != null)
				{
					resultEx.IsExtendedResult = true;
					resultEx.ExtendedErrorObject = new System.Collections.ArrayList(lstResultEx);
				}
				
				// If any line failed, the extended result lists every line's result; otherwise the
				// reply is built with toRequestResult.
				return blnHasError ? resultEx : toRequestResult(true);
			}
			else
			{
				RequestResult setPropResult = base.SetProperty(idparam, value); 
				// A single write still happens even when errSetResult is set, but the error is
				// what the caller receives.
				return errSetResult != null ? errSetResult : setPropResult;
			}
		}
		#endregion
	}
}
