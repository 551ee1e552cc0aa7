/*
 * Defines three firmware-version operators that differ only in the firmware type given to
 * FirmwareInfoOp and in their property id. Two use the base lookup unchanged, and one overrides
 * how the version is picked from the base's two replies.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class Duplexdp1FirmwareOp : FirmwareInfoOp
    {
        public Duplexdp1FirmwareOp()
            : base(FWTYPE_DUPLEX_DP1)
        {
            propID = 5309;
        }

        /// <summary>
        /// Returns the firmware version of the first attachment with id 14 or 48,
        /// truncated at the first null character.
        /// </summary>
        protected override string GetFirmwareVersion()
        {
            // cxDataArray[0] holds the attachment ids and cxDataArray[1] the version strings,
            // paired by position. If their index lists differ in length the entries cannot be
            // paired, so null is returned.
            if (cxDataArray[0].SubList.Count != cxDataArray[1].SubList.Count)
                return null;

            System.Collections.ArrayList subList = cxDataArray[0].IntegerList;
            System.Collections.ArrayList firmwareVersion = cxDataArray[1].StringList;
            string ImageProcessorVersion = null;
            // The first entry whose id matches either duplex type wins; when both types are
            // present, the earlier one decides.
            for (int i = 0; i < subList.Count; i++)
            {
                int attachmentId = (int)subList[i];
                if (attachmentId == FWTYPE_DUPLEX_DP1 || attachmentId == FWTYPE_DUPLEX_DP3)
                {
                    ImageProcessorVersion = firmwareVersion[i] as string;
                    break;
                }
            }

            //Truncate string at '\0'
            if (!string.IsNullOrEmpty(ImageProcessorVersion))
            {
                int nIndex;
                // For example, "1.0\0\0" becomes "1.0". A null or empty version skips this step
                // and is returned unchanged.
                if ((nIndex = ImageProcessorVersion.IndexOf('\0')) != -1)
                {
                    ImageProcessorVersion = ImageProcessorVersion.Substring(0, nIndex);
                }
            }

            return ImageProcessorVersion;
        }
    }

    public class Finisher3000FirmwareOp : FirmwareInfoOp
    {
        public Finisher3000FirmwareOp()
            : base(FWTYPE_FINISHER_3000_MAIN)
        {
            propID = 5304;
        }
    }

    public class HighVoltFirmwareOp : FirmwareInfoOp
    {
        public HighVoltFirmwareOp()
            : base(FWTYPE_HIGHVOLT)
        {
            propID = 5300;
        }
    }
}
