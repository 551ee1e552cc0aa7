using System.Collections.Generic ;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
  /// <summary>
  /// <para>Purpose : Operator Class for ScanZoom identifier
  ///                 The class is used to get the Zoom rate for scanned image.
  /// </para>
  /// </summary>  

  public class ScanZoomOp : TemplateIntOp {

    /// <summary>
    /// Only raw values 1 and 2 get display names; any other reading is left to TemplateIntOp with
    /// no entry here.
    /// </summary>
    public ScanZoomOp() : base( 6101, "kmscnDefaultMagnifyMode", 3 ) {

      Dictionary<int, string> lookUpTable = new Dictionary<int, string>();
      lookUpTable[1] = "Auto";
      lookUpTable[2] = "100%";
      setValuesTable(lookUpTable); 
   }

  }
}
