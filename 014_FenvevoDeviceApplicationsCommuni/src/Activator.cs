using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommunicationSettings.Resources;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Extension;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommunicationSettings
{
    /// <summary>
    /// Activator
    /// </summary>
    sealed class Activator : IActivator
    {
        /// <summary>
        /// Exposed through Owner; setting it through the constructor does not raise OwnerChanged.
        /// </summary>
        private object pOwner;

        public event EventHandler OwnerChanged;

        /// <summary>
        /// Activator constructor.
        /// </summary>
        public Activator()
        {
        }

        /// <summary>
        /// Activator constructor.
        /// </summary>
        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        public object Owner
        {
            get { return pOwner; }
            // OwnerChanged is raised on every assignment, even when the value does not change.
            set {
                pOwner = value;
                if (OwnerChanged != null)
                    OwnerChanged(this, new EventArgs()); 
            }
        }
        /// <summary>
        /// Initilizes the embeded extensions
        /// </summary>
        /// <param name="args">Not used</param>
        public void Initialize(Dictionary<string, string[]> args)
        {
            // Registers this module's neutral strings so that ResourceService.GetString keys such
            // as "incorrectFields" and "information" resolve in the dialogs.
            ResourceManager manager = new ResourceManager(typeof(StringResource));
            ResourceService.RegisterNeutralStrings(manager);
        }

        /// <summary>
        /// Stops this embeded extension.
        /// </summary>
        /// <param name="args">Not used</param>
        public void Stop(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// Stars the embeded extensions
        /// </summary>
        /// <param name="args">Not used</param>
        public void Start(Dictionary<string, string[]> args)
        {
        }
    }
}
