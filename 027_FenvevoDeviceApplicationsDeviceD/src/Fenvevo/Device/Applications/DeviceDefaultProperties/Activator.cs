/*
 * Component activator that, on Initialize, registers the component's neutral string table and then
 * its image resources with the shared resource service. Start and Stop do nothing, and the owner
 * object is only stored and returned.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Core.Extension;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Fax;


namespace Fenvevo.Device.Applications.DeviceDefaultProperties
{
    /// <summary>
    /// Активатор компонента. При инициализации регистрирует строковые ресурсы и изображения компонента.
    /// </summary>
    internal sealed class Activator : IActivator
    {
        /// <summary>
        /// Set by the constructor or the Owner property and only read back through the getter;
        /// OwnerChanged is never raised by this class.
        /// </summary>
        private Object pOwner;
        public event EventHandler OwnerChanged;

        #region Constructors
        public Activator() { }
        public Activator(Object pOwner)
        {
            this.pOwner = pOwner;
        }
        #endregion

        #region Public properties
        public Object Owner
        {
            get
            {
                return pOwner;
            }
            set
            {
                pOwner = value;
            }
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// The args dictionary is not read; the two resource managers are built from the generated
        /// string and image resource classes, with strings registered before images.
        /// </summary>
        public void Initialize(Dictionary<string, string[]> args)
        {
            ResourceManager stringResourceManager = new ResourceManager(typeof(Resources.StringResource));
            ResourceService.RegisterNeutralStrings(stringResourceManager);
            ResourceManager resourceManager = new ResourceManager(typeof(Resources.Resources));
            ResourceService.RegisterNeutralImages(resourceManager);
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }

        public void Start(Dictionary<string, string[]> args)
        {

        }

        #endregion
    }
}
