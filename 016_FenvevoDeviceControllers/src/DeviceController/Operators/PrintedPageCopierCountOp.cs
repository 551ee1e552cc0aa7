namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// The pages printed by the copier (the Properties window's copier counter), read-only: row 2
    /// of the pages printed by function (1 printer, 2 copier, 4 fax), or the Ralvirix copy total.
    /// </summary>
    public class PrintedPageCopierCountOp : TemplateIntOp
    {
        public PrintedPageCopierCountOp()
            : base(DeviceProperty.DEV_PRINTEDPAGECOPIERCOUNT, "kmMFPCounterItem", 1)
        {
            this.setSnmpIndex(2);
            this.AllowSet = false;
        }

        public override RequestResult GetProperty(object idparam)
        {
            switch (this.logicType)
            {
                case Controller_Fields.TYPE_NS_SNMP:
                    return base.GetProperty(idparam);
                case Controller_Fields.TYPE_D_RC:
                    RalvirixCounterOp ro = new RalvirixCounterOp(this.modelName, this.propID, this.adaptor, this.target);
                    return ro.GetProperty(new int[] { RalvirixCounterOp.RTYPE_COPY_TOTAL });
                default:
                    return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
        }
    }
}
