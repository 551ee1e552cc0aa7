/*
 * Exposes the fax-forward SMB path, property 6199, as a string of at most 128 characters.
 */
using Core.CoreServices;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxForwardSmbPathOp:TemplateStringOp
    {
        public FaxForwardSmbPathOp() : base(6199, "kmFaxForwardSMBpath", 4)
        {
            setMaxLen(128);
        }
    }
}
