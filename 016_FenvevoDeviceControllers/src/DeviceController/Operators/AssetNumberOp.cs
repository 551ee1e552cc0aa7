/*
 * Reads and writes one string value through an "Snmp" adaptor, using the same message key for both
 * directions. GetProperty sends a GET, and SetProperty sends a SET at index hrDeviceIndex. Each
 * stores the adaptor's reply in cxData. After a send, the context error is checked first; only a
 * clean reply is turned into a result, by cutting the reply string at its first NUL. So
 * getAssetNumber is only meaningful right after a sendMessage in the same call.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Utilities;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class AssetNumberOp : OperatorImpl
    {
        private String key = null;
        /// <summary>
        /// Reply of the most recent sendMessage; it is overwritten by every get or set.
        /// </summary>
        private ContextData cxData = null;
        /// <summary>
        /// Added as a message index only on SET; GET sends no index of its own.
        /// </summary>
        private int hrDeviceIndex = 1;		// X3000にて--->2

        public AssetNumberOp()
        {
            propID = 5013;	// 資産管理番号照会
            key = "kcprtAssetNumber";
        }

        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        // GetProperty
        public override RequestResult GetProperty(Object idparam)
        {
            // パラメーターを確認
            if (!this.IsValid()) return null;

            // idparam must be a Hashtable (or null), or the cast below throws
            // InvalidCastException.
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.GET);
            message.setParameter((Hashtable)idparam);
            cxData = context.sendMessage(adaptor, target, message);

            // The error is checked before cxData is read, so a failed reply is never parsed.
            ErrorObject err = context.getError();
            if (err.Error)
                return new ErrorResult(err);
            return new RequestResult(getAssetNumber());
        }

        private Object getAssetNumber()
        {
            String val = cxData.getStringAt(0);
            // A reply of "A12\0\0" becomes "A12", a reply with no NUL is returned whole, and "\0"
            // becomes "".
            int idx = val.IndexOf('\0');
            if (idx != -1)
                val = val.Substring(0, idx);

            return val;
        }

        // SetProperty
        public override RequestResult SetProperty(Object idparam, Object value)
        {
            // パラメーターを確認
            if (!this.IsValid()) return null;

            RequestResult result;
            // The writability check runs before the type check, so a read-only op reports
            // OP_READ_ONLY even for a bad value.
            if (!this.isWritable)
            {
                result = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return result;
            }

            if (value is String)
            {
                // An empty string is sent as a single NUL; the reply "\0" then reads back as "".
                if (String.Empty.Equals(value)) value = "\0";
            }
            else
            {
                // Any non-string value, null included, is rejected without sending anything.
                result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return result;
            }

            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.SET);
            message.addIndex(hrDeviceIndex);
            message.setParameter((Hashtable)idparam);
            message.Value = value;
            cxData = context.sendMessage(adaptor, target, message);

            ErrorObject err = context.getError();
            if (err.Error)
                result = new ErrorResult(err);
            else result = new RequestResult(getAssetNumber());

            return result;
        }
    }
}
