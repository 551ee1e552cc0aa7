/*
 * Adds up selected engine counters read from the device. GetProperty(params int[]) sends two GETs,
 * one for the counter-type column and one for the counter-value column. It pairs the two columns
 * by position into a type-to-value map and sums the values of the requested types. The constructor
 * binds model, adaptor and target itself, and the object-parameter overload only reports not
 * supported. Both requests share cxData, so each column is copied out before the next request
 * overwrites it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Fenvevo.Core.Utils;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Ralvirix カウンターを取得する Operator
    /// <code>
    /// ralvirixEngCounterType .a.b.c.d
    /// ralvirixEngCounterValue .a.b.c.d
    /// </code>
    /// の２つの返礼値を["."以降の数] / ["."以降の数]。
    /// たとえば、
    /// <code>
    /// 407	.1.111.100.1
    /// 12033	.1.111.100.2
    /// </code>
    /// これを、[value] = [counter_type_value] / [counter_type]。つまり、
    /// 407 / 1 = 407
    /// 12033 / 2 = 6016.5u
    /// とする。
    /// </summary>
    class RalvirixCounterOp : OperatorImpl
    {
        /// <summary>
        /// Grouped by hundreds: 200 copy, 300 fax, 400 print. The last digit selects total, black
        /// and white, single color or full color.
        /// </summary>
        public const int RTYPE_COPY_TOTAL = 200;
        public const int RTYPE_COPY_BLACK_WHITE = 201;
        public const int RTYPE_COPY_SINGLE_COLOR = 202;
        public const int RTYPE_COPY_FULL_COLOR = 203;

        public const int RTYPE_FAX_TOTAL = 300;
        public const int RTYPE_FAX_BLACK_WHITE = 301;
        public const int RTYPE_FAX_SINGLE_COLOR = 302;
        public const int RTYPE_FAX_FULL_COLOR = 303;

        public const int RTYPE_PRINT_TOTAL = 400;
        public const int RTYPE_PRINT_BLACK_WHITE = 401;
        public const int RTYPE_PRINT_SINGLE_COLOR = 402;
        public const int RTYPE_PRINT_FULL_COLOR = 403;

        /// <summary>
        /// Positions in keyArray for the type column and the value column.
        /// </summary>
        private const int INDEX_R_TYPE = 0;
        private const int INDEX_R_COUNTER = 1;
        /// <summary>
        /// プリンタへの命令で、使用する KeyString の配列
        /// </summary>
        private readonly String[] keyArray = new String[]{
				"ralvirixEngCounterType",
				"ralvirixEngCounterValue"
			};
        /// <summary>
        /// プリンタから受け取るデータの格納場所
        /// </summary>
        private ContextData cxData = null;

        /// <summary>
        /// コンストラクタを直接
        /// 呼び出すことはしない。
        /// OperatorManager クラスを使用する
        /// </summary>
        public RalvirixCounterOp(String modelName, int propID,
            Adaptor adaptor, Target target)
        {
            // The constructor performs init, SetAdaptor and SetTarget in this order, so the
            // instance is ready for GetProperty right after construction.
            base.init(modelName, propID);
            base.SetAdaptor(adaptor);
            base.SetTarget(target);
        }

        /// <summary>
        /// <seealso cref="GetProperty(object)"/>
        /// </summary>
        /// <param name="conterTypes">カウンタタイプ一覧</param>
        /// <returns>カウンタ</returns>
        public RequestResult GetProperty(params int[] conterTypes)
        {
            
            Hashtable ht = new Hashtable();
            ht["snmp-reset"] = false;

            //カウンタータイプを取得
            RequestResult xResult = this.sendMessage(INDEX_R_TYPE, ht, target);
            if (xResult != null)
            {
                return xResult;
            }
            // The type list is taken now because the next sendMessage replaces cxData.
            ArrayList counterTypeList = cxData.IntegerList;

            //カウンターを取得
            RequestResult cResult = this.sendMessage(INDEX_R_COUNTER, ht, target);
            if (cResult != null)
            {
                return cResult;
            }
            ArrayList counterList = cxData.IntegerList;

            // The columns are paired by position, so differing lengths are reported as an
            // unexpected response.
            if (false == (counterTypeList.Count == counterList.Count))
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            Dictionary<int, int> ds = new Dictionary<int, int>();
            for (int i = 0; i < counterTypeList.Count; i++)
            {
                int type = (int)counterTypeList[i];
                // If a type appears twice, the later value replaces the earlier one.
                ds[type] = (int)counterList[i];
            }

            // Example: types [201, 401] with values [407, 12033] and a request for 201 and 401
            // give 407 + 12033 = 12440. Unknown types add nothing, and a call with no types
            // returns 0.
            int retCounter = 0;

            foreach (int type in conterTypes)
            {
                if (ds.ContainsKey(type))
                    retCounter += ds[type];
            }

            return new RequestResult(retCounter);
        }

        [Obsolete("Please use overloaded method")]
        public override RequestResult GetProperty(object idparam)
        {
            // Always fails with not supported; counters are read only through the params int[]
            // overload.
            return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
        }

        /// <summary>
        /// メッセージをプリンタに送って返された値を
        /// cxDataArray に格納する
        /// </summary>
        /// <param name="keyIndex">keyArray のインデックス</param>
        /// <param name="idparam">パラメータ情報</param>
        /// <param name="dt">Target</param>
        /// <returns>エラーの場合、エラー情報</returns>
        private ErrorResult sendMessage(int keyIndex,
            Hashtable idparam, Target dt)
        {
            //問い合わせ文を作成
            AdaptorMessage ad = AdaptorMessage.create(adaptor);
            ad.Key = keyArray[keyIndex];
            ad.setType(AdaptorMessage.GET);
            ad.setParameter(idparam);

            // The response replaces cxData before the error check; the caller reads it only when
            // null is returned.
            cxData = context.sendMessage(adaptor, dt, ad);
            ErrorObject eo = context.getError();
            if (eo.Error == true)
            {
                return new ErrorResult(eo);
            }
            else
            {
                return null;
            }
        }
    }
}
