/*
 * Reads and writes the device's default agent setting as an integer-valued operator and trims its
 * list of selectable agents to what the device supports. init prepares three helper operators for
 * hard disk, RAM disk mode and SD card total. InitPropertyParams then queries the device and
 * removes valuesTable entries for the internet browser, fax and accessibility fax, custom box and
 * job box when the matching feature is missing. GetProperty and SetProperty pick one of two device
 * keys from logicType and then hand over to the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Fenvevo.SMS.Logger;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Description of Operator implementation for a series of Objects.
    /// DefaultAgentOp - Class repersenting an operator for setting default agent
    /// </summary>
    public class DefaultAgentOp : TemplateIntAutoLoadOp
    {
        #region ===================================================================================== Constants
        //Constants
        private const int browserOn = 1;
        private const int browserOff = 0;

        /// <summary>
        /// Key queried during InitPropertyParams; an answer of 0 means no internet browser.
        /// </summary>
        private const string internetBrowserKey = "kmPanellwebBrowserSetting";

        /// <summary>
        /// Keys in valuesTable for the selectable agents that InitPropertyParams may remove.
        /// </summary>
        private const int CUSTOM_BOX_INDEX = 4, JOB_BOX_INDEX = 15, INTERNET_BROWSER_INDEX = 10, FAX_INDEX = 11, UNIVERSAL_FAX_INDEX = 12;
        #endregion ==============================================================================================

        #region ===================================================================================== Fields
        private readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Index 0 is used unless logicType is 2, which selects index 1.
        /// </summary>
        private string[] keys;

        /// <summary>
        /// Helper operators whose results decide whether the custom box and job box agents stay
        /// available; InitPropertyParams gives them this operator's adaptor and target.
        /// </summary>
        HardDiskOp hardDiskOp = new HardDiskOp();
        RAMDiskModeOp ramDiskMode = new RAMDiskModeOp();
        SDCardTotalOp sdCardTotalOp = new SDCardTotalOp();

        #endregion ==============================================================================================

        #region ===================================================================================== Constructors
        /// <summary>
        ///  Constructs new object.
        /// </summary>
        public DefaultAgentOp():base(5087, "", 1, 2104262)
        {
            keys = new String[]{"kcprtDefaultAgent","kmGrowthModelDeviceConfigCommonDefaultAgent"};
        }
        #endregion =============================================================================================

        #region ===================================================================================== Methods
        public override int init(string modelName, int propID)
        {
            // The helpers are initialised with their own property ids before the base init runs
            // for this operator.
            hardDiskOp.init(modelName, 5011);
            ramDiskMode.init(modelName, 5085);
            sdCardTotalOp.init(modelName, 5182);
            return base.init (modelName, propID);
        }

        protected override void InitPropertyParams(object idparam)
		{
			base.InitPropertyParams(idparam);
			// data stays null if the query returns nothing, so a non-error result with no data
			// leaves the browser entry in place.
			ContextData data = null;
			RequestResult res;
			res=sendMessage(ref data,internetBrowserKey,1,null,(Hashtable)idparam,target,null);
            log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() {0}", "Check if Internet browser supported"));
			// Either an error result or a first integer of 0 removes the browser entry; otherwise
			// it is kept.
			if((res != null && res.isError()) || (data != null && 0==data.getIntegerAt(0)))
            {
                log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() {0}", "Internet browser not supported"));
				valuesTable.Remove(INTERNET_BROWSER_INDEX);
            }
            log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() {0}", "Check if Internet FAX/Accessibility FAX supported"));
            // The fax query is skipped when both fax entries are already absent.
            if (valuesTable.ContainsKey(FAX_INDEX) || valuesTable.ContainsKey(UNIVERSAL_FAX_INDEX))
            {
                // data is reset so the browser response cannot be read as the fax firmware answer.
                data = null;
                res = sendMessage(ref data, "kmFaxApliFirmwareVersion", 4, null, (Hashtable)idparam, target, null);

                // An error or an empty firmware version string removes both fax entries together.
                if ((res != null && res.isError()) || (data != null && String.IsNullOrEmpty(data.getStringAt(0))))
                {
                    log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() {0}", "FAX/Accessibility FAX not supported"));
                    valuesTable.Remove(FAX_INDEX);
                    valuesTable.Remove(UNIVERSAL_FAX_INDEX);                    
                }
            }
            log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() {0}", "Check if Custom box and Job box supported"));
            if (valuesTable.ContainsKey(CUSTOM_BOX_INDEX) || valuesTable.ContainsKey(JOB_BOX_INDEX))
            {
                // The helpers get this operator's adaptor and target so their queries reach the
                // same device.
                hardDiskOp.SetAdaptor(adaptor);
                hardDiskOp.SetTarget(target);

                ramDiskMode.SetAdaptor(adaptor);
                ramDiskMode.SetTarget(target);

                sdCardTotalOp.SetAdaptor(adaptor);
                sdCardTotalOp.SetTarget(target);

                RequestResult hardDiskResult = hardDiskOp.GetProperty(idparam);
                // A failed or missing result becomes null, and each check below treats null as
                // unsupported.
                object hardDiskValue = (hardDiskResult != null && !hardDiskResult.isError()) ? hardDiskResult.getValue() : null;

                // Custom box needs a hard disk: null or the text No removes it.
                if (hardDiskValue == null || hardDiskValue.ToString().Equals("No"))
                {
                    log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() {0}", "Custom box not supported"));
                    valuesTable.Remove(CUSTOM_BOX_INDEX);
                }

                RequestResult ramDiskModeResult = ramDiskMode.GetProperty(idparam);
                object ramDiskModeValue = (ramDiskModeResult != null && !ramDiskModeResult.isError()) ? ramDiskModeResult.getValue() : null;

                RequestResult sdCardTotalResult = sdCardTotalOp.GetProperty(idparam);
                object sdCardTotalValue = (sdCardTotalResult != null && !sdCardTotalResult.isError()) ? sdCardTotalResult.getValue() : null;
                log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() isSDValueAvaliable = {0}", sdCardTotalValue));
                log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() isRamDiskModeValueAvaliable = {0}", ramDiskModeValue));
                log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() ishardDiskValueAvaliable = {0}", hardDiskValue));
                // Any null value removes the job box. Otherwise, by operator precedence, it is
                // removed only when the SD total is -1, the RAM disk mode is 2 and the hard disk
                // reads No; the != 0 test adds nothing once == -1 holds. For example -1, 2, No
                // removes it, while -1, 1, No keeps it. Non-null values are unboxed as int.
                if (sdCardTotalValue == null || ramDiskModeValue == null || hardDiskValue == null ||
                   ( ((int)sdCardTotalValue != 0) && ((int)sdCardTotalValue == -1 && (int)ramDiskModeValue == 2)) && hardDiskValue.ToString().Equals("No"))
                {
                    log.Debug(String.Format("DefaultAgentOp.InitPropertyParams() {0}", "Job box not supported"));
                    valuesTable.Remove(JOB_BOX_INDEX);
                }
            }
        }
        
        /// <summary>
        /// To get the default agent 
        /// </summary>
        /// <param name="idparam">id parameter</param>
        /// <returns>a RequestResult object</returns>
        public override RequestResult GetProperty(Object idparam)
        {
            // The key is set on operator state right before delegating, so the base call reads the
            // key chosen here: logicType 2 gives kmGrowthModelDeviceConfigCommonDefaultAgent, and
            // any other value gives kcprtDefaultAgent.
            if(logicType == 2)
            {
                SetKey(keys[1]);
            }
            else
            {
                SetKey(keys[0]);
            }   
            return base.GetProperty(idparam);
        }
        
        /// <summary>
        /// To set default agent for this property
        /// </summary>
        /// <param name="idparam">id parameter</param>
        /// <param name="value">indicate the value to be set</param>
        /// <returns>a RequestResult object</returns>
        public override RequestResult SetProperty(Object idparam, Object value)
        {
            // Uses the same key choice as GetProperty, so reads and writes address the same device
            // key.
            if(logicType == 2)
            {
                SetKey(keys[1]);
            }
            else
            {
                SetKey(keys[0]);
            }
            return base.SetProperty(idparam, value);
        }
        #endregion ==============================================================================================
    }
}
