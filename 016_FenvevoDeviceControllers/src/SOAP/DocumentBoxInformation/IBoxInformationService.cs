/*
 * Contract for asking a device which document box types it offers; BoxInformationService
 * implements it, passing Timeout and Url through to its base client.
 */
namespace Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation
{
    using Fenvevo.Device.Controllers.SOAP.Authentication;

    public interface IBoxInformationService
    {
        USERTOKEN_ENTRY UserToken { get; set; }

        int Timeout { get; set; }

        string Url { get; set; }
        
        /// <summary>
        /// The response holds a result code and an array of the available box types.
        /// </summary>
        get_available_box_typeResponse get_available_box_type(get_available_box_typeRequest get_available_box_typeRequest);
    }
}
