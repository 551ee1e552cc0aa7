/*
 * Read-only counter whose source depends on logicType. Types 1 and 2 read through the integer
 * template, at SNMP index 3 for type 2 and 4 otherwise, while type 3 asks RalvirixCounterOp for
 * item 300.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PrintedPageFaxCountOp : TemplateIntOp
    {
        public PrintedPageFaxCountOp()
            : base(5103, "kmMFPCounterItem", 1)
        {
            this.AllowSet = false;
        }

        public override int init(string modelName, int propID)
        {
            // The SNMP index is chosen after base init, which sets logicType.
            int ret = base.init(modelName, propID);
            if (this.logicType == 2)
                this.setSnmpIndex(3);
			else
				this.setSnmpIndex(4);

            return ret;
        }

        public override RequestResult GetProperty(object idparam)
        {
            switch (this.logicType)
            {
                case 1:
                case 2:    
                    return base.GetProperty(idparam);
				case 3:
					RalvirixCounterOp ccop = new RalvirixCounterOp(this.modelName, this.propID, this.adaptor, this.target);
					return ccop.GetProperty(new int[] { 300 });
				default:
					return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
        }      
    }
}
