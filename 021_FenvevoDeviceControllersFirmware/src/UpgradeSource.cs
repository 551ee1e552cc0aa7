/*
 * Holds the location of an upgrade source and, when given, a username and password; all three are
 * set only through the constructors and exposed read-only.
 */
namespace Fenvevo.Device.Controllers.FirmwareController
{
    /// <summary>Represents information of Upgrade Source.</summary>
    public class UpgradeSource
    {
        /// <summary>Location of Upgrade Source.</summary>
        private readonly string location;

        /// <summary>Username.</summary>
        private readonly string username = null;

        /// <summary>Password.</summary>
        private readonly string password = null;


        public UpgradeSource(string location)
        {
            this.location = location;
        }

        /// <summary>
        /// Chains to the single-argument constructor for the location, then sets the credentials;
        /// the one-argument form leaves both null.
        /// </summary>
        public UpgradeSource(string location, string username, string password)
            : this(location)
        {
            this.username = username;
            this.password = password;
        }

        public string Location
        {
            get { return this.location; }
        }

        public string Username
        {
            get { return this.username; }
        }

        public string Password
        {
            get { return this.password; }
        }

    }

}
