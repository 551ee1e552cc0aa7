/*
 * Reports the remaining paper in each input tray over SNMP. GetProperty sends three GETs in a
 * fixed order: capacity unit, current level and maximum capacity. Each response is stored in
 * cxDataArray at its keyArray position, and the first error stops the sequence. The
 * InputCurrentLevel property then combines the three columns tray by tray through
 * returnCurrentLevel. toRequestResult returns those values with the index list taken from the
 * capacity-unit response. cxDataArray and containsIndex are instance state rewritten on every
 * call.
 */
using System;
using System.Collections;

using Fenvevo.Core.Utils;
using Fenvevo.Core.Adaptors;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// 給紙トレイの残量オペレータクラス
    /// </summary>
    public class InputCurrentLevelOp : OperatorImpl
    {
        /// <summary>
        /// パラメータ：インデックス名
        /// </summary>
        private const String PARAM_INDEX = "index";

        #region TrayIndexValue
        /// <summary>
        /// プリンタから返された値の意味を意味します。
        /// ここにあるフィールドは、プリンタから返された値の
        /// 意味なので、クライアントに返す値のではない
        /// </summary>
        private const int OTHER_LEVEL = -1;
        private const int UNKNOWN_LEVEL = -2;
        private const int AT_LEAST_ONE_LEVEL = -3;
        private const int EMPTY_LEVEL = 0;
        /// <summary>
        /// A capacity unit equal to 8 is the only one for which levels are converted; any other
        /// unit yields UNKNOWN_LEVEL.
        /// </summary>
        private const int UNIT_SHEETS = 8;
        #endregion

        /// <summary>
        /// CA で取得したプロパティの
        /// プリンタから返された値の一覧を取得します。
        /// </summary>
        private ArrayList InputCurrentLevel
        {
            get
            {
                int capacityUnit;    //給紙トレイ容量単位
                int currentLevel;        //給紙トレイ残量
                int maxCapacity;	    //給紙トレイ容量

                // The tray count comes from the unit response; the level and maximum columns are
                // read at the same positions, so they need at least len entries.
                int len = cxDataArray[INDEX_UNIT].Count;
                ArrayList al = ArrayList.Synchronized
                    (new ArrayList(len));
                for (int ix = 0; ix < len; ix++)
                {

                    capacityUnit = cxDataArray[INDEX_UNIT].getIntegerAt(ix);
                    currentLevel = cxDataArray[INDEX_CURRENT_LEVEL].getIntegerAt(ix);
                    maxCapacity = cxDataArray[INDEX_MAX].getIntegerAt(ix);

                    //カウントに合わせて給紙トレイ残量を求める
                    currentLevel = returnCurrentLevel(
                        ref capacityUnit,
                        ref currentLevel,
                        ref maxCapacity);

                    // One result per tray, in the order of the capacity-unit response, which keeps
                    // it aligned with the index list returned beside it.
                    al.Add(currentLevel);
                }

                return al;
            }
        }

        public override string[] GetAdaptorType()
        {
            // Only an SNMP adaptor is declared for this operator.
            return new string[] { "Snmp" };
        }

        #region field
        /// <summary>
        /// プリンタへの命令で、使用する KeyString の配列
        /// </summary>
        private string[] keyArray = null;
        /// <summary>
        /// プリンタから受け取るデータの格納場所
        /// </summary>
        private ContextData[] cxDataArray = null;
        /// <summary>
        /// HR デバイスの個数+1
        /// これは SNMP 特有のテーブル管理方式
        /// </summary>
        private int hrDeviceIndex = 1;
        /// <summary>
        /// パラメータに "index" が含まれるか
        /// </summary>
        private bool containsIndex = false;
        #endregion

        /// <summary>
        /// Positions shared by keyArray and cxDataArray; GetProperty fills them in this order.
        /// </summary>
        const int INDEX_UNIT = 0;
        const int INDEX_CURRENT_LEVEL = 1;
        const int INDEX_MAX = 2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputCurrentLevelOp()
        {
            propID = 5403;
            keyArray = new string[]{
				"prtInputCapacityUnit",
				"prtInputCurrentLevel",
				"prtInputMaxCapacity"
			};
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (this.IsValid() == false)
            {
                // An invalid operator yields null rather than an ErrorResult, so callers must
                // check for null.
                return null;
            }

            // A fresh array for each call keeps data from an earlier call from being reused.
            cxDataArray = new ContextData[keyArray.Length];

            RequestResult errResult = null;
            // Only the presence of an "index" key matters, not its value; a non-Hashtable idparam
            // would fail the casts below.
            containsIndex = false;
            if (idparam != null)
            {
                if (((Hashtable)idparam).ContainsKey(InputCurrentLevelOp.PARAM_INDEX))
                {
                    containsIndex = true;
                }
            }

            // The later requests are sent only if the earlier ones succeeded, so cxDataArray is
            // complete whenever toRequestResult runs.
            errResult = this.sendMessage(INDEX_UNIT, (Hashtable)idparam, target);
            if (false == (errResult == null))
            {
                return errResult;
            }
            //CU 未対応での対応
            errResult = this.sendMessage(INDEX_CURRENT_LEVEL, (Hashtable)idparam, target);
            if (false == (errResult == null))
            {
                return errResult;
            }
            errResult = this.sendMessage(INDEX_MAX, (Hashtable)idparam, target);
            if (false == (errResult == null))
            {
                return errResult;
            }


            return this.toRequestResult();
        }

        /// <summary>
        /// CAから取得したデータをクライアントに返すデータに変換するメソッド
        /// </summary>
        /// <returns></returns>
        private RequestResult toRequestResult()
        {
            RequestResult rr;

            //クライアントに返すための index
            ArrayList retIndex = cxDataArray[0].SubList;
            ArrayList retValue = this.InputCurrentLevel;
            if (retValue != null)
            {//値が取得できていれば
                rr = new RequestResult(retValue);
                //index も返す
                rr.Index = retIndex;
            }
            else
            {
                rr = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return rr;
        }

        /// <summary>
        /// トレイ残量の意味を返します。
        /// -1 は現在値。単位は100％。
        /// まとめると、全て100%とみなして呼び出し側は計算しろ、という事らしい
        /// </summary>
        /// <param name="capacityUnit">プリンタから返された容量単位</param>
        /// <param name="currentLevel">プリンタから返された現在値</param>
        /// <param name="maxCapacity">プリンタから返された最大容量</param>
        /// <returns>容量単位から見て現在値が実際にどうなのか実際の値を返す</returns>
        private int returnCurrentLevel(
            ref int capacityUnit, ref int currentLevel, ref int maxCapacity)
        {
            // Example with unit 8: current 250 and maximum 500 give 250*100/500 = 50, and 1 of 3
            // truncates to 33. A positive level with a maximum of 0 or less falls through to the
            // checks below and yields -2. The values -1, -2, -3 and 0 are passed through
            // unchanged. Any other negative value becomes -2.
            if (InputCurrentLevelOp.UNIT_SHEETS.Equals(capacityUnit))
            {
                if (EMPTY_LEVEL.CompareTo(currentLevel) < 0
                        && EMPTY_LEVEL.CompareTo(maxCapacity) < 0)
                {//現在値、最大容量に正数が含まれていた場合の計算
                    return currentLevel * 100 / maxCapacity;
                }
                else if (InputCurrentLevelOp.OTHER_LEVEL.CompareTo(currentLevel) == 0)
                {
                    return currentLevel;
                }
                else if (InputCurrentLevelOp.UNKNOWN_LEVEL.CompareTo(currentLevel) == 0)
                {
                    return currentLevel;
                }
                else if (InputCurrentLevelOp.AT_LEAST_ONE_LEVEL.CompareTo(currentLevel) == 0)
                {
                    return currentLevel;
                }
                else if (InputCurrentLevelOp.EMPTY_LEVEL.CompareTo(currentLevel) == 0)
                {
                    return currentLevel;
                }
                else
                {
                    return InputCurrentLevelOp.UNKNOWN_LEVEL;
                }
            }
            else
            {//単位が違っていれば全部 UNKNOW の返す
                return InputCurrentLevelOp.UNKNOWN_LEVEL;
            }
        }

        /// <summary>
        /// メッセージをプリンタに送って返された値を
        /// cxDataArray に格納する。
        /// <param name="index">keyArray のインデックス</param>
        /// <param name="idparam">パラメータ情報</param>
        /// <param name="dt">Target</param>
        /// </summary>
        /// <returns>
        /// エラーの場合、エラー情報
        /// </returns>
        private ErrorResult sendMessage(int index,
            Hashtable idparam, Target dt)
        {
            //問い合わせ文を作成
            AdaptorMessage ad = AdaptorMessage.create(adaptor);
            ad.Key = keyArray[index];
            ad.setType(AdaptorMessage.GET);
            if (containsIndex)
            {
                // When the caller supplied "index", the request is restricted to table index
                // hrDeviceIndex (1).
                ad.addIndex(hrDeviceIndex);
            }
            ad.setParameter(idparam);

            // The response is stored before the error check, so a failed request still overwrites
            // this slot.
            cxDataArray[index] = context.sendMessage(adaptor, dt, ad);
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
