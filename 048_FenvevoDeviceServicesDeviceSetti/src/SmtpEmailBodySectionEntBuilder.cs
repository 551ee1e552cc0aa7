/*
 * Builds a two-entry section: a list entity with access and values ids, and a plain entity with an
 * access id only.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class SmtpEmailBodySectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity tmpSectEnt = new SectionEntity();
            ListPropertyEntity transferEncoding = new ListPropertyEntity(10125);
            // 10125 is 0x278D, which gives 0x10278D and 0x20278D.
            transferEncoding.PropertyAccessID = 0x10278D;
            transferEncoding.ValuesPropertyId = 0x20278D;
            PropertyEntity imageAttach = new PropertyEntity(10127);
            imageAttach.PropertyAccessID = 0x10278F;
            tmpSectEnt.AddProperties(transferEncoding, imageAttach);
            return tmpSectEnt;
        }
    }
}
