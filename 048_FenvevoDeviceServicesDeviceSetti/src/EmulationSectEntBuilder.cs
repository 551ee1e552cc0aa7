using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class EmulationSectEntBuilder : ISectionEntityBuilder
    {
        /// <summary>
        /// restrictToUsbObly tells, if only the usb - connection device 
        /// should be showen, or if all other devices like for example
        /// network device,... has to be filtert.
        /// </summary>
        public SectionEntity InitSectionEntity(bool MultiSetStyle, bool restrictToUsbObly)
        {
            SectionEntity sectionEntity = new SectionEntity();
            ListPropertyEntity prop5651 = new ListPropertyEntity(UIProperty.PRN_EMULATION);
            prop5651.PropertyAccessID = UIProperty.PRN_EMULATION_ACCESS;
            prop5651.ValuesPropertyId = UIProperty.PRN_EMULATION_VALUES;
            // The choices come from 5600, with a secondary values property of 2104655.
            prop5651.SecondaryPropertyId = UIProperty.PRN_EMULATION_VALUES_XML;
            // The MFP is able to provide emulation modes for other services. 
            // These modes are not supported by the TBLs. For this the restriction to the USB 
            // based devices is added. (code 00002176)
            if (restrictToUsbObly && !MultiSetStyle)
            {
                prop5651.AdditionalParams["usb-only"] = true;
            }
            sectionEntity.AddProperties(new PropertyEntity[] { prop5651 });
            return sectionEntity;
        }
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            return InitSectionEntity(MultiSetStyle,false);
        }

        #endregion
    }
}
