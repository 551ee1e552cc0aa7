using System;
using System.Windows.Forms;
using SELLELOR.Applications.MainDialog.GUI;

namespace SELLELOR
{
    /// <summary>
    /// Entry point of the SELLELOR window program.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainList.InitializeForm();
            NoticeServer.Start(MainList.Instance);
            Application.Run(MainList.Instance);
        }
    }
}
