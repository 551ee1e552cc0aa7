namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A key's localized text, called on the key ("KEY".GetLocalized(), as 062 calls it).
    /// </summary>
    public static class LocalizeManagerExtensions
    {
        public static string GetLocalized(this string key)
        {
            return LocalizeManager.GetLocalized(key);
        }
    }
}
