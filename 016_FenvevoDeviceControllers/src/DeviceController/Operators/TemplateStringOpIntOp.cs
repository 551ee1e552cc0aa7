/*
 * Lets an integer operator switch its key, device index and value table at run time according to a
 * string read by a second operator. Before every GetProperty or SetProperty, InitTemplateIntOp
 * reads the companion, looks its string up in infoTable and reconfigures this operator, and only
 * then is the inherited read or write run. init, SetAdaptor and SetTarget are forwarded to the
 * companion first, so a subclass must assign templateIntOp and call setInfoTable in its
 * constructor.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.HTTP;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    using System.Collections.Generic;

    public class TemplateStringOpIntOp : TemplateIntOp
    {
        protected TemplateIntOp templateIntOp;
        protected Dictionary<string, Info> infoTable;

        public TemplateStringOpIntOp(int propId, string defaultKey, int defaultDeviceIndex)
            : base(propId, defaultKey, defaultDeviceIndex)
        {
        }

        /// <summary>
        /// One configuration per companion string. The indexer reads and writes ValuesTable, so
        /// reading an index that is missing throws KeyNotFoundException.
        /// </summary>
        public class Info
        {
            public string Key;
            public int DeviceIndex;
            public Dictionary<int, string> ValuesTable;

            public Info(string key, int deviceIndex)
                : this(key, deviceIndex, new Dictionary<int, string>())
            {
            }

            public Info(string key, int deviceIndex, Dictionary<int, string> valuesTable)
            {
                Key = key;
                DeviceIndex = deviceIndex;
                ValuesTable = valuesTable;
            }

            public string this[int index]
            {
                get
                {
                    return ValuesTable[index];
                }
                set
                {
                    ValuesTable[index] = value;
                }
            }
        }

        public override int init(String modelName, int propID)
        {
            templateIntOp.init(modelName, propID);
            return base.init(modelName, propID);
        }

        public override void SetAdaptor(Adaptor adaptor)
        {
            templateIntOp.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);
        }

        public override void SetTarget(Target target)
        {
            templateIntOp.SetTarget(target);
            base.SetTarget(target);
        }

        public void setInfoTable(Dictionary<string, Info> it)
        {
            infoTable = it;
        }

        /// <summary>
        /// Returns the companion's error unchanged, or OP_UNEXPECTED_RESPONSE when its string is
        /// null or not in infoTable. On success, the returned result is the companion's own reply,
        /// and this operator now uses the matched key, device index and values.
        /// </summary>
        public virtual RequestResult InitTemplateIntOp(object idparam)
        {
            RequestResult requestResult = templateIntOp.GetProperty(idparam);
            if (!requestResult.isError())
            {
                Info info = null;
                if (requestResult.StringValue != null && infoTable.TryGetValue(requestResult.StringValue, out info))
                {
                    setValuesTable(info.ValuesTable);
                    SetKey(info.Key);
                    setDeviceIndex(info.DeviceIndex);
                }
                else
                {
                    requestResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                }
            }
            return requestResult;
        }

        public override RequestResult GetProperty(object idparam)
        {
            RequestResult requestResult = InitTemplateIntOp(idparam);
            if (!requestResult.isError())
                requestResult = base.GetProperty(idparam);
            return requestResult;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            RequestResult requestResult = InitTemplateIntOp(idparam);
            if (!requestResult.isError())
                requestResult = base.SetProperty(idparam, value);
            return requestResult;
        }
    }

}
