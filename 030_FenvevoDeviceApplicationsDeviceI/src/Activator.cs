using Fenvevo.Core.Extension;
using Fenvevo.Device.Applications.DeviceInfoPollingSettings.Resources;
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceInfoPollingSettings
{
    /// <summary>
    /// Activator class for the add-in.  This class is invoked when the add-in is initialized.
    /// </summary>
	public class Activator : IActivator
	{
        // ------------------------------------------------
        // -------------- Properties Area -----------------
        // ------------------------------------------------

        /// <summary>
        /// Owner property.  This is declared here even though it's already declared
        /// in the interface since it is a required member.
        /// </summary>
        private object pOwner;
        /// <summary>
        /// Only a stored reference; setting it does not raise OwnerChanged.
        /// </summary>
        public object Owner
        {
            get { return pOwner; }
            set { pOwner = value; }
        }

        /// <summary>
        /// Needed for OwnerChanged event.  This is declared here even though it's already declared
        /// in the interface since it is a required member.
        /// </summary>
        public event System.EventHandler OwnerChanged;

        // ------------------------------------------------
        // ----------- Constructor/Destructor -------------
        // ------------------------------------------------

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Activator()
        {
        }

        /// <summary>
        /// Overriden constructor that takes the owner as a constructor argument.
        /// </summary>
        /// <param name="pOwner">
        ///     Owner of the interface member.
        /// </param>
        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }
        // ------------------------------------------------
        // -------------- Methods/Functions ---------------
        // ------------------------------------------------

        /// <summary>
        /// Function that is called to initialize the add-in.
        /// </summary>
        /// <param name="args">
        /// Arguments passed to the add-in by the extension capability.
        /// </param>
        /// <seealso cref="Fenvevo.Core.Extension.IActivator.Initialize"/>
        public void Initialize(Dictionary<string, string[]> args)
        {
            // The manager is built from the StringResource type, so it reads the same embedded
            // resources as the generated class.
            ResourceManager root = new ResourceManager(typeof(StringResource));
            // Registers the neutral strings globally so
            // ResourceService.GetString("devicepolling_option") in GetTreeNode resolves; this has
            // to run before the option tree is built.
            ResourceService.RegisterNeutralStrings(root);
        }

        /// <summary>
        /// Runs the starting operations of the add-in.
        /// </summary>
        /// <param name="args">
        /// Arguments passed to the add-in by the extension capability.
        /// </param>
        /// <seealso cref="Fenvevo.Core.Extension.IActivator.Start"/>
        public void Start(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// Runs the stopping operations of the add-in.
        /// </summary>
        /// <param name="args">
        /// Arguments passed to the add-in by the extension capability.
        /// </param>
        /// <seealso cref="Fenvevo.Core.Extension.IActivator.Stop"/>
        public void Stop(Dictionary<string, string[]> args)
        {
        }
    }
}
