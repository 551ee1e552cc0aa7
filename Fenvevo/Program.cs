/*
 * Starts the desktop program. It picks a config folder (the FENVEVO_CONFIG_DIR variable, else the
 * user's application-data folder), sets up logging, settings and strings, opens a workspace and
 * loads the add-in tree. With an "o" switch it runs a command-line launch; otherwise it shows a
 * splash and then the workbench window. Activators from the add-in tree start in list order and
 * stop in reverse, and workspace hooks bracket the workbench's life. Settings are saved last,
 * after the scheduler is shut down.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.Splash;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;

namespace Fenvevo
{
    /// <summary>
    /// Entry point of the desktop program.
    /// </summary>
    static class Program
    {
        static readonly log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        [STAThread]
        static int Main(string[] args)
        {
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            string configDir = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
            if (string.IsNullOrEmpty(configDir))
                configDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fenvevo");
            Directory.CreateDirectory(configDir);
            // Set before Configure so that log file paths in the config which use LogDirectory
            // resolve to the config folder.
            log4net.GlobalContext.Properties["LogDirectory"] = configDir;
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(exeDir, "Fenvevo.log4net.config")));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Dictionary<string, string[]> argDict = ParseArguments(args);
            PropertyService.InitializeService(configDir, "Fenvevo");
            ResourceService.RegisterNeutralStrings(CommonStringResourceManager.StringResourceManager);
            // The first "-w" value wins, made absolute against the folder the program was started
            // from: "-w ws" run in C:\x gives C:\x\ws. This has to happen before the current
            // directory is changed below.
            bool workspaceOpen = OpenWorkspace(argDict.ContainsKey("w") && argDict["w"].Length > 0 ? Path.GetFullPath(argDict["w"][0])
                : PropertyService.Get("Workspace.Directory", Path.Combine(configDir, "Workspace")));
            // The parts read their model tables (def\, Conf\) by paths relative to the program's folder.
            Directory.SetCurrentDirectory(exeDir);
            AddInTree.Load(Path.Combine(exeDir, "AddIns"));
            Fenvevo.Device.Applications.CommonDeviceProperties.UnhandledExceptionHandler.Init();
            // A workspace written by an older version is brought up to date before the parts read it.
            if (workspaceOpen) WorkspaceManager.Instance.Migrate(new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true });

            List<IActivator> activators = AddInTree.BuildItems<IActivator>("/Fenvevo/Activators", null, false);
            int result = 0;
            // A command-line run shows no window, and LaunchPad's result becomes the exit code.
            // CommandLine is set before the activators start so they can read it.
            if (argDict.ContainsKey("o"))
            {
                Configuration.CommandLine = true;
                StartActivators(activators, argDict);
                result = new LaunchPad().BeginLaunch(argDict);
            }
            else
            {
                // Mono posts every WinForms SynchronizationContext call through one control, made by
                // the first thread that needs it: make it on this (the UI) thread, not the splash's.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                Splash.ShowForm(Configuration.ProductLabel);
                StartActivators(activators, argDict);
                List<IWSLoadUnload> workspaceHooks = workspaceOpen ? AddInTree.BuildItems<IWSLoadUnload>("/Fenvevo/Workspace/LoadUnload", null, false) : new List<IWSLoadUnload>();
                foreach (IWSLoadUnload hook in workspaceHooks) hook.OnLoaded();
                WorkbenchForm workbench = new WorkbenchForm();
                workbench.InitializeWorkbench();
                List<IActivator> autoStart = AddInTree.BuildItems<IActivator>("/Fenvevo/Workbench/AutoStart", workbench, false);
                // Auto-start activators get the workbench as owner and start only once the window
                // is first shown, after the splash closes.
                workbench.Shown += delegate
                {
                    Splash.CloseForm();
                    foreach (IActivator a in autoStart) a.Owner = workbench;
                    StartActivators(autoStart, argDict);
                };
                Application.Run(workbench);
                // Runs after the window closes, so shutdown mirrors startup: auto-start activators
                // stop first, then the workspace hooks unload, then the main activators stop.
                StopActivators(autoStart, argDict);
                foreach (IWSLoadUnload hook in workspaceHooks) hook.OnUnload();
            }
            StopActivators(activators, argDict);
            // the job scheduler's thread, left running, can hold the program's exit under Mono for ever
            Fenvevo.Core.Services.Scheduler.SchedulerManagerFactory.Shutdown();
            PropertyService.Save();
            return result;
        }

        /// <summary>Opens the workspace folder: its properties, and its database when the database server answers.</summary>
        static bool OpenWorkspace(string directory)
        {
            // The workspace.xml property is set even when the database fails to open. The folder
            // is remembered as Workspace.Directory only on success.
            Directory.CreateDirectory(directory);
            Configuration.WorkspaceProperty = new WorkspaceProperty(Path.Combine(directory, "workspace.xml"));
            try
            {
                WorkspaceManager.Instance.Open(directory);
                PropertyService.Set("Workspace.Directory", directory);
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("The workspace database in " + directory + " could not be opened", ex);
                return false;
            }
        }

        static void StartActivators(List<IActivator> activators, Dictionary<string, string[]> args)
        {
            foreach (IActivator a in activators) a.Initialize(args);
            foreach (IActivator a in activators) a.Start(args);
        }

        static void StopActivators(List<IActivator> activators, Dictionary<string, string[]> args)
        {
            // Stops in reverse order of start, so an activator started later is stopped before the
            // ones it may depend on.
            for (int i = activators.Count - 1; i >= 0; i--) activators[i].Stop(args);
        }

        /// <summary>"-o op -a addr1 addr2 -sp" becomes {o: [op], a: [addr1, addr2], sp: []}; "/o" is "-o", but a path "/a/b" is a value.</summary>
        internal static Dictionary<string, string[]> ParseArguments(string[] args)
        {
            var result = new Dictionary<string, string[]>();
            string key = null;
            var values = new List<string>();
            foreach (string arg in args)
            {
                // A switch needs more than one character. "/o" counts as a switch because it has
                // no second '/', while "/a/b" and a lone "-" are values. Values before the first
                // switch are dropped.
                if (arg.Length > 1 && (arg[0] == '-' || (arg[0] == '/' && arg.IndexOf('/', 1) < 0)))
                {
                    // Flushes the previous switch; ToArray copies the values because the list is
                    // reused. A repeated switch replaces its earlier values.
                    if (key != null) result[key] = values.ToArray();
                    // Keys are lower-cased, so "-O" and "-o" both give "o".
                    key = arg.Substring(1).ToLowerInvariant();
                    values.Clear();
                }
                else if (key != null)
                {
                    values.Add(arg);
                }
            }
            // The last switch is flushed here. A switch with no values still gets an empty array,
            // so "-o" alone makes ContainsKey("o") true.
            if (key != null) result[key] = values.ToArray();
            return result;
        }
    }
}
