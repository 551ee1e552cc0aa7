/*
 * Translates between the device's integer bitmask of target job types and a list of target names.
 * init first reads the device's supported target strings through a helper operator and sets the
 * allowed range to 0 up to the sum of their flags. GetProperty splits the stored integer into enum
 * member names. SetProperty adds named members back into one integer before passing it to the base
 * write. The helper must be initialized before the maximum is computed, which is why init calls
 * them in that order.
 */
using System;
using System.Collections;
using Fenvevo.Core.Parsers.Functions;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
    public class StoringSentDocTargetJobTypeOp : TemplateIntOp {
        /// <summary>
        /// Display strings as they appear in the supported-target list. GetTargetJopType maps them
        /// to flags.
        /// </summary>
        private const string TARGETJOBTYPE_FAX_ = "Fax";
        private const string TARGETJOBTYPE_SMB_ = "SMB";
        private const string TARGETJOBTYPE_FTP_ = "FTP";
        private const string TARGETJOBTYPE_EMAIL_ = "E-mail";
        private const string TARGETJOBTYPE_IFAX_VIA_SERVER_ON_ = "i-FAX (Via server - On)";
        private const string TARGETJOBTYPE_IFAX_VIA_SERVER_OFF_ = "i-FAX (Via server - Off)";

        /// <summary>
        /// Each member is a separate power of two, so a set of targets is their sum. For example,
        /// FAX plus FTP is 1 + 4 = 5.
        /// </summary>
        [Flags]
        private enum TargetJobTypes {
            EMPTY = 0,
            FAX = 1,
            SMB = 2,
            FTP = 4,
            EMAIL = 8,
            IFAX_VIA_SERVER_ON = 16,
            IFAX_VIA_SERVER_OFF = 32,
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any unlisted string maps to EMPTY (0) and adds
        /// nothing.
        /// </summary>
        private StoringSentDocTargetJobTypeOp.TargetJobTypes GetTargetJopType(string type) {
            StoringSentDocTargetJobTypeOp.TargetJobTypes ret = TargetJobTypes.EMPTY;

            switch (type) {
                case TARGETJOBTYPE_FAX_:
                    ret = TargetJobTypes.FAX;
                    break;
                case TARGETJOBTYPE_SMB_:
                    ret = TargetJobTypes.SMB;
                    break;
                case TARGETJOBTYPE_FTP_:
                    ret = TargetJobTypes.FTP;
                    break;
                case TARGETJOBTYPE_EMAIL_:
                    ret = TargetJobTypes.EMAIL;
                    break;
                case TARGETJOBTYPE_IFAX_VIA_SERVER_ON_:
                    ret = TargetJobTypes.IFAX_VIA_SERVER_ON;
                    break;
                case TARGETJOBTYPE_IFAX_VIA_SERVER_OFF_:
                    ret = TargetJobTypes.IFAX_VIA_SERVER_OFF;
                    break;
                default:
                    ret = TargetJobTypes.EMPTY;
                    break;
            }

            return ret;
        }


        /// <summary>
        /// Reads the list of supported target strings that is used to compute the maximum.
        /// </summary>
        UiSupportedParameterOp parametOp = new UiSupportedParameterOp();

        log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        public StoringSentDocTargetJobTypeOp()
            : base(6751, "kmStoreSendingOriginalImageTargetJobType", 0) { }

        /// <summary>
        /// For example, a supported list of "Fax" and "E-mail" gives a maximum of 1 + 8 = 9. A null
        /// result or an empty list leaves the maximum at 0.
        /// </summary>
        private void SetMaxValue() {
            parametOp.SetPropertyID(0x00201C4A);
            RequestResult errorResult = parametOp.GetProperty(null);

            int maxValue = 0;
            if (errorResult != null) {
                ArrayList list = errorResult.VectorValue;

                if (list != null && list.Count > 0) {
                    foreach (string target in list) {
                        // The string is converted to a flag and back through its name, so the
                        // value added is the flag itself. Values are summed, not OR-ed, so a
                        // duplicate entry counts twice.
                        maxValue += (int)Enum.Parse(typeof(StoringSentDocTargetJobTypeOp.TargetJobTypes), this.GetTargetJopType(target).ToString(), true);
                    }
                }
            }

            this.setMax(maxValue);
        }

        public override int init(string modelName, int propID) {
            // Must come before SetMaxValue, which reads through parametOp.
            this.parametOp.init(modelName, propID);

            this.setMin(0);
            this.SetMaxValue();

            // The base init runs after the minimum and maximum are set.
            return base.init(modelName, propID);
        }

        public override RequestResult GetProperty(object idparam) {
            RequestResult result = base.GetProperty(idparam);

            // A null or error result is passed through unchanged.
            if (result == null || result.isError()) return result;

            RequestResult bitWiseResult = null;
            object intValue = result.getValue();
            // If the value is not an int, bitWiseResult stays null and null is returned.
            if (intValue != null && intValue is int) {
                ArrayList returnValue = new ArrayList();

                // Each set bit adds its enum member name, not the display string. For example, 9
                // gives "FAX" and "EMAIL".
                if ((((int)intValue) & (int)TargetJobTypes.FAX) > 0)
                    returnValue.Add(Enum.GetName(typeof(StoringSentDocTargetJobTypeOp.TargetJobTypes), TargetJobTypes.FAX));

                if ((((int)intValue) & (int)TargetJobTypes.SMB) > 0)
                    returnValue.Add(Enum.GetName(typeof(StoringSentDocTargetJobTypeOp.TargetJobTypes), TargetJobTypes.SMB));

                if ((((int)intValue) & (int)TargetJobTypes.FTP) > 0)
                    returnValue.Add(Enum.GetName(typeof(StoringSentDocTargetJobTypeOp.TargetJobTypes), TargetJobTypes.FTP));

                if ((((int)intValue) & (int)TargetJobTypes.EMAIL) > 0)
                    returnValue.Add(Enum.GetName(typeof(StoringSentDocTargetJobTypeOp.TargetJobTypes), TargetJobTypes.EMAIL));

                if ((((int)intValue) & (int)TargetJobTypes.IFAX_VIA_SERVER_ON) > 0)
                    returnValue.Add(Enum.GetName(typeof(StoringSentDocTargetJobTypeOp.TargetJobTypes), TargetJobTypes.IFAX_VIA_SERVER_ON));

                if ((((int)intValue) & (int)TargetJobTypes.IFAX_VIA_SERVER_OFF) > 0)
                    returnValue.Add(Enum.GetName(typeof(StoringSentDocTargetJobTypeOp.TargetJobTypes), TargetJobTypes.IFAX_VIA_SERVER_OFF));

                foreach (string str in returnValue)
                    this.log.DebugFormat("StoringSentDocTargetJobTypeOp.GetProperty: {0}", str);

                bitWiseResult = new RequestResult(returnValue);
            }

            return bitWiseResult;
        }

        public override RequestResult SetProperty(object idparam, object value) {
            if (value is ArrayList)
                foreach (object o in (value as ArrayList))
                    this.log.DebugFormat("StoringSentDocTargetJobTypeOp.SetProperty: {0}", o);

            int intValue = 0;

            if (value != null) {
                ArrayList listBox = value as ArrayList;

                if (listBox != null && listBox.Count > 0) {
                    foreach (string target in listBox) {
                        // Elements must be exact enum member names such as "FAX" or "EMAIL".
                        // Parsing is case-sensitive, and an unknown name throws ArgumentException.
                        // For example, "FAX" and "EMAIL" give 9. A null or empty list gives 0.
                        intValue += (int)Enum.Parse(typeof(StoringSentDocTargetJobTypeOp.TargetJobTypes), target);
                    }
                }
            }

            this.log.DebugFormat("StoringSentDocTargetJobTypeOp.SetProperty intValue : {0}", intValue);

            // The list is replaced by its integer sum before the base write.
            return base.SetProperty(idparam, intValue);
        }
    }

    /// <summary>
    /// Fixed-ID integer operator whose values are mapped through On1Off0Enum.
    /// </summary>
    public class MPTrayEmptyOp : TemplateIntOp {
        public MPTrayEmptyOp() :
            base(5128, "kcprtMpTrayEmpty", 1, typeof(On1Off0Enum)) { }
    }
}
