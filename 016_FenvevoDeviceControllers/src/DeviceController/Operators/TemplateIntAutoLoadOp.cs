/*
 * Integer setting whose code-to-label table is reloaded from the device before every get and set.
 * InitPropertyParams asks a UiSupportedParameterOp for property propParamsId and turns its list of
 * strings into the values table, either by list position or through valuesMap.
 */
using System.Collections.Generic;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class TemplateIntAutoLoadOp : TemplateIntOp
    {
        private int propParamsId;

        /// <summary>
        /// Chains to the four-argument constructor, then sets whether list positions number from 0;
        /// the other constructor leaves them starting at 1.
        /// </summary>
        public TemplateIntAutoLoadOp(int propId, string key, int deviceIndex, int propParamsId, bool isStartFromZero):this(propId, key, deviceIndex, propParamsId)
        {
            this.isStartFromZero = isStartFromZero;
        }
        private readonly UiSupportedParameterOp parametOp = new UiSupportedParameterOp();

        /// <summary>
        /// When set, maps each label the device returns to a fixed code; when null, codes come from
        /// list positions.
        /// </summary>
        protected Dictionary<string, int> valuesMap = null;
        protected readonly log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
        private bool isStartFromZero;

        public TemplateIntAutoLoadOp(int propId, string key, int deviceIndex, int propParamsId)
            : base(propId, key, deviceIndex)
        {
            this.propParamsId = propParamsId;
        }

        public override int init(string modelName, int propID)
        {
            this.parametOp.init(modelName, propID);

            return base.init(modelName, propID);
        }

        public override RequestResult GetProperty(object idparam)
        {
            InitPropertyParams(idparam);

            return base.GetProperty(idparam);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            InitPropertyParams(idparam);

            return base.SetProperty(idparam, value);
        }

        protected virtual void InitPropertyParams(object idparam)
        {
            // The property ID is reset on every call, so the helper queries propParamsId rather
            // than the ID given to init.
            parametOp.SetPropertyID(propParamsId);
            RequestResult result = parametOp.GetProperty(idparam);

            // A null result, or a value that is not an ArrayList, leaves the existing values table
            // unchanged.
            if (result != null)
            {
                ArrayList dataList = result.getValue() as ArrayList;

                if (dataList != null)
                {
                    Dictionary<int, string> tableValues = new Dictionary<int, string>();

                    if (this.valuesMap == null)
                    {
                        for (int i = 0; i < dataList.Count; i++)
                        {
							// For example ["Off", "On"] gives {0: Off, 1: On} when starting from
							// zero and {1: Off, 2: On} otherwise.
							if (this.isStartFromZero)
							{
                        		tableValues[i] = (string) dataList[i];
                        		logger.Debug("TemplateIntAutoLoadOp.InitPropertyParams():" + i + " " + tableValues[i]);
							}
							else
							{
								tableValues[i+1] = (string) dataList[i];
								logger.Debug("TemplateIntAutoLoadOp.InitPropertyParams():" + (i+1) + " " + tableValues[(i+1)]);
							}
                        }
                    }
                    else {
                        foreach (string v in dataList)
                        {
                            // Labels missing from valuesMap are dropped, and when two labels share
                            // a code only the first is kept.
                            if (this.valuesMap.ContainsKey(v) && !tableValues.ContainsKey(this.valuesMap[v]))
                            {
                                logger.Debug("TemplateIntAutoLoadOp.InitPropertyParams():" + v + " " + this.valuesMap[v]);
                                tableValues.Add(this.valuesMap[v], v);
                            }
                        }
                    }

                    setValuesTable(tableValues);
                }
            }
        }
    }
}
