/*
 * Builds a table that pairs each compatibility text with its own key and a value map of 0 to
 * Disable and 1 to Enable. It hands that table and a StoringSentDocFileSetCompatibilityOp to the
 * TemplateStringOpIntOp base.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class StoringSentDocFileSetContentCopyingOp : TemplateStringOpIntOp
    {
        public StoringSentDocFileSetContentCopyingOp() : base(6780, "kmStoreSendingOriginalImageEncryptPDFcopyAcc40bit", 0)
        {
            base.templateIntOp = new StoringSentDocFileSetCompatibilityOp();

            var infoTable = new Dictionary<string, Info>();
            var info = new Info("kmStoreSendingOriginalImageEncryptPDFcopyAcc40bit", 0);
            info[0] = "Disable";
            info[1] = "Enable";
            // Table keys are exact texts; the first entry reuses the key passed to the base
            // constructor.
            infoTable["Acrobat 3.0 and later"] = info;

            info = new Info("kmStoreSendingOriginalImageEncryptPDFcopyAcc128bit", 0);
            info[0] = "Disable";
            info[1] = "Enable";
            infoTable["Acrobat 5.0 and later"] = info;

            base.setInfoTable(infoTable);
        }
    }
}
