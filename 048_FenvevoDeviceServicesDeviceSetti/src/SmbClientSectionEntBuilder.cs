/*
 * Builds a WC3 section gated on property 0x102AF7 equalling "On", holding one list entry and one
 * track bar.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class SmbClientSectionEntBuilder : ISectionEntityBuilder 
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity res = new SectionEntity();
            res.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition smbEnbledCond = new SectionCondition(0x102AF7);
            smbEnbledCond.Value = "On";
            res.AddCondition(smbEnbledCond);

            ListPropertyEntity smbIdle = new ListPropertyEntity(5074);
            smbIdle.PropertyAccessID = 0x1013d2;
            // 10176 is 0x27C0, which matches access id 0x1027c0. No limit or step id is set on
            // this track bar.
            TrackBarPropertyEntity smbMaxTime = new TrackBarPropertyEntity(10176);
            smbMaxTime.PropertyAccessID = 0x1027c0;
            res.AddProperties(smbIdle, smbMaxTime);
            return res;
        }
    }
}
