/*
 * Reads the "kcprtSubUnitObjectIndex" column over SNMP and returns every integer in the reply as a
 * list. The request carries hrDevice index 1 when the query Hashtable has an "index" entry. The
 * reply is kept in cxData, and the SubunitObjectIndex property turns it into the list after the
 * send.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SubunitObjectIndexOp : OperatorImpl
    {
        //Index値を送る値
        private const String PARAM_INDEX = "index";

        //SNMP key
        private string key = null;

        //Index値を送る時に使用する
        private int hrDeviceIndex = 1;

        //Device object
        private ContextData cxData = null;

        //Indexを含む時かどうかのチェック
        private Boolean containsIndex = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public SubunitObjectIndexOp() : base()
        {
            propID = 6003;
            key = "kcprtSubUnitObjectIndex";
        }

        /// <summary>
        /// SNMPのAdaptorタイプ
        /// </summary>
        /// <returns></returns>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// SubunitObjectIndex
        /// </summary>
        private object SubunitObjectIndex
        {
            // Built anew from cxData on every read, so it must follow a successful send.
            get
            {
                int SubunitObjectIndex, count = 0;
                // count is still 0 here, so the synchronized list starts with no reserved
                // capacity.
                ArrayList result = ArrayList.Synchronized(new ArrayList(count));

                count = cxData.Count;
                for (int index = 0; index < count; index++)
                {
                    SubunitObjectIndex = cxData.getIntegerAt(index);
                    result.Add(SubunitObjectIndex);
                }

                return result;
            }
        }

        /// <summary>
        /// GetProperty
        /// </summary>
        /// <param name="idparam"></param>
        /// <returns></returns>
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                return null;
            }

            //引数にindexが含まれるときにtrue
            if (idparam != null)
            {
                // idparam must be a Hashtable here; only the presence of "index" matters, not its
                // value.
                if (((Hashtable)idparam).ContainsKey(PARAM_INDEX))
                {
                    // Nothing resets this flag, so once any call has passed "index", later calls
                    // on the same instance also send the index.
                    containsIndex = true;
                }
            }

            //MIB
            AdaptorMessage adaptorMessage = AdaptorMessage.create(adaptor);
            adaptorMessage.Key = key;
            adaptorMessage.setType(AdaptorMessage.SNMP_TYPE_GET);

            if (containsIndex)
            {
                //Index値を送るためのコマンド
                adaptorMessage.addIndex(hrDeviceIndex);
            }
            adaptorMessage.setParameter((Hashtable)idparam);
            cxData = context.sendMessage(adaptor, target, adaptorMessage);

            ErrorObject errObj = context.getError();
            if (errObj.Error)
            {
                return new ErrorResult(errObj);
            }

            // For a reply holding 1, 2 and 5, the result value is a list of 1, 2, 5.
            return new RequestResult(SubunitObjectIndex);
        }

    }
}
