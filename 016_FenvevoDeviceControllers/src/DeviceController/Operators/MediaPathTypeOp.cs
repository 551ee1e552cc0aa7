/*
 * Before handing the value to the base SetProperty, walks it as a list of lists and sets the
 * second item of each entry to null unless its first item, a string, contains "Custom".
 */
using System.Collections;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

    public class MediaPathTypeOp : TemplateMediaOp
    {
        public MediaPathTypeOp()
            : base(5503, "kcprtMediaPathType", 1, typeof(On0Off1Enum))
        {
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            IList values = value as IList;
            if (values != null)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    IList entry = values[i] as IList;
                    if (entry != null && entry.Count > 1)
                    {
                        string key = entry[0] as string;
                        // The match is case-sensitive, and the caller's list is changed in place.
                        // For example, {"Custom 1", x} keeps x, while {"Tray", x} becomes {"Tray",
                        // null}.
                        if (!key.Contains("Custom")) entry[1] = null;
                    }
                }
            }
            
            return base.SetProperty(idparam, value);
        }

    }

}
