/*
 * Builds launcher objects from an add-in tree, picks which operations to run, and runs them inside
 * a WinForms application context. LaunchPad.BeginLaunch takes the operations from the "o"
 * argument, or else from the first codon under a default tree node. It keys the launchers by
 * lower-cased name and hands both to LauncherAppContext. The context validates and launches each
 * matching operation and writes any error to the console. It then tracks open forms through
 * FormCount and ends the message loop when that count returns to zero.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core;
using Fenvevo.Core.Services;

namespace Fenvevo.Core.Launcher
{
	/// <summary>
	/// LauncherDoozer builds launchers from the launcher tree
	/// </summary>
	internal class LauncherDoozer : ICSharpCode.Core.IDoozer
	{
		public bool HandleConditions {
			get {
				return true;
			}
		}
		
		/// <summary>
		/// Returns a launcher only for a leaf codon that has a "class" property, and returns null
		/// otherwise. A non-empty "name" property overrides the launcher's own Name.
		/// </summary>
		public object BuildItem(object caller, ICSharpCode.Core.Codon codon, System.Collections.ArrayList subItems)
		{
			string name = codon.Properties["name"];
			if (subItems == null || subItems.Count == 0) {
				if (codon.Properties.Contains("class")) {
					ILauncher launcher = (ILauncher)codon.AddIn.CreateObject(codon.Properties["class"]);
					if (!String.IsNullOrEmpty(name)) {
						launcher.Name = name;
					}
					return launcher;
				}
			}
			return null;
		}
	}
	
	public class LaunchPad
	{
		public LaunchPad()
		{
		}

		/// <summary>
		/// Returns 1 on every path, including when no operation is found or when an exception, such
		/// as the context counting no forms, is caught and ignored.
		/// </summary>
		public int BeginLaunch(System.Collections.Generic.Dictionary<string, string[]> args)
		{
			try {
				string[] operations = null;
				if (!args.TryGetValue("o", out operations)) {
					var nd = ICSharpCode.Core.AddInTree.GetTreeNode("/Fenvevo/LaunchPad/Default", false);
					if (nd.Codons.Count > 0) {
						operations = new[]{(string)nd.Codons[0].BuildItem(null, null)};
					}
				}
				if (operations == null || operations.Length == 0) {
					return 1;
				}
				var launchers = new System.Collections.Generic.Dictionary<string, ILauncher>();
				foreach (ILauncher launcher in ICSharpCode.Core.AddInTree.BuildItems<ILauncher>("/Fenvevo/LaunchPad", null)) {
					// Because keys are lower-cased, names that differ only in case collide, and
					// the first launcher built is kept.
					if (!launchers.ContainsKey(launcher.Name.ToLowerInvariant())) {
						launchers.Add(launcher.Name.ToLowerInvariant(), launcher);
					}
				}
				var appContext = new LauncherAppContext(operations, launchers, args);
				Application.Run(appContext);
			} catch (Exception) {
				
			}
			return 1;
		}
	}
	
	public class LauncherAppContext : ApplicationContext
	{
		private int formCount = 0;
	
		public int FormCount {
			get {
				return formCount;
			}
			set {
				formCount = value;
			}
		}
		
		internal LauncherAppContext(string[] operations, System.Collections.Generic.Dictionary<string, ILauncher> launchers, System.Collections.Generic.Dictionary<string, string[]> argdict)
		{
			Application.ApplicationExit += new EventHandler(this.onApplicationExit);
			foreach (var arg in operations) {
				if (launchers.ContainsKey(arg.ToLowerInvariant())) {
					ILauncher launcher = launchers[arg.ToLowerInvariant()];
					// Launch runs only when ValidateParam returns null, and a non-null result from
					// either call is written out as an error.
					string error = launcher.ValidateParam(argdict) ?? launcher.Launch(argdict, this);
					if (error != null) Fenvevo.Core.CmdConsole.CmdConsole.WriteError(error);
				}
			}
			// Only OnFormClosed ends the message loop, so with no counted form the loop could
			// never exit; construction fails instead.
			if (formCount == 0) {
				throw new Exception();
			}
		}
		
		void onApplicationExit(object sender, EventArgs e)
		{

		}
		
		public void OnFormClosed(object sender, EventArgs e)
		{
			// Each closed form lowers the count, and the last one ends the loop started by
			// Application.Run in BeginLaunch.
			formCount--;
			if (formCount == 0) {
				this.ExitThread();
			}
		}
		
		public void OnFormShown(object sender, EventArgs e)
		{
			Fenvevo.Core.Services.Splash.Splash.CloseForm();
		}

		public void CloseSplashScreen()
		{
			Fenvevo.Core.Services.Splash.Splash.CloseForm();
		}
	}
	
	public interface ILauncher
	{
		string Name {
			get;
			set;
		}
		
		string TranslatedName {
			get;
		}
		
		OperationType Type {
			get;
			set;
		}
		
		bool Supported(string address);
		
		string ValidateParam(System.Collections.Generic.Dictionary<string, string[]> args);
		
		string Launch(System.Collections.Generic.Dictionary<string, string[]> args, LauncherAppContext appContext);
	}
	
}
