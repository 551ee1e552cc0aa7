// The AuthenticationAuthorizationSetting contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them).
namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting {

    [System.SerializableAttribute()]
    public enum ACCESS_LEVEL_TYPE {
        ADMINISTRATOR,
        USER,
    }

    [System.SerializableAttribute()]
    public enum AUTHENTICATION_MODE_TYPE {
    }

    [System.SerializableAttribute()]
    public enum ICON_TYPE {
    }

    [System.SerializableAttribute()]
    public class JOB_AUTHORIZATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum ON_OFF_TYPE {
        OFF,
        ON,
    }
}
