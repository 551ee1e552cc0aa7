using System;
using RequestResult = Fenvevo.Device.Controllers.DeviceController.RequestResult;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// This operator returns Yes for printers that have major stapler boards.
    /// It returns No for printers that only have minor stapler boards.
    /// It returns No for printers that do not have any stapling.
    /// </summary>
    internal class StaplerBoardOp : TemplateIntArrayOp
    {
        public enum StaplerValues
        {
            StaplerOn = 3,
            StaplerOff = 4,
            NotPresent = 5
        }

        public StaplerBoardOp()
            : base(5007, "kcprtStapler", 1, typeof(StaplerValues))
        {
            // Read only: this operator reports presence and never writes the stapler key.
            AllowSet = false;
        }

        public override RequestResult GetProperty(Object idparam)
        {
            // A null result from the base would throw at isError below.
            RequestResult result = base.GetProperty(idparam);

            StaplerValues boardTest = StaplerValues.NotPresent;
            String newValue = null;

            if (!result.isError())
            {
                for (int i = 0; i < result.VectorValue.Count; i++)
                {
                    if (result.VectorValue[i] != null)
                    {
                        StaplerValues value = (StaplerValues)Enum.Parse(typeof(StaplerValues), result.VectorValue[i].ToString() );
                        // The lowest enum value among all stapler entries wins; for example, On
                        // (3) and Off (4) give 3.
                        if (boardTest > value)
                            boardTest = value;
                    }
                }
                // Any entry below 5 counts as present. On an error, newValue stays null and a
                // result with a null value is returned.
                newValue = (boardTest == StaplerValues.NotPresent) ? "No" : "Yes";
            }
            return new RequestResult(newValue);
        }
    }
}
