/*
 * Maps server certificate verification levels between device values and UI labels, where each
 * level's label adds one more check to the label of the level below. Vo2Ui matches the value's
 * string form against the level names and Ui2Vo matches exact labels, so the label constants form
 * the shared vocabulary for both directions. Initialize does nothing, so the converter keeps no
 * per-property state. A null input becomes "None" in one direction and NONE in the other.
 */
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;
using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// This is used to convert Value Object values into UI Object.
    /// </summary>
    class CertificateAutoVerificationConvertor : IPropertyConvertor
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// These labels must match the UI text exactly, since Ui2Vo compares them with
        /// case-sensitive string equality.
        /// </summary>
        private const string uiLevel1 = "Validity period";
        private const string uiLevel2 = "Validity period+Server identity";
        private const string uiLevel3 = "Validity period+Server identity+Chain";
        private const string uiLevel4 = "Validity period+Server identity+Chain+Revocation";
        private const string uiNONE = "None";

        /// <summary>
        /// These match the enum member names as ToString gives them, which is how Vo2Ui recognises
        /// the incoming value.
        /// </summary>
        private const string voLevel1 = "LEVEL_1";
        private const string voLevel2 = "LEVEL_2";
        private const string voLevel3 = "LEVEL_3";
        private const string voLevel4 = "LEVEL_4";
        private const string voLevel0 = "LEVEL_0";

        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {

        }


        public object Vo2Ui(object value)
        {
            string uiReturnt = "";
            if (value == null)
            {
                Log.Debug("FaxPaperSource(): Returned Value == null!");

                // A null device value is shown as "None" instead of being passed on as null.
                return uiReturnt = uiNONE;
            }

            try
            {
                Log.Debug("CertificateAutoVerificationConvertor Vo2UI.Initialize()");

                if (value != null)
                {

                    // Both LEVEL_0 and NONE show as "None"; any other string matches no case and
                    // returns an empty string.
                    switch (value.ToString())
                    {



                        case voLevel0:
                        case "NONE":
                            uiReturnt = uiNONE;
                            break;
                        case voLevel1:
                            uiReturnt = uiLevel1;
                            break;

                        case voLevel2:
                            uiReturnt = uiLevel2;
                            break;
                        case voLevel3:
                            uiReturnt = uiLevel3;
                            break;
                        case voLevel4:
                            uiReturnt = uiLevel4;
                            break;

                    }
                }

            }
            catch (Exception ex)
            {
                // After a logged exception the method still returns whatever label was set before
                // the failure, which is an empty string.
                Log.Error("CertificateAutoVerificationConvertor Vo2UI.Initialize(): Exception caught while converting CertificateAutoVerificationConvertor:", ex);

            }

            return uiReturnt;
        }


        public object Ui2Vo(object value)
        {
            // NONE is the starting result, so null input, an unknown label or a failure during
            // conversion all yield NONE.
            SERVER_CERTIFICATION_TYPE voReturn = SERVER_CERTIFICATION_TYPE.NONE;

            if (value == null)
            {
                Log.Debug("FaxPaperSource(): Returned Value == null!");


                voReturn = SERVER_CERTIFICATION_TYPE.NONE;
                return voReturn;
            }

            try
            {
                if (value != null)
                {
                    Log.Debug("CertificateAutoVerificationConvertor UI2Vo.Initialize()");


                    // Example: "Validity period+Server identity" maps to LEVEL_2. The label must
                    // match exactly, so different spacing or case falls through and leaves NONE.
                    switch (value.ToString())
                    {

                        case uiNONE:
                            voReturn = SERVER_CERTIFICATION_TYPE.NONE;
                            break;
                        case uiLevel1:
                            voReturn = SERVER_CERTIFICATION_TYPE.LEVEL_1;
                            break;

                        case uiLevel2:
                            voReturn = SERVER_CERTIFICATION_TYPE.LEVEL_2;
                            break;
                        case uiLevel3:
                            voReturn = SERVER_CERTIFICATION_TYPE.LEVEL_3;
                            break;
                        case uiLevel4:
                            voReturn = SERVER_CERTIFICATION_TYPE.LEVEL_4;
                            break;

                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error("CertificateAutoVerificationConvertor UI2VO.Initialize(): Exception caught while converting CertificateAutoVerificationConvertor:", ex);

            }


            // Always returns a SERVER_CERTIFICATION_TYPE, never null, unlike Vo2Ui, which can
            // return an empty string.
            return voReturn;
        }
    }
}
