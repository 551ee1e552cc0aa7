/*
 * Converts, in both directions, between the web service's LICENSE_TYPE and the licence state of
 * ApplicationValue. The conversion holds no state, so the single shared Converter instance serves
 * every caller.
 */
using Fenvevo.Device.Controllers.HyPASController.Types;

namespace Fenvevo.Device.Controllers.HyPASController.WSDL.Converters
{
    /// <summary>The web service's licence type and the application's licence state.</summary>
    public sealed class HyPasLicenseStateConverter : IWsdlHyPasValueConverter<ApplicationValue.EState, LICENSE_TYPE>
    {
        /// <summary>
        /// Exposed through the interface type so that callers use the conversion contract rather
        /// than this class.
        /// </summary>
        public static readonly IWsdlHyPasValueConverter<ApplicationValue.EState, LICENSE_TYPE> Converter = new HyPasLicenseStateConverter();

        public ApplicationValue.EState ToDataObject(LICENSE_TYPE entry)
        {
            switch (entry)
            {
                case LICENSE_TYPE.OFFICIAL: return ApplicationValue.EState.Official;
                case LICENSE_TYPE.TRIAL: return ApplicationValue.EState.Demo;
                case LICENSE_TYPE.EXPIRED: return ApplicationValue.EState.eExpired;
                // Any other entry, including NOT_LICENSED, becomes eNotActivated.
                default: return ApplicationValue.EState.eNotActivated;
            }
        }

        public LICENSE_TYPE ToWsdlObject(ApplicationValue.EState value)
        {
            switch (value)
            {
                case ApplicationValue.EState.Official: return LICENSE_TYPE.OFFICIAL;
                case ApplicationValue.EState.Demo: return LICENSE_TYPE.TRIAL;
                case ApplicationValue.EState.eExpired: return LICENSE_TYPE.EXPIRED;
                // Any other state becomes NOT_LICENSED, so a round trip is lossless only for the
                // three states above. For example, eActivated becomes NOT_LICENSED and then
                // converts back as eNotActivated.
                default: return LICENSE_TYPE.NOT_LICENSED;
            }
        }
    }
}
