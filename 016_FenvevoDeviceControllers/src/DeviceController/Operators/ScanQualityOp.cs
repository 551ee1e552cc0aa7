namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// As of Q1P, it is possible to select quality setting based on
    /// scan presets.  These are stored in two differents key values
    /// that change depending on if a preset is selected or not.
    /// This operator is just a hack to deal with this change in
    /// hierarchy model.
    /// </summary>
    public class ScanQualityOp : TemplateIntAutoLoadOp
    {
        private string[] keys = null;

        public ScanQualityOp() : base(6104, "", 3, 2104174)
        {
            keys = new string[] { "kmscnOrigianalQuality", "kmGrowthModelDeviceConfigCommonOrigianalQuality" };
        }

        public override RequestResult SetProperty(System.Object idparam, System.Object value)
        {
            // logicType picks the key: 1 selects the first key with device index 3, and 2 selects
            // the second key with index 1. Any other value goes out of range of keys.
            SetKey(keys[logicType-1]);
            setDeviceIndex((logicType == 1) ? 3 : 1);
            return base.SetProperty(idparam, value);
        }

        public override RequestResult GetProperty(System.Object idparam)
        {
            // The key and index are set again on every call, because logicType may change between
            // calls on the same instance.
            SetKey(keys[logicType-1]);
            setDeviceIndex((logicType == 1) ? 3 : 1);
            return base.GetProperty(idparam);
        }
    }
}
