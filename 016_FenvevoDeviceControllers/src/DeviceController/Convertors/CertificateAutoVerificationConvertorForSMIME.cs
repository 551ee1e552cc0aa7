/*
 * Maps the S/MIME server certificate verification level between SERVER_CERTIFICATION_TYPE names
 * and descriptive UI labels, in both directions. The ten constants form five pairs, from LEVEL_0
 * with "None" up to LEVEL_4 with the label listing all four checks. Each label names the checks
 * added at that level. Initialize keeps nothing, so the result depends only on the value passed. A
 * null value maps to "None" in one direction and to LEVEL_0 in the other.
 */
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using log4net;
using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// CertificateAutoVerificationConvertorForSMIME
    /// 
    /// </summary>
    internal class CertificateAutoVerificationConvertorForSMIME : IPropertyConvertor
    {
        /// <summary>
        /// Data from file that defined access to Log4Net
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(@"fenvevo.log");

        /// <summary>
        /// UI labels; Ui2Vo matches incoming strings against these exact texts, so changing one
        /// changes what the UI must send.
        /// </summary>
        private const String uiLevel1 = "Validity period";
        private const String uiLevel2 = "Validity period+KeyUsage";
        private const String uiLevel3 = "Validity period+KeyUsage+Chain";
        private const String uiLevel4 = "Validity period+KeyUsage+Chain+Revocation";
        private const String uiNONE = "None";
        /// <summary>
        /// Compared with value.ToString(), so they must match the member names of
        /// SERVER_CERTIFICATION_TYPE.
        /// </summary>
        private const String voLevel1 = "LEVEL_1";
        private const String voLevel2 = "LEVEL_2";
        private const String voLevel3 = "LEVEL_3";
        private const String voLevel4 = "LEVEL_4";
        private const String voLevel0 = "LEVEL_0";


        /// <summary>
        /// Initialize convertor
        /// </summary>
        /// <param name="convertorData">Data from configuration file</param>
        /// <param name="torlelinProperty">Property</param>
        public void Initialize(XmlNodeList convertorData,
            DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty)
        {
        }

        /// <summary>
        /// Value object value to UI.
        /// </summary>
        /// <param name="value">Data from PJM-SERVICE/MDS-SERVICE</param>
        /// <returns>UI value</returns>
        public object Vo2Ui(object value)
        {
            // Starts empty, so a value whose text matches none of the five levels comes back as
            // the empty string rather than "None".
            string cerVerificationVo2UI = "";
            if (value == null)
            {
                Log.Debug("FaxPaperSource(): Returned Value == null!");
                return cerVerificationVo2UI = uiNONE;

            }
            try
            {
                Log.Debug("CertificateAutoVerificationConvertor Vo2UI.Initialize()");
                if (value != null)
                {
                    // Works with either the enum or its name as a string, since both give the same
                    // ToString text. For example, LEVEL_2 yields "Validity period+KeyUsage".
                    switch (value.ToString())
                    {
                        case voLevel0:
                            cerVerificationVo2UI = uiNONE;
                            break;
                        case voLevel1:
                            cerVerificationVo2UI = uiLevel1;
                            break;
                        case voLevel2:
                            cerVerificationVo2UI = uiLevel2;
                            break;
                        case voLevel3:
                            cerVerificationVo2UI = uiLevel3;
                            break;
                        case voLevel4:
                            cerVerificationVo2UI = uiLevel4;
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, and the method still returns whatever label was set before
                // it, which may be the empty string.
                Log.Error("CertificateAutoVerificationConvertor Vo2UI.Initialize(): Exception caught while converting CertificateAutoVerificationConvertor:", ex);
            }


            return cerVerificationVo2UI;
        }

        /// <summary>
        /// An UI value
        /// </summary>
        /// <param name="value">UI value</param>
        /// <returns>Value object</returns>
        public object Ui2Vo(object value)
        {
            // LEVEL_0 is the fallback: a null value or an unrecognised label both return it, so
            // this direction never yields an empty result, unlike Vo2Ui.
            SERVER_CERTIFICATION_TYPE cerVerificationUi2VO = SERVER_CERTIFICATION_TYPE.LEVEL_0;
            if (value == null)
            {
                Log.Debug("FaxPaperSource(): Returned Value == null!");
                cerVerificationUi2VO = SERVER_CERTIFICATION_TYPE.LEVEL_0;
                return cerVerificationUi2VO;
            }
            try
            {
                if (value != null)
                {
                    Log.Debug("CertificateAutoVerificationConvertor UI2Vo.Initialize()");
                    // The comparison is exact and case-sensitive. "Validity period+KeyUsage+Chain"
                    // gives LEVEL_3, while the same text with a trailing space falls through to
                    // LEVEL_0.
                    switch (value.ToString())
                    {
                        case uiNONE: //"None"
                            cerVerificationUi2VO = SERVER_CERTIFICATION_TYPE.LEVEL_0;
                            break;
                        case uiLevel1: //"Validity period"
                            cerVerificationUi2VO = SERVER_CERTIFICATION_TYPE.LEVEL_1;
                            break;
                        case uiLevel2: //"Validity period+KeyUsage"
                            cerVerificationUi2VO = SERVER_CERTIFICATION_TYPE.LEVEL_2;
                            break;
                        case uiLevel3: //"Validity period+KeyUsage+Chain"
                            cerVerificationUi2VO = SERVER_CERTIFICATION_TYPE.LEVEL_3;
                            break;
                        case uiLevel4: //"Validity period+KeyUsage+Chain+Revocation"
                            cerVerificationUi2VO = SERVER_CERTIFICATION_TYPE.LEVEL_4;
                            break;
                    }

                }
            }
            catch (Exception ex)
            {

                Log.Error("CertificateAutoVerificationConvertor UI2VO.Initialize(): Exception caught while converting CertificateAutoVerificationConvertor:", ex);
            }
            // The enum is returned boxed as object, not as its name string.
            return cerVerificationUi2VO;
        }
    }
}
