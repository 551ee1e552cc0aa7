// The counter_information contract types that the Counters proxy uses and that no file in the build
// declares, written from their use: the counter kinds a get_counter request names (the parts of
// the ALL_COUNTER_ENTRY it answers).
namespace Fenvevo.Device.Controllers.SOAP.Counters {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/ws/km-wsdl/log/counter_information")]
    public enum COUNTER_TYPE {
        ALL,
        ACCOUNTING,
        DEVICE_LIFE,
    }
}
