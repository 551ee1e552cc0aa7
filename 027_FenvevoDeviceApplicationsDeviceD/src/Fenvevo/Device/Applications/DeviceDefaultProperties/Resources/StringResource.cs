namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Resources
{
    using System.Resources;

    /// <summary>The part's strings (StringResource.resx), in the form StronglyTypedResourceBuilder writes.</summary>
    internal class StringResource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null) resourceMan = new ResourceManager("Fenvevo.Device.Applications.DeviceDefaultProperties.Resources.StringResource", typeof(StringResource).Assembly);
                return resourceMan;
            }
        }

        /// <summary>Looks up a localized string similar to Default Settings.</summary>
        internal static string tool_default_prop
        {
            get { return ResourceManager.GetString("tool_default_prop"); }
        }
    }
}
