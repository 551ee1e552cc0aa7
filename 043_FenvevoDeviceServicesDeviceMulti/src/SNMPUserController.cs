namespace Fenvevo.Device.Controllers.UserController.SNMP
{
    /// <summary>
    /// A user controller that reads the user table over SNMP, which carries no passwords (the
    /// user-list service warns of that when it reads a source through one). 071's
    /// UserController.GetController reads users through the user_list web service only and makes
    /// none of these, so no source device is read through one.
    /// </summary>
    public abstract class SNMPUserController
    {
    }
}
