/*
 * Pairs a value as the device names it with its display text, looking the text up once through
 * LocalizeManager unless it is given; ToString returns the display text, so a combo box shows it
 * while Original keeps the device's value.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A value as the device names it (Original) with the text shown for it (Localized).
    /// </summary>
    public class LocalizedString
    {
        private string original;
        private string localized;

        public LocalizedString(string original)
        {
            this.original = original;
            // Looked up only here, so setting Localized is the only way to change the text later.
            this.localized = LocalizeManager.GetLocalized(original);
        }

        public LocalizedString(string original, string localized)
        {
            this.original = original;
            this.localized = localized;
        }

        public string Original
        {
            get { return original; }
        }

        public string Localized
        {
            get { return localized; }
            set { localized = value; }
        }

        public override string ToString()
        {
            return localized;
        }
    }
}
