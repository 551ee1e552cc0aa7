namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds the NetWare printer section for WC3 devices, shown only when property 1059575 is
    /// "On".
    /// </summary>
    public class NetwarePrinterSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();
            sec.DeviceGeneration = DeviceGeneration.WC3 ;

            SectionCondition usageCondition = new SectionCondition( 1059575);

            usageCondition.Value = "On";

            sec.AddCondition(usageCondition);

            ListPropertyEntity mode =
                new ListPropertyEntity( 10081);

            mode.PropertyAccessID = 1058657;

            PropertyEntity poll = new PropertyEntity( 10082);
            poll.PropertyAccessID = 1058658;

            TrackBarPropertyEntity delay =
                new TrackBarPropertyEntity( 10083);

            delay.PropertyAccessID = 1058659;

            PropertyEntity name =
                new PropertyEntity( 10084);

            name.PropertyAccessID =
                1058660;

            ListPropertyEntity numberOfCons =
                new ListPropertyEntity(10085);

            numberOfCons.PropertyAccessID =
                    1058661;

            PropertyEntity operatorPassword =
                new PropertyEntity( 10086);

            operatorPassword.PropertyAccessID =
                1058662;

            TrackBarPropertyEntity bufferSize =
                new TrackBarPropertyEntity( 10087);

            bufferSize.PropertyAccessID =
                1058663;

            // The array order fixes display order, which here matches id order.
            sec.AddProperties(new PropertyEntity[] {
                mode, poll, delay, name, numberOfCons, operatorPassword, bufferSize});

            return sec;
        }
    }
}
