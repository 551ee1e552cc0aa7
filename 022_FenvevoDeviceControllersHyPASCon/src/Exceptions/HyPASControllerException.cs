using System;

namespace Fenvevo.Device.Controllers.HyPASController.Exceptions
{
    /// <summary>A failure of the HyPAS controller; the message is a localization key.</summary>
    public class HyPASControllerException : Exception
    {
        public HyPASControllerException(string message) : base(message)
        {
        }
    }
}
