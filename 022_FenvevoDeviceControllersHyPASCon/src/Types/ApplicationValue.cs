namespace Fenvevo.Device.Controllers.HyPASController.Types
{
    /// <summary>
    /// An application installed on a device: its id, name, version and licence state.
    /// </summary>
    public class ApplicationValue
    {
        /// <summary>
        /// Licence state. Official and Demo are the names the windows show for an activated
        /// application and one in trial mode.
        /// </summary>
        public enum EState
        {
            eNotActivated = 0,
            eActivated = 1,
            eTrialMode = 2,
            eExpired = 3,
            Official = eActivated,
            Demo = eTrialMode
        }

        public string ApplicationID { get; set; }

        public string ApplicationName { get; set; }

        public string ApplicationVersion { get; set; }

        public EState ApplicationState { get; set; }

        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3}", ApplicationID, ApplicationName, ApplicationVersion, ApplicationState);
        }
    }
}
