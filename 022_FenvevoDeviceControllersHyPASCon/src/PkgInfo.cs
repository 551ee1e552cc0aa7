namespace Fenvevo.Device.Controllers.HyPASController
{
    /// <summary>What an application package file says of itself (read by PkgHelper).</summary>
    public class PkgInfo
    {
        public string FileName { get; set; }

        public string ApplicationID { get; set; }

        /// <summary>The name in the language asked for, or the package's first name.</summary>
        public string ApplicationName { get; set; }

        public string ApplicationVersion { get; set; }

        public bool IsActivationRequired { get; set; }
    }
}
