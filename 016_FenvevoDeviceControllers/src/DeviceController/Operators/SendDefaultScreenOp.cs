/*
 * An integer setting whose device codes 2 to 5 are shown as Destination, Address Book, Ext Address
 * Book and One Touch Key.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SendDefaultScreenOp: TemplateIntOp
    {
        public SendDefaultScreenOp() : base(5139, "kmscnDefaultDestination", 3)
        {
            Dictionary<int, string> table = new Dictionary<int, string>();
            table.Add(2, "Destination");
            table.Add(3, "Address Book");
            table.Add(4, "Ext Address Book");
            table.Add(5, "One Touch Key");
            setValuesTable(table);
        }
    }
}
