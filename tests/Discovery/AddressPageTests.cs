using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Xunit;

namespace Fenvevo.Tests.Discovery
{
	public class AddressPageTests
	{
		/// <summary>
		/// The add-device wizard's "Specified addresses" page, reached from its mode page as a user does:
		/// an address typed in its box and added goes into its targets, and Next is enabled.
		/// (IPv4 must be up on an interface other than loopback, as the page checks.)
		/// </summary>
		[Fact]
		public void AnAddressAddedOnTheAddressPageIsATargetAndEnablesNext()
		{
			Assembly wizard = typeof(DiscoveryParameters).Assembly;
			Type dialogType = wizard.GetType("Fenvevo.Device.Applications.AddDeviceWizard.Gui.BaseDiscoverDlg");
			DiscoveryParameters parameters = DiscoveryParameters.Default;
			parameters.Mode = DiscoveryMode.ByAddress;
			using (Form dialog = (Form)Activator.CreateInstance(dialogType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { parameters }, null))
			{
				// a message box (an address refused) is closed, so the run reports instead of hanging
				Timer guard = new Timer { Interval = 1000 };
				guard.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList()) f.Close(); };
				guard.Start();
				dialogType.GetMethod("ShowStep", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { wizard.GetType("Fenvevo.Device.Applications.AddDeviceWizard.Gui.SelectDiscoveryModeControl") });
				dialog.Show();
				dialogType.GetMethod("Next", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
				Application.DoEvents();

				TextBox address = (TextBox)Find(dialog, "textBoxIP");
				Button add = (Button)Find(dialog, "buttonAdd");
				ListBox targets = (ListBox)Find(dialog, "listBoxTargets");
				Button next = Controls(dialog).OfType<Button>().Single(b => b.Text == "Next >");
				// the page's boxes and buttons stand where a user can click them: the control at each one's middle is itself
				foreach (Control c in new Control[] { address, add, targets })
					Assert.Same(c, At(dialog, dialog.PointToClient(c.PointToScreen(new System.Drawing.Point(c.Width / 2, c.Height / 2)))));
				Assert.False(next.Enabled);

				address.Text = "127.0.0.1";
				Assert.True(add.Enabled);
				add.PerformClick();
				Application.DoEvents();
				guard.Stop();

				Assert.Equal(new object[] { "127.0.0.1" }, targets.Items.Cast<object>().ToArray());
				Assert.True(next.Enabled);
			}
		}

		private static Control At(Control parent, System.Drawing.Point point)
		{
			Control child = parent.GetChildAtPoint(point);
			return child == null ? parent : At(child, child.PointToClient(parent.PointToScreen(point)));
		}

		private static Control Find(Control parent, string name)
		{
			return Controls(parent).First(c => c.Name == name);
		}

		private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control inner in Controls(c))
					yield return inner;
			}
		}
	}
}
