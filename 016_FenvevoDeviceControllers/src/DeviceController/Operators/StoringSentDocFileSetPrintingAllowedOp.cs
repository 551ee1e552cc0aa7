/*
 * Declares a PDF printing-permission setting whose key and allowed values depend on a string read
 * by StoringSentDocFileSetCompatibilityOp. When that companion reports "Acrobat 3.0 and later",
 * the 40-bit key offers two values. When it reports "Acrobat 5.0 and later", the 128-bit key adds
 * a low-resolution option. Any other companion value makes reads and writes fail in
 * TemplateStringOpIntOp.
 */
using Fenvevo.Core.Adaptors;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors.HTTP;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{    
    public class StoringSentDocFileSetPrintingAllowedOp : TemplateStringOpIntOp
    {
        public StoringSentDocFileSetPrintingAllowedOp()
            : base(6778, "kmStoreSendingOriginalImageEncryptPDFprinPermit40bit", 0)
        {
            // Must be assigned here, before init, SetAdaptor or SetTarget run, because those
            // forward to it.
            templateIntOp = new StoringSentDocFileSetCompatibilityOp();

            Dictionary<string, TemplateStringOpIntOp.Info> it = new Dictionary<string, TemplateStringOpIntOp.Info>();

            TemplateStringOpIntOp.Info tempInfo = new TemplateStringOpIntOp.Info("kmStoreSendingOriginalImageEncryptPDFprinPermit40bit", 0);
            tempInfo[(int)StoringSentDocFileSetPrintingAllowedType.NotAllowed] = "Not allowed";
            tempInfo[(int)StoringSentDocFileSetPrintingAllowedType.Allowed] = "Allowed";
            it["Acrobat 3.0 and later"] = tempInfo;
       
            tempInfo = new TemplateStringOpIntOp.Info("kmStoreSendingOriginalImageEncryptPDFprinPermit128bit", 0);
            tempInfo[(int)StoringSentDocFileSetPrintingAllowedType.NotAllowed] = "Not allowed";
            tempInfo[(int)StoringSentDocFileSetPrintingAllowedType.LowReslution] = "Allowed (Low resolution only)";
            tempInfo[(int)StoringSentDocFileSetPrintingAllowedType.Allowed] = "Allowed";
            it["Acrobat 5.0 and later"] = tempInfo;

            setInfoTable(it);
        }
    }
}
