/*
 * Writes which input trays belong to a group as an int array of on/off values, using an
 * InputTrayNameOp to learn the tray names first. Before the write, the entry for a first tray
 * named as a multi purpose or bypass tray is set to null, and so is every entry beyond the number
 * of reported trays.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class InputGroupMemberOp : TemplateIntArrayOp
    {
        private readonly InputTrayNameOp inputTrayNameOp = new InputTrayNameOp();

        public InputGroupMemberOp()
            : base((int)OperatorTypes.GR20_INPUT_GROUP_MEMBER, "kcprtInputGroupMember", 1, typeof(On3Off4Enum))
        {
        }

        public override void SetAdaptor(Adaptor adaptor)
        {
            inputTrayNameOp.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);
        }

        public override void SetTarget(Target target)
        {
            inputTrayNameOp.SetTarget(target);
            base.SetTarget(target);
        }

        public override int init(string modelName, int propID)
        {
            // The helper reads tray names under the group name property ID, not under this
            // operator's ID.
            inputTrayNameOp.init(modelName, (int)OperatorTypes.GR20_INPUT_GROUP_NAME);

            return base.init(modelName, propID);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            // A null idparam gets a new table so that the snmp-reset flag, set to false, can be
            // stored in it.
            if (idparam == null)
                idparam = new Hashtable();

            ((Hashtable)idparam)["snmp-reset"] = false;


            IList val = value as IList;
            if (val != null && val.Count > 0)
            {
                // A failed name read stops the write and is returned to the caller.
                RequestResult name = inputTrayNameOp.GetProperty(idparam);
                if (name is ErrorResult)
                    return name;

                // With 3 tray names and 5 values, entries 3 and 4 become null; the caller's list
                // is changed in place.
                if (!(name is ErrorResult) && name.VectorValue != null && name.VectorValue.Count != 0)
                {
                    if ((string)name.VectorValue[0] == "MP Tray" || (string)name.VectorValue[0] == "Multi Purpose Tray" ||
                        (string)name.VectorValue[0] == "Bypass Tray") //remove parameters in range of Tray1
                        val[0] = null;

                    //remove parameters in range out of number of trays
                    for (int i = name.VectorValue.Count; i < val.Count; i++)
                        val[i] = null;
                }
            }

            return base.SetProperty(idparam, value);
        }

        public override RequestResult GetProperty(object idparam)
        {
            return base.GetProperty(idparam);
        }
    }
}
