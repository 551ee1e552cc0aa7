using System.Collections.Generic ;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
  /// <summary>
  /// <para>Purpose : Operator Class for ColurSelection identifier
  /// The class is used to obtain color selection modes for different color mode capable devices.
  /// </para>
  /// </summary>  

  public class ColorSelectionOp : TemplateIntOp {

    public ColorSelectionOp() : base(6113, "kmcpyColorMode", 2) {

		// Raw value 2 has no entry, so only modes 1, 3 and 4 are given display names; other
		// readings are not mapped here.
		Dictionary<int, string> lookUpTable = new Dictionary<int, string>();
      lookUpTable[1] = "Monochrome";
      lookUpTable[3] = "Auto Color";
      lookUpTable[4] = "Full Color";
      setValuesTable(lookUpTable);
    }
  }
}
