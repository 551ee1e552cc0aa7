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
            log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "SELLELOR.log4net.config")));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainList.InitializeForm();
            NoticeServer.Start(MainList.Instance);
            // MainList is a dialog: its Close button (DialogResult.Cancel) ends ShowDialog, and so the program
            MainList.Instance.ShowDialog();
        }
    }
}
