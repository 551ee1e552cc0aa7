using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.Operators;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Display Screen for Favorites Application procedure Operator
    /// </summary>
    public class DefaultScreenForFavoritesApplicationOp : TemplateIntOp
    {
        #region "Contribute"

        public DefaultScreenForFavoritesApplicationOp()
            : base(5151,
                    kmJobStatusOIDs.kmDefaultAgentProgramKey, 1)
        {
            // Keys are the device's integer values and strings are the display names; keys outside
            // 1–3 have no name.
            Dictionary<int, string> values = new Dictionary<int, string>();
            values[1] = "Favorites";
            values[2] = "Application";
            values[3] = "Application Extend";

            this.setValuesTable(values);
        }
        #endregion

        #region "BaseOperator"

        /// <summary>
        /// Simple Get message to device
        /// </summary>
        /// <param name="idparam"></param>
        /// <returns></returns>
        public override RequestResult GetProperty(object idparam)
        {
            // Both overrides only delegate to the base operator.
            RequestResult result = base.GetProperty(idparam);

            return result;
        }

        /// <summary>
        /// Simple Set message to device
        /// </summary>
        /// <param name="idparam"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            return base.SetProperty(idparam, value);
        }
            
        #endregion

    }
}
