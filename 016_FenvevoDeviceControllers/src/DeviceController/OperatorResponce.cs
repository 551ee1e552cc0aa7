namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>Names of the operator result codes (Operator_Fields), the ErrorString of an ErrorResult.</summary>
    public enum OperatorResponce : int
    {
        NO_ERROR = 0,
        NOT_SUPPORTED = 33693700,
        INVALID_PARAMETER = 33701893,
        NOT_INITIALIZED = 33685510,
        AUTHENTICATION_ERROR = 33718279,
        TIMEOUT = 16912392,
        UNEXPECTED_RESPONSE = 33685513,
        FILE_NOT_FOUND = 16908298,
        INSTANCE_NOT_FOUND = 16908299,
        READ_ONLY = 33685516
    }

    /// <summary>Marks a property of a value object with the id of the operator that reads it.</summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public sealed class OperatorID : System.Attribute
    {
        public OperatorID(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }
    }
}

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// A device's property values, each property marked with its operator's id (OperatorID); the
    /// SNMP controller finds an id by property name through it.
    /// </summary>
    public class DeviceValue
    {
    }
}
