namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>Positions of the values in a device's reply (ContextData).</summary>
    public enum INDEX
    {
        INDEX_0 = 0,
        INDEX_1 = 1,
        INDEX_2 = 2,
        INDEX_3 = 3,
    }

    /// <summary>What an operator's message does: read (TYPE_GET) or write a value (TYPE_VALUE).</summary>
    public enum OperateType
    {
        TYPE_GET = AdaptorMessage.GET,
        TYPE_VALUE = AdaptorMessage.SET,
    }
}
