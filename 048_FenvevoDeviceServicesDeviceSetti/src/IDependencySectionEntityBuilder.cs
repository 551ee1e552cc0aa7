namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds controllers for sections that depend on a login
    /// </summary>
    public interface IDependencySectionEntityBuilder : ISectionEntityBuilder
    {
        /// <summary>
        /// Sets the access limits depending on the login status
        /// </summary>
        void InitDependencyProperties(SectionEntity sectionEntity, bool multiSet);
    }
}
