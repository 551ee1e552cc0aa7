/*
 * Installer run by installation tools. It registers SELLELORService under LocalSystem with
 * automatic start and sets its description from the IDS_DESCRIPTION resource.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using SELLELOR.Services.Monitoring.Resources;

namespace ServiceTest
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// The resource is looked up in this installer's own assembly, so the StringResource
        /// resources must be embedded there.
        /// </summary>
        public static System.Resources.ResourceManager resmgr = new System.Resources.ResourceManager("SELLELOR.Services.Monitoring.Resources.StringResource",
                                                                System.Reflection.Assembly.GetExecutingAssembly());

        public ProjectInstaller()
        {
            InitializeComponent();

            string sServiceDescription = resmgr.GetString("IDS_DESCRIPTION");
            this.serviceInstaller1.Description = sServiceDescription;
        }
    }
}
