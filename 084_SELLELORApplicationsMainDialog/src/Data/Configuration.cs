using System.Configuration;

namespace SELLELOR.Data.Configuration
{
    /// <summary>The window program's build settings, from the appSettings of SELLELOR.exe.config.</summary>
    public static class Configuration
    {
        /// <summary>True in an OEM build (appSettings key "Oem" set to true).</summary>
        public static bool Oem
        {
            get
            {
                bool oem;
                return bool.TryParse(ConfigurationManager.AppSettings["Oem"], out oem) && oem;
            }
        }
    }
}
