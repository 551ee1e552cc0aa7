/*
 * Service host entry point that hands one SELLELORService to the service control manager;
 * ServiceBase.Run blocks until the service stops.
 */
using System.ServiceProcess;

namespace SELLELOR.Services.Monitoring
{
    static class Program
    {
        /// <summary>
        /// Entry point for process
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new SELLELORService() 
			};

            ServiceBase.Run(ServicesToRun);
        }
    }
}
