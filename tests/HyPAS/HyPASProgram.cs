using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Applications.HyPAS;
using Fenvevo.Device.Controllers.HyPASController.Types;

namespace Fenvevo.Tests.HyPAS
{
	/// <summary>
	/// 039's HyPAS window and 022's controller on the device the add-device wizard's discovery found
	/// (DiscoveredDevice), in an AppDomain of their own: StartHyPASDialogCommand's UIController opens
	/// the window (which makes the controller for the device's model), and the operations run as the
	/// window's threads run them, through UIController.Controller.
	/// </summary>
	public class HyPASProgram : MarshalByRefObject
	{
		public static T Run<T>(Func<HyPASProgram, T> work)
		{
			AppDomain domain = AppDomain.CreateDomain("hypas " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var inside = (HyPASProgram)domain.CreateInstanceAndUnwrap(typeof(HyPASProgram).Assembly.FullName, typeof(HyPASProgram).FullName);
				inside.Open(DiscoveredDevice.Workspace);
				return work(inside);
			} finally {
				Domains.Unload(domain);
			}
		}

		UIController controller;
		Form window;

		public void Open(string workspace)
		{
			new DiscoveredDevice().Open(workspace);
			controller = new UIController(new DiscoveredDevice().IdOf(DiscoveredDevice.Address));
			controller.Start("HyPAS test");
			window = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "HyPASDlg");
			// the window's first reading of the list ends before anything else uses the controller
			Rows();
		}

		/// <summary>The window's rows ("id|name|version|licence") once its list is read from the device.</summary>
		public List<string> Rows()
		{
			DataGridView grid = Controls(window).OfType<DataGridView>().Single();
			for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end && !Controls(window).OfType<ToolStrip>().All(t => t.Enabled && grid.Enabled && grid.Rows.Count > 0); )
				Application.DoEvents();
			return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)))).ToList();
		}

		/// <summary>The controller's list, "id|version|state" an application.</summary>
		public List<string> Applications()
		{
			try {
				return controller.Controller.GetInstalledApplications().Select(a => a.ApplicationID + "|" + a.ApplicationVersion + "|" + a.ApplicationState).ToList();
			} catch (Exception e) {
				// the controller's exceptions do not cross the AppDomain
				return new List<string> { "error: " + e.Message };
			}
		}

		public string Install(string file) { return Text(controller.Controller.Install(file, UIController.IppsPath)); }

		public string Activate(string id, string key) { return Text(controller.Controller.Activate(controller.SerialNumber, id, key, UIController.IppsPath, false)); }

		public string Deactivate(string id) { return Text(controller.Controller.Deactivate(controller.SerialNumber, id, string.Empty, UIController.IppsPath)); }

		public string Uninstall(string id) { return Text(controller.Controller.Uninstall(id, UIController.IppsPath)); }

		/// <summary>The window's Install with the file chosen in its file dialog: the text of the
		/// message box that follows (the confirmation is answered No).</summary>
		public string InstallFromWindow(string file)
		{
			string message = null;
			var answer = new Timer { Interval = 200 };
			answer.Tick += delegate {
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
					if (f.GetType().Name.Contains("MessageBox")) {
						answer.Stop();
						// Mono's message box draws its text, kept in its field msgbox_text
						message = (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
						f.DialogResult = DialogResult.No;
					} else if (f.Visible && Controls(f).OfType<ComboBox>().Any() && Controls(f).OfType<Button>().Any(b => b.Text == "Open")) {
						Controls(f).OfType<ComboBox>().First(c => c.Visible && c.Enabled && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
						Controls(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
					}
				}
			};
			answer.Start();
			window.GetType().GetMethod("InstallApp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(window, null);
			answer.Stop();
			return message;
		}

		static string Text(HyPasResult result)
		{
			return result.Result + "/" + result.Reason;
		}

		/// <summary>A package file as PkgHelper reads it: the KMC header, one name, version, id, and
		/// the activation-required flag.</summary>
		public static string Package(string id, string name, string version, bool keyRequired)
		{
			var data = new List<byte>(Encoding.ASCII.GetBytes("KMC"));
			data.AddRange(new byte[29]);
			data.AddRange(new byte[] { 0, 0, 0, 1 });
			data.AddRange(Field(name, 256));
			data.AddRange(new byte[128]);
			data.AddRange(Field(version, 16));
			data.AddRange(Field(id, 6));
			data.AddRange(new byte[2 + 256 + 8]);
			data.AddRange(new byte[] { 0, 0, 0, (byte)(keyRequired ? 1 : 0) });
			string file = Path.Combine(Path.GetTempPath(), id + ".pkg");
			File.WriteAllBytes(file, data.ToArray());
			return file;
		}

		static byte[] Field(string text, int length)
		{
			byte[] field = new byte[length];
			Encoding.UTF8.GetBytes(text).CopyTo(field, 0);
			return field;
		}

		static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control inner in Controls(c)) yield return inner;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
