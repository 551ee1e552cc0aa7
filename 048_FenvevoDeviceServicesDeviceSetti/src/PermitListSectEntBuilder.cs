/*
 * Builds a section that carries a not-null condition on property 0x139C and holds two list
 * properties sharing secondary id 0x201C15.
 */
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Controllers;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class PermitListSectEntBuilder : ISectionEntityBuilder
    {
        /// <summary>
        /// Fixed slot positions within propKeys.
        /// </summary>
        private const int NumberListIndex = 0;
        private const int IdListIndex = 1;
        /// <summary>
        /// The array is a field, so each call overwrites both slots with new entities before
        /// passing the array to AddProperties.
        /// </summary>
        private ListPropertyEntity[] propKeys = new ListPropertyEntity[2];

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity res = new SectionEntity();
            SectionCondition permitListCond = new SectionCondition(0x139C);
            permitListCond.IsNotNull = true;
            res.AddCondition(permitListCond);

            propKeys[NumberListIndex] = new ListPropertyEntity(0x183F);
            propKeys[NumberListIndex].PropertyAccessID = 0x10183F;
            propKeys[NumberListIndex].SecondaryPropertyId = 0x201C15;

            propKeys[IdListIndex] = new ListPropertyEntity(0x1840);
            propKeys[IdListIndex].PropertyAccessID = 0x101840;
            propKeys[IdListIndex].SecondaryPropertyId = 0x201C15;

            res.AddProperties(propKeys);

            return res;
        }
    }
}
