/*
 * Integer setting for the encryption compatibility level of stored sent PDF files: code 1 maps to
 * the Acrobat 3.0 label and code 2 to the 5.0 label.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class StoringSentDocFileSetCompatibilityOp : TemplateIntOp
    {
        public StoringSentDocFileSetCompatibilityOp()
            : base(6772, "kmStoreSendingOriginalImageEncryptPDFlevel", 0)
        {
            Dictionary<int, string> dicValue = new Dictionary<int, string>
            {
                { 1, "Acrobat 3.0 and later" }, 
                { 2, "Acrobat 5.0 and later" }
            };
            setValuesTable(dicValue);
        }
    }
}
