namespace Fenvevo.Device.Controllers.DeviceController.Operators {
 /// <summary>
 /// <para>Purpose : Operator Class for Scan image type density identifier
 /// The class is used to obtain the auto density for scanned image.
 /// </para>
 /// </summary>  

 public class  ScanImageAutoDensityOp : TemplateIntOp  {

	 	public ScanImageAutoDensityOp() : base(6107, "kmscnImageTypeDensity", 3) {
		 // Fixes the SNMP index for kmscnImageTypeDensity at 1 for this operator.
		 setSnmpIndex(1);
		 setMin(-3) ;
		 setMax(3) ;
	 }

 }
}
