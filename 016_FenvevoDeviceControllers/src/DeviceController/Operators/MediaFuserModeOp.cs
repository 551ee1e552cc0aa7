using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  /// <summary>
  /// Implementa la especificación SOAP para la propiedad 
  /// que devuelve la configuración actual del Fuser.
  /// </summary>
  public class MediaFuserModeOp : TemplateMediaOp
  {
    /// <summary>
    /// Reads the fuser mode through the media template, fixed on tray 1.
    /// </summary>
    public MediaFuserModeOp()
      : base( 5502, "kcprtMediaFuserMode", (int)JalrovikPrinterTrayIndex.tray1 )
    {
    }
  }
}
