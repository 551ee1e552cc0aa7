namespace Fenvevo.Device.Applications.SystemSettings.Resources
{
    /// <summary>The part's images (ImageResource.resx), registered by its Activator; the part reads none by name.</summary>
    internal class ImageResource
    {
    }
}
