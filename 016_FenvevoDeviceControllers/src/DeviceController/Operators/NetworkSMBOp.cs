/*
 * Reads and writes the device's SMB enable flag over the SNMP key kmsvSMBenable, turning the
 * device integers 3 and 4 into "On" and "Off" and back. GetProperty and SetProperty each allocate
 * a fresh cxDataArray and send one message through SendMessage. When no error is reported, they
 * convert the stored response with ToRequestResult. SendMessage returns null on success and an
 * ErrorResult otherwise, so a non-null result ends the call early.
 */
using System.Collections;
using Com.Jalrovik.NetAdmin.NACommon.DataMgmt;
using Fenvevo.Core.Adaptors;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class NetworkSMBOp : OperatorImpl
	{
		private const string OFF_SMB = "Off";
		private const string ON_SMB = "On";
		
		private const int VALUE_OFF = 4;
		private const int VALUE_ON = 3;
		
		private const int INDEX_SMB = 0;
		
		/// <summary>キー配列</summary>
		private System.String[] keyArray = null;
		/// <summary>Context返却データ配列</summary>
		private ContextData[] cxDataArray = null;
		
		/// <summary> fenvevo.km-ne.mibは18.1を指定する</summary>
		private int kmNetworkIndex = 1;
		
		public NetworkSMBOp()
		{
			propID = 5074;
			keyArray = new string[]{"kmsvSMBenable"};
		}
		
		public override string[] GetAdaptorType()
		{
			return new string[]{"Snmp"};
		}
		
		public override RequestResult GetProperty(System.Object idparam)
		{
			if (IsValid() == false)
				return null;
			
			// The array is replaced on every call, and SendMessage fills its single slot.
			cxDataArray = new ContextData[this.keyArray.Length];
            
			RequestResult result = null;
			result = SendMessage(INDEX_SMB, (System.Collections.Hashtable) idparam, target, null);
			if (result != null)
				return result;
			
			return ToRequestResult();
		}
		
		/// <summary>
		/// パーサを介して通信を行い、最終的な処理結果をRequestResultに格納して返却する
		/// </summary>
		/// <returns>RequestResult 処理結果</returns>
		private RequestResult ToRequestResult()
		{
			// Context返却データから値を取得
			RequestResult result;
			// The response's SubList is attached to the result as its Index.
			ArrayList index = cxDataArray[0].SubList;
			
			// パーサ呼び出し
			string state = GetSMB();
			
			if (state != null)
			{
				result = new RequestResult(state);
				result.Index = index;
			}
			else
			{
				result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
			
			return result;
		}
		
		/// <summary>
		/// 状態を返却する
		/// </summary>
		/// <returns>状態文字列</returns>
		private System.String GetSMB()
		{
			// Only 3 and 4 are recognised; any other integer gives null and so an
			// unexpected-response error. Example: 3 becomes "On", 4 becomes "Off".
			int val = cxDataArray[INDEX_SMB].getIntegerAt(INDEX_SMB);
			
			string state;
			if (VALUE_ON.Equals(val))
				state = ON_SMB;
			else if (VALUE_OFF.Equals(val))
				state = OFF_SMB;
			else
				state = null;
			
			return state;
		}
		
		
		public override RequestResult SetProperty(System.Object idparam, System.Object value)
		{
			if (IsValid() == false)
				return null;
			
			// The checks run in order: validity, then writability, then a string value, so a
			// non-string such as the int 3 is rejected before any translation.
			if (isWritable == false)
				return new ErrorResult(Operator_Fields.OP_READ_ONLY);
			
			if (!(value is string))
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
			
			// The match is exact and case-sensitive: "On" becomes 3, while "off" becomes null and
			// gives an invalid-parameter error.
			value = SetSMB((string) value);
			if (value == null)
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
			
			cxDataArray = new ContextData[this.keyArray.Length];
			
			RequestResult result = null;
			// After a successful set, the reply to the SET message is converted back to a string
			// with ToRequestResult.
			result = SendMessage(INDEX_SMB, (System.Collections.Hashtable) idparam, target, value);
			if (result != null)
				return result;
			
			return ToRequestResult();
		}
		
		/// <summary>
		/// パーサを介して文字列をデバイス設定値に変換する
		/// </summary>
		
		/// <param name="value">設定値</param>
		/// <returns>設定値</returns>
		private System.Nullable<int> SetSMB(string value)
		{
			System.Nullable<int> val;
			if (ON_SMB.Equals(value))
				val = VALUE_ON;
			else if (OFF_SMB.Equals(value))
				val = VALUE_OFF;
			else
				val = null;
			
			return val;
		}
		
		/// <summary>
		/// この関数がすること：
		/// OP_Snmp_hatのConnection確立、AdaptorMessageの生成、送信、Response受信
		/// 　※この時点ではParserに処理を渡さない
		/// </summary>
		/// <param name="index">キー配列のインデックス</param>
		/// <param name="idparam">IDパラメータ</param>
		/// <param name="dt">Target</param>
		/// <param name="value">設定値</param>
		/// <returns></returns>
		private RequestResult SendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, System.Object value)
		{
			AdaptorMessage message = AdaptorMessage.create(adaptor);
			
			message.Key = this.keyArray[index];
			
			// 取得: 設定値が無い場合
			if (value == null)
			{
				// A null value means a read, which is why SetProperty rejects a null translation
				// before sending.
				message.setType(AdaptorMessage.GET);
				message.setParameter(idparam);
			}
				// 設定: 設定値がある場合
			else
			{
				// Only writes carry the kmNetwork index; reads are sent without an added index.
				message.setType(AdaptorMessage.SET);
				// インデックス：ネットワーク設定はNetworkSettingsの1であるが、これは=iso(1).org(3).dod(6).internet(1).private(4).enterprises(1).jalrovik(1253).devices(1).kmNetwork(18).kmNetworkSettings(1)なので、スキームは.1.3.6.1.4.1.1253.1.1.18.1.1となる。よって、kmNetworkのインデックスを1にする
				
				message.addIndex(kmNetworkIndex);
				message.setParameter(idparam);
				message.Value = value;
			}
			
			// パーサに渡してはいけない
			cxDataArray[index] = context.sendMessage(adaptor, dt, message);
			
			//Errorハンドリング
			ErrorObject error = context.getError();
			
			// The context reports the error of the last send, and its ErrorObject becomes the
			// result.
			if (error.Error == true)
				return new ErrorResult(error);
			else
				return null;
		}
	}
}
