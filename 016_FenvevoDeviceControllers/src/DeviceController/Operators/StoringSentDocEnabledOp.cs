/*
 * Binds property 6750 to an integer operator keyed by kmStoreSendingOriginalImageEnable, passing 0
 * and the on/off enum to the base.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// 获取/设置发送保存文档立即输出属性对象
    /// PropertyID:6750
    /// </summary>
    public class StoringSentDocEnabledOp:TemplateIntOp
    {
        public StoringSentDocEnabledOp()
            : base(6750,"kmStoreSendingOriginalImageEnable",0,typeof(On1Off0Enum))
	    {
	    }

        public override RequestResult GetProperty(object idparam)
        {
            return base.GetProperty(idparam);
        }
    }
}
