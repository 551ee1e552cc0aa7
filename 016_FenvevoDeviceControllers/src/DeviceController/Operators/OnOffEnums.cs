namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    // On/off values of device settings as the MIB codes them; an operator turns the code into the
    // name ("On", "Off") and back.

    public enum On1Off0Enum : int
    {
        Off = 0,
        On = 1
    }

    public enum On0Off1Enum : int
    {
        On = 0,
        Off = 1
    }

    public enum On2Off1Enum : int
    {
        Off = 1,
        On = 2
    }

    public enum On3Off4Enum : int
    {
        On = 3,
        Off = 4
    }

    public enum ON3OFF4 : int
    {
        ON = 3,
        OFF = 4
    }
}
