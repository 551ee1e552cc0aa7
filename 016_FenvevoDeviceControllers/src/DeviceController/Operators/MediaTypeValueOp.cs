using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Operador para tratar o tipo de mídia do dispositivo.
    /// </summary>
    internal class MediaTypeValueOp: TemplateIntArrayOp
    {
        /// <summary>
        /// Construtor da classe
        /// </summary>
        public MediaTypeValueOp()
            : base(5509, "kcprtMediaTypeValue", 1)
        { }

        /// <summary>
        /// Reads the per-tray media type values; InputMediaTypeOp compares their count with the
        /// media names to detect Rough support.
        /// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            return base.GetProperty(idparam);
        }
    }
}
