/*
 * Registers the StringResource, ImageResource and AlertResources managers as neutral resources
 * with ResourceService when Initialize runs; Start and Stop do nothing. Setting Owner raises
 * OwnerChanged.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Applications.DeviceProperties.Resources;
using Fenvevo.Device.Controllers;

namespace Fenvevo.Device.Applications.DeviceProperties
{
    /// <summary>
    /// Kích hoạt tác vụ
    /// </summary>
    internal sealed class Activator : IActivator
    {
        #region Implementor IActivator
        /// <summary>
        /// The setter raises OwnerChanged on every assignment, even when the value is unchanged.
        /// The constructor that takes an owner writes the field directly, so no event fires there.
        /// </summary>
        public object Owner { get { return pOwner; } set { pOwner = value; EventHandler handler = OwnerChanged; if (handler != null) handler(this, new EventArgs()); } }
        private object pOwner;
        public event EventHandler OwnerChanged;

        public Activator()
        { }

        public Activator(object pOwner)         
        {
            this.pOwner = pOwner;
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(StringResource)));
            ResourceService.RegisterNeutralImages(new ResourceManager(typeof(ImageResource)));                  
            // AlertResources is also registered through RegisterNeutralStrings, so its entries
            // join the neutral string resources alongside StringResource.
            ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(AlertResources)));                  
        }

        public void Start(Dictionary<string, string[]> args) {}

        public void Stop(Dictionary<string, string[]> args) {} 
        #endregion
    }
}
