/*
 * Wraps the keyboard buzzer property in a TemplateBuzzerOp, giving the base property ID 5130, the
 * value 6 and the on/off enum type. Its init and GetProperty overrides hand all the work to the
 * base and only log the resulting state before returning the base's result unchanged.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    //按键蜂鸣声 ID = 0x140A
    public class BuzzerKeyboardOp :TemplateBuzzerOp
    {
        public BuzzerKeyboardOp()
            :base(5130, 6, typeof(On1Off0Enum))
        {
            ar.Debug("BuzzerKeyboardOp created.");
        }

        public override int init(String modelName, int propID)
        {
            // The base runs first, so the flags and logicType logged below show the state after
            // base initialization.
            int r = base.init(modelName, propID);
            ar.Debug("BuzzerKeyboardOp Init modelName = "+modelName+"  propID = "+propID);
            ar.Debug("BuzzerKeyboardOp Init isWritable = "+isWritable+"  is_Valid = "+is_Valid);
            ar.Debug("BuzzerKeyboardOp Init AllowSet = " + AllowSet + "  AllowGet = " + AllowGet);
            ar.Debug("BuzzerKeyboardOp Init logicType = " + logicType);
            return r;
        }

        public override RequestResult GetProperty(Object idparam)
        {
            ar.Debug("BuzzerKeyboardOp GetProperty start");
            RequestResult result = base.GetProperty(idparam);
            ar.Debug("BuzzerKeyboardOp GetProperty modelName = " + modelName + "  propID = " + propID);
            ar.Debug("BuzzerKeyboardOp GetProperty isWritable = " + isWritable + "  is_Valid = " + is_Valid);
            ar.Debug("BuzzerKeyboardOp GetProperty AllowSet = " + AllowSet + "  AllowGet = " + AllowGet);
            // A null result is logged rather than read, so this logging never dereferences null.
            if (result == null) ar.Debug("BuzzerKeyboardOp GetProperty result is Null");
            else
            {
                ar.Debug("BuzzerKeyboardOp GetProperty result.getValue() = " + result.getValue());
                ar.Debug("BuzzerKeyboardOp GetProperty result.getError() = " + result.getError());
            }
            return result;
        }
    }
}
