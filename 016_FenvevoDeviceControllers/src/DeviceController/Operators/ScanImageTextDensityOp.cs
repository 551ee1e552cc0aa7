using Fenvevo.Core.DevicePropertiesModel;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Text density, property 6110, read at SNMP index 2 with the same trailing 3 as ScanExpOp.
    /// </summary>
    public class ScanImageTextDensityOp : TemplateIntOp
    {
        public ScanImageTextDensityOp()
            : base(6110, "kmscnImageTypeDensity", 3)
        {
            //snmp index
            setSnmpIndex(2);
            // 다른 GOLD 프로파일의 범위는 -4~4이지만, 3.33버전 tcp 프로파일은 범위가 -3~3
            setMin(-3);
            setMax(3);
        }
    }
}
