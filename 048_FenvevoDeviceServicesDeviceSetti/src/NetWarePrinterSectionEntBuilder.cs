/*
 * Builds the WC3 section for seven NetWare print-server and remote-printer properties, all
 * identified by UIProperty constants and guarded by a condition on UIProperty.XML_IS_KMWS_MODE
 * that expects the value On. MultiSetStyle is ignored. Each entity's role is set by the constant
 * passed to its constructor: poll wraps the server name, name the server password, numberOfCons
 * the remote-printer enabled flag, operatorPassword the remote printer name and bufferSize the job
 * timeout.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class NetwarePrinterSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();
            sec.DeviceGeneration = DeviceGeneration.WC3 ;

            SectionCondition usageCondition = new SectionCondition( UIProperty.XML_IS_KMWS_MODE);

            usageCondition.Value = "On";

            sec.AddCondition(usageCondition);

            // Neither list entity in this section sets a ValuesPropertyId; only access ids are
            // assigned.
            ListPropertyEntity mode =
                new ListPropertyEntity( UIProperty.KMWS_NETWARE_PRINT_SERVER_MODE);

            mode.PropertyAccessID = UIProperty.KMWS_NETWARE_PRINT_SERVER_MODE_ACCESS;

            PropertyEntity poll = new PropertyEntity( UIProperty.KMWS_NETWARE_PRINT_SERVER_NAME);
            poll.PropertyAccessID = UIProperty.KMWS_NETWARE_PRINT_SERVER_NAME_ACCESS;

            // The two track bars, delay and bufferSize, get no LimitPropertyId here.
            TrackBarPropertyEntity delay =
                new TrackBarPropertyEntity( UIProperty.KMWS_NETWARE_PRINT_SERVER_INTERVAL);

            delay.PropertyAccessID = UIProperty.KMWS_NETWARE_PRINT_SERVER_INTERVAL_ACCESS;

            PropertyEntity name =
                new PropertyEntity( UIProperty.KMWS_NETWARE_PRINT_SERVER_PASSWORD);

            name.PropertyAccessID =
                UIProperty.KMWS_NETWARE_PRINT_SERVER_PASSWORD_ACCESS;

            ListPropertyEntity numberOfCons =
                new ListPropertyEntity(UIProperty.KMWS_NETWARE_REMOTE_PRINTER_ENABLED);

            numberOfCons.PropertyAccessID =
                    UIProperty.KMWS_NETWARE_REMOTE_PRINTER_ENABLED_ACCESS;

            PropertyEntity operatorPassword =
                new PropertyEntity( UIProperty.KMWS_NETWARE_REMOTE_PRINTER_NAME);

            operatorPassword.PropertyAccessID =
                UIProperty.KMWS_NETWARE_REMOTE_PRINTER_NAME_ACCESS;

            TrackBarPropertyEntity bufferSize =
                new TrackBarPropertyEntity( UIProperty.KMWS_NETWARE_REMOTE_PRINTER_JOB_TIMEOUT);

            bufferSize.PropertyAccessID =
                UIProperty.KMWS_NETWARE_REMOTE_PRINTER_JOB_TIMEOUT_ACCESS;

            // Added in creation order, with the server entries first and the remote-printer
            // entries after them.
            sec.AddProperties(new PropertyEntity[] {
                mode, poll, delay, name, numberOfCons, operatorPassword, bufferSize});

            return sec;
        }
    }
}
