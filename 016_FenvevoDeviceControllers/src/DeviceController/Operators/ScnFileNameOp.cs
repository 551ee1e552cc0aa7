/*
 * Returns the "kmOperationJobName" string together with a scan location as a list. For Type2
 * logic, the location comes from a separate "kmDestinationInfoSetting" request. Otherwise it is
 * the first supported value reported for the standard scan state, and it is left out when there is
 * none. Setting accepts such a list and writes only its first item.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class ScnFileNameOp : TemplateStringOp
	{
		private const String destination = "kmDestinationInfoSetting";
		//DestinationInfoSetting

		private ContextData cxData = null;
		public ScnFileNameOp() : base(6118, "kmOperationJobName", 1)
		{
		}

		public override RequestResult GetProperty(object idparam)
		{
			RequestResult reqRes = base.GetProperty(idparam);
			if (!reqRes.isError())
			{
				ArrayList scanLocation = new ArrayList();
				scanLocation.Add(reqRes.StringValue);

				if (logicType == LogicType.Type2)
				{
					// FENVEVO_SNMP1_1.mib: 6118 2 LEFT [1..8] 
					// 2483--+-kmDestinationInfoSetting 

					// Send kmDestinationInfoSetting message
					RequestResult destReqRes = this.sendMessage(destination, (Hashtable)idparam, this.target);

					// dest stays 0, giving "A9", when the reply list is missing or empty or its
					// first item can't be cast to int; exceptions there are swallowed.
					int dest = 0;
					try
					{
						if (cxData.IntegerList != null && cxData.IntegerList.Count > 0)
							dest = (int)cxData.IntegerList[0];
					}
					catch
					{
					}
					// Only 4 selects "U5"; every other value gives "A9".
					if (dest == 4)
						scanLocation.Add("U5");
					else
						scanLocation.Add("A9");
				}
				else
				{
					// Client doesn't support this.
					// so we should get scan location from the supported parameters.
					UiSupportedParameterOp spOp = new UiSupportedParameterOp();
					// A fresh UiSupportedParameterOp is initialised with this model and the
					// StandardScan state on every call.
					spOp.init(modelName, (int)UiDeviceState.StandardScan);
					RequestResult spOpReqResult = spOp.GetProperty(null);
   
					if (spOpReqResult.VectorValue != null && spOpReqResult.VectorValue.Count > 0)
						scanLocation.Add(spOpReqResult.VectorValue[0]);
				}
				// The string result is replaced by the list, so callers receive one or two items
				// instead of a string.
				reqRes.setValue(scanLocation);
			}
			return reqRes;
		}

        /// <summary>
        /// データの設定
        /// </summary>
        /// <param name="idparam">検索クエリ</param>
        /// <param name="value">値</param>
        /// <returns>結果</returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            ArrayList v = value as ArrayList;
            if (v != null)
            {
                // An empty list is passed on as null, and a non-list value is passed through
                // untouched.
                if (v.Count > 0)
                    value = v[0];
                else
                    value = null;
            }
            return base.SetProperty(idparam, value);
        }


		/// <summary>
		/// SNMPのメッセージを送る
		/// </summary>
		/// <param name="key"></param>
		/// <param name="idparam"></param>
		/// <param name="target"></param>
		/// <returns></returns>
		private ErrorResult sendMessage(String key, Hashtable idparam, Target target)
		{

			//メッセージ作成
			AdaptorMessage adaptorMessage = AdaptorMessage.create(adaptor);
			adaptorMessage.Key = key;
			adaptorMessage.setType(AdaptorMessage.SNMP_TYPE_GET);
			adaptorMessage.setParameter(idparam);

			//メッセージ送信
			cxData = context.sendMessage(adaptor, target, adaptorMessage);

			//エラーをチェック
			ErrorObject errObj = context.getError();
			return (errObj.Error)
				? new ErrorResult(errObj) : null;
		}
	}
}
