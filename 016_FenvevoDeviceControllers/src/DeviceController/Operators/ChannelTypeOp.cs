/*
 * Reads the printer channel types ("prtChannelType") through the Snmp adaptor and turns each
 * numeric type into a channel name such as "Parallel" or "Network". GetProperty clears the result
 * array, sendMessage runs one GET and stores its ContextData in that array, and only then can
 * toRequestResult and the ChannelType property read it. On a device error the ErrorResult from
 * sendMessage is returned instead. For type 1 entries, logicType and each entry's sub value decide
 * whether the name becomes "Option Network".
 */
using System;
using System.Collections;
using log4net;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	/// <summary>
	/// チャンネルタイプ(通信方式)の情報を扱います
	/// </summary>
	public class ChannelTypeOp : OperatorImpl {
		private const string PARAM_INDEX = "index";
		//インデックス定数
		private const int INDEX_CHANNELTYPE = 0;

		private const string NETWORK="Network";
		private const string OPT_NETWORK="Option Network";
		private const string PARALLEL="Parallel";
		private const string SERIAL="Serial";
		private const string USB="USB";
		private const int TYPE_IEEE1284PORT=5;
		private const int TYPE_OTHER=1;
		private const int TYPE_USB=34;
		private const int TYPE_SERIALPORT=3;

		private string[] keyArray = null;
		private ContextData[] cxDataArray = null;
		private bool containsIndex = false;
		/// <summary>
		/// Added as the request index only when the parameter table has an "index" key.
		/// </summary>
		private int hrDeviceIndex = 1;

		/// <summary>
		/// ChannelTypeOpのデフォルトコンストラクタ
		/// </summary>
		public ChannelTypeOp() {
			propID = 5650;
			keyArray = new string[] { "prtChannelType" };
		}

		/// <summary>
		/// ChannelTypeOpの持つアダプタの種類
		/// </summary>
		public override string[] GetAdaptorType() {
			return new string[] { "Snmp" };
		}

		#region ChannelTypeプロパティ
		/// <summary>
		/// チャンネルタイプ(通信方式)
		/// </summary>
		private ArrayList ChannelType {
			get {
				ContextData cxData = cxDataArray[INDEX_CHANNELTYPE];
				int length = cxData.Count;
				ArrayList channelList = ArrayList.Synchronized(new ArrayList(length));
				int optionType = -1;
				int type = 0;
				string channelType = null;
				// Resetting channelType to null at each step lets the null check below tell when
				// no option rule matched.
				for (int index = 0; index < length; index++, channelType = null) {
					type = cxData.getIntAt(index);
					if (type == TYPE_OTHER) {
						// logicType 1 maps sub values 3 or 4 to "Option Network", 2 always does,
						// and 3 maps only sub value 4. For example, with logicType 3 and sub value
						// 3 nothing matches, so getChannel(1) gives "Network". Any other logicType
						// gives INVALID_VALUE.
						switch (logicType) {
							case 1:
								optionType = (int)cxData.getSubAt(index);
								if (3.Equals(optionType)) {
									channelType = OPT_NETWORK;
								} else if(4.Equals(optionType)){
									channelType = OPT_NETWORK;
								}
								break;
							case 2:
								channelType = OPT_NETWORK;
								break;
							case 3:
								optionType = (int)cxData.getSubAt(index);
								if(4.Equals(optionType)){
									channelType = OPT_NETWORK;
								}
								break;
							default:
								channelType = INVALID_VALUE;
								break;
						}
						if(channelType==null){
							channelType = getChannel(type);
						}
					} else {
						channelType = getChannel(type);
					}
					channelList.Add(channelType);
				}
				return channelList;
			}
		}
		#endregion

		/// <summary>
		/// 指定したアダプタからチャンネルタイプ情報を取得します
		/// </summary>
		public override RequestResult GetProperty(Object idparam) {
			if (!IsValid()) {
				return null;
			}
			// A new array is made on each call, so data from an earlier request is not reused.
			cxDataArray = new ContextData[keyArray.Length];

			RequestResult result = null;
			if (idparam != null) {
				// A non-null idparam must be a Hashtable, or this cast throws
				// InvalidCastException.
				if (((Hashtable)idparam).ContainsKey(PARAM_INDEX)) {
					containsIndex = true;
				}
			}
			// A non-null value here is the device error, returned as is; null means the data was
			// stored and can be turned into channel names.
			result = sendMessage(INDEX_CHANNELTYPE, (Hashtable)idparam, target);
			if (result != null) {
				return result;
			}
			return toRequestResult();
		}

		/// <summary>
		/// 通信結果をRequestResultに押し出す
		/// </summary>
		private RequestResult toRequestResult() {
			RequestResult result = null;
			// The sub values from the response go back as the result's Index list, one for each
			// channel name.
			ArrayList index = cxDataArray[INDEX_CHANNELTYPE].SubList;
			ArrayList channelList = ChannelType;
			if (channelList != null) {
				result = new RequestResult(channelList);
				result.Index = index;
			} else {
				result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
			return result;
		}

		/// <summary>
		/// 通信方式の値を取得する
		/// </summary>
		private string getChannel(int type){
			// Types 2 and 4, and any value not listed, fall through to INVALID_VALUE.
			switch (type) {
				case 5:
					return PARALLEL;
				case 3:
					return SERIAL;
				case 34:
					return USB;
				case 1:
					return NETWORK;
				case 2:
					break;
				case 4:
					break;
			}
			return INVALID_VALUE;

		}
		#region メッセージ送信
		/// <summary>
		/// DeviceContorllerサーバにリクエストメッセージを送ります
		/// </summary>
		private ErrorResult sendMessage(int index, Hashtable idparam, Target dt) {
			AdaptorMessage msg = AdaptorMessage.create(adaptor);
			msg.Key = keyArray[index];
			msg.setType(AdaptorMessage.GET);
			if (containsIndex) {
				msg.addIndex(hrDeviceIndex);
			}
			msg.setParameter(idparam);
			// The response is stored before the error check, so the array slot is filled even when
			// the context then reports an error.
			cxDataArray[index] = context.sendMessage(adaptor, dt, msg);
			ErrorObject errobj = context.getError();
			if (errobj.Error) {
				return new ErrorResult(errobj);
			}
			return null;
		}
		#endregion
	}
}
