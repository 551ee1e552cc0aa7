/*
 * Adds the option-kit calls and their response types to the partial device_information client and
 * interface. Each call builds its SoapRequest through Request, which carries the service's prefix,
 * namespace, operation name and the UserToken's token. Invoke then reads the reply into the
 * response type named by the call.
 */
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation
{
    /// <summary>
    /// Client of the device's device_information web service (/ws/km-wsdl/information/device_information):
    /// the option kits the device's boards support and its memory devices. The login token goes in
    /// the SOAP header.
    /// </summary>
    /// <summary>
    /// The device_information calls of the option kits (080's SoapOptionKitService): the option kits
    /// the device's boards support and its memory devices.
    /// </summary>
    public partial interface IDeviceInformationService
    {
        get_device_functionality_informationResponse get_device_functionality_information(get_device_functionality_informationRequest get_device_functionality_informationRequest);
        get_device_constitution_informationResponse get_device_constitution_information(get_device_constitution_informationRequest get_device_constitution_informationRequest);
    }

    public partial class DeviceInformationService
    {
        /// <summary>
        /// Shared by both calls so that they send the same prefix, namespace and token as
        /// get_device_identification_information. With UserToken unset, the token passed is null.
        /// </summary>
        private SoapRequest Request(string operation)
        {
            return new SoapRequest(prefix, operation, @namespace, UserToken == null ? null : UserToken.token);
        }

        public get_device_functionality_informationResponse get_device_functionality_information(get_device_functionality_informationRequest get_device_functionality_informationRequest)
        {
            // Invoke returns an object, so the cast relies on the Type argument naming this same
            // response class.
            return (get_device_functionality_informationResponse)Invoke(Request("get_device_functionality_information"), typeof(get_device_functionality_informationResponse));
        }

        public get_device_constitution_informationResponse get_device_constitution_information(get_device_constitution_informationRequest get_device_constitution_informationRequest)
        {
            return (get_device_constitution_informationResponse)Invoke(Request("get_device_constitution_information"), typeof(get_device_constitution_informationResponse));
        }
    }

    public enum MEMORY_DEVICE_TYPE
    {
        HDD,
        SDD,
        SD_CARD
    }

    /// <summary>A kit the device's boards support, by its name (OPTION_KIT_TYPE_STRING).</summary>
    public class OPTION_KIT_INFORMATION_ENTRY
    {
        public string type { get; set; }
    }

    public class FUNCTIONALITY_INFORMATION_ENTRY
    {
        /// <summary>
        /// XmlElement makes each array item a repeated option_kit_information element directly
        /// under information, with no wrapping array element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("option_kit_information")]
        public OPTION_KIT_INFORMATION_ENTRY[] option_kit_information { get; set; }
    }

    public class MEMORY_DEVICE_INFORMATION_ENTRY
    {
        public MEMORY_DEVICE_TYPE type { get; set; }
    }

    public class CONSTITUTION_INFORMATION_ENTRY
    {
        /// <summary>
        /// As with option_kit_information, each memory device is a repeated element directly under
        /// information.
        /// </summary>
        [System.Xml.Serialization.XmlElement("memory_device_information")]
        public MEMORY_DEVICE_INFORMATION_ENTRY[] memory_device_information { get; set; }
    }

    public class get_device_functionality_informationRequest { }
    public class get_device_functionality_informationResponse
    {
        /// <summary>
        /// This uses the RESULT_CODE_TYPE where OK equals SUCCESS, so a check against either name
        /// matches the same reply.
        /// </summary>
        public RESULT_CODE_TYPE result { get; set; }
        public FUNCTIONALITY_INFORMATION_ENTRY information { get; set; }
    }
    public class get_device_constitution_informationRequest { }
    public class get_device_constitution_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public CONSTITUTION_INFORMATION_ENTRY information { get; set; }
    }
}
