/*
 * Integer fax setting on the master fax index, with its values translated through On3Off4Enum.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class Fax2In1PrintOp : TemplateIntOp
  {
    public Fax2In1PrintOp()
      : base( 6163, "kmFaxIncome2in1Mode", (int)FaxCommonIndex.MASTER_INDEX,typeof(On3Off4Enum))
    {
    }
  }
}
