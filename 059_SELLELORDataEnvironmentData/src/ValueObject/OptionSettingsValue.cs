namespace SELLELOR.Data.EnvironmentData.ValueObject
{
    /// <summary>
    /// The options in Data\OptionSettings.xml.
    /// </summary>
    public class OptionSettingsValue
    {
        private bool bRegident;

        public OptionSettingsValue()
        {
        }

        /// <summary>
        /// Start the window program at sign-in (the autolaunch element).
        /// </summary>
        public bool Regident
        {
            get { return bRegident; }
            set { bRegident = value; }
        }
    }
}
