/*
 * Reports the device's interpreter descriptions through the TemplateOp GET path, using fixed
 * device index 1, and removes a few fixed entries from the list before returning it. TemplateOp
 * stores the reply in the shared field at and then calls toRequestResult, which reads both the
 * string list and its index list from that reply.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Device.Operators.Common;
using Device.Operators.Common.ID;
using Device.Operators.Common.Parameter;
using Device.Operators.Common.Errors;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class EmulationValuesOp  : TemplateOp
    {
        #region "Constructor"
        private string[] emulToRemove = new string[]{"PCLXL", "PJL", "PRESCRIBE"};
        public EmulationValuesOp()
            : base(5600, "prtInterpreterDescription", 1)
        {
        }
        #endregion
        
        #region "TemplateOp"
        protected override RequestResult toRequestResult(bool isSetOperation)
        {
            RequestResult result = null;
            ArrayList index = at.SubList;
            ArrayList value = at.StringList;

            if (value != null)
            {
                // Contains and Remove compare exact strings, and Remove drops only the first
                // match, so a duplicated entry would leave one copy in the list.
                foreach (string emul in emulToRemove)
                    if (value.Contains( emul.ToUpper() )) value.Remove(emul.ToUpper());

                result = new RequestResult(value);
                result.Index = index;
            }

            return result;
        }
        #endregion

        #region IOperatorToInitial Member
        #endregion
    }
}
