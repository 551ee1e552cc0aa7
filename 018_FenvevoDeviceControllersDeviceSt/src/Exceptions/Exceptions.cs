/*
 * Declares the stored-jobs controller's exceptions: a public base type with an optional message,
 * and an internal subtype for unsupported device models that only forwards to it.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.Exceptions
{
    public class StoredJobsControllerException : Exception
    {
        public StoredJobsControllerException()
        {
        }

        public StoredJobsControllerException(String message)
            : base(message)
        {
        }
    }

    class UnsupportedDeviceModelException : StoredJobsControllerException
    {
        public UnsupportedDeviceModelException()
        {
        }

        public UnsupportedDeviceModelException(String message)
            : base(message)
        {
        }
    }
}
