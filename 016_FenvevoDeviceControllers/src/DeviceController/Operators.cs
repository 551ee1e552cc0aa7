/*
 * Operator classes that read and write single device settings over SNMP or TCP, each tied to one
 * property ID. The hand-written ones build an AdaptorMessage from a key, fixed indexes and the
 * connection parameters in idparam, and send it through the shared context. They then turn the
 * context's error object or returned integer into a RequestResult. Enum-backed operators translate
 * option names to integers and back, so a write answers with the value the device echoes. The
 * remaining operators derive from TemplateIntOp and only set a key, limits, index or value table,
 * or override its value conversion hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.Commands;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController
{
namespace Operators
{
    /// <summary>
    /// Reads and writes the kcprtOverrideA4LTR value as the name of an OverrideA4LTROptions member;
    /// the last device reply stays in cxData for GetOverrideOption to decode.
    /// </summary>
    public class OverrideA4LTROp:OperatorImpl
    {
        private string key = null;
        /// <summary>
        /// Single index appended to the key on every read and write; it is fixed at 1.
        /// </summary>
        private int hrDeviceIndex = 1;
        private ContextData cxData = null;

        public OverrideA4LTROp()
        {
            propID = (int)PropID.ePropKM_OVERRIDE_A4_LETTER;
            key = "kcprtOverrideA4LTR";
        }

        public override string[] GetAdaptorType() 
        {
            return new String[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            // An invalid operator yields null rather than an ErrorResult, so callers must check
            // for null.
            if (!IsValid())
                return null;

            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessageTypeDef.MGS_READ);
            msg.addIndex(hrDeviceIndex);
            msg.setParameter((Hashtable)idparam);

            // The reply replaces cxData before the error is checked; GetOverrideOption reads it
            // only on success.
            cxData = context.sendMessage(adaptor, target, msg);

            ErrorObject error = context.getError();
            
            RequestResult ret;

            if (error.Error)
            {
                ret = new ErrorResult();
                ret.setValue(error);
            }
            else
            {
                ret = new RequestResult();
                // A device value of 0 gives "Off", 1 gives "On", and any other integer gives null,
                // since Enum.GetName returns null for undefined values.
                ret.setValue(this.GetOverrideOption());
            }
            return ret;      
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
                return null;

            RequestResult ret;

            if (!isWritable)
            {
                ret = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return ret;
            }
            
            if (!(value is string))
            {
                ret = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return ret;
            }

            // Parsing happens before any message is sent, so a bad name never reaches the device.
            int intValue = SetOverrideOption((string)value);
            if (intValue == -1)
            {
                ret = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return ret;
            }

            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessageTypeDef.MSG_WRITE);
            msg.addIndex(hrDeviceIndex);
            msg.setParameter((Hashtable)idparam);
            // Worked example: "On" parses to 1, which is written; the reply is then decoded again,
            // so success returns the name the device reports.
            msg.Value = intValue;

            cxData = context.sendMessage(adaptor, target, msg);

            ErrorObject error = context.getError();
            
            if (error.Error)
            {
                ret = new ErrorResult(error);
            }
            else
            {
                ret = new RequestResult(this.GetOverrideOption());
            }
            return ret;      
        }        

        private string GetOverrideOption()
        {
            string option = null;
            int value = cxData.getIntegerAt(0);

            option = Enum.GetName(typeof(OverrideA4LTROptions), value);
            return option;
        }

        private int SetOverrideOption(string value)
        {
            // -1 is the failure sentinel. Enum.Parse is case-sensitive, so "on" or an empty string
            // throws ArgumentException and leaves -1. Numeric strings also parse, so "-1" itself
            // is rejected while "5" is accepted as 5.
            int ret = -1;
            try
            {
                ret = (int)Enum.Parse(typeof(OverrideA4LTROptions), value);
            }
            catch (ArgumentException)
            {}
            return ret;
        }

        public enum OverrideA4LTROptions
        {
            Off = 0,
            On = 1,
        }
    }
}
}
namespace Fenvevo.Device.Controllers.DeviceController
{
namespace Operators
{
    /// <summary>
    /// Same read/write flow as OverrideA4LTROp for the kcprtAutoClearPanelSwitch key, mapping 0 and
    /// 1 to "Off" and "On" through AutoClearPanelOptions.
    /// </summary>
    public class AutoClearPanelSwitchOp:OperatorImpl
    {
        private string key = null;
        private int hrDeviceIndex = 1;
        private ContextData cxData = null;

        public AutoClearPanelSwitchOp()
        {
            propID = (int)PropID.ePropKM_AUTO_CLEAR_TIME_SWITCH;
            key = "kcprtAutoClearPanelSwitch";
        }

        public override string[] GetAdaptorType() 
        {
            return new String[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
                return null;

            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessageTypeDef.MGS_READ);
            msg.addIndex(hrDeviceIndex);
            msg.setParameter((Hashtable)idparam);

            cxData = context.sendMessage(adaptor, target, msg);

            ErrorObject error = context.getError();
            
            RequestResult ret;

            if (error.Error)
            {
                ret = new ErrorResult();
                ret.setValue(error);
            }
            else
            {
                ret = new RequestResult();
                // Undefined device values come back as a null option inside a successful
                // RequestResult.
                ret.setValue(this.GetAutoclearOption());
            }
            return ret;      
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
                return null;

            RequestResult ret;

            // Checks run in the order read-only, type, then name, and each returns its own
            // ErrorResult before any SNMP write.
            if (!isWritable)
            {
                ret = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return ret;
            }
            
            if (!(value is string))
            {
                ret = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return ret;
            }

            int intValue = SetAutoclearOption((string)value);
            if (intValue == -1)
            {
                ret = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return ret;
            }

            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessageTypeDef.MSG_WRITE);
            msg.addIndex(hrDeviceIndex);
            msg.setParameter((Hashtable)idparam);
            msg.Value = intValue;

            cxData = context.sendMessage(adaptor, target, msg);

            ErrorObject error = context.getError();
            
            if (error.Error)
            {
                ret = new ErrorResult(error);
            }
            else
            {
                ret = new RequestResult(this.GetAutoclearOption());
            }
            return ret;      
        }        

        private string GetAutoclearOption()
        {
            string option = null;
            int value = cxData.getIntegerAt(0);

            option = Enum.GetName(typeof(AutoClearPanelOptions), value);
            return option;
        }

        private int SetAutoclearOption(string value)
        {
            int ret = -1;
            try
            {
                // Any ArgumentException leaves -1, which SetProperty turns into
                // OP_INVALID_PARAMETER.
                ret = (int)Enum.Parse(typeof(AutoClearPanelOptions), value);
            }
            catch (ArgumentException)
            {}
            return ret;
        }

        public enum AutoClearPanelOptions
        {
            Off = 0,
            On = 1,
        }

    }
}
}

namespace Fenvevo.Device.Controllers.DeviceController
{
    namespace Operators
    {
        /// <summary>
        /// Scan original size on the kcscnInputCurrentSize key, with TemplateIntOp calling the two
        /// overrides below to convert values.
        /// </summary>
        public class ScanOrigSizeOp : TemplateIntOp
        {
            const string mediaNameKey = "kmMediaName";

            public ScanOrigSizeOp()
                : base((int)PropID.ePropKM_SCAN_ORIGINAL_SIZE
                , "kcscnInputCurrentSize", 3)
            {
                AllowSet = false;              
            }

            protected override void parseSetValue(ref object o)
            {
				// A string paper size name is swapped for the model's paper size code; any other
				// value passes through unchanged.
				if (o is String)
					o = ModelHandler.getModelHandler().getPaperSizeCode(o as String);
			}

            protected override object convertGetValue(int val)
            {
             // Maps the device integer back to a paper size through the shared model handler.
             return ModelHandler.getModelHandler().getPaperSize(val);
            }
          
        }
    }
}

namespace Fenvevo.Device.Controllers.DeviceController
{
namespace Operators
{
    public class ScanImagePhotoDensityOp : TemplateIntOp
    {
        /// <summary>
        /// Photo density setting on the kmscnImageTypeDensity key, bounded through setMin and
        /// setMax on the TemplateIntOp base.
        /// </summary>
        public ScanImagePhotoDensityOp()
            : base((int)PropID.ePropKM_SCAN_IMAGE_PHOTO_DENSITY,
                   "kmscnImageTypeDensity", 3)
        {
            setSnmpIndex(4);            
            // The photo density runs from -3 to 3.
            setMin(-3);
            setMax(3);
        }
    }
}
}

namespace Fenvevo.Device.Controllers.DeviceController
{
namespace Operators
{
    /// <summary>
    /// Sends a fixed command over a raw TCP connection as a write-only action; it defines no
    /// GetProperty override here.
    /// </summary>
    public class CheckDiskOp : OperatorImpl
    {
        public override String[] GetAdaptorType()
        {
            return new String[] { "Tcp" };
        }

        public override int init(string modelName, int propID)
        {
            // Only the model name is kept; propID is ignored and 0 is returned.
            this.modelName = modelName;
            return 0;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            // Unlike the SNMP operators, an invalid operator returns OP_NOT_SUPPORTED instead of
            // null.
            if (!IsValid())
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            // The adaptor comes from the factory rather than the inherited field, and it is opened
            // with connection settings built from the idparam Hashtable.
            ITcpAdaptor adaptor = AdaptorFactory.Instance.GetTcpAdaptor();
            int retval = adaptor.Connect(new TcpParams((Hashtable)idparam));
            if (retval == Operator_Fields.OP_NO_ERROR)
            {
                // The write's result is not inspected, so once connected the method sends the
                // command, disconnects and returns an empty RequestResult.
                adaptor.Write("!R! CDSK;EXIT;");
                adaptor.Disconnect();
            }
            else
            {
                // A failed connect is reported as OP_UNEXPECTED_RESPONSE, not as a timeout.
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return new RequestResult();
        }
    }
}
}

namespace Fenvevo.Device.Controllers.DeviceController
{
    namespace Operators
    {
        /// <summary>
        /// Gloss mode on kcprtMarkerGlossMode, with the values table translating 0 and 1 to "Off"
        /// and "On".
        /// </summary>
        public class PrnGlossModeOp : TemplateIntOp
        {
            public PrnGlossModeOp()
                : base((int)PropID.ePropKM_PRINTER_GLOSS_MODE
                , "kcprtMarkerGlossMode", 1)
            {
                setSnmpIndex(1);

                Dictionary<int, String> valuesTable = new Dictionary<int, string>();

                valuesTable[0] = "Off";
                valuesTable[1] = "On";

                setValuesTable(valuesTable);
            }

            public override RequestResult SetProperty(object idparam, object value)
            {
                //It looks like "High/Low" is wrong API for gloss mode, instead "On/Off" is correct
                if (value.ToString() == "Low")
                {
                    value = "Off";
                }
                else if (value.ToString() == "High")
                {
                    value = "On";
                }
                return base.SetProperty(idparam, value);
            }
        }
    }
}

namespace Fenvevo.Device.Controllers.DeviceController
{
namespace Operators
{
    /// <summary>
    /// Reads and writes the default page orientation on prtInterpreterDefaultOrientation as a
    /// PageOrientationOptions name, routing both replies through ToRequestResult.
    /// </summary>
    public class PageOrientationOp : OperatorImpl
    {
        private string key = null;
        private int hrDeviceIndex = 1;
        /// <summary>
        /// Second index on writes, appended after hrDeviceIndex.
        /// </summary>
        private int prtMarkerIndex = 1;
        private ContextData cxData = null;

        public PageOrientationOp()
        {
            propID = (int)PropID.ePropKM_PRINTER_PAGE_ORIENTATION_DEF;
            key = "prtInterpreterDefaultOrientation";
        }

        public override string[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessageTypeDef.MGS_READ);            
            msg.setParameter((Hashtable) idparam);

            cxData = context.sendMessage(adaptor, target, msg);

            ErrorObject error = context.getError();            
            
            // Reads and writes share one conversion, so both return the device error, the
            // orientation name, or OP_UNEXPECTED_RESPONSE.
            return ToRequestResult(error);
        }

        private RequestResult ToRequestResult(ErrorObject errObj)
        {
            RequestResult ret;

            if (errObj.Error)
                ret = new ErrorResult(errObj);
            else
            {
                var pageOrientation = GetPageOrientation();

                // A null orientation string becomes OP_UNEXPECTED_RESPONSE rather than a
                // successful null result.
                ret = (pageOrientation != null) ? new RequestResult(pageOrientation) : 
                        new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return ret;
        }

        private string GetPageOrientation()
        {
            var value = cxData.getIntegerAt(0);
            return GetEnumString(typeof (PageOrientationOptions), value);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
                return null;

            if (!isWritable)
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);

            // Both names such as "Portrait" and raw integers such as 3 pass this check;
            // ParseEnumValue decides which of them map to a member.
            if (!(value is string) && !(value is int))
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            int intValue = SetPageOrientation(value);
            // -1 from ParseEnumValue marks a value it could not convert.
            if (intValue == -1)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessageTypeDef.MSG_WRITE);
            msg.addIndex(hrDeviceIndex);
            msg.addIndex(prtMarkerIndex);
            msg.setParameter((Hashtable)idparam);
            // The two indexes are appended in the order hrDeviceIndex, then prtMarkerIndex, and
            // both are 1.
            msg.Value = intValue;

            cxData = context.sendMessage(adaptor, target, msg);

            ErrorObject error = context.getError();

            return ToRequestResult(error);
        }        

        private static int SetPageOrientation(object value)
        {
            return ParseEnumValue(typeof(PageOrientationOptions), value);                
        }

        /// <summary>
        /// The device codes are 1, 3 and 4; no member has the value 2.
        /// </summary>
        public enum PageOrientationOptions
        {
            Other = 1,
            Portrait = 3,
            Landscape = 4,
        }
    }
}
}

namespace Fenvevo.Device.Controllers.DeviceController
{
    namespace Operators
    {
        /// <summary>
        /// Default emulation read through TemplateIntOp on the prtChannelDefaultPageDescLangIndex
        /// key, with no extra limits or value table.
        /// </summary>
        public class DefaultEmulationOp : TemplateIntOp
        {
            public DefaultEmulationOp()
                : base((int)PropID.ePropKM_PRINTER_DEFAULT_EMULATION
                , "prtChannelDefaultPageDescLangIndex", 1)
            {                
            }
        }
    }
}
