using System;
using System.Collections.Generic;
using System.Resources;
using Fenvevo.Core.Extension;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.DeviceJobs.Resources;

namespace Fenvevo.Device.Applications.DeviceJobs
{
    /// <summary>
    /// Registers the part's strings: the window's, and the job controller's (its messages and the
    /// texts of the device's job codes, which it reads through ResourceService).
    /// </summary>
    class Activator : IActivator
    {
        public event EventHandler OwnerChanged;

        public object Owner { get; set; }

        public void Start(Dictionary<string, string[]> args)
        {
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(StringResource)));
            ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(ControllerResource)));
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }
    }
}
