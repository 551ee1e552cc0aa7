namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Operador para tratar a unidade de medida do tamanho customizado.
    /// </summary>
    public class CustomSizeUnitOp: TemplateIntArrayOp
    {
        public CustomSizeUnitOp(): base(5411
            , "kmprnCustomMediaSizeUnit", 1, typeof(CustomSizeUnit)) { }
    }
}
