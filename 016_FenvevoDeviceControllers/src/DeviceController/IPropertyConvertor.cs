namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Converts a property between its web-service value object and the value the screens use.
    /// </summary>
    internal interface IPropertyConvertor
    {
        void Initialize(System.Xml.XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty);
        object Vo2Ui(object value);
        object Ui2Vo(object value);
    }
}
