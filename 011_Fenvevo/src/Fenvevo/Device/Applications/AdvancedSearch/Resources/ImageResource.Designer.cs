namespace Fenvevo.Device.Applications.AdvancedSearch.Resources
{
    /// <summary>
    /// The images of the advanced search (ImageResource.resx), registered with the ResourceService by the Activator.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ImageResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ImageResource()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.AdvancedSearch.Resources.ImageResource", typeof(ImageResource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon warning
        {
            get
            {
                return (global::System.Drawing.Icon)ResourceManager.GetObject("warning", resourceCulture);
            }
        }
    }
}
