/*
 * Registers this module's string and image resources as neutral resources with ICSharpCode.Core's
 * ResourceService during Initialize; Owner only stores a value, and Start and Stop do nothing.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;
namespace Fenvevo.Account.Applications.DeviceAccounts
{
    class Activator : Fenvevo.Core.Extension.IActivator
    {
        object owner;
        public object Owner
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }

        /// <summary>
        /// The args dictionary is not read.
        /// </summary>
        public void Initialize(Dictionary<string, string[]> args)
        {
            // ResourceManager(Type) takes its base name and assembly from the given type, so each
            // resource class must match its embedded resource file.
            ResourceManager manager = new ResourceManager(typeof(Resources.StringResource));
            ResourceService.RegisterNeutralStrings(manager);
            ResourceManager imageResourceManager =
                new ResourceManager(typeof(Resources.ImageResource));
            ResourceService.RegisterNeutralImages(imageResourceManager);
        }

        public void Start(Dictionary<string, string[]> args)
        {

        }

        public void Stop(Dictionary<string, string[]> args)
        {

        }

        public event EventHandler OwnerChanged;
    }
}
